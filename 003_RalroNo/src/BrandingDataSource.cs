/*
 * Loads a Branding object graph from an XML file with XmlSerializer, keeps it in memory in the ds
 * field, and writes it back to the same file or to another path. Callers edit the data through
 * live BindingList properties and through Add*Row helpers that append blank rows.
 * BrandingFileExists seeds a missing file from the embedded BrandingDataSet resource. Pair merges
 * that resource into the loaded data by ID and drops designs and sub-models the resource no longer
 * lists, and UpdateGen2 copies design names from the Gen2 resource. Reads and saves report failure
 * by returning false instead of throwing, so a failed read leaves ds as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalroNo
{
    public class BrandingDataSource
    {
        /// <summary>
        /// Path fixed at construction; ReadList(), Save, BrandingFileExists, Pair and UpdateGen2
        /// all use it, while Import and Export take their own path and leave it unchanged.
        /// </summary>
        private readonly string fileName;
        /// <summary>
        /// Whole deserialized graph. It stays null until a read succeeds or BrandingFileExists
        /// loads the resource, and each successful read replaces it entirely, so after Import a
        /// Save writes the imported data to fileName.
        /// </summary>
        private Branding ds;

        /// <summary>
        /// Returns the live list inside ds, so rows a bound grid adds or removes change ds
        /// directly; null before any data is loaded.
        /// </summary>
        public System.ComponentModel.BindingList<Categories> CategoriesList
        {
            get
            {
                if (ds != null)
                    return ds.Models.Categories;
                return null;
            }
        }

        public BrandingDataSource(string fileName)
        {
            this.fileName = fileName;
            // The read result is discarded, so a missing or malformed file leaves ds null with no
            // error; BrandingFileExists can then seed the data.
            ReadList();
        }

        /// <summary>
        /// Reloads from fileName and replaces unsaved edits; the success flag is dropped.
        /// </summary>
        public void ReadList()
        {
            ReadList(fileName);
        }

        /// <summary>
        /// Any exception, such as a missing file or XML that does not match Branding, returns
        /// false. ds is assigned only after deserialization completes, so a failure keeps the
        /// previous data.
        /// </summary>
        private bool ReadList(string fileName)
        {
            try
            {
                using (TextReader reader = new StreamReader(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Branding));
                    System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                    // Whitespace and comment nodes are skipped so layout and comments in a
                    // hand-edited file are not passed to the serializer.
                    settings.IgnoreWhitespace = true;
                    settings.IgnoreComments = true;
                    using (System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(reader, settings))
                    {
                        ds = serializer.Deserialize(xreader) as Branding;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes indented UTF-8 XML and replaces any existing file at the path. Any exception
        /// returns false.
        /// </summary>
        private bool SaveList(string fileName)
        {
            try
            {
                System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
                settings.Indent = true;
                settings.Encoding = Encoding.UTF8;

                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // the default xsi and xsd declarations to the root element.
                ns.Add(string.Empty, string.Empty);
                using (TextWriter writer = new StreamWriter(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Branding));
                    using (System.Xml.XmlWriter xwriter = System.Xml.XmlWriter.Create(writer, settings))
                    {
                        serializer.Serialize(xwriter, ds, ns);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends a category with empty ID and Name. It gets an empty Models list so AddModelRow
        /// can add to it at once. Throws when ds is null.
        /// </summary>
        public void AddTypeRow()
        {
            Categories row = new Categories();
            row.ID = string.Empty;
            row.Name = string.Empty;
            row.Models = new System.ComponentModel.BindingList<DesignModel>();
            ds.Models.Categories.Add(row);
        }

        /// <summary>
        /// idx is a position in Categories, and an out-of-range value throws from the BindingList
        /// indexer. The new design is active and editable, every range limit is 0, and SubModels is
        /// created so AddSubModelRow can add to it.
        /// </summary>
        public void AddModelRow(int idx)
        {
            DesignModel row = new DesignModel();
            row.ID = string.Empty;
            row.Name = string.Empty;
            row.Active = true;
            row.ReadOnly = false;
            row.PRVMMin = 0;
            row.PRVMMax = 0;
            row.SPHMin = 0;
            row.SPHMax = 0;
            row.CYLMin = 0;
            row.CYLMax = 0;
            row.ADDMin = 0;
            row.ADDMax = 0;
            row.SubModels = new System.ComponentModel.BindingList<SubModel>();
            ds.Models.Categories[idx].Models.Add(row);
        }

        /// <summary>
        /// Assumes the design's SubModels list is not null; AddModelRow creates an empty one.
        /// </summary>
        public void AddSubModelRow(int categoryIdx, int modelIdx)
        {
            SubModel row = new SubModel();
            row.Text = string.Empty;
            row.ID = string.Empty;
            row.Value = string.Empty;
            // Both indexes must be valid positions in their lists, or the indexer throws.
            ds.Models.Categories[categoryIdx].Models[modelIdx].SubModels.Add(row);
        }

        /// <summary>
        /// Replaces ds with another file's content; on failure ds and the return value keep the old
        /// data and report false.
        /// </summary>
        public bool Import(string fileName)
        {
            return ReadList(fileName);
        }

        /// <summary>
        /// Writes the current ds to the given path without changing fileName.
        /// </summary>
        public bool Export(string fileName)
        {
            return SaveList(fileName);
        }

        public bool Save()
        {
            return SaveList(this.fileName);
        }

        /// <summary>
        /// Same object as ds, so changes made through it are saved by Save; null until data is
        /// loaded.
        /// </summary>
        public Branding DataSource
        {
            get
            {
                if (this.ds != null)
                    return this.ds;
                return null;
            }
        }

        /// <summary>
        /// When the file has no MarketingTools, a new empty list is returned each call. That list
        /// is not attached to ds, so items added to it are not saved. Throws when ds is null.
        /// </summary>
        public System.ComponentModel.BindingList<MKTType> MarketingTypesList
        {
            get
            {
                if (ds.MarketingTools == null)
                    return new System.ComponentModel.BindingList<MKTType>();
                return ds.MarketingTools.Type;
            }
        }

        /// <summary>
        /// Reads SocialNetworks without a null check; Pair creates the container when the loaded
        /// data lacks one.
        /// </summary>
        public System.ComponentModel.BindingList<SocialNetwork> SocialNetworksList
        {
            get { return ds.SocialNetworks.List; }
        }

        /// <summary>
        /// The setter replaces the whole Customizations object in ds; it reaches disk only on Save
        /// or Export.
        /// </summary>
        public Customizations Customizations
        {
            get { return ds.Customizations; }
            set { ds.Customizations = value; }
        }

        /// <summary>
        /// Returns true without touching ds when the file exists. Otherwise it loads the embedded
        /// defaults into ds, writes them to fileName and returns false, meaning the file has just
        /// been created. The save result is not checked.
        /// </summary>
        public bool BrandingFileExists()
        {
            if (!File.Exists(this.fileName))
            {
                using (TextReader reader = new StringReader(Properties.Resources.BrandingDataSet))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Branding));
                    System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                    settings.IgnoreWhitespace = true;
                    settings.IgnoreComments = true;
                    using (System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(reader, settings))
                    {
                        ds = serializer.Deserialize(xreader) as Branding;
                    }
                }
                SaveList(this.fileName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reconciles ds with the embedded defaults. The add pass copies over categories, designs
        /// and sub-models whose IDs, matched case-insensitively, are missing. The remove pass drops
        /// designs and sub-models absent from the matching default category, but keeps categories
        /// the resource lacks and any design marked NoUpdate. Marketing, social network and
        /// customization entries are only added. For example, defaults A{m1,m2} against file
        /// a{M1,m3} give a{M1,m2}, and m3 stays only if NoUpdate.
        /// </summary>
        public void Pair()
        {
            Branding brand = new Branding();
            using (TextReader reader = new StringReader(Properties.Resources.BrandingDataSet))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Branding));
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;
                using (System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(reader, settings))
                {
                    brand = serializer.Deserialize(xreader) as Branding;
                }
            }

            bool save = false;
            foreach (Categories category in brand.Models.Categories)
            {
                // Only tested for null; the matching category in ds is looked up again below
                // before designs are merged into it.
                Categories findCategory = null;
                foreach (Categories s in ds.Models.Categories)
                {
                    if (string.Compare(category.ID, s.ID, true) == 0)
                    {
                        findCategory = category;
                        break;
                    }
                }
                if (findCategory == null)
                {
                    ds.Models.Categories.Add(category);
                    save = true;
                }
                else
                {
                    // A design missing from the file category is added whole, with its sub-models.
                    // For a design already there, only sub-models with new IDs are appended, and
                    // existing ones keep their current fields.
                    foreach (DesignModel model in category.Models)
                    {
                        Categories fileCategory = null;
                        foreach (Categories s in ds.Models.Categories)
                        {
                            if (string.Compare(category.ID, s.ID, true) == 0)
                            {
                                fileCategory = s;
                                break;
                            }
                        }
                        if (fileCategory != null)
                        {
                            DesignModel find = null;
                            foreach (DesignModel m in fileCategory.Models)
                            {
                                if (string.Compare(model.ID, m.ID, true) == 0)
                                {
                                    find = m;
                                    break;
                                }
                            }
                            if (find == null)
                            {
                                fileCategory.Models.Add(model);
                                save = true;
                            }
                            else
                            {
                                foreach (SubModel subModel in model.SubModels)
                                {
                                    SubModel findModel = null;
                                    foreach (SubModel m in find.SubModels)
                                    {
                                        if (string.Compare(subModel.ID, m.ID, true) == 0)
                                        {
                                            findModel = m;
                                            break;
                                        }
                                    }
                                    if (findModel == null)
                                    {
                                        find.SubModels.Add(subModel);
                                        save = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Removal pass. Doomed items are gathered in del and subdel first, because removing
            // from a BindingList while a foreach walks it throws InvalidOperationException.
            foreach (Categories category in ds.Models.Categories)
            {
                Categories findCategory = null;
                foreach (Categories s in brand.Models.Categories)
                {
                    if (string.Compare(category.ID, s.ID, true) == 0)
                    {
                        findCategory = category;
                        break;
                    }
                }
                if (findCategory != null)
                {
                    List<DesignModel> del = new List<DesignModel>();
                    foreach (DesignModel model in category.Models)
                    {
                        Categories defaultCategory = null;
                        foreach (Categories s in brand.Models.Categories)
                        {
                            if (string.Compare(category.ID, s.ID, true) == 0)
                            {
                                defaultCategory = s;
                                break;
                            }
                        }
                        if (defaultCategory != null)
                        {
                            DesignModel find = null;
                            foreach (DesignModel m in defaultCategory.Models)
                            {
                                if (string.Compare(model.ID, m.ID, true) == 0)
                                {
                                    find = m;
                                    break;
                                }
                            }
                            // A design with NoUpdate set is kept with all its sub-models, even
                            // when the defaults no longer list it.
                            if (!model.NoUpdate)
                            {
                                if (find == null)
                                {
                                    del.Add(model);
                                    save = true;
                                }
                                else
                                {
                                    List<SubModel> subdel = new List<SubModel>();
                                    if (!model.NoUpdate)
                                    {
                                        foreach (SubModel subModel in model.SubModels)
                                        {
                                            SubModel fm = null;
                                            foreach (SubModel m in find.SubModels)
                                            {
                                                if (string.Compare(m.ID, subModel.ID, true) == 0)
                                                {
                                                    fm = m;
                                                    break;
                                                }
                                            }
                                            if (fm == null)
                                            {
                                                subdel.Add(subModel);
                                                save = true;
                                            }
                                        }
                                        foreach (SubModel m in subdel)
                                        {
                                            model.SubModels.Remove(m);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Deletions are applied only after enumeration of category.Models has
                    // finished.
                    foreach (DesignModel model in del)
                    {
                        category.Models.Remove(model);
                    }
                }
            }

            // Marketing types are only added: a missing type is appended with all its items, and
            // an existing type receives only items whose IDs it lacks. Nothing is removed here.
            foreach (MKTType mkt in brand.MarketingTools.Type)
            {
                MKTType find = null;
                MKTType fm = null;
                foreach (MKTType m in ds.MarketingTools.Type)
                {
                    if (string.Compare(mkt.ID, m.ID, true) == 0)
                    {
                        find = mkt;
                        break;
                    }
                }
                if (find == null)
                {
                    ds.MarketingTools.Type.Add(mkt);
                    save = true;
                }
                else
                {
                    foreach (MKTItem item in mkt.Items)
                    {
                        find = null;
                        foreach (MKTType m in ds.MarketingTools.Type)
                        {
                            if (string.Compare(mkt.ID, m.ID, true) == 0)
                            {
                                find = m;
                                break;
                            }
                        }
                        if (find != null)
                        {
                            MKTItem fi = null;
                            foreach (MKTItem m in find.Items)
                            {
                                if (string.Compare(item.ID, m.ID, true) == 0)
                                {
                                    fi = m;
                                    break;
                                }
                            }
                            if (fi == null)
                            {
                                find.Items.Add(item);
                                save = true;
                            }
                        }
                    }
                }
            }

            // Creates the container when the file has none, so the merge below has something to
            // add to.
            if (ds.SocialNetworks == null)
                ds.SocialNetworks = new SocialNetworks();
            foreach (SocialNetwork s in brand.SocialNetworks.List)
            {
                SocialNetwork find = null;
                foreach (SocialNetwork m in ds.SocialNetworks.List)
                {
                    // Compared with == rather than the case-insensitive comparison used for
                    // categories, designs, sub-models and marketing entries.
                    if (s.ID == m.ID)
                    {
                        find = m;
                        break;
                    }
                }
                if (find == null)
                {
                    ds.SocialNetworks.List.Add(s);
                    save = true;
                }
            }

            // The list is created here as well, so the merge loop can add to it.
            if (ds.Customizations == null)
            {
                ds.Customizations = new Customizations();
                ds.Customizations.List = new System.ComponentModel.BindingList<Customization>();
            }
            foreach (Customization c in brand.Customizations.List)
            {
                Customization find = null;
                foreach (Customization m in ds.Customizations.List)
                {
                    if (c.ID == m.ID)
                    {
                        find = m;
                        break;
                    }
                }
                if (find == null)
                {
                    ds.Customizations.List.Add(c);
                    save = true;
                }
            }

            // Writes only when some entry was added or removed; a failed save is not reported.
            if (save)
                SaveList(this.fileName);
        }

        /// <summary>
        /// For each design in ds, searches every category of the Gen2 resource for a design with
        /// the same ID (case-insensitive) and copies only its Name. The break exits just the inner
        /// design loop, so when an ID appears in several Gen2 categories the last match wins. save
        /// becomes true on any match, even if the name was already equal.
        /// </summary>
        public void UpdateGen2()
        {
            Branding brand = new Branding();
            using (TextReader reader = new StringReader(Properties.Resources.Gen2))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Branding));
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;
                using (System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(reader, settings))
                {
                    brand = serializer.Deserialize(xreader) as Branding;
                }
            }

            bool save = false;

            foreach (Categories category in ds.Models.Categories)
            {
                foreach (DesignModel d in category.Models)
                {
                    foreach (Categories c in brand.Models.Categories)
                    {
                        foreach (DesignModel m in c.Models)
                        {
                            if (string.Compare(m.ID, d.ID, true) == 0)
                            {
                                save = true;
                                d.Name = m.Name;
                                break;
                            }
                        }
                    }
                }
            }

            if (save)
                SaveList(this.fileName);
        }

        /// <summary>
        /// Deserializes a fresh copy of the default data on each call. It is independent of ds and
        /// nothing is written to disk.
        /// </summary>
        public Branding GetFromResource()
        {
            using (TextReader reader = new StringReader(Properties.Resources.BrandingDataSet))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Branding));
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;
                using (System.Xml.XmlReader xreader = System.Xml.XmlReader.Create(reader, settings))
                {
                    return serializer.Deserialize(xreader) as Branding;
                }
            }
        }
    }

    /// <summary>
    /// Plain property holder with no logic; every member is a public auto-property that defaults to
    /// 0, null or false.
    /// </summary>
    public class User
    {
        public int ServerID { get; set; }
        public string Name { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public int UserOwnerID { get; set; }
        public bool IsActive { get; set; }
        public int UserTypeID { get; set; }
    }

    /// <summary>
    /// Plain property holder with no logic. Its IDs are ints and its other fields are free strings
    /// with no checks.
    /// </summary>
    public class Store
    {
        public int StoreID { get; set; }
        public string Name { get; set; }
        public string Branch { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string ZIPCode { get; set; }
        public string State { get; set; }
        public int CountryID { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Folder { get; set; }
        public bool IsActive { get; set; }
    }
}
