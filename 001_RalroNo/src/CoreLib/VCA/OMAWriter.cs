using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CoreLib.VCA
{
    /// <summary>
    /// Holds one frame trace of evenly spaced radii (1/100 mm) and writes it as CSV or as a VCA
    /// trace block.
    /// </summary>
    public class OMAWriter
    {
        /// <summary>
        /// Radii per VCA "R=" record line.
        /// </summary>
        private const int VALUES_PER_LINE = 10;

        public int[] R { get; set; }

        /// <summary>
        /// Takes a trace as text: numbers separated by commas, semicolons or white space. Decimals
        /// are rounded to whole hundredths of a millimetre.
        /// </summary>
        public string Values
        {
            set
            {
                List<int> radii = new List<int>();
                foreach (string text in value.Split(new[] { ',', ';', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double radius))
                    {
                        radii.Add((int)Math.Round(radius));
                    }
                }
                R = radii.ToArray();
            }
        }

        public string ToCSV()
        {
            return string.Join(",", R);
        }

        /// <summary>
        /// The trace as VCA records: "TRCFMT=1;N;E;B;F" (ASCII, N equally spaced radii, both
        /// sides, frame) followed by "R=" lines of ten radii.
        /// </summary>
        public string ToVCA()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "TRCFMT=1;{0};E;B;F", R.Length));
            for (int i = 0; i < R.Length; i += VALUES_PER_LINE)
            {
                sb.AppendLine("R=" + string.Join(";", R.Skip(i).Take(VALUES_PER_LINE)));
            }
            return sb.ToString();
        }
    }
}
