namespace RalroNo
{
    partial class MeasureForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imagePictureBox = new System.Windows.Forms.PictureBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.boxSelRadioButton = new CoreLib.Controls.ToolStripRadioButton();
            this.fedSelRadioButton = new CoreLib.Controls.ToolStripRadioButton();
            this.eyeRightSelRadioButton = new CoreLib.Controls.ToolStripRadioButton();
            this.eyeLeftSelRadioButton = new CoreLib.Controls.ToolStripRadioButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.frameButton = new System.Windows.Forms.ToolStripButton();
            this.valuesButton = new System.Windows.Forms.ToolStripButton();
            this.pantoButton = new System.Windows.Forms.ToolStripButton();
            this.ztiltButton = new System.Windows.Forms.ToolStripButton();
            this.warningsButton = new System.Windows.Forms.ToolStripButton();
            this.rxButton = new System.Windows.Forms.ToolStripButton();
            this.thickMapRadioButton = new CoreLib.Controls.ToolStripRadioButton();
            this.lensThicknessRadioButton = new CoreLib.Controls.ToolStripRadioButton();
            this.areaModelRadioButton = new CoreLib.Controls.ToolStripRadioButton();
            this.threeDButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.abMapRadioButton = new CoreLib.Controls.ToolStripRadioButton();
            this.pwrMapRadioButton = new CoreLib.Controls.ToolStripRadioButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.viewReportButton = new System.Windows.Forms.ToolStripButton();
            this.orderButton = new System.Windows.Forms.ToolStripButton();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.backPanel = new System.Windows.Forms.Panel();
            this.measurePanel = new System.Windows.Forms.Panel();
            this.rxPanel = new System.Windows.Forms.Panel();
            this.prevButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.transpSlider = new Core.ColorSlider();
            this.title1Label = new System.Windows.Forms.Label();
            this.er1Label = new System.Windows.Forms.Label();
            this.el1Label = new System.Windows.Forms.Label();
            this.ipdTitleLabel = new System.Windows.Forms.Label();
            this.rightIPDLabel = new System.Windows.Forms.Label();
            this.leftIPDLabel = new System.Windows.Forms.Label();
            this.ipdtTitleLabel = new System.Windows.Forms.Label();
            this.ipdtLabel = new System.Windows.Forms.Label();
            this.seghtTitleLabel = new System.Windows.Forms.Label();
            this.rightSEGHTLabel = new System.Windows.Forms.Label();
            this.leftSEGHTLabel = new System.Windows.Forms.Label();
            this.clearanceTitleLabel = new System.Windows.Forms.Label();
            this.rightClearanceLabel = new System.Windows.Forms.Label();
            this.leftClearanceLabel = new System.Windows.Forms.Label();
            this.mfhTitleLabel = new System.Windows.Forms.Label();
            this.mfhLabel = new System.Windows.Forms.Label();
            this.title2Label = new System.Windows.Forms.Label();
            this.er2Label = new System.Windows.Forms.Label();
            this.el2Label = new System.Windows.Forms.Label();
            this.hboxTitleLabel = new System.Windows.Forms.Label();
            this.rightHBOXLabel = new System.Windows.Forms.Label();
            this.leftHBOXLabel = new System.Windows.Forms.Label();
            this.vboxTitleLabel = new System.Windows.Forms.Label();
            this.rightVBOXLabel = new System.Windows.Forms.Label();
            this.leftVBOXLabel = new System.Windows.Forms.Label();
            this.fedTitleLabel = new System.Windows.Forms.Label();
            this.rightFEDLabel = new System.Windows.Forms.Label();
            this.leftFEDLabel = new System.Windows.Forms.Label();
            this.dblTitleLabel = new System.Windows.Forms.Label();
            this.dblLabel = new System.Windows.Forms.Label();
            this.bvdTitleLabel = new System.Windows.Forms.Label();
            this.bvdLabel = new System.Windows.Forms.Label();
            this.rvdTitleLabel = new System.Windows.Forms.Label();
            this.rvdLabel = new System.Windows.Forms.Label();
            this.pantoTitleLabel = new System.Windows.Forms.Label();
            this.pantoLabel = new System.Windows.Forms.Label();
            this.ztiltTitleLabel = new System.Windows.Forms.Label();
            this.ztiltLabel = new System.Windows.Forms.Label();
            this.atypTitleLabel = new System.Windows.Forms.Label();
            this.atypLabel = new System.Windows.Forms.Label();
            this.title3Label = new System.Windows.Forms.Label();
            this.lensTypeTitleLabel = new System.Windows.Forms.Label();
            this.lensTypeLabel = new System.Windows.Forms.Label();
            this.lensBrandTitleLabel = new System.Windows.Forms.Label();
            this.lensBrandLabel = new System.Windows.Forms.Label();
            this.lensMaterialTitleLabel = new System.Windows.Forms.Label();
            this.lensMaterialLabel = new System.Windows.Forms.Label();
            this.frameTypeTitleLabel = new System.Windows.Forms.Label();
            this.frameTypeLabel = new System.Windows.Forms.Label();
            this.title4Label = new System.Windows.Forms.Label();
            this.er3Label = new System.Windows.Forms.Label();
            this.el3Label = new System.Windows.Forms.Label();
            this.sphTitleLabel = new System.Windows.Forms.Label();
            this.rightSPHLabel = new System.Windows.Forms.Label();
            this.leftSPHLabel = new System.Windows.Forms.Label();
            this.cylTitleLabel = new System.Windows.Forms.Label();
            this.rightCYLLabel = new System.Windows.Forms.Label();
            this.leftCYLLabel = new System.Windows.Forms.Label();
            this.addTitleLabel = new System.Windows.Forms.Label();
            this.rightADDLabel = new System.Windows.Forms.Label();
            this.leftADDLabel = new System.Windows.Forms.Label();
            this.prvmaTitleLabel = new System.Windows.Forms.Label();
            this.rightPRVMALabel = new System.Windows.Forms.Label();
            this.leftPRVMALabel = new System.Windows.Forms.Label();
            this.title5Label = new System.Windows.Forms.Label();
            this.er4Label = new System.Windows.Forms.Label();
            this.el4Label = new System.Windows.Forms.Label();
            this.ltlvlTitleLabel = new System.Windows.Forms.Label();
            this.rightLTLVLLabel = new System.Windows.Forms.Label();
            this.leftLTLVLLabel = new System.Windows.Forms.Label();
            this.ltdiaTitleLabel = new System.Windows.Forms.Label();
            this.rightLTDIALabel = new System.Windows.Forms.Label();
            this.leftLTDIALabel = new System.Windows.Forms.Label();
            this.ltframeTitleLabel = new System.Windows.Forms.Label();
            this.rightLTFRAMELabel = new System.Windows.Forms.Label();
            this.leftLTFRAMELabel = new System.Windows.Forms.Label();
            this.ltwidthTitleLabel = new System.Windows.Forms.Label();
            this.rightLTWIDTHLabel = new System.Windows.Forms.Label();
            this.leftLTWIDTHLabel = new System.Windows.Forms.Label();
            this.title6Label = new System.Windows.Forms.Label();
            this.er5Label = new System.Windows.Forms.Label();
            this.el5Label = new System.Windows.Forms.Label();
            this.cthickTitleLabel = new System.Windows.Forms.Label();
            this.rightCTHICKLabel = new System.Windows.Forms.Label();
            this.leftCTHICKLabel = new System.Windows.Forms.Label();
            this.cthnpTitleLabel = new System.Windows.Forms.Label();
            this.rightCTHNPLabel = new System.Windows.Forms.Label();
            this.leftCTHNPLabel = new System.Windows.Forms.Label();
            this.weightTitleLabel = new System.Windows.Forms.Label();
            this.rightWEIGHTLabel = new System.Windows.Forms.Label();
            this.leftWEIGHTLabel = new System.Windows.Forms.Label();
            this.frntTitleLabel = new System.Windows.Forms.Label();
            this.rightFRNTLabel = new System.Windows.Forms.Label();
            this.leftFRNTLabel = new System.Windows.Forms.Label();
            this.gbasexTitleLabel = new System.Windows.Forms.Label();
            this.rightGBASEXLabel = new System.Windows.Forms.Label();
            this.leftGBASEXLabel = new System.Windows.Forms.Label();
            this.div1PictureBox = new System.Windows.Forms.PictureBox();
            this.div2PictureBox = new System.Windows.Forms.PictureBox();
            this.div6PictureBox = new System.Windows.Forms.PictureBox();
            this.qualityPictureBox = new System.Windows.Forms.PictureBox();
            this.div3PictureBox = new System.Windows.Forms.PictureBox();
            this.div4PictureBox = new System.Windows.Forms.PictureBox();
            this.div5PictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div1PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div6PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div3PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div4PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div5PictureBox)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.backPanel.SuspendLayout();
            this.measurePanel.SuspendLayout();
            this.rxPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.BackColor = System.Drawing.Color.DimGray;
            this.imagePictureBox.Location = new System.Drawing.Point(0, 0);
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.Size = new System.Drawing.Size(1008, 400);
            this.imagePictureBox.TabIndex = 0;
            this.imagePictureBox.TabStop = false;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.boxSelRadioButton,
            this.fedSelRadioButton,
            this.eyeRightSelRadioButton,
            this.eyeLeftSelRadioButton,
            this.toolStripSeparator1,
            this.frameButton,
            this.valuesButton,
            this.pantoButton,
            this.ztiltButton,
            this.warningsButton,
            this.rxButton,
            this.thickMapRadioButton,
            this.lensThicknessRadioButton,
            this.areaModelRadioButton,
            this.threeDButton,
            this.toolStripSeparator2,
            this.abMapRadioButton,
            this.pwrMapRadioButton,
            this.toolStripSeparator3,
            this.viewReportButton,
            this.orderButton,
            this.closeButton,
            this.toolStripSeparator5,
            this.saveButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 586);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(1008, 75);
            this.toolStrip.TabIndex = 2;
            // 
            // boxSelRadioButton
            // 
            this.boxSelRadioButton.Checked = true;
            this.boxSelRadioButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.boxSelRadioButton.AutoSize = false;
            this.boxSelRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.boxSelRadioButton.ForeColor = System.Drawing.Color.White;
            this.boxSelRadioButton.Image = global::RalroNo.Properties.Resources.Measure;
            this.boxSelRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.boxSelRadioButton.Name = "boxSelRadioButton";
            this.boxSelRadioButton.Size = new System.Drawing.Size(72, 72);
            this.boxSelRadioButton.Text = "Box";
            this.boxSelRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.boxSelRadioButton.Click += new System.EventHandler(this.SelButton_Click);
            // 
            // fedSelRadioButton
            // 
            this.fedSelRadioButton.AutoSize = false;
            this.fedSelRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.fedSelRadioButton.ForeColor = System.Drawing.Color.White;
            this.fedSelRadioButton.Image = global::RalroNo.Properties.Resources.Edit;
            this.fedSelRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fedSelRadioButton.Name = "fedSelRadioButton";
            this.fedSelRadioButton.Size = new System.Drawing.Size(72, 72);
            this.fedSelRadioButton.Text = "FED";
            this.fedSelRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fedSelRadioButton.Click += new System.EventHandler(this.SelButton_Click);
            // 
            // eyeRightSelRadioButton
            // 
            this.eyeRightSelRadioButton.AutoSize = false;
            this.eyeRightSelRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.eyeRightSelRadioButton.ForeColor = System.Drawing.Color.White;
            this.eyeRightSelRadioButton.Image = global::RalroNo.Properties.Resources.Review;
            this.eyeRightSelRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.eyeRightSelRadioButton.Name = "eyeRightSelRadioButton";
            this.eyeRightSelRadioButton.Size = new System.Drawing.Size(72, 72);
            this.eyeRightSelRadioButton.Text = "Right eye";
            this.eyeRightSelRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.eyeRightSelRadioButton.Click += new System.EventHandler(this.SelButton_Click);
            // 
            // eyeLeftSelRadioButton
            // 
            this.eyeLeftSelRadioButton.AutoSize = false;
            this.eyeLeftSelRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.eyeLeftSelRadioButton.ForeColor = System.Drawing.Color.White;
            this.eyeLeftSelRadioButton.Image = global::RalroNo.Properties.Resources.Review;
            this.eyeLeftSelRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.eyeLeftSelRadioButton.Name = "eyeLeftSelRadioButton";
            this.eyeLeftSelRadioButton.Size = new System.Drawing.Size(72, 72);
            this.eyeLeftSelRadioButton.Text = "Left eye";
            this.eyeLeftSelRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.eyeLeftSelRadioButton.Click += new System.EventHandler(this.SelButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 75);
            // 
            // frameButton
            // 
            this.frameButton.AutoSize = false;
            this.frameButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.frameButton.ForeColor = System.Drawing.Color.White;
            this.frameButton.Image = global::RalroNo.Properties.Resources.OE;
            this.frameButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.frameButton.Name = "frameButton";
            this.frameButton.Size = new System.Drawing.Size(72, 72);
            this.frameButton.Text = "Shape";
            this.frameButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.frameButton.Click += new System.EventHandler(this.FrameButton_Click);
            // 
            // valuesButton
            // 
            this.valuesButton.AutoSize = false;
            this.valuesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.valuesButton.ForeColor = System.Drawing.Color.White;
            this.valuesButton.Image = global::RalroNo.Properties.Resources.Tools;
            this.valuesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.valuesButton.Name = "valuesButton";
            this.valuesButton.Size = new System.Drawing.Size(72, 72);
            this.valuesButton.Text = "Values";
            this.valuesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.valuesButton.Click += new System.EventHandler(this.ValuesButton_Click);
            // 
            // pantoButton
            // 
            this.pantoButton.AutoSize = false;
            this.pantoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.pantoButton.ForeColor = System.Drawing.Color.White;
            this.pantoButton.Image = global::RalroNo.Properties.Resources.Camera;
            this.pantoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pantoButton.Name = "pantoButton";
            this.pantoButton.Size = new System.Drawing.Size(72, 72);
            this.pantoButton.Text = "Panto";
            this.pantoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pantoButton.Click += new System.EventHandler(this.PantoButton_Click);
            // 
            // ztiltButton
            // 
            this.ztiltButton.AutoSize = false;
            this.ztiltButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.ztiltButton.ForeColor = System.Drawing.Color.White;
            this.ztiltButton.Image = global::RalroNo.Properties.Resources.Camera;
            this.ztiltButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ztiltButton.Name = "ztiltButton";
            this.ztiltButton.Size = new System.Drawing.Size(72, 72);
            this.ztiltButton.Text = "Z-tilt";
            this.ztiltButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ztiltButton.Click += new System.EventHandler(this.ZTiltButton_Click);
            // 
            // warningsButton
            // 
            this.warningsButton.Enabled = false;
            this.warningsButton.AutoSize = false;
            this.warningsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.warningsButton.ForeColor = System.Drawing.Color.White;
            this.warningsButton.Image = global::RalroNo.Properties.Resources.Key;
            this.warningsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.warningsButton.Name = "warningsButton";
            this.warningsButton.Size = new System.Drawing.Size(72, 72);
            this.warningsButton.Text = "Warnings";
            this.warningsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.warningsButton.Click += new System.EventHandler(this.WarningsButton_Click);
            // 
            // rxButton
            // 
            this.rxButton.AutoSize = false;
            this.rxButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.rxButton.ForeColor = System.Drawing.Color.White;
            this.rxButton.Image = global::RalroNo.Properties.Resources.LensCalc;
            this.rxButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rxButton.Name = "rxButton";
            this.rxButton.Size = new System.Drawing.Size(72, 72);
            this.rxButton.Text = "Rx";
            this.rxButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rxButton.Click += new System.EventHandler(this.RxButton_Click);
            // 
            // thickMapRadioButton
            // 
            this.thickMapRadioButton.Enabled = false;
            this.thickMapRadioButton.AutoSize = false;
            this.thickMapRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.thickMapRadioButton.ForeColor = System.Drawing.Color.White;
            this.thickMapRadioButton.Image = global::RalroNo.Properties.Resources.lensthickness;
            this.thickMapRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.thickMapRadioButton.Name = "thickMapRadioButton";
            this.thickMapRadioButton.Size = new System.Drawing.Size(72, 72);
            this.thickMapRadioButton.Text = global::RalroNo.Properties.Resources.TitleMapThickness;
            this.thickMapRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.thickMapRadioButton.Click += new System.EventHandler(this.ThickMapRadioButton_Click);
            // 
            // lensThicknessRadioButton
            // 
            this.lensThicknessRadioButton.Enabled = false;
            this.lensThicknessRadioButton.AutoSize = false;
            this.lensThicknessRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.lensThicknessRadioButton.ForeColor = System.Drawing.Color.White;
            this.lensThicknessRadioButton.Image = global::RalroNo.Properties.Resources.lensthickness;
            this.lensThicknessRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lensThicknessRadioButton.Name = "lensThicknessRadioButton";
            this.lensThicknessRadioButton.Size = new System.Drawing.Size(72, 72);
            this.lensThicknessRadioButton.Text = global::RalroNo.Properties.Resources.TitleMapLensThickness;
            this.lensThicknessRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lensThicknessRadioButton.Click += new System.EventHandler(this.LensThicknessButton_Click);
            // 
            // areaModelRadioButton
            // 
            this.areaModelRadioButton.Enabled = false;
            this.areaModelRadioButton.AutoSize = false;
            this.areaModelRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.areaModelRadioButton.ForeColor = System.Drawing.Color.White;
            this.areaModelRadioButton.Image = global::RalroNo.Properties.Resources.PAL;
            this.areaModelRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.areaModelRadioButton.Name = "areaModelRadioButton";
            this.areaModelRadioButton.Size = new System.Drawing.Size(72, 72);
            this.areaModelRadioButton.Text = global::RalroNo.Properties.Resources.TitleMapLensAreaModel;
            this.areaModelRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.areaModelRadioButton.Click += new System.EventHandler(this.AreaModelButton_Click);
            // 
            // threeDButton
            // 
            this.threeDButton.Enabled = false;
            this.threeDButton.AutoSize = false;
            this.threeDButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.threeDButton.ForeColor = System.Drawing.Color.White;
            this.threeDButton.Image = global::RalroNo.Properties.Resources.Button_Vision;
            this.threeDButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.threeDButton.Name = "threeDButton";
            this.threeDButton.Size = new System.Drawing.Size(72, 72);
            this.threeDButton.Text = "3D";
            this.threeDButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.threeDButton.Click += new System.EventHandler(this.ThreeDButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 75);
            // 
            // abMapRadioButton
            // 
            this.abMapRadioButton.Enabled = false;
            this.abMapRadioButton.AutoSize = false;
            this.abMapRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.abMapRadioButton.ForeColor = System.Drawing.Color.White;
            this.abMapRadioButton.Image = global::RalroNo.Properties.Resources.Button_Lines;
            this.abMapRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.abMapRadioButton.Name = "abMapRadioButton";
            this.abMapRadioButton.Size = new System.Drawing.Size(72, 72);
            this.abMapRadioButton.Text = global::RalroNo.Properties.Resources.TitleMapAberrations;
            this.abMapRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.abMapRadioButton.Click += new System.EventHandler(this.AbMapRadioButton_Click);
            // 
            // pwrMapRadioButton
            // 
            this.pwrMapRadioButton.Enabled = false;
            this.pwrMapRadioButton.AutoSize = false;
            this.pwrMapRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.pwrMapRadioButton.ForeColor = System.Drawing.Color.White;
            this.pwrMapRadioButton.Image = global::RalroNo.Properties.Resources.Button_Lines;
            this.pwrMapRadioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pwrMapRadioButton.Name = "pwrMapRadioButton";
            this.pwrMapRadioButton.Size = new System.Drawing.Size(72, 72);
            this.pwrMapRadioButton.Text = global::RalroNo.Properties.Resources.TitleMapPower;
            this.pwrMapRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pwrMapRadioButton.Click += new System.EventHandler(this.PwrMapRadioButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 75);
            // 
            // viewReportButton
            // 
            this.viewReportButton.Enabled = false;
            this.viewReportButton.AutoSize = false;
            this.viewReportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.viewReportButton.ForeColor = System.Drawing.Color.White;
            this.viewReportButton.Image = global::RalroNo.Properties.Resources.Review;
            this.viewReportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewReportButton.Name = "viewReportButton";
            this.viewReportButton.Size = new System.Drawing.Size(72, 72);
            this.viewReportButton.Text = "Report";
            this.viewReportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.viewReportButton.Click += new System.EventHandler(this.ViewReportButton_Click);
            // 
            // orderButton
            // 
            this.orderButton.Enabled = false;
            this.orderButton.AutoSize = false;
            this.orderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.orderButton.ForeColor = System.Drawing.Color.White;
            this.orderButton.Image = global::RalroNo.Properties.Resources.Supplier;
            this.orderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.orderButton.Name = "orderButton";
            this.orderButton.Size = new System.Drawing.Size(72, 72);
            this.orderButton.Text = "Order";
            this.orderButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.orderButton.Click += new System.EventHandler(this.OrderButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.closeButton.AutoSize = false;
            this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.closeButton.ForeColor = System.Drawing.Color.White;
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close;
            this.closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 72);
            this.closeButton.Text = "Close";
            this.closeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 75);
            // 
            // saveButton
            // 
            this.saveButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.saveButton.AutoSize = false;
            this.saveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.saveButton.ForeColor = System.Drawing.Color.White;
            this.saveButton.Image = global::RalroNo.Properties.Resources.database;
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(72, 72);
            this.saveButton.Text = "Save";
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // backPanel
            // 
            this.backPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.backPanel.Controls.Add(this.measurePanel);
            this.backPanel.Controls.Add(this.rxPanel);
            this.backPanel.Controls.Add(this.prevButton);
            this.backPanel.Controls.Add(this.nextButton);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.backPanel.Location = new System.Drawing.Point(0, 406);
            this.backPanel.Name = "backPanel";
            this.backPanel.Size = new System.Drawing.Size(1008, 180);
            this.backPanel.TabIndex = 1;
            // 
            // measurePanel
            // 
            this.measurePanel.Controls.Add(this.title1Label);
            this.measurePanel.Controls.Add(this.er1Label);
            this.measurePanel.Controls.Add(this.el1Label);
            this.measurePanel.Controls.Add(this.ipdTitleLabel);
            this.measurePanel.Controls.Add(this.rightIPDLabel);
            this.measurePanel.Controls.Add(this.leftIPDLabel);
            this.measurePanel.Controls.Add(this.ipdtTitleLabel);
            this.measurePanel.Controls.Add(this.ipdtLabel);
            this.measurePanel.Controls.Add(this.seghtTitleLabel);
            this.measurePanel.Controls.Add(this.rightSEGHTLabel);
            this.measurePanel.Controls.Add(this.leftSEGHTLabel);
            this.measurePanel.Controls.Add(this.clearanceTitleLabel);
            this.measurePanel.Controls.Add(this.rightClearanceLabel);
            this.measurePanel.Controls.Add(this.leftClearanceLabel);
            this.measurePanel.Controls.Add(this.mfhTitleLabel);
            this.measurePanel.Controls.Add(this.mfhLabel);
            this.measurePanel.Controls.Add(this.title2Label);
            this.measurePanel.Controls.Add(this.er2Label);
            this.measurePanel.Controls.Add(this.el2Label);
            this.measurePanel.Controls.Add(this.hboxTitleLabel);
            this.measurePanel.Controls.Add(this.rightHBOXLabel);
            this.measurePanel.Controls.Add(this.leftHBOXLabel);
            this.measurePanel.Controls.Add(this.vboxTitleLabel);
            this.measurePanel.Controls.Add(this.rightVBOXLabel);
            this.measurePanel.Controls.Add(this.leftVBOXLabel);
            this.measurePanel.Controls.Add(this.fedTitleLabel);
            this.measurePanel.Controls.Add(this.rightFEDLabel);
            this.measurePanel.Controls.Add(this.leftFEDLabel);
            this.measurePanel.Controls.Add(this.dblTitleLabel);
            this.measurePanel.Controls.Add(this.dblLabel);
            this.measurePanel.Controls.Add(this.bvdTitleLabel);
            this.measurePanel.Controls.Add(this.bvdLabel);
            this.measurePanel.Controls.Add(this.rvdTitleLabel);
            this.measurePanel.Controls.Add(this.rvdLabel);
            this.measurePanel.Controls.Add(this.pantoTitleLabel);
            this.measurePanel.Controls.Add(this.pantoLabel);
            this.measurePanel.Controls.Add(this.ztiltTitleLabel);
            this.measurePanel.Controls.Add(this.ztiltLabel);
            this.measurePanel.Controls.Add(this.atypTitleLabel);
            this.measurePanel.Controls.Add(this.atypLabel);
            this.measurePanel.Controls.Add(this.div1PictureBox);
            this.measurePanel.Controls.Add(this.div2PictureBox);
            this.measurePanel.Controls.Add(this.div6PictureBox);
            this.measurePanel.Controls.Add(this.qualityPictureBox);
            this.measurePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measurePanel.Location = new System.Drawing.Point(40, 0);
            this.measurePanel.Name = "measurePanel";
            this.measurePanel.Size = new System.Drawing.Size(928, 180);
            this.measurePanel.TabIndex = 0;
            // 
            // rxPanel
            // 
            this.rxPanel.Controls.Add(this.title3Label);
            this.rxPanel.Controls.Add(this.lensTypeTitleLabel);
            this.rxPanel.Controls.Add(this.lensTypeLabel);
            this.rxPanel.Controls.Add(this.lensBrandTitleLabel);
            this.rxPanel.Controls.Add(this.lensBrandLabel);
            this.rxPanel.Controls.Add(this.lensMaterialTitleLabel);
            this.rxPanel.Controls.Add(this.lensMaterialLabel);
            this.rxPanel.Controls.Add(this.frameTypeTitleLabel);
            this.rxPanel.Controls.Add(this.frameTypeLabel);
            this.rxPanel.Controls.Add(this.title4Label);
            this.rxPanel.Controls.Add(this.er3Label);
            this.rxPanel.Controls.Add(this.el3Label);
            this.rxPanel.Controls.Add(this.sphTitleLabel);
            this.rxPanel.Controls.Add(this.rightSPHLabel);
            this.rxPanel.Controls.Add(this.leftSPHLabel);
            this.rxPanel.Controls.Add(this.cylTitleLabel);
            this.rxPanel.Controls.Add(this.rightCYLLabel);
            this.rxPanel.Controls.Add(this.leftCYLLabel);
            this.rxPanel.Controls.Add(this.addTitleLabel);
            this.rxPanel.Controls.Add(this.rightADDLabel);
            this.rxPanel.Controls.Add(this.leftADDLabel);
            this.rxPanel.Controls.Add(this.prvmaTitleLabel);
            this.rxPanel.Controls.Add(this.rightPRVMALabel);
            this.rxPanel.Controls.Add(this.leftPRVMALabel);
            this.rxPanel.Controls.Add(this.title5Label);
            this.rxPanel.Controls.Add(this.er4Label);
            this.rxPanel.Controls.Add(this.el4Label);
            this.rxPanel.Controls.Add(this.ltlvlTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTLVLLabel);
            this.rxPanel.Controls.Add(this.leftLTLVLLabel);
            this.rxPanel.Controls.Add(this.ltdiaTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTDIALabel);
            this.rxPanel.Controls.Add(this.leftLTDIALabel);
            this.rxPanel.Controls.Add(this.ltframeTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTFRAMELabel);
            this.rxPanel.Controls.Add(this.leftLTFRAMELabel);
            this.rxPanel.Controls.Add(this.ltwidthTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTWIDTHLabel);
            this.rxPanel.Controls.Add(this.leftLTWIDTHLabel);
            this.rxPanel.Controls.Add(this.title6Label);
            this.rxPanel.Controls.Add(this.er5Label);
            this.rxPanel.Controls.Add(this.el5Label);
            this.rxPanel.Controls.Add(this.cthickTitleLabel);
            this.rxPanel.Controls.Add(this.rightCTHICKLabel);
            this.rxPanel.Controls.Add(this.leftCTHICKLabel);
            this.rxPanel.Controls.Add(this.cthnpTitleLabel);
            this.rxPanel.Controls.Add(this.rightCTHNPLabel);
            this.rxPanel.Controls.Add(this.leftCTHNPLabel);
            this.rxPanel.Controls.Add(this.weightTitleLabel);
            this.rxPanel.Controls.Add(this.rightWEIGHTLabel);
            this.rxPanel.Controls.Add(this.leftWEIGHTLabel);
            this.rxPanel.Controls.Add(this.frntTitleLabel);
            this.rxPanel.Controls.Add(this.rightFRNTLabel);
            this.rxPanel.Controls.Add(this.leftFRNTLabel);
            this.rxPanel.Controls.Add(this.gbasexTitleLabel);
            this.rxPanel.Controls.Add(this.rightGBASEXLabel);
            this.rxPanel.Controls.Add(this.leftGBASEXLabel);
            this.rxPanel.Controls.Add(this.div3PictureBox);
            this.rxPanel.Controls.Add(this.div4PictureBox);
            this.rxPanel.Controls.Add(this.div5PictureBox);
            this.rxPanel.Controls.Add(this.transpSlider);
            this.rxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rxPanel.Location = new System.Drawing.Point(40, 0);
            this.rxPanel.Name = "rxPanel";
            this.rxPanel.Size = new System.Drawing.Size(928, 180);
            this.rxPanel.TabIndex = 1;
            this.rxPanel.Visible = false;
            // 
            // prevButton
            // 
            this.prevButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.prevButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.prevButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.prevButton.ForeColor = System.Drawing.Color.White;
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(40, 180);
            this.prevButton.TabIndex = 2;
            this.prevButton.Text = "<";
            this.prevButton.UseVisualStyleBackColor = false;
            this.prevButton.Click += new System.EventHandler(this.PrevButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.nextButton.ForeColor = System.Drawing.Color.White;
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(40, 180);
            this.nextButton.TabIndex = 3;
            this.nextButton.Text = ">";
            this.nextButton.UseVisualStyleBackColor = false;
            this.nextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // transpSlider
            // 
            this.transpSlider.Enabled = false;
            this.transpSlider.Location = new System.Drawing.Point(1290, 30);
            this.transpSlider.Maximum = 100;
            this.transpSlider.Minimum = 0;
            this.transpSlider.Name = "transpSlider";
            this.transpSlider.Size = new System.Drawing.Size(150, 30);
            this.transpSlider.TabIndex = 100;
            this.transpSlider.Value = 100;
            this.transpSlider.ValueChanged += new System.EventHandler(this.TransSlider_ValueChanged);
            // 
            // title1Label
            // 
            this.title1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.title1Label.ForeColor = System.Drawing.Color.White;
            this.title1Label.Location = new System.Drawing.Point(10, 6);
            this.title1Label.Name = "title1Label";
            this.title1Label.Size = new System.Drawing.Size(280, 20);
            this.title1Label.TabIndex = 10;
            this.title1Label.Text = "Centration";
            // 
            // er1Label
            // 
            this.er1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.er1Label.ForeColor = System.Drawing.Color.Silver;
            this.er1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.er1Label.Location = new System.Drawing.Point(110, 6);
            this.er1Label.Name = "er1Label";
            this.er1Label.Size = new System.Drawing.Size(84, 20);
            this.er1Label.TabIndex = 11;
            this.er1Label.Text = "Right";
            // 
            // el1Label
            // 
            this.el1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.el1Label.ForeColor = System.Drawing.Color.Silver;
            this.el1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.el1Label.Location = new System.Drawing.Point(200, 6);
            this.el1Label.Name = "el1Label";
            this.el1Label.Size = new System.Drawing.Size(84, 20);
            this.el1Label.TabIndex = 12;
            this.el1Label.Text = "Left";
            // 
            // ipdTitleLabel
            // 
            this.ipdTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.ipdTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ipdTitleLabel.Location = new System.Drawing.Point(10, 32);
            this.ipdTitleLabel.Name = "ipdTitleLabel";
            this.ipdTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.ipdTitleLabel.TabIndex = 13;
            this.ipdTitleLabel.Text = "IPD";
            // 
            // rightIPDLabel
            // 
            this.rightIPDLabel.ForeColor = System.Drawing.Color.White;
            this.rightIPDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightIPDLabel.Location = new System.Drawing.Point(110, 32);
            this.rightIPDLabel.Name = "rightIPDLabel";
            this.rightIPDLabel.Size = new System.Drawing.Size(84, 20);
            this.rightIPDLabel.TabIndex = 14;
            this.rightIPDLabel.Text = "";
            // 
            // leftIPDLabel
            // 
            this.leftIPDLabel.ForeColor = System.Drawing.Color.White;
            this.leftIPDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftIPDLabel.Location = new System.Drawing.Point(200, 32);
            this.leftIPDLabel.Name = "leftIPDLabel";
            this.leftIPDLabel.Size = new System.Drawing.Size(84, 20);
            this.leftIPDLabel.TabIndex = 15;
            this.leftIPDLabel.Text = "";
            // 
            // ipdtTitleLabel
            // 
            this.ipdtTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.ipdtTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ipdtTitleLabel.Location = new System.Drawing.Point(10, 54);
            this.ipdtTitleLabel.Name = "ipdtTitleLabel";
            this.ipdtTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.ipdtTitleLabel.TabIndex = 16;
            this.ipdtTitleLabel.Text = "Total IPD";
            // 
            // ipdtLabel
            // 
            this.ipdtLabel.ForeColor = System.Drawing.Color.White;
            this.ipdtLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ipdtLabel.Location = new System.Drawing.Point(110, 54);
            this.ipdtLabel.Name = "ipdtLabel";
            this.ipdtLabel.Size = new System.Drawing.Size(84, 20);
            this.ipdtLabel.TabIndex = 17;
            this.ipdtLabel.Text = "";
            // 
            // seghtTitleLabel
            // 
            this.seghtTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.seghtTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.seghtTitleLabel.Location = new System.Drawing.Point(10, 76);
            this.seghtTitleLabel.Name = "seghtTitleLabel";
            this.seghtTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.seghtTitleLabel.TabIndex = 18;
            this.seghtTitleLabel.Text = "SEGHT";
            // 
            // rightSEGHTLabel
            // 
            this.rightSEGHTLabel.ForeColor = System.Drawing.Color.White;
            this.rightSEGHTLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightSEGHTLabel.Location = new System.Drawing.Point(110, 76);
            this.rightSEGHTLabel.Name = "rightSEGHTLabel";
            this.rightSEGHTLabel.Size = new System.Drawing.Size(84, 20);
            this.rightSEGHTLabel.TabIndex = 19;
            this.rightSEGHTLabel.Text = "";
            // 
            // leftSEGHTLabel
            // 
            this.leftSEGHTLabel.ForeColor = System.Drawing.Color.White;
            this.leftSEGHTLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftSEGHTLabel.Location = new System.Drawing.Point(200, 76);
            this.leftSEGHTLabel.Name = "leftSEGHTLabel";
            this.leftSEGHTLabel.Size = new System.Drawing.Size(84, 20);
            this.leftSEGHTLabel.TabIndex = 20;
            this.leftSEGHTLabel.Text = "";
            // 
            // clearanceTitleLabel
            // 
            this.clearanceTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.clearanceTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clearanceTitleLabel.Location = new System.Drawing.Point(10, 98);
            this.clearanceTitleLabel.Name = "clearanceTitleLabel";
            this.clearanceTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.clearanceTitleLabel.TabIndex = 21;
            this.clearanceTitleLabel.Text = "Clearance";
            // 
            // rightClearanceLabel
            // 
            this.rightClearanceLabel.ForeColor = System.Drawing.Color.White;
            this.rightClearanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightClearanceLabel.Location = new System.Drawing.Point(110, 98);
            this.rightClearanceLabel.Name = "rightClearanceLabel";
            this.rightClearanceLabel.Size = new System.Drawing.Size(84, 20);
            this.rightClearanceLabel.TabIndex = 22;
            this.rightClearanceLabel.Text = "";
            // 
            // leftClearanceLabel
            // 
            this.leftClearanceLabel.ForeColor = System.Drawing.Color.White;
            this.leftClearanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftClearanceLabel.Location = new System.Drawing.Point(200, 98);
            this.leftClearanceLabel.Name = "leftClearanceLabel";
            this.leftClearanceLabel.Size = new System.Drawing.Size(84, 20);
            this.leftClearanceLabel.TabIndex = 23;
            this.leftClearanceLabel.Text = "";
            // 
            // mfhTitleLabel
            // 
            this.mfhTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.mfhTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mfhTitleLabel.Location = new System.Drawing.Point(10, 120);
            this.mfhTitleLabel.Name = "mfhTitleLabel";
            this.mfhTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.mfhTitleLabel.TabIndex = 24;
            this.mfhTitleLabel.Text = "MFH";
            // 
            // mfhLabel
            // 
            this.mfhLabel.ForeColor = System.Drawing.Color.White;
            this.mfhLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mfhLabel.Location = new System.Drawing.Point(110, 120);
            this.mfhLabel.Name = "mfhLabel";
            this.mfhLabel.Size = new System.Drawing.Size(84, 20);
            this.mfhLabel.TabIndex = 25;
            this.mfhLabel.Text = "";
            // 
            // title2Label
            // 
            this.title2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.title2Label.ForeColor = System.Drawing.Color.White;
            this.title2Label.Location = new System.Drawing.Point(315, 6);
            this.title2Label.Name = "title2Label";
            this.title2Label.Size = new System.Drawing.Size(280, 20);
            this.title2Label.TabIndex = 26;
            this.title2Label.Text = "Frame";
            // 
            // er2Label
            // 
            this.er2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.er2Label.ForeColor = System.Drawing.Color.Silver;
            this.er2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.er2Label.Location = new System.Drawing.Point(415, 6);
            this.er2Label.Name = "er2Label";
            this.er2Label.Size = new System.Drawing.Size(84, 20);
            this.er2Label.TabIndex = 27;
            this.er2Label.Text = "Right";
            // 
            // el2Label
            // 
            this.el2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.el2Label.ForeColor = System.Drawing.Color.Silver;
            this.el2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.el2Label.Location = new System.Drawing.Point(505, 6);
            this.el2Label.Name = "el2Label";
            this.el2Label.Size = new System.Drawing.Size(84, 20);
            this.el2Label.TabIndex = 28;
            this.el2Label.Text = "Left";
            // 
            // hboxTitleLabel
            // 
            this.hboxTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.hboxTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hboxTitleLabel.Location = new System.Drawing.Point(315, 32);
            this.hboxTitleLabel.Name = "hboxTitleLabel";
            this.hboxTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.hboxTitleLabel.TabIndex = 29;
            this.hboxTitleLabel.Text = "HBOX";
            // 
            // rightHBOXLabel
            // 
            this.rightHBOXLabel.ForeColor = System.Drawing.Color.White;
            this.rightHBOXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightHBOXLabel.Location = new System.Drawing.Point(415, 32);
            this.rightHBOXLabel.Name = "rightHBOXLabel";
            this.rightHBOXLabel.Size = new System.Drawing.Size(84, 20);
            this.rightHBOXLabel.TabIndex = 30;
            this.rightHBOXLabel.Text = "";
            // 
            // leftHBOXLabel
            // 
            this.leftHBOXLabel.ForeColor = System.Drawing.Color.White;
            this.leftHBOXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftHBOXLabel.Location = new System.Drawing.Point(505, 32);
            this.leftHBOXLabel.Name = "leftHBOXLabel";
            this.leftHBOXLabel.Size = new System.Drawing.Size(84, 20);
            this.leftHBOXLabel.TabIndex = 31;
            this.leftHBOXLabel.Text = "";
            // 
            // vboxTitleLabel
            // 
            this.vboxTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.vboxTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vboxTitleLabel.Location = new System.Drawing.Point(315, 54);
            this.vboxTitleLabel.Name = "vboxTitleLabel";
            this.vboxTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.vboxTitleLabel.TabIndex = 32;
            this.vboxTitleLabel.Text = "VBOX";
            // 
            // rightVBOXLabel
            // 
            this.rightVBOXLabel.ForeColor = System.Drawing.Color.White;
            this.rightVBOXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightVBOXLabel.Location = new System.Drawing.Point(415, 54);
            this.rightVBOXLabel.Name = "rightVBOXLabel";
            this.rightVBOXLabel.Size = new System.Drawing.Size(84, 20);
            this.rightVBOXLabel.TabIndex = 33;
            this.rightVBOXLabel.Text = "";
            // 
            // leftVBOXLabel
            // 
            this.leftVBOXLabel.ForeColor = System.Drawing.Color.White;
            this.leftVBOXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftVBOXLabel.Location = new System.Drawing.Point(505, 54);
            this.leftVBOXLabel.Name = "leftVBOXLabel";
            this.leftVBOXLabel.Size = new System.Drawing.Size(84, 20);
            this.leftVBOXLabel.TabIndex = 34;
            this.leftVBOXLabel.Text = "";
            // 
            // fedTitleLabel
            // 
            this.fedTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.fedTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fedTitleLabel.Location = new System.Drawing.Point(315, 76);
            this.fedTitleLabel.Name = "fedTitleLabel";
            this.fedTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.fedTitleLabel.TabIndex = 35;
            this.fedTitleLabel.Text = "FED";
            // 
            // rightFEDLabel
            // 
            this.rightFEDLabel.ForeColor = System.Drawing.Color.White;
            this.rightFEDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightFEDLabel.Location = new System.Drawing.Point(415, 76);
            this.rightFEDLabel.Name = "rightFEDLabel";
            this.rightFEDLabel.Size = new System.Drawing.Size(84, 20);
            this.rightFEDLabel.TabIndex = 36;
            this.rightFEDLabel.Text = "";
            // 
            // leftFEDLabel
            // 
            this.leftFEDLabel.ForeColor = System.Drawing.Color.White;
            this.leftFEDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftFEDLabel.Location = new System.Drawing.Point(505, 76);
            this.leftFEDLabel.Name = "leftFEDLabel";
            this.leftFEDLabel.Size = new System.Drawing.Size(84, 20);
            this.leftFEDLabel.TabIndex = 37;
            this.leftFEDLabel.Text = "";
            // 
            // dblTitleLabel
            // 
            this.dblTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.dblTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dblTitleLabel.Location = new System.Drawing.Point(315, 98);
            this.dblTitleLabel.Name = "dblTitleLabel";
            this.dblTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.dblTitleLabel.TabIndex = 38;
            this.dblTitleLabel.Text = "DBL";
            // 
            // dblLabel
            // 
            this.dblLabel.ForeColor = System.Drawing.Color.White;
            this.dblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dblLabel.Location = new System.Drawing.Point(415, 98);
            this.dblLabel.Name = "dblLabel";
            this.dblLabel.Size = new System.Drawing.Size(84, 20);
            this.dblLabel.TabIndex = 39;
            this.dblLabel.Text = "";
            // 
            // bvdTitleLabel
            // 
            this.bvdTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.bvdTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bvdTitleLabel.Location = new System.Drawing.Point(620, 32);
            this.bvdTitleLabel.Name = "bvdTitleLabel";
            this.bvdTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.bvdTitleLabel.TabIndex = 40;
            this.bvdTitleLabel.Text = "BVD";
            // 
            // bvdLabel
            // 
            this.bvdLabel.ForeColor = System.Drawing.Color.White;
            this.bvdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bvdLabel.Location = new System.Drawing.Point(720, 32);
            this.bvdLabel.Name = "bvdLabel";
            this.bvdLabel.Size = new System.Drawing.Size(104, 20);
            this.bvdLabel.TabIndex = 41;
            this.bvdLabel.Text = "";
            // 
            // rvdTitleLabel
            // 
            this.rvdTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.rvdTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rvdTitleLabel.Location = new System.Drawing.Point(620, 54);
            this.rvdTitleLabel.Name = "rvdTitleLabel";
            this.rvdTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.rvdTitleLabel.TabIndex = 42;
            this.rvdTitleLabel.Text = "RVD";
            // 
            // rvdLabel
            // 
            this.rvdLabel.ForeColor = System.Drawing.Color.White;
            this.rvdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rvdLabel.Location = new System.Drawing.Point(720, 54);
            this.rvdLabel.Name = "rvdLabel";
            this.rvdLabel.Size = new System.Drawing.Size(104, 20);
            this.rvdLabel.TabIndex = 43;
            this.rvdLabel.Text = "";
            // 
            // pantoTitleLabel
            // 
            this.pantoTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.pantoTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pantoTitleLabel.Location = new System.Drawing.Point(620, 76);
            this.pantoTitleLabel.Name = "pantoTitleLabel";
            this.pantoTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.pantoTitleLabel.TabIndex = 44;
            this.pantoTitleLabel.Text = "Panto";
            // 
            // pantoLabel
            // 
            this.pantoLabel.ForeColor = System.Drawing.Color.White;
            this.pantoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pantoLabel.Location = new System.Drawing.Point(720, 76);
            this.pantoLabel.Name = "pantoLabel";
            this.pantoLabel.Size = new System.Drawing.Size(104, 20);
            this.pantoLabel.TabIndex = 45;
            this.pantoLabel.Text = "";
            // 
            // ztiltTitleLabel
            // 
            this.ztiltTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.ztiltTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ztiltTitleLabel.Location = new System.Drawing.Point(620, 98);
            this.ztiltTitleLabel.Name = "ztiltTitleLabel";
            this.ztiltTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.ztiltTitleLabel.TabIndex = 46;
            this.ztiltTitleLabel.Text = "Z-tilt";
            // 
            // ztiltLabel
            // 
            this.ztiltLabel.ForeColor = System.Drawing.Color.White;
            this.ztiltLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ztiltLabel.Location = new System.Drawing.Point(720, 98);
            this.ztiltLabel.Name = "ztiltLabel";
            this.ztiltLabel.Size = new System.Drawing.Size(104, 20);
            this.ztiltLabel.TabIndex = 47;
            this.ztiltLabel.Text = "";
            // 
            // atypTitleLabel
            // 
            this.atypTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.atypTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.atypTitleLabel.Location = new System.Drawing.Point(620, 120);
            this.atypTitleLabel.Name = "atypTitleLabel";
            this.atypTitleLabel.Size = new System.Drawing.Size(96, 20);
            this.atypTitleLabel.TabIndex = 48;
            this.atypTitleLabel.Text = "Alignment";
            // 
            // atypLabel
            // 
            this.atypLabel.ForeColor = System.Drawing.Color.White;
            this.atypLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.atypLabel.Location = new System.Drawing.Point(720, 120);
            this.atypLabel.Name = "atypLabel";
            this.atypLabel.Size = new System.Drawing.Size(104, 20);
            this.atypLabel.TabIndex = 49;
            this.atypLabel.Text = "";
            // 
            // title3Label
            // 
            this.title3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.title3Label.ForeColor = System.Drawing.Color.White;
            this.title3Label.Location = new System.Drawing.Point(10, 6);
            this.title3Label.Name = "title3Label";
            this.title3Label.Size = new System.Drawing.Size(330, 20);
            this.title3Label.TabIndex = 50;
            this.title3Label.Text = "Lens";
            // 
            // lensTypeTitleLabel
            // 
            this.lensTypeTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.lensTypeTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lensTypeTitleLabel.Location = new System.Drawing.Point(10, 32);
            this.lensTypeTitleLabel.Name = "lensTypeTitleLabel";
            this.lensTypeTitleLabel.Size = new System.Drawing.Size(86, 20);
            this.lensTypeTitleLabel.TabIndex = 51;
            this.lensTypeTitleLabel.Text = "Type";
            // 
            // lensTypeLabel
            // 
            this.lensTypeLabel.ForeColor = System.Drawing.Color.White;
            this.lensTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lensTypeLabel.Location = new System.Drawing.Point(100, 32);
            this.lensTypeLabel.Name = "lensTypeLabel";
            this.lensTypeLabel.Size = new System.Drawing.Size(234, 20);
            this.lensTypeLabel.TabIndex = 52;
            this.lensTypeLabel.Text = "";
            // 
            // lensBrandTitleLabel
            // 
            this.lensBrandTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.lensBrandTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lensBrandTitleLabel.Location = new System.Drawing.Point(10, 54);
            this.lensBrandTitleLabel.Name = "lensBrandTitleLabel";
            this.lensBrandTitleLabel.Size = new System.Drawing.Size(86, 20);
            this.lensBrandTitleLabel.TabIndex = 53;
            this.lensBrandTitleLabel.Text = "Design";
            // 
            // lensBrandLabel
            // 
            this.lensBrandLabel.ForeColor = System.Drawing.Color.White;
            this.lensBrandLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lensBrandLabel.Location = new System.Drawing.Point(100, 54);
            this.lensBrandLabel.Name = "lensBrandLabel";
            this.lensBrandLabel.Size = new System.Drawing.Size(234, 20);
            this.lensBrandLabel.TabIndex = 54;
            this.lensBrandLabel.Text = "";
            // 
            // lensMaterialTitleLabel
            // 
            this.lensMaterialTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.lensMaterialTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lensMaterialTitleLabel.Location = new System.Drawing.Point(10, 76);
            this.lensMaterialTitleLabel.Name = "lensMaterialTitleLabel";
            this.lensMaterialTitleLabel.Size = new System.Drawing.Size(86, 20);
            this.lensMaterialTitleLabel.TabIndex = 55;
            this.lensMaterialTitleLabel.Text = "Material";
            // 
            // lensMaterialLabel
            // 
            this.lensMaterialLabel.ForeColor = System.Drawing.Color.White;
            this.lensMaterialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lensMaterialLabel.Location = new System.Drawing.Point(100, 76);
            this.lensMaterialLabel.Name = "lensMaterialLabel";
            this.lensMaterialLabel.Size = new System.Drawing.Size(234, 20);
            this.lensMaterialLabel.TabIndex = 56;
            this.lensMaterialLabel.Text = "";
            // 
            // frameTypeTitleLabel
            // 
            this.frameTypeTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.frameTypeTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.frameTypeTitleLabel.Location = new System.Drawing.Point(10, 98);
            this.frameTypeTitleLabel.Name = "frameTypeTitleLabel";
            this.frameTypeTitleLabel.Size = new System.Drawing.Size(86, 20);
            this.frameTypeTitleLabel.TabIndex = 57;
            this.frameTypeTitleLabel.Text = "Frame type";
            // 
            // frameTypeLabel
            // 
            this.frameTypeLabel.ForeColor = System.Drawing.Color.White;
            this.frameTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.frameTypeLabel.Location = new System.Drawing.Point(100, 98);
            this.frameTypeLabel.Name = "frameTypeLabel";
            this.frameTypeLabel.Size = new System.Drawing.Size(234, 20);
            this.frameTypeLabel.TabIndex = 58;
            this.frameTypeLabel.Text = "";
            // 
            // title4Label
            // 
            this.title4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.title4Label.ForeColor = System.Drawing.Color.White;
            this.title4Label.Location = new System.Drawing.Point(360, 6);
            this.title4Label.Name = "title4Label";
            this.title4Label.Size = new System.Drawing.Size(300, 20);
            this.title4Label.TabIndex = 59;
            this.title4Label.Text = "Prescription";
            // 
            // er3Label
            // 
            this.er3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.er3Label.ForeColor = System.Drawing.Color.Silver;
            this.er3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.er3Label.Location = new System.Drawing.Point(430, 6);
            this.er3Label.Name = "er3Label";
            this.er3Label.Size = new System.Drawing.Size(109, 20);
            this.er3Label.TabIndex = 60;
            this.er3Label.Text = "Right";
            // 
            // el3Label
            // 
            this.el3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.el3Label.ForeColor = System.Drawing.Color.Silver;
            this.el3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.el3Label.Location = new System.Drawing.Point(545, 6);
            this.el3Label.Name = "el3Label";
            this.el3Label.Size = new System.Drawing.Size(109, 20);
            this.el3Label.TabIndex = 61;
            this.el3Label.Text = "Left";
            // 
            // sphTitleLabel
            // 
            this.sphTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.sphTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sphTitleLabel.Location = new System.Drawing.Point(360, 32);
            this.sphTitleLabel.Name = "sphTitleLabel";
            this.sphTitleLabel.Size = new System.Drawing.Size(66, 20);
            this.sphTitleLabel.TabIndex = 62;
            this.sphTitleLabel.Text = "SPH";
            // 
            // rightSPHLabel
            // 
            this.rightSPHLabel.ForeColor = System.Drawing.Color.White;
            this.rightSPHLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightSPHLabel.Location = new System.Drawing.Point(430, 32);
            this.rightSPHLabel.Name = "rightSPHLabel";
            this.rightSPHLabel.Size = new System.Drawing.Size(109, 20);
            this.rightSPHLabel.TabIndex = 63;
            this.rightSPHLabel.Text = "";
            // 
            // leftSPHLabel
            // 
            this.leftSPHLabel.ForeColor = System.Drawing.Color.White;
            this.leftSPHLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftSPHLabel.Location = new System.Drawing.Point(545, 32);
            this.leftSPHLabel.Name = "leftSPHLabel";
            this.leftSPHLabel.Size = new System.Drawing.Size(109, 20);
            this.leftSPHLabel.TabIndex = 64;
            this.leftSPHLabel.Text = "";
            // 
            // cylTitleLabel
            // 
            this.cylTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.cylTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylTitleLabel.Location = new System.Drawing.Point(360, 54);
            this.cylTitleLabel.Name = "cylTitleLabel";
            this.cylTitleLabel.Size = new System.Drawing.Size(66, 20);
            this.cylTitleLabel.TabIndex = 65;
            this.cylTitleLabel.Text = "CYL";
            // 
            // rightCYLLabel
            // 
            this.rightCYLLabel.ForeColor = System.Drawing.Color.White;
            this.rightCYLLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightCYLLabel.Location = new System.Drawing.Point(430, 54);
            this.rightCYLLabel.Name = "rightCYLLabel";
            this.rightCYLLabel.Size = new System.Drawing.Size(109, 20);
            this.rightCYLLabel.TabIndex = 66;
            this.rightCYLLabel.Text = "";
            // 
            // leftCYLLabel
            // 
            this.leftCYLLabel.ForeColor = System.Drawing.Color.White;
            this.leftCYLLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftCYLLabel.Location = new System.Drawing.Point(545, 54);
            this.leftCYLLabel.Name = "leftCYLLabel";
            this.leftCYLLabel.Size = new System.Drawing.Size(109, 20);
            this.leftCYLLabel.TabIndex = 67;
            this.leftCYLLabel.Text = "";
            // 
            // addTitleLabel
            // 
            this.addTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.addTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addTitleLabel.Location = new System.Drawing.Point(360, 76);
            this.addTitleLabel.Name = "addTitleLabel";
            this.addTitleLabel.Size = new System.Drawing.Size(66, 20);
            this.addTitleLabel.TabIndex = 68;
            this.addTitleLabel.Text = "ADD";
            // 
            // rightADDLabel
            // 
            this.rightADDLabel.ForeColor = System.Drawing.Color.White;
            this.rightADDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightADDLabel.Location = new System.Drawing.Point(430, 76);
            this.rightADDLabel.Name = "rightADDLabel";
            this.rightADDLabel.Size = new System.Drawing.Size(109, 20);
            this.rightADDLabel.TabIndex = 69;
            this.rightADDLabel.Text = "";
            // 
            // leftADDLabel
            // 
            this.leftADDLabel.ForeColor = System.Drawing.Color.White;
            this.leftADDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftADDLabel.Location = new System.Drawing.Point(545, 76);
            this.leftADDLabel.Name = "leftADDLabel";
            this.leftADDLabel.Size = new System.Drawing.Size(109, 20);
            this.leftADDLabel.TabIndex = 70;
            this.leftADDLabel.Text = "";
            // 
            // prvmaTitleLabel
            // 
            this.prvmaTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.prvmaTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prvmaTitleLabel.Location = new System.Drawing.Point(360, 98);
            this.prvmaTitleLabel.Name = "prvmaTitleLabel";
            this.prvmaTitleLabel.Size = new System.Drawing.Size(66, 20);
            this.prvmaTitleLabel.TabIndex = 71;
            this.prvmaTitleLabel.Text = "Prism";
            // 
            // rightPRVMALabel
            // 
            this.rightPRVMALabel.ForeColor = System.Drawing.Color.White;
            this.rightPRVMALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightPRVMALabel.Location = new System.Drawing.Point(430, 98);
            this.rightPRVMALabel.Name = "rightPRVMALabel";
            this.rightPRVMALabel.Size = new System.Drawing.Size(109, 20);
            this.rightPRVMALabel.TabIndex = 72;
            this.rightPRVMALabel.Text = "";
            // 
            // leftPRVMALabel
            // 
            this.leftPRVMALabel.ForeColor = System.Drawing.Color.White;
            this.leftPRVMALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftPRVMALabel.Location = new System.Drawing.Point(545, 98);
            this.leftPRVMALabel.Name = "leftPRVMALabel";
            this.leftPRVMALabel.Size = new System.Drawing.Size(109, 20);
            this.leftPRVMALabel.TabIndex = 73;
            this.leftPRVMALabel.Text = "";
            // 
            // title5Label
            // 
            this.title5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.title5Label.ForeColor = System.Drawing.Color.White;
            this.title5Label.Location = new System.Drawing.Point(680, 6);
            this.title5Label.Name = "title5Label";
            this.title5Label.Size = new System.Drawing.Size(240, 20);
            this.title5Label.TabIndex = 74;
            this.title5Label.Text = "Lenticular";
            // 
            // er4Label
            // 
            this.er4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.er4Label.ForeColor = System.Drawing.Color.Silver;
            this.er4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.er4Label.Location = new System.Drawing.Point(760, 6);
            this.er4Label.Name = "er4Label";
            this.er4Label.Size = new System.Drawing.Size(74, 20);
            this.er4Label.TabIndex = 75;
            this.er4Label.Text = "Right";
            // 
            // el4Label
            // 
            this.el4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.el4Label.ForeColor = System.Drawing.Color.Silver;
            this.el4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.el4Label.Location = new System.Drawing.Point(840, 6);
            this.el4Label.Name = "el4Label";
            this.el4Label.Size = new System.Drawing.Size(74, 20);
            this.el4Label.TabIndex = 76;
            this.el4Label.Text = "Left";
            // 
            // ltlvlTitleLabel
            // 
            this.ltlvlTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.ltlvlTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ltlvlTitleLabel.Location = new System.Drawing.Point(680, 32);
            this.ltlvlTitleLabel.Name = "ltlvlTitleLabel";
            this.ltlvlTitleLabel.Size = new System.Drawing.Size(76, 20);
            this.ltlvlTitleLabel.TabIndex = 77;
            this.ltlvlTitleLabel.Text = "Blending";
            // 
            // rightLTLVLLabel
            // 
            this.rightLTLVLLabel.ForeColor = System.Drawing.Color.White;
            this.rightLTLVLLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightLTLVLLabel.Location = new System.Drawing.Point(760, 32);
            this.rightLTLVLLabel.Name = "rightLTLVLLabel";
            this.rightLTLVLLabel.Size = new System.Drawing.Size(74, 20);
            this.rightLTLVLLabel.TabIndex = 78;
            this.rightLTLVLLabel.Text = "";
            // 
            // leftLTLVLLabel
            // 
            this.leftLTLVLLabel.ForeColor = System.Drawing.Color.White;
            this.leftLTLVLLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftLTLVLLabel.Location = new System.Drawing.Point(840, 32);
            this.leftLTLVLLabel.Name = "leftLTLVLLabel";
            this.leftLTLVLLabel.Size = new System.Drawing.Size(74, 20);
            this.leftLTLVLLabel.TabIndex = 79;
            this.leftLTLVLLabel.Text = "";
            // 
            // ltdiaTitleLabel
            // 
            this.ltdiaTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.ltdiaTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ltdiaTitleLabel.Location = new System.Drawing.Point(680, 54);
            this.ltdiaTitleLabel.Name = "ltdiaTitleLabel";
            this.ltdiaTitleLabel.Size = new System.Drawing.Size(76, 20);
            this.ltdiaTitleLabel.TabIndex = 80;
            this.ltdiaTitleLabel.Text = "Diameter";
            // 
            // rightLTDIALabel
            // 
            this.rightLTDIALabel.ForeColor = System.Drawing.Color.White;
            this.rightLTDIALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightLTDIALabel.Location = new System.Drawing.Point(760, 54);
            this.rightLTDIALabel.Name = "rightLTDIALabel";
            this.rightLTDIALabel.Size = new System.Drawing.Size(74, 20);
            this.rightLTDIALabel.TabIndex = 81;
            this.rightLTDIALabel.Text = "";
            // 
            // leftLTDIALabel
            // 
            this.leftLTDIALabel.ForeColor = System.Drawing.Color.White;
            this.leftLTDIALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftLTDIALabel.Location = new System.Drawing.Point(840, 54);
            this.leftLTDIALabel.Name = "leftLTDIALabel";
            this.leftLTDIALabel.Size = new System.Drawing.Size(74, 20);
            this.leftLTDIALabel.TabIndex = 82;
            this.leftLTDIALabel.Text = "";
            // 
            // ltframeTitleLabel
            // 
            this.ltframeTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.ltframeTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ltframeTitleLabel.Location = new System.Drawing.Point(680, 76);
            this.ltframeTitleLabel.Name = "ltframeTitleLabel";
            this.ltframeTitleLabel.Size = new System.Drawing.Size(76, 20);
            this.ltframeTitleLabel.TabIndex = 83;
            this.ltframeTitleLabel.Text = "Frame";
            // 
            // rightLTFRAMELabel
            // 
            this.rightLTFRAMELabel.ForeColor = System.Drawing.Color.White;
            this.rightLTFRAMELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightLTFRAMELabel.Location = new System.Drawing.Point(760, 76);
            this.rightLTFRAMELabel.Name = "rightLTFRAMELabel";
            this.rightLTFRAMELabel.Size = new System.Drawing.Size(74, 20);
            this.rightLTFRAMELabel.TabIndex = 84;
            this.rightLTFRAMELabel.Text = "";
            // 
            // leftLTFRAMELabel
            // 
            this.leftLTFRAMELabel.ForeColor = System.Drawing.Color.White;
            this.leftLTFRAMELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftLTFRAMELabel.Location = new System.Drawing.Point(840, 76);
            this.leftLTFRAMELabel.Name = "leftLTFRAMELabel";
            this.leftLTFRAMELabel.Size = new System.Drawing.Size(74, 20);
            this.leftLTFRAMELabel.TabIndex = 85;
            this.leftLTFRAMELabel.Text = "";
            // 
            // ltwidthTitleLabel
            // 
            this.ltwidthTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.ltwidthTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ltwidthTitleLabel.Location = new System.Drawing.Point(680, 98);
            this.ltwidthTitleLabel.Name = "ltwidthTitleLabel";
            this.ltwidthTitleLabel.Size = new System.Drawing.Size(76, 20);
            this.ltwidthTitleLabel.TabIndex = 86;
            this.ltwidthTitleLabel.Text = "Width";
            // 
            // rightLTWIDTHLabel
            // 
            this.rightLTWIDTHLabel.ForeColor = System.Drawing.Color.White;
            this.rightLTWIDTHLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightLTWIDTHLabel.Location = new System.Drawing.Point(760, 98);
            this.rightLTWIDTHLabel.Name = "rightLTWIDTHLabel";
            this.rightLTWIDTHLabel.Size = new System.Drawing.Size(74, 20);
            this.rightLTWIDTHLabel.TabIndex = 87;
            this.rightLTWIDTHLabel.Text = "";
            // 
            // leftLTWIDTHLabel
            // 
            this.leftLTWIDTHLabel.ForeColor = System.Drawing.Color.White;
            this.leftLTWIDTHLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftLTWIDTHLabel.Location = new System.Drawing.Point(840, 98);
            this.leftLTWIDTHLabel.Name = "leftLTWIDTHLabel";
            this.leftLTWIDTHLabel.Size = new System.Drawing.Size(74, 20);
            this.leftLTWIDTHLabel.TabIndex = 88;
            this.leftLTWIDTHLabel.Text = "";
            // 
            // title6Label
            // 
            this.title6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.title6Label.ForeColor = System.Drawing.Color.White;
            this.title6Label.Location = new System.Drawing.Point(940, 6);
            this.title6Label.Name = "title6Label";
            this.title6Label.Size = new System.Drawing.Size(330, 20);
            this.title6Label.TabIndex = 89;
            this.title6Label.Text = "Results";
            // 
            // er5Label
            // 
            this.er5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.er5Label.ForeColor = System.Drawing.Color.Silver;
            this.er5Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.er5Label.Location = new System.Drawing.Point(1010, 6);
            this.er5Label.Name = "er5Label";
            this.er5Label.Size = new System.Drawing.Size(124, 20);
            this.er5Label.TabIndex = 90;
            this.er5Label.Text = "Right";
            // 
            // el5Label
            // 
            this.el5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.el5Label.ForeColor = System.Drawing.Color.Silver;
            this.el5Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.el5Label.Location = new System.Drawing.Point(1140, 6);
            this.el5Label.Name = "el5Label";
            this.el5Label.Size = new System.Drawing.Size(124, 20);
            this.el5Label.TabIndex = 91;
            this.el5Label.Text = "Left";
            // 
            // cthickTitleLabel
            // 
            this.cthickTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.cthickTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cthickTitleLabel.Location = new System.Drawing.Point(940, 32);
            this.cthickTitleLabel.Name = "cthickTitleLabel";
            this.cthickTitleLabel.Size = new System.Drawing.Size(66, 20);
            this.cthickTitleLabel.TabIndex = 92;
            this.cthickTitleLabel.Text = "Centre";
            // 
            // rightCTHICKLabel
            // 
            this.rightCTHICKLabel.ForeColor = System.Drawing.Color.White;
            this.rightCTHICKLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightCTHICKLabel.Location = new System.Drawing.Point(1010, 32);
            this.rightCTHICKLabel.Name = "rightCTHICKLabel";
            this.rightCTHICKLabel.Size = new System.Drawing.Size(124, 20);
            this.rightCTHICKLabel.TabIndex = 93;
            this.rightCTHICKLabel.Text = "";
            // 
            // leftCTHICKLabel
            // 
            this.leftCTHICKLabel.ForeColor = System.Drawing.Color.White;
            this.leftCTHICKLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftCTHICKLabel.Location = new System.Drawing.Point(1140, 32);
            this.leftCTHICKLabel.Name = "leftCTHICKLabel";
            this.leftCTHICKLabel.Size = new System.Drawing.Size(124, 20);
            this.leftCTHICKLabel.TabIndex = 94;
            this.leftCTHICKLabel.Text = "";
            // 
            // cthnpTitleLabel
            // 
            this.cthnpTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.cthnpTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cthnpTitleLabel.Location = new System.Drawing.Point(940, 54);
            this.cthnpTitleLabel.Name = "cthnpTitleLabel";
            this.cthnpTitleLabel.Size = new System.Drawing.Size(66, 20);
            this.cthnpTitleLabel.TabIndex = 95;
            this.cthnpTitleLabel.Text = "Edge";
            // 
            // rightCTHNPLabel
            // 
            this.rightCTHNPLabel.ForeColor = System.Drawing.Color.White;
            this.rightCTHNPLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightCTHNPLabel.Location = new System.Drawing.Point(1010, 54);
            this.rightCTHNPLabel.Name = "rightCTHNPLabel";
            this.rightCTHNPLabel.Size = new System.Drawing.Size(124, 20);
            this.rightCTHNPLabel.TabIndex = 96;
            this.rightCTHNPLabel.Text = "";
            // 
            // leftCTHNPLabel
            // 
            this.leftCTHNPLabel.ForeColor = System.Drawing.Color.White;
            this.leftCTHNPLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftCTHNPLabel.Location = new System.Drawing.Point(1140, 54);
            this.leftCTHNPLabel.Name = "leftCTHNPLabel";
            this.leftCTHNPLabel.Size = new System.Drawing.Size(124, 20);
            this.leftCTHNPLabel.TabIndex = 97;
            this.leftCTHNPLabel.Text = "";
            // 
            // weightTitleLabel
            // 
            this.weightTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.weightTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.weightTitleLabel.Location = new System.Drawing.Point(940, 76);
            this.weightTitleLabel.Name = "weightTitleLabel";
            this.weightTitleLabel.Size = new System.Drawing.Size(66, 20);
            this.weightTitleLabel.TabIndex = 98;
            this.weightTitleLabel.Text = "Weight";
            // 
            // rightWEIGHTLabel
            // 
            this.rightWEIGHTLabel.ForeColor = System.Drawing.Color.White;
            this.rightWEIGHTLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightWEIGHTLabel.Location = new System.Drawing.Point(1010, 76);
            this.rightWEIGHTLabel.Name = "rightWEIGHTLabel";
            this.rightWEIGHTLabel.Size = new System.Drawing.Size(124, 20);
            this.rightWEIGHTLabel.TabIndex = 99;
            this.rightWEIGHTLabel.Text = "";
            // 
            // leftWEIGHTLabel
            // 
            this.leftWEIGHTLabel.ForeColor = System.Drawing.Color.White;
            this.leftWEIGHTLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftWEIGHTLabel.Location = new System.Drawing.Point(1140, 76);
            this.leftWEIGHTLabel.Name = "leftWEIGHTLabel";
            this.leftWEIGHTLabel.Size = new System.Drawing.Size(124, 20);
            this.leftWEIGHTLabel.TabIndex = 100;
            this.leftWEIGHTLabel.Text = "";
            // 
            // frntTitleLabel
            // 
            this.frntTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.frntTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.frntTitleLabel.Location = new System.Drawing.Point(940, 98);
            this.frntTitleLabel.Name = "frntTitleLabel";
            this.frntTitleLabel.Size = new System.Drawing.Size(66, 20);
            this.frntTitleLabel.TabIndex = 101;
            this.frntTitleLabel.Text = "Front";
            // 
            // rightFRNTLabel
            // 
            this.rightFRNTLabel.ForeColor = System.Drawing.Color.White;
            this.rightFRNTLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightFRNTLabel.Location = new System.Drawing.Point(1010, 98);
            this.rightFRNTLabel.Name = "rightFRNTLabel";
            this.rightFRNTLabel.Size = new System.Drawing.Size(124, 20);
            this.rightFRNTLabel.TabIndex = 102;
            this.rightFRNTLabel.Text = "";
            // 
            // leftFRNTLabel
            // 
            this.leftFRNTLabel.ForeColor = System.Drawing.Color.White;
            this.leftFRNTLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftFRNTLabel.Location = new System.Drawing.Point(1140, 98);
            this.leftFRNTLabel.Name = "leftFRNTLabel";
            this.leftFRNTLabel.Size = new System.Drawing.Size(124, 20);
            this.leftFRNTLabel.TabIndex = 103;
            this.leftFRNTLabel.Text = "";
            // 
            // gbasexTitleLabel
            // 
            this.gbasexTitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.gbasexTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbasexTitleLabel.Location = new System.Drawing.Point(940, 120);
            this.gbasexTitleLabel.Name = "gbasexTitleLabel";
            this.gbasexTitleLabel.Size = new System.Drawing.Size(66, 20);
            this.gbasexTitleLabel.TabIndex = 104;
            this.gbasexTitleLabel.Text = "Base";
            // 
            // rightGBASEXLabel
            // 
            this.rightGBASEXLabel.ForeColor = System.Drawing.Color.White;
            this.rightGBASEXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rightGBASEXLabel.Location = new System.Drawing.Point(1010, 120);
            this.rightGBASEXLabel.Name = "rightGBASEXLabel";
            this.rightGBASEXLabel.Size = new System.Drawing.Size(124, 20);
            this.rightGBASEXLabel.TabIndex = 105;
            this.rightGBASEXLabel.Text = "";
            // 
            // leftGBASEXLabel
            // 
            this.leftGBASEXLabel.ForeColor = System.Drawing.Color.White;
            this.leftGBASEXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.leftGBASEXLabel.Location = new System.Drawing.Point(1140, 120);
            this.leftGBASEXLabel.Name = "leftGBASEXLabel";
            this.leftGBASEXLabel.Size = new System.Drawing.Size(124, 20);
            this.leftGBASEXLabel.TabIndex = 106;
            this.leftGBASEXLabel.Text = "";
            // 
            // div1PictureBox
            // 
            this.div1PictureBox.BackColor = System.Drawing.Color.Gray;
            this.div1PictureBox.Location = new System.Drawing.Point(300, 6);
            this.div1PictureBox.Name = "div1PictureBox";
            this.div1PictureBox.Size = new System.Drawing.Size(2, 160);
            this.div1PictureBox.TabStop = false;
            // 
            // div2PictureBox
            // 
            this.div2PictureBox.BackColor = System.Drawing.Color.Gray;
            this.div2PictureBox.Location = new System.Drawing.Point(605, 6);
            this.div2PictureBox.Name = "div2PictureBox";
            this.div2PictureBox.Size = new System.Drawing.Size(2, 160);
            this.div2PictureBox.TabStop = false;
            // 
            // div6PictureBox
            // 
            this.div6PictureBox.BackColor = System.Drawing.Color.Gray;
            this.div6PictureBox.Location = new System.Drawing.Point(845, 6);
            this.div6PictureBox.Name = "div6PictureBox";
            this.div6PictureBox.Size = new System.Drawing.Size(2, 160);
            this.div6PictureBox.TabStop = false;
            // 
            // qualityPictureBox
            // 
            this.qualityPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.qualityPictureBox.Location = new System.Drawing.Point(860, 10);
            this.qualityPictureBox.Name = "qualityPictureBox";
            this.qualityPictureBox.Size = new System.Drawing.Size(64, 64);
            this.qualityPictureBox.TabStop = false;
            // 
            // div3PictureBox
            // 
            this.div3PictureBox.BackColor = System.Drawing.Color.Gray;
            this.div3PictureBox.Location = new System.Drawing.Point(345, 6);
            this.div3PictureBox.Name = "div3PictureBox";
            this.div3PictureBox.Size = new System.Drawing.Size(2, 160);
            this.div3PictureBox.TabStop = false;
            // 
            // div4PictureBox
            // 
            this.div4PictureBox.BackColor = System.Drawing.Color.Gray;
            this.div4PictureBox.Location = new System.Drawing.Point(665, 6);
            this.div4PictureBox.Name = "div4PictureBox";
            this.div4PictureBox.Size = new System.Drawing.Size(2, 160);
            this.div4PictureBox.TabStop = false;
            // 
            // div5PictureBox
            // 
            this.div5PictureBox.BackColor = System.Drawing.Color.Gray;
            this.div5PictureBox.Location = new System.Drawing.Point(925, 6);
            this.div5PictureBox.Name = "div5PictureBox";
            this.div5PictureBox.Size = new System.Drawing.Size(2, 160);
            this.div5PictureBox.TabStop = false;
            // 
            // MeasureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(1008, 661);
            this.Controls.Add(this.imagePictureBox);
            this.Controls.Add(this.backPanel);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeasureForm";
            this.ShowIcon = false;
            this.Text = "RalroNo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.Resize += new System.EventHandler(this.Form_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div6PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div4PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div5PictureBox)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.measurePanel.ResumeLayout(false);
            this.rxPanel.ResumeLayout(false);
            this.backPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
