using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using CoreLib.Drawing;
using CoreLib.VCA;

namespace CoreLib
{
    /// <summary>
    /// Fits, measures and draws a frame trace. Radii are in 1/100 mm and angles in 1/100 degree,
    /// counter-clockwise with y up, as in OMATrace; without Angles the radii are taken as evenly
    /// spaced from 0. Setting Box stretches the shape about its origin so that its bounding box
    /// measures Box (mm); Radius, RadiusEven, FED and the images then describe the stretched shape.
    /// </summary>
    public sealed class FrameShape : IDisposable
    {
        private const float PEN_WIDTH = 2F;
        private const int MARGIN = 2;

        private int[] radius;
        private int[] angles;
        private SizeD? box;
        private Image unscaledImage;

        public Color BackColor { get; set; } = Color.White;
        /// <summary>
        /// Pixels per millimetre of UnscaledImage.
        /// </summary>
        public double Scale { get; set; } = 1;
        /// <summary>
        /// Pixel size of ScaledImage.
        /// </summary>
        public Size Size { get; set; }

        /// <summary>
        /// Set: the trace's radii. Get: the radii at the trace's own angles, of the shape fitted to
        /// Box when one is set.
        /// </summary>
        public int[] Radius
        {
            get { return box == null ? radius : RadiiAt(TraceAngles()); }
            set { radius = value; }
        }

        public int[] Angles
        {
            set { angles = value; }
        }

        /// <summary>
        /// As many radii as the trace has, taken at evenly spaced angles from 0.
        /// </summary>
        public int[] RadiusEven
        {
            get { return RadiiAt(OMAReader.EvenAngles(radius.Length)); }
        }

        public SizeD Box
        {
            set { box = value; }
        }

        /// <summary>
        /// The longest line through the centre of the bounding box that ends on the outline, in mm.
        /// Along straight edges the length of such a line is convex in its angle, so the longest one
        /// has an end on a vertex; only those directions are tried. Of equal lengths the smallest
        /// angle wins.
        /// </summary>
        public FED FED
        {
            get
            {
                GetPoints(out double[] xs, out double[] ys);
                GetBounds(xs, ys, out double minX, out double minY, out double maxX, out double maxY);
                double cx = (minX + maxX) / 2;
                double cy = (minY + maxY) / 2;
                FED fed = new FED();
                double best = -1;
                for (int i = 0; i < xs.Length; i++)
                {
                    double angle = Math.Atan2(ys[i] - cy, xs[i] - cx);
                    if (angle < 0)
                    {
                        angle += Math.PI;
                    }
                    double value1 = RadiusAt(xs, ys, cx, cy, angle);
                    double value2 = RadiusAt(xs, ys, cx, cy, angle + Math.PI);
                    double degrees = MathUtility.RadianToDegree(angle);
                    if (value1 + value2 > best + 1e-6 || value1 + value2 > best - 1e-6 && degrees < fed.Angle)
                    {
                        best = value1 + value2;
                        fed = new FED { Angle = degrees, Value1 = value1 / 100, Value2 = value2 / 100 };
                    }
                }
                return fed;
            }
        }

        /// <summary>
        /// The outline at Scale pixels per millimetre, its bounding box filling the image, on
        /// BackColor. The image belongs to the shape and is disposed with it.
        /// </summary>
        public Image UnscaledImage
        {
            get
            {
                GetPoints(out double[] xs, out double[] ys);
                GetBounds(xs, ys, out double minX, out double minY, out double maxX, out double maxY);
                int width = Math.Max(1, (int)Math.Round((maxX - minX) / 100 * Scale));
                int height = Math.Max(1, (int)Math.Round((maxY - minY) / 100 * Scale));
                unscaledImage?.Dispose();
                unscaledImage = Draw(xs, ys, width, height, 0);
                return unscaledImage;
            }
        }

        /// <summary>
        /// The outline fitted, with its proportions kept, into an image of Size, on BackColor. The
        /// caller owns the image.
        /// </summary>
        public Image ScaledImage
        {
            get
            {
                GetPoints(out double[] xs, out double[] ys);
                return Draw(xs, ys, Size.Width, Size.Height, MARGIN);
            }
        }

