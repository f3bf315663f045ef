using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CoreLib.VCA
{
    /// <summary>
    /// One frame trace: R the radii in 1/100 mm, A their angles in 1/100 degree (counter-clockwise,
    /// one entry per radius).
    /// </summary>
    public class OMATrace
    {
        public int[] R { get; set; }
        public int[] A { get; set; }
    }

    /// <summary>
    /// Reads the traces of a VCA frame-trace file (.oma). Each "TRCFMT=1;N;E|U;side;type" record
    /// starts a trace; the "R=" records after it give its radii and "A=" records its angles, each
    /// a ';' list. Without angles the radii are evenly spaced from 0. Traces in a format other than
    /// 1 (ASCII) are skipped.
    /// </summary>
    public sealed class OMAReader : IDisposable
    {
        public List<OMATrace> Values { get; } = new List<OMATrace>();

        public OMAReader(string file)
        {
            List<int> radii = null;
            List<int> angles = null;
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf('=');
                if (i <= 0)
                {
                    continue;
                }
                string key = line.Substring(0, i).Trim().ToUpperInvariant();
                string value = line.Substring(i + 1);
                if (key == "TRCFMT")
                {
                    AddTrace(radii, angles);
                    bool ascii = value.Split(';')[0].Trim() == "1";
                    radii = ascii ? new List<int>() : null;
                    angles = ascii ? new List<int>() : null;
                }
                else if (key == "R" && radii != null)
                {
                    radii.AddRange(ParseList(value));
                }
                else if (key == "A" && angles != null)
                {
                    angles.AddRange(ParseList(value));
                }
            }
            AddTrace(radii, angles);
        }

        public void Dispose()
        {
            Values.Clear();
        }

        /// <summary>
        /// Angles in 1/100 degree for count evenly spaced radii starting at 0.
        /// </summary>
        internal static int[] EvenAngles(int count)
        {
            int[] angles = new int[count];
            for (int i = 0; i < count; i++)
            {
                angles[i] = (int)Math.Round(i * 36000.0 / count);
            }
            return angles;
        }

        private void AddTrace(List<int> radii, List<int> angles)
        {
            if (radii != null && radii.Count > 0)
            {
                Values.Add(new OMATrace
                {
                    R = radii.ToArray(),
                    A = angles.Count == radii.Count ? angles.ToArray() : EvenAngles(radii.Count)
                });
            }
        }

        private static IEnumerable<int> ParseList(string value)
        {
            foreach (string field in value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                yield return int.Parse(field.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
            }
        }
    }
}
