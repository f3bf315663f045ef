/*
 * Checks the Utils helpers: CSV parsing into a column-by-row array, number parsing that takes a
 * point or a comma, rounding to quarter dioptres, signed formatting, widening dates, and running a
 * process in a given folder until it exits. Checks that depend on culture run inside InCulture,
 * which sets the culture and then puts the previous one back.
 */
using System;
using System.Globalization;
using System.IO;
using CoreLib;
using Xunit;

namespace RalroNo.Tests.Controls
{
    public class UtilsTests
    {
        [Fact]
        public void ParseCSVIndexesMapsByColumnThenRow()
        {
            // Rows are lines, so values[x, y] matches Measure's map[x, y] lookup.
            double[,] map = Utils.ParseCSV("1.5,2,3\r\n4,5,6.25\r\n");
            // Two lines of three values each: dimension 0 is the column count (3) and dimension 1
            // the line count (2). So map[1, 0] is the second value of the first line.
            Assert.Equal(3, map.GetLength(0));
            Assert.Equal(2, map.GetLength(1));
            Assert.Equal(2, map[1, 0]);
            Assert.Equal(6.25, map[2, 1]);

            // With ';' separators a ',' is a decimal comma.
            Assert.Equal(-0.75, Utils.ParseCSV("1;-0,75\n")[1, 0]);
        }

        [Theory]
        [InlineData("1.25", true, 1.25)]
        [InlineData("+0,5", true, 0.5)]
        [InlineData("x", false, 0)]
        public void DoubleTryParseIntlAcceptsPointOrComma(string text, bool ok, double expected)
        {
            Assert.Equal(ok, Utils.DoubleTryParseIntl(text, out double value));
            Assert.Equal(expected, value);
        }

        [Fact]
        public void DioptresRoundToQuartersAndShowTheirSign()
        {
            // Nearest quarter: 1.13 is 0.12 from 1.25 and 0.13 from 1.00, and -0.37 is nearer
            // -0.25. The exact tie 0.125 is expected to go up to 0.25.
            Assert.Equal(1.25, Utils.RoundToD(1.13));
            Assert.Equal(-0.25, Utils.RoundToD(-0.37));
            Assert.Equal(0.25, Utils.RoundToD(0.125));
            InCulture("en-US", () =>
            {
                Assert.Equal("+1.25", Utils.FormatWithSign(1.25));
                Assert.Equal("-0.50", Utils.FormatWithSign(-0.5));
                // A value that rounds to zero is shown without a sign.
                Assert.Equal("0.00", Utils.FormatWithSign(-0.001));
            });
        }

        [Fact]
        public void FormatDateWidensDayAndMonthForTheDateMask()
        {
            // In en-US, 1/5/2024 reads as month/day. Both fields are padded to two digits.
            InCulture("en-US", () => Assert.Equal("01/05/2024", Utils.FormatDate("1/5/2024")));
        }

        [Fact]
        public void ShellExecuteAndWaitRunsInTheFolderAndWaits()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                // The calculator finds its request by a name relative to its folder.
                Utils.ShellExecuteAndWait(folder, "/bin/sh", "-c \"sleep 0.3; pwd > out.txt\"");
                // The 0.3 s sleep comes before pwd, so the file holds the folder path only if the
                // call both waited for the shell and started it in that folder. The test needs
                // /bin/sh.
                Assert.Equal(folder, File.ReadAllText(Path.Combine(folder, "out.txt")).Trim());
            }
            finally
            {
                // The recursive delete also removes out.txt, and runs even when the assert fails.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Restoring the culture in finally keeps a failing check from leaving en-US on the thread
        /// for later tests.
        /// </summary>
        private static void InCulture(string name, Action check)
        {
            CultureInfo saved = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(name);
            try
            {
                check();
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }
    }
}
