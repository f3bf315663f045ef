/*
 * Handles the clicks and resizes for the learning pages of the main form's tab control. Each page
 * has side buttons that pick a topic. On the PAL and BF pages, bottom buttons also pick one of two
 * image variants. Side and bottom handlers each read the Checked state of the other set, so the
 * pair together decides the main picture. The Single Vision and PAL side handlers first load
 * marketing types from branding.xml to get captions for their comparison views. Resize handlers
 * route each tab page and its layout panel through ResizePage, and a few handlers open web
 * addresses through Utils.ShellExecute.
 */
using DCR.Properties;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Controls;

namespace RalroNo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Maps the clicked button to a social network by comparing the sender reference against
        /// each of the six button fields in turn, then opens the address it gets back.
        /// </summary>
        private void SocialNetworkButton_Click(object sender, EventArgs e)
        {
            // The wait cursor covers both the address lookup and the shell launch, and is set back
            // to the default at the end of the method.
            Cursor = Cursors.WaitCursor;

            string address = null;

            if (sender == webButton)
                address = GetSocialNetworkAddress(SocialNetworkEnum.Web);
            else if (sender == facebookButton)
                address = GetSocialNetworkAddress(SocialNetworkEnum.Facebook);
            else if (sender == youtubeButton)
                address = GetSocialNetworkAddress(SocialNetworkEnum.YouTube);
            else if (sender == linkedInButton)
                address = GetSocialNetworkAddress(SocialNetworkEnum.Linkedin);
            else if (sender == twitterButton)
                address = GetSocialNetworkAddress(SocialNetworkEnum.Twitter);
            else if (sender == instagramButton)
                address = GetSocialNetworkAddress(SocialNetworkEnum.Instagram);

            // A sender that matches none of the buttons leaves address null. A network for which
            // GetSocialNetworkAddress returns null or empty is also skipped. In both cases nothing
            // is launched.
            if (!string.IsNullOrEmpty(address))
                Utils.ShellExecute(address);

            Cursor = Cursors.Default;
        }
        private void HomeButton_Click(object sender, EventArgs e)
        {
            // Tab index 0 is the first page of mainTabControl, which serves as the home page.
            mainTabControl.SelectedIndex = 0;
        }
        private void TechPwrLabel_Click(object sender, EventArgs e)
        {
            // The fixed address is handed to the shell, which opens it with the system's default
            // handler.
            Utils.ShellExecute(@"http://www.bramelin-tech.example");
        }

        #region Resize Events
        /// <summary>
        /// Every SizeChanged handler in this region passes its own tab page and the table layout
        /// panel that page holds to ResizePage. A new page needs a handler of the same shape with
        /// the matching pair.
        /// </summary>
        private void SVTabPage_SizeChanged(object sender, EventArgs e)
        {
            ResizePage(svTabPage, svTableLayoutPanel);
        }
        private void PALTabPage_SizeChanged(object sender, EventArgs e)
        {
            ResizePage(palTabPage, palTableLayoutPanel);
        }
        private void BFTabPage_SizeChanged(object sender, EventArgs e)
        {
            ResizePage(bfTabPage, bfTableLayoutPanel);
        }
        private void OCTabPage_SizeChanged(object sender, EventArgs e)
        {
            ResizePage(ocTabPage, ocTableLayoutPanel);
        }
        private void TreatmentsTabPage_SizeChanged(object sender, EventArgs e)
        {
            ResizePage(treatmentsTabPage, treatmentsTableLayoutPanel);
        }
        private void MaterialsTabPage_SizeChanged(object sender, EventArgs e)
        {
            ResizePage(matTabPage, matTableLayoutPanel);
        }
        private void EVTabPage_SizeChanged(object sender, EventArgs e)
        {
            ResizePage(evTabPage, evTableLayoutPanel);
        }
        private void GuaranteeTabPage_SizeChanged(object sender, EventArgs e)
        {
            ResizePage(guaranteeTabPage, guaranteeTableLayoutPanel);
        }
        private void TechTabPage_SizeChanged(object sender, EventArgs e)
        {
            ResizePage(techTabPage, techTableLayoutPanel);
        }
        #endregion

        #region Single Vision
        /// <summary>
        /// Shared click handler for the Single Vision side buttons. The as cast yields null for a
        /// sender that is not a Control, and null matches no branch below.
        /// </summary>
        private void SingleVisionSideButton_Click(object sender, EventArgs e)
        {
            SingleVisionSideButtons(sender as Control);
        }
        /// <summary>
        /// Sets four picture boxes for the chosen Single Vision topic: the quality box, the 4K box,
        /// the bottom box and the main box. The main box shows either one picture with a transition
        /// or two stacked pictures with captions.
        /// </summary>
        private void SingleVisionSideButtons(Control ctl)
        {
            // The branding data source is built anew on every click, from branding.xml in the Data
            // folder under MyApp.AppFolder.
            var brandingDataSource = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));

            // When the marketing types list is null, the method returns without touching any
            // picture box, so the page keeps whatever it showed before.
            if (brandingDataSource.MarketingTypesList != null)
            {
                // The ID is uppercased before comparing, so "catsv" or "CatSV" would also match.
                // When no entry matches, svType is null and is passed as is to GetCustomizedTitle.
                var svType = brandingDataSource.MarketingTypesList.FirstOrDefault(r => r.ID.ToUpper() == "CATSV");

                // The two captions come from that marketing type under the key GEOVSSV. Only the
                // comparison branch uses them.
                GetCustomizedTitle(svType, "GEOVSSV", out string customizedTitle1, out string customizedTitle2);

                // In the comparison view the quality box is cleared and the 4K picture is shown.
                // SV_01_SV is stacked above SV_02_Geo, with the two captions in the same order.
                if (ctl == svSVvsGeoButton)
                {

                    svQualityPictureBox.ClearPicture();
                    sv4KPictureBox.ShowPicture(Resources._4K);

                    svBottomPictureBox.ShowPicture(Resources.SV_Comp);
                    svPictureBox.ShowPictures(Resources.SV_01_SV, Resources.SV_02_Geo, Orientation.Vertical, customizedTitle1, customizedTitle2);
                }
                else if (ctl == svSingleVisionButton)
                {
                    // The single vision view clears the 4K box and shows Perf_01. The geo view
                    // below shows both the 4K picture and Perf_03.
                    sv4KPictureBox.ClearPicture();
                    svQualityPictureBox.ShowPicture(Resources.Perf_01);

                    svBottomPictureBox.ShowPicture(Resources.SV_SV);
                    svPictureBox.ShowPictureWithTransition(Resources.SV_01_SV);
                }
                else if (ctl == svGeoButton)
                {
                    sv4KPictureBox.ShowPicture(Resources._4K);
                    svQualityPictureBox.ShowPicture(Resources.Perf_03);

                    svBottomPictureBox.ShowPicture(Resources.SV_Geo);
                    svPictureBox.ShowPictureWithTransition(Resources.SV_02_Geo);
                }
            }
        }
        #endregion

        #region PAL
        /// <summary>
        /// Shared click handler for the PAL side buttons. It forwards the sender as a Control,
        /// which is null when the sender is not a Control.
        /// </summary>
        private void PALSideButton_Click(object sender, EventArgs e)
        {
            PALSideButtons(sender as Control);
        }
        /// <summary>
        /// PAL has two axes. The clicked side button picks the product, and whichever of pal1Button
        /// or pal2Button is checked picks the A or B image set.
        /// </summary>
        private void PALSideButtons(Control ctl)
        {
            var brandingDataSource = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));

            if (brandingDataSource.MarketingTypesList != null)
            {
                var palType = brandingDataSource.MarketingTypesList.FirstOrDefault(r => r.ID.ToUpper() == "CATPAL");

                // The captions use the key NOVARVSOTHERS but are applied only in the variant 1
                // comparison. Variant 2 uses fixed strings instead.
                GetCustomizedTitle(palType, "NOVARVSOTHERS", out string customizedTitle1, out string customizedTitle2);

                // If neither pal1Button nor pal2Button is checked, no branch runs and the page is
                // left unchanged.
                if (pal1Button.Checked)
                {
                    if (ctl == palBramelinVsOthersButton)
                    {
                        // Clearing the quality box here means the comparison view never shows a
                        // performance picture. Every product branch then sets Perf_01, Perf_02 or
                        // Perf_03.
                        palQualityPictureBox.ClearPicture();
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Comp);
                        palPictureBox.ShowPictures(Resources.PAL_00_A_Conv, Resources.PAL_01_A_AI, Orientation.Vertical, customizedTitle1, customizedTitle2);
                    }
                    else if (ctl == palAILensButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_AILens);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_AI);
                    }
                    else if (ctl == palEcoButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Ecoline);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Eco);
                    }
                    else if (ctl == palPrecisaButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_02);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Precisa);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Pre);
                    }
                    else if (ctl == palEvolutionButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_03);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Evolution);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Evo);
                    }
                    else if (ctl == paleLifeButton)
                    {
                        palBottomPictureBox.ShowPicture(Resources.PAL_eLife);
                        palQualityPictureBox.ShowPicture(Resources.Perf_03);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_eLF);
                    }
                    else if (ctl == palFirButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_First);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Fir);
                    }
                }
                else if (pal2Button.Checked)
                {
                    // Variant 2 mirrors variant 1 picture for picture. It uses the _B_ resources
                    // in the main box and keeps the same quality, 4K and bottom pictures.
                    if (ctl == palBramelinVsOthersButton)
                    {
                        palQualityPictureBox.ClearPicture();
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Comp);
                        // The captions here are taken directly from RalroNo.Properties.Resources
                        // rather than from the branding data.
                        palPictureBox.ShowPictures(Resources.PAL_00_B_Conv, Resources.PAL_01_B_AI, Orientation.Vertical, RalroNo.Properties.Resources.MfgBramelin, RalroNo.Properties.Resources.MfgOthers);
                    }
                    else if (ctl == palAILensButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_AILens);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_AI);
                    }
                    else if (ctl == palEcoButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Ecoline);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Eco);
                    }
                    else if (ctl == palPrecisaButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_02);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Precisa);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Pre);
                    }
                    else if (ctl == palEvolutionButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_03);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_Evolution);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Evo);
                    }
                    else if (ctl == paleLifeButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_03);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_eLife);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_eLF);
                    }
                    else if (ctl == palFirButton)
                    {
                        palQualityPictureBox.ShowPicture(Resources.Perf_01);
                        pal4KPictureBox.ShowPicture(Resources._4K);
                        palBottomPictureBox.ShowPicture(Resources.PAL_First);
                        palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Fir);
                    }
                }
            }
        }
        /// <summary>
        /// Shared click handler for the two PAL variant buttons.
        /// </summary>
        private void PalBottomButton_Click(object sender, EventArgs e)
        {
            PALBottomButtons(sender as Control);
        }
        /// <summary>
        /// Swaps only the main picture when the variant changes. The quality, 4K and bottom boxes
        /// keep what the last side-button click set. The checked side button decides the picture,
        /// tested in the order below, and if none is checked nothing changes.
        /// </summary>
        private void PALBottomButtons(Control ctl)
        {
            if (ctl == pal1Button)
            {
                // As in PALSideButtons, the comparison pairs the conventional photo with the AI
                // lens photo.
                if (palBramelinVsOthersButton.Checked)
                    palPictureBox.ShowPictures(Resources.PAL_00_A_Conv, Resources.PAL_01_A_AI, Orientation.Vertical, RalroNo.Properties.Resources.MfgBramelin, RalroNo.Properties.Resources.MfgOthers);
                else if (palAILensButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_AI);
                else if (paleLifeButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_eLF);
                else if (palEvolutionButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Evo);
                else if (palPrecisaButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Pre);
                else if (palEcoButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Eco);
                else if (palFirButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_A_Fir);
            }
            else if (ctl == pal2Button)
            {
                // Mirrors the variant 1 block with the _B_ resources, including the fixed
                // manufacturer captions on the comparison.
                if (palBramelinVsOthersButton.Checked)
                    palPictureBox.ShowPictures(Resources.PAL_00_B_Conv, Resources.PAL_01_B_AI, Orientation.Vertical, RalroNo.Properties.Resources.MfgBramelin, RalroNo.Properties.Resources.MfgOthers);
                else if (palAILensButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_AI);
                else if (paleLifeButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_eLF);
                else if (palEvolutionButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Evo);
                else if (palPrecisaButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Pre);
                else if (palEcoButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Eco);
                else if (palFirButton.Checked)
                    palPictureBox.ShowPictureWithTransition(Resources.PAL_01_B_Fir);
            }
        }
        #endregion

        #region BF
        /// <summary>
        /// Shared click handler for the BF side buttons, which forwards the sender as a Control.
        /// </summary>
        private void BFSideButton_Click(object sender, EventArgs e)
        {
            BFSideButtons(sender as Control);
        }
        /// <summary>
        /// Kriptok and Ultex are the only BF choices with two image variants. Those branches make
        /// bf1Button and bf2Button visible, and the comparison and flat top branches hide them.
        /// </summary>
        private void BFSideButtons(Control ctl)
        {
            if (ctl == bfvsPALButton)
            {
                bf1Button.Visible = false;
                bf2Button.Visible = false;

                bfQualityPictureBox.ClearPicture();
                bf4KPictureBox.ClearPicture();

                bfBottomPictureBox.ShowPicture(Resources.BF_Comp);
                // The comparison stacks BF_PAL_01_B, captioned DesignBF, above BF_01_A, captioned
                // DesignPAL, with both captions taken from RalroNo.Properties.Resources.
                bfPictureBox.ShowPictures(Resources.BF_PAL_01_B, Resources.BF_01_A, Orientation.Vertical, RalroNo.Properties.Resources.DesignBF, RalroNo.Properties.Resources.DesignPAL);
            }
            else if (ctl == bfFlatTopButton)
            {
                bf1Button.Visible = false;
                bf2Button.Visible = false;

                // Flat top shows Perf_01 and clears the 4K box. Kriptok and Ultex below both show
                // Perf_02 and the 4K picture.
                bfQualityPictureBox.ShowPicture(Resources.Perf_01);
                bf4KPictureBox.ClearPicture();

                bfBottomPictureBox.ShowPicture(Resources.BF_Comp);
                bfBottomPictureBox.ShowPicture(Resources.BF_FlatTop);
                bfPictureBox.ShowPictureWithTransition(Resources.BF_01_A);
            }
            else if (ctl == bfKriptokButton)
            {
                bf1Button.Visible = true;
                bf2Button.Visible = true;

                bfQualityPictureBox.ShowPicture(Resources.Perf_02);
                bf4KPictureBox.ShowPicture(Resources._4K);

                bfBottomPictureBox.ShowPicture(Resources.BF_Kriptok);
                // The variant comes from whichever bottom button is checked. If neither is
                // checked, the main box keeps its previous image while the other boxes still
                // update.
                if (bf1Button.Checked)
                    bfPictureBox.ShowPictureWithTransition(Resources.BF_02_A_Kri);
                else if (bf2Button.Checked)
                    bfPictureBox.ShowPictureWithTransition(Resources.BF_02_B_Kri);
            }
            else if (ctl == bfUltexButton)
            {
                bf1Button.Visible = true;
                bf2Button.Visible = true;

                bfQualityPictureBox.ShowPicture(Resources.Perf_02);
                bf4KPictureBox.ShowPicture(Resources._4K);

                bfBottomPictureBox.ShowPicture(Resources.BF_Ultex);
                if (bf1Button.Checked)
                    bfPictureBox.ShowPictureWithTransition(Resources.BF_03_A_Ult);
                else if (bf2Button.Checked)
                    bfPictureBox.ShowPictureWithTransition(Resources.BF_03_B_Ult);
            }
        }
        /// <summary>
        /// Shared click handler for the two BF variant buttons.
        /// </summary>
        private void BFBottomButton_Click(object sender, EventArgs e)
        {
            BFBottomButtons(sender as Control);
        }
        /// <summary>
        /// Acts only while Kriptok or Ultex is the checked side button. Those are also the only
        /// side choices that leave the variant buttons visible, and otherwise the click changes
        /// nothing.
        /// </summary>
        private void BFBottomButtons(Control ctl)
        {
            if (ctl == bf1Button)
            {
                if (bfKriptokButton.Checked)
                    bfPictureBox.ShowPictureWithTransition(Resources.BF_02_A_Kri);
                else if (bfUltexButton.Checked)
                    bfPictureBox.ShowPictureWithTransition(Resources.BF_03_A_Ult);
            }
            else if (ctl == bf2Button)
            {
                if (bfKriptokButton.Checked)
                    bfPictureBox.ShowPictureWithTransition(Resources.BF_02_B_Kri);
                else if (bfUltexButton.Checked)
                    bfPictureBox.ShowPictureWithTransition(Resources.BF_03_B_Ult);
            }
        }
        #endregion

        #region OC
        /// <summary>
        /// The handlers from here on forward the sender as a Control to the page's side or bottom
        /// method. A sender of another type arrives there as null.
        /// </summary>
        private void OCSideButton_Click(object sender, EventArgs e)
        {
            OCSideButtons(sender as Control);
        }
        private void OCBottomButton_Click(object sender, EventArgs e)
        {
            OCBottomButtons(sender as Control);
        }
        #endregion

        #region Treatments
        private void TreatmentsSideButton_Click(object sender, EventArgs e)
        {
            TreatmentsSideButtons(sender as Control);
        }
        private void TreatmentsBottomButton_Click(object sender, EventArgs e)
        {
            TreatmentsBottomButtons(sender as Control);
        }
        #endregion

        #region Materials
        private void MaterialsSideButton_Click(object sender, EventArgs e)
        {
            MaterialsSideButtons(sender as Control);
        }
        #endregion

        #region Extra Value
        private void EVSideButton_Click(object sender, EventArgs e)
        {
            EVSideButtons(sender as Control);
        }
        private void EVBottomButton_Click(object sender, EventArgs e)
        {
            EVBottomButtons(sender as Control);
        }
        #endregion

        #region Guarantee
        private void GuaranteeSideButton_Click(object sender, EventArgs e)
        {
            GuaranteeSideButtons(sender as Control);
        }
        private void GuaranteeBottomButton_Click(object sender, EventArgs e)
        {
            GuaranteeBottomButtons(sender as Control);
        }
        #endregion

        #region Tech
        private void TechSideButton_Click(object sender, EventArgs e)
        {
            TechSideButtons(sender as Control);
        }
        /// <summary>
        /// TechPlayButton takes no arguments, so the sender of this click is not passed on.
        /// </summary>
        private void TechPlayButton_Click(object sender, EventArgs e)
        {
            TechPlayButton();
        }
        #endregion
    }
}
