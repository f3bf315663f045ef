using System.Drawing;
using System.Windows.Forms;
using CoreLib.Measurement;
using Xunit;

namespace RalroNo.Tests.Measurement
{
    public class MeasureTests
    {
        /// <summary>
        /// The measuring screen's job as MeasureForm.Form_Shown sets it up: markers 800 px apart
        /// for 160 mm (0.2 mm/px), an 800x500 marker area in an 800x500 picture box (scale 1),
        /// seeded boxes and half PDs, one paint, and the figures the Changed event reports.
        /// </summary>
        [Fact]
        public void PaintReportsBoxPdAndDblInMillimetres()
        {
            using (Bitmap photo = new Bitmap(1000, 700))
            using (Form form = new Form { ClientSize = new Size(800, 500) })
            using (PictureBox pictureBox = new PictureBox { Location = Point.Empty, Size = new Size(800, 500) })
            {
                using (Graphics g = Graphics.FromImage(photo))
                {
                    g.Clear(Color.LightGray);
                    foreach (Point m in new[] { new Point(100, 100), new Point(900, 100), new Point(100, 600), new Point(900, 600) })
                    {
                        g.FillRectangle(Brushes.Black, m.X - 10, m.Y - 10, 20, 20);
                    }
                }
                form.Controls.Add(pictureBox);
                form.Show();

                Point[] markers = { new Point(100, 100), new Point(900, 100), new Point(100, 600), new Point(900, 600) };
                Measure measure = new Measure(pictureBox, photo, markers, Measure.SelMode.Box);
                MeasureEventArgs args = null;
                measure.Changed += (s, e) => args = e;
                measure.SymmetryFactor = 1;
                measure.LockResize = true;
                measure.MarkerDistHorz = 160;
                measure.CompConv = 1.5;
                measure.PupilStep = 0.5;
                measure.DefaultHBOX = 52;          // drawn 50 mm wide: HBOX carries 2 mm FED bias
                measure.DefaultVBOX = 30;
                measure.DefaultBoxVertPos = 20;
                measure.Dbl = 16;
                measure.RightIPD = 30;
                measure.LeftIPD = 32;
                measure.AutoDetectPupils = false;
                measure.Panto = 8;
                measure.ZTilt = 10;

                pictureBox.Refresh();

                Assert.NotNull(args);
                Assert.Equal(16, args.DBL, 2);
                // 50 mm / cos 10° + 2 and 30 mm / cos 8°.
                Assert.Equal(52.77, args.RightHBOX, 2);
                Assert.Equal(52.77, args.LeftHBOX, 2);
                Assert.Equal(30.29, args.RightVBOX, 2);
                Assert.Equal(8, args.RightHBOXPos, 2);
                Assert.Equal(20, args.RightVBOXPos, 2);
                // 30 mm: (30 + 1.5) * 1.01 = 31.815 snaps to 32; 32 mm: 33.835 snaps to 34.
                Assert.Equal(32, args.RightIPDc, 2);
                Assert.Equal(34, args.LeftIPDc, 2);
                Assert.Equal(66, args.TotalIPD, 2);
                Assert.Equal(30.18, args.RightIPD, 2);
                Assert.Equal(24, args.RightSEGHT, 2);
                Assert.Equal(22, args.RightSEGHTc, 2);
                Assert.Equal(8.29, args.RightCLEARANCE, 2);
                Assert.Equal(24, args.MFH);
                Assert.Equal(0, args.DeltaCenter, 2);
            }
        }
    }
}
