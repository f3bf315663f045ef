using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Measurement;
using RalroNo.Tests.Dcm;
using Xunit;

namespace RalroNo.Tests.Measurement
{
    public class MeasureTests
    {
        private static readonly Point[] Markers = { new Point(100, 100), new Point(900, 100), new Point(100, 600), new Point(900, 600) };

        /// <summary>
        /// A 1000x700 photo with the four markers, measured as Form_Shown sets it up (0.2 mm/px,
        /// scale 1) in a shown 800x500 picture box at location; Changed hands the figures to changed.
        /// </summary>
        private static Measure Measured(Form form, Point location, bool lockResize, Action<MeasureEventArgs> changed)
        {
            Bitmap photo = new Bitmap(1000, 700);
            using (Graphics g = Graphics.FromImage(photo))
            {
                g.Clear(Color.LightGray);
                foreach (Point m in Markers)
                {
                    g.FillRectangle(Brushes.Black, m.X - 10, m.Y - 10, 20, 20);
                }
            }
            form.ClientSize = new Size(location.X + 800, location.Y + 500);
            PictureBox pictureBox = new PictureBox { Location = location, Size = new Size(800, 500), BackColor = Color.DimGray };
            form.Controls.Add(pictureBox);
            form.Show();
            Measure measure = new Measure(pictureBox, photo, (Point[])Markers.Clone(), Measure.SelMode.Box);
            measure.Changed += (s, e) => changed(e);
            measure.SymmetryFactor = 1;
            measure.LockResize = lockResize;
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
            return measure;
        }

        private static PictureBox Box(Measure measure) => MeasuringTests.Field<PictureBox>(measure, "pictureBox");

        private static Point Centre(Rectangle r) => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        /// <summary>
        /// The measuring screen's job as MeasureForm.Form_Shown sets it up: markers 800 px apart
        /// for 160 mm (0.2 mm/px), an 800x500 marker area in an 800x500 picture box (scale 1),
        /// seeded boxes and half PDs, one paint, and the figures the Changed event reports.
        /// </summary>
        [Fact]
        public void PaintReportsBoxPdAndDblInMillimetres()
        {
            using (Form form = new Form())
            {
                MeasureEventArgs args = null;
                Measure measure = Measured(form, Point.Empty, true, e => args = e);
                measure.Panto = 8;
                measure.ZTilt = 10;

                Box(measure).Refresh();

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

        /// <summary>
        /// Without markers the image corners stand for them: an 800x500 image spans 160 mm.
        /// </summary>
        [Fact]
        public void WithoutMarkersTheImageWidthSpansTheMarkerDistance()
        {
            using (Form form = new Form { ClientSize = new Size(800, 500) })
            using (PictureBox pictureBox = new PictureBox { Size = new Size(800, 500) })
            {
                form.Controls.Add(pictureBox);
                form.Show();
                Measure measure = new Measure(pictureBox, new Bitmap(800, 500), Measure.SelMode.Box)
                {
                    SymmetryFactor = 1, MarkerDistHorz = 160, DefaultHBOX = 52, DefaultVBOX = 30, DefaultBoxVertPos = 20, Dbl = 16, AutoDetectPupils = false
                };
                MeasureEventArgs args = null;
                measure.Changed += (s, e) => args = e;
                pictureBox.Refresh();

                Assert.Equal(16, args.DBL, 1);
                Assert.Equal(52, args.RightHBOX, 1);
                Assert.Equal(30, args.RightVBOX, 1);
            }
        }

        /// <summary>
        /// With boxes locked together, dragging the right box's inner edge widens both boxes and
        /// keeps the bridge; unlocked, each box keeps its own height and clearance.
        /// </summary>
        [Fact]
        public void BoxDragsKeepTheBridgeAndEachBoxsOwnFigures()
        {
            MeasureEventArgs args = AfterGripDrag(true, 3, new Point(20, 0));
            Assert.Equal(16, args.DBL, 1);
            Assert.Equal(56, args.RightHBOX, 1);
            Assert.Equal(56, args.LeftHBOX, 1);

            // The left box's lower edge goes 25 px (5 mm) down.
            args = AfterGripDrag(false, 5, new Point(0, 25));
            Assert.Equal(30, args.RightVBOX, 1);
            Assert.Equal(35, args.LeftVBOX, 1);
            Assert.Equal(args.RightVBOX - args.RightSEGHTc, args.RightCLEARANCE, 2);
            Assert.Equal(args.LeftVBOX - args.LeftSEGHTc, args.LeftCLEARANCE, 2);
        }

        /// <summary>
        /// The figures after one drag of a box grip, with the boxes locked together or not.
        /// </summary>
        private static MeasureEventArgs AfterGripDrag(bool lockResize, int grip, Point by)
        {
            using (Form form = new Form())
            {
                MeasureEventArgs args = null;
                Measure measure = Measured(form, Point.Empty, lockResize, e => args = e);
                Box(measure).Refresh();
                MeasuringTests.Drag(Box(measure), Centre(MeasuringTests.Field<Rectangle[]>(measure, "boxGrips")[grip]), by);
                return args;
            }
        }

        /// <summary>
        /// A phone's FED (angle and two distances from the box centre) is placed 2 mm nearer the
        /// centre on both axes: 20 mm at 45° is 14.1 mm (71 px) each way, less 10 px.
        /// </summary>
        [Fact]
        public void PhoneFedPointsArePulledTowardTheBoxCentre()
        {
            using (Form form = new Form())
            {
                Measure measure = Measured(form, Point.Empty, true, e => { });
                measure.Fed = new FED { Angle = 45, Value1 = 20, Value2 = 20 };
                Box(measure).Refresh();

                Point centre = Centre(MeasuringTests.Field<Rectangle[]>(measure, "boxes")[0]);
                Rectangle[] feds = MeasuringTests.Field<Rectangle[]>(measure, "feds");
                Assert.InRange(Centre(feds[1]).X - centre.X, 60, 62);
                Assert.InRange(centre.Y - Centre(feds[1]).Y, 60, 62);
                Assert.InRange(centre.X - Centre(feds[0]).X, 60, 62);
                Assert.InRange(Centre(feds[0]).Y - centre.Y, 60, 62);
            }
        }

        /// <summary>
        /// The saved measure image is the picture box as drawn, wherever the box sits in its form.
        /// </summary>
        [Fact]
        public void MeasureImageIsThePictureBoxAsDrawn()
        {
            using (Form form = new Form())
            {
                Measure measure = Measured(form, new Point(60, 40), true, e => { });
                Box(measure).Refresh();

                using (Bitmap shot = measure.MeasureImage)
                {
                    Bitmap drawn = (Bitmap)Box(measure).Image;
                    Assert.Equal(new Size(800, 500), shot.Size);
                    Assert.Equal(drawn.GetPixel(10, 10).ToArgb(), shot.GetPixel(10, 10).ToArgb());
                    Assert.Equal(drawn.GetPixel(780, 480).ToArgb(), shot.GetPixel(780, 480).ToArgb());
                }
            }
        }
    }
}
