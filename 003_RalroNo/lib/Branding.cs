using System.ComponentModel;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// The root of branding.xml: lens designs, menu texts, social links and screen colours.
    /// </summary>
    public class Branding
    {
        public ModelTypes Models { get; set; }
        public MKTTypes MarketingTools { get; set; }
        public SocialNetworks SocialNetworks { get; set; }
        public Customizations Customizations { get; set; }
    }

    /// <summary>
    /// The social network links, stored as SocialNetwork elements.
    /// </summary>
    public class SocialNetworks
    {
        /// <summary>
        /// Created here, because Pair adds to the list of a new, empty section at once.
        /// </summary>
        public SocialNetworks()
        {
            List = new BindingList<SocialNetwork>();
        }

        [XmlElement("SocialNetwork")]
        public BindingList<SocialNetwork> List { get; set; }
    }

    /// <summary>
    /// One link button of the main screen. ID holds a SocialNetworkEnum value.
    /// </summary>
    public class SocialNetwork
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string URL { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// The main screen logo (image file bytes, base64 in the XML; none means the built-in logo)
    /// and the colour sets, stored as Customization elements.
    /// </summary>
    public class Customizations
    {
        public byte[] Logo { get; set; }

        [XmlElement("Customization")]
        public BindingList<Customization> List { get; set; }
    }

    /// <summary>
    /// The colours of one screen part, named by ID (MAINSCREEN, TITLEBAR, DCM, ...).
    /// </summary>
    public class Customization
    {
        public string ID { get; set; }
        public BrandColor Foreground { get; set; }
        public BrandColor Background { get; set; }
    }

    /// <summary>
    /// An ARGB colour that XmlSerializer can write, since System.Drawing.Color serialises empty.
    /// </summary>
    public class BrandColor
    {
        [XmlAttribute]
        public int A { get; set; }
        [XmlAttribute]
        public int R { get; set; }
        [XmlAttribute]
        public int G { get; set; }
        [XmlAttribute]
        public int B { get; set; }
    }
}
