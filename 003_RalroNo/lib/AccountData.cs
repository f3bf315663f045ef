using System;

using CoreLib.Strings;

namespace RalroNo
{
    /// <summary>
    /// The stored account (Data/account.xml): its status, the customer's login, the business
    /// and the licence serial. The trial counts from RegistrationDate.
    /// </summary>
    public class AccountData
    {
        public int Status { get; set; }

        public DateTime RegistrationDate { get; set; }

        public CustomerInfo Customer { get; set; } = new CustomerInfo();

        public BusinessInfo Business { get; set; } = new BusinessInfo();

        public LicenseInfo License { get; set; } = new LicenseInfo();

        /// <summary>
        /// The customer's cloud login; the password is stored base64-encoded.
        /// </summary>
        public class CustomerInfo
        {
            public string Email { get; set; }

            public Base64String Password { get; set; }

            public string Token { get; set; }
        }

        public class BusinessInfo
        {
            public string Name { get; set; }
        }

        public class LicenseInfo
        {
            public string Serial { get; set; }
        }
    }
}
