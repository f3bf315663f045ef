/*
 * Collects a right and left prescription, lens options and a design choice, and hands them over as
 * an RxFormEventArgs snapshot carried by one of two events. The constructor fills the combo boxes
 * from the branding categories, the materials list, the frame and blending enums and a generated
 * base-curve list. Choosing a category rebuilds the design list, choosing a design rebuilds the
 * sub-model list, and each step ends by re-checking whether Calculate may be enabled. The public
 * properties read and write the controls directly, so apart from CurrentJob the form keeps no
 * state of its own.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoreLib.Types;

namespace RalroNo
{
    /// <summary>
    /// The prescription and lens order: the lens design comes from branding.xml's categories and models, the material
    /// from materials.ini. Calculate asks for the lens calculation (RxCalculate), Apply saves the Rx into the measure
    /// without calculating (SaveMeasure); both close the form, which keeps its values for the next opening.
    /// </summary>
    public partial class RxForm : Form
    {
        /// <summary>
        /// The order of this array is the order of the frame type combo box items, so FTYP converts
        /// between index and enum value by position alone.
        /// </summary>
        private static readonly FrameTypeEnum[] frameTypes = (FrameTypeEnum[])Enum.GetValues(typeof(FrameTypeEnum));
        /// <summary>
        /// Index i of each LTLVL combo box holds the name of blendings[i], so Right_LTLVL and
        /// Left_LTLVL map by position the same way.
        /// </summary>
        private static readonly BlendingEnum[] blendings = (BlendingEnum[])Enum.GetValues(typeof(BlendingEnum));
        /// <summary>
        /// This is always item 0 of each base-curve list, and GetBase reads index 0 as null.
        /// </summary>
        private const string AutoBase = "Auto";

        public event EventHandler<RxFormEventArgs> RxCalculate;
        public event EventHandler<RxFormEventArgs> SaveMeasure;

        public RxForm()
        {
            InitializeComponent();

            // A data folder without branding.xml gets the built-in designs first.
            var bds = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));
            // The return value is ignored, and the call is made before CategoriesList is read.
            bds.BrandingFileExists();
            foreach (Categories category in bds.CategoriesList)
            {
                categoryComboBox.Items.Add(category);
                // Both lists hold the same Categories objects, so CustomLCAT can look up a
                // category by ID among customCategoryComboBox's items.
                customCategoryComboBox.Items.Add(category);
            }
            foreach (MaterialData material in new MaterialsDataSource().List)
                materialComboBox.Items.Add(material);
            foreach (FrameTypeEnum frameType in frameTypes)
                frameTypeComboBox.Items.Add(FrameDataSource.GetName(frameType));
            foreach (ComboBox comboBox in new[] { rightLTLVLComboBox, leftLTLVLComboBox })
            {
                foreach (BlendingEnum blending in blendings)
                    comboBox.Items.Add(BlendingDataSource.GetName(blending));
                // Selecting index 0 here means the blending getters never index the array with -1
                // before a value has been set.
                comboBox.SelectedIndex = 0;
            }
            foreach (ComboBox comboBox in new[] { rightMBASEComboBox, leftMBASEComboBox })
            {
                comboBox.Items.Add(AutoBase);
                // The loop starts at 0.5 and steps by 0.25 up to 10 inclusive, giving 39 curves
                // (0.50, 0.75, …, 10.00). That makes 40 items once Auto is counted. Because 0.25
                // is exact in binary, the sum reaches 10 without drift.
                for (double curve = 0.5; curve <= 10; curve += 0.25)
                    comboBox.Items.Add(curve.ToString("0.00", CultureInfo.InvariantCulture));
                comboBox.SelectedIndex = 0;
            }
            // Assigning through the setter gives frameTypeComboBox a valid index, so FTYP's getter
            // works before the user touches it.
            FTYP = FrameTypeEnum.Plastic;
            if (categoryComboBox.Items.Count > 0)
                categoryComboBox.SelectedIndex = 0;
            // This call is needed because with no categories no selection change runs, and
            // Calculate would otherwise keep its designer state.
            UpdateButtons();
        }

        /// <summary>
        /// No control backs this value; it is copied into JobNum of every event it sends.
        /// </summary>
        public int CurrentJob { get; set; }

        public double RightSPH { get => rightSPHSpinner.Position; set => rightSPHSpinner.Position = value; }
        public double LeftSPH { get => leftSPHSpinner.Position; set => leftSPHSpinner.Position = value; }
        public double RightCYL { get => rightCYLSpinner.Position; set => rightCYLSpinner.Position = value; }
        public double LeftCYL { get => leftCYLSpinner.Position; set => leftCYLSpinner.Position = value; }
        /// <summary>
        /// The spinner position is truncated by the cast, so 12.7 becomes 12; the prism axis
        /// properties below work the same way.
        /// </summary>
        public int RightAX { get => (int)rightAXSpinner.Position; set => rightAXSpinner.Position = value; }
        public int LeftAX { get => (int)leftAXSpinner.Position; set => leftAXSpinner.Position = value; }
        public double RightADD { get => rightADDSpinner.Position; set => rightADDSpinner.Position = value; }
        public double LeftADD { get => leftADDSpinner.Position; set => leftADDSpinner.Position = value; }
        public double RightPRVM { get => rightPRVMSpinner.Position; set => rightPRVMSpinner.Position = value; }
        public double LeftPRVM { get => leftPRVMSpinner.Position; set => leftPRVMSpinner.Position = value; }
        public int RightPRVA { get => (int)rightPRVASpinner.Position; set => rightPRVASpinner.Position = value; }
        public int LeftPRVA { get => (int)leftPRVASpinner.Position; set => leftPRVASpinner.Position = value; }

        /// <summary>
        /// The base curve asked for; null lets the designer choose it (Frnt).
        /// </summary>
        public double? RightMBASE { get => GetBase(rightMBASEComboBox); set => SetBase(rightMBASEComboBox, value); }
        public double? LeftMBASE { get => GetBase(leftMBASEComboBox); set => SetBase(leftMBASEComboBox, value); }

        /// <summary>
        /// The getter indexes by SelectedIndex, so a cleared selection (-1) would throw. The setter
        /// uses Array.IndexOf, which gives -1 for a value that is not in the array and so clears
        /// the selection.
        /// </summary>
        public BlendingEnum Right_LTLVL { get => blendings[rightLTLVLComboBox.SelectedIndex]; set => rightLTLVLComboBox.SelectedIndex = Array.IndexOf(blendings, value); }
        public BlendingEnum Left_LTLVL { get => blendings[leftLTLVLComboBox.SelectedIndex]; set => leftLTLVLComboBox.SelectedIndex = Array.IndexOf(blendings, value); }
        public int Right_LTDIA { get => (int)rightLTDIASpinner.Position; set => rightLTDIASpinner.Position = value; }
        public int Left_LTDIA { get => (int)leftLTDIASpinner.Position; set => leftLTDIASpinner.Position = value; }
        public int Right_LTWIDTH { get => (int)rightLTWIDTHSpinner.Position; set => rightLTWIDTHSpinner.Position = value; }
        public int Left_LTWIDTH { get => (int)leftLTWIDTHSpinner.Position; set => leftLTWIDTHSpinner.Position = value; }
        public bool Right_LTFRAME { get => rightLTFRAMECheckBox.Checked; set => rightLTFRAMECheckBox.Checked = value; }
        public bool Left_LTFRAME { get => leftLTFRAMECheckBox.Checked; set => leftLTFRAMECheckBox.Checked = value; }

        /// <summary>
        /// The chosen design's ID (LDID): the sub-model's when the model has sub-models, else the model's. Setting
        /// it selects the category, model and sub-model holding that ID.
        /// </summary>
        public string ID
        {
            get
            {
                // A selected sub-model wins over its model. The design handler clears
                // subModelComboBox on every design change, so no sub-model from an earlier design
                // can be left here.
                if (subModelComboBox.SelectedItem is SubModel subModel)
                    return subModel.ID;
                return (designComboBox.SelectedItem as DesignModel)?.ID;
            }
            set
            {
                // Inactive models are searched as well, although the category handler lists only
                // active ones. The category is set before the model because selecting a category
                // rebuilds the design list. If no ID matches, the current selection is kept.
                foreach (Categories category in categoryComboBox.Items)
                {
                    foreach (DesignModel model in category.Models)
                    {
                        // A model whose SubModels is null yields null here rather than throwing.
                        var subModel = model.SubModels?.FirstOrDefault(s => s.ID == value);
                        // A model's own ID counts only when it has no sub-models, which mirrors
                        // the getter. The first match in category order wins.
                        if (subModel != null || ((model.SubModels == null || model.SubModels.Count == 0) && model.ID == value))
                        {
                            categoryComboBox.SelectedItem = category;
                            designComboBox.SelectedItem = model;
                            if (subModel != null)
                                subModelComboBox.SelectedItem = subModel;
                            return;
                        }
                    }
                }
            }
        }

        public string CustomLCAT
        {
            get => (customCategoryComboBox.SelectedItem as Categories)?.ID;
            // An unknown or null ID makes FirstOrDefault return null, which clears the selection.
            set => customCategoryComboBox.SelectedItem = customCategoryComboBox.Items.Cast<Categories>().FirstOrDefault(c => c.ID == value);
        }

        public string CustomLNAM { get => customNameTextBox.Text; set => customNameTextBox.Text = value; }

        public MaterialData? Material
        {
            // A SelectedIndex of -1 gives null, so the SelectedItem cast is never applied to an
            // empty selection.
            get => materialComboBox.SelectedIndex >= 0 ? (MaterialData)materialComboBox.SelectedItem : (MaterialData?)null;
            // The match is made by Name, so a MaterialData built elsewhere with the same Name
            // selects the listed entry. An unknown name gives -1 from FindIndex and clears the
            // selection.
            set => materialComboBox.SelectedIndex = value.HasValue ? materialComboBox.Items.Cast<MaterialData>().ToList().FindIndex(m => m.Name == value.Value.Name) : -1;
        }

        public FrameTypeEnum FTYP { get => frameTypes[frameTypeComboBox.SelectedIndex]; set => frameTypeComboBox.SelectedIndex = Array.IndexOf(frameTypes, value); }
        public bool PTOK { get => thinningCheckBox.Checked; set => thinningCheckBox.Checked = value; }
        public bool OCR { get => wearFitCheckBox.Checked; set => wearFitCheckBox.Checked = value; }
        public string HardCoating { get => hardCoatingTextBox.Text; set => hardCoatingTextBox.Text = value; }
        public string AntiReflex { get => antiReflexTextBox.Text; set => antiReflexTextBox.Text = value; }
        public string Colors { get => colorsTextBox.Text; set => colorsTextBox.Text = value; }
        public string PhotoChromatic { get => photoChromaticTextBox.Text; set => photoChromaticTextBox.Text = value; }
        public string Polarized { get => polarizedTextBox.Text; set => polarizedTextBox.Text = value; }
        public string Others1 { get => others1TextBox.Text; set => others1TextBox.Text = value; }
        public string Others2 { get => others2TextBox.Text; set => others2TextBox.Text = value; }
        public string Description { get => descriptionTextBox.Text; set => descriptionTextBox.Text = value; }
        public string Doctor { get => doctorTextBox.Text; set => doctorTextBox.Text = value; }

        private void CategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            designComboBox.Items.Clear();
            if (categoryComboBox.SelectedItem is Categories category)
            {
                // Only models marked Active are offered, in the order the category lists them.
                foreach (DesignModel model in category.Models.Where(m => m.Active))
                    designComboBox.Items.Add(model);
            }
            // When the design list is empty no index change happens. The design handler is
            // therefore called directly, so it can clear the sub-models and refresh the buttons.
            if (designComboBox.Items.Count > 0)
                designComboBox.SelectedIndex = 0;
            else
                DesignComboBox_SelectedIndexChanged(sender, e);
        }

        private void DesignComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            subModelComboBox.Items.Clear();
            if (designComboBox.SelectedItem is DesignModel model && model.SubModels != null)
            {
                foreach (SubModel subModel in model.SubModels)
                    subModelComboBox.Items.Add(subModel);
            }
            // The sub-model box is disabled whenever the chosen design has no sub-models, and also
            // when no design is chosen.
            subModelComboBox.Enabled = subModelComboBox.Items.Count > 0;
            if (subModelComboBox.Enabled)
                subModelComboBox.SelectedIndex = 0;
            UpdateButtons();
        }

        private void Selection_Changed(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void CustomNameTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Only a design of the list in a known material can be calculated; a custom lens is applied as it is.
        /// </summary>
        private void UpdateButtons()
        {
            // Example: with a design and a material chosen, typing any non-blank custom name
            // disables Calculate. Apply is not touched here and stays usable.
            calculateButton.Enabled = designComboBox.SelectedItem != null && materialComboBox.SelectedIndex >= 0 && string.IsNullOrWhiteSpace(CustomLNAM);
        }

        private void CalculateButton_Click(object sender, EventArgs e)
        {
            // The arguments are read from the controls before the form hides. The event is raised
            // last, so its handler sees a complete snapshot.
            var args = CreateEventArgs();
            HideAnswering();
            RxCalculate?.Invoke(this, args);
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            var args = CreateEventArgs();
            HideAnswering();
            SaveMeasure?.Invoke(this, args);
        }

        /// <summary>
        /// Hides the form before its event is handled, so the measuring screen works in front.
        /// </summary>
        private void HideAnswering()
        {
            // When the form is shown with ShowDialog, setting DialogResult also ends the modal
            // loop; Hide covers a form shown without it.
            DialogResult = DialogResult.OK;
            Hide();
        }

        private RxFormEventArgs CreateEventArgs()
        {
            var category = categoryComboBox.SelectedItem as Categories;
            var model = designComboBox.SelectedItem as DesignModel;
            var subModel = subModelComboBox.SelectedItem as SubModel;
            var material = Material;
            return new RxFormEventArgs
            {
                JobNum = CurrentJob,
                Material1 = material?.Name,
                Material1DisplayName = material?.DisplayName,
                // A sub-model's value (the corridor length) ends the lens name.
                LNAM = model == null ? null : model.Name + subModel?.Value,
                LDNAM = model?.DisplayName,
                LDID = ID,
                LensType = category?.Name,
                RightSPH = RightSPH,
                LeftSPH = LeftSPH,
                RightCYL = RightCYL,
                LeftCYL = LeftCYL,
                RightAX = RightAX,
                LeftAX = LeftAX,
                RightADD = RightADD,
                LeftADD = LeftADD,
                RightPRVM = RightPRVM,
                LeftPRVM = LeftPRVM,
                RightPRVA = RightPRVA,
                LeftPRVA = LeftPRVA,
                RightMBASE = RightMBASE,
                LeftMBASE = LeftMBASE,
                FrameType = FTYP,
                Thinning = PTOK,
                WearFit = OCR,
                Right_LTLVL = Right_LTLVL,
                Left_LTLVL = Left_LTLVL,
                Right_LTDIA = Right_LTDIA,
                Left_LTDIA = Left_LTDIA,
                Right_LTWIDTH = Right_LTWIDTH,
                Left_LTWIDTH = Left_LTWIDTH,
                Right_LTFRAME = Right_LTFRAME,
                Left_LTFRAME = Left_LTFRAME,
                AMin = model?.AMin,
                AStep = model?.AStep
            };
        }

        private static double? GetBase(ComboBox comboBox)
        {
            // Every item after Auto was written with the "0.00" invariant format, so parsing with
            // the invariant culture round-trips it. For example, "2.25" gives 2.25 whatever the
            // system's decimal separator.
            return comboBox.SelectedIndex > 0 ? double.Parse((string)comboBox.SelectedItem, CultureInfo.InvariantCulture) : (double?)null;
        }

        /// <summary>
        /// A curve that is not in the list is added to it.
        /// </summary>
        private static void SetBase(ComboBox comboBox, double? value)
        {
            if (!value.HasValue)
            {
                comboBox.SelectedIndex = 0;
                return;
            }
            // Example: 2.3 becomes "2.30", which is not a quarter step, so it is appended after
            // "10.00". It stays in the list for later openings, and the list is no longer sorted.
            var text = value.Value.ToString("0.00", CultureInfo.InvariantCulture);
            if (!comboBox.Items.Contains(text))
                comboBox.Items.Add(text);
            comboBox.SelectedItem = text;
        }
    }

    /// <summary>
    /// Carries a copy of the form's values taken when a button is clicked. MBASE null means Auto
    /// was chosen, and AMin and AStep are null when no design model is selected.
    /// </summary>
    public class RxFormEventArgs : EventArgs
    {
        public int JobNum { get; set; }
        public string Material1 { get; set; }
        public string Material1DisplayName { get; set; }
        public string LNAM { get; set; }
        public string LDNAM { get; set; }
        public string LDID { get; set; }
        public string LensType { get; set; }
        public double RightSPH { get; set; }
        public double LeftSPH { get; set; }
        public double RightCYL { get; set; }
        public double LeftCYL { get; set; }
        public int RightAX { get; set; }
        public int LeftAX { get; set; }
        public double RightADD { get; set; }
        public double LeftADD { get; set; }
        public double RightPRVM { get; set; }
        public double LeftPRVM { get; set; }
        public int RightPRVA { get; set; }
        public int LeftPRVA { get; set; }
        public double? RightMBASE { get; set; }
        public double? LeftMBASE { get; set; }
        public FrameTypeEnum FrameType { get; set; }
        public bool Thinning { get; set; }
        public bool WearFit { get; set; }
        public BlendingEnum Right_LTLVL { get; set; }
        public BlendingEnum Left_LTLVL { get; set; }
        public int Right_LTDIA { get; set; }
        public int Left_LTDIA { get; set; }
        public int Right_LTWIDTH { get; set; }
        public int Left_LTWIDTH { get; set; }
        public bool Right_LTFRAME { get; set; }
        public bool Left_LTFRAME { get; set; }
        public double? AMin { get; set; }
        public double? AStep { get; set; }
    }
}
