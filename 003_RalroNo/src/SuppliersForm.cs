/*
 * Keeps the lens suppliers in an XML file. Form_Load reads them into a BindingList bound to the
 * grid, the add and delete buttons change that list, and save writes it back and closes the dialog
 * with OK. Until save, edits live only in memory, so closing otherwise drops them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// The optician's list of lens suppliers and how to reach them, kept in Data/suppliers.xml.
    /// </summary>
    public partial class SuppliersForm : Form
    {
        private readonly string fileName = Path.Combine(MyApp.AppFolder, "Data", "suppliers.xml");
        /// <summary>
        /// Files must have a Suppliers root element to deserialize into the list.
        /// </summary>
        private readonly XmlSerializer serializer = new XmlSerializer(typeof(BindingList<Supplier>), new XmlRootAttribute("Suppliers"));
        private BindingList<Supplier> suppliers;

        /// <summary>
        /// A read-only list can only be looked at; the launcher's menu opens it editable (false).
        /// </summary>
        public SuppliersForm(bool readOnly)
        {
            InitializeComponent();
            suppliersDataGridView.ReadOnly = readOnly;
            addButton.Visible = !readOnly;
            deleteButton.Visible = !readOnly;
            saveButton.Visible = !readOnly;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Starts empty, so a missing file gives an empty grid.
            suppliers = new BindingList<Supplier>();
            if (File.Exists(fileName))
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    suppliers = (BindingList<Supplier>)serializer.Deserialize(stream);
                }
            }
            // The designer's columns bind by DataPropertyName; auto-generation would add a second
            // set of columns.
            suppliersDataGridView.AutoGenerateColumns = false;
            suppliersDataGridView.DataSource = suppliers;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            suppliers.Add(new Supplier());
            // After Add the new supplier is last: with 3 suppliers, Count becomes 4 and the cursor
            // goes to row 3, Name column.
            suppliersDataGridView.CurrentCell = suppliersDataGridView.Rows[suppliers.Count - 1].Cells[0];
            suppliersDataGridView.Focus();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (suppliersDataGridView.CurrentRow != null)
            {
                // The grid is bound directly to the list, so a row's index is its list index.
                suppliers.RemoveAt(suppliersDataGridView.CurrentRow.Index);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // File.Create replaces any earlier file entirely.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (FileStream stream = File.Create(fileName))
            {
                serializer.Serialize(stream, suppliers);
            }
            // Setting DialogResult on a modal dialog closes it.
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// One supplier of suppliers.xml.
    /// </summary>
    public class Supplier
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Web { get; set; }
    }
}
