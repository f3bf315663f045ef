using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Adds or edits one customer. The caller fills the fields before ShowDialog and reads them
    /// back after OK. OK is refused, with the reason beside the field, while the number or the last
    /// name is empty, the number of a new customer is already one of Clients, or the birth date is
    /// not a date.
    /// </summary>
    public partial class EditCustForm : Form
    {
        public EditCustForm()
        {
            InitializeComponent();
            // The items are in GenderEnum order, so an item's index is its GenderEnum value.
            genderComboBox.Items.AddRange(new object[] { Properties.Resources.GenderMale, Properties.Resources.GenderFemale });
            genderComboBox.SelectedIndex = (int)GenderEnum.Male;
            countryComboBox.Items.AddRange(Country.All());
            countryComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The stored customers; a new customer's number must not be one of theirs.
        /// </summary>
        public BindingList<Client> Clients { get; set; }
        public bool NewCustomer { get; set; }

        /// <summary>
        /// The customer number (Client.CustNumber).
        /// </summary>
        public string ID
        {
            get { return idTextBox.Text.Trim(); }
            set { idTextBox.Text = value; }
        }

        public string CustLastName
        {
            get { return lastNameTextBox.Text.Trim(); }
            set { lastNameTextBox.Text = value; }
        }

        public string CustFirstName
        {
            get { return firstNameTextBox.Text.Trim(); }
            set { firstNameTextBox.Text = value; }
        }

        public GenderEnum Gender
        {
            get { return (GenderEnum)genderComboBox.SelectedIndex; }
            set { genderComboBox.SelectedIndex = (int)value; }
        }

        public string Profession
        {
            get { return professionTextBox.Text; }
            set { professionTextBox.Text = value; }
        }

        public string DocNum
        {
            get { return docNumTextBox.Text; }
            set { docNumTextBox.Text = value; }
        }

        /// <summary>
        /// The birth date as a short date of the current culture.
        /// </summary>
        public string BirthDate
        {
            get { return birthDateTextBox.Text.Trim(); }
            set { birthDateTextBox.Text = value; }
        }

        public string Address
        {
            get { return addressTextBox.Text; }
            set { addressTextBox.Text = value; }
        }

        public string City
        {
            get { return cityTextBox.Text; }
            set { cityTextBox.Text = value; }
        }

        public string Zip
        {
            get { return zipTextBox.Text; }
            set { zipTextBox.Text = value; }
        }

        public string State
        {
            get { return stateTextBox.Text; }
            set { stateTextBox.Text = value; }
        }

        /// <summary>
        /// The country's GeoId (RegionInfo.GeoId); 0 when none is chosen.
        /// </summary>
        public int CountryID
        {
            get { return ((Country)countryComboBox.SelectedItem).ID; }
            set { countryComboBox.SelectedItem = countryComboBox.Items.Cast<Country>().FirstOrDefault(c => c.ID == value) ?? countryComboBox.Items[0]; }
        }

        /// <summary>
        /// The chosen country's name as the list shows it (Client.Country); empty when none is chosen.
        /// </summary>
        public string CountryName
        {
            get { return ((Country)countryComboBox.SelectedItem).Name; }
        }

        public string Phone
        {
            get { return phoneTextBox.Text; }
            set { phoneTextBox.Text = value; }
        }

        public string Mobile
        {
            get { return mobileTextBox.Text; }
            set { mobileTextBox.Text = value; }
        }

        public string Email
        {
            get { return emailTextBox.Text; }
            set { emailTextBox.Text = value; }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();
            if (ID.Length == 0)
            {
                errorProvider.SetError(idTextBox, "Enter the customer number.");
            }
            else if (NewCustomer && Clients != null && Clients.Any(c => string.Equals(c.CustNumber?.Trim(), ID, StringComparison.OrdinalIgnoreCase)))
            {
                errorProvider.SetError(idTextBox, string.Format("Another customer already has the number {0}.", ID));
            }
            if (CustLastName.Length == 0)
            {
                errorProvider.SetError(lastNameTextBox, "Enter the last name.");
            }
            if (BirthDate.Length > 0 && !DateTime.TryParse(BirthDate, out DateTime _))
            {
                errorProvider.SetError(birthDateTextBox, string.Format("Enter the date like {0}.", DateTime.Today.ToShortDateString()));
            }
            if (new Control[] { idTextBox, lastNameTextBox, birthDateTextBox }.All(c => errorProvider.GetError(c).Length == 0))
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// A country of the list: the countries the system knows, by name, after an empty entry.
        /// </summary>
        private class Country
        {
            public int ID { get; private set; }
            public string Name { get; private set; }

            public override string ToString()
            {
                return Name;
            }

            public static object[] All()
            {
                // Cultures of a group of countries ("es-419") have no RegionInfo.
                var countries = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                    .Where(c => c.Name.Split('-').Last().Length == 2)
                    .Select(c => new RegionInfo(c.Name))
                    .GroupBy(r => r.GeoId)
                    .Select(g => new Country { ID = g.Key, Name = g.First().DisplayName })
                    .OrderBy(c => c.Name);
                return new[] { new Country { Name = string.Empty } }.Concat(countries).ToArray<object>();
            }
        }
    }
}
