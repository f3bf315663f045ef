/*
 * Named type holding a list of MKTItem entries, written as an Items element with one Item element
 * per entry, with change notification from each setter.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalroNo
{
    [Serializable()]
    public class MKTType : INotifyPropertyChanged
    {
        private string _ID;
        private string _name;
        private BindingList<MKTItem> _items;

        /// <summary>
        /// The header key ColumnID is shared with MKTItem and the model types, so all ID columns
        /// show the same resource text.
        /// </summary>
        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public string ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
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

        [XmlArray("Items")]
        [XmlArrayItem("Item")]
        public BindingList<MKTItem> Items
        {
            // Replacing the list raises Items here. Additions, removals and item edits inside the
            // list are reported by BindingList's own ListChanged, not by this event.
            get { return _items; }
            set
            {
                _items = value;
                NotifyPropertyChanged("Items");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
