using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// The measurement checks that can warn the user.
    /// </summary>
    public enum WarningEnum
    {
        Clearance,
        IPD,
        SEGHT,
        FrameCenter
    }

    /// <summary>
    /// Warning texts by WarningEnum, read from Data/warnings.xml under the app folder. When that
    /// file is missing, it is written out from the embedded resource first.
    /// </summary>
    public static class Warnings
    {
        private static List<WarningDet> warningList;

        private static void ReadFile()
        {
            var fileName = Path.Combine(MyApp.AppFolder, "Data", "warnings.xml");
            try
            {
                if (!File.Exists(fileName))
                {
                    // The defaults are written as they are, so the file keeps their layout and
                    // comments for whoever edits it.
                    File.WriteAllText(fileName, Properties.Resources.WarningsDataSet);
                }
                using (TextReader reader = new StreamReader(fileName))
                {
                    var serializer = new XmlSerializer(typeof(WarningList));
                    var settings = new XmlReaderSettings()
                    {
                        IgnoreWhitespace = true,
                        IgnoreComments = true
                    };
                    using (XmlReader stream = XmlReader.Create(reader, settings))
                    {
                        warningList = (serializer.Deserialize(stream) as WarningList).List;
                    }
                }
            }
            catch
            {
                // A data folder that cannot be written, or a damaged file, leaves no texts, and
                // callers then skip their warnings.
                warningList = new List<WarningDet>();
            }
        }

        /// <summary>
        /// Writes a missing warnings.xml and reads the texts; later calls keep what was read.
        /// </summary>
        public static void CheckFiles()
        {
            if (warningList == null)
            {
                ReadFile();
            }
        }

        /// <summary>
        /// Returns the text with its {0} left for the caller's limit, or null when there is none.
        /// </summary>
        public static string GetTextWarning(WarningEnum id)
        {
            CheckFiles();
            return warningList.FirstOrDefault(w => w.ID == id)?.Text;
        }
    }

    /// <summary>
    /// The root of warnings.xml: Warnings, then one Warning element per text.
    /// </summary>
    [XmlRoot("Warnings")]
    public class WarningList
    {
        [XmlElement("Warning")]
        public List<WarningDet> List { get; set; }
    }

    public class WarningDet
    {
        public WarningEnum ID { get; set; }
        public string Text { get; set; }
    }
}
