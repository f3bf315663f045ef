/*
 * Maps clicks on the form's side and bottom buttons to pictures in each section's picture box,
 * launches external programs and video links, checks the license, sizes pages, and applies
 * branding titles. Most helpers take the clicked control and compare it by reference against the
 * form's buttons. They then read the Checked state of the buttons in the other row to pick the
 * images, so the side-button and bottom-button helpers of one section work as a pair over the same
 * checked state. CustomizeTitles retitles the left-bar buttons from branding data, re-runs the
 * side-button helpers to redraw, and then shows or hides the learning and tools areas depending on
 * Config.VersionLimited.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Http;
using System.Drawing;


using CoreLib.Dialogs;
using CoreLib;
using CoreLib.Controls;
namespace RalroNo
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Helpers

        /// <summary>
        /// Shows the picture for a bottom button on the treatments page, chosen by which treatment
        /// is checked on the left bar. Buttons 1 and 2 show an image pair for several treatments,
        /// or one tint image. Buttons 3 and 4 react only while the tint treatment is checked.
        /// Buttons 5 to 12 always show their tint image, whatever treatment is checked. A control
        /// that matches no branch, or a treatment with no branch for that button, leaves the
        /// picture unchanged.
        /// </summary>
        private void TreatmentsBottomButtons(Control ctl)
        {
            // The wait cursor stays on while the picture box loads and shows the images, and is
            // set back to the default at the end of the method.
            this.Cursor = Cursors.WaitCursor;

            // Each resource pair is passed as the _B image followed by the _A image, stacked with
            // Orientation.Vertical on this page.
            if (ctl == this.treatments1Button)
            {
                // The checks run in order, so if more than one treatment were checked, the first
                // match wins. Photo-sensitive has no branch here.
                if (this.treatmentARButton.Checked) //Reflex 
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.AReflex_01_B, DCR.Properties.Resources.AReflex_01_A, Orientation.Vertical);
                else if (this.treatmentASButton.Checked) //Scratch
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.AScratch_01_B, DCR.Properties.Resources.AScratch_01_A, Orientation.Vertical);
                else if (this.treatmentHydrophobicButton.Checked) //Hydrophobic
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.Hydro_01_B, DCR.Properties.Resources.Hydro_01_A, Orientation.Vertical);
                else if (this.treatmentAntiStaticButton.Checked) //AntiStatic
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.AStatic_01_B, DCR.Properties.Resources.AStatic_01_A, Orientation.Vertical);
                else if (this.treatmentUVProtectButton.Checked) //UV
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.PUV_01_B, DCR.Properties.Resources.PUV_01_A, Orientation.Vertical);
                else if (this.treatmentBlueProtectionButton.Checked) //Blue
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.PUV_03_B, DCR.Properties.Resources.PUV_03_A, Orientation.Vertical);
                else if (this.treatmentPolarizedButton.Checked) //Polarized
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.Pola_01_B, DCR.Properties.Resources.Pola_01_A, Orientation.Vertical);
                else if (this.treatmentTintColorsButton.Checked) //Tint color
                    this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_A3);
            }
            else if (ctl == this.treatments2Button)
            {
                // This second set of images has no UV or blue-protection branch, so with either of
                // those checked, button 2 keeps the current picture.
                if (this.treatmentARButton.Checked) //Reflex 
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.AReflex_02_B, DCR.Properties.Resources.AReflex_02_A, Orientation.Vertical);
                else if (this.treatmentASButton.Checked) //Scratch
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.AScratch_02_B, DCR.Properties.Resources.AScratch_02_A, Orientation.Vertical);
                else if (this.treatmentHydrophobicButton.Checked) //Hydrophobic
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.Hydro_02_B, DCR.Properties.Resources.Hydro_02_A, Orientation.Vertical);
                else if (this.treatmentAntiStaticButton.Checked) //AntiStatic
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.AStatic_02_B, DCR.Properties.Resources.AStatic_02_A, Orientation.Vertical);
                else if (this.treatmentPolarizedButton.Checked) //Polarized
                    this.treatmentsPictureBox.ShowPictures(DCR.Properties.Resources.Pola_02_B, DCR.Properties.Resources.Pola_02_A, Orientation.Vertical);
                else if (this.treatmentTintColorsButton.Checked) //Tint color
                    this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_G3);
            }
            else if (ctl == this.treatments3Button)
            {
                // Buttons 3 and 4 do nothing unless the tint treatment is checked.
                if (this.treatmentTintColorsButton.Checked) //Tint color
                    this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_M3);
            }
            else if (ctl == this.treatments4Button)
            {
                if (this.treatmentTintColorsButton.Checked) //Tint color
                    this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_R3);
            }
            else if (ctl == this.treatments5Button)
            {
                // From button 5 onward, the tint image is shown without checking which treatment
                // is selected.
                this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_V3);
            }
            else if (ctl == this.treatments6Button)
            {
                this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_Z3);

            }
            else if (ctl == this.treatments7Button)
            {
                this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_DY3);
            }
            else if (ctl == this.treatments8Button)
            {
                this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_DG3);
            }
            else if (ctl == this.treatments9Button)
            {
                this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_DM3);
            }
            else if (ctl == this.treatments10Button)
            {
                this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_DR3);
            }
            else if (ctl == this.treatments11Button)
            {
                this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_DV3);
            }
            else if (ctl == this.treatments12Button)
            {
                this.treatmentsPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tint_01_DZ3);
            }

            // Restores the cursor that was set at the top of the method.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the single picture for the clicked material button on the materials page with a
        /// transition. Unlike the treatments page, it doesn't depend on any other button's state,
        /// and a control that matches no branch changes nothing.
        /// </summary>
        private void MaterialsSideButtons(Control ctl)
        {
            if (ctl == this.matOrganic150Button) //ORGANIC 1.50
                this.matPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Mat_Organic_150);
            else if (ctl == this.matGlass152Button) //GLASS 1.52
                this.matPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Mat_Glass_152);
            else if (ctl == this.matOrganic153Button) //ORGANIC 1.53
                this.matPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Mat_Organic_153);
            else if (ctl == this.matOrganic156Button) //ORGANIC 1.56
                this.matPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Mat_Organic_156);
            else if (ctl == this.matPoly159Button) //POLY 1.59
                this.matPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Mat_Poly_159);
            else if (ctl == this.matOrganic161Button) //ORGANIC 1.61
                this.matPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Mat_Organic_161);
            else if (ctl == this.matGlass170Button) //GLASS 1.70
                this.matPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Mat_Glass_170);
            else if (ctl == this.matOrganic167Button) //ORGANIC 1.67
                this.matPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Mat_Organic_167);
            else if (ctl == this.matOrganic174Button) //ORGANIC 1.74
                this.matPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Mat_Organic_174);
        }

        /// <summary>
        /// Handles the side buttons of the EV page. HWS and NV show one fixed picture and hide the
        /// two bottom buttons. The other four conditions show the bottom buttons and pick the
        /// normal or the _Ex image pair, depending on whether ev1Button or ev2Button is checked.
        /// EVBottomButtons makes the same choice from the opposite direction.
        /// </summary>
        private void EVSideButtons(Control ctl)
        {
            if (ctl == this.evHWSButton)
            {
                // The bottom buttons have no alternate image for HWS, so they are hidden while it
                // is selected.
                this.ev1Button.Visible = false;
                this.ev2Button.Visible = false;
                this.evPictureBox.ShowPicture(DCR.Properties.Resources.EV_HWS);
            }
            else if (ctl == this.evNVButton)
            {
                this.ev1Button.Visible = false;
                this.ev2Button.Visible = false;
                this.evPictureBox.ShowPicture(DCR.Properties.Resources.EV_NV);
            }
            else if (ctl == this.evMyopiaButton)
            {
                // The bottom buttons are made visible again before their Checked state is read to
                // choose the pair.
                this.ev1Button.Visible = true;
                this.ev2Button.Visible = true;
                // If neither bottom button is checked, no branch runs and the previous picture
                // stays.
                if (this.ev1Button.Checked)
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Myopia_B, DCR.Properties.Resources.EV_Myopia_A, Orientation.Horizontal);
                else if (this.ev2Button.Checked)
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Myopia_Ex_B, DCR.Properties.Resources.EV_Myopia_Ex_A, Orientation.Horizontal);
            }
            else if (ctl == this.evHyperopiaButton)
            {
                this.ev1Button.Visible = true;
                this.ev2Button.Visible = true;
                if (this.ev1Button.Checked)
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Hypermetropy_B, DCR.Properties.Resources.EV_Hypermetropy_A, Orientation.Horizontal);
                else if (this.ev2Button.Checked)
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Hypermetropy_Ex_B, DCR.Properties.Resources.EV_Hypermetropy_Ex_A, Orientation.Horizontal);
            }
            else if (ctl == this.evAstigmatismButton)
            {
                this.ev1Button.Visible = true;
                this.ev2Button.Visible = true;
                if (this.ev1Button.Checked)
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Astigmatism_B, DCR.Properties.Resources.EV_Astigmatism_A, Orientation.Horizontal);
                else if (this.ev2Button.Checked)
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Astigmatism_Ex_B, DCR.Properties.Resources.EV_Astigmatism_Ex_A, Orientation.Horizontal);
            }
            else if (ctl == this.evPresbyopiaButton)
            {
                this.ev1Button.Visible = true;
                this.ev2Button.Visible = true;
                if (this.ev1Button.Checked)
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Presbyopia_B, DCR.Properties.Resources.EV_Presbyopia_A, Orientation.Horizontal);
                else if (this.ev2Button.Checked)
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Presbyopia_Ex_B, DCR.Properties.Resources.EV_Presbyopia_Ex_A, Orientation.Horizontal);
            }
        }

        /// <summary>
        /// Handles the bottom buttons of the EV page by reading which side condition is checked.
        /// ev1Button selects the normal _B/_A pair and ev2Button the _Ex pair, both laid out
        /// horizontally. HWS and NV show the same single picture for either button, which matches
        /// EVSideButtons hiding the bottom buttons for those two.
        /// </summary>
        private void EVBottomButtons(Control ctl)
        {
            if (ctl == this.ev1Button)
            {
                // The checks run in side-bar order, and the first checked condition wins.
                if (this.evHWSButton.Checked) //EV HWS
                {
                    this.evPictureBox.ShowPicture(DCR.Properties.Resources.EV_HWS);
                }
                else if (this.evNVButton.Checked) //EV NV
                {
                    this.evPictureBox.ShowPicture(DCR.Properties.Resources.EV_NV);
                }
                else if (this.evMyopiaButton.Checked) //EV Myopia
                {
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Myopia_B, DCR.Properties.Resources.EV_Myopia_A, Orientation.Horizontal);
                }
                else if (this.evHyperopiaButton.Checked) //EV Hyperopia
                {
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Hypermetropy_B, DCR.Properties.Resources.EV_Hypermetropy_A, Orientation.Horizontal);
                }
                else if (this.evAstigmatismButton.Checked) //EV Astigmatism
                {
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Astigmatism_B, DCR.Properties.Resources.EV_Astigmatism_A, Orientation.Horizontal);
                }
                else if (this.evPresbyopiaButton.Checked) //EV Pressbyopia
                {
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Presbyopia_B, DCR.Properties.Resources.EV_Presbyopia_A, Orientation.Horizontal);
                }
            }
            else if (ctl == this.ev2Button)
            {
                // This branch mirrors the ev1Button branch, but uses the _Ex resources for the
                // four conditions that have them.
                if (this.evHWSButton.Checked) //EV HWS
                {
                    this.evPictureBox.ShowPicture(DCR.Properties.Resources.EV_HWS);
                }
                else if (this.evNVButton.Checked) //EV NV
                {
                    this.evPictureBox.ShowPicture(DCR.Properties.Resources.EV_NV);
                }
                else if (this.evMyopiaButton.Checked) //EV Myopia
                {
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Myopia_Ex_B, DCR.Properties.Resources.EV_Myopia_Ex_A, Orientation.Horizontal);
                }
                else if (this.evHyperopiaButton.Checked) //EV Hyperopia
                {
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Hypermetropy_Ex_B, DCR.Properties.Resources.EV_Hypermetropy_Ex_A, Orientation.Horizontal);
                }
                else if (this.evAstigmatismButton.Checked) //EV Astigmatism
                {
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Astigmatism_Ex_B, DCR.Properties.Resources.EV_Astigmatism_Ex_A, Orientation.Horizontal);
                }
                else if (this.evPresbyopiaButton.Checked) //EV Pressbyopia
                {
                    this.evPictureBox.ShowPictures(DCR.Properties.Resources.EV_Presbyopia_Ex_B, DCR.Properties.Resources.EV_Presbyopia_Ex_A, Orientation.Horizontal);
                }
            }
        }

        /// <summary>
        /// Handles the side buttons of the guarantee page. Only guarantee1SideButton has a branch,
        /// and each of its inner branches clears the picture.
        /// </summary>
        private void GuaranteeSideButtons(Control ctl)
        {
            // guarantee1Button is checked before the comparison below, so the first inner branch
            // is the one that runs for guarantee1SideButton.
            guarantee1Button.Checked = true;
            if (ctl == this.guarantee1SideButton)
            {
                if (this.guarantee1Button.Checked)
                {
                    this.guaranteePictureBox.ClearPicture();
                }
                else if (this.guarantee2Button.Checked)
                {
                    this.guaranteePictureBox.ClearPicture();
                }
                else if (this.guarantee3Button.Checked)
                {
                    this.guaranteePictureBox.ClearPicture();
                }
                else if (this.guarantee4Button.Checked)
                {
                    this.guaranteePictureBox.ClearPicture();
                }
            }
        }

        /// <summary>
        /// Clears the guarantee picture when any of the four bottom buttons is clicked, but only
        /// while guarantee1SideButton is checked. Any other side selection leaves the picture as it
        /// is.
        /// </summary>
        private void GuaranteeBottomButtons(Control ctl)
        {
            if (ctl == this.guarantee1Button)
            {
                if (this.guarantee1SideButton.Checked)
                {
                    this.guaranteePictureBox.ClearPicture();
                }
            }
            else if (ctl == this.guarantee2Button)
            {
                if (this.guarantee1SideButton.Checked)
                {
                    this.guaranteePictureBox.ClearPicture();
                }
            }
            else if (ctl == this.guarantee3Button)
            {
                if (this.guarantee1SideButton.Checked)
                {
                    this.guaranteePictureBox.ClearPicture();
                }
            }
            else if (ctl == this.guarantee4Button)
            {
                if (this.guarantee1SideButton.Checked)
                {
                    this.guaranteePictureBox.ClearPicture();
                }
            }
        }

        /// <summary>
        /// Shows the picture for the clicked technology button and sets whether techPlayButton is
        /// visible. The play button is shown only for the three technologies that TechPlayButton
        /// has a link for (AIGET, CDT and WearFit), and it is hidden for the other five.
        /// </summary>
        private void TechSideButtons(Control ctl)
        {

            if (ctl == this.aigetechButton)
            {
                // Visibility is set before the picture, so the play button already matches the new
                // selection when the transition starts.
                this.techPlayButton.Visible = true;
                this.techPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tech_AIGET);
            }
            else if (ctl == this.tech4KButton)
            {
                this.techPlayButton.Visible = false;
                this.techPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tech_8K);
            }
            else if (ctl == this.techCDTButton)
            {
                this.techPlayButton.Visible = true;
                this.techPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tech_CDT);
            }
            else if (ctl == this.techWearFitButton)
            {
                this.techPlayButton.Visible = true;
                this.techPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tech_WearFit);
            }
            else if (ctl == this.techSmartFitButton)
            {
                this.techPlayButton.Visible = false;
                this.techPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tech_SmartFit);
            }
            else if (ctl == this.techSmartBlendingButton)
            {
                this.techPlayButton.Visible = false;
                this.techPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tech_SmartBlending);
            }
            else if (ctl == this.techRayTracingButton)
            {
                this.techPlayButton.Visible = false;
                this.techPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tech_RayTracing);
            }
            else if (ctl == this.techAdaptiveCorridorButton)
            {
                this.techPlayButton.Visible = false;
                this.techPictureBox.ShowPictureWithTransition(DCR.Properties.Resources.Tech_AdaptiveCorridor);
            }
        }

        /// <summary>
        /// Opens the video link for the currently checked technology through
        /// CoreLib.Utils.ShellExecute. It reads the Checked state set by the side buttons rather
        /// than taking a control. If none of the three linked technologies is checked, nothing is
        /// opened.
        /// </summary>
        private void TechPlayButton()
        {
            if (this.techCDTButton.Checked)
            {
                CoreLib.Utils.ShellExecute("https://www.youtube.com/watch?v=eVYh7qHEfBE");
            }
            else if (this.techWearFitButton.Checked)
            {
                CoreLib.Utils.ShellExecute("https://www.youtube.com/watch?v=Fy_Lr96SZMY");
            }
            else if (this.aigetechButton.Checked)
            {
                CoreLib.Utils.ShellExecute("https://www.youtube.com/watch?v=Hd1_pLDM2VY");
            }
        }


        #endregion Helpers

        #region Launch executable

        /// <summary>
        /// Runs an executable through CoreLib.Utils.ShellExecuteAndWait with a null command line
        /// after checking that the file exists. A missing file shows the install error message
        /// titled with the form's text and returns without launching anything.
        /// </summary>
        private void LaunchExecutable(string executableFileName)
        {
            if (!File.Exists(executableFileName))
            {
                // MsgErrorInstall is the message text and MsgError is passed as the second
                // argument. The form title is passed last.
                MessageDlg.Show(RalroNo.Properties.Resources.MsgErrorInstall, RalroNo.Properties.Resources.MsgError, this.Text);
                return;
            }

            // The wait cursor covers the whole ShellExecuteAndWait call and is reset once it
            // returns.
            this.Cursor = Cursors.WaitCursor;
            CoreLib.Utils.ShellExecuteAndWait(executableFileName, null);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same as the single-argument overload, but passes commandLine through to
        /// ShellExecuteAndWait.
        /// </summary>
        private void LaunchExecutable(string executableFileName, string commandLine)
        {
            if (!File.Exists(executableFileName))
            {
                MessageDlg.Show(RalroNo.Properties.Resources.MsgErrorInstall, RalroNo.Properties.Resources.MsgError, this.Text);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            CoreLib.Utils.ShellExecuteAndWait(executableFileName, commandLine);
            this.Cursor = Cursors.Default;
        }

        #endregion Launch executable

        /// <summary>
        /// Sets the footer label from the account's business name, or from the FooterText resource
        /// when the name is null or empty. If the account has no data, the label keeps whatever
        /// text it already has.
        /// </summary>
        private void LoadFooter()
        {
            Account account = new Account();
            if (account.AccountData != null)
            {
                if (!string.IsNullOrEmpty(account.AccountData.Business.Name))
                {
                    footerTextLabel.Text = account.AccountData.Business.Name;
                }
                else
                {
                    footerTextLabel.Text = RalroNo.Properties.Resources.FooterText;
                }
            }
        }

        /// <summary>
        /// Builds a License from the data of a newly created Account and returns its LicenseType.
        /// Each call creates a new Account and License instead of reusing state on the form.
        /// </summary>
        private License.LicenseData GetLicenseType()
        {
            License license = new License();
            license.AccountData = new Account().AccountData;
            return license.LicenseType;
        }

        /// <summary>
        /// Returns true at once when the account reports a valid license. Otherwise it shows the
        /// license form and returns that form's result, so the dialog appears only when the check
        /// fails.
        /// </summary>
        private bool CheckLicense()
        {
            if (new Account().IsLicenseOK())
            {
                return true;
            }

            return ShowLicenseForm();
        }

        /// <summary>
        /// Shows LicenseForm modally with a wait cursor. The result is true only for
        /// DialogResult.OK, so closing the dialog in any other way counts as no license. The using
        /// block disposes the form before the cursor is reset.
        /// </summary>
        private bool ShowLicenseForm()
        {
            bool isLicenseOk = false;

            this.Cursor = Cursors.WaitCursor;
            using (LicenseForm licenseForm = new LicenseForm())
            {
                isLicenseOk = (licenseForm.ShowDialog() == DialogResult.OK);
            }
            this.Cursor = Cursors.Default;

            return isLicenseOk;
        }

        /// <summary>
        /// Fits cell (2,2) of the page's table to a fixed aspect ratio inside the space left after
        /// column 1, row 1, topPanel and the four margins. It fills the whole width or the whole
        /// height, whichever is the tighter limit. The table needs at least three column styles and
        /// three row styles.
        /// </summary>
        private void ResizePage(TabPage tab, TableLayoutPanel table)
        {
            TableLayoutColumnStyleCollection columnStyles = table.ColumnStyles;
            TableLayoutRowStyleCollection rowStyles = table.RowStyles;
            Size size = tab.Size;
            try
            {
                // Math.Max keeps the available space from going negative when the tab is smaller
                // than the fixed parts.
                float sizeX = Math.Max(0f, size.Width - columnStyles[1].Width - MARGIN_LEFT - MARGIN_RIGHT);
                float sizeY = Math.Max(0f, size.Height - rowStyles[1].Height - topPanel.Height - MARGIN_TOP - MARGIN_BOTTOM);

                // If sizeY is 0, the division gives infinity or NaN. Convert.ToInt32 then throws,
                // and the empty catch leaves the styles as they were. Missing style indexes are
                // swallowed the same way.
                if ((sizeX / sizeY) > ASPECT_RATIO)
                {
                    // When the space is wider than the ratio, the height is the limit. For
                    // example, with a ratio of 1.5 and 900 by 500 available, 900/500 = 1.8 > 1.5,
                    // so the width becomes 750 and the height stays 500.
                    columnStyles[2].Width = Convert.ToInt32(sizeY * ASPECT_RATIO);
                    rowStyles[2].Height = sizeY;
                }
                else
                {
                    // When the space is narrower than the ratio, the width is the limit. With a
                    // ratio of 1.5 and 600 by 500 available, the width stays 600 and the height
                    // becomes 400. Convert.ToInt32 rounds the result to the nearest whole number.
                    columnStyles[2].Width = sizeX;
                    rowStyles[2].Height = Convert.ToInt32(sizeX / ASPECT_RATIO);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Retitles the left-bar buttons of six pages from branding.xml and redraws each of those
        /// pages. It then adjusts the menu and tools layout for the limited version. The layout
        /// part runs even when the branding file yields no marketing types.
        /// </summary>
        private void CustomizeTitles()
        {
            // The branding file is read from the Data subfolder of MyApp.AppFolder.
            var brandingData = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));
            // When MarketingTypesList is null, all titles and redraws are skipped and the buttons
            // keep their current text.
            if (brandingData.MarketingTypesList != null)
            {
                // The single-vision category is matched on ID "CATSV" ignoring case.
                // FirstOrDefault gives null when no record matches, and that null is passed on to
                // UpdateMenuButton as it is.
                var svType = brandingData.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATSV", true) == 0);

                // Each call pairs a category record and a button key with the left-bar panel and
                // the button it applies to.
                UpdateMenuButton(svType, "GEOVSSV", this.svLeftBarTableLayoutPanel, this.svSVvsGeoButton);
                UpdateMenuButton(svType, "SV", this.svLeftBarTableLayoutPanel, this.svSingleVisionButton);
                UpdateMenuButton(svType, "GEO", this.svLeftBarTableLayoutPanel, this.svGeoButton);

                // The PAL category uses the two-argument String.Compare, so "CATPAL" must match
                // with its case exactly.
                var palType = brandingData.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATPAL") == 0);

                UpdateMenuButton(palType, "NOVARVSOTHERS", this.palLeftBarTableLayoutPanel, this.palBramelinVsOthersButton);
                UpdateMenuButton(palType, "AI", this.palLeftBarTableLayoutPanel, this.palAILensButton);
                UpdateMenuButton(palType, "ELF", this.palLeftBarTableLayoutPanel, this.paleLifeButton);
                UpdateMenuButton(palType, "EVO", this.palLeftBarTableLayoutPanel, this.palEvolutionButton);
                UpdateMenuButton(palType, "PRE", this.palLeftBarTableLayoutPanel, this.palPrecisaButton);
                UpdateMenuButton(palType, "ECO", this.palLeftBarTableLayoutPanel, this.palEcoButton);
                UpdateMenuButton(palType, "FIR", this.palLeftBarTableLayoutPanel, this.palFirButton);

                // Bifocal buttons are looked up under "CATBF" with a case-sensitive match.
                var bfType = brandingData.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATBF") == 0);

                UpdateMenuButton(bfType, "BFVSPAL", this.bfLeftBarTableLayoutPanel, this.bfvsPALButton);
                UpdateMenuButton(bfType, "FLATTOP", this.bfLeftBarTableLayoutPanel, this.bfFlatTopButton);
                UpdateMenuButton(bfType, "KRI", this.bfLeftBarTableLayoutPanel, this.bfKriptokButton);
                UpdateMenuButton(bfType, "ULT", this.bfLeftBarTableLayoutPanel, this.bfUltexButton);

                // Occupational buttons are looked up under "CATOC" with a case-sensitive match.
                var ocType = brandingData.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATOC") == 0);

                UpdateMenuButton(ocType, "OCVSSV", this.ocLeftBarTableLayoutPanel, this.ocSvVsOcButton);
                UpdateMenuButton(ocType, "OFC", this.ocLeftBarTableLayoutPanel, this.ocOfficeComputerButton);
                UpdateMenuButton(ocType, "OFD", this.ocLeftBarTableLayoutPanel, this.ocOfficeDesktopButton);
                UpdateMenuButton(ocType, "OFM", this.ocLeftBarTableLayoutPanel, this.ocOfficeMeetingButton);
                UpdateMenuButton(ocType, "OFR", this.ocLeftBarTableLayoutPanel, this.ocOfficeRoomButton);

                // Treatment buttons are looked up under "CATTRM". The photo-sensitive button is
                // retitled here too, even though TreatmentsBottomButtons has no images for it.
                var treatmentsType = brandingData.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATTRM") == 0);

                UpdateMenuButton(treatmentsType, "AR", this.treatmentsLeftBarTableLayoutPanel, this.treatmentARButton);
                UpdateMenuButton(treatmentsType, "AS", this.treatmentsLeftBarTableLayoutPanel, this.treatmentASButton);
                UpdateMenuButton(treatmentsType, "HYDRO", this.treatmentsLeftBarTableLayoutPanel, this.treatmentHydrophobicButton);
                UpdateMenuButton(treatmentsType, "ASTAT", this.treatmentsLeftBarTableLayoutPanel, this.treatmentAntiStaticButton);
                UpdateMenuButton(treatmentsType, "UVPROT", this.treatmentsLeftBarTableLayoutPanel, this.treatmentUVProtectButton);
                UpdateMenuButton(treatmentsType, "BLUEPROT", this.treatmentsLeftBarTableLayoutPanel, this.treatmentBlueProtectionButton);
                UpdateMenuButton(treatmentsType, "PHOTO", this.treatmentsLeftBarTableLayoutPanel, this.treatmentPhotoSensitiveButton);
                UpdateMenuButton(treatmentsType, "POLA", this.treatmentsLeftBarTableLayoutPanel, this.treatmentPolarizedButton);
                UpdateMenuButton(treatmentsType, "TINT", this.treatmentsLeftBarTableLayoutPanel, this.treatmentTintColorsButton);

                // Material buttons are looked up under "CATMAT". The keys follow the side-bar
                // order, in which ORG167 comes before GLASS170.
                var materialsType = brandingData.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATMAT") == 0);

                UpdateMenuButton(materialsType, "ORG150", this.matLeftBarTableLayoutPanel, this.matOrganic150Button);
                UpdateMenuButton(materialsType, "GLASS152", this.matLeftBarTableLayoutPanel, this.matGlass152Button);
                UpdateMenuButton(materialsType, "ORG153", this.matLeftBarTableLayoutPanel, this.matOrganic153Button);
                UpdateMenuButton(materialsType, "ORG156", this.matLeftBarTableLayoutPanel, this.matOrganic156Button);
                UpdateMenuButton(materialsType, "POLY159", this.matLeftBarTableLayoutPanel, this.matPoly159Button);
                UpdateMenuButton(materialsType, "ORG161", this.matLeftBarTableLayoutPanel, this.matOrganic161Button);
                UpdateMenuButton(materialsType, "ORG167", this.matLeftBarTableLayoutPanel, this.matOrganic167Button);
                UpdateMenuButton(materialsType, "GLASS170", this.matLeftBarTableLayoutPanel, this.matGlass170Button);
                UpdateMenuButton(materialsType, "ORG174", this.matLeftBarTableLayoutPanel, this.matOrganic174Button);

                // Redraw each page with the new titles
                SingleVisionSideButtons(CheckButton(this.svLeftBarTableLayoutPanel));
                // Each page's checked left-bar button, as returned by CheckButton, is fed back
                // through that page's side-button handler.
                PALSideButtons(CheckButton(this.palLeftBarTableLayoutPanel));
                BFSideButtons(CheckButton(this.bfLeftBarTableLayoutPanel));
                OCSideButtons(CheckButton(this.ocLeftBarTableLayoutPanel));
                TreatmentsSideButtons(CheckButton(this.treatmentsLeftBarTableLayoutPanel));
                MaterialsSideButtons(CheckButton(this.matLeftBarTableLayoutPanel));
            }

            // In the limited version, the learning column and the tools column are collapsed by
            // switching their styles to AutoSize with width 0. Their contents are hidden, and the
            // suppliers menu item is hidden as well.
            if (Config.VersionLimited)
            {
                // The column index is looked up from learning1TableLayoutPanel's position in the
                // menu table, not hard-coded.
                var style = this.menuTableLayoutPanel.ColumnStyles[this.menuTableLayoutPanel.GetColumn(this.learning1TableLayoutPanel)];
                // An AutoSize column with its only content hidden takes no space, which is what
                // collapses the column.
                style.SizeType = SizeType.AutoSize;
                this.learning1TableLayoutPanel.Visible = false;
                style.Width = 0;
                // Column 1 of the tools table holds the four tool buttons hidden below.
                var toolsStyle = this.toolsTableLayoutPanel.ColumnStyles[1];
                toolsStyle.SizeType = SizeType.AutoSize;
                this.lensCalcButton.Visible = false;
                this.thicknessButton.Visible = false;
                this.calcButton.Visible = false;
                this.mirrorButton.Visible = false;
                toolsStyle.Width = 0;
                this.suppliersToolStripMenuItem.Visible = false;
            }
            else
            {
                // The learning column is restored only if it is hidden, so a column that is
                // already visible keeps its current style.
                if (!this.learning1TableLayoutPanel.Visible)
                {
                    // Restoring sets the column back to an absolute width of 600 and shows the
                    // panel again.
                    var style = this.menuTableLayoutPanel.ColumnStyles[this.menuTableLayoutPanel.GetColumn(this.learning1TableLayoutPanel)];
                    style.SizeType = SizeType.Absolute;
                    this.learning1TableLayoutPanel.Visible = true;
                    style.Width = 600;
                }
                // The tool buttons and the suppliers menu item are shown every time, even when
                // they are already visible.
                this.lensCalcButton.Visible = true;
                this.thicknessButton.Visible = true;
                this.calcButton.Visible = true;
                this.mirrorButton.Visible = true;
                this.suppliersToolStripMenuItem.Visible = true;
            }
        }
    }
}
