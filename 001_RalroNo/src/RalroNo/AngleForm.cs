using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Controls;
using CoreLib.Measurement;

namespace RalroNo
{
    /// <summary>
    /// Measures the pantoscopic angle on a side photo, or the Z-tilt (wrap) angle on a photo from
    /// above: the user lays the two lines of Measure's angle mode on the frame and the face. OK
    /// returns the angle in Angle; Retake asks the caller for a new photo through RetakeEvent.
    /// </summary>
    public partial class AngleForm : Form
    {
        private const int TARGET_SIZE = 56;

        private readonly Bitmap image;
        private readonly AngleTypeEnum angleType;
        private readonly double startAngle;
        private readonly Point[] markers;
        private Measure measure = null;

        public event EventHandler<RetakeEventArgs> RetakeEvent;

        public AngleForm(Bitmap image, AngleTypeEnum angleType, double startAngle, Point[] markers, bool allowRetake)
        {
            InitializeComponent();

            this.image = image;
            this.angleType = angleType;
            this.startAngle = startAngle;
            this.markers = markers;
            this.retakeButton.Visible = allowRetake;
            this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
            this.toolStrip.Renderer = new CustomRenderer();
            this.Text = String.Format("{0} - {1}", Utils.GetAppTitle(), angleType == AngleTypeEnum.Panto ? Properties.Resources.TitlePanto : Properties.Resources.TitleZTilt);
            if (this.Width < 1440)
            {
                foreach (var item in this.toolStrip.Items)
                {
                    if (item is ToolStripButton)
                    {
                        (item as ToolStripButton).Size = new Size(TARGET_SIZE, TARGET_SIZE);
                    }
                }
            }
        }

        /// <summary>
        /// The angle the lines show, in whole degrees.
        /// </summary>
        public double Angle
        {
            get { return angleType == AngleTypeEnum.Panto ? measure.Panto : measure.ZTilt; }
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            measure = new Measure(anglePicture, image, markers, angleType == AngleTypeEnum.Panto ? Measure.SelMode.Panto : Measure.SelMode.ZTilt)
            {
                AutoDetectPupils = false,
                MarkerDistHorz = Config.MarkerDistHorz,
                ColorQuotes = Config.ColorQuotes,
                DrawingTransparence = Config.DrawingTransparency
            };
            if (angleType == AngleTypeEnum.Panto)
            {
                measure.Panto = startAngle;
                measure.TiltAngle = startAngle;
            }
            else
            {
                measure.ZTilt = startAngle;
            }
            measure.Changed += (s, args) => angleLabel.Text = String.Format("{0}°", Angle);
            anglePicture.Invalidate();
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            anglePicture.Size = new Size(ClientSize.Width, ClientSize.Height - toolStrip.Height);
        }

        private void FlipButton_Click(object sender, EventArgs e)
        {
            if (angleType == AngleTypeEnum.Panto)
            {
                measure.FlipImageHorizontally();
            }
            else
            {
                measure.FlipImageVertically();
            }
            anglePicture.Invalidate();
        }

        /// <summary>
        /// The caller takes the new photo and measures it; this dialog ends with Retry.
        /// </summary>
        private void RetakeButton_Click(object sender, EventArgs e)
        {
            RetakeEvent?.Invoke(this, new RetakeEventArgs { Markers = markers, AngleType = angleType });
            DialogResult = DialogResult.Retry;
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
