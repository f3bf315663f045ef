/*
 * Drives dcm's capture, detection, measuring, shape and angle screens in one process by calling
 * their private handlers and reading their private fields through reflection, with a generated
 * 1280x720 face photo as input. Windows Forms timers act for the user: they tick on the UI thread
 * while a modal ShowDialog or PumpUntil keeps the message loop running, and each tick acts on
 * whatever screen is visible at that moment. Each test instance points MyApp.AppFolder and the
 * camera environment variable at a fresh temporary folder and relaxes the Config limits. Dispose
 * closes every open form and restores or removes both settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Measurement;
using Xunit;

namespace RalroNo.Tests.Dcm
{
    /// <summary>
    /// dcm's screens driven through their own handlers on a synthetic face photo: glyphs where
    /// the frame markers are, dark pupils, and a stand-in camera for the angle photos.
    /// </summary>
    [Collection("AppFolder")]
    public class MeasuringTests : IDisposable
    {
        /// <summary>
        /// Every reflective lookup below uses these flags, which match only non-public instance
        /// members; a static field is not found with them, hence the separate Static flags in
        /// WarningsFollowTheirLimits.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // The places dcm's MainForm expects the markers on a 1280x720 photo, and where they are drawn.
        private static readonly Point[] Expected = { new Point(363, 265), new Point(916, 265), new Point(363, 454), new Point(916, 454) };
        /// <summary>
        /// Each glyph is drawn a few pixels off its expected place, the first 9 px right and 5 px
        /// down of (363, 265), so the first test's ±4 px check on X accepts 368 to 376 and rejects
        /// the expected 363.
        /// </summary>
        private static readonly Point[] Glyphs = { new Point(372, 270), new Point(908, 262), new Point(371, 452), new Point(910, 444) };

        /// <summary>
        /// Field initialisers run before the constructor body, so this keeps the folder in force
        /// before the test replaces it, and Dispose puts it back.
        /// </summary>
        private readonly string saved = MyApp.AppFolder;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder under
        /// the temp path.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dcm-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Tests in the AppFolder collection run one after another, which matters because
        /// MyApp.AppFolder and Config are static and each test rewrites them here.
        /// </summary>
        public MeasuringTests()
        {
            Directory.CreateDirectory(folder);
            MyApp.AppFolder = folder;
            // No warning is raised, so the Warnings texts are not read from this folder.
            Config.ClearanceMin = -100;
            // One chained assignment sets all three tolerances to 100; WarningsFollowTheirLimits
            // lowers them to 2 after its screen is up.
            Config.DeltaIPD = Config.DeltaSEGHT = Config.DeltaFrameCenter = 100;
        }

        public void Dispose()
        {
            // OpenForms is copied first because disposing a form removes it from that collection,
            // which would break an enumeration running over it directly.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is MeasureForm)
                {
                    // Closed without the save question and without ending the message loop.
                    typeof(MeasureForm).GetField("changed", Private).SetValue(form, false);
                    typeof(MeasureForm).GetField("dontExitApp", Private).SetValue(form, true);
                }
                form.Dispose();
            }
            // Setting the variable to null removes it from the process, so a later test that skips
            // UseSideCamera does not inherit the image path.
            Environment.SetEnvironmentVariable("RALRONO_CAMERA", null);
            MyApp.AppFolder = saved;
            // Deleted recursively, together with the image, Data and designer/oma files the tests
            // wrote.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CapturedPhotoGoesThroughDetectionAndAngleCapturesToTheMeasuringScreen()
        {
            UseSideCamera();
            var handled = new List<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Panto photo taken, Z-tilt skipped, as the user does on the two capture screens.
                timer.Tick += (s, e) =>
                {
                    // The handled list makes the timer act on each capture screen once, although
                    // it keeps ticking while that screen is still visible.
                    foreach (CaptureForm capture in Application.OpenForms.OfType<CaptureForm>().Where(f => f.Visible && !handled.Contains(f)).ToList())
                    {
                        handled.Add(capture);
                        bool panto = Field<AngleTypeEnum>(capture, "angleType") == AngleTypeEnum.Panto;
                        Call(capture, panto ? "CaptureButton_Click" : "SkipButton_Click");
                    }
                };
                timer.Start();

                // The detector starts from the Expected places, given as a copy so the static
                // array stays unchanged, while the drawn glyphs sit a few pixels away.
                new Menu { CapturedImage = Photo(), DetectedMarkers = (Point[])Expected.Clone(), SymmetryFactor = true }.ShowDetector();
                MeasureForm form = null;
                // The assignment inside the lambda hands the form out of the wait; the wait gives
                // up after 20 s if no measuring screen appears.
                Assert.True(PumpUntil(() => (form = Application.OpenForms.OfType<MeasureForm>().FirstOrDefault()) != null));

                Point[] markers = Field<Point[]>(form, "markers");
                // Both top markers must lie within 4 px of their glyph's X rather than at the
                // Expected X, and share one Y although the glyph centres are 8 px apart vertically
                // (270 and 262).
                Assert.InRange(markers[0].X, Glyphs[0].X - 4, Glyphs[0].X + 4);
                Assert.InRange(markers[1].X, Glyphs[1].X - 4, Glyphs[1].X + 4);
                Assert.Equal(markers[0].Y, markers[1].Y);
                // Two screens were handled, one panto and one Z-tilt. The panto image has the
                // 640x480 size of the image UseSideCamera saved, the skipped Z-tilt leaves none,
                // and the detector screen must be gone.
                Assert.Equal(2, handled.Count);
                Assert.Equal(new Size(640, 480), Field<Bitmap>(form, "pantoImage").Size);
                Assert.Null(Field<Bitmap>(form, "ztiltImage"));
                Assert.Empty(Application.OpenForms.OfType<DetectForm>());
            }
        }

        [Fact]
        public void CaptureScreenKeepsItsCameraWhenQuittingIsDeclined()
        {
            UseSideCamera();
            using (var capture = new CaptureForm(AngleTypeEnum.Panto, false, true))
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Close, No to the quit question, then the picture, as the user does at the first angle.
                bool declined = false;
                // Setting DialogResult on a modal form closes it and makes its ShowDialog return
                // that value, which is how the answer timer says No to the quit question without a
                // click.
                answer.Tick += (s, e) =>
                {
                    Form ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == Properties.Resources.MsgQuestion);
                    if (ask != null)
                    {
                        declined = true;
                        ask.DialogResult = DialogResult.No;
                    }
                };
                int step = 0;
                bool previewAfterNo = false;
                // A step counter orders the clicks across ticks: step 0 presses Close once the
                // screen is up, step 1 waits until the question has been declined while the screen
                // still shows, and step 2 closes the screen if the capture did not.
                timer.Tick += (s, e) =>
                {
                    if (step == 0 && capture.Visible)
                    {
                        step = 1;
                        // The answer timer is already running when Close is pressed, so it can
                        // answer a question shown from inside that call.
                        answer.Start();
                        Call(capture, "CloseButton_Click");
                    }
                    else if (step == 1 && declined && capture.Visible)
                    {
                        step = 2;
                        // A non-null preview image after No is what this test takes as the camera
                        // still running.
                        previewAfterNo = Field<PictureBox>(capture, "livePicture").Image != null;
                        // Set before the capture closes the screen, as Dispose sets it on a
                        // MeasureForm.
                        typeof(CaptureForm).GetField("dontExitApp", Private).SetValue(capture, true);
                        Call(capture, "CaptureButton_Click");
                    }
                    else if (step == 2)
                    {
                        capture.Close();
                    }
                };
                timer.Start();

                // ShowDialog runs the message loop that drives both timers and returns OK once the
                // capture has closed the screen; the captured image has the 640x480 size of the
                // saved file.
                Assert.Equal(DialogResult.OK, capture.ShowDialog());
                Assert.True(previewAfterNo);
                Assert.Equal(new Size(640, 480), capture.Image.Size);
            }
        }

        [Fact]
        public void DraggingABoxUpdatesTheMeasureLabels()
        {
            MeasureForm form = ShowMeasureForm();
            Measure measure = Field<Measure>(form, "measure");
            Label dbl = Field<Label>(form, "dblLabel");
            string before = dbl.Text;

            // The first box of the Measure is grabbed at its centre and moved 15 px left in Drag's
            // five steps.
            Rectangle box = Field<Rectangle[]>(measure, "boxes")[0];
            Drag(Field<PictureBox>(form, "imagePictureBox"), new Point(box.X + box.Width / 2, box.Y + box.Height / 2), new Point(-15, 0));

            // Waits for the label to change, then requires both labels to show the new values
            // rounded to one decimal with a " mm" suffix, and the form to be marked changed.
            Assert.True(PumpUntil(() => dbl.Text != before));
            Assert.Equal(string.Format("{0} mm", Math.Round(measure.Dbl, 1)), dbl.Text);
            Assert.Equal(string.Format("{0} mm", Math.Round(measure.RightIPDc, 1)), Field<Label>(form, "rightIPDLabel").Text);
            Assert.True(Field<bool>(form, "changed"));
        }

        [Fact]
        public void WarningsFollowTheirLimits()
        {
            // The texts come from Data/warnings.xml, which the launcher's start creates.
            Directory.CreateDirectory(Path.Combine(folder, "Data"));
            // The static list is reset so no texts read earlier under another test's folder stay
            // in it.
            typeof(Warnings).GetField("warningList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            MeasureForm form = ShowMeasureForm();
            // The limits are lowered after the screen is up; every case below goes straight to
            // OnChanged with a null sender.
            Config.ClearanceMin = 8;
            Config.DeltaIPD = Config.DeltaSEGHT = Config.DeltaFrameCenter = 2;
            var changed = typeof(MeasureForm).GetMethod("OnChanged", Private);
            var warnings = Field<List<GenericData<WarningEnum>>>(form, "warningList");

            // The clearance limit is inclusive, the IPD, height and centre tolerances exclusive.
            changed.Invoke(form, new object[] { null, new MeasureEventArgs { RightCLEARANCE = 8, LeftCLEARANCE = 12, RightIPD = 32, LeftIPD = 34, RightSEGHT = 20, LeftSEGHT = 22.5, DeltaCenter = 2 } });
            // With limits 8 and 2: right clearance 8 reaches the minimum and warns; IPDs 32 and 34
            // are exactly 2 apart and do not; heights 20 and 22.5 are 2.5 apart and warn; a centre
            // delta of 2 does not. The clearance warning comes first and its text carries the
            // limit 8.
            Assert.Equal(new[] { WarningEnum.Clearance, WarningEnum.SEGHT }, warnings.Select(w => w.ID).ToArray());
            Assert.Contains("8", warnings[0].Text);
            Assert.True(Field<ToolStripButton>(form, "warningsButton").Enabled);

            // Clearances of 9 are above the minimum, the unset IPDs and heights are 0 on both
            // sides, and only the centre delta of 2.5 exceeds 2.
            changed.Invoke(form, new object[] { null, new MeasureEventArgs { RightCLEARANCE = 9, LeftCLEARANCE = 9, DeltaCenter = 2.5 } });
            Assert.Equal(new[] { WarningEnum.FrameCenter }, warnings.Select(w => w.ID).ToArray());

            // With nothing over a limit the list empties and the warnings button is disabled
            // again.
            changed.Invoke(form, new object[] { null, new MeasureEventArgs { RightCLEARANCE = 9, LeftCLEARANCE = 9 } });
            Assert.Empty(warnings);
            Assert.False(Field<ToolStripButton>(form, "warningsButton").Enabled);
        }

        [Fact]
        public void ShapeListComesFromTheOmaFilesAndTheChosenOneIsDrawn()
        {
            string oma = Path.Combine(folder, "designer", "oma");
            Directory.CreateDirectory(oma);
            // Two elliptic traces with half axes of 22 by 12 mm and 27 by 17 mm; the .txt file
            // must not appear in the list.
            File.WriteAllText(Path.Combine(oma, "Narrow.oma"), Trace(22, 12));
            File.WriteAllText(Path.Combine(oma, "Wide.oma"), Trace(27, 17));
            File.WriteAllText(Path.Combine(oma, "notes.txt"), "not a shape");
            MeasureForm form = ShowMeasureForm();
            var listed = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The timer acts once: listed stays empty until the shape screen is visible,
                    // then it records the sorted item texts, selects Wide and presses OK.
                    ShapeForm shapeForm = Application.OpenForms.OfType<ShapeForm>().FirstOrDefault(f => f.Visible);
                    if (shapeForm != null && listed.Count == 0)
                    {
                        ListView list = Field<ListView>(shapeForm, "listView");
                        listed.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                        list.Items.Cast<ListViewItem>().First(i => i.Text == "Wide").Selected = true;
                        Field<Button>(shapeForm, "okButton").PerformClick();
                    }
                };
                timer.Start();
                Call(form, "FrameButton_Click");
            }

            // Names are listed without the .oma extension, and choosing Wide stores its name, its
            // full path, the trace text read from it and a drawn trace image.
            Assert.Equal(new[] { "Narrow", "Wide" }, listed);
            Assert.Equal("Wide", Field<string>(form, "shapeName"));
            Assert.Equal(Path.Combine(oma, "Wide.oma"), Field<string>(form, "shapeFileName"));
            Assert.False(string.IsNullOrEmpty(Field<string>(form, "traceData")));
            Assert.NotNull(Field<Measure>(form, "measure").FrameTraceImage);
        }

        [Fact]
        public void AngleFormReturnsTheAngleItsLinesShow()
        {
            using (AngleForm form = new AngleForm(Photo(), AngleTypeEnum.ZTilt, 5, (Point[])Glyphs.Clone(), false))
            {
                double shown = 0;
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // The lines start at the given angle; the user lifts the end grip, then OK.
                    timer.Tick += (s, e) =>
                    {
                        Measure measure = Field<Measure>(form, "measure");
                        // shown == 0 is also the once-only guard; it works because the screen
                        // starts at 5, so a start angle of 0 would repeat the drag on every tick.
                        if (measure != null && shown == 0)
                        {
                            shown = form.Angle;
                            Rectangle end = Field<Rectangle[]>(measure, "lineGrips")[0];
                            // The first line grip is lifted 40 px, after which the angle must have
                            // risen from 5 to a value from 6 to 40.
                            Drag(Field<PictureBox>(form, "anglePicture"), new Point(end.X + end.Width / 2, end.Y + end.Height / 2), new Point(0, -40));
                            Call(form, "AcceptButton_Click");
                        }
                    };
                    timer.Start();
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }
                Assert.Equal(5, shown);
                Assert.InRange(form.Angle, 6, 40);
            }
        }

        [Fact]
        public void RetakeAsksForANewPhotoOfTheSameAngle()
        {
            using (AngleForm form = new AngleForm(Photo(), AngleTypeEnum.Panto, 8, (Point[])Glyphs.Clone(), true))
            {
                RetakeEventArgs asked = null;
                form.RetakeEvent += (s, e) => asked = e;
                // Retake is pressed as soon as the dialog shows; ShowDialog must return Retry and
                // the event must carry the same angle type and, element by element, the marker
                // places passed in.
                form.Shown += (s, e) => Call(form, "RetakeButton_Click");

                Assert.Equal(DialogResult.Retry, form.ShowDialog());
                Assert.Equal(AngleTypeEnum.Panto, asked.AngleType);
                Assert.Equal(Glyphs, asked.Markers);
            }
        }

        /// <summary>
        /// The stand-in camera shows a blank 640x480 side photo.
        /// </summary>
        private void UseSideCamera()
        {
            // The tests expect 640x480 captures, the size of this bitmap.
            string camera = Path.Combine(folder, "side.png");
            using (Bitmap side = new Bitmap(640, 480))
            {
                side.Save(camera);
            }
            // The path is set for the whole process and removed again in Dispose.
            Environment.SetEnvironmentVariable("RALRONO_CAMERA", camera);
        }

        /// <summary>
        /// A shown measuring screen for a new capture, as Menu.ShowMeasure opens it.
        /// </summary>
        private static MeasureForm ShowMeasureForm()
        {
            // Glyphs are passed as the markers, as a copy so nothing the form does to the array
            // reaches the static one.
            MeasureForm form = new MeasureForm((Point[])Glyphs.Clone(), Photo(), 0, null);
            form.Show();
            // The screen counts as ready once its Measure exists and the right HBOX label has been
            // filled, within 20 s.
            Assert.True(PumpUntil(() => Field<Measure>(form, "measure") != null && Field<Label>(form, "rightHBOXLabel").Text != ""));
            return form;
        }

        private static Bitmap Photo()
        {
            // Layers are drawn in order, each over the last: background, a 500x640 skin ellipse
            // from (390, 60), two eyes, two dark rims and the four glyphs on top.
            Bitmap bmp = new Bitmap(1280, 720);
            using (Graphics g = Graphics.FromImage(bmp))
            using (var rim = new Pen(Color.FromArgb(30, 25, 25), 7))
            {
                g.Clear(Color.FromArgb(170, 180, 195));
                g.FillEllipse(new SolidBrush(Color.FromArgb(226, 186, 160)), 390, 60, 500, 640);
                foreach (int x in new[] { 535, 745 })
                {
                    // Each eye is centred at (x, 370) for x = 535 and 745, 210 px apart: a 90x36
                    // white, a 34 px iris and a 14 px black pupil.
                    g.FillEllipse(Brushes.WhiteSmoke, x - 45, 352, 90, 36);
                    g.FillEllipse(Brushes.SaddleBrown, x - 17, 353, 34, 34);
                    g.FillEllipse(Brushes.Black, x - 7, 363, 14, 14);
                }
                // The rims are 182x111 and 7 px wide, each around one eye: 434 to 616 around 535,
                // and 664 to 846 around 745.
                g.DrawRectangle(rim, 434, 315, 182, 111);
                g.DrawRectangle(rim, 664, 315, 182, 111);
                foreach (Point p in Glyphs)
                {
                    // Each glyph is three nested squares centred on its point: 40 px black, 24 px
                    // white, 8 px black.
                    g.FillRectangle(Brushes.Black, p.X - 20, p.Y - 20, 40, 40);
                    g.FillRectangle(Brushes.White, p.X - 12, p.Y - 12, 24, 24);
                    g.FillRectangle(Brushes.Black, p.X - 4, p.Y - 4, 8, 8);
                }
            }
            return bmp;
        }

        /// <summary>
        /// An .oma file with one elliptic trace (half axes in mm) of 36 radii in 1/100 mm.
        /// </summary>
        private static string Trace(double a, double b)
        {
            // Angles step by pi/18, that is 10 degrees, over 36 points; an ellipse's polar radius
            // is 1/sqrt((cos t/a)^2 + (sin t/b)^2), times 100 for 1/100 mm. For a=22, b=12 the
            // first radius (t=0) is 2200 and the tenth (t=90 degrees) is 1200.
            var radii = Enumerable.Range(0, 36).Select(i => i * Math.PI / 18).Select(t => (int)Math.Round(100 / Math.Sqrt(Math.Pow(Math.Cos(t) / a, 2) + Math.Pow(Math.Sin(t) / b, 2))));
            // Lines end in CRLF and the radii follow R= separated by semicolons.
            return "REQ=FIL\r\nTRCFMT=1;36;E;R;F\r\nR=" + string.Join(";", radii) + "\r\n";
        }

        /// <summary>
        /// Presses the left button at a point of the picture, moves it by an offset in steps and
        /// releases it, through the picture box's own mouse events.
        /// </summary>
        internal static void Drag(PictureBox picture, Point from, Point by)
        {
            // OnMouseDown, OnMouseMove and OnMouseUp are protected members of Control, so
            // reflection raises the picture box's mouse events without real input, and handlers
            // attached to it run as for a real drag.
            MethodInfo down = typeof(Control).GetMethod("OnMouseDown", Private);
            MethodInfo move = typeof(Control).GetMethod("OnMouseMove", Private);
            MethodInfo up = typeof(Control).GetMethod("OnMouseUp", Private);
            down.Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0) });
            for (int i = 1; i <= 5; i++)
            {
                // Each step moves by i/5 of the offset with integer division: for (-15, 0) the X
                // offsets are -3, -6, -9, -12, -15, and the release lands on the full offset.
                move.Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Left, 0, from.X + by.X * i / 5, from.Y + by.Y * i / 5, 0) });
            }
            up.Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, from.X + by.X, from.Y + by.Y, 0) });
            // Refresh repaints at once, so the picture shows the dragged state before the caller
            // checks it.
            picture.Refresh();
        }

        private static bool PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // DoEvents handles pending messages, timer ticks included, and the 20 ms sleep keeps
            // the loop from spinning; the condition is checked once more on return, so a result
            // reached on the last pass still counts.
            while (!done() && watch.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        internal static T Field<T>(object owner, string name)
        {
            // Looks the field up on owner's runtime type; a wrong name makes GetField return null
            // so the call throws NullReferenceException, and a wrong T throws
            // InvalidCastException.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Call(object owner, string name)
        {
            // Passes a null sender and EventArgs.Empty, which fits (object, EventArgs) handlers; a
            // handler needing other argument types fails inside Invoke.
            owner.GetType().GetMethod(name, Private).Invoke(owner, new object[] { null, EventArgs.Empty });
        }
    }
}
