using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace RalroNo.Tests.Shared
{
    /// <summary>
    /// Runs the cloud database stand-in (stubs/clouddb-server/server.py) on a free port with an
    /// empty data folder and points Config.CloudDBServer at it.
    /// </summary>
    public class CloudDBServerFixture : IDisposable
    {
        private readonly Process server;
        private readonly string dataFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public CloudDBServerFixture()
        {
            int port = StandIns.FreePort();
            // Output is not redirected, so nothing has to drain it. Readiness is found by polling
            // the port instead, up to 100 tries of 100 ms.
            server = StandIns.Start("python3", "clouddb-server/server.py", $"--port {port} --data \"{dataFolder}\"", false);
            Config.CloudDBServer = $"http://127.0.0.1:{port}/";
            StandIns.WaitForPort(port, 100);
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            Directory.Delete(dataFolder, true);
        }
    }

    public class CloudDBStorageTests : IClassFixture<CloudDBServerFixture>
    {
        /// <summary>
        /// Asserts that the login succeeds; a first login with a new address registers it, so each
        /// test starts with a fresh account.
        /// </summary>
        private static CloudDBStorage LoggedIn(string email, bool isOwner = false)
        {
            var cds = new CloudDBStorage { LoginName = email, Password = "secret", IsOwner = isOwner };
            Assert.True(cds.Login().IsOK);
            return cds;
        }

        [Fact]
        public void FirstLoginRegistersWrongPasswordIsRefusedAndNoServerGivesAnEmptyMessage()
        {
            CloudDBStorage cds = LoggedIn("login@shop.test");
            Assert.False(string.IsNullOrEmpty(cds.Token));

            // The same address in a different case reaches the registered account, so the result
            // is a password error rather than a new registration.
            Response r = new CloudDBStorage { LoginName = "Login@Shop.test", Password = "other" }.Login();
            Assert.False(r.IsOK);
            Assert.Contains("password", r.Message);

            string address = Config.CloudDBServer;
            // Nothing listens on a fresh free port: login fails with an empty message, and the
            // measure list comes back empty instead of throwing. The finally block restores the
            // address for the other tests.
            Config.CloudDBServer = "http://127.0.0.1:" + StandIns.FreePort() + "/";
            try
            {
                r = cds.Login();
                Assert.False(r.IsOK);
                Assert.Equal(string.Empty, r.Message);
                Assert.Empty(cds.GetAllMeasures(null, null));
            }
            finally
            {
                Config.CloudDBServer = address;
            }
        }

        [Fact]
        public void ClientsAreAddedEditedAndDeleted()
        {
            CloudDBStorage cds = LoggedIn("clients@shop.test", true);
            var client = new Client { LastName = "Smith", FirstName = "John", CustNumber = "1", DOB = new DateTime(1980, 5, 17) };
            Assert.True(cds.AddClient(client).IsOK);
            // AddClient fills in the Guid on the object it is given.
            Assert.False(string.IsNullOrEmpty(client.Guid));

            client.City = "Springfield";
            Assert.True(cds.EditClient(client).IsOK);
            Client stored = Assert.Single(cds.Clients);
            Assert.Equal(client.Guid, stored.Guid);
            Assert.Equal("Springfield", stored.City);
            Assert.Equal(client.DOB, stored.DOB);

            Assert.True(cds.DeleteClient(client).IsOK);
            Assert.Empty(cds.Clients);
            // Deleting the same client a second time fails with a message.
            Response r = cds.DeleteClient(client);
            Assert.False(r.IsOK);
            Assert.False(string.IsNullOrEmpty(r.Message));
        }

        /// <summary>
        /// dcm saves a new measurement, then reviews and overwrites it in a new session that
        /// knows only the client's Guid and the job number (LoadFromCloud, SaveMeasure(true)).
        /// </summary>
        [Fact]
        public void MeasuresAreSavedWithImagesReviewedEditedListedAndDeleted()
        {
            byte[] jpeg;
            using (var bitmap = new Bitmap(16, 16))
            using (var stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.SteelBlue);
                }
                bitmap.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }
            CloudDBStorage cds = LoggedIn("measures@shop.test");
            var client = new Client { LastName = "Doe", FirstName = "Jane" };
            cds.AddClient(client);
            var item = new MeasureItem { MeasureDate = DateTime.Now, RightIPD = 31.5, RightSPH = -1.25, MaterialIndex = 1.6 };
            // Images go only in the first and last slots. The account's next measure gets ID 2,
            // and UniqueMeasureID rises by one per AddMeasure.
            Response r = cds.AddMeasure(client, item, jpeg, null, null, jpeg);
            Assert.True(r.IsOK);
            Assert.Equal(1, r.MeasureID);
            long unique = cds.UniqueMeasureID;
            Assert.Equal(2, cds.AddMeasure(client, new MeasureItem { MeasureDate = DateTime.Now }, null, null, null, null).MeasureID);
            Assert.Equal(unique + 1, cds.UniqueMeasureID);

            // A second session that knows only the client's Guid, as a later review would.
            CloudDBStorage review = LoggedIn("measures@shop.test");
            MeasureItem stored = review.GetMeasures(client.Guid).First(m => m.MeasureID == 1);
            Assert.Equal(unique, stored.UniqueMeasureID);
            // The client name is the last name, then the first name. Fields never set, such as
            // LeftSPH and ImagenPANTOUrl, come back null.
            Assert.Equal("Doe Jane", stored.ClientName);
            Assert.Equal(31.5, stored.RightIPD);
            Assert.Equal(-1.25, stored.RightSPH);
            Assert.Null(stored.LeftSPH);
            Assert.Equal(1.6, stored.MaterialIndex);
            Assert.Null(stored.ImagenPANTOUrl);
            // The stored image downloads byte for byte; a neighbouring name that was never stored
            // yields null.
            Assert.Equal(jpeg, WebHelper.DownloadImage(stored.ImagenUrl));
            Assert.Null(WebHelper.DownloadImage(stored.ImagenUrl.Replace(".jpg", "0.jpg")));

            // Editing with null images keeps both the unique ID and the stored image.
            Assert.True(review.EditMeasure(new MeasureItem { MeasureID = 1, MeasureDate = DateTime.Now, RightIPD = 32 }, null, null, null, null).IsOK);
            Assert.Equal(unique, review.UniqueMeasureID);
            stored = review.GetMeasures(client.Guid).First(m => m.MeasureID == 1);
            Assert.Equal(32, stored.RightIPD);
            Assert.Equal(jpeg, WebHelper.DownloadImage(stored.ImagenUrl));

            // Both measures fall on today; a range starting tomorrow with an open end finds none.
            Assert.Equal(2, cds.GetAllMeasures(DateTime.Today, DateTime.Today).Count);
            Assert.Empty(cds.GetAllMeasures(DateTime.Today.AddDays(1), null));
            Assert.True(cds.DeleteMeasure(client, stored).IsOK);
            Assert.Equal(new[] { 2 }, cds.GetMeasures(client.Guid).Select(m => m.MeasureID));
        }

        [Fact]
        public void SharingLetsAnotherAccountSeeTheStoreUntilUnshared()
        {
            CloudDBStorage owner = LoggedIn("owner@shop.test");
            owner.AddClient(new Client { LastName = "Shared", FirstName = "Ann" });
            CloudDBStorage guest = LoggedIn("guest@shop.test");
            // Sharing with an address that has no account is refused with a message. A known
            // address in a different case is accepted and listed in lower case.
            Response r = owner.Share("nobody@shop.test");
            Assert.False(r.IsOK);
            Assert.False(string.IsNullOrEmpty(r.Message));
            Assert.True(owner.Share("Guest@shop.test").IsOK);
            Assert.Equal(new[] { "guest@shop.test" }, owner.Shares().List);

            // As a non-owner the guest sees the owner's clients; as owner it sees its own empty
            // store.
            Assert.Equal("Shared", Assert.Single(guest.Clients).LastName);
            guest.IsOwner = true;
            Assert.Empty(guest.Clients);
            // RecoverUser lists the shared store as a non-default connection named after the
            // owner, and that connection's token opens the store in a new session.
            Assert.True(guest.RecoverUser().IsOK);
            Connection connection = guest.ActiveConnections.Single(c => !c.IsDefault);
            Assert.Equal("owner@shop.test", connection.Name);
            var opened = new CloudDBStorage { LoginName = "guest@shop.test", Password = "secret", Token = connection.Token, IsOwner = true };
            Assert.True(opened.Login().IsOK);
            Assert.Single(opened.Clients);

            // Unsharing empties the share list, hides the clients from the guest and makes the
            // token login fail.
            Assert.True(owner.Unshare("guest@shop.test").IsOK);
            Assert.Empty(owner.Shares().List);
            guest.IsOwner = false;
            Assert.Empty(guest.Clients);
            Assert.False(opened.Login().IsOK);
        }
    }
}
