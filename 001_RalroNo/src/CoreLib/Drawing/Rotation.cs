using System;
using System.Drawing;

namespace CoreLib.Drawing
{
    /// <summary>
    /// Tilt of a marker set, in image coordinates (y down), from its two top markers.
    /// </summary>
    public static class Rotation
    {
        /// <summary>
        /// Angle in radians of the line from marker 0 to marker 1; positive when marker 1 is lower,
        /// which is a clockwise tilt on screen. Rotating the image by its negative levels the pair.
        /// </summary>
        public static double CalcRotation(Point[] markers)
        {
            return Math.Atan2(markers[1].Y - markers[0].Y, markers[1].X - markers[0].X);
        }

        /// <summary>
        /// Returns new points: every marker turned by -CalcRotation about the integer midpoint of
        /// markers 0 and 1, the centre the callers rotate the image about. A level pair comes back
        /// unchanged.
        /// </summary>
        public static Point[] RotateTargets(Point[] markers)
        {
            double angle = CalcRotation(markers);
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            Point center = new Point((markers[0].X + markers[1].X) / 2, (markers[0].Y + markers[1].Y) / 2);

            Point[] result = new Point[markers.Length];
            for (int i = 0; i < markers.Length; i++)
            {
                int dx = markers[i].X - center.X;
                int dy = markers[i].Y - center.Y;
                result[i] = new Point(
                    center.X + (int)Math.Round(dx * cos + dy * sin),
                    center.Y + (int)Math.Round(dy * cos - dx * sin));
            }
            return result;
        }
    }
}
