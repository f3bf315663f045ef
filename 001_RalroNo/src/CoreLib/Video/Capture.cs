using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectShowLib;

namespace CoreLib.Video
{
    /// <summary>
    /// Live picture of a video capture device in a PictureBox, with an overlay drawn by the caller,
    /// and still pictures from the same device.
    /// </summary>
    public class Capture : IDisposable
    {
        #region [ Fields ]

        private const int FRAME_INTERVAL = 100;

        // GDI+ on Windows reads a Format24bppRgb buffer as 3-byte pixels; libgdiplus (Mono) keeps
        // 24bpp pixels in 4-byte cells and reads a caller's buffer that way too.
        private static readonly int PixelBytes = Type.GetType("Mono.Runtime") != null ? 4 : 3;

        private DsDevice device = null;
        private PictureBox target = null;
        private Timer timer = null;
        private Bitmap overlay = null;
        private Bitmap preview = null;
        private bool mirrorPreview = false;
        private bool flipPreview = false;

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Size of the last frame: the open device's, then the last picture's.
        /// </summary>
        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>
        /// Bytes per row of the buffer from <see cref="TakePicture"/>, 4-byte aligned.
        /// </summary>
        public int Stride { get; private set; }

        public CameraControlProperties CameraFocusProp { get; set; }

        #endregion

        #region [ Events ]

        /// <summary>
        /// Raised with a clear frame-sized surface whenever the overlay is built; what the handler
        /// draws is shown over every live frame.
        /// </summary>
        public event EventHandler<VMRBitmapCreatedEventArgs> VMRBitmapCreated;

        #endregion

        #region [ Methods ]

        public List<DeviceInfo> GetDevicesList()
        {
            List<DeviceInfo> list = new List<DeviceInfo>();
            foreach (DsDevice dev in DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice))
            {
                list.Add(new DeviceInfo { DeviceName = dev.Name, DevicePath = dev.DevicePath });
            }
            return list;
        }

        /// <summary>
        /// Opens device number <paramref name="index"/> of <see cref="GetDevicesList"/> and shows its
        /// live picture in <paramref name="target"/>, scaled to fit. The mirror and flip apply to the
        /// live picture only. Throws when there is no such device or it gives no frame.
        /// </summary>
        public void OpenDevice(int index, PictureBox target, bool mirrorPreview, bool flipPreview)
        {
            DsDevice dev = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice)[index];
            Bitmap frame = dev.GrabFrame();

            this.device = dev;
            this.target = target;
            this.mirrorPreview = mirrorPreview;
            this.flipPreview = flipPreview;
            target.SizeMode = PictureBoxSizeMode.Zoom;
            ShowFrame(frame);

            this.timer = new Timer();
            this.timer.Interval = FRAME_INTERVAL;
            this.timer.Tick += this.Timer_Tick;
            this.timer.Start();
        }

        /// <summary>
        /// Builds the overlay again, so handlers of <see cref="VMRBitmapCreated"/> can change it.
        /// Does nothing when no device is open.
        /// </summary>
        public void UpdateVMRBitmap()
        {
            if (this.device != null)
            {
                BuildOverlay();
                ShowFrame(this.device.GrabFrame());
            }
        }

        /// <summary>
        /// Puts the camera controls back to their defaults (focus left to the camera).
        /// </summary>
        public void SetDeviceToDefaultValues()
        {
            CameraFocusProp = new CameraControlProperties { pCapFlags = CameraControlFlags.Auto };
        }

        /// <summary>
        /// Grabs a frame without the overlay into a CoTaskMem buffer for a Format24bppRgb bitmap of
        /// <see cref="Width"/>, <see cref="Height"/> and <see cref="Stride"/>: pixels blue, green,
        /// red in the cells this platform's GDI+ reads, bottom row first. The caller frees it with
        /// Marshal.FreeCoTaskMem. Returns IntPtr.Zero when no device is open.
        /// </summary>
        public IntPtr TakePicture()
        {
            if (this.device == null)
            {
                return IntPtr.Zero;
            }
            using (Bitmap frame = this.device.GrabFrame())
            {
                SetFrameSize(frame);
                IntPtr buffer = Marshal.AllocCoTaskMem(Stride * Height);
                PixelFormat format = PixelBytes == 4 ? PixelFormat.Format32bppRgb : PixelFormat.Format24bppRgb;
                BitmapData data = frame.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, format);
                try
                {
                    byte[] row = new byte[Width * PixelBytes];
                    for (int y = 0; y < Height; y++)
                    {
                        Marshal.Copy(data.Scan0 + (Height - 1 - y) * data.Stride, row, 0, row.Length);
                        Marshal.Copy(row, 0, buffer + y * Stride, row.Length);
                    }
                }
                finally
                {
                    frame.UnlockBits(data);
                }
                return buffer;
            }
        }

        /// <summary>
        /// Stops the live picture and closes the device; may be called more than once.
        /// </summary>
        public void Dispose()
        {
            if (this.timer != null)
            {
                this.timer.Dispose();
                this.timer = null;
            }
            if (this.target != null && this.target.Image == this.preview)
            {
                this.target.Image = null;
            }
            if (this.preview != null)
            {
                this.preview.Dispose();
                this.preview = null;
            }
            if (this.overlay != null)
            {
                this.overlay.Dispose();
                this.overlay = null;
            }
            this.device = null;
            this.target = null;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            ShowFrame(this.device.GrabFrame());
        }

        private void SetFrameSize(Bitmap frame)
        {
            Width = frame.Width;
            Height = frame.Height;
            Stride = (Width * PixelBytes + 3) & ~3;
        }

        private void BuildOverlay()
        {
            if (this.overlay != null)
            {
                this.overlay.Dispose();
            }
            this.overlay = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(this.overlay))
            {
                g.Clear(Color.Transparent);
                VMRBitmapCreated?.Invoke(this, new VMRBitmapCreatedEventArgs(g, new Size(Width, Height)));
            }
        }

        /// <summary>
        /// Shows a frame (taking ownership of it) with the overlay on top; the overlay is built
        /// first when there is none yet or the frame size has changed.
        /// </summary>
        private void ShowFrame(Bitmap frame)
        {
            if (this.overlay == null || this.overlay.Size != frame.Size)
            {
                SetFrameSize(frame);
                BuildOverlay();
            }
            if (this.mirrorPreview || this.flipPreview)
            {
                // libgdiplus leaves a bitmap drawn from an image unflipped; a copy flips.
                Bitmap copy = frame.Clone(new Rectangle(0, 0, frame.Width, frame.Height), frame.PixelFormat);
                frame.Dispose();
                frame = copy;
            }
            if (this.mirrorPreview)
            {
                frame.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            if (this.flipPreview)
            {
                frame.RotateFlip(RotateFlipType.RotateNoneFlipY);
            }
            using (Graphics g = Graphics.FromImage(frame))
            {
                g.DrawImage(this.overlay, 0, 0, frame.Width, frame.Height);
            }
            Bitmap old = this.preview;
            this.preview = frame;
            this.target.Image = frame;
            if (old != null)
            {
                old.Dispose();
            }
        }

        #endregion
    }
}
