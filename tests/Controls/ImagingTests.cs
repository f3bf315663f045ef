/*
 * Turns a white 100×60 bitmap about (50, 30) by +90 degrees. The bitmap has a 4 px black spot 20
 * px to the right of that centre. The test expects the same size back, with the spot now 20 px
 * below the centre at (50, 50).
 */
using System.Drawing;
using CoreLib.Drawing;
using Xunit;

namespace RalroNo.Tests.Controls
{
    public class ImagingTests
    {
        [Fact]
        public void RotateImageTurnsClockwiseAboutTheCentreAndKeepsTheSize()
        {
            using (var image = new Bitmap(100, 60))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 68, 28, 4, 4);    // 20 px right of (50, 30)
                }
                using (Bitmap rotated = Imaging.RotateImage(image, 90, new Point(50, 30)))
                {
                    Assert.Equal(image.Size, rotated.Size);
                    // +90 degrees turns the spot from the right of the centre to below it.
                    Assert.True(rotated.GetPixel(50, 50).GetBrightness() < 0.3f);
                    // The spot's old place (70, 30) must now be light, which shows the image was
                    // turned and not just copied.
                    Assert.True(rotated.GetPixel(70, 30).GetBrightness() > 0.7f);
                }
            }
        }
    }
}
