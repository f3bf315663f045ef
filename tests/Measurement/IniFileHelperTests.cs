/*
 * Reads an INI file through IniFileHelper under a comma-decimal culture, checking case-insensitive
 * sections, "/" keys matching "\" keys, quoted strings and defaults.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using CoreLib.Helpers;
using Xunit;

namespace RalroNo.Tests.Measurement
{
    public class IniFileHelperTests
    {
        /// <summary>
        /// A materials.ini as Frnt reads it: Qt-style array keys, a quoted value, invariant
        /// numbers under a comma-decimal culture, and defaults for what is missing.
        /// </summary>
        [Fact]
        public void ReadsMaterialsIniWithDefaultsForMissingKeys()
        {
            string path = Path.GetTempFileName();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Holds a comment line, spaces around "=", backslash array keys and a quoted value
                // containing commas.
                File.WriteAllText(path, "; materials\r\n[CR39]\r\nfradd=0.5\r\nIndex = 1.498\r\nLimits\\size=2\r\nLimits\\1\\data=\"-20,0,4.25\"\r\n[PC]\r\nIndex=1.586\r\n");
                // de-DE writes 1,498, so reading 1.498 correctly shows that numbers are parsed
                // culture-independently.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                using (IniFileHelper ini = new IniFileHelper())
                {
                    ini.FilePath = path;
                    Assert.Equal(0.5, ini.ReadDouble("CR39", "fradd", 0));
                    Assert.Equal(1.498, ini.ReadDouble("cr39", "Index", 0));
                    Assert.Equal(2, ini.ReadInteger("CR39", "Limits/size", 0));
                    Assert.Equal("-20,0,4.25", ini.ReadString("CR39", "Limits/1/data", ""));
                    // A missing key returns the given default: 0.25, not 0.
                    Assert.Equal(0.25, ini.ReadDouble("PC", "fradd", 0.25));
                    Assert.Equal(0, ini.ReadInteger("PC", "Limits/size", 0));
                    Assert.Equal("", ini.ReadString("Trivex", "Limits/1/data", ""));
                }
            }
            finally
            {
                // Restores the thread culture and deletes the file even when an assertion fails.
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(path);
            }
        }
    }
}
