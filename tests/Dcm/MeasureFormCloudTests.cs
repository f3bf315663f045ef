/*
 * Runs MeasureForm's save, review and order paths against the cloud database server fixture, in a
 * fresh temporary app folder with a random account e-mail for each test instance. MeasuredForm
 * builds the form without its own constructor and attaches only a picture box, a Measure and the
 * few controls these paths touch. Tests then set private fields and call private methods by
 * reflection. Modal dialogs that open during a call are driven by WhenShown: a WinForms timer
 * keeps firing inside the modal loop and acts on the dialog once it is visible. Results are read
 * back through fresh CloudDBStorage logins, the export folder and the form's own fields.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using CoreLib;
using CoreLib.Drawing;
using CoreLib.Measurement;
using CoreLib.Types;
using RalroNo.Properties;
using RalroNo.Tests.Shared;
using Xunit;

namespace RalroNo.Tests.Dcm
{
    /// <summary>
    /// MeasureForm's save, review and order jobs against the cloud database stand-in. The form is
    /// built without its designer part: only the controls these jobs touch are put in place.
    /// </summary>
    [Collection("AppFolder")]
    public class MeasureFormCloudTests : IClassFixture<CloudDBServerFixture>
    {
        /// <summary>
        /// Every field and method reached here is a private instance member. GetField or GetMethod
        /// gives null for a wrong name, so the next call throws NullReferenceException.
        /// </summary>
        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// A new address for each test instance. The Assert.Single checks on clients and measures
        /// count on seeing only what this test stored.
        /// </summary>
        private readonly string email = Guid.NewGuid().ToString("N") + "@shop.test";

        public MeasureFormCloudTests()
        {
            // CloudDBServer is read before AppFolder changes and written back afterwards, so the
            // fixture's server address is kept whatever the new folder sets.
            string server = Config.CloudDBServer;
            MyApp.AppFolder = Path.Combine(Path.GetTempPath(), "ralrono-" + Guid.NewGuid().ToString("N"));
            Config.CloudDBServer = server;
            var data = new AccountData();
            data.Customer.Email = email;
            data.Customer.Password = "secret";
            data.Business.Name = "Optica Test";
            // The e-mail and password here are the ones LoggedIn sends. The business name is
            // expected back as LABORATORY in the order export.
            new Account().AccountData = data;
        }

        /// <summary>
        /// The black squares sit at the same four points MeasuredForm gives as markers. The bitmap
        /// size is what later checks find on stored and exported images.
        /// </summary>
        private static Bitmap Photo(int width, int height, Color color)
        {
            var photo = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(photo))
            {
                g.Clear(color);
                foreach (Point m in new[] { new Point(100, 100), new Point(900, 100), new Point(100, 600), new Point(900, 600) })
                {
                    g.FillRectangle(Brushes.Black, m.X - 10, m.Y - 10, 20, 20);
                }
            }
            return photo;
        }

        private static object Get(object o, string field) => o.GetType().GetField(field, Fields).GetValue(o);

        private static void Set(MeasureForm form, string field, object value) => typeof(MeasureForm).GetField(field, Fields).SetValue(form, value);

        /// <summary>
        /// Reflection wraps any exception from the called method in a TargetInvocationException.
        /// </summary>
        private static void Call(MeasureForm form, string method, params object[] args) => typeof(MeasureForm).GetMethod(method, Fields).Invoke(form, args);

        /// <summary>
        /// A shown MeasureForm holding a photo measured as Form_Shown sets it up, with the
        /// controls the save and order jobs use.
        /// </summary>
        private static MeasureForm MeasuredForm()
        {
            // GetUninitializedObject skips MeasureForm's constructor and so all of its designer
            // controls. Running Form's parameterless constructor on the object then sets up the
            // base form so it can be sized, hold controls and be shown.
            var form = (MeasureForm)FormatterServices.GetUninitializedObject(typeof(MeasureForm));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
            form.ClientSize = new Size(800, 500);
            var pictureBox = new PictureBox { Size = new Size(800, 500), BackColor = Color.DimGray };
            form.Controls.Add(pictureBox);
            form.Show();
            // The markers are 800 px apart across and 500 px apart down. They match the squares
            // drawn by Photo and are read with MarkerDistHorz 160.
            Point[] markers = { new Point(100, 100), new Point(900, 100), new Point(100, 600), new Point(900, 600) };
            Bitmap photo = Photo(1000, 700, Color.LightGray);
            // Bvd 12 and Dbl 16 set here come back as the stored BVD and as the exported BVD and
            // DBL. RightIPD 30 and LeftIPD 32 feed the compensated IPD values that are compared
            // later.
            var measure = new Measure(pictureBox, photo, markers, Measure.SelMode.Box)
            {
                SymmetryFactor = 1, LockResize = true, MarkerDistHorz = 160, CompConv = 1.5, PupilStep = 0.5, DefaultHBOX = 52,
                DefaultVBOX = 30, DefaultBoxVertPos = 20, Dbl = 16, RightIPD = 30, LeftIPD = 32, AutoDetectPupils = false, Bvd = 12, Rvd = 25
            };
            pictureBox.Refresh();
            // Only these fields are filled in. Every other field of the form keeps its default of
            // null, false or 0 unless a test sets it.
            Set(form, "imagePictureBox", pictureBox);
            Set(form, "measure", measure);
            Set(form, "markers", markers);
            Set(form, "image", photo);
            Set(form, "orderButton", new ToolStripButton());
            Set(form, "lensBrandLabel", new Label());
            return form;
        }

        /// <summary>
        /// Runs act on the modal dialog of type T as soon as it shows.
        /// </summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // Tick runs on the UI thread, and the modal dialog's own message loop keeps it
            // running, so act is called while ShowDialog is still waiting. The timer is disposed
            // before act, so it acts on a single dialog and cannot fire again while act runs.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // LastOrDefault takes the most recently opened visible modal form of type T. With
                // T as Form, that is whatever modal box is on top.
                T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    act(dialog);
                }
            };
            timer.Start();
        }

        private static void Answer(DialogResult answer)
        {
            // Clicks the button whose DialogResult matches answer on the next modal form. If no
            // button matches, First throws inside the timer tick.
            WhenShown<Form>(f => f.Controls.OfType<Button>().First(b => b.DialogResult == answer).PerformClick());
        }

        /// <summary>
        /// The search goes through nested controls. [0] throws when no control has that name.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// When NewMeasForm shows, adds the customer Doe, Jane there and chooses them.
        /// </summary>
        private static void AddDoeJaneInNewMeasForm()
        {
            // Fills the names, adds the customer, then confirms. The tests then expect the form's
            // custName to be "Doe, Jane".
            WhenShown<NewMeasForm>(dlg =>
            {
                Find<TextBox>(dlg, "lastNameTextBox").Text = "Doe";
                Find<TextBox>(dlg, "firstNameTextBox").Text = "Jane";
                Find<Button>(dlg, "addButton").PerformClick();
                Find<Button>(dlg, "okButton").PerformClick();
            });
        }

        private CloudDBStorage LoggedIn()
        {
            // A new storage object on each call, logged in with this test's account. The assert
            // fails the test if the login is refused.
            var cds = new CloudDBStorage { LoginName = email, Password = "secret" };
            Assert.True(cds.Login().IsOK);
            return cds;
        }

        [Fact]
        public void SaveNew_AddsTheCustomerInNewMeasForm_AndStoresTheJobWithItsPhotos()
        {
            // Temporary files stand in for the imported photo's index and image files. Save is
            // expected to delete both.
            string indexFile = Path.GetTempFileName(), imageFile = Path.GetTempFileName();
            using (MeasureForm form = MeasuredForm())
            {
                Set(form, "newMeasurement", true);
                Set(form, "changed", true);
                // One past the stored job counter. After the save, the form's jobNum and the
                // counter are both expected to be 1, the first measure's ID.
                Set(form, "jobNum", new Job().JobNum + 1);
                Set(form, "pantoImage", Photo(320, 240, Color.Peru));
                // Operator is expected back as the stored OperatorName.
                Set(form, "imageTag", new ImageTag { IndexFileName = indexFile, ImageFileName = imageFile, Operator = "Ann", Device = "Phone" });
                // Queued before Save, so the timer is already running when Save opens NewMeasForm
                // modally.
                AddDoeJaneInNewMeasForm();

                Call(form, "Save");

                Client client = Assert.Single(LoggedIn().Clients);
                Assert.Equal("Doe, Jane", Get(form, "custName"));
                Assert.Equal(client.Guid, Get(form, "custGUID"));
                MeasureItem stored = Assert.Single(LoggedIn().GetMeasures(client.Guid));
                Assert.Equal(1, stored.MeasureID);
                Assert.Equal(1, Get(form, "jobNum"));
                Assert.Equal(stored.UniqueMeasureID, Get(form, "uniqueMeasureID"));
                Assert.Equal(((Measure)Get(form, "measure")).RightIPDCompRaw, stored.RightIPD);
                Assert.Equal(12, stored.BVD);
                Assert.Equal("Ann", stored.OperatorName);
                // The photo is stored at its full 1000×700 and the panto image at 320×240. No
                // ztilt image was set, so its URL stays null.
                Assert.Equal(new Size(1000, 700), Imaging.ConvertByteArrayToImage(WebHelper.DownloadImage(stored.ImagenUrl)).Size);
                Assert.Equal(new Size(320, 240), Imaging.ConvertByteArrayToImage(WebHelper.DownloadImage(stored.ImagenPANTOUrl)).Size);
                Assert.Null(stored.ImagenZTILTUrl);
                Assert.False(File.Exists(indexFile) || File.Exists(imageFile));
                // Once saved, the measurement is no longer new and the order button is enabled.
                Assert.False((bool)Get(form, "newMeasurement"));
                Assert.True(((ToolStripButton)Get(form, "orderButton")).Enabled);
                Assert.Equal(1, new Job().JobNum);
            }
        }

        [Fact]
        public void SaveStoredJob_YesOverwritesIt_NoSavesItAsTheNextJob()
        {
            CloudDBStorage cds = LoggedIn();
            // Two customers exist, so choosing the right one depends on the search below.
            cds.AddClient(new Client { LastName = "Smith", FirstName = "John", CustNumber = "1" });
            cds.AddClient(new Client { LastName = "Roe", FirstName = "Rick", CustNumber = "2", DocNum = "X9" });
            using (MeasureForm form = MeasuredForm())
            {
                Set(form, "newMeasurement", true);
                Set(form, "changed", true);
                WhenShown<NewMeasForm>(dlg =>
                {
                    // The search "x9" is expected to pick Roe by DocNum "X9", although the case
                    // differs.
                    Find<TextBox>(dlg, "searchTextBox").Text = "x9";
                    Find<Button>(dlg, "okButton").PerformClick();
                });
                // The first save of a new measurement stores job 1 for Roe.
                Call(form, "Save");
                Assert.Equal("Roe, Rick", Get(form, "custName"));
                string guid = (string)Get(form, "custGUID");
                long unique = Assert.Single(cds.GetMeasures(guid)).UniqueMeasureID;

                ((Measure)Get(form, "measure")).Bvd = 14;
                Set(form, "changed", true);
                // Yes to the overwrite question: the stored measure is updated in place, keeping
                // its UniqueMeasureID and taking the new BVD of 14.
                Answer(DialogResult.Yes);
                Call(form, "Save");
                MeasureItem stored = Assert.Single(cds.GetMeasures(guid));
                Assert.Equal(14, stored.BVD);
                Assert.Equal(unique, stored.UniqueMeasureID);

                Set(form, "changed", true);
                // No: the job is stored as a second measure, MeasureID 2. The form's jobNum, its
                // uniqueMeasureID and the job counter all move to it.
                Answer(DialogResult.No);
                Call(form, "Save");
                Assert.Equal(new[] { 1, 2 }, cds.GetMeasures(guid).Select(m => m.MeasureID));
                Assert.Equal(2, Get(form, "jobNum"));
                Assert.Equal(cds.GetMeasures(guid)[1].UniqueMeasureID, Get(form, "uniqueMeasureID"));
                Assert.Equal(2, new Job().JobNum);

                // Once the customer is deleted elsewhere, a refused save as the next job keeps the
                // job number it chose (the store has no job left, so 1), the last stored ID, and
                // the changes still to be saved.
                long last = (long)Get(form, "uniqueMeasureID");
                // With its customer gone, the next save as a new job cannot be stored.
                cds.DeleteClient(cds.Clients.First(c => c.Guid == guid));
                Set(form, "changed", true);
                // The first dialog is the overwrite question. Answer(OK) is queued before No is
                // clicked, so the error box that follows is closed by the new timer.
                WhenShown<Form>(f =>
                {
                    Answer(DialogResult.OK);
                    f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.No).PerformClick();
                });
                Call(form, "Save");
                Assert.Equal(1, Get(form, "jobNum"));
                Assert.Equal(last, Get(form, "uniqueMeasureID"));
                Assert.True((bool)Get(form, "changed"));
            }
        }

        [Fact]
        public void SaveNew_ACustomLensIsStoredWithoutTheBrandingFile()
        {
            using (MeasureForm form = MeasuredForm())
            {
                Set(form, "newMeasurement", true);
                Set(form, "changed", true);
                // bds points at a branding.xml in the new app folder, which this test does not
                // create. The custom name is still expected in the stored measure.
                Set(form, "bds", new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml")));
                Set(form, "customLNAM", "House lens");
                Set(form, "customLCAT", "PROGRESSIVE");
                AddDoeJaneInNewMeasForm();

                Call(form, "Save");

                MeasureItem stored = Assert.Single(LoggedIn().GetMeasures(Assert.Single(LoggedIn().Clients).Guid));
                Assert.Equal("House lens", stored.CustomLNAM);
            }
        }

        /// <summary>
        /// Every MeasureItem field LoadFromCloud reads, each stored with its own value, comes back
        /// in the form's field of the pair "field:Property" (side pairs as Right/Left).
        /// </summary>
        [Fact]
        public void Review_LoadFromCloudFillsEveryStoredField()
        {
            // Each "field:Property" pair names a private form field and the MeasureItem property
            // whose stored value it must equal after LoadFromCloud.
            const string plain = "bvd:BVD rvd:RVD panto:PANTO ztilt:ZTILT dbl:DBL rightIPD:RightIPD leftIPD:LeftIPD symmetryFactor:SymmetryFactor "
                + "rightSEGHT:RightSEGHT leftSEGHT:LeftSEGHT rightSEGHTc:RightSEGHTc leftSEGHTc:LeftSEGHTc rightHBOX:HBOXRightSize "
                + "rightHBOXPos:HBOXRightLocation leftHBOX:HBOXLeftSize leftHBOXPos:HBOXLeftLocation rightVBOX:VBOXRightSize "
                + "rightVBOXPos:VBOXRightLocation leftVBOX:VBOXLeftSize leftVBOXPos:VBOXLeftLocation rightFED:RightFED leftFED:LeftFED "
                + "lnam:LNAM ldnam:LDNAM customLCAT:CustomLCAT customLNAM:CustomLNAM ldid:LDID ftyp:FTYP atyp:Alignment ptok:PTOK ocr:OCR "
                + "traceData:TraceData _hardCoating:HardCoating _antiReflex:AntiReflex _colors:Colors _photoChromatic:PhotoChromatic "
                + "_polarized:Polarized _others1:Others1 _others2:Others2 _description:Description _doctor:Doctor uniqueMeasureID:UniqueMeasureID";
            // For these pairs the form field holds both sides. Its Right and Left must match the
            // properties Right+name and Left+name; for example, sph.Right is checked against
            // RightSPH.
            const string sides = "crib:CRIB sph:SPH cyl:CYL ax:AX add:ADD prvm:PRVM prva:PRVA mbase:MBASE cthick:CTHICK cthnp:CTHNP "
                + "cthna:CTHNA weight:WEIGHT gbasex:GBASEX frnt:FRNT _ltlvl:_LTLVL _ltdia:_LTDIA _ltframe:_LTFRAME _ltwidth:_LTWIDTH";
            // Both are set before the loop. ShapeFileName is then a string that is not null, so
            // the loop leaves it alone, and DateTime is not one of the types the loop handles.
            var item = new MeasureItem { MeasureDate = DateTime.Now, ShapeFileName = "round.oma" };
            int n = 0;
            // Properties with "ID" in their name are left out: UniqueMeasureID and MeasureID come
            // from the store, and LDID is set below.
            foreach (PropertyInfo p in typeof(MeasureItem).GetProperties().Where(p => p.CanWrite && p.Name.IndexOf("ID") < 0 && p.Name != "App"))
            {
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                n++;
                // n counts every property, so each one gets a value no other has; for example, a
                // double that is the fifth property gets 5.25. A form field read from the wrong
                // property then fails the comparison.
                if (t == typeof(double) || t == typeof(int) || t == typeof(bool))
                {
                    // Bools get true, ints get n, and doubles get n + 0.25.
                    p.SetValue(item, Convert.ChangeType(t == typeof(bool) ? (object)true : n + (t == typeof(double) ? 0.25 : 0), t));
                }
                else if (t == typeof(string) && p.GetValue(item) == null && !p.Name.EndsWith("Url"))
                {
                    // Strings get their name plus n. Url properties are left for the store to
                    // fill.
                    p.SetValue(item, p.Name + n);
                }
            }
            // Alignment is given a member of AlignmentEnum in place of its counter number. LDID
            // was skipped by the ID filter and is set by hand.
            item.Alignment = (int)AlignmentEnum.Mobile;
            item.LDID = "D7";
            // The shape file that ShapeFileName "round.oma" is expected to resolve to, in the
            // designer's oma folder under ExePath. The assertions near the end check this path and
            // the name "round".
            string oma = Path.Combine(Config.ExePath, "designer", "oma", "round.oma");
            Directory.CreateDirectory(Path.GetDirectoryName(oma));
            File.WriteAllText(oma, "TRCFMT=1;360;E;R;F");
            CloudDBStorage cds = LoggedIn();
            var client = new Client { LastName = "Doe", FirstName = "Jane" };
            cds.AddClient(client);
            Func<int, byte[]> jpeg = w => Imaging.ConvertImageToByteArray(Photo(w, 300, Color.Teal), ImageFormat.Jpeg);
            // A first measure with no images makes the filled one the second. Its MeasureID of 2
            // matches the jobNum that is set before loading.
            cds.AddMeasure(client, new MeasureItem { MeasureDate = DateTime.Now }, null, null, null, null);
            // The four images are 1000, 400, 500 and 600 px wide, so each can be told apart by
            // width after loading.
            Assert.Equal(2, cds.AddMeasure(client, item, jpeg(1000), jpeg(400), jpeg(500), jpeg(600)).MeasureID);
            MeasureItem stored = cds.GetMeasures(client.Guid)[1];

            // A bare form with no constructor run. Only markers, custGUID and jobNum are set
            // before LoadFromCloud is called.
            var form = (MeasureForm)FormatterServices.GetUninitializedObject(typeof(MeasureForm));
            Set(form, "markers", new Point[4]);
            Set(form, "custGUID", client.Guid);
            Set(form, "jobNum", 2);
            Call(form, "LoadFromCloud");

            foreach (string[] pair in plain.Split(' ').Select(s => s.Split(':')))
            {
                // object.Equals compares the boxed values, so type and value must both match. The
                // field name is the failure message.
                Assert.True(Equals(typeof(MeasureItem).GetProperty(pair[1]).GetValue(stored), Get(form, pair[0])), pair[0]);
            }
            foreach (string[] pair in sides.Split(' ').Select(s => s.Split(':')))
            {
                object side = Get(form, pair[0]);
                foreach (string s in new[] { "Right", "Left" })
                {
                    string property = s + pair[1];
                    Assert.True(Equals(typeof(MeasureItem).GetProperty(property).GetValue(stored), side.GetType().GetProperty(s).GetValue(side)), pair[0] + s);
                }
            }
            Point[] markers = (Point[])Get(form, "markers");
            // markers[0] is expected to take the stored top-right marker and markers[3] the
            // bottom-left one.
            Assert.Equal(new Point(stored.MarkerTopRightX, stored.MarkerTopRightY), markers[0]);
            Assert.Equal(new Point(stored.MarkerBottomLeftX, stored.MarkerBottomLeftY), markers[3]);
            var fed = (FEDPosition)Get(form, "leftFEDPos");
            Assert.Equal(new[] { stored.FEDPosLeftLowestX, stored.FEDPosLeftLowestY, stored.FEDPosLeftUpperX, stored.FEDPosLeftUpperY },
                new[] { fed.LowestX, fed.LowestY, fed.UpperX, fed.UpperY });
            Assert.Equal(stored.FEDPosRightUpperY, ((FEDPosition)Get(form, "rightFEDPos")).UpperY);
            var material = (MaterialData)Get(form, "material");
            Assert.Equal(new object[] { stored.MaterialName, stored.MaterialDisplayName, stored.MaterialIndex },
                new object[] { material.Name, material.DisplayName, material.Index });
            Assert.Equal(oma, Get(form, "shapeFileName"));
            Assert.Equal("round", Get(form, "shapeName"));
            // The three image fields take the first three stored images, 1000, 400 and 500 px
            // wide. The 600 px image goes to none of them.
            Assert.Equal(new[] { 1000, 400, 500 }, new[] { "image", "pantoImage", "ztiltImage" }.Select(f => ((Bitmap)Get(form, f)).Width));
        }

        [Fact]
        public void Order_WritesTheExportXmlAndShowsTheOrderReport()
        {
            using (MeasureForm form = MeasuredForm())
            {
                // The form is marked as saved, and no dialog other than OrderForm is handled in
                // this test.
                Set(form, "saved", true);
                Set(form, "jobNum", 7);
                Set(form, "uniqueMeasureID", 31L);
                Set(form, "custName", "Doe, Jane");
                Set(form, "lnam", "PAL-14");
                Set(form, "ldnam", "Comfort");
                // The right axis is 90 and the left has none; the left AX is expected to stay null
                // in the export.
                Set(form, "sph", (SideData<double?>?)new SideData<double?>(-1.25, -1.5));
                Set(form, "ax", (SideData<int?>?)new SideData<int?>(90, null));
                Set(form, "_hardCoating", "HC");
                // The order logo picked in the launcher's options.
                Directory.CreateDirectory(Path.Combine(MyApp.AppFolder, "Data", "Report"));
                using (var logo = new Bitmap(20, 10))
                {
                    using (Graphics g = Graphics.FromImage(logo))
                    {
                        g.Clear(Color.Red);
                    }
                    // The red 20×10 logo is expected to show in the order report at pixel (822,
                    // 65).
                    logo.Save(Path.Combine(MyApp.AppFolder, "Data", "Report", "order.png"));
                }
                string shownReport = null, shownXml = null;
                Size shownSize = Size.Empty;
                Color shownLogo = Color.Empty;
                // The dialog's title, file box and report image are copied out before closing,
                // because the form is gone once the call returns.
                WhenShown<OrderForm>(dlg =>
                {
                    shownReport = dlg.Text;
                    shownXml = Find<TextBox>(dlg, "xmlFileTextBox").Text;
                    shownSize = Find<PictureBox>(dlg, "reportPictureBox").Image.Size;
                    shownLogo = ((Bitmap)Find<PictureBox>(dlg, "reportPictureBox").Image).GetPixel(822, 65);
                    dlg.Close();
                });

                // The sender is null. The call returns once WhenShown has closed the OrderForm.
                Call(form, "OrderButton_Click", null, EventArgs.Empty);

                // Assert.Single also checks that the order wrote exactly one export file.
                string xmlFile = Assert.Single(Directory.GetFiles(Path.Combine(MyApp.AppFolder, "Data", "Export")));
                Assert.Equal(xmlFile, shownXml);
                Assert.StartsWith("Doe, Jane", Path.GetFileName(xmlFile));
                ExportData data;
                using (var stream = File.OpenRead(xmlFile))
                {
                    data = (ExportData)new XmlSerializer(typeof(ExportData)).Deserialize(stream);
                }
                var measure = (Measure)Get(form, "measure");
                Assert.Equal("Doe, Jane", data.CUSTOMER);
                // The job number 7 is padded to eight digits.
                Assert.Equal("00000007", data.JOB);
                Assert.Equal("Optica Test", data.LABORATORY);
                Assert.Equal(measure.RightIPDc, data.IPD.Value.Right);
                Assert.Equal(measure.LeftHBOX, data.HBOX.Value.Left);
                Assert.Equal(16, data.DBL);
                Assert.Equal(12, data.BVD);
                Assert.Equal(-1.5, data.SPH.Value.Left);
                Assert.Equal(90, data.AX.Value.Right);
                Assert.Null(data.AX.Value.Left);
                Assert.Equal("PAL-14", data.LNAM.Value.Left);
                Assert.Equal("HC", data.HardCoating);
                // The export carries the full 1000×700 photo.
                Assert.Equal(new Size(1000, 700), Imaging.ConvertByteArrayToImage(data.ImageData).Size);

                Assert.Equal("Order - Job 00000007", shownReport);
                // The report image is expected to be 992×1403 px.
                Assert.Equal(new Size(992, 1403), shownSize);
                Assert.Equal(Color.Red.ToArgb(), shownLogo.ToArgb());
                Assert.True(File.Exists(Path.Combine(MyApp.AppFolder, "Data", "Orders", "00000007.png")));
            }
        }

        /// <summary>
        /// Showing a long design name does not shorten the one exported, and a name with a slash
        /// still gives an export file in the export folder.
        /// </summary>
        [Fact]
        public void Order_ExportsTheFullDesignName_ForAnyCustomerName()
        {
            using (MeasureForm form = MeasuredForm())
            {
                Set(form, "saved", true);
                Set(form, "custName", "Doe/Jane");
                Set(form, "lnam", "PAL-14");
                Set(form, "ldnam", "ComfortProgressive_FHA");
                // The shown name keeps the last 18 characters of "ComfortProgressive_FHA" after
                // "..", followed by the number after "PAL-" from lnam in brackets.
                Assert.Equal("..ortProgressive_FHA [14]", typeof(MeasureForm).GetMethod("CurrentDesignName", Fields).Invoke(form, null));
                WhenShown<OrderForm>(dlg => dlg.Close());

                Call(form, "OrderButton_Click", null, EventArgs.Empty);

                string xmlFile = Assert.Single(Directory.GetFiles(Path.Combine(MyApp.AppFolder, "Data", "Export")));
                // The slash is dropped, so "Doe/Jane" gives a file name starting with "DoeJane"
                // inside the export folder.
                Assert.StartsWith("DoeJane", Path.GetFileName(xmlFile));
                using (var stream = File.OpenRead(xmlFile))
                {
                    // The export keeps the full 22-character design name, not the shortened one
                    // shown above.
                    Assert.Equal("ComfortProgressive_FHA", ((ExportData)new XmlSerializer(typeof(ExportData)).Deserialize(stream)).LDNAM.Value.Right);
                }
            }
        }

        /// <summary>
        /// An export file that cannot be written is reported before the order is shown.
        /// </summary>
        [Fact]
        public void Order_TellsWhenTheExportFileCannotBeWritten()
        {
            using (MeasureForm form = MeasuredForm())
            {
                Set(form, "saved", true);
                Set(form, "custName", "Doe");
                // A folder stands where this minute's and the next minute's export file would go.
                foreach (DateTime t in new[] { DateTime.Now, DateTime.Now.AddMinutes(1) })
                {
                    // Export names are the customer name, then yyyyMMddHHmm, then ".xml". Blocking
                    // two minutes still blocks the name if the minute turns during the test.
                    Directory.CreateDirectory(Path.Combine(MyApp.AppFolder, "Data", "Export", "Doe" + t.ToString("yyyyMMddHHmm") + ".xml"));
                }
                string said = null;
                // The error box comes first, and the OrderForm is still expected afterwards, so
                // its closer is queued before the box is dismissed.
                WhenShown<Form>(f =>
                {
                    said = f.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault(t => t == Resources.MsgErrorAccessingFiles);
                    WhenShown<OrderForm>(dlg => dlg.Close());
                    f.Controls.OfType<Button>().First().PerformClick();
                });

                Call(form, "OrderButton_Click", null, EventArgs.Empty);

                Assert.Equal(Resources.MsgErrorAccessingFiles, said);
            }
        }
    }
}
