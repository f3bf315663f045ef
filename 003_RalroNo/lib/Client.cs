using System;

namespace RalroNo
{
    /// <summary>
    /// A customer of a store in the cloud measurement database. Guid and ClientID are given by
    /// the server when the client is added.
    /// </summary>
    public class Client
    {
        public int ClientID { get; set; }
        public string Guid { get; set; }
        public string CustNumber { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public int GenderID { get; set; }
        public string Profession { get; set; }
        public string DocNum { get; set; }
        public DateTime DOB { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string State { get; set; }
        public int CountryID { get; set; }

        /// <summary>
        /// Country name shown in the customer grid; stored as the service returns it.
        /// </summary>
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
    }
}
