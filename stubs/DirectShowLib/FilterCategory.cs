// Stand-in for DirectShowLib's FilterCategory (the DirectShow camera library is not served here):
// only the video input category the project asks for.
using System;

namespace DirectShowLib
{
    /// <summary>
    /// Device categories for <see cref="DsDevice.GetDevicesOfCat"/>.
    /// </summary>
    public static class FilterCategory
    {
        /// <summary>
        /// Video capture devices (cameras).
        /// </summary>
        public static readonly Guid VideoInputDevice = new Guid("6d8d00c8-2366-4058-8233-75ce1670e740");
    }
}
