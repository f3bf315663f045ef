using System.Net;

namespace RalroNo
{
    /// <summary>
    /// Downloads over HTTP.
    /// </summary>
    public static class WebHelper
    {
        /// <summary>
        /// The bytes at url (an image URL of the cloud database), or null when the URL is empty
        /// or the download fails.
        /// </summary>
        public static byte[] DownloadImage(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            try
            {
                using (var web = new WebClient())
                {
                    return web.DownloadData(url);
                }
            }
            catch (WebException)
            {
                return null;
            }
        }
    }
}
