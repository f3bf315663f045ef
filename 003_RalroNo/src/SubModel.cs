/*
 * One sub-model entry of a DesignModel, with Text, Value and ID strings, each written as its own
 * element and raising PropertyChanged when set.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace RalroNo
{
    [Serializable()]
    public class SubModel : INotifyPropertyChanged
    {
        private string _text;
        private string _value;
        private string _id;

        /// <summary>
        /// None of these properties has a LocalizedDisplayName, so bound grids head the columns
        /// Text, Value and ID. A null string writes no element and reads back as null.
        /// </summary>
        [XmlElement("Text")]
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                NotifyPropertyChanged("Text");
            }
        }

        [XmlElement("Value")]
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                NotifyPropertyChanged("Value");
            }
        }

        [XmlElement("ID")]
        public string ID
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("ID");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
