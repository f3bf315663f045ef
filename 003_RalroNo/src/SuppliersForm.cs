using System;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class SuppliersForm : Form
    {
        public SuppliersForm(bool editable) { }
    }
}
