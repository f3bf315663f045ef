using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib.Controls;
using CoreLib.Recognition;

namespace RalroNo
{
    /// <summary>
    /// For a photo taken by hand: the straightened photo with the frame markers and a guide the
    /// user drags onto the centre of the frame. CenterPosition is the guide's distance from the
    /// markers' centre in millimetres (positive to the right of the picture).
    /// </summary>
    public partial class AlignCenterForm : Form
    {
        private const int TARGET_SIZE = 56;

        private readonly Bitmap image;
        private readonly Point[] markers;
        private AlignCenter alignCenter = null;
        private int position = 0;

        public AlignCenterForm(Bitmap image, Point[] markers)
        {
            InitializeComponent();

            this.image = image;
            this.markers = markers;
            this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
            this.toolStrip.Renderer = new CustomRenderer();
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

        public double CenterPosition
        {
            get { return position * Config.MarkerDistHorz / (markers[1].X - markers[0].X); }
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            alignCenter = new AlignCenter(alignPicture, image, markers)
            {
                TitleAlignCenter = "Drag the guide to the centre of the frame"
            };
            alignCenter.PositionChanged += (s, args) => position = args.Position;
            alignPicture.Invalidate();
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            alignCenter?.Dispose();
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            alignPicture.Size = new Size(ClientSize.Width, ClientSize.Height - toolStrip.Height);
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