        public void Dispose()
        {
            unscaledImage?.Dispose();
            unscaledImage = null;
        }

        private int[] TraceAngles()
        {
            return angles ?? OMAReader.EvenAngles(radius.Length);
        }

        /// <summary>
        /// The outline's corner points in 1/100 mm, stretched to Box when one is set.
        /// </summary>
        private void GetPoints(out double[] xs, out double[] ys)
        {
            int[] a = TraceAngles();
            xs = new double[radius.Length];
            ys = new double[radius.Length];
            for (int i = 0; i < radius.Length; i++)
            {
                double angle = MathUtility.DegreeToRadian(a[i] / 100.0);
                xs[i] = radius[i] * Math.Cos(angle);
                ys[i] = radius[i] * Math.Sin(angle);
            }
            if (box != null)
            {
                GetBounds(xs, ys, out double minX, out double minY, out double maxX, out double maxY);
                double sx = box.Value.Width * 100 / (maxX - minX);
                double sy = box.Value.Height * 100 / (maxY - minY);
                for (int i = 0; i < xs.Length; i++)
                {
                    xs[i] *= sx;
                    ys[i] *= sy;
                }
            }
        }

        private int[] RadiiAt(int[] at)
        {
            GetPoints(out double[] xs, out double[] ys);
            int[] radii = new int[at.Length];
            for (int i = 0; i < at.Length; i++)
            {
                radii[i] = (int)Math.Round(RadiusAt(xs, ys, 0, 0, MathUtility.DegreeToRadian(at[i] / 100.0)));
            }
            return radii;
        }

        /// <summary>
        /// Distance from (cx, cy) along the direction angle (radians) to the farthest crossing with
        /// the closed outline; 0 when the ray misses it.
        /// </summary>
        private static double RadiusAt(double[] xs, double[] ys, double cx, double cy, double angle)
        {
            double dx = Math.Cos(angle);
            double dy = Math.Sin(angle);
            double result = 0;
            for (int i = 0; i < xs.Length; i++)
            {
                int j = (i + 1) % xs.Length;
                double ex = xs[j] - xs[i];
                double ey = ys[j] - ys[i];
                double denominator = dx * ey - dy * ex;
                if (Math.Abs(denominator) < 1e-12)
                {
                    continue;
                }
                double wx = xs[i] - cx;
                double wy = ys[i] - cy;
                double t = (wx * ey - wy * ex) / denominator;
                double s = (wx * dy - wy * dx) / denominator;
                if (s >= -1e-9 && s <= 1 + 1e-9 && t > result)
                {
                    result = t;
                }
            }
            return result;
        }

        private static void GetBounds(double[] xs, double[] ys, out double minX, out double minY, out double maxX, out double maxY)
        {
            minX = minY = double.MaxValue;
            maxX = maxY = double.MinValue;
            for (int i = 0; i < xs.Length; i++)
            {
                minX = Math.Min(minX, xs[i]);
                maxX = Math.Max(maxX, xs[i]);
                minY = Math.Min(minY, ys[i]);
                maxY = Math.Max(maxY, ys[i]);
            }
        }

        /// <summary>
        /// Draws the closed outline, y up, scaled uniformly to fit inside the image less margin and
        /// centred, in white on a dark BackColor and black on a light one.
        /// </summary>
        private Bitmap Draw(double[] xs, double[] ys, int width, int height, int margin)
        {
            GetBounds(xs, ys, out double minX, out double minY, out double maxX, out double maxY);
            double k = Math.Min((width - 1 - 2 * margin) / (maxX - minX), (height - 1 - 2 * margin) / (maxY - minY));
            double offsetX = (width - 1 - (maxX - minX) * k) / 2;
            double offsetY = (height - 1 - (maxY - minY) * k) / 2;
            PointF[] points = new PointF[xs.Length];
            for (int i = 0; i < xs.Length; i++)
            {
                points[i] = new PointF((float)(offsetX + (xs[i] - minX) * k), (float)(offsetY + (maxY - ys[i]) * k));
            }

            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(BackColor.GetBrightness() < 0.5F ? Color.White : Color.Black, PEN_WIDTH))
            {
                g.Clear(BackColor);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawPolygon(pen, points);
            }
            return bitmap;
        }
    }
}
