using System;
using System.IO;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// The account stored in Data/account.xml under MyApp.AppFolder, and the trial rule: a
    /// registered account may use the program for TRIAL_DAYS days from its registration date.
    /// </summary>
    public class Account
    {
        private const int TRIAL_DAYS = 30;

        private AccountData accountData;
        private bool loaded;

        #region [ Properties ]

        /// <summary>
        /// The stored account, read once per instance (null when none is stored). Setting it writes
        /// the store; an account without a registration date gets today's.
        /// </summary>
        public AccountData AccountData
        {
            get
            {
                if (!loaded)
                {
                    accountData = Read();
                    loaded = true;
                }
                return accountData;
            }
            set
            {
                if (value.RegistrationDate == default(DateTime))
                {
                    value.RegistrationDate = DateTime.Today;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(FileName()));
                using (var stream = File.Create(FileName()))
                {
                    new XmlSerializer(typeof(AccountData)).Serialize(stream, value);
                }
                accountData = value;
                loaded = true;
            }
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// The stored StatusEnum value; Unregistered when no account is stored.
        /// </summary>
        public int ActivationStatus()
        {
            return AccountData?.Status ?? (int)StatusEnum.Unregistered;
        }

        /// <summary>
        /// Days left in the trial: TRIAL_DAYS on the registration day, down to 0. No account, or a
        /// registration date in the future, gives 0.
        /// </summary>
        public long TrialDays()
        {
            if (AccountData == null)
            {
                return 0;
            }
            long used = (DateTime.Today - AccountData.RegistrationDate.Date).Days;
            return (used < 0) ? 0 : Math.Max(0, TRIAL_DAYS - used);
        }

        public bool IsActivated()
        {
            return ActivationStatus() == (int)StatusEnum.Activated;
        }

        /// <summary>
        /// True for an activated account or while trial days remain. Which tools the licence opens is
        /// License.LicenseType's answer.
        /// </summary>
        public bool IsLicenseOK()
        {
            return IsActivated() || TrialDays() > 0;
        }

        private static string FileName()
        {
            return Path.Combine(MyApp.AppFolder, "Data", "account.xml");
        }

        private static AccountData Read()
        {
            if (!File.Exists(FileName()))
            {
                return null;
            }
            using (var stream = File.OpenRead(FileName()))
            {
                return (AccountData)new XmlSerializer(typeof(AccountData)).Deserialize(stream);
            }
        }

        #endregion
    }
}
