/*
 * Classes that make up the design model catalogue serialized as XML. ModelTypes is the root and
 * holds Categories entries; each entry holds DesignModel entries, and each of those holds SubModel
 * entries. Every setter raises PropertyChanged with its property's name, so grids bound through
 * BindingList update as cells are edited, and LocalizedDisplayName supplies column headers from
 * resource keys. DesignModel carries paired minimum and maximum doubles for ADD, PRVM, SPH and
 * CYL, plus optional AMin and AStep. Its ShouldSerialize methods leave out elements that hold
 * default or empty values.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalroNo
{
    [Serializable()]
    public class DesignModel : INotifyPropertyChanged
    {
        private string _id;
        private string _name;
        private string _displayName;
        private bool _active;
        private bool _readOnly;
        private bool _noUpdate;
        /// <summary>
        /// May be null. A model read from a file with no SubModels element keeps this unset, and
        /// ShouldSerializeSubModels writes no element for an empty list, so an empty list that is
        /// saved reads back as null.
        /// </summary>
        private BindingList<SubModel> _subModels;
        /// <summary>
        /// Each range is a Min/Max pair of plain doubles, and the two are set independently. Each
        /// setter stores whatever value it is given.
        /// </summary>
        private double _addMin;
        private double _addMax;
        private double _prvmMin;
        private double _prvmMax;
        private double _sphMin;
        private double _sphMax;
        private double _cylMin;
        private double _cylMax;
        /// <summary>
        /// Nullable so that a model can leave these unset, with null kept apart from 0.
        /// ShouldSerializeAMin and ShouldSerializeAStep write the element only when a value is
        /// present.
        /// </summary>
        private double? _amin;
        private double? _astep;

        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public string ID
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Name and DisplayName are separate strings with different header keys (ColumnLNAM and
        /// ColumnName). Setting one does not change the other.
        /// </summary>
        [XmlElement("Name")]
        [LocalizedDisplayName("ColumnLNAM")]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        [XmlElement("DisplayName")]
        [LocalizedDisplayName("ColumnName")]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                NotifyPropertyChanged("DisplayName");
            }
        }

        [XmlArray("SubModels")]
        [XmlArrayItem("SubModel")]
        public BindingList<SubModel> SubModels
        {
            get { return _subModels; }
            set
            {
                _subModels = value;
                NotifyPropertyChanged("SubModels");
            }
        }

        [XmlElement("Active")]
        [LocalizedDisplayName("ColumnActive")]
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                NotifyPropertyChanged("Active");
            }
        }

        [XmlElement("ReadOnly")]
        [LocalizedDisplayName("ColumnReadOnly")]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                NotifyPropertyChanged("ReadOnly");
            }
        }

        /// <summary>
        /// Has no LocalizedDisplayName, so a grid bound to DesignModel heads this column with the
        /// property name itself.
        /// </summary>
        [XmlElement("NoUpdate")]
        public bool NoUpdate
        {
            get { return _noUpdate; }
            set
            {
                _noUpdate = value;
                NotifyPropertyChanged("NoUpdate");
            }
        }

        [XmlElement("ADDMin")]
        [LocalizedDisplayName("ColumnADDMin")]
        public double ADDMin
        {
            get { return _addMin; }
            set
            {
                _addMin = value;
                NotifyPropertyChanged("ADDMin");
            }
        }

        [XmlElement("ADDMax")]
        [LocalizedDisplayName("ColumnADDMax")]
        public double ADDMax
        {
            get { return _addMax; }
            set
            {
                _addMax = value;
                NotifyPropertyChanged("ADDMax");
            }
        }

        [XmlElement("PRVMMin")]
        [LocalizedDisplayName("ColumnPRVMMin")]
        public double PRVMMin
        {
            get { return _prvmMin; }
            set
            {
                _prvmMin = value;
                NotifyPropertyChanged("PRVMMin");
            }
        }

        [XmlElement("PRVMMax")]
        [LocalizedDisplayName("ColumnPRVMMax")]
        public double PRVMMax
        {
            get { return _prvmMax; }
            set
            {
                _prvmMax = value;
                NotifyPropertyChanged("PRVMMax");
            }
        }

        [XmlElement("SPHMin")]
        [LocalizedDisplayName("ColumnSPHMin")]
        public double SPHMin
        {
            get { return _sphMin; }
            set
            {
                _sphMin = value;
                NotifyPropertyChanged("SPHMin");
            }
        }

        [XmlElement("SPHMax")]
        [LocalizedDisplayName("ColumnSPHMax")]
        public double SPHMax
        {
            get { return _sphMax; }
            set
            {
                _sphMax = value;
                NotifyPropertyChanged("SPHMax");
            }
        }

        [XmlElement("CYLMin")]
        [LocalizedDisplayName("ColumnCYLMin")]
        public double CYLMin
        {
            get { return _cylMin; }
            set
            {
                _cylMin = value;
                NotifyPropertyChanged("CYLMin");
            }
        }

        [XmlElement("CYLMax")]
        [LocalizedDisplayName("ColumnCYLMax")]
        public double CYLMax
        {
            get { return _cylMax; }
            set
            {
                _cylMax = value;
                NotifyPropertyChanged("CYLMax");
            }
        }

        [XmlElement("AMin")]
        [LocalizedDisplayName("ColumnAMin")]
        public double? AMin
        {
            get { return _amin; }
            set
            {
                _amin = value;
                NotifyPropertyChanged("AMin");
            }
        }

        [XmlElement("AStep")]
        [LocalizedDisplayName("ColumnAStep")]
        public double? AStep
        {
            get { return _astep; }
            set
            {
                _astep = value;
                NotifyPropertyChanged("AStep");
            }
        }

        /// <summary>
        /// XmlSerializer finds these methods by the ShouldSerialize prefix plus the property name
        /// and omits the element when they return false. For example, a model with ReadOnly false,
        /// NoUpdate false, AMin null, AStep 0.25 and no sub-models writes only AStep of these five.
        /// On reading back, the missing ones become false, false, null and a null SubModels.
        /// </summary>
        public bool ShouldSerializeSubModels()
        {
            return _subModels != null && _subModels.Count > 0;
        }
        public bool ShouldSerializeNoUpdate()
        {
            return _noUpdate;
        }
        public bool ShouldSerializeReadOnly()
        {
            return _readOnly;
        }
        public bool ShouldSerializeAMin()
        {
            return _amin != null;
        }
        public bool ShouldSerializeAStep()
        {
            return _astep != null;
        }

        /// <summary>
        /// Raised on every set, including sets that store the same value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// One category: its ID, its Name and the DesignModel list, written as Models with one Model
    /// element per entry. In the file, each instance appears as a Category element.
    /// </summary>
    [Serializable()]
    public class Categories : INotifyPropertyChanged
    {
        private string _id;
        private string _name;
        private BindingList<DesignModel> _models;

        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public string ID
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("ID");
            }
        }

        [XmlElement("Name")]
        [LocalizedDisplayName("ColumnName")]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        [XmlArray("Models")]
        [XmlArrayItem("Model")]
        public BindingList<DesignModel> Models
        {
            // Models has no ShouldSerialize method, so an empty list is still written as an empty
            // Models element and reads back as an empty list.
            get { return _models; }
            set
            {
                _models = value;
                NotifyPropertyChanged("Models");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The root of the models file: RalroNo, then Categories, then Category.
    /// </summary>
    [Serializable()]
    [XmlRoot("RalroNo")]
    public class ModelTypes : INotifyPropertyChanged
    {
        /// <summary>
        /// A null list writes no Categories element, and a file without one reads back with
        /// Categories null.
        /// </summary>
        private BindingList<Categories> _category;

        [XmlArray("Categories")]
        [XmlArrayItem("Category")]
        public BindingList<Categories> Categories
        {
            get { return _category; }
            set
            {
                _category = value;
                NotifyPropertyChanged("Categories");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
