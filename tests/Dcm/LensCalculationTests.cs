using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CoreLib.Measurement;
using CoreLib.Types;
using Xunit;

namespace RalroNo.Tests.Dcm
{
    /// <summary>
    /// The prescription and lens calculation as the measuring screen runs them: RxForm's Calculate and Apply raise
    /// the events MeasureForm handles (OnRxCalculate writes the .LDS request, runs the calculator stand-in and reads
    /// its results back; OnSaveMeasure copies the Rx). Each test has its own data folder, with the designer folder
    /// (litecalculator.exe, materials.ini) copied from the build.
    /// </summary>
    [Collection("AppFolder")]
    public class LensCalculationTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string saved = MyApp.AppFolder;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dcm-" + Guid.NewGuid().ToString("N"));
        private readonly Bitmap photo = new Bitmap(1600, 1000);
        private MeasureForm measureForm;

        public LensCalculationTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Data"));
            MyApp.AppFolder = folder;
            Config.ExePath = folder;
            var designer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "designer");
            Directory.CreateDirectory(Config.DesignerInputPath);
            Directory.CreateDirectory(Config.DesignerOutputPath);
            foreach (var file in new[] { "litecalculator.exe", "materials.ini" })
                File.Copy(Path.Combine(designer, file), Path.Combine(Config.DesignerExePath, file));
        }

        public void Dispose()
        {
            measureForm?.Dispose();
            photo.Dispose();
            MyApp.AppFolder = saved;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CalculateWritesTheRequestOfTheMeasuredFrame()
        {
            var rxForm = OpenRx();
            Progressive(rxForm);
            rxForm.LeftMBASE = 3.5;

            Click(rxForm, "calculateButton");

            var lds = File.ReadAllLines(Path.Combine(Config.DesignerInputPath, "00000001.LDS"));
            Assert.Equal("REQ=LDS", lds[0].TrimStart('\uFEFF'));
            Assert.Contains("LNAM=PAL-STANDARD;PAL-STANDARD", lds);
            Assert.Contains("IPD=33;34", lds);
            Assert.Contains("SEGHT=22;22", lds);
            Assert.Contains("HBOX=54.2;54.2", lds);
            // Right: Frnt's range for -3.25 + 0.75/2 + 2 * 0.5 in materials.ini; left: the base curve asked for.
            Assert.Contains("FRNT=5;3.5", lds);
            Assert.Contains("LIND=1.498;1.498", lds);
            Assert.Contains("SPH=-2.5;-3", lds);
            Assert.Contains("PRVM=1.5;0", lds);
            Assert.Contains("PRVA=90;0", lds);
            Assert.Contains("PTOK=1", lds);
        }

        [Fact]
        public void CalculatedLensFillsTheMapsAndTheSummary()
        {
            var rxForm = OpenRx();
            Progressive(rxForm);

            Click(rxForm, "calculateButton");

            var lms = Measure.LMS;
            Assert.Equal(0, lms.STATUS);
            Assert.Equal(Measure.SelMode.ThicknessMap, Measure.SelectionMode);
            // One value a millimetre over the 54.2 x 33.4 mm box; the minus lens is thinnest at its centre.
            Assert.Equal(55, Measure.RightThicknessValues.GetLength(0));
            Assert.Equal(34, Measure.RightThicknessValues.GetLength(1));
            Assert.Equal(lms.CTHICK.Value.Right.Value, Measure.RightThicknessValues.Cast<double>().Min(), 1);
            // The addition shows in the power map (distance zone to near zone) and its astigmatism beside the corridor
            // in the aberration map, while the distance zone stays clear.
            Assert.InRange(Measure.LeftPowerValues.Cast<double>().Max() - Measure.LeftPowerValues.Cast<double>().Min(), 1.8, 2.8);
            Assert.InRange(Measure.RightAberrationsValues.Cast<double>().Max(), 1.5, 3.2);
            Assert.InRange(Measure.RightAberrationsValues.Cast<double>().Min(), 0, 0.1);
            Assert.NotNull(Measure.ThicknessImage);
            Assert.NotNull(Measure.AreaModelImage);
            Assert.Equal($"{lms.CTHICK.Value.Right.Value:0.00} mm", Label("rightCTHICKLabel"));
            Assert.Equal("Standard Progressive", Label("lensBrandLabel"));
            Assert.Equal("Organic 1.50", Label("lensMaterialLabel"));
            Assert.True(File.Exists(Path.Combine(folder, "Data", "html", "models", "LENS-L.OBJ")));
            Assert.True(File.Exists(Path.Combine(Config.DesignerOutputPath, "00000001.PDF")));
        }

        [Fact]
        public void RefusedRequestShowsTheErrorTextOfItsStatus()
        {
            var rxForm = OpenRx();
            Progressive(rxForm);
            rxForm.RightPRVM = 8;
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                // The error comes in a modal message box; read it and close it.
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<Button>().Any() && !(f is RxForm) && !(f is MeasureForm));
                    if (box != null)
                    {
                        texts.AddRange(box.Controls.OfType<Label>().Select(l => l.Text));
                        box.Close();
                    }
                };
                timer.Start();
                Click(rxForm, "calculateButton");
            }

            Assert.Contains("The prism is too high.", texts);
            Assert.Contains("R;12;Prism too high", texts);
            Assert.Equal(Measure.SelMode.Box, Measure.SelectionMode);
            Assert.Equal(string.Empty, Label("rightSPHLabel"));
        }

        [Fact]
        public void ApplyCopiesTheRxWithoutCalculating()
        {
            var rxForm = OpenRx();
            rxForm.ID = "BFFT28";
            rxForm.RightSPH = -1.25;
            rxForm.RightADD = 1.5;
            rxForm.LeftADD = 1.5;

            Click(rxForm, "applyButton");

            Assert.Empty(Directory.GetFiles(Config.DesignerInputPath));
            Assert.Equal("Bifocal", Label("lensTypeLabel"));
            Assert.Equal("Flat Top 28", Label("lensBrandLabel"));
            Assert.Equal("-1.25", Label("rightSPHLabel"));
            Assert.Equal("+1.50", Label("leftADDLabel"));
        }

        [Fact]
        public void FrntTakesTheFrontCurveFromTheMaterialsRanges()
        {
            // Minus cylinder is turned to plus: -2.5/-0.75 gives -3.25 + 0.375, plus the addition weighted 0.5.
            using (var frnt = new Frnt { Material = "ORG150", Sph = -2.5, Cyl = -0.75, Add = 2 })
            {
                Assert.Equal(5, frnt.FrntOpt);
                Assert.Equal(1.498, frnt.Lind);
            }
            using (var frnt = new Frnt { Material = "ORG167", Sph = 3.5, Cyl = -1 })
            {
                Assert.Equal(6, frnt.FrntOpt);
                Assert.Equal(1.67, frnt.Lind);
            }
            // A material the designer does not have gives no curve and no index.
            using (var frnt = new Frnt { Material = "NONE", Sph = -1 })
            {
                Assert.Equal(0, frnt.FrntOpt);
                Assert.Equal(0, frnt.Lind);
            }
        }

        private Measure Measure => (Measure)typeof(MeasureForm).GetField("measure", Private).GetValue(measureForm);

        /// <summary>
        /// A new measurement as Menu.ShowMeasure opens it, on a photo with the four markers 1000 px (160 mm) apart,
        /// the pupils set 31 and 32 mm from the bridge and 24 mm up; then the Rx form as RxButton_Click wires it.
        /// </summary>
        private RxForm OpenRx()
        {
            var markers = new[] { new Point(300, 250), new Point(1300, 250), new Point(300, 750), new Point(1300, 750) };
            using (var g = Graphics.FromImage(photo))
            {
                g.Clear(Color.FromArgb(225, 190, 165));
                foreach (var marker in markers)
                    g.FillRectangle(Brushes.Black, marker.X - 12, marker.Y - 12, 24, 24);
            }
            measureForm = new MeasureForm(markers, photo, 0, null);
            measureForm.Show();
            Pump();
            Measure.AutoDetectPupils = false;
            Measure.RightIPD = 31;
            Measure.LeftIPD = 32;
            Measure.RightSEGHT = 24;
            Measure.LeftSEGHT = 24;
            Measure.ReInvalidate();
            Pump();

            var rxForm = new RxForm();
            typeof(MeasureForm).GetField("rxForm", Private).SetValue(measureForm, rxForm);
            rxForm.RxCalculate += (EventHandler<RxFormEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<RxFormEventArgs>), measureForm, "OnRxCalculate");
            rxForm.SaveMeasure += (EventHandler<RxFormEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<RxFormEventArgs>), measureForm, "OnSaveMeasure");
            rxForm.CurrentJob = 1;
            rxForm.Show();
            return rxForm;
        }

        private static void Progressive(RxForm rxForm)
        {
            rxForm.ID = "PALSTD";
            rxForm.Material = new MaterialsDataSource().List.First(m => m.Name == "ORG150");
            rxForm.RightSPH = -2.5;
            rxForm.RightCYL = -0.75;
            rxForm.RightAX = 180;
            rxForm.LeftSPH = -3;
            rxForm.LeftCYL = -1;
            rxForm.LeftAX = 10;
            rxForm.RightADD = 2;
            rxForm.LeftADD = 2;
            rxForm.RightPRVM = 1.5;
            rxForm.RightPRVA = 90;
            rxForm.PTOK = true;
        }

        private static void Click(RxForm rxForm, string button)
        {
            ((Button)typeof(RxForm).GetField(button, Private).GetValue(rxForm)).PerformClick();
        }

        private string Label(string name) => ((Label)typeof(MeasureForm).GetField(name, Private).GetValue(measureForm)).Text;

        private static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
