// Stand-in for DirectShowLib's DsDevice (the DirectShow camera library is not served here).
// Its video input devices are stand-in cameras whose frames come from image files: the environment
// variable RALRONO_CAMERA holds one image path, or several separated by the system path separator
// (';' on Windows, ':' on Linux), and every path naming an existing file is one camera, in that
// order. Without the variable there are no cameras. A frame is the file as it is when grabbed, so
// replacing the file changes the live picture.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace DirectShowLib
{
    public class DsDevice
    {
        private const string CameraVariable = "RALRONO_CAMERA";

        private DsDevice(string name, string devicePath)
        {
            Name = name;
            DevicePath = devicePath;
        }

        /// <summary>
        /// Display name, "Camera n (file name)".
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Full path of the camera's image file; stable between runs, so it identifies the camera.
        /// </summary>
        public string DevicePath { get; private set; }

        /// <summary>
        /// The cameras named by RALRONO_CAMERA for <see cref="FilterCategory.VideoInputDevice"/>;
        /// empty for any other category.
        /// </summary>
        public static DsDevice[] GetDevicesOfCat(Guid category)
        {
            List<DsDevice> devices = new List<DsDevice>();
            string setting = Environment.GetEnvironmentVariable(CameraVariable);
            if (category == FilterCategory.VideoInputDevice && !String.IsNullOrEmpty(setting))
            {
                foreach (string path in setting.Split(new char[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (File.Exists(path))
                    {
                        string name = String.Format("Camera {0} ({1})", devices.Count + 1, Path.GetFileName(path));
                        devices.Add(new DsDevice(name, Path.GetFullPath(path)));
                    }
                }
            }
            return devices.ToArray();
        }

        /// <summary>
        /// Reads the current frame from the image file; the file is not kept open.
        /// </summary>
        public Bitmap GrabFrame()
        {
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(DevicePath)))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
