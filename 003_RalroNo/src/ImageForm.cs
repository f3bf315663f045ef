using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class ImageForm : Form
    {
        public string FileName { get; set; }
        public Image SelectedImage { get; private set; }
    }
}
