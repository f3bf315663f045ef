using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace CoreLib.Drawing
{
    /// <summary>
    /// Image loading, conversion and transformation helpers.
    /// </summary>
    public static class Imaging
    {
        /// <summary>
        /// Loads an image through memory, so the file is not locked and can be deleted while the
        /// bitmap is still in use.
        /// </summary>
        public static Bitmap LoadFromFile(string fileName)
        {
            return ConvertByteArrayToImage(File.ReadAllBytes(fileName));
        }

        /// <summary>
        /// The stream is left open, as GDI+ needs it for the bitmap's lifetime; it holds only memory.
        /// </summary>
        public static Bitmap ConvertByteArrayToImage(byte[] data)
        {
            return new Bitmap(new MemoryStream(data));
        }

        public static byte[] ConvertImageToByteArray(Image image, ImageFormat format)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, format);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Returns a new bitmap of the same size with the image turned by degrees (clockwise on
        /// screen) about centre. Corners uncovered by the turn are black.
        /// </summary>
        public static Bitmap RotateImage(Bitmap image, float degrees, Point centre)
        {
            var rotated = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
            using (var graphics = Graphics.FromImage(rotated))
            {
                graphics.Clear(Color.Black);
                graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                graphics.TranslateTransform(centre.X, centre.Y);
                graphics.RotateTransform(degrees);
                graphics.TranslateTransform(-centre.X, -centre.Y);
                graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
            }
            return rotated;
        }

        /// <summary>
        /// Returns a transparent bitmap of the given size with the image scaled to fit inside it,
        /// keeping its aspect ratio, and centred.
        /// </summary>
        public static Bitmap CopyImage(Size size, Image image)
        {
            var copy = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            var scale = Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height);
            var width = image.Width * scale;
            var height = image.Height * scale;
            using (var graphics = Graphics.FromImage(copy))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, (size.Width - width) / 2, (size.Height - height) / 2, width, height);
            }
            return copy;
        }
    }
}
