namespace CoreLib.Video
{
    /// <summary>
    /// A video capture device as listed by <see cref="Capture.GetDevicesList"/>.
    /// </summary>
    public class DeviceInfo
    {
        public string DeviceName { get; set; }

        /// <summary>
        /// Identifies the device between runs; the settings store this.
        /// </summary>
        public string DevicePath { get; set; }
    }
}
