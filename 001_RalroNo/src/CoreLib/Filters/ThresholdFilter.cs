using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CoreLib.Filters
{
    /// <summary>
    /// Binarises a 24bpp image into a new 8bpp black and white one: pixels darker than the
    /// threshold become black (0), the rest white (255).
    /// </summary>
    public class ThresholdFilter
    {
        #region [ Properties ]

        /// <summary>Fixed grey level (0-255) used when AutoThreshold is off.</summary>
        public int Threshold { get; set; } = 80;

        /// <summary>Computes the level from the image with Otsu's method over the ROI.</summary>
        public bool AutoThreshold { get; set; }

        /// <summary>Upper limit of the automatic level.</summary>
        public int MaxThreshold { get; set; } = 255;

        /// <summary>Grey levels taken off the Otsu level, so flat skin is not split by noise.</summary>
        public int Margin { get; set; }

        /// <summary>Centred square, in percent of the image size, that the automatic level is measured on.</summary>
        public int ROI { get; set; } = 100;

        #endregion

        #region [ Public Methods ]

        public Bitmap Apply(Bitmap source)
        {
            int width = source.Width;
            int height = source.Height;

            BitmapData srcData = source.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] src = new byte[srcData.Stride * height];
            Marshal.Copy(srcData.Scan0, src, 0, src.Length);
            source.UnlockBits(srcData);

            byte[] gray = new byte[width * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int p = y * srcData.Stride + x * 3;
                    gray[y * width + x] = (byte)((src[p + 2] * 299 + src[p + 1] * 587 + src[p] * 114) / 1000);
                }
            }

            int threshold = AutoThreshold
                ? Math.Max(0, Math.Min(MaxThreshold, Otsu(gray, width, height) - Margin))
                : Threshold;

            Bitmap result = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = result.Palette;
            for (int i = 0; i < palette.Entries.Length; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            result.Palette = palette;

            BitmapData dstData = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            byte[] dst = new byte[dstData.Stride * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    dst[y * dstData.Stride + x] = (byte)(gray[y * width + x] < threshold ? 0 : 255);
                }
            }
            Marshal.Copy(dst, 0, dstData.Scan0, dst.Length);
            result.UnlockBits(dstData);

            return result;
        }

        #endregion

        #region [ Private Methods ]

        /// <summary>
        /// Otsu's split of the centred ROI into a dark and a light class, returned as the grey
        /// level midway between their means, so a gap in the histogram does not pull it to its
        /// low end. A flat ROI gives 0.
        /// </summary>
        private int Otsu(byte[] gray, int width, int height)
        {
            int roiWidth = Math.Max(1, width * ROI / 100);
            int roiHeight = Math.Max(1, height * ROI / 100);
            int left = (width - roiWidth) / 2;
            int top = (height - roiHeight) / 2;

            int[] histogram = new int[256];
            for (int y = top; y < top + roiHeight; y++)
            {
                for (int x = left; x < left + roiWidth; x++)
                {
                    histogram[gray[y * width + x]]++;
                }
            }

            int total = roiWidth * roiHeight;
            double sum = 0;
            for (int i = 0; i < 256; i++)
            {
                sum += i * (double)histogram[i];
            }

            double sumDark = 0;
            int countDark = 0;
            double best = -1;
            int level = 0;
            for (int t = 1; t < 256; t++)
            {
                countDark += histogram[t - 1];
                sumDark += (t - 1) * (double)histogram[t - 1];
                int countLight = total - countDark;
                if (countDark == 0 || countLight == 0)
                {
                    continue;
                }

                double meanDark = sumDark / countDark;
                double meanLight = (sum - sumDark) / countLight;
                double between = (double)countDark * countLight * (meanLight - meanDark) * (meanLight - meanDark);
                if (between > best)
                {
                    best = between;
                    level = (int)((meanDark + meanLight) / 2);
                }
            }
            return level;
        }

        #endregion
    }
}
