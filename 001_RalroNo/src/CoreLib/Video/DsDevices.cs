using DirectShowLib;
using System.Drawing.Imaging;

namespace CoreLib.Video
{
    public static class DsDevices
    {
        /// <summary>
        /// Gets the number of video capture devices
        /// </summary>
        public static int NumberOfVideoCaptureDevices { get { return DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice).Length; } }
    }
}
