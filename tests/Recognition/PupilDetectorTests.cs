/*
 * Draws a synthetic eye on a 120×80 bitmap (skin, white of the eye, brown iris, black pupil) and
 * checks that PupilDetector places the pupil near the centre of the black disc.
 */
using System.Drawing;
using CoreLib.Recognition;
using Xunit;

namespace RalroNo.Tests.Recognition
{
    public class PupilDetectorTests
    {
        [Fact]
        public void FindsDarkPupilOnLightCrop()
        {
            using (Bitmap crop = new Bitmap(120, 80))
            using (Graphics g = Graphics.FromImage(crop))
            {
                g.Clear(Color.FromArgb(225, 190, 170));
                g.FillEllipse(Brushes.White, 30, 20, 60, 40);
                g.FillEllipse(Brushes.SaddleBrown, 60, 27, 26, 26);
                g.FillEllipse(Brushes.Black, 66, 33, 14, 14);

                Point p = new PupilDetector(crop).Position;

                // The black disc spans x 66 to 80 and y 33 to 47, so its centre is (73, 40); the
                // ranges allow two pixels either way.
                Assert.InRange(p.X, 71, 75);
                Assert.InRange(p.Y, 38, 42);
            }
        }
    }
}
