using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalroNo
{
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
}
