/*
 * Updates the pictures and bottom-bar buttons of two screens, an office computer screen and a
 * treatments screen, for the control passed in. OCSideButtons picks a scene from the side button
 * and shows or hides oc1Button and oc2Button. OCBottomButtons picks the A or B variant of
 * whichever scene side button is checked. Each of these two methods reads the checked state the
 * other relies on, so both must map the same buttons to the same resource pairs.
 * TreatmentsSideButtons checks the first bottom button, sets which of the twelve bottom buttons
 * are visible for the chosen treatment, and fills the picture box, under a wait cursor. Images
 * come from the project Resources class, and the office screen also reads a branding file for its
 * comparison titles.
 */
using CoreLib.Controls;
using DCR.Properties;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class MainForm : Form
    {
        #region Office Computer

        /// <summary>
        /// Shows the office computer scene for the side button in ctl. It sets the two variant
        /// buttons, the quality and 4K badges, the bottom caption picture and the main picture. For
        /// scenes with A and B variants, the main picture is taken from whichever of oc1Button or
        /// oc2Button is currently checked, matching what OCBottomButtons shows when those buttons
        /// are clicked.
        /// </summary>
        private void OCSideButtons(Control ctl)
        {
            // The branding file is loaded again on every call, from the Data folder under
            // MyApp.AppFolder, so edits to it show up on the next side-button press.
            var brandingData = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));
            // Every branch sits inside this check, so when MarketingTypesList is null the call
            // changes nothing on the screen: no picture, badge or button visibility is updated,
            // even for side buttons that do not use the titles.
            if (brandingData.MarketingTypesList != null)
            {
                // The ID match ignores case because both sides are compared in upper case. If no
                // entry has that ID, ocType is null and is passed on to GetCustomizedTitle as is.
                var ocType = brandingData.MarketingTypesList.FirstOrDefault(r => r.ID.ToUpper() == "CATOC");
                // The titles are worked out for every side button, but only the comparison view
                // passes them on, as captions for its two stacked pictures.
                GetCustomizedTitle(ocType, "OCVSSV", out string customizedTitle1, out string customizedTitle2);

                // The comparison view has no A/B variants, so the variant buttons are hidden and
                // the quality and 4K badges are cleared instead of being shown.
                if (ctl == ocSvVsOcButton)
                {
                    oc1Button.Visible = false;
                    oc2Button.Visible = false;
                    ocQualityPictureBox.ClearPicture();
                    oc4KPictureBox.ClearPicture();
                    ocBottomPictureBox.ShowPicture(Resources.OC_Comp);
                    // The two images are stacked vertically, with the first caption paired with
                    // the first image and the second with the second.
                    ocPictureBox.ShowPictures(Resources.OC_SV, Resources.OC_Computer, Orientation.Vertical, customizedTitle1, customizedTitle2);
                }
                else if (ctl == ocOfficeComputerButton)
                {
                    // The single office computer view also has no variants. Unlike the comparison
                    // view, it shows both badges and switches the main picture with a transition.
                    oc1Button.Visible = false;
                    oc2Button.Visible = false;
                    ocQualityPictureBox.ShowPicture(Resources.Perf_02);
                    oc4KPictureBox.ShowPicture(Resources._4K);
                    ocBottomPictureBox.ShowPicture(Resources.OC_OFC);
                    ocPictureBox.ShowPictureWithTransition(Resources.OC_Computer);
                }
                else if (ctl == ocOfficeDesktopButton)
                {
                    // Desktop, meeting and room all follow the same pattern: show both variant
                    // buttons, show both badges, set their own bottom picture, then choose the A
                    // or B main picture from the variant buttons. For example, pressing the
                    // meeting button while oc2Button is checked shows OC_Meeting_B.
                    oc1Button.Visible = true;
                    oc2Button.Visible = true;
                    ocQualityPictureBox.ShowPicture(Resources.Perf_02);
                    oc4KPictureBox.ShowPicture(Resources._4K);
                    ocBottomPictureBox.ShowPicture(Resources.OC_OFD);
                    // If neither variant button is checked, the main picture is left as it was,
                    // while the badges and bottom picture still change to this scene.
                    if (oc1Button.Checked)
                    {
                        ocPictureBox.ShowPictureWithTransition(Resources.OC_Desktop_A);
                    }
                    else if (oc2Button.Checked)
                    {
                        ocPictureBox.ShowPictureWithTransition(Resources.OC_Desktop_B);
                    }
                }
                else if (ctl == ocOfficeMeetingButton)
                {
                    // Same steps as the desktop branch, with the meeting resources.
                    oc1Button.Visible = true;
                    oc2Button.Visible = true;
                    ocQualityPictureBox.ShowPicture(Resources.Perf_02);
                    oc4KPictureBox.ShowPicture(Resources._4K);
                    ocBottomPictureBox.ShowPicture(Resources.OC_OFM);
                    if (oc1Button.Checked)
                    {
                        ocPictureBox.ShowPictureWithTransition(Resources.OC_Meeting_A);
                    }
                    else if (oc2Button.Checked)
                    {
                        ocPictureBox.ShowPictureWithTransition(Resources.OC_Meeting_B);
                    }
                }
                else if (ctl == ocOfficeRoomButton)
                {
                    // Same steps as the desktop branch, with the room resources.
                    oc1Button.Visible = true;
                    oc2Button.Visible = true;
                    ocQualityPictureBox.ShowPicture(Resources.Perf_02);
                    oc4KPictureBox.ShowPicture(Resources._4K);
                    ocBottomPictureBox.ShowPicture(Resources.OC_OFR);
                    if (oc1Button.Checked)
                    {
                        ocPictureBox.ShowPictureWithTransition(Resources.OC_Room_A);
                    }
                    else if (oc2Button.Checked)
                    {
                        ocPictureBox.ShowPictureWithTransition(Resources.OC_Room_B);
                    }
                }
            }
        }

        /// <summary>
        /// Switches the main office picture between variants when oc1Button or oc2Button is
        /// pressed. The scene comes from whichever side button is checked. Any other control passed
        /// in changes nothing.
        /// </summary>
        private void OCBottomButtons(Control ctl)
        {
            // oc1Button selects the A image of the checked scene. If none of the desktop, meeting
            // or room buttons is checked, for example while the single computer view is active,
            // nothing is shown. OCSideButtons hides the variant buttons in those views.
            if (ctl == oc1Button)
            {
                if (ocOfficeDesktopButton.Checked)
                {
                    ocPictureBox.ShowPictureWithTransition(Resources.OC_Desktop_A);
                }
                else if (ocOfficeMeetingButton.Checked)
                {
                    ocPictureBox.ShowPictureWithTransition(Resources.OC_Meeting_A);
                }
                else if (ocOfficeRoomButton.Checked)
                {
                    ocPictureBox.ShowPictureWithTransition(Resources.OC_Room_A);
                }
            }
            else if (ctl == oc2Button)
            {
                // oc2Button selects the B image, checking the scenes in the same order as the
                // oc1Button branch.
                if (ocOfficeDesktopButton.Checked)
                {
                    ocPictureBox.ShowPictureWithTransition(Resources.OC_Desktop_B);
                }
                else if (ocOfficeMeetingButton.Checked)
                {
                    ocPictureBox.ShowPictureWithTransition(Resources.OC_Meeting_B);
                }
                else if (ocOfficeRoomButton.Checked)
                {
                    ocPictureBox.ShowPictureWithTransition(Resources.OC_Room_B);
                }
            }
        }

        #endregion Office Computer

        #region Treatments

        /// <summary>
        /// Sets up the treatments screen for the side button in ctl. Each branch sets the
        /// visibility of all twelve bottom buttons explicitly, so that no button left from the
        /// previously chosen treatment stays on screen. It then may give the visible buttons
        /// thumbnails, and shows either a vertical pair of images or a single image for the
        /// treatment.
        /// </summary>
        private void TreatmentsSideButtons(Control ctl)
        {
            // The cursor stays as a wait cursor while images are loaded and thumbnails built, and
            // is set back at the end of the method.
            this.Cursor = Cursors.WaitCursor;

            // The first bottom button is checked before any branch runs, and the picture checks
            // below read that state. This makes each side button open on its first image.
            treatments1Button.Checked = true;
            // Every branch also requires the pressed control to be visible. A hidden side button
            // leaves the screen as it was, apart from the cursor change and the first bottom
            // button being checked.
            if (ctl == treatmentARButton && ctl.Visible)
            {
                // This treatment offers two images, so only the first two bottom buttons are shown
                // and buttons three to twelve are hidden.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                // The thumbnails are built from the A image of each pair, so each button's face
                // matches one half of the picture it selects.
                CreateThumbnail(treatments1Button, Resources.AReflex_01_A);
                CreateThumbnail(treatments2Button, Resources.AReflex_02_A);
                if (treatments1Button.Checked)
                {
                    // ShowPictures is given the B image first and the A image second, stacked
                    // vertically. The same order is used for every paired treatment below.
                    treatmentsPictureBox.ShowPictures(Resources.AReflex_01_B, Resources.AReflex_01_A, Orientation.Vertical);
                }
                else if (treatments2Button.Checked)
                {
                    treatmentsPictureBox.ShowPictures(Resources.AReflex_02_B, Resources.AReflex_02_A, Orientation.Vertical);
                }
            }
            else if (ctl == treatmentASButton && ctl.Visible)
            {
                // Shows the first two bottom buttons and hides the other ten, like the branch
                // above.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                if (treatments1Button.Checked)
                {
                    treatmentsPictureBox.ShowPictures(Resources.AScratch_01_B, Resources.AScratch_01_A, Orientation.Vertical);
                }
                else if (treatments1Button.Checked)
                {
                    treatmentsPictureBox.ShowPictures(Resources.AScratch_02_B, Resources.AScratch_02_A, Orientation.Vertical);
                }
            }
            else if (ctl == treatmentHydrophobicButton && ctl.Visible)
            {
                // Shows the first two bottom buttons and hides the rest, then shows the Hydro pair
                // for the checked button.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                // Button one selects the Hydro_01 pair and button two the Hydro_02 pair, each
                // passed B then A.
                if (treatments1Button.Checked)
                {
                    treatmentsPictureBox.ShowPictures(Resources.Hydro_01_B, Resources.Hydro_01_A, Orientation.Vertical);
                }
                else if (treatments2Button.Checked)
                {
                    treatmentsPictureBox.ShowPictures(Resources.Hydro_02_B, Resources.Hydro_02_A, Orientation.Vertical);
                }
            }
            else if (ctl == treatmentAntiStaticButton && ctl.Visible)
            {
                // Shows the first two bottom buttons and hides the rest, then shows the AStatic
                // pair for the checked button.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                if (treatments1Button.Checked)
                {
                    treatmentsPictureBox.ShowPictures(Resources.AStatic_01_B, Resources.AStatic_01_A, Orientation.Vertical);
                }
                else if (treatments2Button.Checked)
                {
                    treatmentsPictureBox.ShowPictures(Resources.AStatic_02_B, Resources.AStatic_02_A, Orientation.Vertical);
                }
            }
            else if (ctl == treatmentUVProtectButton && ctl.Visible)
            {
                // All twelve bottom buttons are hidden here, since this treatment has a single
                // image pair. The first button still gets a thumbnail, which would show if it were
                // made visible again.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                CreateThumbnail(treatments1Button, Resources.PUV_01_A);
                // The pair is shown whatever bottom button is checked, because there is no choice
                // to make.
                treatmentsPictureBox.ShowPictures(Resources.PUV_01_B, Resources.PUV_01_A, Orientation.Vertical);
            }
            else if (ctl == treatmentBlueProtectionButton && ctl.Visible)
            {
                // All bottom buttons are hidden and one fixed pair is shown. No thumbnail is built
                // here.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                treatmentsPictureBox.ShowPictures(Resources.PUV_03_B, Resources.PUV_03_A, Orientation.Vertical);
            }
            else if (ctl == treatmentPhotoSensitiveButton && ctl.Visible)
            {
                // Same as the branch above: all bottom buttons hidden and one fixed pair shown.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                treatmentsPictureBox.ShowPictures(Resources.PSens_01_B, Resources.PSens_01_A, Orientation.Vertical);
            }
            else if (ctl == treatmentPolarizedButton && ctl.Visible)
            {
                // Shows two bottom buttons with thumbnails from the A images of the Pola pairs,
                // then shows the pair matching the checked button.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, false);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, false);
                CreateThumbnail(treatments1Button, Resources.Pola_01_A);
                CreateThumbnail(treatments2Button, Resources.Pola_02_A);
                if (treatments1Button.Checked)
                {
                    treatmentsPictureBox.ShowPictures(Resources.Pola_01_B, Resources.Pola_01_A, Orientation.Vertical);
                }
                else if (treatments2Button.Checked)
                {
                    treatmentsPictureBox.ShowPictures(Resources.Pola_02_B, Resources.Pola_02_A, Orientation.Vertical);
                }
                else if (treatments4Button.Checked)
                {
                    treatmentsPictureBox.ClearPicture();
                }
            }
            else if (ctl == treatmentTintColorsButton && ctl.Visible)
            {
                // The tint treatment uses all twelve bottom buttons, one per colour image.
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments1Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments2Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments3Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments4Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments5Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments6Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments7Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments8Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments9Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments10Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments11Button, true);
                ChangeButtonVisiblity(treatmentsBarBottomTableLayoutPanel, treatments12Button, true);
                // Thumbnails here are assigned directly from the TintB images rather than built
                // with CreateThumbnail. The order of these twelve assignments must match the order
                // of the picture branches below, so that each button's face matches the image it
                // shows.
                treatments1Button.BackgroundImage = Resources.TintB_01_A3;
                treatments2Button.BackgroundImage = Resources.TintB_01_G3;
                treatments3Button.BackgroundImage = Resources.TintB_01_M3;
                treatments4Button.BackgroundImage = Resources.TintB_01_R3;
                treatments5Button.BackgroundImage = Resources.TintB_01_V3;
                treatments6Button.BackgroundImage = Resources.TintB_01_Z3;
                treatments7Button.BackgroundImage = Resources.TintB_01_DA3;
                treatments8Button.BackgroundImage = Resources.TintB_01_DG3;
                treatments9Button.BackgroundImage = Resources.TintB_01_DM3;
                treatments10Button.BackgroundImage = Resources.TintB_01_DR3;
                treatments11Button.BackgroundImage = Resources.TintB_01_DV3;
                treatments12Button.BackgroundImage = Resources.TintB_01_DZ3;
                if (treatments1Button.Checked)
                {
                    // Tint colours show a single image with a transition rather than a stacked
                    // pair.
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_A3);
                }
                else if (treatments2Button.Checked)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_G3);
                }
                else if (treatments3Button.Checked)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_M3);
                }
                else if (treatments4Button.Checked)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_R3);
                }
                else if (ctl == treatments5Button)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_V3);
                }
                else if (ctl == treatments6Button)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_Z3);
                }
                else if (ctl == treatments7Button)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DG3);
                }
                else if (ctl == treatments8Button)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DM3);
                }
                else if (ctl == treatments9Button)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DR3);
                }
                else if (ctl == treatments10Button)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DV3);
                }
                else if (ctl == treatments11Button)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DY3);
                }
                else if (ctl == treatments12Button)
                {
                    treatmentsPictureBox.ShowPictureWithTransition(Resources.Tint_01_DZ3);
                }
            }
            // The default cursor is restored after whichever branch ran, including when ctl
            // matched no branch.
            this.Cursor = Cursors.Default;
        }

        #endregion Treatments
    }
}
