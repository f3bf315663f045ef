// Compile skeletons of the launcher's missing forms; each is finished by its issue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class AccountForm : Form { }

    public partial class LicenseForm : Form { }

    public partial class UpdateForm : Form
    {
        public UpdateForm(CoreLib.Updates.UpdateManager updateManager) { }
    }

    public partial class ImageForm : Form
    {
        public string FileName { get; set; }
        public Image SelectedImage { get; private set; }
    }

    public partial class EditCustForm : Form
    {
        public BindingList<Client> Clients { get; set; }
        public bool NewCustomer { get; set; }
        public string ID { get; set; }
        public string CustLastName { get; set; }
        public string CustFirstName { get; set; }
        public GenderEnum Gender { get; set; }
        public string Profession { get; set; }
        public string DocNum { get; set; }
        public string BirthDate { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string State { get; set; }
        public int CountryID { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
    }

    public partial class SuppliersForm : Form
    {
        public SuppliersForm(bool editable) { }
    }

    public partial class ResetForm : Form { }

    public partial class MirrorForm : Form { }

    public partial class BrandingForm : Form { }

    public partial class AboutForm : Form { }
}
