// Stand-in for litecalculator.exe, the lens-design engine (not served here): the .LDS request as MeasureForm writes
// it, "KEY=value" lines where a value for both eyes is "right;left", and the frame trace as VCA "R=" records.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace LiteCalculator
{
    /// <summary>
    /// One lens-design request. A value written once stands for both eyes.
    /// </summary>
    public sealed class Request
    {
        private readonly Dictionary<string, string> records = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The trace radii in 1/100 mm, evenly spaced counterclockwise from 3 o'clock as seen from the front.
        /// </summary>
        public List<int> Radii { get; } = new List<int>();

        public static Request Read(string path)
        {
            var request = new Request();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim().TrimStart('\uFEFF');
                int i = line.IndexOf('=');
                if (i <= 0)
                    continue;
                string key = line.Substring(0, i).Trim();
                string value = line.Substring(i + 1).Trim();
                if (key.Equals("R", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (string text in value.Split(';'))
                    {
                        if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int radius))
                            request.Radii.Add(radius);
                    }
                }
                else
                {
                    request.records[key] = value;
                }
            }
            return request;
        }

        public bool Has(string key) => records.ContainsKey(key);

        public string Text(string key) => records.TryGetValue(key, out string value) ? value : null;

        /// <summary>
        /// The value of one eye (side 0 right, 1 left); null when absent or not a number.
        /// </summary>
        public double? Number(string key, int side)
        {
            string value = Text(key);
            if (value == null)
                return null;
            string[] fields = value.Split(';');
            string field = fields.Length > side ? fields[side] : fields[0];
            return double.TryParse(field.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : (double?)null;
        }

        public double Number(string key, int side, double defaultValue) => Number(key, side) ?? defaultValue;

        public string Field(string key, int side)
        {
            string value = Text(key);
            if (value == null)
                return null;
            string[] fields = value.Split(';');
            return (fields.Length > side ? fields[side] : fields[0]).Trim();
        }
    }
}
