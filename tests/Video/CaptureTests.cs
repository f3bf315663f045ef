/*
 * Builds a 7×5 test image with three coloured corner pixels and offers it as the only camera
 * through RALRONO_CAMERA. Then it checks the live picture, the overlay drawn in VMRBitmapCreated,
 * and the orientation of the captured buffer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CoreLib.Video;
using Xunit;

namespace RalroNo.Tests.Video
{
    public class CaptureTests
    {
        /// <summary>
        /// The stand-in camera named by RALRONO_CAMERA, used the way CaptureForm uses it: live picture
        /// with the overlay, then a picture rebuilt from the bottom-up buffer equals the camera's image.
        /// </summary>
        [Fact]
        public void TakePictureGivesTheCameraImage()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            // Red at (0, 0), blue at (6, 4) and a third colour at (6, 0) make any flip or rotation
            // visible.
            using (Bitmap source = new Bitmap(7, 5, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(source))
                {
                    g.Clear(Color.FromArgb(0, 128, 0));
                }
                source.SetPixel(0, 0, Color.FromArgb(255, 0, 0));
                source.SetPixel(6, 4, Color.FromArgb(0, 0, 255));
                source.SetPixel(6, 0, Color.FromArgb(10, 20, 30));
                source.Save(file, ImageFormat.Png);
            }
            // A missing file is no camera.
            Environment.SetEnvironmentVariable("RALRONO_CAMERA", file + Path.PathSeparator + file + ".missing");
            try
            {
                // The device count reads the variable as it is set now: one here, and zero once it
                // is cleared at the end.
                Assert.Equal(1, DsDevices.NumberOfVideoCaptureDevices);
                using (Capture cam = new Capture())
                using (PictureBox box = new PictureBox())
                {
                    List<DeviceInfo> devices = cam.GetDevicesList();
                    Assert.Single(devices);
                    Size overlaySize = Size.Empty;
                    // The handler records the overlay size and puts a white pixel at (3, 2); the
                    // asserts right after OpenDevice show it ran during that call.
                    cam.VMRBitmapCreated += (sender, e) =>
                    {
                        overlaySize = e.Size;
                        e.Graphics.FillRectangle(Brushes.White, 3, 2, 1, 1);
                    };
                    cam.OpenDevice(0, box, false, false);
                    Assert.Equal(new Size(7, 5), overlaySize);
                    Assert.Equal(Color.White.ToArgb(), ((Bitmap)box.Image).GetPixel(3, 2).ToArgb());

                    // As CaptureForm.CaptureButton_Click: wrap, flip, clone; the buffer is freed later.
                    IntPtr ptr = cam.TakePicture();
                    Bitmap picture;
                    // A Bitmap built on a pointer uses that memory instead of copying it, so the
                    // clone must be taken before the buffer is freed.
                    using (Bitmap image = new Bitmap(cam.Width, cam.Height, cam.Stride, PixelFormat.Format24bppRgb, ptr))
                    {
                        // Rotate180FlipX is the same as a vertical flip, which turns the bottom-up
                        // rows into top-down order.
                        image.RotateFlip(RotateFlipType.Rotate180FlipX);
                        picture = image.Clone() as Bitmap;
                    }
                    Marshal.FreeCoTaskMem(ptr);
                    using (picture)
                    {
                        Assert.Equal(new Size(7, 5), picture.Size);
                        // Each marked pixel back in its own place shows the rows are in order and
                        // not mirrored.
                        Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), picture.GetPixel(0, 0).ToArgb());
                        Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), picture.GetPixel(6, 4).ToArgb());
                        Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), picture.GetPixel(6, 0).ToArgb());
                        // The overlay is only on the live picture.
                        Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), picture.GetPixel(3, 2).ToArgb());
                    }
                    // Disposed before the using block ends so the test can check that it clears
                    // the PictureBox image.
                    cam.Dispose();
                    Assert.Null(box.Image);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("RALRONO_CAMERA", null);
                File.Delete(file);
            }
            // With the variable cleared, no device remains.
            Assert.Equal(0, DsDevices.NumberOfVideoCaptureDevices);
        }
    }
}
