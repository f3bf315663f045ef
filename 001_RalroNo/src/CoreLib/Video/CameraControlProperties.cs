using DirectShowLib;

namespace CoreLib.Video
{
    /// <summary>
    /// Setting of one camera control (read, change, write back).
    /// </summary>
    public struct CameraControlProperties
    {
        public CameraControlFlags pCapFlags;
    }
}
