using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CoreLib.Recognition;
using Xunit;

namespace RalroNo.Tests.Recognition
{
    public class DetectTests
    {
        private static readonly Point[] Expected = { new Point(400, 300), new Point(800, 300), new Point(400, 520), new Point(800, 520) };

        /// <summary>
        /// A shaded face-coloured photo with dark brows, frame rims and pupils, and a 40-px glyph (black
        /// square, white window, black dot) centred on each of the given points.
        /// </summary>
        private static Bitmap Photo(Point[] glyphs)
        {
            Bitmap bmp = new Bitmap(1200, 800);
            using (Graphics g = Graphics.FromImage(bmp))
            using (var skin = new LinearGradientBrush(new Rectangle(0, 0, 1200, 800), Color.FromArgb(230, 195, 170), Color.FromArgb(150, 110, 90), 60f))
            using (var rim = new Pen(Color.FromArgb(40, 30, 30), 9))
            {
                g.FillRectangle(skin, 0, 0, 1200, 800);
                g.FillEllipse(rim.Brush, 365, 206, 70, 24);
                g.FillEllipse(rim.Brush, 765, 206, 70, 24);
                g.DrawEllipse(rim, 330, 360, 240, 150);
                g.DrawEllipse(rim, 630, 360, 240, 150);
                g.FillEllipse(Brushes.Black, 440, 425, 14, 14);
                g.FillEllipse(Brushes.Black, 746, 425, 14, 14);
                foreach (Point p in glyphs)
                {
                    g.FillRectangle(Brushes.Black, p.X - 20, p.Y - 20, 40, 40);
                    g.FillRectangle(Brushes.White, p.X - 12, p.Y - 12, 24, 24);
                    g.FillRectangle(Brushes.Black, p.X - 4, p.Y - 4, 8, 8);
                }
            }
            return bmp;
        }

        /// <summary>Runs Detect as DetectForm does and returns the markers if Detected fired, else null.</summary>
        private static Point[] RunDetect(Bitmap photo)
        {
            using (Form form = new Form { ClientSize = new Size(1200, 800) })
            using (PictureBox box = new PictureBox { Size = new Size(1200, 800) })
            {
                form.Controls.Add(box);
                Point[] found = null;
                using (Detect detect = new Detect(box, photo, (Point[])Expected.Clone()) { GlyphAreaSize = 100 })
                {
                    detect.Detected += (s, e) => found = detect.DetectedMarkers;
                    form.Show();
                    box.Refresh();
                    Application.DoEvents();
                }
                return found;
            }
        }

        [Fact]
        public void FindsGlyphsOffTheExpectedPoints()
        {
            Point[] drawn = { new Point(415, 288), new Point(786, 309), new Point(392, 542), new Point(811, 545) };
            using (Bitmap photo = Photo(drawn))
            {
                Point[] found = RunDetect(photo);

                Assert.NotNull(found);
                for (int i = 0; i < 4; i++)
                {
                    Assert.InRange(found[i].X, drawn[i].X - 2, drawn[i].X + 2);
                    Assert.InRange(found[i].Y, drawn[i].Y - 2, drawn[i].Y + 2);
                }
            }
        }

        /// <summary>
        /// The alignment overlay of a manual shot places a grip on each of the four markers and
        /// hands all four back (as grip corners, TargetSize / 2 up and left).
        /// </summary>
        [Fact]
        public void AlignCenterHoldsAllFourMarkers()
        {
            using (Bitmap photo = Photo(Expected))
            using (Form form = new Form { ClientSize = new Size(1200, 800) })
            using (PictureBox box = new PictureBox { Size = new Size(1200, 800) })
            {
                form.Controls.Add(box);
                var align = new AlignCenter(box, photo, (Point[])Expected.Clone());
                form.Show();
                box.Refresh();

                Assert.Equal(Array.ConvertAll(Expected, p => new Point(p.X - 28, p.Y - 28)), align.DetectedMarkers);
                align.Dispose();
            }
        }

        [Fact]
        public void IgnoresBrowsRimsAndFarGlyphs()
        {
            // Glyphs 150 px from the expected points are outside the 200-px search squares.
            Point[] far = Array.ConvertAll(Expected, p => new Point(p.X + 150, p.Y - 150));
            using (Bitmap photo = Photo(far))
            {
                Assert.Null(RunDetect(photo));
            }
        }
    }
}
