/*
 * Finds the darkest spot in a bitmap. A 10 by 10 pixel window is slid in 2 pixel steps, keeping at
 * least 5 pixels from each edge. The window's summed HSB brightness is compared, and the centre
 * with the lowest sum is kept.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace CoreLib.Recognition
{
    public sealed class PupilDetector
    {
        #region [ Properties ]

        /// <summary>
        /// Stays (0,0) for a null bitmap, or one too small to fit a window.
        /// </summary>
        public Point Position { get; private set; }

        #endregion

        #region [ Constructors ]

        public PupilDetector(Bitmap bmp)
        {
            if (bmp != null)
            {
                float gray = 0;
                float min = float.MaxValue;
                int minX = 0;
                int minY = 0;

                for (int y = 5; y < bmp.Height - 5; y += 2)
                {
                    for (int x = 5; x < bmp.Width - 5; x += 2)
                    {
                        gray = 0;

                        for (int i = -5; i < 5; i++)
                        {
                            for (int j = -5; j < 5; j++)
                            {
                                Color c = bmp.GetPixel(x + i, y + j);
                                gray += c.GetBrightness();
                            }
                        }
                        // A strict comparison, so on ties the first window in row order is kept.
                        if (gray < min)
                        {
                            min = gray;
                            minX = x;
                            minY = y;
                        }
                    }
                }
                Position = new Point(minX, minY);
            }
        }

        #endregion

    }
}
