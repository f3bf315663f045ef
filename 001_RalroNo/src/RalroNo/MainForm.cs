/*
 * Shows the live front-camera picture with an overlay marking where the frame markers should sit,
 * then grabs a still photo and passes it on. Form_Load opens a camera through Capture and
 * subscribes OnVMRBitmapCreated, which Capture raises whenever it builds its overlay, so the title
 * and squares are drawn at the frame's own size. CaptureButton_Click turns Capture's raw buffer
 * into a Bitmap, closes this form and hands the photo, the scaled marker places and the toolbar
 * choices to a Menu. The close handlers share dontExitApp: once it is set, closing skips the quit
 * question and leaves the application running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Controls;
using CoreLib.Dialogs;
using CoreLib.Video;

namespace RalroNo
{
    /// <summary>
    /// The face photo: the live picture of the front camera with the four places where the frame
    /// markers are expected. Capture hands the photo and those places to the marker detection.
    /// </summary>
    public partial class MainForm : Form
    {
        private const int TARGET_SIZE = 56;
        private const int PEN_SIZE = 2;
        private const float FONT_SIZE = 28F;

        /// <summary>
        /// Expected marker places on a 1920x1080 photo (top right, top left, bottom right, bottom
        /// left as Detect numbers them), scaled to the photo's size.
        /// </summary>
        private static readonly Point[] DefaultMarkers = { new Point(545, 398), new Point(1375, 398), new Point(545, 682), new Point(1375, 682) };
        private static readonly Size DefaultPhotoSize = new Size(1920, 1080);

        private Capture cam = null;
        private bool dontExitApp = false;

        public MainForm()
        {
            InitializeComponent();

            this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
            this.Text = String.Format("{0} - {1}", Utils.GetAppTitle(), Properties.Resources.TitleCapture);
            this.toolStrip.Renderer = new CustomRenderer();
            if (this.Width < 1440)
            {
                foreach (var item in this.toolStrip.Items)
                {
                    if (item is ToolStripButton)
                    {
                        (item as ToolStripButton).Size = new Size(56, 56);
                    }
                }
            }
        }

        #region Form event handlers
        /// <summary>
        /// Opens the configured front camera (by device path), else the first one.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            cam = new Capture();
            List<DeviceInfo> devices = cam.GetDevicesList();
            // FindIndex gives -1 when no device path matches, and Math.Max turns that into 0, the
            // first device. With no devices at all, OpenDevice throws inside the try and the error
            // message is shown.
            int index = Math.Max(0, devices.FindIndex(d => d.DevicePath == Config.FrontCamera));
            try
            {
                // This subscription must come before OpenDevice, because OpenDevice already builds
                // the first overlay and raises the event.
                cam.VMRBitmapCreated += OnVMRBitmapCreated;
                cam.OpenDevice(index, livePicture, false, false);
                // The capture button is enabled only after the device opened and gave a frame.
                captureButton.Enabled = true;
            }
            catch
            {
                MessageDlg.Show(Properties.Resources.MsgErrorNoCaptureDevice, Properties.Resources.MsgError, MessageBoxButtons.OK);
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!dontExitApp)
            {
                // Anything other than Yes cancels the close.
                e.Cancel = MessageDlg.Show(Properties.Resources.MsgQuestionQuit, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNo) != DialogResult.Yes;
            }
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            cam.Dispose();
            if (!dontExitApp)
            {
                // This is reached only when the user closes the form; after a capture the
                // application keeps running.
                Application.Exit();
            }
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            livePicture.Size = new Size(ClientSize.Width, ClientSize.Height - toolStrip.Height);
        }

        /// <summary>
        /// Takes the photo (the camera gives it bottom row first), closes this screen without
        /// ending the application and opens the marker detection.
        /// </summary>
        private void CaptureButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Bitmap photo = null;
            IntPtr imgPtr = cam.TakePicture();
            if (imgPtr != IntPtr.Zero)
            {
                // This Bitmap draws on the CoTaskMem buffer directly, so photo below is a separate
                // copy that stays valid after the buffer is freed.
                using (Bitmap image = new Bitmap(cam.Width, cam.Height, cam.Stride, PixelFormat.Format24bppRgb, imgPtr))
                {
                    // Rotating 180 degrees and mirroring in X together equal a vertical flip,
                    // which turns the bottom-row-first buffer into a normal top-row-first picture.
                    image.RotateFlip(RotateFlipType.Rotate180FlipX);
                    photo = new Bitmap(image);
                }
                Marshal.FreeCoTaskMem(imgPtr);
            }
            Cursor.Current = Cursors.Default;
            if (photo == null)
            {
                return;
            }

            // This is set before Close so that FormClosing asks nothing and FormClosed does not
            // exit.
            dontExitApp = true;
            Close();
            new Menu
            {
                CapturedImage = photo,
                DetectedMarkers = ExpectedMarkers(photo.Size),
                SymmetryFactor = symmetryButton.Checked,
                ManualShoot = manualButton.Checked
            }.ShowDetector();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Draws the title and a red square on each place a marker is expected.
        /// </summary>
        private void OnVMRBitmapCreated(object sender, VMRBitmapCreatedEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, FONT_SIZE))
            using (Brush shadow = new SolidBrush(Color.FromArgb(255, 8, 8, 8)))
            using (Pen marker = new Pen(Color.Red, PEN_SIZE))
            {
                string title = Properties.Resources.TitleCapture;
                Size titleSize = e.Graphics.MeasureString(title, font).ToSize();
                // The title is centred horizontally at the top edge of the frame.
                Point titlePos = new Point((e.Size.Width - titleSize.Width) / 2, 0);
                Rectangle titleRect = new Rectangle(titlePos, titleSize);
                titleRect.Inflate(5, 5);
                e.Graphics.FillRectangle(Brushes.Gray, titleRect);
                e.Graphics.DrawRectangle(Pens.Black, titleRect);
                // The dark copy, offset 2 pixels right and down, shows as a shadow under the white
                // text.
                e.Graphics.DrawString(title, font, shadow, titlePos.X + 2, titlePos.Y + 2);
                e.Graphics.DrawString(title, font, Brushes.White, titlePos);

                foreach (Point p in ExpectedMarkers(e.Size))
                {
                    // Each square is 56 pixels wide and centred on its point, so it spans 28
                    // pixels to each side.
                    e.Graphics.DrawRectangle(marker, p.X - TARGET_SIZE / 2, p.Y - TARGET_SIZE / 2, TARGET_SIZE, TARGET_SIZE);
                }
            }
        }
        #endregion

        private static Point[] ExpectedMarkers(Size size)
        {
            // Integer arithmetic multiplies before dividing and truncates. On a 1280x720 frame,
            // (545, 398) becomes (545*1280/1920, 398*720/1080) = (363, 265).
            return Array.ConvertAll(DefaultMarkers, p => new Point(p.X * size.Width / DefaultPhotoSize.Width, p.Y * size.Height / DefaultPhotoSize.Height));
        }
    }
}
