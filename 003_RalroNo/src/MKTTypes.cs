/*
 * Root of the MKT types file: a RalroNo element holding MKTTypes, with one Type element per
 * MKTType. ModelTypes uses the same root name, so the two files differ only below the root.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalroNo
{
    [Serializable()]
    [XmlRoot("RalroNo")]
    public class MKTTypes : INotifyPropertyChanged
    {
        private BindingList<MKTType> _type;

        [XmlArray("MKTTypes")]
        [XmlArrayItem("Type")]
        public BindingList<MKTType> Type
        {
            get { return _type; }
            set
            {
                _type = value;
                NotifyPropertyChanged("Type");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
