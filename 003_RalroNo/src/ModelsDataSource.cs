using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Xml.Serialization;
namespace RalroNo
{
    /// <summary>
    ///  Lectura de datos en XML
    /// </summary>
    public class ModelsDataSource
    {
        /// <summary>
        /// The main catalogue path used by Save. Import and Export use their own path and do not
        /// change it.
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Each read that parses replaces this with a new list, so controls bound to the old list
        /// must be rebound. A failed parse leaves it unchanged.
        /// </summary>
        public BindingList<Categories> List { get; private set; }

        /// <summary>
        /// Constructor de la lista que se lee desde el archivo XML definido en fileName
        /// </summary>
        public ModelsDataSource(string fileName)
        {
            // The read result is ignored here. A file that is missing or unreadable starts an
            // empty catalogue.
            FileName = fileName;
            List = new BindingList<Categories>();
            ReadList(FileName);
        }
        // Métodos públicos
        /// <summary>
        /// Agrega una fila de categoría
        /// </summary>
        public void AddTypeRow()
        {
            // Empty strings rather than null mean the new row is written with empty ID and Name
            // elements and its grid cells are not null.
            var row = new Categories
            {
                ID = string.Empty,
                Name = string.Empty,
                Models = new BindingList<DesignModel>()
            };
            List.Add(row);
        }

        /// <summary>
        /// Agrega una fila de modelo a la categoría indicada
        /// </summary>
        public void AddModelRow(int idx)
        {
            // A new model is active and editable with every range at 0. AMin, AStep and
            // DisplayName stay null, so they are left out when saving.
            var row = new DesignModel
            {
                ID = string.Empty,
                Name = string.Empty,
                Active = true,
                ReadOnly = false,
                PRVMMin = 0,
                PRVMMax = 0,
                SPHMin = 0,
                SPHMax = 0,
                CYLMin = 0,
                CYLMax = 0,
                ADDMin = 0,
                ADDMax = 0
            };
            // idx indexes List and throws when out of range. The chosen category's Models must not
            // be null.
            List[idx].Models.Add(row);
        }

        /// <summary>
        /// Guarda el XML con todas las categorías y sus modelos
        /// </summary>
        public bool Save()
        {
            return SaveList(FileName);
        }

        /// <summary>
        /// Importa categorías desde un archivo definido por el usuario
        /// </summary>
        public bool Import(string fileName)
        {
            // This replaces the whole list rather than merging into it.
            return ReadList(fileName);
        }

        /// <summary>
        /// Exporta categorías a un archivo definido por el usuario
        /// </summary>
        public bool Export(string fileName)
        {
            return SaveList(fileName);
        }

        // Métodos privados
        /// <summary>
        /// Lee el archivo de categorías en List
        /// </summary>
        private bool ReadList(string fileName)
        {
            try
            {
                using (var reader = new StreamReader(fileName))
                {
                    var serializer = new XmlSerializer(typeof(ModelTypes));
                    var settings = new XmlReaderSettings()
                    {
                        IgnoreWhitespace = true,
                        IgnoreComments = true
                    };
                    using (var stream = XmlReader.Create(reader, settings))
                    {
                        List = (serializer.Deserialize(stream) as ModelTypes).Categories;
                    }
                }
            }
            catch
            {
                return false;
            }
            // Returns true only when there is at least one category. A valid but empty file still
            // replaces List and then returns false.
            return List != null ? List.Count > 0 : false;
        }
        /// <summary>
        /// Guarda el archivo a partir de List
        /// </summary>
        private bool SaveList(string fileName)
        {
            try
            {
                var result = new ModelTypes
                {
                    Categories = List
                };

                var writerSettings = new XmlWriterSettings { Indent = true };
                var xmlSerializerNamespaces = new XmlSerializerNamespaces();
                // The empty namespace mapping keeps the xsi and xsd attributes off the root
                // element.
                xmlSerializerNamespaces.Add(string.Empty, string.Empty);
                // StreamWriter overwrites the target file. Any exception during the write makes
                // this return false.
                using (var writer = new StreamWriter(fileName))
                using (var stream = XmlWriter.Create(writer, writerSettings))
                {
                    var serializer = new XmlSerializer(typeof(ModelTypes));
                    serializer.Serialize(stream, result, xmlSerializerNamespaces);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

    }
}
