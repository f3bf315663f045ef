using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalroNo
{
    partial class EditCustForm
    {
        IContainer components;
        TextBox idTextBox;
        TextBox lastNameTextBox;
        TextBox firstNameTextBox;
        ComboBox genderComboBox;
        TextBox birthDateTextBox;
        TextBox docNumTextBox;
        TextBox professionTextBox;
        TextBox addressTextBox;
        TextBox cityTextBox;
        TextBox zipTextBox;
        TextBox stateTextBox;
        ComboBox countryComboBox;
        TextBox phoneTextBox;
        TextBox mobileTextBox;
        TextBox emailTextBox;
        Button okButton;
        Button cancelButton;
        ErrorProvider errorProvider;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts a caption and its field in one of the two columns; row counts from the top.
        /// </summary>
        void AddField(Control field, string name, string caption, int column, int row)
        {
            int left = 12 + column * 360, top = 14 + row * 32;
            var label = new Label { AutoSize = false, Location = new Point(left, top + 3), Size = new Size(110, 20), Text = caption };
            field.Location = new Point(left + 116, top);
            field.Size = new Size(220, 24);
            field.Name = name;
            field.TabIndex = column * 8 + row;
            Controls.Add(label);
            Controls.Add(field);
        }

        void InitializeComponent()
        {
            components = new Container();
            idTextBox = new TextBox();
            lastNameTextBox = new TextBox();
            firstNameTextBox = new TextBox();
            genderComboBox = new ComboBox();
            birthDateTextBox = new TextBox();
            docNumTextBox = new TextBox();
            professionTextBox = new TextBox();
            addressTextBox = new TextBox();
            cityTextBox = new TextBox();
            zipTextBox = new TextBox();
            stateTextBox = new TextBox();
            countryComboBox = new ComboBox();
            phoneTextBox = new TextBox();
            mobileTextBox = new TextBox();
            emailTextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            errorProvider = new ErrorProvider(components);
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();

            AddField(idTextBox, "idTextBox", "Number", 0, 0);
            AddField(lastNameTextBox, "lastNameTextBox", "Last name", 0, 1);
            AddField(firstNameTextBox, "firstNameTextBox", "First name", 0, 2);
            AddField(genderComboBox, "genderComboBox", "Gender", 0, 3);
            genderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            AddField(birthDateTextBox, "birthDateTextBox", "Date of birth", 0, 4);
            AddField(docNumTextBox, "docNumTextBox", "Document no.", 0, 5);
            AddField(professionTextBox, "professionTextBox", "Profession", 0, 6);
            AddField(addressTextBox, "addressTextBox", "Address", 1, 0);
            AddField(cityTextBox, "cityTextBox", "City", 1, 1);
            AddField(zipTextBox, "zipTextBox", "ZIP", 1, 2);
            AddField(stateTextBox, "stateTextBox", "State", 1, 3);
            AddField(countryComboBox, "countryComboBox", "Country", 1, 4);
            countryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            AddField(phoneTextBox, "phoneTextBox", "Phone", 1, 5);
            AddField(mobileTextBox, "mobileTextBox", "Mobile", 1, 6);
            AddField(emailTextBox, "emailTextBox", "E-mail", 1, 7);

            // okButton
            okButton.Location = new Point(504, 282);
            okButton.Name = "okButton";
            okButton.Size = new Size(94, 32);
            okButton.TabIndex = 16;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OkButton_Click;

            // cancelButton
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(602, 282);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(94, 32);
            cancelButton.TabIndex = 17;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;

            errorProvider.ContainerControl = this;

            // EditCustForm
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(716, 326);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditCustForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Customer";
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
