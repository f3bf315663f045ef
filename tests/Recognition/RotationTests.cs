using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using CoreLib.Drawing;
using Xunit;

namespace RalroNo.Tests.Recognition
{
    public class RotationTests
    {
        [Fact]
        public void LevelsTiltedMarkersLikeTheRotatedImage()
        {
            Point[] markers = { new Point(300, 300), new Point(700, 340), new Point(280, 500), new Point(680, 540) };

            double rad = Rotation.CalcRotation(markers);
            Point[] level = Rotation.RotateTargets(markers);

            Assert.Equal(Math.Atan2(40, 400), rad, 9);
            Assert.Equal(level[0].Y, level[1].Y);
            Assert.InRange(level[1].X - level[0].X, 401, 403);

            // The callers turn the image by -degrees about the midpoint of markers 0 and 1, as
            // Graphics.RotateTransform does; the levelled markers must land on the same pixels.
            using (Matrix m = new Matrix())
            {
                m.RotateAt((float)(-rad * 180 / Math.PI), new PointF(500, 320));
                PointF[] moved = Array.ConvertAll(markers, p => (PointF)p);
                m.TransformPoints(moved);
                for (int i = 0; i < 4; i++)
                {
                    Assert.Equal(Point.Round(moved[i]), level[i]);
                }
            }
        }
    }
}
