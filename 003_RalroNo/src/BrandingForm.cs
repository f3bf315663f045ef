/*
 * Edits the lens designs, marketing items, social links, colours and logo held by one
 * BrandingDataSource. Form_Load makes the data source and binds the master lists through
 * LoadLists. It then chains the detail binding sources to those masters and attaches the grids
 * last. The grids edit the data source's objects directly, and the CellBeginEdit handlers cancel
 * edits to identifying or read-only columns. The colour cells and the logo preview read the same
 * objects, so a change shows without reloading, and only Save or Export writes anything to disk.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CoreLib.Dialogs;
using CoreLib.Drawing;

namespace RalroNo
{
    /// <summary>
    /// The branding editor: lens categories and designs, the menu texts of the main screen and
    /// whether each item shows, the social network links, the screen colours and the logo. Save
    /// writes Data/branding.xml; Close leaves it as it was.
    /// </summary>
    public partial class BrandingForm : Form
    {
        /// <summary>
        /// Shared by every handler; after a successful Import the grids are rebound through
        /// LoadLists, since they may still hold the lists they were first given.
        /// </summary>
        private BrandingDataSource bds;

        public BrandingForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Read when the form loads, from the folder MyApp.AppFolder names at that moment.
            bds = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));
            // With this off, only the columns the form defines are shown, among them
            // foregroundColumn and backgroundColumn, whose indexes the colour handlers compare
            // against.
            customDataGridView.AutoGenerateColumns = false;
            LoadLists();
            // The detail lists follow the current row of their master list.
            modelsBindingSource.DataSource = categoriesBindingSource;
            modelsBindingSource.DataMember = "Models";
            subModelsBindingSource.DataSource = modelsBindingSource;
            subModelsBindingSource.DataMember = "SubModels";
            mktItemsBindingSource.DataSource = mktTypesBindingSource;
            mktItemsBindingSource.DataMember = "Items";
            // Bound once the lists are there, so the grids make their columns from the item types.
            categoriesDataGridView.DataSource = categoriesBindingSource;
            modelsDataGridView.DataSource = modelsBindingSource;
            subModelsDataGridView.DataSource = subModelsBindingSource;
            mktTypesDataGridView.DataSource = mktTypesBindingSource;
            mktItemsDataGridView.DataSource = mktItemsBindingSource;
        }

        /// <summary>
        /// Binds the grids and the logo to the document the data source holds now.
        /// </summary>
        private void LoadLists()
        {
            // Only the master binding sources get new data here; the model, sub-model and item
            // sources follow them through DataMember, so they pick up the new lists too.
            categoriesBindingSource.DataSource = bds.CategoriesList;
            mktTypesBindingSource.DataSource = bds.MarketingTypesList;
            socialDataGridView.DataSource = bds.SocialNetworksList;
            customDataGridView.DataSource = bds.Customizations.List;
            ShowLogo();
        }

        private void ShowLogo()
        {
            // Without stored logo bytes the built-in logo is shown; otherwise the stored bytes are
            // decoded into an image.
            logoPictureBox.Image = bds.Customizations.Logo == null
                ? Properties.Resources.BramelinDCLogo
                : Imaging.ConvertByteArrayToImage(bds.Customizations.Logo);
        }

        #region Lens designs

        private void AddCategoryButton_Click(object sender, EventArgs e)
        {
            // Making the last category current moves the models and sub-models grids to that
            // category's lists.
            bds.AddTypeRow();
            categoriesBindingSource.MoveLast();
        }

        private void AddModelButton_Click(object sender, EventArgs e)
        {
            // The data source gets the current category's index rather than the object;
            // BindingSource.Position is -1 when the list is empty.
            bds.AddModelRow(categoriesBindingSource.Position);
            modelsBindingSource.MoveLast();
        }

        private void AddSubModelButton_Click(object sender, EventArgs e)
        {
            // Both indexes are passed so the data source can find the design under its category.
            bds.AddSubModelRow(categoriesBindingSource.Position, modelsBindingSource.Position);
            subModelsBindingSource.MoveLast();
        }

        private void ModelsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // The sub-designs of a built-in (read-only) design are fixed.
            DesignModel model = modelsBindingSource.Current as DesignModel;
            // With no current design the grid is also read-only and the add button is disabled, so
            // a sub-design cannot be added without a parent design.
            subModelsDataGridView.ReadOnly = model == null || model.ReadOnly;
            addSubModelButton.Enabled = !subModelsDataGridView.ReadOnly;
        }

        /// <summary>
        /// A built-in design keeps its ID, calculator name and ranges; its display name and active
        /// flag can change.
        /// </summary>
        private void ModelsDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DesignModel model = (DesignModel)modelsDataGridView.Rows[e.RowIndex].DataBoundItem;
            string column = modelsDataGridView.Columns[e.ColumnIndex].DataPropertyName;
            // The ReadOnly column itself is never editable, so a built-in design cannot be made
            // editable from the grid; on a built-in design, editing any column other than
            // DisplayName or Active is cancelled.
            e.Cancel = column == "ReadOnly" || (model.ReadOnly && column != "DisplayName" && column != "Active");
        }

        #endregion

        #region Menu texts and social networks

        /// <summary>
        /// The main screen finds its items by ID, so only the text and the active flag change (the
        /// text only when the item is not read-only).
        /// </summary>
        private void MktItemsDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            MKTItem item = (MKTItem)mktItemsDataGridView.Rows[e.RowIndex].DataBoundItem;
            string column = mktItemsDataGridView.Columns[e.ColumnIndex].DataPropertyName;
            // For example, on a read-only item the Active cell can be edited but the Name cell is
            // refused; ID and ReadOnly are refused on every item.
            e.Cancel = column == "ID" || column == "ReadOnly" || (item.ReadOnly && column == "Name");
        }

        private void SocialDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string column = socialDataGridView.Columns[e.ColumnIndex].DataPropertyName;
            // The other columns of a social network row stay editable.
            e.Cancel = column == "ID" || column == "Name";
        }

        #endregion

        #region Colours and logo

        private static Color ToColor(BrandColor color)
        {
            // Alpha is carried over too, so a translucent stored colour keeps its transparency in
            // the preview.
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// The colour cells show their colour; the ID cell shows the text colour on the background.
        /// </summary>
        private void CustomDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs on every repaint of a cell, including the one InvalidateRow causes in
            // CellClick, so a picked colour shows at once.
            Customization customization = (Customization)customDataGridView.Rows[e.RowIndex].DataBoundItem;
            Color fore = ToColor(customization.Foreground);
            Color back = ToColor(customization.Background);
            if (e.ColumnIndex == foregroundColumn.Index)
            {
                // The selection colours are set to the same value, so a selected cell still shows
                // its colour instead of the selection highlight.
                e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = fore;
            }
            else if (e.ColumnIndex == backgroundColumn.Index)
            {
                e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = back;
            }
            else
            {
                e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = fore;
                e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = back;
            }
        }

        private void CustomDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row (RowIndex -1) or on any non-colour column does nothing.
            if (e.RowIndex < 0 || (e.ColumnIndex != foregroundColumn.Index && e.ColumnIndex != backgroundColumn.Index))
            {
                return;
            }
            Customization customization = (Customization)customDataGridView.Rows[e.RowIndex].DataBoundItem;
            BrandColor color = e.ColumnIndex == foregroundColumn.Index ? customization.Foreground : customization.Background;
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = ToColor(color);
                dialog.FullOpen = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The channels are written onto the BrandColor taken from the row, and the row
                    // is then repainted so CellFormatting draws the new colour.
                    color.A = dialog.Color.A;
                    color.R = dialog.Color.R;
                    color.G = dialog.Color.G;
                    color.B = dialog.Color.B;
                    customDataGridView.InvalidateRow(e.RowIndex);
                }
            }
        }

        private void LogoButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Kept as PNG, so the main screen can always read it back.
                    bds.Customizations.Logo = Imaging.ConvertImageToByteArray(Imaging.LoadFromFile(dialog.FileName), ImageFormat.Png);
                    ShowLogo();
                }
            }
        }

        private void DefaultLogoButton_Click(object sender, EventArgs e)
        {
            // Null makes ShowLogo fall back to the built-in logo; like every other edit, it
            // reaches the file only through Save.
            bds.Customizations.Logo = null;
            ShowLogo();
        }

        #endregion

        #region Import, export, save

        private void ImportButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "XML files|*.xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The imported branding replaces the one shown; Save keeps it.
                    if (bds.Import(dialog.FileName))
                    {
                        // Rebinds every grid and the logo, because the bindings still point at the
                        // lists shown before the import.
                        LoadLists();
                    }
                    else
                    {
                        MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
                    }
                }
            }
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "XML files|*.xml";
                dialog.FileName = "branding.xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Writes the edits as they are now, saved or not, to the chosen file.
                    if (bds.Export(dialog.FileName))
                    {
                        MessageDlg.Show(Properties.Resources.MsgSuccessExport, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
                    }
                }
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (bds.Save())
            {
                // Setting DialogResult closes the modal form; when saving fails the form stays
                // open with the edits kept.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
            }
        }

        #endregion
    }
}
