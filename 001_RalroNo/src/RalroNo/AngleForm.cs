using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class AngleForm : Form
    {
        public AngleForm(Bitmap image, AngleTypeEnum angleType, double startAngle, Point[] markers, bool allowRetake) { }
        public event EventHandler<RetakeEventArgs> RetakeEvent;
        public double Angle { get; private set; }
    }
}
