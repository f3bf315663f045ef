using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using RalroNo;
using Xunit;

namespace RalroNo.Tests.Shared
{
    /// <summary>
    /// Shares an xUnit collection with the other classes that change MyApp.AppFolder, so none of
    /// them run at the same time.
    /// </summary>
    [Collection("AppFolder")]
    public class AccountTests
    {
        public AccountTests()
        {
            // A new folder per test means no account is stored when the test starts.
            MyApp.AppFolder = Path.Combine(Path.GetTempPath(), "ralrono-" + Guid.NewGuid().ToString("N"));
        }

        private static AccountData Registered()
        {
            var data = new AccountData { Status = (int)StatusEnum.Registered };
            data.Customer.Email = "ann@shop.example";
            data.Customer.Password = "pa55 wörd";
            data.Customer.Token = "tok-1";
            data.Business.Name = "Optica Ann";
            data.License.Serial = "SER-42";
            return data;
        }

        [Fact]
        public void AccountStore_RoundTrips()
        {
            Assert.Null(new Account().AccountData);
            Assert.Equal((int)StatusEnum.Unregistered, new Account().ActivationStatus());

            // The setter alone persists the data; the read below uses a new instance.
            new Account().AccountData = Registered();

            AccountData read = new Account().AccountData;
            Assert.Equal((int)StatusEnum.Registered, read.Status);
            // Registered() sets no date, yet today's date is expected after the round trip.
            Assert.Equal(DateTime.Today, read.RegistrationDate);
            Assert.Equal("ann@shop.example", read.Customer.Email);
            Assert.Equal("pa55 wörd", (string)read.Customer.Password);
            Assert.Equal("tok-1", read.Customer.Token);
            Assert.Equal("Optica Ann", read.Business.Name);
            Assert.Equal("SER-42", read.License.Serial);
        }

        [Fact]
        public void FreshRegistration_HasTrialDays_LicenceStaysRefused()
        {
            new Account().AccountData = Registered();
            var account = new Account();
            // Registered today, so all 30 days remain; the licence check passes as a trial, but
            // the account is not activated.
            Assert.Equal(30, account.TrialDays());
            Assert.True(account.IsLicenseOK());
            Assert.False(account.IsActivated());

            int port = StandIns.FreePort();
            var server = StandIns.Start("python3", "license-server/license_server.py", port.ToString());
            try
            {
                Assert.StartsWith("listening", server.StandardOutput.ReadLine());
                Config.LicenseServer = "http://127.0.0.1:" + port + "/";
                var license = new License { AccountData = account.AccountData };
                Assert.False(license.IsLicenseActivated);
                Assert.Equal((int)LicenseTypeEnum.FreeTrial, license.LicenseType.Type);
            }
            finally
            {
                // Killing the server and waiting for it to exit frees the port, so the last query
                // below finds no server.
                server.Kill();
                server.WaitForExit();
            }

            // No server answering: the licence cannot be confirmed.
            Assert.Equal((int)LicenseTypeEnum.InternetNeeded, new License { AccountData = account.AccountData }.LicenseType.Type);
        }

        /// <summary>
        /// A date thirty days back has used up the trial, and a date three days ahead is outside it
        /// too; both give zero days and a failed licence check.
        /// </summary>
        [Theory]
        [InlineData(-30)]
        [InlineData(3)]
        public void RegistrationOutsideTheTrial_HasNoTrialDays(int daysFromToday)
        {
            AccountData data = Registered();
            data.RegistrationDate = DateTime.Today.AddDays(daysFromToday);
            new Account().AccountData = data;

            var account = new Account();
            Assert.Equal(0, account.TrialDays());
            Assert.False(account.IsLicenseOK());
        }
    }
}
