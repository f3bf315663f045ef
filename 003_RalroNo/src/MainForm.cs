/*
 * Main window of the program, acting as a home menu. On its first Load it checks version and
 * files, reads the account's activation status, and may open the account dialog; if registration
 * is refused or the trial has run out, it closes itself. Menu items open modal dialogs, then
 * reload the footer or re-apply titles and customisation when those dialogs report a change. Page
 * buttons switch a tabless control to a fixed page index and set up that page's side bar. Tool
 * buttons hide the menu and leave the taskbar while another executable next to this one is
 * launched, then put both back; measurement launches are gated by CheckLicense and the license
 * type, and sync Config.CloudFolder first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Controls;
using CoreLib.Dialogs;
using CoreLib.Video;

namespace RalroNo
{
    public partial class MainForm : Form
    {
        private const int MARGIN_LEFT = 100;
        private const int MARGIN_RIGHT = 100;
        private const int MARGIN_TOP = 20;
        private const int MARGIN_BOTTOM = 20;
        private const float ASPECT_RATIO = 1.5F;
        private const int TABLE_ROW_SIZE = 42;
        private const string VERSUS = " VS";

        /// <summary>
        /// Component container for the form; it holds the ContextMenuStrip among other
        /// designer-owned parts.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Core.RadioButton bf1Button;
        private Core.RadioButton bf2Button;
        private Core.RadioButton bfFlatTopButton;
        private Core.RadioButton bfKriptokButton;
        private Core.RadioButton bfUltexButton;
        private Core.RadioButton bfvsPALButton;
        private Core.RadioButton evAstigmatismButton;
        private Core.RadioButton evHWSButton;
        private Core.RadioButton evHyperopiaButton;
        private Core.RadioButton evMyopiaButton;
        private Core.RadioButton evNVButton;
        private Core.RadioButton evPresbyopiaButton;
        private Core.RadioButton guarantee1Button;
        private Core.RadioButton guarantee1SideButton;
        private Core.RadioButton guarantee2Button;
        private Core.RadioButton guarantee3Button;
        private Core.RadioButton guarantee4Button;
        private Core.RadioButton matGlass152Button;
        private Core.RadioButton matGlass170Button;
        private Core.RadioButton matOrganic150Button;
        private Core.RadioButton matOrganic153Button;
        private Core.RadioButton matOrganic156Button;
        private Core.RadioButton matOrganic161Button;
        private Core.RadioButton matOrganic167Button;
        private Core.RadioButton matOrganic174Button;
        private Core.RadioButton matPoly159Button;
        private Core.RadioButton oc1Button;
        private Core.RadioButton oc2Button;
        private Core.RadioButton ocOfficeComputerButton;
        private Core.RadioButton ocOfficeDesktopButton;
        private Core.RadioButton ocOfficeMeetingButton;
        private Core.RadioButton ocOfficeRoomButton;
        private Core.RadioButton ocSvVsOcButton;
        private Core.RadioButton pal1Button;
        private Core.RadioButton pal2Button;
        private Core.RadioButton palEcoButton;
        private Core.RadioButton paleLifeButton;
        private Core.RadioButton palEvolutionButton;
        private Core.RadioButton palFirButton;
        private Core.RadioButton palBramelinVsOthersButton;
        private Core.RadioButton palPrecisaButton;
        private Core.RadioButton svGeoButton;
        private Core.RadioButton svSingleVisionButton;
        private Core.RadioButton svSVvsGeoButton;
        private Core.RadioButton tech4KButton;
        private Core.RadioButton techAdaptiveCorridorButton;
        private Core.RadioButton aigetechButton;
        private Core.RadioButton techCDTButton;
        private Core.RadioButton techRayTracingButton;
        private Core.RadioButton techSmartBlendingButton;
        private Core.RadioButton techSmartFitButton;
        private Core.RadioButton techWearFitButton;
        private Core.RadioButton treatmentAntiStaticButton;
        private Core.RadioButton treatmentARButton;
        private Core.RadioButton treatmentASButton;
        private Core.RadioButton treatmentBlueProtectionButton;
        private Core.RadioButton treatmentHydrophobicButton;
        private Core.RadioButton treatmentPhotoSensitiveButton;
        private Core.RadioButton treatmentPolarizedButton;
        private Core.RadioButton treatments10Button;
        private Core.RadioButton treatments11Button;
        private Core.RadioButton treatments12Button;
        private Core.RadioButton treatments1Button;
        private Core.RadioButton treatments2Button;
        private Core.RadioButton treatments3Button;
        private Core.RadioButton treatments4Button;
        private Core.RadioButton treatments5Button;
        private Core.RadioButton treatments6Button;
        private Core.RadioButton treatments7Button;
        private Core.RadioButton treatments8Button;
        private Core.RadioButton treatments9Button;
        private Core.RadioButton treatmentTintColorsButton;
        private Core.RadioButton treatmentUVProtectButton;
        private Button bfButton;
        private Button calcButton;
        private Button evButton;
        private Button facebookButton;
        private Button sophiaButton;
        private Button homeButton;
        private Button lensCalcButton;
        private Button matButton;
        private Button measureButton;
        private Button menuButton;
        private Button mirrorButton;
        private Button ocButton;
        private Button palButton;
        private Button thicknessButton;
        private Button reviewButton;
        private Button svButton;
        private Button techButton;
        private Button techPlayButton;
        private Button treatmentsButton;
        private Button twitterButton;
        private Button youtubeButton;
        /// <summary>
        /// This menu gets a CustomRenderer once in Form_Load and is opened under menuButton by
        /// MenuButton_Click.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private Label bfLabel;
        private Label evLabel;
        private Label footerTextLabel;
        private Label guaranteeLabel;
        private Label learningBFLabel;
        private Label learningEVLabel;
        private Label learningGuaranteeLabel;
        private Label learningMatLabel;
        private Label learningOCLabel;
        private Label learningPALLabel;
        private Label learningSVLabel;
        private Label learningTechLabel;
        private Label learningTreatmentsLabel;
        private Label matLabel;
        private Label ocLabel;
        private Label palLabel;
        private Label svLabel;
        private Label techLabel;
        private Label techPwrLabel;
        private Label treatmentsLabel;
        private Panel bottomPanel;
        private Panel topPanel;
        private PictureBox bfPictureBox;
        private PictureBox evPictureBox;
        private PictureBox guaranteePictureBox;
        private PictureBox logoPictureBox;
        private PictureBox matPictureBox;
        private PictureBox ocPictureBox;
        private PictureBox palPictureBox;
        private PictureBox svPictureBox;
        private PictureBox techPictureBox;
        private PictureBox treatmentsPictureBox;
        /// <summary>
        /// Page numbers used by the handlers below: 1 treatments, 2 materials, 3 single vision, 4
        /// PAL, 5 BF, 6 OC, 7 EV, 9 tech. Handlers in this class never select index 0 or 8, so
        /// reordering pages means changing every one of these numbers.
        /// </summary>
        private Core.TablessControl mainTabControl;
        private TableLayoutPanel bfBarBottomTableLayoutPanel;
        private TableLayoutPanel bfLeftBarTableLayoutPanel;
        private TableLayoutPanel bfTableLayoutPanel;
        private TableLayoutPanel evLeftBarTableLayoutPanel;
        private TableLayoutPanel evTableLayoutPanel;
        private TableLayoutPanel guaranteeBarBottomTableLayoutPanel;
        private TableLayoutPanel guaranteeLeftBarTableLayoutPanel;
        private TableLayoutPanel guaranteeTableLayoutPanel;
        private TableLayoutPanel learning1TableLayoutPanel;
        private TableLayoutPanel learning2TableLayoutPanel;
        private TableLayoutPanel matLeftBarTableLayoutPanel;
        private TableLayoutPanel matTableLayoutPanel;
        private TableLayoutPanel menuTableLayoutPanel;
        private TableLayoutPanel ocBarBottomTableLayoutPanel0;
        private TableLayoutPanel ocLeftBarTableLayoutPanel;
        private TableLayoutPanel ocTableLayoutPanel;
        private TableLayoutPanel palBottomBarTableLayoutPanel;
        private TableLayoutPanel palLeftBarTableLayoutPanel;
        private TableLayoutPanel palTableLayoutPanel;
        private TableLayoutPanel svLeftBarTableLayoutPanel;
        private TableLayoutPanel svTableLayoutPanel;
        private TableLayoutPanel techLeftBarTableLayoutPanel;
        private TableLayoutPanel techBottomTableLayoutPanel;
        private TableLayoutPanel techTableLayoutPanel;
        private TableLayoutPanel toolsTableLayoutPanel;
        private TableLayoutPanel treatmentsBarBottomTableLayoutPanel;
        private TableLayoutPanel treatmentsLeftBarTableLayoutPanel;
        private TableLayoutPanel treatmentsTableLayoutPanel;
        private TabPage bfTabPage;
        private TabPage evTabPage;
        private TabPage guaranteeTabPage;
        private TabPage matTabPage;
        private TabPage menuTabPage;
        private TabPage ocTabPage;
        private TabPage palTabPage;
        private TabPage svTabPage;
        private TabPage techTabPage;
        private TabPage treatmentsTabPage;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem licenseToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator2;
        private Button linkedInButton;
        private ToolStripMenuItem suppliersToolStripMenuItem;
        private TableLayoutPanel palBottomTableLayoutPanel;
        private PictureBox pal4KPictureBox;
        private PictureBox palQualityPictureBox;
        private TableLayoutPanel svBottomTableLayoutPanel;
        private PictureBox sv4KPictureBox;
        private PictureBox svQualityPictureBox;
        private TableLayoutPanel bfBottomTableLayoutPanel;
        private PictureBox bfQualityPictureBox;
        private TableLayoutPanel ocBottomTableLayoutPanel;
        private PictureBox oc4KPictureBox;
        private PictureBox ocQualityPictureBox;
        private PictureBox svBottomPictureBox;
        private PictureBox palBottomPictureBox;
        private PictureBox bf4KPictureBox;
        private PictureBox bfBottomPictureBox;
        private PictureBox ocBottomPictureBox;
        private ToolStripMenuItem custInfoToolStripMenuItem;
        private ToolStripMenuItem brandingToolStripMenuItem;
        private Button instagramButton;
        private Button webButton;
        private ToolStripMenuItem linkMobileToolStripMenuItem;
        /// <summary>
        /// Shown with the remaining trial days in Form_Load and hidden again when the account
        /// dialog from the menu returns OK.
        /// </summary>
        private Label trialDaysLabel;
        private TableLayoutPanel evBottomBarTableLayoutPanel;
        private Core.RadioButton ev2Button;
        private Core.RadioButton ev1Button;
        private TableLayoutPanel databaseTableLayoutPanel;
        private Button databaseButton;
        private Core.RadioButton palAILensButton;

        public MainForm()
        {
            this.InitializeComponent();
            // Sets the smallest allowed size to the primary screen's working area, which leaves
            // out the taskbar, so the window cannot be made smaller than the usable screen.
            this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
        }

        #region Control Events

        /// <summary>
        /// Runs the start-up gate: version and file check, account status, optional license check,
        /// optional forced account dialog, then footer and branding. forceRegister and
        /// forceCustInfo collect the reasons for showing the account dialog, so it is shown at most
        /// once per load. forceCustInfo is only set while forceRegister is false, so the two are
        /// never both true.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // Load runs once and the window stays where it is, as on .NET: Mono raises Load again
            // and places the window anew each time ShowInTaskbar re-creates the handle.
            this.Load -= this.Form_Load;
            this.StartPosition = FormStartPosition.Manual;
            // The renderer is set here, before the menu can first be opened from menuButton.
            this.contextMenuStrip.Renderer = new CustomRenderer();
            // Runs before any account or license work, so that check is made even when the form
            // later closes itself.
            this.CheckVersionAndFiles();

            bool forceRegister = false;
            bool forceCustInfo = false;

            Account account = new Account();
            int accountStatus = account.ActivationStatus();

            if (accountStatus == (int)StatusEnum.Activated ||
                accountStatus == (int)StatusEnum.Registered)
            {
                // Check for updates
                Task.Run(() => { this.CheckForUpdates(); });

                this.linkMobileToolStripMenuItem.Visible = true;
                this.CheckStartUp();

                // The outer condition admits only Activated or Registered, so this block runs only
                // for a Registered account that is not yet activated.
                if (accountStatus != (int)StatusEnum.Activated)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Wait cursor and message frame stay up for the whole license query. Both
                    // branches below fall through to the Hide and cursor reset that follow.
                    MessageFrame.Show(Properties.Resources.MsgCheckingActivation, true);
                    
                    License license = new License() { AccountData = account.AccountData };
                    if (license.IsLicenseActivated)
                    {
                        // The status is set on the loaded account data, which is then handed to a
                        // new Account through its AccountData property.
                        account.AccountData.Status = (int)StatusEnum.Activated;
                        Account newAccount = new Account();
                        newAccount.AccountData = account.AccountData;
                    }
                    else
                    {
                        long days = account.TrialDays();
                        // Example: TrialDays returns 12, so the label shows the activation message
                        // formatted with 12. A result of 0 or less forces the account dialog
                        // instead.
                        if (days > 0)
                        {
                            this.trialDaysLabel.Visible = true;
                            this.trialDaysLabel.Text = string.Format(Properties.Resources.MsgRegistrationDaysToActivate, days);
                        }
                        else
                        {
                            forceRegister = true;
                        }
                    }
                    MessageFrame.Hide();
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // Any status other than Activated or Registered lands here. The update check,
                // CheckStartUp and the mobile-link menu item were all skipped for it.
                forceRegister = true;
            }

            if (!forceRegister)
            {
                // The customer's credentials are checked only when registration is not already
                // forced. A null or empty Password or Token sends the user to the same account
                // dialog.
                if (string.IsNullOrEmpty(account.AccountData.Customer.Password) ||
                    string.IsNullOrEmpty(account.AccountData.Customer.Token))
                {
                    forceCustInfo = true;
                }
            }

            if (forceRegister || forceCustInfo)
            {
                using (AccountForm form = new AccountForm())
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // A new Account is made so the checks below read the account data again,
                        // not the instance loaded before the dialog.
                        account = new Account();

                        // The trial check after the dialog runs only when the dialog was opened
                        // for registration, not for customer info, and only for Registered or
                        // Unregistered status. Example: status Activated after OK skips it, and
                        // loading goes on normally.
                        if (!forceCustInfo &&
                            (account.AccountData.Status == (int)StatusEnum.Registered ||
                            account.AccountData.Status == (int)StatusEnum.Unregistered))
                        {
                            long days = account.TrialDays();
                            if (days > 0)
                            {
                                this.trialDaysLabel.Visible = true;
                                this.trialDaysLabel.Text = string.Format(Properties.Resources.MsgRegistrationDaysToActivate, days);

                                // This item may still be hidden, because the branch that shows it
                                // earlier runs only for Activated or Registered status at start.
                                this.linkMobileToolStripMenuItem.Visible = true;
                            }
                            else
                            {
                                MessageDlg.Show(Properties.Resources.MsgSoftwareRegistration, Properties.Resources.MsgInformation, MessageBoxButtons.OK);

                                // Close does not leave this handler. The footer and customisation
                                // calls at the end still run before the form goes away. Mono shows a
                                // maximized form's handle after Load even when Load closed it.
                                this.WindowState = FormWindowState.Normal;
                                this.Close();
                            }
                        }
                    }
                    else
                    {
                        // Any result other than OK is handled like an expired trial: the
                        // registration message, then Close.
                        MessageDlg.Show(Properties.Resources.MsgSoftwareRegistration, Properties.Resources.MsgInformation, MessageBoxButtons.OK);

                        this.WindowState = FormWindowState.Normal;
                        this.Close();
                    }
                }
            }

            // Reached on every path, including after Close was requested. Titles are applied
            // before Customize, the same order the branding handler uses.
            this.LoadFooter();
            this.CustomizeTitles();
            this.Customize();
        }

        /// <summary>
        /// Each tab item draw fills the form's whole client rectangle, not the item bounds, with
        /// the form's BackColor. No tab text or image is drawn, so the tab headers show only
        /// background.
        /// </summary>
        private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            using (SolidBrush backBrush = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
            }
        }
        #endregion

        #region Menu Events

        private void MenuButton_Click(object sender, EventArgs e)
        {
            // The point is the button's bottom-right corner, and BelowLeft makes the menu open
            // downward with its right edge there, lined up with the button.
            this.contextMenuStrip.Show(this.menuButton, new Point(this.menuButton.Width, this.menuButton.Height), ToolStripDropDownDirection.BelowLeft);
        }

        private void CustInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on during the modal dialog. On OK the trial label is hidden
            // and the footer reloaded; on any other result nothing changes on the form.
            this.Cursor = Cursors.WaitCursor;
            using (AccountForm form = new AccountForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.trialDaysLabel.Visible = false;
                    this.LoadFooter();
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void LicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An activated account gets the license form. Otherwise the account dialog opens
            // instead, and its result is not used here.
            if (new Account().IsActivated())
            {
                this.ShowLicenseForm();
            }
            else
            {
                using (AccountForm form = new AccountForm())
                {
                    form.ShowDialog();
                }
            }
        }

        private void BrandingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (BrandingForm form = new BrandingForm())
            {
                form.ShowDialog(this);
            }
            // Titles and customisation are re-applied whatever the branding dialog returned, in
            // the same order as at the end of Form_Load.
            this.CustomizeTitles();
            this.Customize();
        }

        private void SuppliersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SuppliersForm form = new SuppliersForm(false))
            {
                // Not read-only: suppliers can be added, deleted and saved here.
                form.ShowDialog(this);
            }
        }

        private void OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            using (OptionsForm form = new OptionsForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The footer is reloaded only when the options dialog returns OK.
                    this.LoadFooter();
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void LinkMobileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The link dialog opens only when CheckLicense returns true; otherwise nothing happens
            // here.
            if (this.CheckLicense())
            {
                using (LinkForm form = new LinkForm())
                {
                    form.ShowDialog(this);
                }
            }
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutForm form = new AboutForm())
            {
                form.ShowDialog(this);
            }
        }

        private void MenuButton_MouseClick(object sender, MouseEventArgs e)
        {
            // Needs a left click with both Ctrl and Shift held. The && chain is evaluated left to
            // right, so the reset warning appears only when the button and modifiers match, and
            // ResetForm opens only on Yes.
            if (e.Button == MouseButtons.Left && 
                (Control.ModifierKeys & Keys.Control) == Keys.Control &&
                (Control.ModifierKeys & Keys.Shift) == Keys.Shift &&
                MessageDlg.Show(Properties.Resources.MsgWarningResetScreen, Properties.Resources.MsgWarning, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                using (ResetForm form = new ResetForm())
                {
                    form.ShowDialog(this);
                }
            }
        }
        #endregion

        #region Buttons Events
        
        private void MeasureButton_Click(object sender, EventArgs e)
        {
            // A capture device is needed unless the working mode is Mobile, in which case
            // measurement may start with no device at all.
            if (DsDevices.NumberOfVideoCaptureDevices > 0 || Config.WorkingMode == WorkingModeEnum.Mobile)
            {
                this.Cursor = Cursors.WaitCursor;

                if (this.CheckLicense())
                {
                    // FreeTrial and InternetNeeded licenses stop here with a message. Each early
                    // return resets the cursor first, because the reset at the end of the method
                    // is skipped.
                    License.LicenseData license = this.GetLicenseType();

                    if (license.Type == (int)LicenseTypeEnum.FreeTrial)
                    {
                        this.Cursor = Cursors.Default;
                        MessageDlg.Show(Properties.Resources.MsgLicenseFree, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                        return;
                    }
                    else if (license.Type == (int)LicenseTypeEnum.InternetNeeded)
                    {
                        this.Cursor = Cursors.Default;
                        MessageDlg.Show(Properties.Resources.MsgNoInternetConnection, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                        return;
                    }

                    string oldFolder = Config.CloudFolder;
                    // Example: an empty saved folder is always replaced, even by an empty license
                    // folder. Saved "ShopA" with license "shopa" compares equal ignoring case, so
                    // nothing is saved; license "ShopB" replaces it and saves the config. A saved
                    // folder is never cleared by an empty license folder.
                    if (string.IsNullOrEmpty(oldFolder) || (!string.IsNullOrEmpty(license.WebFolderName) && string.Compare(oldFolder, license.WebFolderName, true) != 0))
                    {
                        Config.CloudFolder = license.WebFolderName;
                        Config.SaveChanges();
                    }

                    // Menu, taskbar entry and button are taken away before the launch and restored
                    // in reverse order once LaunchExecutable returns. A disabled button cannot
                    // raise Click again in the meantime.
                    this.menuTableLayoutPanel.Visible = false;
                    this.ShowInTaskbar = false;
                    this.measureButton.Enabled = false;
                    this.LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dcm.exe"));
                    this.measureButton.Enabled = true;
                    this.ShowInTaskbar = true;
                    this.menuTableLayoutPanel.Visible = true;
                }

                // Also reached when CheckLicense returns false, so the wait cursor set above is
                // cleared on that path too.
                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageDlg.Show(Properties.Resources.MsgErrorNoCaptureDevice, Properties.Resources.MsgError, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Reopens a stored record: the dialog's App value picks the executable. Measurement
        /// records go through the same license and cloud-folder steps as a new measurement; all
        /// others launch the other executable with no license check.
        /// </summary>
        private void ReviewButton_Click(object sender, EventArgs e)
        {
            using (OpenMeasForm form = new OpenMeasForm())
            {
                form.ShowDialog(this);
                // The form's DialogResult after ShowDialog returns is the same value ShowDialog
                // itself returns.
                if (form.DialogResult == DialogResult.OK)
                {
                    // Builds space-separated key=value arguments with the name quoted. Example:
                    // Guid g, last name L, first name F, measure 42 give mode=review custguid=g
                    // custname="L F" measureid=42.
                    var args = string.Format("{0}={1} {2}={3} {4}=\"{5} {6}\" {7}={8}", "mode", "review", "custguid", form.Client.Guid, "custname", form.Client.LastName, form.Client.FirstName, "measureid", form.Measure.MeasureID);
                    // A null App counts as 0 here through GetValueOrDefault, so it matches
                    // Measurement only if Measurement is 0.
                    if (form.App.GetValueOrDefault() == (int)AppEnum.Measurement)
                    {
                        // When CheckLicense fails nothing is launched, and the cursor was never
                        // changed on this path.
                        if (this.CheckLicense())
                        {
                            this.Cursor = Cursors.WaitCursor;
                            License.LicenseData license = this.GetLicenseType();

                            if (license.Type == (int)LicenseTypeEnum.FreeTrial)
                            {
                                this.Cursor = Cursors.Default;
                                MessageDlg.Show(Properties.Resources.MsgLicenseFree, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                                return;
                            }
                            else if (license.Type == (int)LicenseTypeEnum.InternetNeeded)
                            {
                                this.Cursor = Cursors.Default;
                                MessageDlg.Show(Properties.Resources.MsgNoInternetConnection, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                                return;
                            }

                            string oldFolder = Config.CloudFolder;
                            if (string.IsNullOrEmpty(oldFolder) || (!string.IsNullOrEmpty(license.WebFolderName) && string.Compare(oldFolder, license.WebFolderName, true) != 0))
                            {
                                Config.CloudFolder = license.WebFolderName;
                                Config.SaveChanges();
                            }

                            this.menuTableLayoutPanel.Visible = false;
                            this.ShowInTaskbar = false;
                            this.reviewButton.Enabled = false;
                            this.LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dcm.exe"), args);
                            this.reviewButton.Enabled = true;
                            this.ShowInTaskbar = true;
                            this.menuTableLayoutPanel.Visible = true;

                            this.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        // Other records open in the lens calculator program with the same
                        // arguments and no license or cloud-folder step.
                        this.Cursor = Cursors.WaitCursor;
                        this.menuTableLayoutPanel.Visible = false;
                        this.ShowInTaskbar = false;
                        this.reviewButton.Enabled = false;
                        this.LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dclc.exe"), args);
                        this.reviewButton.Enabled = true;
                        this.ShowInTaskbar = true;
                        this.menuTableLayoutPanel.Visible = true;

                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Works like the review handler but takes the record from the database dialog. The quoted
        /// name is the single ClientName string rather than last and first name.
        /// </summary>
        private void DatabaseButton_Click(object sender, EventArgs e)
        {
            using (OpenDBForm form = new OpenDBForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    var args = string.Format("{0}={1} {2}={3} {4}=\"{5}\" {6}={7}", "mode", "review", "custguid", form.ClientGUID, "custname", form.ClientName, "measureid", form.Measure.MeasureID);
                    // As in the review handler, a null App counts as 0 through GetValueOrDefault.
                    if (form.App.GetValueOrDefault() == (int)AppEnum.Measurement)
                    {
                        if (this.CheckLicense())
                        {
                            this.Cursor = Cursors.WaitCursor;

                            License.LicenseData license = this.GetLicenseType();

                            if (license.Type == (int)LicenseTypeEnum.FreeTrial)
                            {
                                this.Cursor = Cursors.Default;
                                MessageDlg.Show(Properties.Resources.MsgLicenseFree, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                                return;
                            }
                            else if (license.Type == (int)LicenseTypeEnum.InternetNeeded)
                            {
                                this.Cursor = Cursors.Default;
                                MessageDlg.Show(Properties.Resources.MsgNoInternetConnection, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                                return;
                            }

                            string oldFolder = Config.CloudFolder;
                            if (string.IsNullOrEmpty(oldFolder) || (!string.IsNullOrEmpty(license.WebFolderName) && string.Compare(oldFolder, license.WebFolderName, true) != 0))
                            {
                                Config.CloudFolder = license.WebFolderName;
                                Config.SaveChanges();
                            }

                            this.menuTableLayoutPanel.Visible = false;
                            this.ShowInTaskbar = false;
                            this.reviewButton.Enabled = false;
                            this.LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dcm.exe"), args);
                            this.reviewButton.Enabled = true;
                            this.ShowInTaskbar = true;
                            this.menuTableLayoutPanel.Visible = true;

                            this.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.menuTableLayoutPanel.Visible = false;
                        this.ShowInTaskbar = false;
                        this.LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dclc.exe"), args);
                        this.ShowInTaskbar = true;
                        this.menuTableLayoutPanel.Visible = true;

                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
        
        /// <summary>
        /// Opens the calculator as a modal dialog; nothing on this form changes afterwards.
        /// </summary>
        private void CalcButton_Click(object sender, EventArgs e)
        {
            using (CalculatorForm form = new CalculatorForm())
            {
                form.ShowDialog(this);
            }
        }

        private void LensCalcButton_Click(object sender, EventArgs e)
        {
            // The lens calculator launches with no arguments and no license check, hiding the menu
            // the same way as the other launches.
            this.Cursor = Cursors.WaitCursor;
            this.menuTableLayoutPanel.Visible = false;
            this.ShowInTaskbar = false;
            this.lensCalcButton.Enabled = false;
            this.LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dclc.exe"));
            this.lensCalcButton.Enabled = true;
            this.ShowInTaskbar = true;
            this.menuTableLayoutPanel.Visible = true;
            this.Cursor = Cursors.Default;
        }

        private void MirrorButton_Click(object sender, EventArgs e)
        {
            // Unlike measurement, the mirror always needs a capture device; Mobile mode gives no
            // exception here.
            if (DsDevices.NumberOfVideoCaptureDevices > 0)
            {
                using (MirrorForm form = new MirrorForm())
                {
                    form.ShowDialog(this);
                }
            }
            else
            {
                MessageDlg.Show(Properties.Resources.MsgErrorNoCaptureDevice, Properties.Resources.MsgError, MessageBoxButtons.OK);
            }
        }
        
        private void ThicknessButton_Click(object sender, EventArgs e)
        {
            // Same hide, launch and restore sequence as the lens calculator, for a different
            // executable.
            this.Cursor = Cursors.WaitCursor;
            this.menuTableLayoutPanel.Visible = false;
            this.ShowInTaskbar = false;
            this.thicknessButton.Enabled = false;
            this.LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dclt.exe"));
            this.thicknessButton.Enabled = true;
            this.ShowInTaskbar = true;
            this.menuTableLayoutPanel.Visible = true;
            this.Cursor = Cursors.Default;
        }
        
        private void SvButton_Click(object sender, EventArgs e)
        {
            // No button is checked first here. Whatever CheckButton returns for the left bar is
            // passed to the side-button routine, and the materials and treatments handlers do the
            // same.
            this.mainTabControl.SelectedIndex = 3;
            this.SingleVisionSideButtons(this.CheckButton(this.svLeftBarTableLayoutPanel));
        }

        private void PalButton_Click(object sender, EventArgs e)
        {
            this.mainTabControl.SelectedIndex = 4;
            // The first side button is checked before CheckButton reads the left bar. The BF and
            // OC handlers follow the same order.
            this.pal1Button.Checked = true;
            this.PALSideButtons(this.CheckButton(this.palLeftBarTableLayoutPanel));
        }

        private void BfButton_Click(object sender, EventArgs e)
        {
            this.mainTabControl.SelectedIndex = 5;
            this.bf1Button.Checked = true;
            this.BFSideButtons(this.CheckButton(this.bfLeftBarTableLayoutPanel));
        }

        private void OcButton_Click(object sender, EventArgs e)
        {
            this.mainTabControl.SelectedIndex = 6;
            this.oc1Button.Checked = true;
            this.OCSideButtons(this.CheckButton(this.ocLeftBarTableLayoutPanel));
        }
        
        private void TreatmentsButton_Click(object sender, EventArgs e)
        {
            this.mainTabControl.SelectedIndex = 1;
            this.TreatmentsSideButtons(this.CheckButton(this.treatmentsLeftBarTableLayoutPanel));
        }
        
        private void MaterialsButton_Click(object sender, EventArgs e)
        {
            this.mainTabControl.SelectedIndex = 2;
            this.MaterialsSideButtons(this.CheckButton(this.matLeftBarTableLayoutPanel));
        }

        private void EvButton_Click(object sender, EventArgs e)
        {
            this.mainTabControl.SelectedIndex = 7;
            // EV and tech pass a fixed button directly instead of asking CheckButton, so those
            // pages always open on that button.
            this.evHWSButton.Checked = true;
            this.EVSideButtons(this.evHWSButton);
        }
        
        private void SophiaButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The address comes from GetSocialNetworkAddress; a null or empty result opens
            // nothing, but the cursor is still reset.
            string url = this.GetSocialNetworkAddress(SocialNetworkEnum.Sophia);
            if (!string.IsNullOrEmpty(url))
            {
                Utils.ShellExecute(url);
            }
            this.Cursor = Cursors.Default;
        }
        
        private void TechButton_Click(object sender, EventArgs e)
        {
            this.mainTabControl.SelectedIndex = 9;
            this.aigetechButton.Checked = true;
            this.TechSideButtons(this.aigetechButton);
        }
        
        private void LogoPictureBox_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The logo opens a fixed web address through Utils.ShellExecute, with a wait cursor
            // shown during that call.
            Utils.ShellExecute("http://www.vendor.example/");
            this.Cursor = Cursors.Default;
        }
        #endregion
    }
}
