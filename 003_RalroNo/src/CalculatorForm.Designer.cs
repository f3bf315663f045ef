using RalroNo.Properties;

namespace RalroNo
{
	partial class CalculatorForm
	{
		private System.Windows.Forms.Button closeButton;
		System.ComponentModel.IContainer components;
		System.Windows.Forms.Button calculateButton;
		System.Windows.Forms.TabControl tabControl;
		System.Windows.Forms.TabPage xcTabPage;
		System.Windows.Forms.Panel bottomPanel;
		System.Windows.Forms.RadioButton negCYLRadioButton;
		System.Windows.Forms.RadioButton posCYLRadioButton;
		System.Windows.Forms.Label ax0Label;
		System.Windows.Forms.Label cyl0Label;
		System.Windows.Forms.Label sph0Label;
		System.Windows.Forms.TextBox sph1TextBox;
		System.Windows.Forms.TextBox cyl1TextBox;
		System.Windows.Forms.TextBox ax1TextBox;
		System.Windows.Forms.Label sph0TitleLabel;
		System.Windows.Forms.Label cyl0TitleLabel;
		System.Windows.Forms.Label ax0TitleLabel;
		System.Windows.Forms.TextBox sph0TextBox;
		System.Windows.Forms.TextBox cyl0TextBox;
		System.Windows.Forms.TextBox ax0TextBox;
		System.Windows.Forms.TabPage invTabPage;
		System.Windows.Forms.Label sph1TitleLabel;
		System.Windows.Forms.Label cyl1TitleLabel;
		System.Windows.Forms.Label ax1TitleLabel;
		System.Windows.Forms.TextBox sph2TextBox;
		System.Windows.Forms.TextBox cyl2TextBox;
		System.Windows.Forms.TextBox ax2TextBox;
		System.Windows.Forms.TabPage vdcTabPage;
		System.Windows.Forms.Label cyl2Label;
		System.Windows.Forms.Label sph2Label;
		System.Windows.Forms.Label bvdTitleLabel;
		System.Windows.Forms.Label rvdTitleLabel;
		System.Windows.Forms.Label sph2TitleLabel;
		System.Windows.Forms.Label cyl2TitleLabel;
		System.Windows.Forms.TextBox sph3TextBox;
		System.Windows.Forms.TextBox cyl3TextBox;
		System.Windows.Forms.TextBox bvdTextBox;
		System.Windows.Forms.TextBox rvdTextBox;
		System.Windows.Forms.Label ax1Label;
		System.Windows.Forms.Label cyl1Label;
		System.Windows.Forms.Label sph1Label;
		System.Windows.Forms.TabPage orPage;
		System.Windows.Forms.Label addLabel;
		System.Windows.Forms.TextBox addTextBox;
		System.Windows.Forms.TabPage prvTabPage;
		System.Windows.Forms.Label rightPXLabel;
		System.Windows.Forms.Label rightPYLabel;
		System.Windows.Forms.TextBox rightPXTextBox;
		System.Windows.Forms.TextBox rightPYTextBox;
		System.Windows.Forms.ComboBox rightPXComboBox;
		System.Windows.Forms.ComboBox rightPYComboBox;
		System.Windows.Forms.Label rightPRVLabel;
		System.Windows.Forms.Label leftPRVLabel;
		System.Windows.Forms.TextBox leftPXTextBox;
		System.Windows.Forms.ComboBox leftPYComboBox;
		System.Windows.Forms.TextBox leftPYTextBox;
		System.Windows.Forms.ComboBox leftPXComboBox;
		System.Windows.Forms.TextBox leftPRVATextBox;
		System.Windows.Forms.TextBox leftPRVMTextBox;
		System.Windows.Forms.TextBox rightPRVATextBox;
		System.Windows.Forms.TextBox rightPRVMTextBox;
		System.Windows.Forms.Label prvaLabel;
		System.Windows.Forms.Label prvmLabel;
		System.Windows.Forms.Label pyDirLabel;
		System.Windows.Forms.Label pxDirLabel;
		System.Windows.Forms.Label sph3Label;
		System.Windows.Forms.Label cyl3Label;
		System.Windows.Forms.Label ax3Label;
		System.Windows.Forms.TextBox sph4TextBox;
		System.Windows.Forms.TextBox cyl4TextBox;
		System.Windows.Forms.TextBox ax4TextBox;
		System.Windows.Forms.PictureBox ocPictureBox;
		System.Windows.Forms.PictureBox oePictureBox;
		Core.TransparentLabel irpTitleLabel;
		Core.TransparentLabel nrpTitleLabel;
		System.Windows.Forms.GroupBox ocGroupBox;
		System.Windows.Forms.RadioButton ofrRadioButton;
		System.Windows.Forms.RadioButton ofmRadioButton;
		System.Windows.Forms.RadioButton oflRadioButton;
		System.Windows.Forms.RadioButton ofdRadioButton;
		System.Windows.Forms.RadioButton ofcRadioButton;
		Core.TransparentLabel irpLabel;
		Core.TransparentLabel drpLabel;
		Core.TransparentLabel cyl4Label;
		Core.TransparentLabel cyl5Label;

