using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace RalroNo
{
    /// <summary>
    /// The settings the launcher and dcm.exe share. They live in Data/config.xml under
    /// MyApp.AppFolder, one element per settable property (&lt;Bvd&gt;13.5&lt;/Bvd&gt;), and are read
    /// at first use and again whenever MyApp.AppFolder changes. A setting missing from the file
    /// keeps its default.
    /// </summary>
    public static class Config
    {
        #region [ Properties ]

        // Cameras (DevicePath of the chosen devices)
        public static string FrontCamera { get; set; }
        public static string RearCamera { get; set; }

        // Program
        public static WorkingModeEnum WorkingMode { get; set; }
        public static int Accuracy { get; set; }
        public static bool MirrorSmoothing { get; set; }
        public static bool StartWithWindows { get; set; }
        public static string Culture { get; set; }
        public static Version Version { get; set; }
        public static bool VersionLimited { get; set; }

        // Measuring defaults
        public static bool Decimals { get; set; }
        public static double CompConv { get; set; }
        public static double PupilStep { get; set; }
        public static double SymmetryFactor { get; set; }
        public static double Cbump { get; set; }
        public static double MarkerDistHorz { get; set; }
        public static double HBox { get; set; }
        public static double VBox { get; set; }
        public static double Dbl { get; set; }
        public static double Ipd { get; set; }
        public static double BoxVertPos { get; set; }
        public static double VertEyePos { get; set; }
        public static double Bvd { get; set; }
        public static double Rvd { get; set; }
        public static double Panto { get; set; }
        public static double ZTilt { get; set; }

        // Warning limits (mm)
        public static double ClearanceMin { get; set; }
        public static double DeltaIPD { get; set; }
        public static double DeltaSEGHT { get; set; }
        public static double DeltaFrameCenter { get; set; }

        // Drawing colours (ARGB) and opacity (10-100)
        public static int ColorBox { get; set; }
        public static int ColorEye { get; set; }
        public static int ColorFED { get; set; }
        public static int ColorQuotes { get; set; }
        public static int DrawingTransparency { get; set; }

        // Maps; a null limit keeps Measure's own value
        public static bool ShowAllMaps { get; set; }
        public static bool AberrationsMapGrayscale { get; set; }
        public static double? AberrationMapMin { get; set; }
        public static double? AberrationMapStep { get; set; }
        public static double? AberrationMapComp { get; set; }
        public static double? PowerMapStep { get; set; }
        public static double? PowerMapComp { get; set; }

        // Marker detection
        public static int GlyphAreaSize { get; set; }
        public static int BinarizationThresholdValue { get; set; }
        public static bool BinarizationAutoThreshold { get; set; }
        public static int BinarizationMaxThresholdValue { get; set; }
        public static int BinarizationMargin { get; set; }
        public static int BinarizationROI { get; set; }

        // Lens designer: ExePath holds the "designer" folder (litecalculator.exe, materials.ini,
        // oma shapes) with its "input" and "output" working folders.
        public static string ExePath { get; set; }
        public static string DesignerExePath => Path.Combine(ExePath, "designer");
        public static string DesignerInputPath => Path.Combine(ExePath, "designer", "input");
        public static string DesignerOutputPath => Path.Combine(ExePath, "designer", "output");

        // Cloud
        public static string CloudFolder { get; set; }
        public static bool KeepFilesInCloud { get; set; }
        public static bool MyStore { get; set; }
        public static int DaysBefore { get; set; }

        // Services
        public static string CloudDBServer { get; set; }
        public static string LicenseServer { get; set; }
        public static string UpdateServer { get; set; }
        /// <summary>
        /// Blob storage of the phone photos; null keeps the connection CloudStorage ships with.
        /// </summary>
        public static string CloudStorageConnection { get; set; }

        #endregion

        #region [ Constructors ]

        static Config()
        {
            // The first access to any Config member runs Load. MyApp.AppFolder must already point
            // at the right folder by then.
            Load();
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Writes every settable property to Data/config.xml; null values are left out.
        /// </summary>
        public static void SaveChanges()
        {
            var root = new XElement("Config");
            foreach (var property in Settings())
            {
                object value = property.GetValue(null);
                // A null value is not stored, so on the next Load it comes back as the default. A
                // setting whose default is not null cannot be kept as null.
                if (value != null)
                {
                    // Doubles are written with "R" and everything else with the invariant culture,
                    // so the file reads back to the same value under any system culture. For
                    // example, 13.5 is stored as "13.5", never "13,5".
                    root.Add(new XElement(property.Name, value is double d ? d.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture)));
                }
            }
            // XDocument.Save does not create missing folders, so the Data folder is made first.
            Directory.CreateDirectory(Path.Combine(MyApp.AppFolder, "Data"));
            new XDocument(root).Save(FileName());
        }

        /// <summary>
        /// Sets the defaults, then the values stored in the current data folder. An unreadable file
        /// leaves the defaults.
        /// </summary>
        internal static void Load()
        {
            // Every setting is reset before the file is read. Reloading after MyApp.AppFolder
            // changes then carries nothing over from the previous folder.
            FrontCamera = null;
            RearCamera = null;

            WorkingMode = WorkingModeEnum.PC;
            Accuracy = 1;
            MirrorSmoothing = true;
            StartWithWindows = false;
            Culture = null;
            Version = new Version(0, 0, 0, 0);
            VersionLimited = false;

            Decimals = true;
            CompConv = 1.60;
            PupilStep = 0.5;
            SymmetryFactor = 1;
            Cbump = 0;
            MarkerDistHorz = 160;
            HBox = 54;
            VBox = 33;
            Dbl = 14;
            Ipd = 62;
            BoxVertPos = 15;
            VertEyePos = 10;
            Bvd = 13.5;
            Rvd = 13.5;
            Panto = 8;
            ZTilt = 5;

            ClearanceMin = 8;
            DeltaIPD = 2;
            DeltaSEGHT = 2;
            DeltaFrameCenter = 2;

            // Colours are ARGB packed into an int. An opaque alpha sets the sign bit, so
            // 0xFF0000FF reads as -16776961.
            ColorBox = -16776961;   // blue
            ColorEye = -256;        // yellow
            ColorFED = -16711681;   // cyan
            ColorQuotes = -1;       // white
            // Opacity must stay within 10-100. 100 means fully opaque.
            DrawingTransparency = 100;

            ShowAllMaps = true;
            AberrationsMapGrayscale = false;
            AberrationMapMin = null;
            AberrationMapStep = null;
            AberrationMapComp = null;
            PowerMapStep = null;
            PowerMapComp = null;

            GlyphAreaSize = 100;
            BinarizationThresholdValue = 80;
            BinarizationAutoThreshold = false;
            BinarizationMaxThresholdValue = 164;
            BinarizationMargin = 32;
            BinarizationROI = 25;

            // This is taken from MyApp.AppFolder at each Load, unless the file stores its own
            // ExePath.
            ExePath = MyApp.AppFolder;

            CloudFolder = null;
            KeepFilesInCloud = false;
            MyStore = true;
            DaysBefore = 30;

            CloudDBServer = "http://127.0.0.1:5080/";
            LicenseServer = "http://127.0.0.1:5081/";
            UpdateServer = "https://updates.example/downloads/updates.json";
            CloudStorageConnection = null;

            string fileName = FileName();
            if (File.Exists(fileName))
            {
                try
                {
                    XElement root = XDocument.Load(fileName).Root;
                    foreach (var property in Settings())
                    {
                        XElement element = root.Element(property.Name);
                        if (element != null)
                        {
                            // One element that fails to parse ends the whole loop. Settings not
                            // yet reached keep their defaults. An element whose name matches no
                            // property is ignored.
                            property.SetValue(null, Parse(property.PropertyType, element.Value));
                        }
                    }
                }
                catch
                {
                    // Defaults stay for whatever was not read.
                }
            }
        }

        private static string FileName()
        {
            return Path.Combine(MyApp.AppFolder, "Data", "config.xml");
        }

        private static PropertyInfo[] Settings()
        {
            // Only writable public static properties count as settings. Any new public settable
            // property is therefore saved and loaded with no further code. The get-only Designer
            // paths stay out of the file.
            return Array.FindAll(typeof(Config).GetProperties(BindingFlags.Public | BindingFlags.Static), p => p.CanWrite);
        }

        private static object Parse(Type type, string text)
        {
            // Nullable limits are parsed as their underlying type. A null limit never reaches this
            // point, because SaveChanges writes no element for it.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
            {
                // This reads the enum name that Convert.ToString writes. Renaming an enum member
                // makes stored files fail here.
                return Enum.Parse(type, text);
            }
            if (type == typeof(Version))
            {
                return new Version(text);
            }
            // Bools come back from the "True"/"False" that Convert.ToString writes. Strings are
            // returned as they are.
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
