using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CoreLib.Types;

namespace CoreLib.VCA
{
    /// <summary>
    /// Reads the lens designer's result file (.LMS): VCA records "KEY=value", one a line, where a
    /// value for both eyes is written "right;left". A record that is absent reads as null, a side
    /// that is empty or not a number as a null side.
    /// </summary>
    public sealed class LMSReader : IDisposable
    {
        private readonly Dictionary<string, string> records = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reads the file at once. A missing file gives no records and a STATUS of -1.
        /// </summary>
        public LMSReader(string path)
        {
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                    {
                        records[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                    }
                }
            }
        }

        /// <summary>
        /// 0 when the design was calculated; -1 when the file or the record is missing.
        /// </summary>
        public int STATUS
        {
            get { return records.TryGetValue("STATUS", out string value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int status) ? status : -1; }
        }

        /// <summary>
        /// The raw error record, for example "R;12;message"; null when absent.
        /// </summary>
        public string XSTATUS
        {
            get { return records.TryGetValue("XSTATUS", out string value) ? value : null; }
        }

        public bool Success => STATUS == 0;

        public SideData<string>? LNAM => ReadStrings("LNAM");
        public SideData<string>? LDNAM => ReadStrings("LDNAM");

        public SideData<double?>? SPH => ReadDoubles("SPH");
        public SideData<double?>? CYL => ReadDoubles("CYL");
        public SideData<double?>? ADD => ReadDoubles("ADD");
        public SideData<double?>? HBOX => ReadDoubles("HBOX");
        public SideData<double?>? VBOX => ReadDoubles("VBOX");
        public SideData<double?>? LIND => ReadDoubles("LIND");
        public SideData<double?>? CRIB => ReadDoubles("CRIB");
        public SideData<double?>? CTHICK => ReadDoubles("CTHICK");
        public SideData<double?>? CTHNP => ReadDoubles("CTHNP");
        public SideData<double?>? CTHNA => ReadDoubles("CTHNA");
        public SideData<double?>? WEIGHT => ReadDoubles("WEIGHT");
        public SideData<double?>? GBASEX => ReadDoubles("GBASEX");
        public SideData<double?>? FRNT => ReadDoubles("FRNT");
        public SideData<double?>? MINCTR => ReadDoubles("MINCTR");
        public SideData<double?>? MINEDG => ReadDoubles("MINEDG");
        public SideData<double?>? GTHK => ReadDoubles("GTHK");

        public SideData<double?>? LDDRSPH => ReadDoubles("LDDRSPH");
        public SideData<double?>? LDDRCYL => ReadDoubles("LDDRCYL");
        public SideData<int?>? LDDRAX => ReadIntegers("LDDRAX");
        public SideData<double?>? LDNRSPH => ReadDoubles("LDNRSPH");
        public SideData<double?>? LDNRCYL => ReadDoubles("LDNRCYL");
        public SideData<int?>? LDNRAX => ReadIntegers("LDNRAX");
        public SideData<double?>? LDPTPRVM => ReadDoubles("LDPTPRVM");
        public SideData<int?>? LDPTPRVA => ReadIntegers("LDPTPRVA");

        public SideData<double?>? BCERIN => ReadDoubles("BCERIN");
        public SideData<double?>? BCERUP => ReadDoubles("BCERUP");
        public SideData<double?>? ERDRUP => ReadDoubles("ERDRUP");
        public SideData<double?>? ERNRUP => ReadDoubles("ERNRUP");
        public SideData<double?>? ERNRIN => ReadDoubles("ERNRIN");
        public SideData<double?>? ERSGUP => ReadDoubles("ERSGUP");

        public void Dispose()
        {
            records.Clear();
        }

        /// <summary>
        /// Splits "right;left" into its two fields; a field that is missing or blank is null.
        /// </summary>
        private SideData<string>? ReadStrings(string key)
        {
            if (!records.TryGetValue(key, out string value))
            {
                return null;
            }
            string[] fields = value.Split(';');
            string right = fields[0].Trim();
            string left = fields.Length > 1 ? fields[1].Trim() : string.Empty;
            return new SideData<string>(right.Length > 0 ? right : null, left.Length > 0 ? left : null);
        }

        private SideData<double?>? ReadDoubles(string key)
        {
            SideData<string>? text = ReadStrings(key);
            if (text == null)
            {
                return null;
            }
            return new SideData<double?>(ParseDouble(text.Value.Right), ParseDouble(text.Value.Left));
        }

        private SideData<int?>? ReadIntegers(string key)
        {
            SideData<double?>? values = ReadDoubles(key);
            if (values == null)
            {
                return null;
            }
            return new SideData<int?>(Round(values.Value.Right), Round(values.Value.Left));
        }

        private static double? ParseDouble(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : (double?)null;
        }

        private static int? Round(double? value)
        {
            return value.HasValue ? (int)Math.Round(value.Value) : (int?)null;
        }
    }
}
