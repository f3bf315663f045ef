using System;
using System.Windows.Forms;
using CoreLib.Dialogs;

namespace RalroNo
{
    /// <summary>
    /// A mirror for trying frames on: the live picture of the camera on the screen's side, flipped
    /// left to right.
    /// </summary>
    public partial class MirrorForm : Form
    {
        private CoreLib.Video.Capture cam;

        public MirrorForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The front camera is matched by device path; when it is empty or not found, the first
            // device is used.
            cam = new CoreLib.Video.Capture();
            int index = Math.Max(0, cam.GetDevicesList().FindIndex(d => d.DevicePath == Config.FrontCamera));
            try
            {
                cam.OpenDevice(index, livePictureBox, true, false);
            }
            catch
            {
                MessageDlg.Show(Properties.Resources.MsgErrorNoCaptureDevice, Properties.Resources.MsgError, MessageBoxButtons.OK);
                this.Close();
            }
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            cam.Dispose();
        }
    }
}
