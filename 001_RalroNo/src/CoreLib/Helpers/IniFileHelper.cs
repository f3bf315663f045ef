using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CoreLib.Helpers
{
    /// <summary>
    /// Reads values from an INI file: "[section]" headers and "key=value" lines, names compared
    /// without regard to case, lines starting with ';' or '#' ignored, quotes around a value
    /// dropped. A '\' in a key counts as '/', so the arrays Qt writes as "Limits\1\data" are found
    /// as "Limits/1/data". Numbers use the invariant culture.
    /// </summary>
    public sealed class IniFileHelper : IDisposable
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Setting the path reads the whole file; a missing file has no values.
        /// </summary>
        public string FilePath
        {
            set
            {
                values.Clear();
                if (!File.Exists(value))
                {
                    return;
                }
                string section = string.Empty;
                foreach (string raw in File.ReadAllLines(value))
                {
                    string line = raw.Trim();
                    if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                    {
                        continue;
                    }
                    if (line[0] == '[' && line.EndsWith("]"))
                    {
                        section = line.Substring(1, line.Length - 2).Trim();
                        continue;
                    }
                    int i = line.IndexOf('=');
                    if (i > 0)
                    {
                        string text = line.Substring(i + 1).Trim();
                        if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
                        {
                            text = text.Substring(1, text.Length - 2);
                        }
                        string name = Key(section, line.Substring(0, i).Trim());
                        if (!values.ContainsKey(name))
                        {
                            values.Add(name, text);
                        }
                    }
                }
            }
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            return values.TryGetValue(Key(section, key), out string value) ? value : defaultValue;
        }

        public double ReadDouble(string section, string key, double defaultValue)
        {
            return double.TryParse(ReadString(section, key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : defaultValue;
        }

        public int ReadInteger(string section, string key, int defaultValue)
        {
            return int.TryParse(ReadString(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        public void Dispose()
        {
            values.Clear();
        }

        private static string Key(string section, string key)
        {
            return section + "\n" + key.Replace('\\', '/');
        }
    }
}
