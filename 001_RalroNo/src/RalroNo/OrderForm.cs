using System;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class OrderForm : Form
    {
        public OrderForm(string orderReportFile, string exportXmlFile, int jobNum) { }
    }
}
