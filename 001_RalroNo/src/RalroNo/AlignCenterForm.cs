using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class AlignCenterForm : Form
    {
        public AlignCenterForm(Bitmap image, Point[] markers) { }
        public double CenterPosition { get; private set; }
    }
}
