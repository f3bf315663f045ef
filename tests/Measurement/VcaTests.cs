using System;
using System.Drawing;
using System.IO;
using System.Linq;
using CoreLib;
using CoreLib.Drawing;
using CoreLib.VCA;
using Xunit;

namespace RalroNo.Tests.Measurement
{
    public class VcaTests
    {
        [Fact]
        public void LmsReaderReadsStatusAndSideValues()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "JOB=00000007\r\nSTATUS=0\r\nSPH=-1.25;+0.50\r\nLNAM=Smart;Smart\r\nCTHICK=2.1;\r\nLDDRAX=90;180\r\n");
                using (LMSReader lms = new LMSReader(path))
                {
                    Assert.Equal(0, lms.STATUS);
                    Assert.True(lms.Success);
                    Assert.Equal(-1.25, lms.SPH.Value.Right);
                    Assert.Equal(0.5, lms.SPH.Value.Left);
                    Assert.Equal(2.1, lms.CTHICK.Value.Right);
                    Assert.Null(lms.CTHICK.Value.Left);
                    Assert.Equal(180, lms.LDDRAX.Value.Left);
                    Assert.Null(lms.HBOX);
                }

                File.WriteAllText(path, "STATUS=2\r\nXSTATUS=R;12;Prism too high\r\n");
                using (LMSReader lms = new LMSReader(path))
                {
                    Assert.False(lms.Success);
                    Assert.Equal("R;12;Prism too high", lms.XSTATUS);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// 37 radii go out as VCA records (four R= lines) and come back with evenly
        /// spaced angles.
        /// </summary>
        [Fact]
        public void OmaWriterOutputReadsBackThroughOmaReader()
        {
            OMAWriter writer = new OMAWriter { Values = string.Join(",", new int[36].Select(_ => 2500)) + ",2600" };
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "JOB=1\r\n" + writer.ToVCA());
                using (OMAReader reader = new OMAReader(path))
                {
                    Assert.Single(reader.Values);
                    Assert.Equal(writer.R, reader.Values[0].R);
                    Assert.Equal(0, reader.Values[0].A[0]);
                    Assert.Equal(973, reader.Values[0].A[1]);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The frame button's path (MeasureForm.FormEvents.cs:550-557): a square traced by its four corners
        /// in an .oma file with angles, fitted to a 50 x 30 mm box, becomes that rectangle. Its FED
        /// is the diagonal through the centre, at atan(15/25) = 30.96°, 29.15 mm each way.
        /// </summary>
        [Fact]
        public void FrameShapeFitsTraceToBoxAndFindsFed()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "TRCFMT=1;4;U;R;F\r\nR=2828;2828;2828;2828\r\nA=4500;13500;22500;31500\r\n");
            using (OMAReader reader = new OMAReader(path))
            using (FrameShape shape = new FrameShape())
            {
                File.Delete(path);
                shape.Radius = reader.Values[0].R;
                shape.Angles = reader.Values[0].A;
                shape.Box = new SizeD(50, 30);

                FED fed = shape.FED;
                Assert.Equal(30.96, fed.Angle, 2);
                Assert.Equal(29.15, fed.Value1, 2);
                Assert.Equal(29.15, fed.Value2, 2);
                // At 0°, 90°, 180° and 270° the rectangle's half width and half height.
                Assert.Equal("2500,1500,2500,1500", new OMAWriter { R = shape.RadiusEven }.ToCSV());
                // At 45° the ray meets the top edge: 15 mm * sqrt 2.
                Assert.Equal(2121, shape.Radius[0]);

                shape.Size = new Size(96, 96);
                using (Bitmap image = (Bitmap)shape.ScaledImage)
                {
                    Assert.Equal(Color.White.ToArgb(), image.GetPixel(48, 48).ToArgb());
                    Assert.True(image.GetPixel(2, 48).GetBrightness() < 0.5F);
                }
            }
        }
    }
}
