/*
 * Tests the mobile form against a Node-run Azurite blob emulator that keeps its data in memory.
 * The class fixture starts the emulator on a port chosen at run time, creates the image container
 * and clears CloudStorage's cached instance; its Phone method runs a Python script that uploads a
 * generated photo and its header into a shared blob folder. For each test, the constructor points
 * MyApp.AppFolder at a new temp folder, puts Config in Mobile mode with the fixture's connection
 * and folder, and deletes the blobs left in that folder. ShowAndLoad opens the form and pumps
 * messages until both background workers are idle, and the tests then read its private controls
 * through reflection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using RalroNo.Properties;
using Xunit;

namespace RalroNo.Tests.Dcm
{
    /// <summary>
    /// Runs the Azurite blob emulator (stubs/azurite, installed with npm) on a free port, in memory,
    /// with the container "imagenes", and uploads photos through the phone stand-in (stubs/phone).
    /// </summary>
    public class AzuriteFixture : IDisposable
    {
        /// <summary>
        /// The blob prefix for three things: the uploads, the Config.CloudFolder the form reads,
        /// and the cleanup in each test's constructor.
        /// </summary>
        public const string Folder = "shop-test";
        private readonly Process azurite;
        public string Connection { get; }

        public AzuriteFixture()
        {
            // The same port goes into the emulator arguments and into the BlobEndpoint of
            // Connection, so the two always match.
            int port = StandIns.FreePort();
            azurite = StandIns.Start("node", Path.Combine("azurite", "node_modules", "azurite", "dist", "src", "blob", "main.js"),
                $"--blobHost 127.0.0.1 --blobPort {port} --inMemoryPersistence --disableTelemetry --silent");
            // Reads the emulator's redirected output asynchronously, so the pipe is drained for as
            // long as the process runs.
            azurite.BeginOutputReadLine();
            Connection = "DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;"
                + $"BlobEndpoint=http://127.0.0.1:{port}/devstoreaccount1;";
            // Blocks until the emulator accepts connections, since the container creation below
            // needs it.
            StandIns.WaitForPort(port, 150);
            Container.CreateIfNotExists();
            // CloudStorage keeps one connection per process: the next use builds it with this fixture's settings.
            typeof(CloudStorage).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Each access parses Connection and builds a new client. The container name is the
        /// application's own CloudStorage constant, so the tests look where the form downloads
        /// from.
        /// </summary>
        public CloudBlobContainer Container => CloudStorageAccount.Parse(Connection).CreateCloudBlobClient().GetContainerReference(CloudStorage.CLOUD_IMAGES_FOLDER);

        /// <summary>
        /// The listing is not flat, so only entries directly under Folder are counted. Each Phone
        /// call adds two: the photo and its header.
        /// </summary>
        public int CloudCount => Container.GetDirectoryReference(Folder).ListBlobs(false).Count();

        /// <summary>
        /// The phone uploads a 2400x1800 photo filled with one colour, and its header.
        /// </summary>
        public void Phone(string type, string op, string name, string detection = "600,420,300,220,1020,420,300,220,750,530,1170,530")
        {
            // A unique temp name, 32 hex digits from the Guid, so parallel uploads never share a
            // file.
            string photo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(2400, 1800))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.SteelBlue);
                }
                bmp.Save(photo, ImageFormat.Png);
            }
            // Type, operator and name are not quoted, so each must be one word. The two marker
            // points, (550,330) and (1370,330), are the ones the Panto test reads back.
            var phone = StandIns.Start("python3", "phone/phone.py", $"--connection \"{Connection}\" "
                + $"--folder {Folder} --type {type} --operator {op} --device Phone1 --name {name} --markers 550,330,1370,330 --detection {detection} \"{photo}\"");
            // Output is read to the end before WaitForExit, so a full output pipe cannot block the
            // script while the test waits on it.
            phone.StandardOutput.ReadToEnd();
            phone.WaitForExit();
            // The photo is deleted before the exit code is checked, so a failed upload also leaves
            // no temp file.
            File.Delete(photo);
            Assert.Equal(0, phone.ExitCode);
        }

        public void Dispose()
        {
            // Waiting after Kill ensures the port is free once the fixture is gone.
            azurite.Kill();
            azurite.WaitForExit();
        }
    }

    /// <summary>
    /// xUnit runs the classes of one collection one after another. These tests set the static
    /// MyApp.AppFolder and Config, which other classes in the collection also set.
    /// </summary>
    [Collection("AppFolder")]
    public class MobileFormTests : IClassFixture<AzuriteFixture>, IDisposable
    {
        private readonly AzuriteFixture cloud;
        private readonly string cache;
        /// <summary>
        /// Set by ShowAndLoad. Dispose closes whichever form was opened last.
        /// </summary>
        private MobileForm form;

        public MobileFormTests(AzuriteFixture cloud)
        {
            this.cloud = cloud;
            // xUnit builds a new instance for each test, so each test gets its own app folder and
            // cache.
            MyApp.AppFolder = Path.Combine(Path.GetTempPath(), "ralrono-" + Guid.NewGuid().ToString("N"));
            cache = Path.Combine(MyApp.AppFolder, "Data", "CloudCache");
            Config.WorkingMode = WorkingModeEnum.Mobile;
            Config.CloudStorageConnection = cloud.Connection;
            Config.CloudFolder = AzuriteFixture.Folder;
            // The fixture, and the emulator's in-memory store, outlive each test, so uploads from
            // earlier tests are removed here.
            foreach (CloudBlob blob in cloud.Container.GetDirectoryReference(AzuriteFixture.Folder).ListBlobs(false))
            {
                blob.DeleteIfExists();
            }
        }

        public void Dispose()
        {
            // Eye mode would ask to quit and end the application on closing.
            Field("dontExitApp").SetValue(form, true);
            form.Close();
            form.Dispose();
            Directory.Delete(MyApp.AppFolder, true);
        }

        private static FieldInfo Field(string name) => typeof(MobileForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);

        private T Get<T>(string name) => (T)Field(name).GetValue(form);

        /// <summary>
        /// A snapshot array, so the asserts keep working after the list changes.
        /// </summary>
        private ListViewItem[] Items => Get<ListView>("listView").Items.Cast<ListViewItem>().ToArray();

        /// <summary>
        /// Shows the form as dcm does and pumps messages until the download and the cache listing are done.
        /// </summary>
        private void ShowAndLoad(MeasureTypeEnum type)
        {
            form = new MobileForm(type);
            bool shown = false;
            // IsBusy is false before a worker has run, so testing only the workers could end the
            // wait at once. The loop also waits for Shown.
            form.Shown += (s, e) => shown = true;
            form.Show();
            var watch = Stopwatch.StartNew();
            while (!shown || Get<System.ComponentModel.BackgroundWorker>("cloudBackgroundWorker").IsBusy
                   || Get<System.ComponentModel.BackgroundWorker>("loadImagesBackgroundWorker").IsBusy)
            {
                // Fails the test after 60 seconds instead of hanging.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60));
                // Pumping messages lets Shown be raised and lets the workers' completion events
                // run on this thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DownloadsPhonePhotosIntoTheCache_AndEmptiesTheCloudUnlessKept(bool keep)
        {
            Config.KeepFilesInCloud = keep;
            cloud.Phone("eye", "Ann", "EyeAnn");

            ShowAndLoad(MeasureTypeEnum.Eye);

            // One upload gives two cached files: the photo and its header.
            Assert.Equal(2, Directory.GetFiles(cache).Length);
            // With KeepFilesInCloud off, the two blobs of the upload are deleted once they are
            // downloaded.
            Assert.Equal(keep ? 2 : 0, cloud.CloudCount);
            ListViewItem item = Assert.Single(Items);
            Assert.Equal("EyeAnn", item.Text);
            // Items are grouped by the operator given to the phone.
            Assert.Equal("Ann", item.Group.Header);
        }

        [Fact]
        public void ListsOnlyThePhotosOfItsMeasureType_GroupedByOperator()
        {
            cloud.Phone("eye", "Ann", "EyeAnn");
            cloud.Phone("panto", "Ann", "PantoAnn");
            // The three types are uploaded together, so the Panto form has to filter out the other
            // two.
            cloud.Phone("ztilt", "Ann", "TiltAnn");

            ShowAndLoad(MeasureTypeEnum.Panto);
            Assert.Equal(new[] { "PantoAnn" }, Items.Select(i => i.Text));
            // The next ShowAndLoad replaces form, so the first form is disposed here.
            form.Dispose();

            // Arrives while the cached photos are still being listed: the list is loaded again.
            cloud.Phone("eye", "Bob", "EyeBob");

            ShowAndLoad(MeasureTypeEnum.Eye);
            // Sorted so the check does not depend on the order in which the items are loaded.
            Assert.Equal(new[] { "EyeAnn/Ann", "EyeBob/Bob" }, Items.Select(i => i.Text + "/" + i.Group.Header).OrderBy(t => t));
        }

        [Fact]
        public void Delete_AfterYes_RemovesTheItemAndItsCachedFiles()
        {
            cloud.Phone("eye", "Ann", "EyeAnn");
            // A second photo of the same type shows that only the selected item's files go.
            cloud.Phone("eye", "Ann", "EyeAnn2");
            ShowAndLoad(MeasureTypeEnum.Eye);
            ListViewItem item = Items.First(i => i.Text == "EyeAnn");
            // The tag is kept so the file paths can be checked after the item is gone.
            var tag = (ImageTag)item.Tag;
            item.Selected = true;

            // A Forms timer ticks on this thread while the modal question box runs its own message
            // loop. Setting DialogResult on the box closes it with Yes.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == Resources.MsgQuestion);
                if (ask != null)
                {
                    timer.Stop();
                    ask.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            // PerformClick returns only after the timer has answered the question.
            Get<Button>("deleteButton").PerformClick();

            Assert.Equal(new[] { "EyeAnn2" }, Items.Select(i => i.Text));
            Assert.False(File.Exists(tag.IndexFileName));
            Assert.False(File.Exists(tag.ImageFileName));
            // The remaining item's photo and header stay in the cache.
            Assert.Equal(2, Directory.GetFiles(cache).Length);
        }

        [Fact]
        public void OpenInPantoMode_GivesThePhotoFittedTo1920x1080_AndThePhonesValues()
        {
            // Twelve distinct values show which detection property each position of the phone's
            // list fills.
            cloud.Phone("panto", "Ann", "PantoAnn", "1,2,3,4,5,6,7,8,9,10,11,12");
            ShowAndLoad(MeasureTypeEnum.Panto);
            Items[0].Selected = true;

            Get<Button>("openButton").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new Size(1920, 1080), form.SelectedImage.Size);
            // 2400x1800 fills the height: 1440 wide, white borders of 240 on each side.
            Assert.Equal(Color.White.ToArgb(), form.SelectedImage.GetPixel(200, 540).ToArgb());
            // The centre of the fitted image lies inside the photo, so it keeps the fill colour.
            Assert.Equal(Color.SteelBlue.ToArgb(), form.SelectedImage.GetPixel(960, 540).ToArgb());
            ImageTag tag = form.ImageTagInfo;
            Assert.Equal("PantoAnn", tag.DisplayName);
            // The opened photo is the file in the cache folder.
            Assert.Equal(Path.Combine(cache, Path.GetFileName(tag.ImageFileName)), tag.ImageFileName);
            Assert.Equal(new Point(550, 330), tag.TopRightMarker);
            Assert.Equal(new Point(1370, 330), tag.TopLeftMarker);
            Assert.Equal(160, tag.MarkerDistHorz);
            // The phone's list is read as the right box (x, y, width, height), then the left box,
            // then the right pupil (x, y), then the left pupil (x, y).
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, new[]
            {
                tag.Detection.BoxRightX, tag.Detection.BoxRightY, tag.Detection.BoxRightWidth, tag.Detection.BoxRightHeight,
                tag.Detection.BoxLeftX, tag.Detection.BoxLeftY, tag.Detection.BoxLeftWidth, tag.Detection.BoxLeftHeight,
                tag.Detection.PupilRightX, tag.Detection.PupilRightY, tag.Detection.PupilLeftX, tag.Detection.PupilLeftY
            });
        }
    }
}
