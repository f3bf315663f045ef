/*
 * Looks up error message texts by numeric ID from a list kept in static fields and loaded once, on
 * the first lookup, CheckFiles or ForceUpdate. The list comes from errors.xml in the application's
 * Data folder. When that file is missing, the list is deserialized from the embedded ErrorsDataSet
 * resource and written out as the file, so later runs read the file instead. Read and write
 * failures are swallowed, leaving whatever list was held before.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using CoreLib;

namespace RalroNo
{
    public sealed class Errors
    {
        /// <summary>
        /// Only InitInstance and ForceUpdate set this field. It marks that the load has already
        /// run, since the texts themselves live in the static errorList.
        /// </summary>
        private static Errors instance = null;
        private static List<ErrorDet> errorList = new List<ErrorDet>();

        /// <summary>
        /// Creating an instance reloads the shared static list, so a direct new Errors() also
        /// refreshes it for every caller.
        /// </summary>
        public Errors()
        {
            ReadFile();
        }

        #region Métodos privados
        private static void InitInstance()
        {
            if (instance == null)
            {
                instance = new Errors();
            }
        }

        /// <summary>
        /// When the file exists but fails to open or parse, the catch keeps the previous list. The
        /// list is then neither rebuilt from the resource nor rewritten.
        /// </summary>
        private void ReadFile()
        {
            var fileName = Path.Combine(MyApp.AppFolder, "Data", "errors.xml");
            if (File.Exists(fileName))
            {
                try
                {
                    using (TextReader reader = new StreamReader(fileName))
                    {
                        var serializer = new XmlSerializer(typeof(ErrorList));
                        var settings = new XmlReaderSettings()
                        {
                            IgnoreWhitespace = true,
                            IgnoreComments = true
                        };
                        using (XmlReader stream = XmlReader.Create(reader, settings))
                        {
                            errorList = (serializer.Deserialize(stream) as ErrorList).List;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                LoadFromResource();
                SaveList();
            }
        }

        private static void LoadFromResource()
        {
            // Skips the resource when texts are already held. ForceUpdate empties the list first
            // so that this branch runs.
            if (errorList.Count == 0)
            {
                using (TextReader reader = new StringReader(Properties.Resources.ErrorsDataSet))
                {
                    var serializer = new XmlSerializer(typeof(ErrorList));
                    var settings = new XmlReaderSettings()
                    {
                        IgnoreWhitespace = true,
                        IgnoreComments = true
                    };
                    using (XmlReader stream = XmlReader.Create(reader, settings))
                    {
                        errorList = (serializer.Deserialize(stream) as ErrorList).List;
                    }
                }
            }
        }

        private static void SaveList()
        {
            var fileName = Path.Combine(MyApp.AppFolder, "Data", "errors.xml");
            try
            {
                var result = new ErrorList
                {
                    List = errorList
                };

                var writerSettings = new XmlWriterSettings { Indent = true };
                var xmlSerializerNamespaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps the serializer from adding
                // its default xsi and xsd namespace declarations to the root element.
                xmlSerializerNamespaces.Add(string.Empty, string.Empty);
                using (var writer = new StreamWriter(fileName))
                using (var stream = XmlWriter.Create(writer, writerSettings))
                {
                    var serializer = new XmlSerializer(typeof(ErrorList));
                    serializer.Serialize(stream, result, xmlSerializerNamespaces);
                }
            }
            catch
            {
            }
        }
        #endregion

        public static string GetTextError(int id)
        {
            InitInstance();
            var msg = errorList.FirstOrDefault(e => e.ID == id);
            return msg?.Text;
        }

        public static string GetTextError(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                var fields = text.Split(';');
                // The ID is the second ';' field, so "E;12;x" looks up 12. The input comes back
                // unchanged when it has no second field, when that field is not numeric, or when
                // no text is stored for the ID; null and empty input also come back unchanged.
                if (fields.Length > 1 && int.TryParse(fields[1], out int id))
                {
                    var msg = GetTextError(id);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        return msg;
                    }
                }
            }
            return text;
        }

        public static void CheckFiles()
        {
            InitInstance();
        }

        /// <summary>
        /// The file and the texts already read are dropped before InitInstance, so the load finds
        /// no file and rebuilds it from the resource.
        /// </summary>
        public static void ForceUpdate()
        {
            var fileName = Path.Combine(MyApp.AppFolder, "Data", "errors.xml");
            Utils.DeleteIfExists(fileName);
            // InitInstance builds only when instance is null, so it must be cleared for the reload
            // to happen.
            instance = null;
            errorList = new List<ErrorDet>();
            InitInstance();
        }
    }
}
