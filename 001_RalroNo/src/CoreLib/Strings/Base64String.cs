/*
 * Wraps a string so that XML serialization stores it as base64 of its UTF-16 little-endian bytes
 * (Encoding.Unicode) and reads it back the same way. Implicit conversions let it be used in place
 * of a plain string, and the static helpers apply the same encoding outside XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CoreLib.Strings
{
    /// <summary>
    /// 有关 XML 序列化的详细信息，请参阅
    /// http://go.microsoft.com/fwlink/?LinkId=161317。
    /// </summary>
    public class Base64String : IXmlSerializable
    {
        private string value;

        public Base64String()
        { }

        public Base64String(string value)
        {
            this.value = value;
        }

        public string Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        public static implicit operator string(Base64String x)
        {
            // A null wrapper converts to null instead of throwing.
            if (null == x)
                return null;
            else
                return x.ToString();
        }

        public static implicit operator Base64String(string x)
        {
            return new Base64String(x);
        }

        public override string ToString()
        {
            return value;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            MemoryStream bos = null;
            byte[] data = new byte[256];
            int len;
            // Reads the content in 256-byte chunks until the reader returns 0. The stream is only
            // created once data arrives, so an empty element leaves value unassigned rather than
            // setting an empty string.
            while ((len = reader.ReadElementContentAsBase64(data, 0, data.Length)) > 0)
            {
                if (bos == null)
                {
                    bos = new MemoryStream(len);
                }
                bos.Write(data, 0, len);
            }

            if (bos != null)
                value = Encoding.Unicode.GetString(bos.ToArray());
        }

        public void WriteXml(XmlWriter writer)
        {
            // A null or empty value writes no content, so reading it back leaves value unassigned.
            if (!string.IsNullOrEmpty(value))
            {
                var bytes = Encoding.Unicode.GetBytes(value);
                writer.WriteBase64(bytes, 0, bytes.Length);
            }
        }

        public static string EncodeTo64(string toEncode)
        {
            // For example, "A" gives the bytes 41 00, which encode to "QQA=".
            return Convert.ToBase64String(Encoding.Unicode.GetBytes(toEncode));
        }

        public static string DecodeFrom64(string encodedData)
        {
            return Encoding.Unicode.GetString(Convert.FromBase64String(encodedData));
        }
    }
}