		/// <summary>
		/// Dispose the object.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialize the component.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculatorForm));
			this.closeButton = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.xcTabPage = new System.Windows.Forms.TabPage();
			this.negCYLRadioButton = new System.Windows.Forms.RadioButton();
			this.posCYLRadioButton = new System.Windows.Forms.RadioButton();
			this.ax0Label = new System.Windows.Forms.Label();
			this.cyl0Label = new System.Windows.Forms.Label();
			this.sph0Label = new System.Windows.Forms.Label();
			this.sph1TextBox = new System.Windows.Forms.TextBox();
			this.cyl1TextBox = new System.Windows.Forms.TextBox();
			this.ax1TextBox = new System.Windows.Forms.TextBox();
			this.sph0TitleLabel = new System.Windows.Forms.Label();
			this.cyl0TitleLabel = new System.Windows.Forms.Label();
			this.ax0TitleLabel = new System.Windows.Forms.Label();
			this.sph0TextBox = new System.Windows.Forms.TextBox();
			this.cyl0TextBox = new System.Windows.Forms.TextBox();
			this.ax0TextBox = new System.Windows.Forms.TextBox();
			this.invTabPage = new System.Windows.Forms.TabPage();
			this.ax1Label = new System.Windows.Forms.Label();
			this.cyl1Label = new System.Windows.Forms.Label();
			this.sph1Label = new System.Windows.Forms.Label();
			this.sph1TitleLabel = new System.Windows.Forms.Label();
			this.cyl1TitleLabel = new System.Windows.Forms.Label();
			this.ax1TitleLabel = new System.Windows.Forms.Label();
			this.sph2TextBox = new System.Windows.Forms.TextBox();
			this.cyl2TextBox = new System.Windows.Forms.TextBox();
			this.ax2TextBox = new System.Windows.Forms.TextBox();
			this.vdcTabPage = new System.Windows.Forms.TabPage();
			this.cyl2Label = new System.Windows.Forms.Label();
			this.sph2Label = new System.Windows.Forms.Label();
			this.bvdTitleLabel = new System.Windows.Forms.Label();
			this.rvdTitleLabel = new System.Windows.Forms.Label();
			this.sph2TitleLabel = new System.Windows.Forms.Label();
			this.cyl2TitleLabel = new System.Windows.Forms.Label();
			this.sph3TextBox = new System.Windows.Forms.TextBox();
			this.cyl3TextBox = new System.Windows.Forms.TextBox();
			this.bvdTextBox = new System.Windows.Forms.TextBox();
			this.rvdTextBox = new System.Windows.Forms.TextBox();
			this.orPage = new System.Windows.Forms.TabPage();
			this.cyl5Label = new Core.TransparentLabel();
			this.drpLabel = new Core.TransparentLabel();
			this.nrpTitleLabel = new Core.TransparentLabel();
			this.irpTitleLabel = new Core.TransparentLabel();
			this.cyl4Label = new Core.TransparentLabel();
			this.irpLabel = new Core.TransparentLabel();
			this.ocGroupBox = new System.Windows.Forms.GroupBox();
			this.ofrRadioButton = new System.Windows.Forms.RadioButton();
			this.ofmRadioButton = new System.Windows.Forms.RadioButton();
			this.oflRadioButton = new System.Windows.Forms.RadioButton();
			this.ofdRadioButton = new System.Windows.Forms.RadioButton();
			this.ofcRadioButton = new System.Windows.Forms.RadioButton();
			this.ocPictureBox = new System.Windows.Forms.PictureBox();
			this.sph3Label = new System.Windows.Forms.Label();
			this.cyl3Label = new System.Windows.Forms.Label();
			this.ax3Label = new System.Windows.Forms.Label();
			this.sph4TextBox = new System.Windows.Forms.TextBox();
			this.cyl4TextBox = new System.Windows.Forms.TextBox();
			this.ax4TextBox = new System.Windows.Forms.TextBox();
			this.addLabel = new System.Windows.Forms.Label();
			this.addTextBox = new System.Windows.Forms.TextBox();
			this.oePictureBox = new System.Windows.Forms.PictureBox();
			this.prvTabPage = new System.Windows.Forms.TabPage();
			this.pyDirLabel = new System.Windows.Forms.Label();
			this.pxDirLabel = new System.Windows.Forms.Label();
			this.rightPYLabel = new System.Windows.Forms.Label();
			this.rightPXLabel = new System.Windows.Forms.Label();
			this.leftPRVATextBox = new System.Windows.Forms.TextBox();
			this.leftPRVMTextBox = new System.Windows.Forms.TextBox();
			this.rightPRVATextBox = new System.Windows.Forms.TextBox();
			this.rightPRVMTextBox = new System.Windows.Forms.TextBox();
			this.prvaLabel = new System.Windows.Forms.Label();
			this.prvmLabel = new System.Windows.Forms.Label();
			this.leftPYComboBox = new System.Windows.Forms.ComboBox();
			this.leftPYTextBox = new System.Windows.Forms.TextBox();
			this.leftPXComboBox = new System.Windows.Forms.ComboBox();
			this.leftPXTextBox = new System.Windows.Forms.TextBox();
			this.leftPRVLabel = new System.Windows.Forms.Label();
			this.rightPRVLabel = new System.Windows.Forms.Label();
			this.rightPYComboBox = new System.Windows.Forms.ComboBox();
			this.rightPXComboBox = new System.Windows.Forms.ComboBox();
			this.rightPXTextBox = new System.Windows.Forms.TextBox();
			this.rightPYTextBox = new System.Windows.Forms.TextBox();
			this.calculateButton = new System.Windows.Forms.Button();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.tabControl.SuspendLayout();
			this.xcTabPage.SuspendLayout();
			this.invTabPage.SuspendLayout();
			this.vdcTabPage.SuspendLayout();
			this.orPage.SuspendLayout();
			this.ocGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ocPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.oePictureBox)).BeginInit();
			this.prvTabPage.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.BackColor = System.Drawing.Color.Transparent;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Image = global::RalroNo.Properties.Resources.Close3;
			this.closeButton.Name = "closeButton";
			this.closeButton.UseVisualStyleBackColor = false;
			this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Controls.Add(this.xcTabPage);
			this.tabControl.Controls.Add(this.invTabPage);
			this.tabControl.Controls.Add(this.vdcTabPage);
			this.tabControl.Controls.Add(this.orPage);
			this.tabControl.Controls.Add(this.prvTabPage);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			// 
			// xcTabPage
			// 
			resources.ApplyResources(this.xcTabPage, "xcTabPage");
			this.xcTabPage.BackColor = System.Drawing.SystemColors.Window;
			this.xcTabPage.Controls.Add(this.negCYLRadioButton);
			this.xcTabPage.Controls.Add(this.posCYLRadioButton);
			this.xcTabPage.Controls.Add(this.ax0Label);
			this.xcTabPage.Controls.Add(this.cyl0Label);
			this.xcTabPage.Controls.Add(this.sph0Label);
			this.xcTabPage.Controls.Add(this.sph1TextBox);
			this.xcTabPage.Controls.Add(this.cyl1TextBox);
			this.xcTabPage.Controls.Add(this.ax1TextBox);
			this.xcTabPage.Controls.Add(this.sph0TitleLabel);
			this.xcTabPage.Controls.Add(this.cyl0TitleLabel);
			this.xcTabPage.Controls.Add(this.ax0TitleLabel);
			this.xcTabPage.Controls.Add(this.sph0TextBox);
			this.xcTabPage.Controls.Add(this.cyl0TextBox);
			this.xcTabPage.Controls.Add(this.ax0TextBox);
			this.xcTabPage.Name = "xcTabPage";
			// 
			// negCYLRadioButton
			// 
			resources.ApplyResources(this.negCYLRadioButton, "negCYLRadioButton");
			this.negCYLRadioButton.Checked = true;
			this.negCYLRadioButton.Name = "negCYLRadioButton";
			this.negCYLRadioButton.TabStop = true;
			this.negCYLRadioButton.UseVisualStyleBackColor = true;
			// 
			// posCYLRadioButton
			// 
			resources.ApplyResources(this.posCYLRadioButton, "posCYLRadioButton");
			this.posCYLRadioButton.Name = "posCYLRadioButton";
			this.posCYLRadioButton.UseVisualStyleBackColor = true;
			// 
			// ax0Label
			// 
			resources.ApplyResources(this.ax0Label, "ax0Label");
			this.ax0Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ax0Label.Name = "ax0Label";
			// 
			// cyl0Label
			// 
			resources.ApplyResources(this.cyl0Label, "cyl0Label");
			this.cyl0Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.cyl0Label.Name = "cyl0Label";
			// 
			// sph0Label
			// 
			resources.ApplyResources(this.sph0Label, "sph0Label");
			this.sph0Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.sph0Label.Name = "sph0Label";
			// 
			// sph1TextBox
			// 
			resources.ApplyResources(this.sph1TextBox, "sph1TextBox");
			this.sph1TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.sph1TextBox.Name = "sph1TextBox";
			this.sph1TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.sph1TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.sph1TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.sph1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.sph1TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.sph1TextBox.Validated += new System.EventHandler(this.SPHTextBox_Validated);
			// 
			// cyl1TextBox
			// 
			resources.ApplyResources(this.cyl1TextBox, "cyl1TextBox");
			this.cyl1TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.cyl1TextBox.Name = "cyl1TextBox";
			this.cyl1TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.cyl1TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.cyl1TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.cyl1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.cyl1TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.cyl1TextBox.Validated += new System.EventHandler(this.CYLTextBox_Validated);
			// 
			// ax1TextBox
			// 
			resources.ApplyResources(this.ax1TextBox, "ax1TextBox");
			this.ax1TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.ax1TextBox.Name = "ax1TextBox";
			this.ax1TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.ax1TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.ax1TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.ax1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AXTextBox_KeyPress);
			this.ax1TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.ax1TextBox.Validated += new System.EventHandler(this.AXTextBox_Validated);
			// 
			// sph0TitleLabel
			// 
			resources.ApplyResources(this.sph0TitleLabel, "sph0TitleLabel");
			this.sph0TitleLabel.Name = "sph0TitleLabel";
			// 
			// cyl0TitleLabel
			// 
			resources.ApplyResources(this.cyl0TitleLabel, "cyl0TitleLabel");
			this.cyl0TitleLabel.Name = "cyl0TitleLabel";
			// 
			// ax0TitleLabel
			// 
			resources.ApplyResources(this.ax0TitleLabel, "ax0TitleLabel");
			this.ax0TitleLabel.Name = "ax0TitleLabel";
			// 
			// sph0TextBox
			// 
			resources.ApplyResources(this.sph0TextBox, "sph0TextBox");
			this.sph0TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.sph0TextBox.Name = "sph0TextBox";
			this.sph0TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.sph0TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.sph0TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.sph0TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.sph0TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.sph0TextBox.Validated += new System.EventHandler(this.SPHTextBox_Validated);
			// 
			// cyl0TextBox
			// 
			resources.ApplyResources(this.cyl0TextBox, "cyl0TextBox");
			this.cyl0TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.cyl0TextBox.Name = "cyl0TextBox";
			this.cyl0TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.cyl0TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.cyl0TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.cyl0TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.cyl0TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.cyl0TextBox.Validated += new System.EventHandler(this.CYLTextBox_Validated);
			// 
			// ax0TextBox
			// 
			resources.ApplyResources(this.ax0TextBox, "ax0TextBox");
			this.ax0TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.ax0TextBox.Name = "ax0TextBox";
			this.ax0TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.ax0TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.ax0TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.ax0TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AXTextBox_KeyPress);
			this.ax0TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.ax0TextBox.Validated += new System.EventHandler(this.AXTextBox_Validated);
			// 
			// invTabPage
			// 
			resources.ApplyResources(this.invTabPage, "invTabPage");
			this.invTabPage.BackColor = System.Drawing.SystemColors.Window;
			this.invTabPage.Controls.Add(this.ax1Label);
			this.invTabPage.Controls.Add(this.cyl1Label);
			this.invTabPage.Controls.Add(this.sph1Label);
			this.invTabPage.Controls.Add(this.sph1TitleLabel);
			this.invTabPage.Controls.Add(this.cyl1TitleLabel);
			this.invTabPage.Controls.Add(this.ax1TitleLabel);
			this.invTabPage.Controls.Add(this.sph2TextBox);
			this.invTabPage.Controls.Add(this.cyl2TextBox);
			this.invTabPage.Controls.Add(this.ax2TextBox);
			this.invTabPage.Name = "invTabPage";
			// 
			// ax1Label
			// 
			resources.ApplyResources(this.ax1Label, "ax1Label");
			this.ax1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ax1Label.Name = "ax1Label";
			// 
			// cyl1Label
			// 
			resources.ApplyResources(this.cyl1Label, "cyl1Label");
			this.cyl1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.cyl1Label.Name = "cyl1Label";
			// 
			// sph1Label
			// 
			resources.ApplyResources(this.sph1Label, "sph1Label");
			this.sph1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.sph1Label.Name = "sph1Label";
			// 
			// sph1TitleLabel
			// 
			resources.ApplyResources(this.sph1TitleLabel, "sph1TitleLabel");
			this.sph1TitleLabel.Name = "sph1TitleLabel";
			// 
			// cyl1TitleLabel
			// 
			resources.ApplyResources(this.cyl1TitleLabel, "cyl1TitleLabel");
			this.cyl1TitleLabel.Name = "cyl1TitleLabel";
			// 
			// ax1TitleLabel
			// 
			resources.ApplyResources(this.ax1TitleLabel, "ax1TitleLabel");
			this.ax1TitleLabel.Name = "ax1TitleLabel";
			// 
			// sph2TextBox
			// 
			resources.ApplyResources(this.sph2TextBox, "sph2TextBox");
			this.sph2TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.sph2TextBox.Name = "sph2TextBox";
			this.sph2TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.sph2TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.sph2TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.sph2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.sph2TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.sph2TextBox.Validated += new System.EventHandler(this.SPHTextBox_Validated);
			// 
			// cyl2TextBox
			// 
			resources.ApplyResources(this.cyl2TextBox, "cyl2TextBox");
			this.cyl2TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.cyl2TextBox.Name = "cyl2TextBox";
			this.cyl2TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.cyl2TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.cyl2TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.cyl2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.cyl2TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.cyl2TextBox.Validated += new System.EventHandler(this.CYLTextBox_Validated);
			// 
			// ax2TextBox
			// 
			resources.ApplyResources(this.ax2TextBox, "ax2TextBox");
			this.ax2TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.ax2TextBox.Name = "ax2TextBox";
			this.ax2TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.ax2TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.ax2TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.ax2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AXTextBox_KeyPress);
			this.ax2TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.ax2TextBox.Validated += new System.EventHandler(this.AXTextBox_Validated);
			// 
			// vdcTabPage
			// 
			resources.ApplyResources(this.vdcTabPage, "vdcTabPage");
			this.vdcTabPage.BackColor = System.Drawing.SystemColors.Window;
			this.vdcTabPage.Controls.Add(this.cyl2Label);
			this.vdcTabPage.Controls.Add(this.sph2Label);
			this.vdcTabPage.Controls.Add(this.bvdTitleLabel);
			this.vdcTabPage.Controls.Add(this.rvdTitleLabel);
			this.vdcTabPage.Controls.Add(this.sph2TitleLabel);
			this.vdcTabPage.Controls.Add(this.cyl2TitleLabel);
			this.vdcTabPage.Controls.Add(this.sph3TextBox);
			this.vdcTabPage.Controls.Add(this.cyl3TextBox);
			this.vdcTabPage.Controls.Add(this.bvdTextBox);
			this.vdcTabPage.Controls.Add(this.rvdTextBox);
			this.vdcTabPage.Name = "vdcTabPage";
			// 
			// cyl2Label
			// 
			resources.ApplyResources(this.cyl2Label, "cyl2Label");
			this.cyl2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.cyl2Label.Name = "cyl2Label";
			// 
			// sph2Label
			// 
			resources.ApplyResources(this.sph2Label, "sph2Label");
			this.sph2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.sph2Label.Name = "sph2Label";
			// 
			// bvdTitleLabel
			// 
			resources.ApplyResources(this.bvdTitleLabel, "bvdTitleLabel");
			this.bvdTitleLabel.Name = "bvdTitleLabel";
			// 
			// rvdTitleLabel
			// 
			resources.ApplyResources(this.rvdTitleLabel, "rvdTitleLabel");
			this.rvdTitleLabel.Name = "rvdTitleLabel";
			// 
			// sph2TitleLabel
			// 
			resources.ApplyResources(this.sph2TitleLabel, "sph2TitleLabel");
			this.sph2TitleLabel.Name = "sph2TitleLabel";
			// 
			// cyl2TitleLabel
			// 
			resources.ApplyResources(this.cyl2TitleLabel, "cyl2TitleLabel");
			this.cyl2TitleLabel.Name = "cyl2TitleLabel";
			// 
			// sph3TextBox
			// 
			resources.ApplyResources(this.sph3TextBox, "sph3TextBox");
			this.sph3TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.sph3TextBox.Name = "sph3TextBox";
			this.sph3TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.sph3TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.sph3TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.sph3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.sph3TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.sph3TextBox.Validated += new System.EventHandler(this.SPHTextBox_Validated);
			// 
			// cyl3TextBox
			// 
			resources.ApplyResources(this.cyl3TextBox, "cyl3TextBox");
			this.cyl3TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.cyl3TextBox.Name = "cyl3TextBox";
			this.cyl3TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.cyl3TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.cyl3TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.cyl3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.cyl3TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.cyl3TextBox.Validated += new System.EventHandler(this.CYLTextBox_Validated);
			// 
			// bvdTextBox
			// 
			resources.ApplyResources(this.bvdTextBox, "bvdTextBox");
			this.bvdTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.bvdTextBox.Name = "bvdTextBox";
			this.bvdTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.bvdTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.bvdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.bvdTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericTextBox_KeyPress);
			this.bvdTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.bvdTextBox.Validated += new System.EventHandler(this.VDTextBox_Validated);
			// 
			// rvdTextBox
			// 
			resources.ApplyResources(this.rvdTextBox, "rvdTextBox");
			this.rvdTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.rvdTextBox.Name = "rvdTextBox";
			this.rvdTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.rvdTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.rvdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.rvdTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericTextBox_KeyPress);
			this.rvdTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.rvdTextBox.Validated += new System.EventHandler(this.VDTextBox_Validated);
			// 
			// orPage
			// 
			resources.ApplyResources(this.orPage, "orPage");
			this.orPage.BackColor = System.Drawing.SystemColors.Window;
			this.orPage.Controls.Add(this.cyl5Label);
			this.orPage.Controls.Add(this.drpLabel);
			this.orPage.Controls.Add(this.nrpTitleLabel);
			this.orPage.Controls.Add(this.irpTitleLabel);
			this.orPage.Controls.Add(this.cyl4Label);
			this.orPage.Controls.Add(this.irpLabel);
			this.orPage.Controls.Add(this.ocGroupBox);
			this.orPage.Controls.Add(this.ocPictureBox);
			this.orPage.Controls.Add(this.sph3Label);
			this.orPage.Controls.Add(this.cyl3Label);
			this.orPage.Controls.Add(this.ax3Label);
			this.orPage.Controls.Add(this.sph4TextBox);
			this.orPage.Controls.Add(this.cyl4TextBox);
			this.orPage.Controls.Add(this.ax4TextBox);
			this.orPage.Controls.Add(this.addLabel);
			this.orPage.Controls.Add(this.addTextBox);
			this.orPage.Controls.Add(this.oePictureBox);
			this.orPage.Name = "orPage";
			// 
			// cyl5Label
			// 
			resources.ApplyResources(this.cyl5Label, "cyl5Label");
			this.cyl5Label.ForeColor = System.Drawing.SystemColors.Control;
			this.cyl5Label.Name = "cyl5Label";
			this.cyl5Label.TabStop = false;
			this.cyl5Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// drpLabel
			// 
			resources.ApplyResources(this.drpLabel, "drpLabel");
			this.drpLabel.ForeColor = System.Drawing.SystemColors.Control;
			this.drpLabel.Name = "drpLabel";
			this.drpLabel.TabStop = false;
			this.drpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nrpTitleLabel
			// 
			resources.ApplyResources(this.nrpTitleLabel, "nrpTitleLabel");
			this.nrpTitleLabel.BackColor = System.Drawing.SystemColors.Window;
			this.nrpTitleLabel.ForeColor = System.Drawing.Color.White;
			this.nrpTitleLabel.Name = "nrpTitleLabel";
			this.nrpTitleLabel.TabStop = false;
			this.nrpTitleLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// irpTitleLabel
			// 
			resources.ApplyResources(this.irpTitleLabel, "irpTitleLabel");
			this.irpTitleLabel.BackColor = System.Drawing.SystemColors.Window;
			this.irpTitleLabel.ForeColor = System.Drawing.Color.White;
			this.irpTitleLabel.Name = "irpTitleLabel";
			this.irpTitleLabel.TabStop = false;
			this.irpTitleLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// cyl4Label
			// 
			resources.ApplyResources(this.cyl4Label, "cyl4Label");
			this.cyl4Label.ForeColor = System.Drawing.SystemColors.Control;
			this.cyl4Label.Name = "cyl4Label";
			this.cyl4Label.TabStop = false;
			this.cyl4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// irpLabel
			// 
			resources.ApplyResources(this.irpLabel, "irpLabel");
			this.irpLabel.ForeColor = System.Drawing.SystemColors.Control;
			this.irpLabel.Name = "irpLabel";
			this.irpLabel.TabStop = false;
			this.irpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ocGroupBox
			// 
			resources.ApplyResources(this.ocGroupBox, "ocGroupBox");
			this.ocGroupBox.Controls.Add(this.ofrRadioButton);
			this.ocGroupBox.Controls.Add(this.ofmRadioButton);
			this.ocGroupBox.Controls.Add(this.oflRadioButton);
			this.ocGroupBox.Controls.Add(this.ofdRadioButton);
			this.ocGroupBox.Controls.Add(this.ofcRadioButton);
			this.ocGroupBox.Name = "ocGroupBox";
			this.ocGroupBox.TabStop = false;
			// 
			// ofrRadioButton
			// 
			resources.ApplyResources(this.ofrRadioButton, "ofrRadioButton");
			this.ofrRadioButton.Name = "ofrRadioButton";
			this.ofrRadioButton.UseVisualStyleBackColor = true;
			this.ofrRadioButton.CheckedChanged += new System.EventHandler(this.OfficeRadioButton_CheckedChanged);
			// 
			// ofmRadioButton
			// 
			resources.ApplyResources(this.ofmRadioButton, "ofmRadioButton");
			this.ofmRadioButton.Name = "ofmRadioButton";
			this.ofmRadioButton.UseVisualStyleBackColor = true;
			this.ofmRadioButton.CheckedChanged += new System.EventHandler(this.OfficeRadioButton_CheckedChanged);
			// 
			// oflRadioButton
			// 
			resources.ApplyResources(this.oflRadioButton, "oflRadioButton");
			this.oflRadioButton.Checked = true;
			this.oflRadioButton.Name = "oflRadioButton";
			this.oflRadioButton.TabStop = true;
			this.oflRadioButton.UseVisualStyleBackColor = true;
			this.oflRadioButton.CheckedChanged += new System.EventHandler(this.OfficeRadioButton_CheckedChanged);
			// 
			// ofdRadioButton
			// 
			resources.ApplyResources(this.ofdRadioButton, "ofdRadioButton");
			this.ofdRadioButton.Name = "ofdRadioButton";
			this.ofdRadioButton.UseVisualStyleBackColor = true;
			this.ofdRadioButton.CheckedChanged += new System.EventHandler(this.OfficeRadioButton_CheckedChanged);
			// 
			// ofcRadioButton
			// 
			resources.ApplyResources(this.ofcRadioButton, "ofcRadioButton");
			this.ofcRadioButton.Name = "ofcRadioButton";
			this.ofcRadioButton.UseVisualStyleBackColor = true;
			this.ofcRadioButton.CheckedChanged += new System.EventHandler(this.OfficeRadioButton_CheckedChanged);
			// 
			// ocPictureBox
			// 
			resources.ApplyResources(this.ocPictureBox, "ocPictureBox");
			this.ocPictureBox.Name = "ocPictureBox";
			this.ocPictureBox.TabStop = false;
			// 
			// sph3Label
			// 
			resources.ApplyResources(this.sph3Label, "sph3Label");
			this.sph3Label.Name = "sph3Label";
			// 
			// cyl3Label
			// 
			resources.ApplyResources(this.cyl3Label, "cyl3Label");
			this.cyl3Label.Name = "cyl3Label";
			// 
			// ax3Label
			// 
			resources.ApplyResources(this.ax3Label, "ax3Label");
			this.ax3Label.Name = "ax3Label";
			// 
			// sph4TextBox
			// 
			resources.ApplyResources(this.sph4TextBox, "sph4TextBox");
			this.sph4TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.sph4TextBox.Name = "sph4TextBox";
			this.sph4TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.sph4TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.sph4TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.sph4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.sph4TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.sph4TextBox.Validated += new System.EventHandler(this.SPHTextBox_Validated);
			// 
			// cyl4TextBox
			// 
			resources.ApplyResources(this.cyl4TextBox, "cyl4TextBox");
			this.cyl4TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.cyl4TextBox.Name = "cyl4TextBox";
			this.cyl4TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.cyl4TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.cyl4TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.cyl4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
			this.cyl4TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.cyl4TextBox.Validated += new System.EventHandler(this.CYLTextBox_Validated);
			// 
			// ax4TextBox
			// 
			resources.ApplyResources(this.ax4TextBox, "ax4TextBox");
			this.ax4TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.ax4TextBox.Name = "ax4TextBox";
			this.ax4TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.ax4TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.ax4TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.ax4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AXTextBox_KeyPress);
			this.ax4TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.ax4TextBox.Validated += new System.EventHandler(this.AXTextBox_Validated);
			// 
			// addLabel
			// 
			resources.ApplyResources(this.addLabel, "addLabel");
			this.addLabel.Name = "addLabel";
			// 
			// addTextBox
			// 
			resources.ApplyResources(this.addTextBox, "addTextBox");
			this.addTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.addTextBox.Name = "addTextBox";
			this.addTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.addTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.addTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.addTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericTextBox_KeyPress);
			this.addTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this.addTextBox.Validated += new System.EventHandler(this.ADDTextBox_Validated);
			// 
			// oePictureBox
			// 
			resources.ApplyResources(this.oePictureBox, "oePictureBox");
			this.oePictureBox.Image = global::RalroNo.Properties.Resources.OE;
			this.oePictureBox.Name = "oePictureBox";
			this.oePictureBox.TabStop = false;
			// 
			// prvTabPage
			// 
			resources.ApplyResources(this.prvTabPage, "prvTabPage");
			this.prvTabPage.Controls.Add(this.pyDirLabel);
			this.prvTabPage.Controls.Add(this.pxDirLabel);
			this.prvTabPage.Controls.Add(this.rightPYLabel);
			this.prvTabPage.Controls.Add(this.rightPXLabel);
			this.prvTabPage.Controls.Add(this.leftPRVATextBox);
			this.prvTabPage.Controls.Add(this.leftPRVMTextBox);
			this.prvTabPage.Controls.Add(this.rightPRVATextBox);
			this.prvTabPage.Controls.Add(this.rightPRVMTextBox);
			this.prvTabPage.Controls.Add(this.prvaLabel);
			this.prvTabPage.Controls.Add(this.prvmLabel);
			this.prvTabPage.Controls.Add(this.leftPYComboBox);
			this.prvTabPage.Controls.Add(this.leftPYTextBox);
			this.prvTabPage.Controls.Add(this.leftPXComboBox);
			this.prvTabPage.Controls.Add(this.leftPXTextBox);
			this.prvTabPage.Controls.Add(this.leftPRVLabel);
			this.prvTabPage.Controls.Add(this.rightPRVLabel);
			this.prvTabPage.Controls.Add(this.rightPYComboBox);
			this.prvTabPage.Controls.Add(this.rightPXComboBox);
			this.prvTabPage.Controls.Add(this.rightPXTextBox);
			this.prvTabPage.Controls.Add(this.rightPYTextBox);
			this.prvTabPage.Name = "prvTabPage";
			this.prvTabPage.UseVisualStyleBackColor = true;
			// 
			// pyDirLabel
			// 
			resources.ApplyResources(this.pyDirLabel, "pyDirLabel");
			this.pyDirLabel.Name = "pyDirLabel";
			// 
			// pxDirLabel
			// 
			resources.ApplyResources(this.pxDirLabel, "pxDirLabel");
			this.pxDirLabel.Name = "pxDirLabel";
			// 
			// rightPYLabel
			// 
			resources.ApplyResources(this.rightPYLabel, "rightPYLabel");
			this.rightPYLabel.Name = "rightPYLabel";
			// 
			// rightPXLabel
			// 
			resources.ApplyResources(this.rightPXLabel, "rightPXLabel");
			this.rightPXLabel.Name = "rightPXLabel";
			// 
			// leftPRVATextBox
			// 
			resources.ApplyResources(this.leftPRVATextBox, "leftPRVATextBox");
			this.leftPRVATextBox.Name = "leftPRVATextBox";
			this.leftPRVATextBox.ReadOnly = true;
			this.leftPRVATextBox.TabStop = false;
			// 
			// leftPRVMTextBox
			// 
			resources.ApplyResources(this.leftPRVMTextBox, "leftPRVMTextBox");
			this.leftPRVMTextBox.Name = "leftPRVMTextBox";
			this.leftPRVMTextBox.ReadOnly = true;
			this.leftPRVMTextBox.TabStop = false;
			// 
			// rightPRVATextBox
			// 
			resources.ApplyResources(this.rightPRVATextBox, "rightPRVATextBox");
			this.rightPRVATextBox.Name = "rightPRVATextBox";
			this.rightPRVATextBox.ReadOnly = true;
			this.rightPRVATextBox.TabStop = false;
			// 
			// rightPRVMTextBox
			// 
			resources.ApplyResources(this.rightPRVMTextBox, "rightPRVMTextBox");
			this.rightPRVMTextBox.Name = "rightPRVMTextBox";
			this.rightPRVMTextBox.ReadOnly = true;
			this.rightPRVMTextBox.TabStop = false;
			// 
			// prvaLabel
			// 
			resources.ApplyResources(this.prvaLabel, "prvaLabel");
			this.prvaLabel.Name = "prvaLabel";
			// 
			// prvmLabel
			// 
			resources.ApplyResources(this.prvmLabel, "prvmLabel");
			this.prvmLabel.Name = "prvmLabel";
			// 
			// leftPYComboBox
			// 
			resources.ApplyResources(this.leftPYComboBox, "leftPYComboBox");
			this.leftPYComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.leftPYComboBox.FormattingEnabled = true;
			this.leftPYComboBox.Name = "leftPYComboBox";
			this.leftPYComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.leftPYComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			// 
			// leftPYTextBox
			// 
			resources.ApplyResources(this.leftPYTextBox, "leftPYTextBox");
			this.leftPYTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.leftPYTextBox.Name = "leftPYTextBox";
			this.leftPYTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.leftPYTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.leftPYTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.leftPYTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericTextBox_KeyPress);
			this.leftPYTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			// 
			// leftPXComboBox
			// 
			resources.ApplyResources(this.leftPXComboBox, "leftPXComboBox");
			this.leftPXComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.leftPXComboBox.FormattingEnabled = true;
			this.leftPXComboBox.Name = "leftPXComboBox";
			this.leftPXComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.leftPXComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			// 
			// leftPXTextBox
			// 
			resources.ApplyResources(this.leftPXTextBox, "leftPXTextBox");
			this.leftPXTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.leftPXTextBox.Name = "leftPXTextBox";
			this.leftPXTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.leftPXTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.leftPXTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.leftPXTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericTextBox_KeyPress);
			this.leftPXTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			// 
			// leftPRVLabel
			// 
			resources.ApplyResources(this.leftPRVLabel, "leftPRVLabel");
			this.leftPRVLabel.Name = "leftPRVLabel";
			// 
			// rightPRVLabel
			// 
			resources.ApplyResources(this.rightPRVLabel, "rightPRVLabel");
			this.rightPRVLabel.Name = "rightPRVLabel";
			// 
			// rightPYComboBox
			// 
			resources.ApplyResources(this.rightPYComboBox, "rightPYComboBox");
			this.rightPYComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rightPYComboBox.FormattingEnabled = true;
			this.rightPYComboBox.Name = "rightPYComboBox";
			this.rightPYComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.rightPYComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			// 
			// rightPXComboBox
			// 
			resources.ApplyResources(this.rightPXComboBox, "rightPXComboBox");
			this.rightPXComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rightPXComboBox.FormattingEnabled = true;
			this.rightPXComboBox.Name = "rightPXComboBox";
			this.rightPXComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.rightPXComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			// 
			// rightPXTextBox
			// 
			resources.ApplyResources(this.rightPXTextBox, "rightPXTextBox");
			this.rightPXTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.rightPXTextBox.Name = "rightPXTextBox";
			this.rightPXTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.rightPXTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.rightPXTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.rightPXTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericTextBox_KeyPress);
			this.rightPXTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			// 
			// rightPYTextBox
			// 
			resources.ApplyResources(this.rightPYTextBox, "rightPYTextBox");
			this.rightPYTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.rightPYTextBox.Name = "rightPYTextBox";
			this.rightPYTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
			this.rightPYTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.rightPYTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.rightPYTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericTextBox_KeyPress);
			this.rightPYTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			// 
			// calculateButton
			// 
			resources.ApplyResources(this.calculateButton, "calculateButton");
			this.calculateButton.BackColor = System.Drawing.Color.Transparent;
			this.calculateButton.Image = global::RalroNo.Properties.Resources.Calc;
			this.calculateButton.Name = "calculateButton";
			this.calculateButton.UseVisualStyleBackColor = false;
			this.calculateButton.Click += new System.EventHandler(this.CalculateButton_Click);
			// 
			// bottomPanel
			// 
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.BackColor = System.Drawing.SystemColors.Control;
			this.bottomPanel.Controls.Add(this.calculateButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Name = "bottomPanel";
			// 
			// CalculatorForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.closeButton;
			this.ControlBox = false;
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CalculatorForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Form_Load);
			this.tabControl.ResumeLayout(false);
			this.xcTabPage.ResumeLayout(false);
			this.xcTabPage.PerformLayout();
			this.invTabPage.ResumeLayout(false);
			this.invTabPage.PerformLayout();
			this.vdcTabPage.ResumeLayout(false);
			this.vdcTabPage.PerformLayout();
			this.orPage.ResumeLayout(false);
			this.orPage.PerformLayout();
			this.ocGroupBox.ResumeLayout(false);
			this.ocGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ocPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.oePictureBox)).EndInit();
			this.prvTabPage.ResumeLayout(false);
			this.prvTabPage.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
