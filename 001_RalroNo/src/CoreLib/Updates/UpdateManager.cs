using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace CoreLib.Updates
{
    /// <summary>
    /// Reads the update document, {"Apps": [AppInfo, ...]}, from a web (or file) address and
    /// compares its versions with the calling program's.
    /// </summary>
    public class UpdateManager
    {
        [DataContract]
        private class UpdateDocument
        {
            [DataMember(Name = "Apps")]
            public List<AppInfo> Apps = null;
        }

        private readonly Uri uri;
        private List<AppInfo> apps = null;

        public UpdateManager(Uri uri)
        {
            this.uri = uri;
        }

        /// <summary>
        /// True when the document offers <paramref name="productName"/> in a version above that of
        /// the calling program, comparing only the parts <paramref name="updateType"/> names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdatesAvailable(string productName, UpdateType updateType)
        {
            Version current = Assembly.GetCallingAssembly().GetName().Version;
            AppInfo info = AppInfo(productName);
            if (info == null)
            {
                return false;
            }
            return Truncate(info.Version, (int)updateType) > Truncate(current, (int)updateType);
        }

        /// <summary>
        /// The document's entry for <paramref name="productName"/>; null when it has none or the
        /// document cannot be fetched. The document is fetched once.
        /// </summary>
        public AppInfo AppInfo(string productName)
        {
            if (this.apps == null)
            {
                this.apps = Load();
            }
            return this.apps.Find(app => app.Name == productName);
        }

        private List<AppInfo> Load()
        {
            try
            {
                using (WebClient client = new WebClient())
                using (MemoryStream stream = new MemoryStream(client.DownloadData(this.uri)))
                {
                    UpdateDocument document = (UpdateDocument)new DataContractJsonSerializer(typeof(UpdateDocument)).ReadObject(stream);
                    return document.Apps ?? new List<AppInfo>();
                }
            }
            catch (WebException)
            {
                return new List<AppInfo>();
            }
        }

        /// <summary>
        /// Keeps the first <paramref name="parts"/> parts of the version, missing parts as 0.
        /// </summary>
        private static Version Truncate(Version version, int parts)
        {
            return new Version(
                version.Major,
                parts > 1 ? Math.Max(version.Minor, 0) : 0,
                parts > 2 ? Math.Max(version.Build, 0) : 0,
                parts > 3 ? Math.Max(version.Revision, 0) : 0);
        }
    }
}
