using System;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class NewMeasForm : Form
    {
        public Client Client { get; private set; }
    }
}
