/*
 * Checks that the mirror window picks the front camera from the list in RALRONO_CAMERA and shows
 * its frame flipped left to right. Each camera frame is a tiny PNG with two coloured halves, so
 * one pixel from each side tells which camera was used and whether the frame was mirrored.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static RalroNo.Tests.Launcher.LauncherHelpers;

namespace RalroNo.Tests.Launcher
{
    [Collection("AppFolder")]
    public class MirrorFormTests : LauncherFormTest
    {
        /// <summary>
        /// Writes a 4×2 PNG into the data folder: it clears the image to the right colour, then
        /// paints columns 0 and 1 in the left colour.
        /// </summary>
        private string Camera(string name, Color left, Color right)
        {
            string file = Path.Combine(data, name);
            using (Bitmap image = new Bitmap(4, 2))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(right);
                    g.FillRectangle(new SolidBrush(left), 0, 0, 2, 2);
                }
                image.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>
        /// Of two cameras the mirror shows the front one, flipped left to right.
        /// </summary>
        [Fact]
        public void ShowsTheFrontCameraMirrored()
        {
            string rear = Camera("rear.png", Color.Yellow, Color.Green);
            string front = Camera("front.png", Color.Red, Color.Blue);
            // The rear camera comes first, then the front, joined with the platform path
            // separator. Config.FrontCamera names the second file, so yellow or green pixels would
            // mean the rear frame was shown.
            Environment.SetEnvironmentVariable("RALRONO_CAMERA", rear + Path.PathSeparator + front);
            Config.FrontCamera = front;
            try
            {
                using (MirrorForm form = new MirrorForm())
                {
                    form.Show();
                    Bitmap picture = (Bitmap)Field<PictureBox>(form, "livePictureBox").Image;
                    // In the mirrored frame, pixel (0,0) takes the front frame's right colour,
                    // blue, and pixel (3,1) takes its left colour, red.
                    Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(3, 1).ToArgb());
                    form.Close();
                }
            }
            finally
            {
                // Cleared even on failure, so later tests do not inherit the camera list.
                Environment.SetEnvironmentVariable("RALRONO_CAMERA", null);
            }
        }
    }
}
