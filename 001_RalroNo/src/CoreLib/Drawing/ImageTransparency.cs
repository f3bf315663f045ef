using System.Drawing;
using System.Drawing.Imaging;

namespace CoreLib.Drawing
{
    public static class ImageTransparency
    {
        /// <summary>
        /// Returns a new 32-bit ARGB copy of the image with every pixel's alpha multiplied by
        /// opacity (0 invisible, 1 unchanged). The caller owns the copy.
        /// </summary>
        public static Bitmap ChangeOpacity(Image image, float opacity)
        {
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                ColorMatrix matrix = new ColorMatrix { Matrix33 = opacity };
                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
