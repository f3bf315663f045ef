using System;
using System.Runtime.Serialization;

namespace CoreLib.Updates
{
    /// <summary>
    /// One product of the update document: {"Name": "...", "Version": "2.3.0.0", "Url": "..."}.
    /// </summary>
    [DataContract]
    public class AppInfo
    {
        [DataMember(Name = "Name")]
        private string name = null;

        [DataMember(Name = "Version")]
        private string version = null;

        [DataMember(Name = "Url")]
        private string url = null;

        public string Name { get { return name; } }

        /// <summary>
        /// Latest version on offer.
        /// </summary>
        public Version Version { get { return new Version(version); } }

        /// <summary>
        /// Where its installer is downloaded from.
        /// </summary>
        public Uri Url { get { return new Uri(url); } }
    }
}
