/*
 * Checks ThresholdFilter with the detection settings on a synthetic skin crop. A black-framed
 * white square must come out as a single glyph at its centre, and plain skin must stay white in
 * the binary image. The skin rows alternate between two greys, so the filter sees a two-valued
 * skin histogram.
 */
using System.Drawing;
using CoreLib.Filters;
using CoreLib.Vision;
using Xunit;

namespace RalroNo.Tests.Recognition
{
    public class ThresholdFilterTests
    {
        private static ThresholdFilter DetectDefaults()
        {
            return new ThresholdFilter { Threshold = 80, AutoThreshold = true, MaxThreshold = 255, Margin = 32, ROI = 100 };
        }

        /// <summary>A 200-px crop of flat skin whose rows alternate between two greys.</summary>
        private static Bitmap Skin()
        {
            Bitmap bmp = new Bitmap(200, 200);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int y = 0; y < 200; y++)
                {
                    g.DrawLine(y % 2 == 0 ? Pens.Tan : Pens.BurlyWood, 0, y, 200, y);
                }
            }
            return bmp;
        }

        [Fact]
        public void AutoThresholdSeparatesGlyphFromSkinAcrossHistogramGap()
        {
            using (Bitmap crop = Skin())
            {
                using (Graphics g = Graphics.FromImage(crop))
                {
                    // A 40-px black square at (100, 70) with a 24-px white square inside leaves a
                    // frame 8 px wide. Its centre is (100 + 20, 70 + 20) = (120, 90), the point
                    // expected below.
                    g.FillRectangle(Brushes.Black, 100, 70, 40, 40);
                    g.FillRectangle(Brushes.White, 108, 78, 24, 24);
                }

                using (GlyphDetector detector = new GlyphDetector(DetectDefaults().Apply(crop), 40))
                {
                    Assert.Equal(new Point(120, 90), detector.DetectSingleGlyph());
                }
            }
        }

        [Fact]
        public void MarginKeepsFlatSkinWhite()
        {
            using (Bitmap crop = Skin())
            using (Bitmap binary = DetectDefaults().Apply(crop))
            {
                for (int y = 0; y < 4; y++)
                {
                    // Rows 100 to 103 cover both skin greys twice, so each grey must map to white
                    // (R = 255).
                    Assert.Equal(255, binary.GetPixel(100, 100 + y).R);
                }
            }
        }
    }
}
