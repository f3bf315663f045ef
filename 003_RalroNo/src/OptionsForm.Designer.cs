using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalroNo
{
    partial class OptionsForm
    {
        IContainer components;
        ListView listView;
        ImageList imageList;
        ColumnHeader columnHeader;
        TabControl tabControl;
        TabPage paramsTabPage;
        TabPage centerTabPage;
        TabPage colorsTabPage;
        Core.CheckBox decimalsCheckBox;
        Label hboxLabel;
        Label vboxLabel;
        Label pLabel;
        Label pvLabel;
        Core.Spinner blpSpinner;
        Core.Spinner dblSpinner;
        Core.Spinner vboxSpinner;
        Core.Spinner hboxSpinner;
        Label quotesColorLabel;
        Label fedColorLabel;
        Label eyeColorLabel;
        Label boxColorLabel;
        Core.ColorSpinner boxColorSpinner;
        Core.ColorSpinner eyeColorSpinner;
        Core.ColorSpinner fedColorSpinner;
        Core.ColorSpinner quotesColorSpinner;
        Panel bottomPanel;
        SplitContainer splitContainer;
        Button cancelButton;
        Button okButton;
        Core.Spinner compConvSpinner;
        Label compConvLabel;
        GroupBox camerasGroupBox;
        ComboBox rearCameraComboBox;
        Core.Spinner markerDistHorzSpinner;
        Label markerDistHorzLabel;
        TabPage customizationTabPage;
        FontDialog fontDialog;
        Core.Spinner vepSpinner;
        Core.Spinner ipdSpinner;
        Label epLabel;
        Label ipdLabel;
        Label rearCameraLabel;
        Label frontCameraLabel;
        ComboBox frontCameraComboBox;
        Label drawingTransparencyLabel;
        Core.Spinner drawingTransparencySpinner;
        Core.CheckBox mirrorSmoothingCheckBox;
        Core.ColorSlider accuracySlider;
        GroupBox accuracyGroupBox;
        Label accuracyHighLabel;
        Label accuracyMediumLabel;
        Label accuracyLowLabel;
        GroupBox modeGroupBox;
        RadioButton mobileModeRadioButton;
        RadioButton desktopModeRadioButton;
        RadioButton tabletModeRadioButton;
        GroupBox logoGroupBox;
        Label orderLogoLabel;
        Button orderLogoButton;
        Label reportLogoLabel;
        Button reportLogoButton;
        ErrorProvider errorProvider;
        GroupBox miscGroupBox;
        TabPage storageTabPage;
        GroupBox binMarginGroupBox;
        Core.ColorSlider binMarginSlider;
        Label maxBinMarginLabel;
        Label midBinMarginLabel;
        Label minBinMarginLabel;
        Core.Spinner pupilStepSpinner;
        Label pupilStepLabel;
        Core.CheckBox startWithWindowsCheckBox;
        GroupBox abMapGroupBox;
        RadioButton abMapGrayscaleRadioButton;
        RadioButton abMapColorsRadioButton;
        Core.Spinner pantoSpinner;
        Label pantoLabel;
        Core.Spinner ztiltSpinner;
        Label ztiltLabel;
        Core.Spinner bvdSpinner;
        Label bvdLabel;
        Label custConnectionLabel;
        ComboBox custConnectionComboBox;
        Button shareButton;
        ListBox sharesListBox;
        Button unshareButton;
        Core.Spinner rvdSpinner;
        Label rvdLabel;
        Core.Spinner cbumpSpinner;
        Label cbumpLabel;
        GroupBox extrasGroupBox;
        Core.CheckBox showAllMapsCheckBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void ApplyControlResources(ComponentResourceManager resources, Control control, string name)
        {
            resources.ApplyResources(control, name);
            // Mono's ErrorProvider puts its icon window in the control's parent, which a TabControl refuses.
            if (control is TabPage)
                return;
            errorProvider.SetError(control, resources.GetString(name + ".Error"));
            errorProvider.SetIconAlignment(control, (ErrorIconAlignment)resources.GetObject(name + ".IconAlignment"));
            errorProvider.SetIconPadding(control, (int)resources.GetObject(name + ".IconPadding"));
        }

        void SetupLabel(ComponentResourceManager resources, Label label, string name)
        {
            ApplyControlResources(resources, label, name);
            label.Name = name;
        }

        void SetupSpinner(ComponentResourceManager resources, Core.Spinner spinner, string name, double increment, double maximum, double minimum, double position)
        {
            ApplyControlResources(resources, spinner, name);
            spinner.Increment = increment;
            spinner.Maximum = maximum;
            spinner.Minimum = minimum;
            spinner.Name = name;
            spinner.Position = position;
        }

        void SetupSliderCheckBox(ComponentResourceManager resources, Core.CheckBox checkBox, string name)
        {
            ApplyControlResources(resources, checkBox, name);
            checkBox.Appearance = Core.Appearance.Slider;
            checkBox.Name = name;
        }

        void SetupColorSpinner(ComponentResourceManager resources, Core.ColorSpinner spinner, string name, Color color, int colorRGB)
        {
            ApplyControlResources(resources, spinner, name);
            spinner.Name = name;
            spinner.SelectedColor = color;
            spinner.SelectedColorRGB = colorRGB;
        }

        void SetupGroupBox(ComponentResourceManager resources, GroupBox groupBox, string name, params Control[] children)
        {
            ApplyControlResources(resources, groupBox, name);
            foreach (Control child in children)
            {
                groupBox.Controls.Add(child);
            }
            groupBox.Name = name;
            groupBox.TabStop = false;
        }

        void SetupTabPage(ComponentResourceManager resources, TabPage page, string name, params Control[] children)
        {
            ApplyControlResources(resources, page, name);
            foreach (Control child in children)
            {
                page.Controls.Add(child);
            }
            page.Name = name;
            page.UseVisualStyleBackColor = true;
        }

        void SetupWorkingModeRadioButton(ComponentResourceManager resources, RadioButton radioButton, string name)
        {
            ApplyControlResources(resources, radioButton, name);
            radioButton.Name = name;
            radioButton.TabStop = true;
            radioButton.UseVisualStyleBackColor = true;
            radioButton.CheckedChanged += WorkingModeRadioButton_CheckedChanged;
        }

        void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(OptionsForm));
            splitContainer = new SplitContainer();
            listView = new ListView();
            columnHeader = new ColumnHeader();
            imageList = new ImageList(components);
            tabControl = new TabControl();
            paramsTabPage = new TabPage();
            accuracyGroupBox = new GroupBox();
            accuracyHighLabel = new Label();
            accuracyMediumLabel = new Label();
            accuracyLowLabel = new Label();
            accuracySlider = new Core.ColorSlider();
            miscGroupBox = new GroupBox();
            cbumpSpinner = new Core.Spinner();
            cbumpLabel = new Label();
            startWithWindowsCheckBox = new Core.CheckBox();
            pupilStepSpinner = new Core.Spinner();
            pupilStepLabel = new Label();
            mirrorSmoothingCheckBox = new Core.CheckBox();
            compConvSpinner = new Core.Spinner();
            compConvLabel = new Label();
            decimalsCheckBox = new Core.CheckBox();
            modeGroupBox = new GroupBox();
            mobileModeRadioButton = new RadioButton();
            desktopModeRadioButton = new RadioButton();
            tabletModeRadioButton = new RadioButton();
            camerasGroupBox = new GroupBox();
            frontCameraLabel = new Label();
            frontCameraComboBox = new ComboBox();
            rearCameraLabel = new Label();
            rearCameraComboBox = new ComboBox();
            binMarginGroupBox = new GroupBox();
            maxBinMarginLabel = new Label();
            midBinMarginLabel = new Label();
            minBinMarginLabel = new Label();
            binMarginSlider = new Core.ColorSlider();
            centerTabPage = new TabPage();
            rvdSpinner = new Core.Spinner();
            rvdLabel = new Label();
            bvdLabel = new Label();
            ztiltLabel = new Label();
            pantoLabel = new Label();
            epLabel = new Label();
            ipdLabel = new Label();
            markerDistHorzLabel = new Label();
            pvLabel = new Label();
            pLabel = new Label();
            vboxLabel = new Label();
            hboxLabel = new Label();
            bvdSpinner = new Core.Spinner();
            ztiltSpinner = new Core.Spinner();
            pantoSpinner = new Core.Spinner();
            vepSpinner = new Core.Spinner();
            ipdSpinner = new Core.Spinner();
            markerDistHorzSpinner = new Core.Spinner();
            blpSpinner = new Core.Spinner();
            dblSpinner = new Core.Spinner();
            vboxSpinner = new Core.Spinner();
            hboxSpinner = new Core.Spinner();
            colorsTabPage = new TabPage();
            abMapGroupBox = new GroupBox();
            abMapGrayscaleRadioButton = new RadioButton();
            abMapColorsRadioButton = new RadioButton();
            drawingTransparencyLabel = new Label();
            quotesColorLabel = new Label();
            fedColorLabel = new Label();
            eyeColorLabel = new Label();
            boxColorLabel = new Label();
            drawingTransparencySpinner = new Core.Spinner();
            quotesColorSpinner = new Core.ColorSpinner();
            fedColorSpinner = new Core.ColorSpinner();
            eyeColorSpinner = new Core.ColorSpinner();
            boxColorSpinner = new Core.ColorSpinner();
            customizationTabPage = new TabPage();
            extrasGroupBox = new GroupBox();
            showAllMapsCheckBox = new Core.CheckBox();
            logoGroupBox = new GroupBox();
            reportLogoLabel = new Label();
            reportLogoButton = new Button();
            orderLogoLabel = new Label();
            orderLogoButton = new Button();
            storageTabPage = new TabPage();
            unshareButton = new Button();
            sharesListBox = new ListBox();
            shareButton = new Button();
            custConnectionLabel = new Label();
            custConnectionComboBox = new ComboBox();
            bottomPanel = new Panel();
            okButton = new Button();
            cancelButton = new Button();
            fontDialog = new FontDialog();
            errorProvider = new ErrorProvider(components);
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            tabControl.SuspendLayout();
            paramsTabPage.SuspendLayout();
            accuracyGroupBox.SuspendLayout();
            miscGroupBox.SuspendLayout();
            modeGroupBox.SuspendLayout();
            camerasGroupBox.SuspendLayout();
            binMarginGroupBox.SuspendLayout();
            centerTabPage.SuspendLayout();
            colorsTabPage.SuspendLayout();
            abMapGroupBox.SuspendLayout();
            customizationTabPage.SuspendLayout();
            extrasGroupBox.SuspendLayout();
            logoGroupBox.SuspendLayout();
            storageTabPage.SuspendLayout();
            bottomPanel.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();

            // splitContainer
            ApplyControlResources(resources, splitContainer, "splitContainer");
            splitContainer.Name = "splitContainer";
            ApplyControlResources(resources, splitContainer.Panel1, "splitContainer.Panel1");
            splitContainer.Panel1.Controls.Add(listView);
            ApplyControlResources(resources, splitContainer.Panel2, "splitContainer.Panel2");
            splitContainer.Panel2.Controls.Add(tabControl);

            // listView
            ApplyControlResources(resources, listView, "listView");
            listView.Columns.AddRange(new ColumnHeader[] { columnHeader });
            listView.FullRowSelect = true;
            listView.HeaderStyle = ColumnHeaderStyle.None;
            listView.HideSelection = false;
            listView.Items.AddRange(new ListViewItem[]
            {
                (ListViewItem)resources.GetObject("listView.Items"),
                (ListViewItem)resources.GetObject("listView.Items1"),
                (ListViewItem)resources.GetObject("listView.Items2"),
                (ListViewItem)resources.GetObject("listView.Items3"),
                (ListViewItem)resources.GetObject("listView.Items4")
            });
            listView.LargeImageList = imageList;
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.Scrollable = false;
            listView.ShowGroups = false;
            listView.SmallImageList = imageList;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.SelectedIndexChanged += ListView_SelectedIndexChanged;
            resources.ApplyResources(columnHeader, "columnHeader");

            // imageList
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "Gear");
            imageList.Images.SetKeyName(1, "Centering");
            imageList.Images.SetKeyName(2, "Colors");
            imageList.Images.SetKeyName(3, "Custom");
            imageList.Images.SetKeyName(4, "Storage");

            // tabControl
            ApplyControlResources(resources, tabControl, "tabControl");
            tabControl.Controls.Add(paramsTabPage);
            tabControl.Controls.Add(centerTabPage);
            tabControl.Controls.Add(colorsTabPage);
            tabControl.Controls.Add(customizationTabPage);
            tabControl.Controls.Add(storageTabPage);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.SizeMode = TabSizeMode.Fixed;

            // paramsTabPage
            SetupTabPage(resources, paramsTabPage, "paramsTabPage",
                accuracyGroupBox, miscGroupBox, modeGroupBox, camerasGroupBox, binMarginGroupBox);

            // accuracyGroupBox
            SetupGroupBox(resources, accuracyGroupBox, "accuracyGroupBox",
                accuracyHighLabel, accuracyMediumLabel, accuracyLowLabel, accuracySlider);
            SetupLabel(resources, accuracyHighLabel, "accuracyHighLabel");
            SetupLabel(resources, accuracyMediumLabel, "accuracyMediumLabel");
            SetupLabel(resources, accuracyLowLabel, "accuracyLowLabel");
            ApplyControlResources(resources, accuracySlider, "accuracySlider");
            accuracySlider.BackColor = Color.Transparent;
            accuracySlider.LargeChange = 1u;
            accuracySlider.Maximum = 2;
            accuracySlider.Name = "accuracySlider";
            accuracySlider.SmallChange = 1u;
            accuracySlider.Value = 1;

            // miscGroupBox
            SetupGroupBox(resources, miscGroupBox, "miscGroupBox",
                cbumpSpinner, cbumpLabel, startWithWindowsCheckBox, pupilStepSpinner, pupilStepLabel,
                mirrorSmoothingCheckBox, compConvSpinner, compConvLabel, decimalsCheckBox);
            SetupSpinner(resources, cbumpSpinner, "cbumpSpinner", 1d, 10d, 0d, 0d);
            SetupLabel(resources, cbumpLabel, "cbumpLabel");
            SetupSliderCheckBox(resources, startWithWindowsCheckBox, "startWithWindowsCheckBox");
            SetupSpinner(resources, pupilStepSpinner, "pupilStepSpinner", 0.1, 0.5, 0.1, 0.5);
            SetupLabel(resources, pupilStepLabel, "pupilStepLabel");
            SetupSliderCheckBox(resources, mirrorSmoothingCheckBox, "mirrorSmoothingCheckBox");
            SetupSpinner(resources, compConvSpinner, "compConvSpinner", 0.1, 5d, 0d, 2d);
            SetupLabel(resources, compConvLabel, "compConvLabel");
            SetupSliderCheckBox(resources, decimalsCheckBox, "decimalsCheckBox");

            // modeGroupBox
            SetupGroupBox(resources, modeGroupBox, "modeGroupBox",
                mobileModeRadioButton, desktopModeRadioButton, tabletModeRadioButton);
            SetupWorkingModeRadioButton(resources, mobileModeRadioButton, "mobileModeRadioButton");
            SetupWorkingModeRadioButton(resources, desktopModeRadioButton, "desktopModeRadioButton");
            SetupWorkingModeRadioButton(resources, tabletModeRadioButton, "tabletModeRadioButton");

            // camerasGroupBox
            SetupGroupBox(resources, camerasGroupBox, "camerasGroupBox",
                frontCameraLabel, frontCameraComboBox, rearCameraLabel, rearCameraComboBox);
            SetupLabel(resources, frontCameraLabel, "frontCameraLabel");
            ApplyControlResources(resources, frontCameraComboBox, "frontCameraComboBox");
            frontCameraComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            frontCameraComboBox.FormattingEnabled = true;
            frontCameraComboBox.Name = "frontCameraComboBox";
            SetupLabel(resources, rearCameraLabel, "rearCameraLabel");
            ApplyControlResources(resources, rearCameraComboBox, "rearCameraComboBox");
            rearCameraComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            rearCameraComboBox.FormattingEnabled = true;
            rearCameraComboBox.Name = "rearCameraComboBox";

            // binMarginGroupBox
            SetupGroupBox(resources, binMarginGroupBox, "binMarginGroupBox",
                maxBinMarginLabel, midBinMarginLabel, minBinMarginLabel, binMarginSlider);
            SetupLabel(resources, maxBinMarginLabel, "maxBinMarginLabel");
            SetupLabel(resources, midBinMarginLabel, "midBinMarginLabel");
            SetupLabel(resources, minBinMarginLabel, "minBinMarginLabel");
            ApplyControlResources(resources, binMarginSlider, "binMarginSlider");
            binMarginSlider.BackColor = Color.Transparent;
            binMarginSlider.LargeChange = 1u;
            binMarginSlider.Maximum = 3;
            binMarginSlider.Minimum = 1;
            binMarginSlider.Name = "binMarginSlider";
            binMarginSlider.SmallChange = 1u;
            binMarginSlider.Value = 2;

            // centerTabPage
            SetupTabPage(resources, centerTabPage, "centerTabPage",
                rvdSpinner, rvdLabel, bvdLabel, ztiltLabel, pantoLabel, epLabel, ipdLabel,
                markerDistHorzLabel, pvLabel, pLabel, vboxLabel, hboxLabel, bvdSpinner, ztiltSpinner,
                pantoSpinner, vepSpinner, ipdSpinner, markerDistHorzSpinner, blpSpinner, dblSpinner,
                vboxSpinner, hboxSpinner);
            SetupSpinner(resources, rvdSpinner, "rvdSpinner", 1d, 100d, 0d, 14d);
            SetupLabel(resources, rvdLabel, "rvdLabel");
            SetupLabel(resources, bvdLabel, "bvdLabel");
            SetupLabel(resources, ztiltLabel, "ztiltLabel");
            SetupLabel(resources, pantoLabel, "pantoLabel");
            SetupLabel(resources, epLabel, "epLabel");
            SetupLabel(resources, ipdLabel, "ipdLabel");
            SetupLabel(resources, markerDistHorzLabel, "markerDistHorzLabel");
            SetupLabel(resources, pvLabel, "pvLabel");
            SetupLabel(resources, pLabel, "pLabel");
            SetupLabel(resources, vboxLabel, "vboxLabel");
            SetupLabel(resources, hboxLabel, "hboxLabel");
            SetupSpinner(resources, bvdSpinner, "bvdSpinner", 1d, 100d, 0d, 14d);
            SetupSpinner(resources, ztiltSpinner, "ztiltSpinner", 1d, 40d, 0d, 0d);
            SetupSpinner(resources, pantoSpinner, "pantoSpinner", 1d, 40d, 0d, 0d);
            SetupSpinner(resources, vepSpinner, "vepSpinner", 1d, 50d, 0d, 10d);
            SetupSpinner(resources, ipdSpinner, "ipdSpinner", 1d, 80d, 40d, 62d);
            SetupSpinner(resources, markerDistHorzSpinner, "markerDistHorzSpinner", 1d, 200d, 50d, 164d);
            SetupSpinner(resources, blpSpinner, "blpSpinner", 1d, 50d, 5d, 8d);
            SetupSpinner(resources, dblSpinner, "dblSpinner", 1d, 30d, 10d, 14d);
            SetupSpinner(resources, vboxSpinner, "vboxSpinner", 1d, 50d, 30d, 33d);
            SetupSpinner(resources, hboxSpinner, "hboxSpinner", 1d, 60d, 30d, 54d);

            // colorsTabPage
            SetupTabPage(resources, colorsTabPage, "colorsTabPage",
                abMapGroupBox, drawingTransparencyLabel, quotesColorLabel, fedColorLabel, eyeColorLabel,
                boxColorLabel, drawingTransparencySpinner, quotesColorSpinner, fedColorSpinner,
                eyeColorSpinner, boxColorSpinner);
            SetupGroupBox(resources, abMapGroupBox, "abMapGroupBox",
                abMapGrayscaleRadioButton, abMapColorsRadioButton);
            ApplyControlResources(resources, abMapGrayscaleRadioButton, "abMapGrayscaleRadioButton");
            abMapGrayscaleRadioButton.Name = "abMapGrayscaleRadioButton";
            abMapGrayscaleRadioButton.UseVisualStyleBackColor = true;
            ApplyControlResources(resources, abMapColorsRadioButton, "abMapColorsRadioButton");
            abMapColorsRadioButton.Name = "abMapColorsRadioButton";
            abMapColorsRadioButton.UseVisualStyleBackColor = true;
            SetupLabel(resources, drawingTransparencyLabel, "drawingTransparencyLabel");
            SetupLabel(resources, quotesColorLabel, "quotesColorLabel");
            SetupLabel(resources, fedColorLabel, "fedColorLabel");
            SetupLabel(resources, eyeColorLabel, "eyeColorLabel");
            SetupLabel(resources, boxColorLabel, "boxColorLabel");
            SetupSpinner(resources, drawingTransparencySpinner, "drawingTransparencySpinner", 10d, 100d, 10d, 50d);
            SetupColorSpinner(resources, quotesColorSpinner, "quotesColorSpinner", Color.White, -1);
            SetupColorSpinner(resources, fedColorSpinner, "fedColorSpinner", Color.Cyan, -16711681);
            SetupColorSpinner(resources, eyeColorSpinner, "eyeColorSpinner", Color.Yellow, -256);
            SetupColorSpinner(resources, boxColorSpinner, "boxColorSpinner", Color.Blue, -16776961);

            // customizationTabPage
            SetupTabPage(resources, customizationTabPage, "customizationTabPage",
                extrasGroupBox, logoGroupBox);
            SetupGroupBox(resources, extrasGroupBox, "extrasGroupBox", showAllMapsCheckBox);
            SetupSliderCheckBox(resources, showAllMapsCheckBox, "showAllMapsCheckBox");
            SetupGroupBox(resources, logoGroupBox, "logoGroupBox",
                reportLogoLabel, reportLogoButton, orderLogoLabel, orderLogoButton);
            SetupLabel(resources, reportLogoLabel, "reportLogoLabel");
            ApplyControlResources(resources, reportLogoButton, "reportLogoButton");
            reportLogoButton.Name = "reportLogoButton";
            reportLogoButton.UseVisualStyleBackColor = true;
            reportLogoButton.Click += ReportLogoButton_Click;
            SetupLabel(resources, orderLogoLabel, "orderLogoLabel");
            ApplyControlResources(resources, orderLogoButton, "orderLogoButton");
            orderLogoButton.Name = "orderLogoButton";
            orderLogoButton.UseVisualStyleBackColor = true;
            orderLogoButton.Click += OrderLogoButton_Click;

            // storageTabPage
            SetupTabPage(resources, storageTabPage, "storageTabPage",
                unshareButton, sharesListBox, shareButton, custConnectionLabel, custConnectionComboBox);
            ApplyControlResources(resources, unshareButton, "unshareButton");
            unshareButton.Image = Properties.Resources.Delete;
            unshareButton.Name = "unshareButton";
            unshareButton.UseVisualStyleBackColor = true;
            unshareButton.Click += UnshareButton_Click;
            ApplyControlResources(resources, sharesListBox, "sharesListBox");
            sharesListBox.FormattingEnabled = true;
            sharesListBox.Name = "sharesListBox";
            sharesListBox.SelectedIndexChanged += SharesListBox_SelectedIndexChanged;
            ApplyControlResources(resources, shareButton, "shareButton");
            shareButton.Image = Properties.Resources.Add;
            shareButton.Name = "shareButton";
            shareButton.UseVisualStyleBackColor = true;
            shareButton.Click += ShareButton_Click;
            SetupLabel(resources, custConnectionLabel, "custConnectionLabel");
            ApplyControlResources(resources, custConnectionComboBox, "custConnectionComboBox");
            custConnectionComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            custConnectionComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            custConnectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            custConnectionComboBox.FormattingEnabled = true;
            custConnectionComboBox.Name = "custConnectionComboBox";
            custConnectionComboBox.SelectedIndexChanged += CustConnectionComboBox_SelectedIndexChanged;

            // bottomPanel
            ApplyControlResources(resources, bottomPanel, "bottomPanel");
            bottomPanel.Controls.Add(okButton);
            bottomPanel.Controls.Add(cancelButton);
            bottomPanel.Name = "bottomPanel";
            ApplyControlResources(resources, okButton, "okButton");
            okButton.DialogResult = DialogResult.OK;
            okButton.Image = Properties.Resources.Accept2;
            okButton.Name = "okButton";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OkButton_Click;
            ApplyControlResources(resources, cancelButton, "cancelButton");
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Image = Properties.Resources.Close2;
            cancelButton.Name = "cancelButton";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += CancelButton_Click;

            fontDialog.ShowColor = true;
            errorProvider.ContainerControl = this;
            resources.ApplyResources(errorProvider, "errorProvider");

            // OptionsForm
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ControlBox = false;
            Controls.Add(splitContainer);
            Controls.Add(bottomPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OptionsForm";
            ShowInTaskbar = false;
            Load += Form_Load;

            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            paramsTabPage.ResumeLayout(false);
            accuracyGroupBox.ResumeLayout(false);
            accuracyGroupBox.PerformLayout();
            miscGroupBox.ResumeLayout(false);
            miscGroupBox.PerformLayout();
            modeGroupBox.ResumeLayout(false);
            modeGroupBox.PerformLayout();
            camerasGroupBox.ResumeLayout(false);
            camerasGroupBox.PerformLayout();
            binMarginGroupBox.ResumeLayout(false);
            binMarginGroupBox.PerformLayout();
            centerTabPage.ResumeLayout(false);
            centerTabPage.PerformLayout();
            colorsTabPage.ResumeLayout(false);
            colorsTabPage.PerformLayout();
            abMapGroupBox.ResumeLayout(false);
            abMapGroupBox.PerformLayout();
            customizationTabPage.ResumeLayout(false);
            extrasGroupBox.ResumeLayout(false);
            logoGroupBox.ResumeLayout(false);
            logoGroupBox.PerformLayout();
            storageTabPage.ResumeLayout(false);
            storageTabPage.PerformLayout();
            bottomPanel.ResumeLayout(false);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
