using System.Collections.Generic;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// The root of errors.xml: Errors, then one Error element per text.
    /// </summary>
    [XmlRoot("Errors")]
    public class ErrorList
    {
        [XmlElement("Error")]
        public List<ErrorDet> List { get; set; }
    }

    /// <summary>
    /// One error text. ID is the code the lens calculator reports in the second field of XSTATUS.
    /// </summary>
    public class ErrorDet
    {
        public int ID { get; set; }
        public string Text { get; set; }
    }
}
