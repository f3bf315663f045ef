using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Layout stays suspended until all controls exist, so it runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.topPanel = new System.Windows.Forms.Panel();
            this.webButton = new System.Windows.Forms.Button();
            this.instagramButton = new System.Windows.Forms.Button();
            this.linkedInButton = new System.Windows.Forms.Button();
            this.twitterButton = new System.Windows.Forms.Button();
            this.facebookButton = new System.Windows.Forms.Button();
            this.youtubeButton = new System.Windows.Forms.Button();
            this.homeButton = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.menuButton = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.techPwrLabel = new System.Windows.Forms.Label();
            this.footerTextLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.custInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkMobileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suppliersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.brandingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.learning1TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bfButton = new System.Windows.Forms.Button();
            this.ocButton = new System.Windows.Forms.Button();
            this.sophiaButton = new System.Windows.Forms.Button();
            this.techButton = new System.Windows.Forms.Button();
            this.learning2TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.matButton = new System.Windows.Forms.Button();
            this.treatmentsButton = new System.Windows.Forms.Button();
            this.svButton = new System.Windows.Forms.Button();
            this.palButton = new System.Windows.Forms.Button();
            this.evButton = new System.Windows.Forms.Button();
            this.toolsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.measureButton = new System.Windows.Forms.Button();
            this.lensCalcButton = new System.Windows.Forms.Button();
            this.calcButton = new System.Windows.Forms.Button();
            this.thicknessButton = new System.Windows.Forms.Button();
            this.mirrorButton = new System.Windows.Forms.Button();
            this.databaseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.databaseButton = new System.Windows.Forms.Button();
            this.reviewButton = new System.Windows.Forms.Button();
            this.trialDaysLabel = new System.Windows.Forms.Label();
            this.mainTabControl = new Core.TablessControl();
            this.menuTabPage = new System.Windows.Forms.TabPage();
            this.treatmentsTabPage = new System.Windows.Forms.TabPage();
            this.treatmentsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.treatmentsPictureBox = new System.Windows.Forms.PictureBox();
            this.treatmentsLeftBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.treatmentARButton = new Core.RadioButton();
            this.treatmentASButton = new Core.RadioButton();
            this.treatmentHydrophobicButton = new Core.RadioButton();
            this.treatmentAntiStaticButton = new Core.RadioButton();
            this.treatmentUVProtectButton = new Core.RadioButton();
            this.treatmentBlueProtectionButton = new Core.RadioButton();
            this.treatmentPhotoSensitiveButton = new Core.RadioButton();
            this.treatmentPolarizedButton = new Core.RadioButton();
            this.treatmentTintColorsButton = new Core.RadioButton();
            this.learningTreatmentsLabel = new System.Windows.Forms.Label();
            this.treatmentsLabel = new System.Windows.Forms.Label();
            this.treatmentsBarBottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.treatments1Button = new Core.RadioButton();
            this.treatments2Button = new Core.RadioButton();
            this.treatments3Button = new Core.RadioButton();
            this.treatments4Button = new Core.RadioButton();
            this.treatments5Button = new Core.RadioButton();
            this.treatments6Button = new Core.RadioButton();
            this.treatments7Button = new Core.RadioButton();
            this.treatments8Button = new Core.RadioButton();
            this.treatments9Button = new Core.RadioButton();
            this.treatments10Button = new Core.RadioButton();
            this.treatments11Button = new Core.RadioButton();
            this.treatments12Button = new Core.RadioButton();
            this.matTabPage = new System.Windows.Forms.TabPage();
            this.matTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.matLabel = new System.Windows.Forms.Label();
            this.learningMatLabel = new System.Windows.Forms.Label();
            this.matPictureBox = new System.Windows.Forms.PictureBox();
            this.matLeftBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.matOrganic150Button = new Core.RadioButton();
            this.matGlass152Button = new Core.RadioButton();
            this.matOrganic153Button = new Core.RadioButton();
            this.matOrganic156Button = new Core.RadioButton();
            this.matPoly159Button = new Core.RadioButton();
            this.matOrganic161Button = new Core.RadioButton();
            this.matOrganic167Button = new Core.RadioButton();
            this.matGlass170Button = new Core.RadioButton();
            this.matOrganic174Button = new Core.RadioButton();
            this.svTabPage = new System.Windows.Forms.TabPage();
            this.svTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.svBottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sv4KPictureBox = new System.Windows.Forms.PictureBox();
            this.svQualityPictureBox = new System.Windows.Forms.PictureBox();
            this.svBottomPictureBox = new System.Windows.Forms.PictureBox();
            this.svLabel = new System.Windows.Forms.Label();
            this.learningSVLabel = new System.Windows.Forms.Label();
            this.svPictureBox = new System.Windows.Forms.PictureBox();
            this.svLeftBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.svSVvsGeoButton = new Core.RadioButton();
            this.svSingleVisionButton = new Core.RadioButton();
            this.svGeoButton = new Core.RadioButton();
            this.palTabPage = new System.Windows.Forms.TabPage();
            this.palTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.palLabel = new System.Windows.Forms.Label();
            this.learningPALLabel = new System.Windows.Forms.Label();
            this.palPictureBox = new System.Windows.Forms.PictureBox();
            this.palLeftBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.palBramelinVsOthersButton = new Core.RadioButton();
            this.paleLifeButton = new Core.RadioButton();
            this.palEvolutionButton = new Core.RadioButton();
            this.palPrecisaButton = new Core.RadioButton();
            this.palEcoButton = new Core.RadioButton();
            this.palFirButton = new Core.RadioButton();
            this.palAILensButton = new Core.RadioButton();
            this.palBottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.palQualityPictureBox = new System.Windows.Forms.PictureBox();
            this.pal4KPictureBox = new System.Windows.Forms.PictureBox();
            this.palBottomBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pal2Button = new Core.RadioButton();
            this.pal1Button = new Core.RadioButton();
            this.palBottomPictureBox = new System.Windows.Forms.PictureBox();
            this.bfTabPage = new System.Windows.Forms.TabPage();
            this.bfTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bfBottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bfQualityPictureBox = new System.Windows.Forms.PictureBox();
            this.bf4KPictureBox = new System.Windows.Forms.PictureBox();
            this.bfBarBottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bf1Button = new Core.RadioButton();
            this.bf2Button = new Core.RadioButton();
            this.bfBottomPictureBox = new System.Windows.Forms.PictureBox();
            this.bfLabel = new System.Windows.Forms.Label();
            this.learningBFLabel = new System.Windows.Forms.Label();
            this.bfPictureBox = new System.Windows.Forms.PictureBox();
            this.bfLeftBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bfvsPALButton = new Core.RadioButton();
            this.bfFlatTopButton = new Core.RadioButton();
            this.bfKriptokButton = new Core.RadioButton();
            this.bfUltexButton = new Core.RadioButton();
            this.ocTabPage = new System.Windows.Forms.TabPage();
            this.ocTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ocBottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.oc4KPictureBox = new System.Windows.Forms.PictureBox();
            this.ocQualityPictureBox = new System.Windows.Forms.PictureBox();
            this.ocBarBottomTableLayoutPanel0 = new System.Windows.Forms.TableLayoutPanel();
            this.oc1Button = new Core.RadioButton();
            this.oc2Button = new Core.RadioButton();
            this.ocBottomPictureBox = new System.Windows.Forms.PictureBox();
            this.ocLabel = new System.Windows.Forms.Label();
            this.learningOCLabel = new System.Windows.Forms.Label();
            this.ocPictureBox = new System.Windows.Forms.PictureBox();
            this.ocLeftBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ocSvVsOcButton = new Core.RadioButton();
            this.ocOfficeComputerButton = new Core.RadioButton();
            this.ocOfficeDesktopButton = new Core.RadioButton();
            this.ocOfficeMeetingButton = new Core.RadioButton();
            this.ocOfficeRoomButton = new Core.RadioButton();
            this.evTabPage = new System.Windows.Forms.TabPage();
            this.evTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.evLabel = new System.Windows.Forms.Label();
            this.learningEVLabel = new System.Windows.Forms.Label();
            this.evLeftBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.evNVButton = new Core.RadioButton();
            this.evHWSButton = new Core.RadioButton();
            this.evMyopiaButton = new Core.RadioButton();
            this.evHyperopiaButton = new Core.RadioButton();
            this.evAstigmatismButton = new Core.RadioButton();
            this.evPresbyopiaButton = new Core.RadioButton();
            this.evPictureBox = new System.Windows.Forms.PictureBox();
            this.evBottomBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ev2Button = new Core.RadioButton();
            this.ev1Button = new Core.RadioButton();
            this.guaranteeTabPage = new System.Windows.Forms.TabPage();
            this.guaranteeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.guaranteeLabel = new System.Windows.Forms.Label();
            this.learningGuaranteeLabel = new System.Windows.Forms.Label();
            this.guaranteeLeftBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.guarantee1SideButton = new Core.RadioButton();
            this.guaranteePictureBox = new System.Windows.Forms.PictureBox();
            this.guaranteeBarBottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.guarantee3Button = new Core.RadioButton();
            this.guarantee4Button = new Core.RadioButton();
            this.guarantee1Button = new Core.RadioButton();
            this.guarantee2Button = new Core.RadioButton();
            this.techTabPage = new System.Windows.Forms.TabPage();
            this.techTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.techLabel = new System.Windows.Forms.Label();
            this.learningTechLabel = new System.Windows.Forms.Label();
            this.techLeftBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.aigetechButton = new Core.RadioButton();
            this.techAdaptiveCorridorButton = new Core.RadioButton();
            this.techRayTracingButton = new Core.RadioButton();
            this.techSmartBlendingButton = new Core.RadioButton();
            this.techSmartFitButton = new Core.RadioButton();
            this.techWearFitButton = new Core.RadioButton();
            this.techCDTButton = new Core.RadioButton();
            this.tech4KButton = new Core.RadioButton();
            this.techPictureBox = new System.Windows.Forms.PictureBox();
            this.techBottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.techPlayButton = new System.Windows.Forms.Button();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.menuTableLayoutPanel.SuspendLayout();
            this.learning1TableLayoutPanel.SuspendLayout();
            this.learning2TableLayoutPanel.SuspendLayout();
            this.toolsTableLayoutPanel.SuspendLayout();
            this.databaseTableLayoutPanel.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.menuTabPage.SuspendLayout();
            this.treatmentsTabPage.SuspendLayout();
            this.treatmentsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentsPictureBox)).BeginInit();
            this.treatmentsLeftBarTableLayoutPanel.SuspendLayout();
            this.treatmentsBarBottomTableLayoutPanel.SuspendLayout();
            this.matTabPage.SuspendLayout();
            this.matTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.matPictureBox)).BeginInit();
            this.matLeftBarTableLayoutPanel.SuspendLayout();
            this.svTabPage.SuspendLayout();
            this.svTableLayoutPanel.SuspendLayout();
            this.svBottomTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sv4KPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svQualityPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svBottomPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svPictureBox)).BeginInit();
            this.svLeftBarTableLayoutPanel.SuspendLayout();
            this.palTabPage.SuspendLayout();
            this.palTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palPictureBox)).BeginInit();
            this.palLeftBarTableLayoutPanel.SuspendLayout();
            this.palBottomTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palQualityPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pal4KPictureBox)).BeginInit();
            this.palBottomBarTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottomPictureBox)).BeginInit();
            this.bfTabPage.SuspendLayout();
            this.bfTableLayoutPanel.SuspendLayout();
            this.bfBottomTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bfQualityPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf4KPictureBox)).BeginInit();
            this.bfBarBottomTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bfBottomPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bfPictureBox)).BeginInit();
            this.bfLeftBarTableLayoutPanel.SuspendLayout();
            this.ocTabPage.SuspendLayout();
            this.ocTableLayoutPanel.SuspendLayout();
            this.ocBottomTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oc4KPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocQualityPictureBox)).BeginInit();
            this.ocBarBottomTableLayoutPanel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ocBottomPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocPictureBox)).BeginInit();
            this.ocLeftBarTableLayoutPanel.SuspendLayout();
            this.evTabPage.SuspendLayout();
            this.evTableLayoutPanel.SuspendLayout();
            this.evLeftBarTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evPictureBox)).BeginInit();
            this.evBottomBarTableLayoutPanel.SuspendLayout();
            this.guaranteeTabPage.SuspendLayout();
            this.guaranteeTableLayoutPanel.SuspendLayout();
            this.guaranteeLeftBarTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.guaranteePictureBox)).BeginInit();
            this.guaranteeBarBottomTableLayoutPanel.SuspendLayout();
            this.techTabPage.SuspendLayout();
            this.techTableLayoutPanel.SuspendLayout();
            this.techLeftBarTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.techPictureBox)).BeginInit();
            this.techBottomTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.Black;
            this.topPanel.Controls.Add(this.webButton);
            this.topPanel.Controls.Add(this.instagramButton);
            this.topPanel.Controls.Add(this.linkedInButton);
            this.topPanel.Controls.Add(this.twitterButton);
            this.topPanel.Controls.Add(this.facebookButton);
            this.topPanel.Controls.Add(this.youtubeButton);
            this.topPanel.Controls.Add(this.homeButton);
            this.topPanel.Controls.Add(this.logoPictureBox);
            this.topPanel.Controls.Add(this.menuButton);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // webButton
            // 
            resources.ApplyResources(this.webButton, "webButton");
            this.webButton.BackColor = System.Drawing.Color.Transparent;
            this.webButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.webButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.webButton.FlatAppearance.BorderSize = 0;
            this.webButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.webButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.webButton.ForeColor = System.Drawing.Color.White;
            this.webButton.Image = global::RalroNo.Properties.Resources.web;
            this.webButton.Name = "webButton";
            this.webButton.TabStop = false;
            this.webButton.UseVisualStyleBackColor = false;
            this.webButton.Click += new System.EventHandler(this.SocialNetworkButton_Click);
            // 
            // instagramButton
            // 
            resources.ApplyResources(this.instagramButton, "instagramButton");
            this.instagramButton.BackColor = System.Drawing.Color.Transparent;
            this.instagramButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.instagramButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.instagramButton.FlatAppearance.BorderSize = 0;
            this.instagramButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.instagramButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.instagramButton.ForeColor = System.Drawing.Color.White;
            this.instagramButton.Image = global::RalroNo.Properties.Resources.Instagram;
            this.instagramButton.Name = "instagramButton";
            this.instagramButton.TabStop = false;
            this.instagramButton.UseVisualStyleBackColor = false;
            this.instagramButton.Click += new System.EventHandler(this.SocialNetworkButton_Click);
            // 
            // linkedInButton
            // 
            resources.ApplyResources(this.linkedInButton, "linkedInButton");
            this.linkedInButton.BackColor = System.Drawing.Color.Transparent;
            this.linkedInButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkedInButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.linkedInButton.FlatAppearance.BorderSize = 0;
            this.linkedInButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.linkedInButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.linkedInButton.ForeColor = System.Drawing.Color.White;
            this.linkedInButton.Image = global::RalroNo.Properties.Resources.LinkedIn;
            this.linkedInButton.Name = "linkedInButton";
            this.linkedInButton.TabStop = false;
            this.linkedInButton.UseVisualStyleBackColor = false;
            this.linkedInButton.Click += new System.EventHandler(this.SocialNetworkButton_Click);
            // 
            // twitterButton
            // 
            resources.ApplyResources(this.twitterButton, "twitterButton");
            this.twitterButton.BackColor = System.Drawing.Color.Transparent;
            this.twitterButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.twitterButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.twitterButton.FlatAppearance.BorderSize = 0;
            this.twitterButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.twitterButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.twitterButton.ForeColor = System.Drawing.Color.White;
            this.twitterButton.Image = global::RalroNo.Properties.Resources.Twitter;
            this.twitterButton.Name = "twitterButton";
            this.twitterButton.TabStop = false;
            this.twitterButton.UseVisualStyleBackColor = false;
            this.twitterButton.Click += new System.EventHandler(this.SocialNetworkButton_Click);
            // 
            // facebookButton
            // 
            resources.ApplyResources(this.facebookButton, "facebookButton");
            this.facebookButton.BackColor = System.Drawing.Color.Transparent;
            this.facebookButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.facebookButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.facebookButton.FlatAppearance.BorderSize = 0;
            this.facebookButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.facebookButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.facebookButton.ForeColor = System.Drawing.Color.White;
            this.facebookButton.Image = global::RalroNo.Properties.Resources.FaceBook;
            this.facebookButton.Name = "facebookButton";
            this.facebookButton.TabStop = false;
            this.facebookButton.UseVisualStyleBackColor = false;
            this.facebookButton.Click += new System.EventHandler(this.SocialNetworkButton_Click);
            // 
            // youtubeButton
            // 
            resources.ApplyResources(this.youtubeButton, "youtubeButton");
            this.youtubeButton.BackColor = System.Drawing.Color.Transparent;
            this.youtubeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.youtubeButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.youtubeButton.FlatAppearance.BorderSize = 0;
            this.youtubeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.youtubeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.youtubeButton.ForeColor = System.Drawing.Color.White;
            this.youtubeButton.Image = global::RalroNo.Properties.Resources.YouTube;
            this.youtubeButton.Name = "youtubeButton";
            this.youtubeButton.TabStop = false;
            this.youtubeButton.UseVisualStyleBackColor = false;
            this.youtubeButton.Click += new System.EventHandler(this.SocialNetworkButton_Click);
            // 
            // homeButton
            // 
            resources.ApplyResources(this.homeButton, "homeButton");
            this.homeButton.BackColor = System.Drawing.Color.Transparent;
            this.homeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.homeButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.homeButton.FlatAppearance.BorderSize = 0;
            this.homeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.homeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.homeButton.ForeColor = System.Drawing.Color.White;
            this.homeButton.Image = global::RalroNo.Properties.Resources.Home;
            this.homeButton.Name = "homeButton";
            this.homeButton.UseVisualStyleBackColor = false;
            this.homeButton.Click += new System.EventHandler(this.HomeButton_Click);
            // 
            // logoPictureBox
            // 
            resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
            this.logoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.TabStop = false;
            this.logoPictureBox.Click += new System.EventHandler(this.LogoPictureBox_Click);
            // 
            // menuButton
            // 
            resources.ApplyResources(this.menuButton, "menuButton");
            this.menuButton.BackColor = System.Drawing.Color.Transparent;
            this.menuButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menuButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.menuButton.FlatAppearance.BorderSize = 0;
            this.menuButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.menuButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            this.menuButton.ForeColor = System.Drawing.Color.White;
            this.menuButton.Image = global::RalroNo.Properties.Resources.Menu;
            this.menuButton.Name = "menuButton";
            this.menuButton.UseVisualStyleBackColor = false;
            this.menuButton.Click += new System.EventHandler(this.MenuButton_Click);
            this.menuButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuButton_MouseClick);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.Black;
            this.bottomPanel.Controls.Add(this.techPwrLabel);
            this.bottomPanel.Controls.Add(this.footerTextLabel);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // techPwrLabel
            // 
            this.techPwrLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.techPwrLabel, "techPwrLabel");
            this.techPwrLabel.ForeColor = System.Drawing.Color.White;
            this.techPwrLabel.Name = "techPwrLabel";
            this.techPwrLabel.Click += new System.EventHandler(this.TechPwrLabel_Click);
            // 
            // footerTextLabel
            // 
            resources.ApplyResources(this.footerTextLabel, "footerTextLabel");
            this.footerTextLabel.BackColor = System.Drawing.Color.Black;
            this.footerTextLabel.ForeColor = System.Drawing.Color.White;
            this.footerTextLabel.Name = "footerTextLabel";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.custInfoToolStripMenuItem,
            this.licenseToolStripMenuItem,
            this.linkMobileToolStripMenuItem,
            this.suppliersToolStripMenuItem,
            this.toolStripSeparator1,
            this.brandingToolStripMenuItem,
            this.toolStripSeparator2,
            this.optionsToolStripMenuItem,
            this.toolStripSeparator3,
            this.aboutToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // custInfoToolStripMenuItem
            // 
            this.custInfoToolStripMenuItem.Image = global::RalroNo.Properties.Resources.Customer;
            this.custInfoToolStripMenuItem.Name = "custInfoToolStripMenuItem";
            resources.ApplyResources(this.custInfoToolStripMenuItem, "custInfoToolStripMenuItem");
            this.custInfoToolStripMenuItem.Click += new System.EventHandler(this.CustInfoToolStripMenuItem_Click);
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Image = global::RalroNo.Properties.Resources.Key;
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            resources.ApplyResources(this.licenseToolStripMenuItem, "licenseToolStripMenuItem");
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.LicenseToolStripMenuItem_Click);
            // 
            // linkMobileToolStripMenuItem
            // 
            this.linkMobileToolStripMenuItem.Image = global::RalroNo.Properties.Resources.QRCode;
            this.linkMobileToolStripMenuItem.Name = "linkMobileToolStripMenuItem";
            resources.ApplyResources(this.linkMobileToolStripMenuItem, "linkMobileToolStripMenuItem");
            this.linkMobileToolStripMenuItem.Click += new System.EventHandler(this.LinkMobileToolStripMenuItem_Click);
            // 
            // suppliersToolStripMenuItem
            // 
            this.suppliersToolStripMenuItem.Image = global::RalroNo.Properties.Resources.Supplier;
            this.suppliersToolStripMenuItem.Name = "suppliersToolStripMenuItem";
            resources.ApplyResources(this.suppliersToolStripMenuItem, "suppliersToolStripMenuItem");
            this.suppliersToolStripMenuItem.Click += new System.EventHandler(this.SuppliersToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // brandingToolStripMenuItem
            // 
            this.brandingToolStripMenuItem.Image = global::RalroNo.Properties.Resources.MKT;
            this.brandingToolStripMenuItem.Name = "brandingToolStripMenuItem";
            resources.ApplyResources(this.brandingToolStripMenuItem, "brandingToolStripMenuItem");
            this.brandingToolStripMenuItem.Click += new System.EventHandler(this.BrandingToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = global::RalroNo.Properties.Resources.Tools;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.OptionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // menuTableLayoutPanel
            // 
            resources.ApplyResources(this.menuTableLayoutPanel, "menuTableLayoutPanel");
            this.menuTableLayoutPanel.Controls.Add(this.learning1TableLayoutPanel, 3, 1);
            this.menuTableLayoutPanel.Controls.Add(this.toolsTableLayoutPanel, 1, 1);
            this.menuTableLayoutPanel.Controls.Add(this.trialDaysLabel, 3, 2);
            this.menuTableLayoutPanel.Name = "menuTableLayoutPanel";
            // 
            // learning1TableLayoutPanel
            // 
            resources.ApplyResources(this.learning1TableLayoutPanel, "learning1TableLayoutPanel");
            this.learning1TableLayoutPanel.Controls.Add(this.bfButton, 2, 0);
            this.learning1TableLayoutPanel.Controls.Add(this.ocButton, 2, 1);
            this.learning1TableLayoutPanel.Controls.Add(this.sophiaButton, 2, 3);
            this.learning1TableLayoutPanel.Controls.Add(this.techButton, 1, 3);
            this.learning1TableLayoutPanel.Controls.Add(this.learning2TableLayoutPanel, 0, 2);
            this.learning1TableLayoutPanel.Controls.Add(this.svButton, 0, 0);
            this.learning1TableLayoutPanel.Controls.Add(this.palButton, 1, 0);
            this.learning1TableLayoutPanel.Controls.Add(this.evButton, 0, 3);
            this.learning1TableLayoutPanel.Name = "learning1TableLayoutPanel";
            // 
            // bfButton
            // 
            this.bfButton.BackColor = System.Drawing.Color.FromArgb(0, 107, 160);
            this.bfButton.BackgroundImage = global::RalroNo.Properties.Resources.BF;
            resources.ApplyResources(this.bfButton, "bfButton");
            this.bfButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bfButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.bfButton.FlatAppearance.BorderSize = 0;
            this.bfButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            this.bfButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            this.bfButton.ForeColor = System.Drawing.Color.White;
            this.bfButton.Name = "bfButton";
            this.bfButton.UseVisualStyleBackColor = false;
            this.bfButton.Click += new System.EventHandler(this.BfButton_Click);
            // 
            // ocButton
            // 
            this.ocButton.BackColor = System.Drawing.Color.FromArgb(0, 107, 160);
            this.ocButton.BackgroundImage = global::RalroNo.Properties.Resources.OC;
            resources.ApplyResources(this.ocButton, "ocButton");
            this.ocButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ocButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.ocButton.FlatAppearance.BorderSize = 0;
            this.ocButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            this.ocButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            this.ocButton.ForeColor = System.Drawing.Color.White;
            this.ocButton.Name = "ocButton";
            this.ocButton.UseVisualStyleBackColor = false;
            this.ocButton.Click += new System.EventHandler(this.OcButton_Click);
            // 
            // sophiaButton
            // 
            this.sophiaButton.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.sophiaButton, "sophiaButton");
            this.sophiaButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sophiaButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.sophiaButton.FlatAppearance.BorderSize = 0;
            this.sophiaButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            this.sophiaButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            this.sophiaButton.ForeColor = System.Drawing.Color.White;
            this.sophiaButton.Image = global::RalroNo.Properties.Resources.sophia;
            this.sophiaButton.Name = "sophiaButton";
            this.sophiaButton.UseVisualStyleBackColor = false;
            this.sophiaButton.Click += new System.EventHandler(this.SophiaButton_Click);
            // 
            // techButton
            // 
            this.techButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            resources.ApplyResources(this.techButton, "techButton");
            this.techButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.techButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.techButton.FlatAppearance.BorderSize = 0;
            this.techButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 188, 153);
            this.techButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 188, 153);
            this.techButton.ForeColor = System.Drawing.Color.White;
            this.techButton.Name = "techButton";
            this.techButton.UseVisualStyleBackColor = false;
            this.techButton.Click += new System.EventHandler(this.TechButton_Click);
            // 
            // learning2TableLayoutPanel
            // 
            resources.ApplyResources(this.learning2TableLayoutPanel, "learning2TableLayoutPanel");
            this.learning1TableLayoutPanel.SetColumnSpan(this.learning2TableLayoutPanel, 3);
            this.learning2TableLayoutPanel.Controls.Add(this.matButton, 1, 0);
            this.learning2TableLayoutPanel.Controls.Add(this.treatmentsButton, 0, 0);
            this.learning2TableLayoutPanel.Name = "learning2TableLayoutPanel";
            // 
            // matButton
            // 
            this.matButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            this.matButton.BackgroundImage = global::RalroNo.Properties.Resources.Materials;
            resources.ApplyResources(this.matButton, "matButton");
            this.matButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.matButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.matButton.FlatAppearance.BorderSize = 0;
            this.matButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(194, 126, 181);
            this.matButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(194, 126, 181);
            this.matButton.ForeColor = System.Drawing.Color.White;
            this.matButton.Name = "matButton";
            this.matButton.UseVisualStyleBackColor = false;
            this.matButton.Click += new System.EventHandler(this.MaterialsButton_Click);
            // 
            // treatmentsButton
            // 
            this.treatmentsButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            this.treatmentsButton.BackgroundImage = global::RalroNo.Properties.Resources.Treatments;
            resources.ApplyResources(this.treatmentsButton, "treatmentsButton");
            this.treatmentsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.treatmentsButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.treatmentsButton.FlatAppearance.BorderSize = 0;
            this.treatmentsButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(80, 172, 189);
            this.treatmentsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(80, 172, 189);
            this.treatmentsButton.ForeColor = System.Drawing.Color.White;
            this.treatmentsButton.Name = "treatmentsButton";
            this.treatmentsButton.UseVisualStyleBackColor = false;
            this.treatmentsButton.Click += new System.EventHandler(this.TreatmentsButton_Click);
            // 
            // svButton
            // 
            this.svButton.BackColor = System.Drawing.Color.FromArgb(0, 107, 160);
            this.svButton.BackgroundImage = global::RalroNo.Properties.Resources.SV;
            resources.ApplyResources(this.svButton, "svButton");
            this.svButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.svButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.svButton.FlatAppearance.BorderSize = 0;
            this.svButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            this.svButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            this.svButton.ForeColor = System.Drawing.Color.White;
            this.svButton.Name = "svButton";
            this.learning1TableLayoutPanel.SetRowSpan(this.svButton, 2);
            this.svButton.UseVisualStyleBackColor = false;
            this.svButton.Click += new System.EventHandler(this.SvButton_Click);
            // 
            // palButton
            // 
            this.palButton.BackColor = System.Drawing.Color.FromArgb(0, 107, 160);
            this.palButton.BackgroundImage = global::RalroNo.Properties.Resources.PAL;
            resources.ApplyResources(this.palButton, "palButton");
            this.palButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.palButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.palButton.FlatAppearance.BorderSize = 0;
            this.palButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            this.palButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            this.palButton.ForeColor = System.Drawing.Color.White;
            this.palButton.Name = "palButton";
            this.learning1TableLayoutPanel.SetRowSpan(this.palButton, 2);
            this.palButton.UseVisualStyleBackColor = false;
            this.palButton.Click += new System.EventHandler(this.PalButton_Click);
            // 
            // evButton
            // 
            this.evButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            resources.ApplyResources(this.evButton, "evButton");
            this.evButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.evButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.evButton.FlatAppearance.BorderSize = 0;
            this.evButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 188, 153);
            this.evButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 188, 153);
            this.evButton.ForeColor = System.Drawing.Color.White;
            this.evButton.Name = "evButton";
            this.evButton.UseVisualStyleBackColor = false;
            this.evButton.Click += new System.EventHandler(this.EvButton_Click);
            // 
            // toolsTableLayoutPanel
            // 
            resources.ApplyResources(this.toolsTableLayoutPanel, "toolsTableLayoutPanel");
            this.toolsTableLayoutPanel.Controls.Add(this.measureButton, 0, 0);
            this.toolsTableLayoutPanel.Controls.Add(this.lensCalcButton, 1, 0);
            this.toolsTableLayoutPanel.Controls.Add(this.calcButton, 1, 2);
            this.toolsTableLayoutPanel.Controls.Add(this.thicknessButton, 1, 1);
            this.toolsTableLayoutPanel.Controls.Add(this.mirrorButton, 1, 3);
            this.toolsTableLayoutPanel.Controls.Add(this.databaseTableLayoutPanel, 0, 3);
            this.toolsTableLayoutPanel.Name = "toolsTableLayoutPanel";
            // 
            // measureButton
            // 
            this.measureButton.BackColor = System.Drawing.Color.Black;
            this.measureButton.BackgroundImage = global::RalroNo.Properties.Resources.Measure;
            resources.ApplyResources(this.measureButton, "measureButton");
            this.measureButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.measureButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.measureButton.FlatAppearance.BorderSize = 0;
            this.measureButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 74, 135);
            this.measureButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 74, 135);
            this.measureButton.ForeColor = System.Drawing.Color.White;
            this.measureButton.Name = "measureButton";
            this.toolsTableLayoutPanel.SetRowSpan(this.measureButton, 3);
            this.measureButton.UseVisualStyleBackColor = false;
            this.measureButton.Click += new System.EventHandler(this.MeasureButton_Click);
            // 
            // lensCalcButton
            // 
            this.lensCalcButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            this.lensCalcButton.BackgroundImage = global::RalroNo.Properties.Resources.LensCalc;
            resources.ApplyResources(this.lensCalcButton, "lensCalcButton");
            this.lensCalcButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lensCalcButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.lensCalcButton.FlatAppearance.BorderSize = 0;
            this.lensCalcButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(236, 55, 108);
            this.lensCalcButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(236, 55, 108);
            this.lensCalcButton.ForeColor = System.Drawing.Color.White;
            this.lensCalcButton.Name = "lensCalcButton";
            this.lensCalcButton.UseVisualStyleBackColor = false;
            this.lensCalcButton.Click += new System.EventHandler(this.LensCalcButton_Click);
            // 
            // calcButton
            // 
            this.calcButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            this.calcButton.BackgroundImage = global::RalroNo.Properties.Resources.Calculator;
            resources.ApplyResources(this.calcButton, "calcButton");
            this.calcButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.calcButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.calcButton.FlatAppearance.BorderSize = 0;
            this.calcButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(75, 188, 153);
            this.calcButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(75, 188, 153);
            this.calcButton.ForeColor = System.Drawing.Color.White;
            this.calcButton.Name = "calcButton";
            this.calcButton.UseVisualStyleBackColor = false;
            this.calcButton.Click += new System.EventHandler(this.CalcButton_Click);
            // 
            // thicknessButton
            // 
            this.thicknessButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            this.thicknessButton.BackgroundImage = global::RalroNo.Properties.Resources.lensthickness;
            resources.ApplyResources(this.thicknessButton, "thicknessButton");
            this.thicknessButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.thicknessButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.thicknessButton.FlatAppearance.BorderSize = 0;
            this.thicknessButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            this.thicknessButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            this.thicknessButton.ForeColor = System.Drawing.Color.White;
            this.thicknessButton.Name = "thicknessButton";
            this.thicknessButton.UseVisualStyleBackColor = false;
            this.thicknessButton.Click += new System.EventHandler(this.ThicknessButton_Click);
            // 
            // mirrorButton
            // 
            this.mirrorButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            this.mirrorButton.BackgroundImage = global::RalroNo.Properties.Resources.Mirror;
            resources.ApplyResources(this.mirrorButton, "mirrorButton");
            this.mirrorButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mirrorButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.mirrorButton.FlatAppearance.BorderSize = 0;
            this.mirrorButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(248, 156, 28);
            this.mirrorButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(248, 156, 28);
            this.mirrorButton.ForeColor = System.Drawing.Color.White;
            this.mirrorButton.Name = "mirrorButton";
            this.mirrorButton.UseVisualStyleBackColor = false;
            this.mirrorButton.Click += new System.EventHandler(this.MirrorButton_Click);
            // 
            // databaseTableLayoutPanel
            // 
            resources.ApplyResources(this.databaseTableLayoutPanel, "databaseTableLayoutPanel");
            this.databaseTableLayoutPanel.Controls.Add(this.databaseButton, 1, 0);
            this.databaseTableLayoutPanel.Controls.Add(this.reviewButton, 0, 0);
            this.databaseTableLayoutPanel.Name = "databaseTableLayoutPanel";
            // 
            // databaseButton
            // 
            this.databaseButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            this.databaseButton.BackgroundImage = global::RalroNo.Properties.Resources.database;
            resources.ApplyResources(this.databaseButton, "databaseButton");
            this.databaseButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.databaseButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.databaseButton.FlatAppearance.BorderSize = 0;
            this.databaseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(80, 172, 189);
            this.databaseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(80, 172, 189);
            this.databaseButton.ForeColor = System.Drawing.Color.White;
            this.databaseButton.Name = "databaseButton";
            this.databaseButton.UseVisualStyleBackColor = false;
            this.databaseButton.Click += new System.EventHandler(this.DatabaseButton_Click);
            // 
            // reviewButton
            // 
            this.reviewButton.BackColor = System.Drawing.Color.FromArgb(0, 66, 102);
            this.reviewButton.BackgroundImage = global::RalroNo.Properties.Resources.Review;
            resources.ApplyResources(this.reviewButton, "reviewButton");
            this.reviewButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.reviewButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.reviewButton.FlatAppearance.BorderSize = 0;
            this.reviewButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(80, 172, 189);
            this.reviewButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(80, 172, 189);
            this.reviewButton.ForeColor = System.Drawing.Color.White;
            this.reviewButton.Name = "reviewButton";
            this.reviewButton.UseVisualStyleBackColor = false;
            this.reviewButton.Click += new System.EventHandler(this.ReviewButton_Click);
            // 
            // trialDaysLabel
            // 
            resources.ApplyResources(this.trialDaysLabel, "trialDaysLabel");
            this.menuTableLayoutPanel.SetColumnSpan(this.trialDaysLabel, 2);
            this.trialDaysLabel.ForeColor = System.Drawing.Color.Black;
            this.trialDaysLabel.Name = "trialDaysLabel";
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.menuTabPage);
            this.mainTabControl.Controls.Add(this.treatmentsTabPage);
            this.mainTabControl.Controls.Add(this.matTabPage);
            this.mainTabControl.Controls.Add(this.svTabPage);
            this.mainTabControl.Controls.Add(this.palTabPage);
            this.mainTabControl.Controls.Add(this.bfTabPage);
            this.mainTabControl.Controls.Add(this.ocTabPage);
            this.mainTabControl.Controls.Add(this.evTabPage);
            this.mainTabControl.Controls.Add(this.guaranteeTabPage);
            this.mainTabControl.Controls.Add(this.techTabPage);
            resources.ApplyResources(this.mainTabControl, "mainTabControl");
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // menuTabPage
            // 
            this.menuTabPage.BackColor = System.Drawing.Color.White;
            this.menuTabPage.Controls.Add(this.menuTableLayoutPanel);
            resources.ApplyResources(this.menuTabPage, "menuTabPage");
            this.menuTabPage.Name = "menuTabPage";
            // 
            // treatmentsTabPage
            // 
            this.treatmentsTabPage.BackColor = System.Drawing.Color.White;
            this.treatmentsTabPage.Controls.Add(this.treatmentsTableLayoutPanel);
            resources.ApplyResources(this.treatmentsTabPage, "treatmentsTabPage");
            this.treatmentsTabPage.Name = "treatmentsTabPage";
            this.treatmentsTabPage.SizeChanged += new System.EventHandler(this.TreatmentsTabPage_SizeChanged);
            // 
            // treatmentsTableLayoutPanel
            // 
            this.treatmentsTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.treatmentsTableLayoutPanel, "treatmentsTableLayoutPanel");
            this.treatmentsTableLayoutPanel.Controls.Add(this.treatmentsPictureBox, 2, 2);
            this.treatmentsTableLayoutPanel.Controls.Add(this.treatmentsLeftBarTableLayoutPanel, 1, 2);
            this.treatmentsTableLayoutPanel.Controls.Add(this.learningTreatmentsLabel, 1, 1);
            this.treatmentsTableLayoutPanel.Controls.Add(this.treatmentsLabel, 2, 1);
            this.treatmentsTableLayoutPanel.Controls.Add(this.treatmentsBarBottomTableLayoutPanel, 2, 3);
            this.treatmentsTableLayoutPanel.Name = "treatmentsTableLayoutPanel";
            // 
            // treatmentsPictureBox
            // 
            this.treatmentsPictureBox.BackColor = System.Drawing.Color.White;
            this.treatmentsPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.treatmentsPictureBox, "treatmentsPictureBox");
            this.treatmentsPictureBox.Name = "treatmentsPictureBox";
            this.treatmentsPictureBox.TabStop = false;
            // 
            // treatmentsLeftBarTableLayoutPanel
            // 
            resources.ApplyResources(this.treatmentsLeftBarTableLayoutPanel, "treatmentsLeftBarTableLayoutPanel");
            this.treatmentsLeftBarTableLayoutPanel.Controls.Add(this.treatmentARButton, 0, 0);
            this.treatmentsLeftBarTableLayoutPanel.Controls.Add(this.treatmentASButton, 0, 1);
            this.treatmentsLeftBarTableLayoutPanel.Controls.Add(this.treatmentHydrophobicButton, 0, 2);
            this.treatmentsLeftBarTableLayoutPanel.Controls.Add(this.treatmentAntiStaticButton, 0, 3);
            this.treatmentsLeftBarTableLayoutPanel.Controls.Add(this.treatmentUVProtectButton, 0, 4);
            this.treatmentsLeftBarTableLayoutPanel.Controls.Add(this.treatmentBlueProtectionButton, 0, 5);
            this.treatmentsLeftBarTableLayoutPanel.Controls.Add(this.treatmentPhotoSensitiveButton, 0, 6);
            this.treatmentsLeftBarTableLayoutPanel.Controls.Add(this.treatmentPolarizedButton, 0, 7);
            this.treatmentsLeftBarTableLayoutPanel.Controls.Add(this.treatmentTintColorsButton, 0, 8);
            this.treatmentsLeftBarTableLayoutPanel.Name = "treatmentsLeftBarTableLayoutPanel";
            // 
            // treatmentARButton
            // 
            this.treatmentARButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatmentARButton.Checked = true;
            this.treatmentARButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatmentARButton, "treatmentARButton");
            this.treatmentARButton.FlatAppearance.BorderSize = 0;
            this.treatmentARButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatmentARButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatmentARButton.Name = "treatmentARButton";
            this.treatmentARButton.TabStop = true;
            this.treatmentARButton.UseVisualStyleBackColor = false;
            this.treatmentARButton.Click += new System.EventHandler(this.TreatmentsSideButton_Click);
            // 
            // treatmentASButton
            // 
            this.treatmentASButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatmentASButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatmentASButton, "treatmentASButton");
            this.treatmentASButton.FlatAppearance.BorderSize = 0;
            this.treatmentASButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatmentASButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatmentASButton.Name = "treatmentASButton";
            this.treatmentASButton.UseVisualStyleBackColor = false;
            this.treatmentASButton.Click += new System.EventHandler(this.TreatmentsSideButton_Click);
            // 
            // treatmentHydrophobicButton
            // 
            this.treatmentHydrophobicButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatmentHydrophobicButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatmentHydrophobicButton, "treatmentHydrophobicButton");
            this.treatmentHydrophobicButton.FlatAppearance.BorderSize = 0;
            this.treatmentHydrophobicButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatmentHydrophobicButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatmentHydrophobicButton.Name = "treatmentHydrophobicButton";
            this.treatmentHydrophobicButton.UseVisualStyleBackColor = false;
            this.treatmentHydrophobicButton.Click += new System.EventHandler(this.TreatmentsSideButton_Click);
            // 
            // treatmentAntiStaticButton
            // 
            this.treatmentAntiStaticButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatmentAntiStaticButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatmentAntiStaticButton, "treatmentAntiStaticButton");
            this.treatmentAntiStaticButton.FlatAppearance.BorderSize = 0;
            this.treatmentAntiStaticButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatmentAntiStaticButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatmentAntiStaticButton.Name = "treatmentAntiStaticButton";
            this.treatmentAntiStaticButton.UseVisualStyleBackColor = false;
            this.treatmentAntiStaticButton.Click += new System.EventHandler(this.TreatmentsSideButton_Click);
            // 
            // treatmentUVProtectButton
            // 
            this.treatmentUVProtectButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatmentUVProtectButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatmentUVProtectButton, "treatmentUVProtectButton");
            this.treatmentUVProtectButton.FlatAppearance.BorderSize = 0;
            this.treatmentUVProtectButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatmentUVProtectButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatmentUVProtectButton.Name = "treatmentUVProtectButton";
            this.treatmentUVProtectButton.UseVisualStyleBackColor = false;
            this.treatmentUVProtectButton.Click += new System.EventHandler(this.TreatmentsSideButton_Click);
            // 
            // treatmentBlueProtectionButton
            // 
            this.treatmentBlueProtectionButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatmentBlueProtectionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatmentBlueProtectionButton, "treatmentBlueProtectionButton");
            this.treatmentBlueProtectionButton.FlatAppearance.BorderSize = 0;
            this.treatmentBlueProtectionButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatmentBlueProtectionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatmentBlueProtectionButton.Name = "treatmentBlueProtectionButton";
            this.treatmentBlueProtectionButton.UseVisualStyleBackColor = false;
            this.treatmentBlueProtectionButton.Click += new System.EventHandler(this.TreatmentsSideButton_Click);
            // 
            // treatmentPhotoSensitiveButton
            // 
            this.treatmentPhotoSensitiveButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatmentPhotoSensitiveButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatmentPhotoSensitiveButton, "treatmentPhotoSensitiveButton");
            this.treatmentPhotoSensitiveButton.FlatAppearance.BorderSize = 0;
            this.treatmentPhotoSensitiveButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatmentPhotoSensitiveButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatmentPhotoSensitiveButton.Name = "treatmentPhotoSensitiveButton";
            this.treatmentPhotoSensitiveButton.UseVisualStyleBackColor = false;
            this.treatmentPhotoSensitiveButton.Click += new System.EventHandler(this.TreatmentsSideButton_Click);
            // 
            // treatmentPolarizedButton
            // 
            this.treatmentPolarizedButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatmentPolarizedButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatmentPolarizedButton, "treatmentPolarizedButton");
            this.treatmentPolarizedButton.FlatAppearance.BorderSize = 0;
            this.treatmentPolarizedButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatmentPolarizedButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatmentPolarizedButton.Name = "treatmentPolarizedButton";
            this.treatmentPolarizedButton.UseVisualStyleBackColor = false;
            this.treatmentPolarizedButton.Click += new System.EventHandler(this.TreatmentsSideButton_Click);
            // 
            // treatmentTintColorsButton
            // 
            this.treatmentTintColorsButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatmentTintColorsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatmentTintColorsButton, "treatmentTintColorsButton");
            this.treatmentTintColorsButton.FlatAppearance.BorderSize = 0;
            this.treatmentTintColorsButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatmentTintColorsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatmentTintColorsButton.Name = "treatmentTintColorsButton";
            this.treatmentTintColorsButton.UseVisualStyleBackColor = false;
            this.treatmentTintColorsButton.Click += new System.EventHandler(this.TreatmentsSideButton_Click);
            // 
            // learningTreatmentsLabel
            // 
            this.learningTreatmentsLabel.BackColor = System.Drawing.Color.FromArgb(80, 172, 189);
            resources.ApplyResources(this.learningTreatmentsLabel, "learningTreatmentsLabel");
            this.learningTreatmentsLabel.ForeColor = System.Drawing.Color.White;
            this.learningTreatmentsLabel.Name = "learningTreatmentsLabel";
            // 
            // treatmentsLabel
            // 
            this.treatmentsLabel.BackColor = System.Drawing.Color.FromArgb(80, 172, 189);
            resources.ApplyResources(this.treatmentsLabel, "treatmentsLabel");
            this.treatmentsLabel.ForeColor = System.Drawing.Color.White;
            this.treatmentsLabel.Name = "treatmentsLabel";
            // 
            // treatmentsBarBottomTableLayoutPanel
            // 
            resources.ApplyResources(this.treatmentsBarBottomTableLayoutPanel, "treatmentsBarBottomTableLayoutPanel");
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments1Button, 0, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments2Button, 1, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments3Button, 2, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments4Button, 3, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments5Button, 4, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments6Button, 5, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments7Button, 6, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments8Button, 7, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments9Button, 8, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments10Button, 9, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments11Button, 10, 0);
            this.treatmentsBarBottomTableLayoutPanel.Controls.Add(this.treatments12Button, 11, 0);
            this.treatmentsBarBottomTableLayoutPanel.Name = "treatmentsBarBottomTableLayoutPanel";
            this.treatmentsBarBottomTableLayoutPanel.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments1Button
            // 
            this.treatments1Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments1Button.Checked = true;
            this.treatments1Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments1Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments1Button, "treatments1Button");
            this.treatments1Button.FlatAppearance.BorderSize = 0;
            this.treatments1Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments1Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments1Button.Name = "treatments1Button";
            this.treatments1Button.TabStop = true;
            this.treatments1Button.UseVisualStyleBackColor = false;
            this.treatments1Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments2Button
            // 
            this.treatments2Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments2Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments2Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments2Button, "treatments2Button");
            this.treatments2Button.FlatAppearance.BorderSize = 0;
            this.treatments2Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments2Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments2Button.Name = "treatments2Button";
            this.treatments2Button.UseVisualStyleBackColor = false;
            this.treatments2Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments3Button
            // 
            this.treatments3Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments3Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments3Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments3Button, "treatments3Button");
            this.treatments3Button.FlatAppearance.BorderSize = 0;
            this.treatments3Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments3Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments3Button.Name = "treatments3Button";
            this.treatments3Button.UseVisualStyleBackColor = false;
            this.treatments3Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments4Button
            // 
            this.treatments4Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments4Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments4Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments4Button, "treatments4Button");
            this.treatments4Button.FlatAppearance.BorderSize = 0;
            this.treatments4Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments4Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments4Button.Name = "treatments4Button";
            this.treatments4Button.UseVisualStyleBackColor = false;
            this.treatments4Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments5Button
            // 
            this.treatments5Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments5Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments5Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments5Button, "treatments5Button");
            this.treatments5Button.FlatAppearance.BorderSize = 0;
            this.treatments5Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments5Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments5Button.Name = "treatments5Button";
            this.treatments5Button.UseVisualStyleBackColor = false;
            this.treatments5Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments6Button
            // 
            this.treatments6Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments6Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments6Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments6Button, "treatments6Button");
            this.treatments6Button.FlatAppearance.BorderSize = 0;
            this.treatments6Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments6Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments6Button.Name = "treatments6Button";
            this.treatments6Button.UseVisualStyleBackColor = false;
            this.treatments6Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments7Button
            // 
            this.treatments7Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments7Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments7Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments7Button, "treatments7Button");
            this.treatments7Button.FlatAppearance.BorderSize = 0;
            this.treatments7Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments7Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments7Button.Name = "treatments7Button";
            this.treatments7Button.UseVisualStyleBackColor = false;
            this.treatments7Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments8Button
            // 
            this.treatments8Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments8Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments8Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments8Button, "treatments8Button");
            this.treatments8Button.FlatAppearance.BorderSize = 0;
            this.treatments8Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments8Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments8Button.Name = "treatments8Button";
            this.treatments8Button.UseVisualStyleBackColor = false;
            this.treatments8Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments9Button
            // 
            this.treatments9Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments9Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments9Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments9Button, "treatments9Button");
            this.treatments9Button.FlatAppearance.BorderSize = 0;
            this.treatments9Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments9Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments9Button.Name = "treatments9Button";
            this.treatments9Button.UseVisualStyleBackColor = false;
            this.treatments9Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments10Button
            // 
            this.treatments10Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments10Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments10Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments10Button, "treatments10Button");
            this.treatments10Button.FlatAppearance.BorderSize = 0;
            this.treatments10Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments10Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments10Button.Name = "treatments10Button";
            this.treatments10Button.UseVisualStyleBackColor = false;
            this.treatments10Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments11Button
            // 
            this.treatments11Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments11Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments11Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments11Button, "treatments11Button");
            this.treatments11Button.FlatAppearance.BorderSize = 0;
            this.treatments11Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments11Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments11Button.Name = "treatments11Button";
            this.treatments11Button.UseVisualStyleBackColor = false;
            this.treatments11Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // treatments12Button
            // 
            this.treatments12Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treatments12Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.treatments12Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.treatments12Button, "treatments12Button");
            this.treatments12Button.FlatAppearance.BorderSize = 0;
            this.treatments12Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.treatments12Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.treatments12Button.Name = "treatments12Button";
            this.treatments12Button.UseVisualStyleBackColor = false;
            this.treatments12Button.Click += new System.EventHandler(this.TreatmentsBottomButton_Click);
            // 
            // matTabPage
            // 
            this.matTabPage.BackColor = System.Drawing.Color.White;
            this.matTabPage.Controls.Add(this.matTableLayoutPanel);
            resources.ApplyResources(this.matTabPage, "matTabPage");
            this.matTabPage.Name = "matTabPage";
            this.matTabPage.SizeChanged += new System.EventHandler(this.MaterialsTabPage_SizeChanged);
            // 
            // matTableLayoutPanel
            // 
            resources.ApplyResources(this.matTableLayoutPanel, "matTableLayoutPanel");
            this.matTableLayoutPanel.Controls.Add(this.matLabel, 2, 1);
            this.matTableLayoutPanel.Controls.Add(this.learningMatLabel, 1, 1);
            this.matTableLayoutPanel.Controls.Add(this.matPictureBox, 2, 2);
            this.matTableLayoutPanel.Controls.Add(this.matLeftBarTableLayoutPanel, 1, 2);
            this.matTableLayoutPanel.Name = "matTableLayoutPanel";
            // 
            // matLabel
            // 
            this.matLabel.BackColor = System.Drawing.Color.FromArgb(194, 126, 181);
            resources.ApplyResources(this.matLabel, "matLabel");
            this.matLabel.ForeColor = System.Drawing.Color.White;
            this.matLabel.Name = "matLabel";
            // 
            // learningMatLabel
            // 
            this.learningMatLabel.BackColor = System.Drawing.Color.FromArgb(194, 126, 181);
            resources.ApplyResources(this.learningMatLabel, "learningMatLabel");
            this.learningMatLabel.ForeColor = System.Drawing.Color.White;
            this.learningMatLabel.Name = "learningMatLabel";
            // 
            // matPictureBox
            // 
            this.matPictureBox.BackColor = System.Drawing.Color.White;
            this.matPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.matPictureBox, "matPictureBox");
            this.matPictureBox.Name = "matPictureBox";
            this.matPictureBox.TabStop = false;
            // 
            // matLeftBarTableLayoutPanel
            // 
            resources.ApplyResources(this.matLeftBarTableLayoutPanel, "matLeftBarTableLayoutPanel");
            this.matLeftBarTableLayoutPanel.Controls.Add(this.matOrganic150Button, 0, 0);
            this.matLeftBarTableLayoutPanel.Controls.Add(this.matGlass152Button, 0, 1);
            this.matLeftBarTableLayoutPanel.Controls.Add(this.matOrganic153Button, 0, 2);
            this.matLeftBarTableLayoutPanel.Controls.Add(this.matOrganic156Button, 0, 3);
            this.matLeftBarTableLayoutPanel.Controls.Add(this.matPoly159Button, 0, 4);
            this.matLeftBarTableLayoutPanel.Controls.Add(this.matOrganic161Button, 0, 5);
            this.matLeftBarTableLayoutPanel.Controls.Add(this.matOrganic167Button, 0, 6);
            this.matLeftBarTableLayoutPanel.Controls.Add(this.matGlass170Button, 0, 7);
            this.matLeftBarTableLayoutPanel.Controls.Add(this.matOrganic174Button, 0, 8);
            this.matLeftBarTableLayoutPanel.Name = "matLeftBarTableLayoutPanel";
            // 
            // matOrganic150Button
            // 
            this.matOrganic150Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.matOrganic150Button.Checked = true;
            this.matOrganic150Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.matOrganic150Button, "matOrganic150Button");
            this.matOrganic150Button.FlatAppearance.BorderSize = 0;
            this.matOrganic150Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.matOrganic150Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.matOrganic150Button.Name = "matOrganic150Button";
            this.matOrganic150Button.TabStop = true;
            this.matOrganic150Button.UseVisualStyleBackColor = false;
            this.matOrganic150Button.Click += new System.EventHandler(this.MaterialsSideButton_Click);
            // 
            // matGlass152Button
            // 
            this.matGlass152Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.matGlass152Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.matGlass152Button, "matGlass152Button");
            this.matGlass152Button.FlatAppearance.BorderSize = 0;
            this.matGlass152Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.matGlass152Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.matGlass152Button.Name = "matGlass152Button";
            this.matGlass152Button.UseVisualStyleBackColor = false;
            this.matGlass152Button.Click += new System.EventHandler(this.MaterialsSideButton_Click);
            // 
            // matOrganic153Button
            // 
            this.matOrganic153Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.matOrganic153Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.matOrganic153Button, "matOrganic153Button");
            this.matOrganic153Button.FlatAppearance.BorderSize = 0;
            this.matOrganic153Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.matOrganic153Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.matOrganic153Button.Name = "matOrganic153Button";
            this.matOrganic153Button.UseVisualStyleBackColor = false;
            this.matOrganic153Button.Click += new System.EventHandler(this.MaterialsSideButton_Click);
            // 
            // matOrganic156Button
            // 
            this.matOrganic156Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.matOrganic156Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.matOrganic156Button, "matOrganic156Button");
            this.matOrganic156Button.FlatAppearance.BorderSize = 0;
            this.matOrganic156Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.matOrganic156Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.matOrganic156Button.Name = "matOrganic156Button";
            this.matOrganic156Button.UseVisualStyleBackColor = false;
            this.matOrganic156Button.Click += new System.EventHandler(this.MaterialsSideButton_Click);
            // 
            // matPoly159Button
            // 
            this.matPoly159Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.matPoly159Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.matPoly159Button, "matPoly159Button");
            this.matPoly159Button.FlatAppearance.BorderSize = 0;
            this.matPoly159Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.matPoly159Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.matPoly159Button.Name = "matPoly159Button";
            this.matPoly159Button.UseVisualStyleBackColor = false;
            this.matPoly159Button.Click += new System.EventHandler(this.MaterialsSideButton_Click);
            // 
            // matOrganic161Button
            // 
            this.matOrganic161Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.matOrganic161Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.matOrganic161Button, "matOrganic161Button");
            this.matOrganic161Button.FlatAppearance.BorderSize = 0;
            this.matOrganic161Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.matOrganic161Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.matOrganic161Button.Name = "matOrganic161Button";
            this.matOrganic161Button.UseVisualStyleBackColor = false;
            this.matOrganic161Button.Click += new System.EventHandler(this.MaterialsSideButton_Click);
            // 
            // matOrganic167Button
            // 
            this.matOrganic167Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.matOrganic167Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.matOrganic167Button, "matOrganic167Button");
            this.matOrganic167Button.FlatAppearance.BorderSize = 0;
            this.matOrganic167Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.matOrganic167Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.matOrganic167Button.Name = "matOrganic167Button";
            this.matOrganic167Button.UseVisualStyleBackColor = false;
            this.matOrganic167Button.Click += new System.EventHandler(this.MaterialsSideButton_Click);
            // 
            // matGlass170Button
            // 
            this.matGlass170Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.matGlass170Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.matGlass170Button, "matGlass170Button");
            this.matGlass170Button.FlatAppearance.BorderSize = 0;
            this.matGlass170Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.matGlass170Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.matGlass170Button.Name = "matGlass170Button";
            this.matGlass170Button.UseVisualStyleBackColor = false;
            this.matGlass170Button.Click += new System.EventHandler(this.MaterialsSideButton_Click);
            // 
            // matOrganic174Button
            // 
            this.matOrganic174Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.matOrganic174Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.matOrganic174Button, "matOrganic174Button");
            this.matOrganic174Button.FlatAppearance.BorderSize = 0;
            this.matOrganic174Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.matOrganic174Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.matOrganic174Button.Name = "matOrganic174Button";
            this.matOrganic174Button.UseVisualStyleBackColor = false;
            this.matOrganic174Button.Click += new System.EventHandler(this.MaterialsSideButton_Click);
            // 
            // svTabPage
            // 
            this.svTabPage.BackColor = System.Drawing.Color.White;
            this.svTabPage.Controls.Add(this.svTableLayoutPanel);
            resources.ApplyResources(this.svTabPage, "svTabPage");
            this.svTabPage.Name = "svTabPage";
            this.svTabPage.SizeChanged += new System.EventHandler(this.SVTabPage_SizeChanged);
            // 
            // svTableLayoutPanel
            // 
            resources.ApplyResources(this.svTableLayoutPanel, "svTableLayoutPanel");
            this.svTableLayoutPanel.Controls.Add(this.svBottomTableLayoutPanel, 2, 3);
            this.svTableLayoutPanel.Controls.Add(this.svLabel, 2, 1);
            this.svTableLayoutPanel.Controls.Add(this.learningSVLabel, 1, 1);
            this.svTableLayoutPanel.Controls.Add(this.svPictureBox, 2, 2);
            this.svTableLayoutPanel.Controls.Add(this.svLeftBarTableLayoutPanel, 1, 2);
            this.svTableLayoutPanel.Name = "svTableLayoutPanel";
            // 
            // svBottomTableLayoutPanel
            // 
            resources.ApplyResources(this.svBottomTableLayoutPanel, "svBottomTableLayoutPanel");
            this.svBottomTableLayoutPanel.Controls.Add(this.sv4KPictureBox, 1, 0);
            this.svBottomTableLayoutPanel.Controls.Add(this.svQualityPictureBox, 0, 0);
            this.svBottomTableLayoutPanel.Controls.Add(this.svBottomPictureBox, 2, 0);
            this.svBottomTableLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.svBottomTableLayoutPanel.Name = "svBottomTableLayoutPanel";
            // 
            // sv4KPictureBox
            // 
            resources.ApplyResources(this.sv4KPictureBox, "sv4KPictureBox");
            this.sv4KPictureBox.Name = "sv4KPictureBox";
            this.sv4KPictureBox.TabStop = false;
            // 
            // svQualityPictureBox
            // 
            resources.ApplyResources(this.svQualityPictureBox, "svQualityPictureBox");
            this.svQualityPictureBox.Name = "svQualityPictureBox";
            this.svQualityPictureBox.TabStop = false;
            // 
            // svBottomPictureBox
            // 
            resources.ApplyResources(this.svBottomPictureBox, "svBottomPictureBox");
            this.svBottomPictureBox.Name = "svBottomPictureBox";
            this.svBottomPictureBox.TabStop = false;
            // 
            // svLabel
            // 
            this.svLabel.BackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            resources.ApplyResources(this.svLabel, "svLabel");
            this.svLabel.ForeColor = System.Drawing.Color.White;
            this.svLabel.Name = "svLabel";
            // 
            // learningSVLabel
            // 
            this.learningSVLabel.BackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            resources.ApplyResources(this.learningSVLabel, "learningSVLabel");
            this.learningSVLabel.ForeColor = System.Drawing.Color.White;
            this.learningSVLabel.Name = "learningSVLabel";
            // 
            // svPictureBox
            // 
            this.svPictureBox.BackColor = System.Drawing.Color.White;
            this.svPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.svPictureBox, "svPictureBox");
            this.svPictureBox.Name = "svPictureBox";
            this.svPictureBox.TabStop = false;
            // 
            // svLeftBarTableLayoutPanel
            // 
            resources.ApplyResources(this.svLeftBarTableLayoutPanel, "svLeftBarTableLayoutPanel");
            this.svLeftBarTableLayoutPanel.Controls.Add(this.svSVvsGeoButton, 0, 0);
            this.svLeftBarTableLayoutPanel.Controls.Add(this.svSingleVisionButton, 0, 1);
            this.svLeftBarTableLayoutPanel.Controls.Add(this.svGeoButton, 0, 2);
            this.svLeftBarTableLayoutPanel.Name = "svLeftBarTableLayoutPanel";
            // 
            // svSVvsGeoButton
            // 
            this.svSVvsGeoButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.svSVvsGeoButton.Checked = true;
            this.svSVvsGeoButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.svSVvsGeoButton, "svSVvsGeoButton");
            this.svSVvsGeoButton.FlatAppearance.BorderSize = 0;
            this.svSVvsGeoButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.svSVvsGeoButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.svSVvsGeoButton.Name = "svSVvsGeoButton";
            this.svSVvsGeoButton.TabStop = true;
            this.svSVvsGeoButton.UseVisualStyleBackColor = false;
            this.svSVvsGeoButton.Click += new System.EventHandler(this.SingleVisionSideButton_Click);
            // 
            // svSingleVisionButton
            // 
            this.svSingleVisionButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.svSingleVisionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.svSingleVisionButton, "svSingleVisionButton");
            this.svSingleVisionButton.FlatAppearance.BorderSize = 0;
            this.svSingleVisionButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.svSingleVisionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.svSingleVisionButton.Name = "svSingleVisionButton";
            this.svSingleVisionButton.UseVisualStyleBackColor = false;
            this.svSingleVisionButton.Click += new System.EventHandler(this.SingleVisionSideButton_Click);
            // 
            // svGeoButton
            // 
            this.svGeoButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.svGeoButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.svGeoButton, "svGeoButton");
            this.svGeoButton.FlatAppearance.BorderSize = 0;
            this.svGeoButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.svGeoButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.svGeoButton.Name = "svGeoButton";
            this.svGeoButton.UseVisualStyleBackColor = false;
            this.svGeoButton.Click += new System.EventHandler(this.SingleVisionSideButton_Click);
            // 
            // palTabPage
            // 
            this.palTabPage.BackColor = System.Drawing.Color.White;
            this.palTabPage.Controls.Add(this.palTableLayoutPanel);
            resources.ApplyResources(this.palTabPage, "palTabPage");
            this.palTabPage.Name = "palTabPage";
            this.palTabPage.SizeChanged += new System.EventHandler(this.PALTabPage_SizeChanged);
            // 
            // palTableLayoutPanel
            // 
            resources.ApplyResources(this.palTableLayoutPanel, "palTableLayoutPanel");
            this.palTableLayoutPanel.Controls.Add(this.palLabel, 2, 1);
            this.palTableLayoutPanel.Controls.Add(this.learningPALLabel, 1, 1);
            this.palTableLayoutPanel.Controls.Add(this.palPictureBox, 2, 2);
            this.palTableLayoutPanel.Controls.Add(this.palLeftBarTableLayoutPanel, 1, 2);
            this.palTableLayoutPanel.Controls.Add(this.palBottomTableLayoutPanel, 2, 3);
            this.palTableLayoutPanel.Name = "palTableLayoutPanel";
            // 
            // palLabel
            // 
            this.palLabel.BackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            resources.ApplyResources(this.palLabel, "palLabel");
            this.palLabel.ForeColor = System.Drawing.Color.White;
            this.palLabel.Name = "palLabel";
            // 
            // learningPALLabel
            // 
            this.learningPALLabel.BackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            resources.ApplyResources(this.learningPALLabel, "learningPALLabel");
            this.learningPALLabel.ForeColor = System.Drawing.Color.White;
            this.learningPALLabel.Name = "learningPALLabel";
            // 
            // palPictureBox
            // 
            this.palPictureBox.BackColor = System.Drawing.Color.White;
            this.palPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.palPictureBox, "palPictureBox");
            this.palPictureBox.Name = "palPictureBox";
            this.palPictureBox.TabStop = false;
            // 
            // palLeftBarTableLayoutPanel
            // 
            resources.ApplyResources(this.palLeftBarTableLayoutPanel, "palLeftBarTableLayoutPanel");
            this.palLeftBarTableLayoutPanel.Controls.Add(this.palBramelinVsOthersButton, 0, 0);
            this.palLeftBarTableLayoutPanel.Controls.Add(this.paleLifeButton, 0, 2);
            this.palLeftBarTableLayoutPanel.Controls.Add(this.palEvolutionButton, 0, 3);
            this.palLeftBarTableLayoutPanel.Controls.Add(this.palPrecisaButton, 0, 4);
            this.palLeftBarTableLayoutPanel.Controls.Add(this.palEcoButton, 0, 5);
            this.palLeftBarTableLayoutPanel.Controls.Add(this.palFirButton, 0, 6);
            this.palLeftBarTableLayoutPanel.Controls.Add(this.palAILensButton, 0, 1);
            this.palLeftBarTableLayoutPanel.Name = "palLeftBarTableLayoutPanel";
            // 
            // palBramelinVsOthersButton
            // 
            this.palBramelinVsOthersButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palBramelinVsOthersButton.Checked = true;
            this.palBramelinVsOthersButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.palBramelinVsOthersButton, "palBramelinVsOthersButton");
            this.palBramelinVsOthersButton.FlatAppearance.BorderSize = 0;
            this.palBramelinVsOthersButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.palBramelinVsOthersButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.palBramelinVsOthersButton.Name = "palBramelinVsOthersButton";
            this.palBramelinVsOthersButton.TabStop = true;
            this.palBramelinVsOthersButton.UseVisualStyleBackColor = false;
            this.palBramelinVsOthersButton.Click += new System.EventHandler(this.PALSideButton_Click);
            // 
            // paleLifeButton
            // 
            this.paleLifeButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.paleLifeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.paleLifeButton, "paleLifeButton");
            this.paleLifeButton.FlatAppearance.BorderSize = 0;
            this.paleLifeButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.paleLifeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.paleLifeButton.Name = "paleLifeButton";
            this.paleLifeButton.UseVisualStyleBackColor = false;
            this.paleLifeButton.Click += new System.EventHandler(this.PALSideButton_Click);
            // 
            // palEvolutionButton
            // 
            this.palEvolutionButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palEvolutionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.palEvolutionButton, "palEvolutionButton");
            this.palEvolutionButton.FlatAppearance.BorderSize = 0;
            this.palEvolutionButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.palEvolutionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.palEvolutionButton.Name = "palEvolutionButton";
            this.palEvolutionButton.UseVisualStyleBackColor = false;
            this.palEvolutionButton.Click += new System.EventHandler(this.PALSideButton_Click);
            // 
            // palPrecisaButton
            // 
            this.palPrecisaButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palPrecisaButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.palPrecisaButton, "palPrecisaButton");
            this.palPrecisaButton.FlatAppearance.BorderSize = 0;
            this.palPrecisaButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.palPrecisaButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.palPrecisaButton.Name = "palPrecisaButton";
            this.palPrecisaButton.UseVisualStyleBackColor = false;
            this.palPrecisaButton.Click += new System.EventHandler(this.PALSideButton_Click);
            // 
            // palEcoButton
            // 
            this.palEcoButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palEcoButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.palEcoButton, "palEcoButton");
            this.palEcoButton.FlatAppearance.BorderSize = 0;
            this.palEcoButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.palEcoButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.palEcoButton.Name = "palEcoButton";
            this.palEcoButton.UseVisualStyleBackColor = false;
            this.palEcoButton.Click += new System.EventHandler(this.PALSideButton_Click);
            // 
            // palFirButton
            // 
            this.palFirButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palFirButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.palFirButton, "palFirButton");
            this.palFirButton.FlatAppearance.BorderSize = 0;
            this.palFirButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.palFirButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.palFirButton.Name = "palFirButton";
            this.palFirButton.UseVisualStyleBackColor = false;
            this.palFirButton.Click += new System.EventHandler(this.PALSideButton_Click);
            // 
            // palAILensButton
            // 
            this.palAILensButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palAILensButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.palAILensButton, "palAILensButton");
            this.palAILensButton.FlatAppearance.BorderSize = 0;
            this.palAILensButton.Name = "palAILensButton";
            this.palAILensButton.TabStop = true;
            this.palAILensButton.UseVisualStyleBackColor = false;
            this.palAILensButton.Click += new System.EventHandler(this.PALSideButton_Click);
            // 
            // palBottomTableLayoutPanel
            // 
            resources.ApplyResources(this.palBottomTableLayoutPanel, "palBottomTableLayoutPanel");
            this.palBottomTableLayoutPanel.Controls.Add(this.palQualityPictureBox, 0, 0);
            this.palBottomTableLayoutPanel.Controls.Add(this.pal4KPictureBox, 1, 0);
            this.palBottomTableLayoutPanel.Controls.Add(this.palBottomBarTableLayoutPanel, 3, 0);
            this.palBottomTableLayoutPanel.Controls.Add(this.palBottomPictureBox, 2, 0);
            this.palBottomTableLayoutPanel.Name = "palBottomTableLayoutPanel";
            // 
            // palQualityPictureBox
            // 
            resources.ApplyResources(this.palQualityPictureBox, "palQualityPictureBox");
            this.palQualityPictureBox.Name = "palQualityPictureBox";
            this.palQualityPictureBox.TabStop = false;
            // 
            // pal4KPictureBox
            // 
            resources.ApplyResources(this.pal4KPictureBox, "pal4KPictureBox");
            this.pal4KPictureBox.Name = "pal4KPictureBox";
            this.pal4KPictureBox.TabStop = false;
            // 
            // palBottomBarTableLayoutPanel
            // 
            resources.ApplyResources(this.palBottomBarTableLayoutPanel, "palBottomBarTableLayoutPanel");
            this.palBottomBarTableLayoutPanel.Controls.Add(this.pal2Button, 1, 0);
            this.palBottomBarTableLayoutPanel.Controls.Add(this.pal1Button, 0, 0);
            this.palBottomBarTableLayoutPanel.Name = "palBottomBarTableLayoutPanel";
            // 
            // pal2Button
            // 
            this.pal2Button.BackColor = System.Drawing.Color.Transparent;
            this.pal2Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.pal2Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pal2Button, "pal2Button");
            this.pal2Button.FlatAppearance.BorderSize = 0;
            this.pal2Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pal2Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.pal2Button.Image = global::RalroNo.Properties.Resources.Button_Vision;
            this.pal2Button.Name = "pal2Button";
            this.pal2Button.UseVisualStyleBackColor = false;
            this.pal2Button.Click += new System.EventHandler(this.PalBottomButton_Click);
            // 
            // pal1Button
            // 
            this.pal1Button.BackColor = System.Drawing.Color.Transparent;
            this.pal1Button.Checked = true;
            this.pal1Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.pal1Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pal1Button, "pal1Button");
            this.pal1Button.FlatAppearance.BorderSize = 0;
            this.pal1Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pal1Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.pal1Button.Image = global::RalroNo.Properties.Resources.Button_Lines;
            this.pal1Button.Name = "pal1Button";
            this.pal1Button.TabStop = true;
            this.pal1Button.UseVisualStyleBackColor = false;
            this.pal1Button.Click += new System.EventHandler(this.PalBottomButton_Click);
            // 
            // palBottomPictureBox
            // 
            resources.ApplyResources(this.palBottomPictureBox, "palBottomPictureBox");
            this.palBottomPictureBox.Name = "palBottomPictureBox";
            this.palBottomPictureBox.TabStop = false;
            // 
            // bfTabPage
            // 
            this.bfTabPage.BackColor = System.Drawing.Color.White;
            this.bfTabPage.Controls.Add(this.bfTableLayoutPanel);
            resources.ApplyResources(this.bfTabPage, "bfTabPage");
            this.bfTabPage.Name = "bfTabPage";
            this.bfTabPage.SizeChanged += new System.EventHandler(this.BFTabPage_SizeChanged);
            // 
            // bfTableLayoutPanel
            // 
            resources.ApplyResources(this.bfTableLayoutPanel, "bfTableLayoutPanel");
            this.bfTableLayoutPanel.Controls.Add(this.bfBottomTableLayoutPanel, 2, 3);
            this.bfTableLayoutPanel.Controls.Add(this.bfLabel, 2, 1);
            this.bfTableLayoutPanel.Controls.Add(this.learningBFLabel, 1, 1);
            this.bfTableLayoutPanel.Controls.Add(this.bfPictureBox, 2, 2);
            this.bfTableLayoutPanel.Controls.Add(this.bfLeftBarTableLayoutPanel, 1, 2);
            this.bfTableLayoutPanel.Name = "bfTableLayoutPanel";
            // 
            // bfBottomTableLayoutPanel
            // 
            resources.ApplyResources(this.bfBottomTableLayoutPanel, "bfBottomTableLayoutPanel");
            this.bfBottomTableLayoutPanel.Controls.Add(this.bfQualityPictureBox, 0, 0);
            this.bfBottomTableLayoutPanel.Controls.Add(this.bf4KPictureBox, 1, 0);
            this.bfBottomTableLayoutPanel.Controls.Add(this.bfBarBottomTableLayoutPanel, 3, 0);
            this.bfBottomTableLayoutPanel.Controls.Add(this.bfBottomPictureBox, 2, 0);
            this.bfBottomTableLayoutPanel.Name = "bfBottomTableLayoutPanel";
            // 
            // bfQualityPictureBox
            // 
            resources.ApplyResources(this.bfQualityPictureBox, "bfQualityPictureBox");
            this.bfQualityPictureBox.Name = "bfQualityPictureBox";
            this.bfQualityPictureBox.TabStop = false;
            // 
            // bf4KPictureBox
            // 
            resources.ApplyResources(this.bf4KPictureBox, "bf4KPictureBox");
            this.bf4KPictureBox.Name = "bf4KPictureBox";
            this.bf4KPictureBox.TabStop = false;
            // 
            // bfBarBottomTableLayoutPanel
            // 
            resources.ApplyResources(this.bfBarBottomTableLayoutPanel, "bfBarBottomTableLayoutPanel");
            this.bfBarBottomTableLayoutPanel.Controls.Add(this.bf1Button, 0, 0);
            this.bfBarBottomTableLayoutPanel.Controls.Add(this.bf2Button, 1, 0);
            this.bfBarBottomTableLayoutPanel.Name = "bfBarBottomTableLayoutPanel";
            // 
            // bf1Button
            // 
            this.bf1Button.BackColor = System.Drawing.Color.Transparent;
            this.bf1Button.Checked = true;
            this.bf1Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.bf1Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bf1Button, "bf1Button");
            this.bf1Button.FlatAppearance.BorderSize = 0;
            this.bf1Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.bf1Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.bf1Button.Image = global::RalroNo.Properties.Resources.Button_Lines;
            this.bf1Button.Name = "bf1Button";
            this.bf1Button.TabStop = true;
            this.bf1Button.UseVisualStyleBackColor = false;
            this.bf1Button.Click += new System.EventHandler(this.BFBottomButton_Click);
            // 
            // bf2Button
            // 
            this.bf2Button.BackColor = System.Drawing.Color.Transparent;
            this.bf2Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.bf2Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bf2Button, "bf2Button");
            this.bf2Button.FlatAppearance.BorderSize = 0;
            this.bf2Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.bf2Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.bf2Button.Image = global::RalroNo.Properties.Resources.Button_Vision;
            this.bf2Button.Name = "bf2Button";
            this.bf2Button.UseVisualStyleBackColor = false;
            this.bf2Button.Click += new System.EventHandler(this.BFBottomButton_Click);
            // 
            // bfBottomPictureBox
            // 
            resources.ApplyResources(this.bfBottomPictureBox, "bfBottomPictureBox");
            this.bfBottomPictureBox.Name = "bfBottomPictureBox";
            this.bfBottomPictureBox.TabStop = false;
            // 
            // bfLabel
            // 
            this.bfLabel.BackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            resources.ApplyResources(this.bfLabel, "bfLabel");
            this.bfLabel.ForeColor = System.Drawing.Color.White;
            this.bfLabel.Name = "bfLabel";
            // 
            // learningBFLabel
            // 
            this.learningBFLabel.BackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            resources.ApplyResources(this.learningBFLabel, "learningBFLabel");
            this.learningBFLabel.ForeColor = System.Drawing.Color.White;
            this.learningBFLabel.Name = "learningBFLabel";
            // 
            // bfPictureBox
            // 
            this.bfPictureBox.BackColor = System.Drawing.Color.White;
            this.bfPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.bfPictureBox, "bfPictureBox");
            this.bfPictureBox.Name = "bfPictureBox";
            this.bfPictureBox.TabStop = false;
            // 
            // bfLeftBarTableLayoutPanel
            // 
            resources.ApplyResources(this.bfLeftBarTableLayoutPanel, "bfLeftBarTableLayoutPanel");
            this.bfLeftBarTableLayoutPanel.Controls.Add(this.bfvsPALButton, 0, 0);
            this.bfLeftBarTableLayoutPanel.Controls.Add(this.bfFlatTopButton, 0, 1);
            this.bfLeftBarTableLayoutPanel.Controls.Add(this.bfKriptokButton, 0, 2);
            this.bfLeftBarTableLayoutPanel.Controls.Add(this.bfUltexButton, 0, 3);
            this.bfLeftBarTableLayoutPanel.Name = "bfLeftBarTableLayoutPanel";
            // 
            // bfvsPALButton
            // 
            this.bfvsPALButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bfvsPALButton.Checked = true;
            this.bfvsPALButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bfvsPALButton, "bfvsPALButton");
            this.bfvsPALButton.FlatAppearance.BorderSize = 0;
            this.bfvsPALButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.bfvsPALButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.bfvsPALButton.Name = "bfvsPALButton";
            this.bfvsPALButton.TabStop = true;
            this.bfvsPALButton.UseVisualStyleBackColor = false;
            this.bfvsPALButton.Click += new System.EventHandler(this.BFSideButton_Click);
            // 
            // bfFlatTopButton
            // 
            this.bfFlatTopButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bfFlatTopButton.Checked = true;
            this.bfFlatTopButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bfFlatTopButton, "bfFlatTopButton");
            this.bfFlatTopButton.FlatAppearance.BorderSize = 0;
            this.bfFlatTopButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.bfFlatTopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.bfFlatTopButton.Name = "bfFlatTopButton";
            this.bfFlatTopButton.TabStop = true;
            this.bfFlatTopButton.UseVisualStyleBackColor = false;
            this.bfFlatTopButton.Click += new System.EventHandler(this.BFSideButton_Click);
            // 
            // bfKriptokButton
            // 
            this.bfKriptokButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bfKriptokButton.Checked = true;
            this.bfKriptokButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bfKriptokButton, "bfKriptokButton");
            this.bfKriptokButton.FlatAppearance.BorderSize = 0;
            this.bfKriptokButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.bfKriptokButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.bfKriptokButton.Name = "bfKriptokButton";
            this.bfKriptokButton.TabStop = true;
            this.bfKriptokButton.UseVisualStyleBackColor = false;
            this.bfKriptokButton.Click += new System.EventHandler(this.BFSideButton_Click);
            // 
            // bfUltexButton
            // 
            this.bfUltexButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bfUltexButton.Checked = true;
            this.bfUltexButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bfUltexButton, "bfUltexButton");
            this.bfUltexButton.FlatAppearance.BorderSize = 0;
            this.bfUltexButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.bfUltexButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.bfUltexButton.Name = "bfUltexButton";
            this.bfUltexButton.TabStop = true;
            this.bfUltexButton.UseVisualStyleBackColor = false;
            this.bfUltexButton.Click += new System.EventHandler(this.BFSideButton_Click);
            // 
            // ocTabPage
            // 
            this.ocTabPage.BackColor = System.Drawing.Color.White;
            this.ocTabPage.Controls.Add(this.ocTableLayoutPanel);
            resources.ApplyResources(this.ocTabPage, "ocTabPage");
            this.ocTabPage.Name = "ocTabPage";
            this.ocTabPage.SizeChanged += new System.EventHandler(this.OCTabPage_SizeChanged);
            // 
            // ocTableLayoutPanel
            // 
            resources.ApplyResources(this.ocTableLayoutPanel, "ocTableLayoutPanel");
            this.ocTableLayoutPanel.Controls.Add(this.ocBottomTableLayoutPanel, 2, 3);
            this.ocTableLayoutPanel.Controls.Add(this.ocLabel, 2, 1);
            this.ocTableLayoutPanel.Controls.Add(this.learningOCLabel, 1, 1);
            this.ocTableLayoutPanel.Controls.Add(this.ocPictureBox, 2, 2);
            this.ocTableLayoutPanel.Controls.Add(this.ocLeftBarTableLayoutPanel, 1, 2);
            this.ocTableLayoutPanel.Name = "ocTableLayoutPanel";
            // 
            // ocBottomTableLayoutPanel
            // 
            resources.ApplyResources(this.ocBottomTableLayoutPanel, "ocBottomTableLayoutPanel");
            this.ocBottomTableLayoutPanel.Controls.Add(this.oc4KPictureBox, 1, 0);
            this.ocBottomTableLayoutPanel.Controls.Add(this.ocQualityPictureBox, 0, 0);
            this.ocBottomTableLayoutPanel.Controls.Add(this.ocBarBottomTableLayoutPanel0, 3, 0);
            this.ocBottomTableLayoutPanel.Controls.Add(this.ocBottomPictureBox, 2, 0);
            this.ocBottomTableLayoutPanel.Name = "ocBottomTableLayoutPanel";
            // 
            // oc4KPictureBox
            // 
            resources.ApplyResources(this.oc4KPictureBox, "oc4KPictureBox");
            this.oc4KPictureBox.Name = "oc4KPictureBox";
            this.oc4KPictureBox.TabStop = false;
            // 
            // ocQualityPictureBox
            // 
            resources.ApplyResources(this.ocQualityPictureBox, "ocQualityPictureBox");
            this.ocQualityPictureBox.Name = "ocQualityPictureBox";
            this.ocQualityPictureBox.TabStop = false;
            // 
            // ocBarBottomTableLayoutPanel0
            // 
            resources.ApplyResources(this.ocBarBottomTableLayoutPanel0, "ocBarBottomTableLayoutPanel0");
            this.ocBarBottomTableLayoutPanel0.Controls.Add(this.oc1Button, 0, 0);
            this.ocBarBottomTableLayoutPanel0.Controls.Add(this.oc2Button, 1, 0);
            this.ocBarBottomTableLayoutPanel0.Name = "ocBarBottomTableLayoutPanel0";
            // 
            // oc1Button
            // 
            this.oc1Button.BackColor = System.Drawing.Color.Transparent;
            this.oc1Button.Checked = true;
            this.oc1Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.oc1Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.oc1Button, "oc1Button");
            this.oc1Button.FlatAppearance.BorderSize = 0;
            this.oc1Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.oc1Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.oc1Button.Image = global::RalroNo.Properties.Resources.Button_Lines;
            this.oc1Button.Name = "oc1Button";
            this.oc1Button.TabStop = true;
            this.oc1Button.UseVisualStyleBackColor = false;
            this.oc1Button.Click += new System.EventHandler(this.OCBottomButton_Click);
            // 
            // oc2Button
            // 
            this.oc2Button.BackColor = System.Drawing.Color.Transparent;
            this.oc2Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.oc2Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.oc2Button, "oc2Button");
            this.oc2Button.FlatAppearance.BorderSize = 0;
            this.oc2Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.oc2Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.oc2Button.Image = global::RalroNo.Properties.Resources.Button_Vision;
            this.oc2Button.Name = "oc2Button";
            this.oc2Button.UseVisualStyleBackColor = false;
            this.oc2Button.Click += new System.EventHandler(this.OCBottomButton_Click);
            // 
            // ocBottomPictureBox
            // 
            resources.ApplyResources(this.ocBottomPictureBox, "ocBottomPictureBox");
            this.ocBottomPictureBox.Name = "ocBottomPictureBox";
            this.ocBottomPictureBox.TabStop = false;
            // 
            // ocLabel
            // 
            this.ocLabel.BackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            resources.ApplyResources(this.ocLabel, "ocLabel");
            this.ocLabel.ForeColor = System.Drawing.Color.White;
            this.ocLabel.Name = "ocLabel";
            // 
            // learningOCLabel
            // 
            this.learningOCLabel.BackColor = System.Drawing.Color.FromArgb(160, 205, 77);
            resources.ApplyResources(this.learningOCLabel, "learningOCLabel");
            this.learningOCLabel.ForeColor = System.Drawing.Color.White;
            this.learningOCLabel.Name = "learningOCLabel";
            // 
            // ocPictureBox
            // 
            this.ocPictureBox.BackColor = System.Drawing.Color.White;
            this.ocPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ocPictureBox, "ocPictureBox");
            this.ocPictureBox.Name = "ocPictureBox";
            this.ocPictureBox.TabStop = false;
            // 
            // ocLeftBarTableLayoutPanel
            // 
            resources.ApplyResources(this.ocLeftBarTableLayoutPanel, "ocLeftBarTableLayoutPanel");
            this.ocLeftBarTableLayoutPanel.Controls.Add(this.ocSvVsOcButton, 0, 0);
            this.ocLeftBarTableLayoutPanel.Controls.Add(this.ocOfficeComputerButton, 0, 1);
            this.ocLeftBarTableLayoutPanel.Controls.Add(this.ocOfficeDesktopButton, 0, 2);
            this.ocLeftBarTableLayoutPanel.Controls.Add(this.ocOfficeMeetingButton, 0, 3);
            this.ocLeftBarTableLayoutPanel.Controls.Add(this.ocOfficeRoomButton, 0, 4);
            this.ocLeftBarTableLayoutPanel.Name = "ocLeftBarTableLayoutPanel";
            // 
            // ocSvVsOcButton
            // 
            this.ocSvVsOcButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ocSvVsOcButton.Checked = true;
            this.ocSvVsOcButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ocSvVsOcButton, "ocSvVsOcButton");
            this.ocSvVsOcButton.FlatAppearance.BorderSize = 0;
            this.ocSvVsOcButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.ocSvVsOcButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.ocSvVsOcButton.Name = "ocSvVsOcButton";
            this.ocSvVsOcButton.TabStop = true;
            this.ocSvVsOcButton.UseVisualStyleBackColor = false;
            this.ocSvVsOcButton.Click += new System.EventHandler(this.OCSideButton_Click);
            // 
            // ocOfficeComputerButton
            // 
            this.ocOfficeComputerButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ocOfficeComputerButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ocOfficeComputerButton, "ocOfficeComputerButton");
            this.ocOfficeComputerButton.FlatAppearance.BorderSize = 0;
            this.ocOfficeComputerButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.ocOfficeComputerButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.ocOfficeComputerButton.Name = "ocOfficeComputerButton";
            this.ocOfficeComputerButton.UseVisualStyleBackColor = false;
            this.ocOfficeComputerButton.Click += new System.EventHandler(this.OCSideButton_Click);
            // 
            // ocOfficeDesktopButton
            // 
            this.ocOfficeDesktopButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ocOfficeDesktopButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ocOfficeDesktopButton, "ocOfficeDesktopButton");
            this.ocOfficeDesktopButton.FlatAppearance.BorderSize = 0;
            this.ocOfficeDesktopButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.ocOfficeDesktopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.ocOfficeDesktopButton.Name = "ocOfficeDesktopButton";
            this.ocOfficeDesktopButton.UseVisualStyleBackColor = false;
            this.ocOfficeDesktopButton.Click += new System.EventHandler(this.OCSideButton_Click);
            // 
            // ocOfficeMeetingButton
            // 
            this.ocOfficeMeetingButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ocOfficeMeetingButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ocOfficeMeetingButton, "ocOfficeMeetingButton");
            this.ocOfficeMeetingButton.FlatAppearance.BorderSize = 0;
            this.ocOfficeMeetingButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.ocOfficeMeetingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.ocOfficeMeetingButton.Name = "ocOfficeMeetingButton";
            this.ocOfficeMeetingButton.UseVisualStyleBackColor = false;
            this.ocOfficeMeetingButton.Click += new System.EventHandler(this.OCSideButton_Click);
            // 
            // ocOfficeRoomButton
            // 
            this.ocOfficeRoomButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ocOfficeRoomButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ocOfficeRoomButton, "ocOfficeRoomButton");
            this.ocOfficeRoomButton.FlatAppearance.BorderSize = 0;
            this.ocOfficeRoomButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.ocOfficeRoomButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.ocOfficeRoomButton.Name = "ocOfficeRoomButton";
            this.ocOfficeRoomButton.UseVisualStyleBackColor = false;
            this.ocOfficeRoomButton.Click += new System.EventHandler(this.OCSideButton_Click);
            // 
            // evTabPage
            // 
            this.evTabPage.BackColor = System.Drawing.Color.White;
            this.evTabPage.Controls.Add(this.evTableLayoutPanel);
            resources.ApplyResources(this.evTabPage, "evTabPage");
            this.evTabPage.Name = "evTabPage";
            this.evTabPage.SizeChanged += new System.EventHandler(this.EVTabPage_SizeChanged);
            // 
            // evTableLayoutPanel
            // 
            resources.ApplyResources(this.evTableLayoutPanel, "evTableLayoutPanel");
            this.evTableLayoutPanel.Controls.Add(this.evLabel, 2, 1);
            this.evTableLayoutPanel.Controls.Add(this.learningEVLabel, 1, 1);
            this.evTableLayoutPanel.Controls.Add(this.evLeftBarTableLayoutPanel, 1, 2);
            this.evTableLayoutPanel.Controls.Add(this.evPictureBox, 2, 2);
            this.evTableLayoutPanel.Controls.Add(this.evBottomBarTableLayoutPanel, 2, 3);
            this.evTableLayoutPanel.Name = "evTableLayoutPanel";
            // 
            // evLabel
            // 
            this.evLabel.BackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            resources.ApplyResources(this.evLabel, "evLabel");
            this.evLabel.ForeColor = System.Drawing.Color.White;
            this.evLabel.Name = "evLabel";
            // 
            // learningEVLabel
            // 
            this.learningEVLabel.BackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            resources.ApplyResources(this.learningEVLabel, "learningEVLabel");
            this.learningEVLabel.ForeColor = System.Drawing.Color.White;
            this.learningEVLabel.Name = "learningEVLabel";
            // 
            // evLeftBarTableLayoutPanel
            // 
            resources.ApplyResources(this.evLeftBarTableLayoutPanel, "evLeftBarTableLayoutPanel");
            this.evLeftBarTableLayoutPanel.Controls.Add(this.evNVButton, 0, 1);
            this.evLeftBarTableLayoutPanel.Controls.Add(this.evHWSButton, 0, 0);
            this.evLeftBarTableLayoutPanel.Controls.Add(this.evMyopiaButton, 0, 2);
            this.evLeftBarTableLayoutPanel.Controls.Add(this.evHyperopiaButton, 0, 3);
            this.evLeftBarTableLayoutPanel.Controls.Add(this.evAstigmatismButton, 0, 4);
            this.evLeftBarTableLayoutPanel.Controls.Add(this.evPresbyopiaButton, 0, 5);
            this.evLeftBarTableLayoutPanel.Name = "evLeftBarTableLayoutPanel";
            // 
            // evNVButton
            // 
            this.evNVButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.evNVButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.evNVButton, "evNVButton");
            this.evNVButton.FlatAppearance.BorderSize = 0;
            this.evNVButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.evNVButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.evNVButton.Name = "evNVButton";
            this.evNVButton.UseVisualStyleBackColor = false;
            this.evNVButton.Click += new System.EventHandler(this.EVSideButton_Click);
            // 
            // evHWSButton
            // 
            this.evHWSButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.evHWSButton.Checked = true;
            this.evHWSButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.evHWSButton, "evHWSButton");
            this.evHWSButton.FlatAppearance.BorderSize = 0;
            this.evHWSButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.evHWSButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.evHWSButton.Name = "evHWSButton";
            this.evHWSButton.TabStop = true;
            this.evHWSButton.UseVisualStyleBackColor = false;
            this.evHWSButton.Click += new System.EventHandler(this.EVSideButton_Click);
            // 
            // evMyopiaButton
            // 
            this.evMyopiaButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.evMyopiaButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.evMyopiaButton, "evMyopiaButton");
            this.evMyopiaButton.FlatAppearance.BorderSize = 0;
            this.evMyopiaButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.evMyopiaButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.evMyopiaButton.Name = "evMyopiaButton";
            this.evMyopiaButton.UseVisualStyleBackColor = false;
            this.evMyopiaButton.Click += new System.EventHandler(this.EVSideButton_Click);
            // 
            // evHyperopiaButton
            // 
            this.evHyperopiaButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.evHyperopiaButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.evHyperopiaButton, "evHyperopiaButton");
            this.evHyperopiaButton.FlatAppearance.BorderSize = 0;
            this.evHyperopiaButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.evHyperopiaButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.evHyperopiaButton.Name = "evHyperopiaButton";
            this.evHyperopiaButton.UseVisualStyleBackColor = false;
            this.evHyperopiaButton.Click += new System.EventHandler(this.EVSideButton_Click);
            // 
            // evAstigmatismButton
            // 
            this.evAstigmatismButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.evAstigmatismButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.evAstigmatismButton, "evAstigmatismButton");
            this.evAstigmatismButton.FlatAppearance.BorderSize = 0;
            this.evAstigmatismButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.evAstigmatismButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.evAstigmatismButton.Name = "evAstigmatismButton";
            this.evAstigmatismButton.UseVisualStyleBackColor = false;
            this.evAstigmatismButton.Click += new System.EventHandler(this.EVSideButton_Click);
            // 
            // evPresbyopiaButton
            // 
            this.evPresbyopiaButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.evPresbyopiaButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.evPresbyopiaButton, "evPresbyopiaButton");
            this.evPresbyopiaButton.FlatAppearance.BorderSize = 0;
            this.evPresbyopiaButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.evPresbyopiaButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.evPresbyopiaButton.Name = "evPresbyopiaButton";
            this.evPresbyopiaButton.UseVisualStyleBackColor = false;
            this.evPresbyopiaButton.Click += new System.EventHandler(this.EVSideButton_Click);
            // 
            // evPictureBox
            // 
            this.evPictureBox.BackColor = System.Drawing.Color.White;
            this.evPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.evPictureBox, "evPictureBox");
            this.evPictureBox.Name = "evPictureBox";
            this.evPictureBox.TabStop = false;
            // 
            // evBottomBarTableLayoutPanel
            // 
            resources.ApplyResources(this.evBottomBarTableLayoutPanel, "evBottomBarTableLayoutPanel");
            this.evBottomBarTableLayoutPanel.Controls.Add(this.ev2Button, 1, 0);
            this.evBottomBarTableLayoutPanel.Controls.Add(this.ev1Button, 0, 0);
            this.evBottomBarTableLayoutPanel.Name = "evBottomBarTableLayoutPanel";
            // 
            // ev2Button
            // 
            this.ev2Button.BackColor = System.Drawing.Color.Transparent;
            this.ev2Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.ev2Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ev2Button, "ev2Button");
            this.ev2Button.FlatAppearance.BorderSize = 0;
            this.ev2Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ev2Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.ev2Button.Image = global::RalroNo.Properties.Resources.Button_Vision;
            this.ev2Button.Name = "ev2Button";
            this.ev2Button.UseVisualStyleBackColor = false;
            this.ev2Button.Click += new System.EventHandler(this.EVBottomButton_Click);
            // 
            // ev1Button
            // 
            this.ev1Button.BackColor = System.Drawing.Color.Transparent;
            this.ev1Button.Checked = true;
            this.ev1Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            this.ev1Button.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ev1Button, "ev1Button");
            this.ev1Button.FlatAppearance.BorderSize = 0;
            this.ev1Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ev1Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.ev1Button.Image = global::RalroNo.Properties.Resources.Button_Lines;
            this.ev1Button.Name = "ev1Button";
            this.ev1Button.TabStop = true;
            this.ev1Button.UseVisualStyleBackColor = false;
            this.ev1Button.Click += new System.EventHandler(this.EVBottomButton_Click);
            // 
            // guaranteeTabPage
            // 
            this.guaranteeTabPage.BackColor = System.Drawing.Color.White;
            this.guaranteeTabPage.Controls.Add(this.guaranteeTableLayoutPanel);
            resources.ApplyResources(this.guaranteeTabPage, "guaranteeTabPage");
            this.guaranteeTabPage.Name = "guaranteeTabPage";
            this.guaranteeTabPage.SizeChanged += new System.EventHandler(this.GuaranteeTabPage_SizeChanged);
            // 
            // guaranteeTableLayoutPanel
            // 
            resources.ApplyResources(this.guaranteeTableLayoutPanel, "guaranteeTableLayoutPanel");
            this.guaranteeTableLayoutPanel.Controls.Add(this.guaranteeLabel, 1, 1);
            this.guaranteeTableLayoutPanel.Controls.Add(this.learningGuaranteeLabel, 1, 1);
            this.guaranteeTableLayoutPanel.Controls.Add(this.guaranteeLeftBarTableLayoutPanel, 1, 2);
            this.guaranteeTableLayoutPanel.Controls.Add(this.guaranteePictureBox, 2, 2);
            this.guaranteeTableLayoutPanel.Controls.Add(this.guaranteeBarBottomTableLayoutPanel, 2, 3);
            this.guaranteeTableLayoutPanel.Name = "guaranteeTableLayoutPanel";
            // 
            // guaranteeLabel
            // 
            this.guaranteeLabel.BackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            resources.ApplyResources(this.guaranteeLabel, "guaranteeLabel");
            this.guaranteeLabel.ForeColor = System.Drawing.Color.White;
            this.guaranteeLabel.Name = "guaranteeLabel";
            // 
            // learningGuaranteeLabel
            // 
            this.learningGuaranteeLabel.BackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            resources.ApplyResources(this.learningGuaranteeLabel, "learningGuaranteeLabel");
            this.learningGuaranteeLabel.ForeColor = System.Drawing.Color.White;
            this.learningGuaranteeLabel.Name = "learningGuaranteeLabel";
            // 
            // guaranteeLeftBarTableLayoutPanel
            // 
            resources.ApplyResources(this.guaranteeLeftBarTableLayoutPanel, "guaranteeLeftBarTableLayoutPanel");
            this.guaranteeLeftBarTableLayoutPanel.Controls.Add(this.guarantee1SideButton, 0, 0);
            this.guaranteeLeftBarTableLayoutPanel.Name = "guaranteeLeftBarTableLayoutPanel";
            // 
            // guarantee1SideButton
            // 
            this.guarantee1SideButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.guarantee1SideButton.Checked = true;
            resources.ApplyResources(this.guarantee1SideButton, "guarantee1SideButton");
            this.guarantee1SideButton.FlatAppearance.BorderSize = 0;
            this.guarantee1SideButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.guarantee1SideButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.guarantee1SideButton.Name = "guarantee1SideButton";
            this.guarantee1SideButton.TabStop = true;
            this.guarantee1SideButton.UseVisualStyleBackColor = false;
            this.guarantee1SideButton.Click += new System.EventHandler(this.GuaranteeSideButton_Click);
            // 
            // guaranteePictureBox
            // 
            this.guaranteePictureBox.BackColor = System.Drawing.Color.White;
            this.guaranteePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.guaranteePictureBox, "guaranteePictureBox");
            this.guaranteePictureBox.Name = "guaranteePictureBox";
            this.guaranteePictureBox.TabStop = false;
            // 
            // guaranteeBarBottomTableLayoutPanel
            // 
            resources.ApplyResources(this.guaranteeBarBottomTableLayoutPanel, "guaranteeBarBottomTableLayoutPanel");
            this.guaranteeBarBottomTableLayoutPanel.Controls.Add(this.guarantee3Button, 0, 0);
            this.guaranteeBarBottomTableLayoutPanel.Controls.Add(this.guarantee4Button, 0, 0);
            this.guaranteeBarBottomTableLayoutPanel.Controls.Add(this.guarantee1Button, 0, 0);
            this.guaranteeBarBottomTableLayoutPanel.Controls.Add(this.guarantee2Button, 0, 0);
            this.guaranteeBarBottomTableLayoutPanel.Name = "guaranteeBarBottomTableLayoutPanel";
            this.guaranteeBarBottomTableLayoutPanel.Click += new System.EventHandler(this.GuaranteeBottomButton_Click);
            // 
            // guarantee3Button
            // 
            this.guarantee3Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.guarantee3Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            resources.ApplyResources(this.guarantee3Button, "guarantee3Button");
            this.guarantee3Button.FlatAppearance.BorderSize = 0;
            this.guarantee3Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.guarantee3Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.guarantee3Button.Name = "guarantee3Button";
            this.guarantee3Button.UseVisualStyleBackColor = false;
            this.guarantee3Button.Click += new System.EventHandler(this.GuaranteeBottomButton_Click);
            // 
            // guarantee4Button
            // 
            this.guarantee4Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.guarantee4Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            resources.ApplyResources(this.guarantee4Button, "guarantee4Button");
            this.guarantee4Button.FlatAppearance.BorderSize = 0;
            this.guarantee4Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.guarantee4Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.guarantee4Button.Name = "guarantee4Button";
            this.guarantee4Button.UseVisualStyleBackColor = false;
            this.guarantee4Button.Click += new System.EventHandler(this.GuaranteeBottomButton_Click);
            // 
            // guarantee1Button
            // 
            this.guarantee1Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.guarantee1Button.Checked = true;
            this.guarantee1Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            resources.ApplyResources(this.guarantee1Button, "guarantee1Button");
            this.guarantee1Button.FlatAppearance.BorderSize = 0;
            this.guarantee1Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.guarantee1Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.guarantee1Button.Name = "guarantee1Button";
            this.guarantee1Button.TabStop = true;
            this.guarantee1Button.UseVisualStyleBackColor = false;
            this.guarantee1Button.Click += new System.EventHandler(this.GuaranteeBottomButton_Click);
            // 
            // guarantee2Button
            // 
            this.guarantee2Button.BackColor = System.Drawing.Color.WhiteSmoke;
            this.guarantee2Button.CheckedColor = System.Drawing.Color.RoyalBlue;
            resources.ApplyResources(this.guarantee2Button, "guarantee2Button");
            this.guarantee2Button.FlatAppearance.BorderSize = 0;
            this.guarantee2Button.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.guarantee2Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.guarantee2Button.Name = "guarantee2Button";
            this.guarantee2Button.UseVisualStyleBackColor = false;
            this.guarantee2Button.Click += new System.EventHandler(this.GuaranteeBottomButton_Click);
            // 
            // techTabPage
            // 
            this.techTabPage.BackColor = System.Drawing.Color.White;
            this.techTabPage.Controls.Add(this.techTableLayoutPanel);
            resources.ApplyResources(this.techTabPage, "techTabPage");
            this.techTabPage.Name = "techTabPage";
            this.techTabPage.SizeChanged += new System.EventHandler(this.TechTabPage_SizeChanged);
            // 
            // techTableLayoutPanel
            // 
            resources.ApplyResources(this.techTableLayoutPanel, "techTableLayoutPanel");
            this.techTableLayoutPanel.Controls.Add(this.techLabel, 2, 1);
            this.techTableLayoutPanel.Controls.Add(this.learningTechLabel, 1, 1);
            this.techTableLayoutPanel.Controls.Add(this.techLeftBarTableLayoutPanel, 1, 2);
            this.techTableLayoutPanel.Controls.Add(this.techPictureBox, 2, 2);
            this.techTableLayoutPanel.Controls.Add(this.techBottomTableLayoutPanel, 2, 3);
            this.techTableLayoutPanel.Name = "techTableLayoutPanel";
            // 
            // techLabel
            // 
            this.techLabel.BackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            resources.ApplyResources(this.techLabel, "techLabel");
            this.techLabel.ForeColor = System.Drawing.Color.White;
            this.techLabel.Name = "techLabel";
            // 
            // learningTechLabel
            // 
            this.learningTechLabel.BackColor = System.Drawing.Color.FromArgb(167, 168, 170);
            resources.ApplyResources(this.learningTechLabel, "learningTechLabel");
            this.learningTechLabel.ForeColor = System.Drawing.Color.White;
            this.learningTechLabel.Name = "learningTechLabel";
            // 
            // techLeftBarTableLayoutPanel
            // 
            resources.ApplyResources(this.techLeftBarTableLayoutPanel, "techLeftBarTableLayoutPanel");
            this.techLeftBarTableLayoutPanel.Controls.Add(this.aigetechButton, 0, 0);
            this.techLeftBarTableLayoutPanel.Controls.Add(this.techAdaptiveCorridorButton, 0, 7);
            this.techLeftBarTableLayoutPanel.Controls.Add(this.techRayTracingButton, 0, 6);
            this.techLeftBarTableLayoutPanel.Controls.Add(this.techSmartBlendingButton, 0, 5);
            this.techLeftBarTableLayoutPanel.Controls.Add(this.techSmartFitButton, 0, 4);
            this.techLeftBarTableLayoutPanel.Controls.Add(this.techWearFitButton, 0, 3);
            this.techLeftBarTableLayoutPanel.Controls.Add(this.techCDTButton, 0, 2);
            this.techLeftBarTableLayoutPanel.Controls.Add(this.tech4KButton, 0, 1);
            this.techLeftBarTableLayoutPanel.Name = "techLeftBarTableLayoutPanel";
            // 
            // aigetechButton
            // 
            this.aigetechButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.aigetechButton.Checked = true;
            this.aigetechButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.aigetechButton, "aigetechButton");
            this.aigetechButton.FlatAppearance.BorderSize = 0;
            this.aigetechButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.aigetechButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.aigetechButton.Name = "aigetechButton";
            this.aigetechButton.TabStop = true;
            this.aigetechButton.UseVisualStyleBackColor = false;
            this.aigetechButton.Click += new System.EventHandler(this.TechSideButton_Click);
            // 
            // techAdaptiveCorridorButton
            // 
            this.techAdaptiveCorridorButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.techAdaptiveCorridorButton.Checked = true;
            this.techAdaptiveCorridorButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.techAdaptiveCorridorButton, "techAdaptiveCorridorButton");
            this.techAdaptiveCorridorButton.FlatAppearance.BorderSize = 0;
            this.techAdaptiveCorridorButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.techAdaptiveCorridorButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.techAdaptiveCorridorButton.Name = "techAdaptiveCorridorButton";
            this.techAdaptiveCorridorButton.TabStop = true;
            this.techAdaptiveCorridorButton.UseVisualStyleBackColor = false;
            this.techAdaptiveCorridorButton.Click += new System.EventHandler(this.TechSideButton_Click);
            // 
            // techRayTracingButton
            // 
            this.techRayTracingButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.techRayTracingButton.Checked = true;
            this.techRayTracingButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.techRayTracingButton, "techRayTracingButton");
            this.techRayTracingButton.FlatAppearance.BorderSize = 0;
            this.techRayTracingButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.techRayTracingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.techRayTracingButton.Name = "techRayTracingButton";
            this.techRayTracingButton.TabStop = true;
            this.techRayTracingButton.UseVisualStyleBackColor = false;
            this.techRayTracingButton.Click += new System.EventHandler(this.TechSideButton_Click);
            // 
            // techSmartBlendingButton
            // 
            this.techSmartBlendingButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.techSmartBlendingButton.Checked = true;
            this.techSmartBlendingButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.techSmartBlendingButton, "techSmartBlendingButton");
            this.techSmartBlendingButton.FlatAppearance.BorderSize = 0;
            this.techSmartBlendingButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.techSmartBlendingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.techSmartBlendingButton.Name = "techSmartBlendingButton";
            this.techSmartBlendingButton.TabStop = true;
            this.techSmartBlendingButton.UseVisualStyleBackColor = false;
            this.techSmartBlendingButton.Click += new System.EventHandler(this.TechSideButton_Click);
            // 
            // techSmartFitButton
            // 
            this.techSmartFitButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.techSmartFitButton.Checked = true;
            this.techSmartFitButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.techSmartFitButton, "techSmartFitButton");
            this.techSmartFitButton.FlatAppearance.BorderSize = 0;
            this.techSmartFitButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.techSmartFitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.techSmartFitButton.Name = "techSmartFitButton";
            this.techSmartFitButton.TabStop = true;
            this.techSmartFitButton.UseVisualStyleBackColor = false;
            this.techSmartFitButton.Click += new System.EventHandler(this.TechSideButton_Click);
            // 
            // techWearFitButton
            // 
            this.techWearFitButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.techWearFitButton.Checked = true;
            this.techWearFitButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.techWearFitButton, "techWearFitButton");
            this.techWearFitButton.FlatAppearance.BorderSize = 0;
            this.techWearFitButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.techWearFitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.techWearFitButton.Name = "techWearFitButton";
            this.techWearFitButton.TabStop = true;
            this.techWearFitButton.UseVisualStyleBackColor = false;
            this.techWearFitButton.Click += new System.EventHandler(this.TechSideButton_Click);
            // 
            // techCDTButton
            // 
            this.techCDTButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.techCDTButton.Checked = true;
            this.techCDTButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.techCDTButton, "techCDTButton");
            this.techCDTButton.FlatAppearance.BorderSize = 0;
            this.techCDTButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.techCDTButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.techCDTButton.Name = "techCDTButton";
            this.techCDTButton.TabStop = true;
            this.techCDTButton.UseVisualStyleBackColor = false;
            this.techCDTButton.Click += new System.EventHandler(this.TechSideButton_Click);
            // 
            // tech4KButton
            // 
            this.tech4KButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tech4KButton.Checked = true;
            this.tech4KButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.tech4KButton, "tech4KButton");
            this.tech4KButton.FlatAppearance.BorderSize = 0;
            this.tech4KButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.tech4KButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.tech4KButton.Name = "tech4KButton";
            this.tech4KButton.TabStop = true;
            this.tech4KButton.UseVisualStyleBackColor = false;
            this.tech4KButton.Click += new System.EventHandler(this.TechSideButton_Click);
            // 
            // techPictureBox
            // 
            this.techPictureBox.BackColor = System.Drawing.Color.White;
            this.techPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.techPictureBox, "techPictureBox");
            this.techPictureBox.Name = "techPictureBox";
            this.techPictureBox.TabStop = false;
            // 
            // techBottomTableLayoutPanel
            // 
            resources.ApplyResources(this.techBottomTableLayoutPanel, "techBottomTableLayoutPanel");
            this.techBottomTableLayoutPanel.Controls.Add(this.techPlayButton, 0, 0);
            this.techBottomTableLayoutPanel.Name = "techBottomTableLayoutPanel";
            // 
            // techPlayButton
            // 
            this.techPlayButton.BackColor = System.Drawing.Color.Transparent;
            this.techPlayButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.techPlayButton, "techPlayButton");
            this.techPlayButton.FlatAppearance.BorderSize = 0;
            this.techPlayButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGray;
            this.techPlayButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.techPlayButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.techPlayButton.Image = global::RalroNo.Properties.Resources.Play;
            this.techPlayButton.Name = "techPlayButton";
            this.techPlayButton.UseVisualStyleBackColor = false;
            this.techPlayButton.Click += new System.EventHandler(this.TechPlayButton_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_Load);
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.menuTableLayoutPanel.ResumeLayout(false);
            this.menuTableLayoutPanel.PerformLayout();
            this.learning1TableLayoutPanel.ResumeLayout(false);
            this.learning1TableLayoutPanel.PerformLayout();
            this.learning2TableLayoutPanel.ResumeLayout(false);
            this.toolsTableLayoutPanel.ResumeLayout(false);
            this.databaseTableLayoutPanel.ResumeLayout(false);
            this.mainTabControl.ResumeLayout(false);
            this.menuTabPage.ResumeLayout(false);
            this.menuTabPage.PerformLayout();
            this.treatmentsTabPage.ResumeLayout(false);
            this.treatmentsTableLayoutPanel.ResumeLayout(false);
            this.treatmentsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treatmentsPictureBox)).EndInit();
            this.treatmentsLeftBarTableLayoutPanel.ResumeLayout(false);
            this.treatmentsBarBottomTableLayoutPanel.ResumeLayout(false);
            this.matTabPage.ResumeLayout(false);
            this.matTableLayoutPanel.ResumeLayout(false);
            this.matTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.matPictureBox)).EndInit();
            this.matLeftBarTableLayoutPanel.ResumeLayout(false);
            this.svTabPage.ResumeLayout(false);
            this.svTableLayoutPanel.ResumeLayout(false);
            this.svTableLayoutPanel.PerformLayout();
            this.svBottomTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sv4KPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svQualityPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svBottomPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svPictureBox)).EndInit();
            this.svLeftBarTableLayoutPanel.ResumeLayout(false);
            this.palTabPage.ResumeLayout(false);
            this.palTableLayoutPanel.ResumeLayout(false);
            this.palTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palPictureBox)).EndInit();
            this.palLeftBarTableLayoutPanel.ResumeLayout(false);
            this.palLeftBarTableLayoutPanel.PerformLayout();
            this.palBottomTableLayoutPanel.ResumeLayout(false);
            this.palBottomTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palQualityPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pal4KPictureBox)).EndInit();
            this.palBottomBarTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottomPictureBox)).EndInit();
            this.bfTabPage.ResumeLayout(false);
            this.bfTableLayoutPanel.ResumeLayout(false);
            this.bfTableLayoutPanel.PerformLayout();
            this.bfBottomTableLayoutPanel.ResumeLayout(false);
            this.bfBottomTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bfQualityPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bf4KPictureBox)).EndInit();
            this.bfBarBottomTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bfBottomPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bfPictureBox)).EndInit();
            this.bfLeftBarTableLayoutPanel.ResumeLayout(false);
            this.ocTabPage.ResumeLayout(false);
            this.ocTableLayoutPanel.ResumeLayout(false);
            this.ocTableLayoutPanel.PerformLayout();
            this.ocBottomTableLayoutPanel.ResumeLayout(false);
            this.ocBottomTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oc4KPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocQualityPictureBox)).EndInit();
            this.ocBarBottomTableLayoutPanel0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ocBottomPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocPictureBox)).EndInit();
            this.ocLeftBarTableLayoutPanel.ResumeLayout(false);
            this.evTabPage.ResumeLayout(false);
            this.evTableLayoutPanel.ResumeLayout(false);
            this.evTableLayoutPanel.PerformLayout();
            this.evLeftBarTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.evPictureBox)).EndInit();
            this.evBottomBarTableLayoutPanel.ResumeLayout(false);
            this.guaranteeTabPage.ResumeLayout(false);
            this.guaranteeTableLayoutPanel.ResumeLayout(false);
            this.guaranteeTableLayoutPanel.PerformLayout();
            this.guaranteeLeftBarTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.guaranteePictureBox)).EndInit();
            this.guaranteeBarBottomTableLayoutPanel.ResumeLayout(false);
            this.techTabPage.ResumeLayout(false);
            this.techTableLayoutPanel.ResumeLayout(false);
            this.techTableLayoutPanel.PerformLayout();
            this.techLeftBarTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.techPictureBox)).EndInit();
            this.techBottomTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
