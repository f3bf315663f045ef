// Stand-in for DirectShowLib's CameraControlFlags (the DirectShow camera library is not served here):
// how a camera control such as focus is driven.
namespace DirectShowLib
{
    public enum CameraControlFlags
    {
        None = 0,
        Auto = 1,
        Manual = 2
    }
}
