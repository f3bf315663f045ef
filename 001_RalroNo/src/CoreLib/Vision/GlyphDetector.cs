/*
 * Finds the dark square nearest the image centre in an 8-bit binarised image by flood-filling
 * every dark blob and testing its bounding box. The constructor only stores the image and size;
 * DetectSingleGlyph copies the pixels once and labels blobs with an explicit stack rather than
 * recursion. Dispose releases the image, so the detector must not be used afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CoreLib.Vision
{
    /// <summary>
    /// Finds a printed glyph, a dark square of about glyphSize px, in a binarised image where black
    /// (0) is dark. Takes ownership of the image and disposes it.
    /// </summary>
    public class GlyphDetector : IDisposable
    {
        private readonly Bitmap image;
        private readonly int glyphSize;

        public GlyphDetector(Bitmap image, int glyphSize)
        {
            this.image = image;
            this.glyphSize = glyphSize;
        }

        public void Dispose()
        {
            image.Dispose();
        }

        /// <summary>
        /// Labels the 4-connected black blobs and keeps those not touching the border whose
        /// bounding box is 0.5 to 2 times glyphSize, nearly square (sides within 25 %) and at least
        /// 35 % black. Returns the box centre of the one nearest the image centre, or Point.Empty.
        /// </summary>
        public Point DetectSingleGlyph()
        {
            int width = image.Width;
            int height = image.Height;

            // Byte value 0 counts as dark; the copy keeps row padding, so pixel (x, y) sits at y *
            // stride + x.
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            byte[] pixels = new byte[data.Stride * height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            int stride = data.Stride;
            image.UnlockBits(data);

            // Pixels are marked when pushed, so each is pushed at most once and a stack of width *
            // height entries cannot overflow.
            bool[] visited = new bool[width * height];
            int[] stack = new int[width * height];
            Point best = Point.Empty;
            double bestDistance = double.MaxValue;
            int sp = 0;

            for (int start = 0; start < width * height; start++)
            {
                // start is a padding-free index y * width + x; e.g. width 10, stride 12, start 23
                // gives y 2, x 3 and offset 27.
                if (visited[start] || pixels[start / width * stride + start % width] != 0)
                {
                    continue;
                }

                // The bounds start outside the image so the first pixel sets all four.
                int left = width, top = height, right = -1, bottom = -1, count = 0;
                visited[start] = true;
                stack[sp++] = start;
                while (sp > 0)
                {
                    int index = stack[--sp];
                    int x = index % width;
                    int y = index / width;
                    count++;
                    left = Math.Min(left, x);
                    right = Math.Max(right, x);
                    top = Math.Min(top, y);
                    bottom = Math.Max(bottom, y);

                    if (x > 0)
                    {
                        Push(index - 1);
                    }
                    if (x < width - 1)
                    {
                        Push(index + 1);
                    }
                    if (y > 0)
                    {
                        Push(index - width);
                    }
                    if (y < height - 1)
                    {
                        Push(index + width);
                    }
                }

                int w = right - left + 1;
                int h = bottom - top + 1;
                // glyphSize / 2 uses integer division. With glyphSize 40, sides must lie in
                // 20..80; a 40 x 48 box passes the squareness test (48 ≤ 50) and needs at least
                // 672 dark pixels.
                if (left == 0 || top == 0 || right == width - 1 || bottom == height - 1
                    || w < glyphSize / 2 || h < glyphSize / 2 || w > glyphSize * 2 || h > glyphSize * 2
                    || Math.Max(w, h) > Math.Min(w, h) * 1.25
                    || count < w * h * 0.35)
                {
                    continue;
                }

                // Integer halves: left 10, w 41 gives X 30.
                Point center = new Point(left + w / 2, top + h / 2);
                // Squared distance is enough for comparing; with strict < the first blob in
                // row-major order wins a tie.
                double distance = Math.Pow(center.X - width / 2.0, 2) + Math.Pow(center.Y - height / 2.0, 2);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = center;
                }
            }
            // Point.Empty means none was found; a real centre cannot be (0, 0) because border
            // blobs are rejected.
            return best;

            void Push(int index)
            {
                if (!visited[index] && pixels[index / width * stride + index % width] == 0)
                {
                    visited[index] = true;
                    stack[sp++] = index;
                }
            }
        }
    }
}
