using System;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class MainForm : Form
    {
    }
}
