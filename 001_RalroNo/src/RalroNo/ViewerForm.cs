using System;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class ViewerForm : Form
    {
        public string FileName { get; set; }
    }
}
