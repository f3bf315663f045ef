/*
 * XML-serializable item with ID, Name, Active and ReadOnly that raises PropertyChanged from each
 * setter, so bound lists and grids refresh on edits. Column headers come from LocalizedDisplayName
 * resource keys.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalroNo
{
    [Serializable()]
    public class MKTItem : INotifyPropertyChanged
    {
        private string _id;
        private string _name;
        private bool _active;
        private bool _readOnly;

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
        [LocalizedDisplayName("MKTItemDisplayName")]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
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
        /// XmlSerializer matches this hook to ReadOnly by name. The element is written only when
        /// the value is true, and a missing element reads back as false.
        /// </summary>
        public bool ShouldSerializeReadOnly()
        {
            return _readOnly;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Setters pass their name explicitly, so the CallerMemberName default is not relied on.
        /// The event fires on every set, even when the value is unchanged.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
