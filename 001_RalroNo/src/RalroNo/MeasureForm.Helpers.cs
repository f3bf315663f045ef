/*
 * Shows, stores and exports a lens measurement on the measure form. OnSaveMeasure takes the
 * prescription from the Rx form's event and fills the display labels. It copies the prescription,
 * the measurement values and the options into the form's fields, then enables saving and ordering.
 * Save writes those fields through SaveMeasure as a new or overwritten job. SaveExportAndShowOrder
 * turns the same fields into an XML export and an order report, so it relies on OnSaveMeasure
 * having filled them first. OnRetake replaces a panto or Z-tilt image and angle, and
 * DrawFrameTrace draws the frame trace scaled into the right box.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using CoreLib.Dialogs;
using CoreLib.Types;
using CoreLib.Measurement;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json.Linq;
using static CoreLib.Types.DataColumns;
using System.Data.OleDb;
namespace RalroNo
{
    /// <summary>
    /// Summary description for MeasureForm.
    /// </summary>
    public partial class MeasureForm : Form
    {
        #region Event Handlers
        private void OnSaveMeasure(object sender, RxFormEventArgs e)
        {
            // The wait cursor stays up until the end of the handler, where it is set back to the
            // default.
            Cursor = Cursors.WaitCursor;

            // The measured image is taken before any labels change, so the saved image matches the
            // measurement the Rx values are paired with.
            measureImage = measure.MeasureImage;

            jobNum = e.JobNum;
            lnam = e.LNAM;
            ldnam = e.LDNAM;
            ldid = e.LDID;
            customLCAT = rxForm.CustomLCAT;
            customLNAM = rxForm.CustomLNAM;
            // A custom lens name chooses the category model. That model shows the category name
            // and the custom name in place of the lens type and design, and it disables every
            // thickness-related view further down.
            var useCategoryModel = !string.IsNullOrWhiteSpace(customLNAM);

            if (useCategoryModel)
            {
                // Looks up the display name of the custom category by ID. If no category matches,
                // or no category list is loaded, the type label keeps its previous text.
                if (bds.CategoriesList != null)
                {
                    foreach (Categories category in bds.CategoriesList)
                    {
                        if (category.ID == customLCAT)
                        {
                            lensTypeLabel.Text = category.Name;
                            break;
                        }
                    }
                }

                // The custom name is shown as given, without the shortening that CurrentDesignName
                // applies to design names.
                lensBrandLabel.Text = customLNAM;
            }
            else
            {
                lensTypeLabel.Text = e.LensType;
                // The design label is built from ldnam and lnam, which were just set from the
                // event, so these assignments have to come before this call.
                lensBrandLabel.Text = CurrentDesignName();
            }
            lensMaterialLabel.Text = e.Material1DisplayName;
            frameTypeLabel.Text = FrameDataSource.GetName(e.FrameType);
            rightSPHLabel.Text = CoreLib.Utils.FormatWithSign(e.RightSPH);
            leftSPHLabel.Text = CoreLib.Utils.FormatWithSign(e.LeftSPH);
            // Cylinder is shown with its axis; for example -1.25 at 90 would read like "-1.25
            // (@90°)", with the sign coming from FormatWithSign.
            rightCYLLabel.Text = string.Format("{0} (@{1}°)", CoreLib.Utils.FormatWithSign(e.RightCYL), e.RightAX);
            leftCYLLabel.Text = string.Format("{0} (@{1}°)", CoreLib.Utils.FormatWithSign(e.LeftCYL), e.LeftAX);
            rightADDLabel.Text = CoreLib.Utils.FormatWithSign(e.RightADD);
            leftADDLabel.Text = CoreLib.Utils.FormatWithSign(e.LeftADD);
            // Prism is written without FormatWithSign, so its amount shows in the default number
            // format and its base angle follows in degrees.
            rightPRVMALabel.Text = string.Format("{0} (@{1}°)", e.RightPRVM, e.RightPRVA);
            leftPRVMALabel.Text = string.Format("{0} (@{1}°)", e.LeftPRVM, e.LeftPRVA);

            if (useCategoryModel)
            {
                // Computed thickness, weight, base and front values are cleared, so the labels and
                // a later save or order carry no values from an earlier lens design.
                gbasex = null;
                frnt = null;
                cthick = null;
                cthnp = null;
                cthna = null;
                weight = null;
                rightLTLVLLabel.Text = string.Empty;
                leftLTLVLLabel.Text = string.Empty;
                rightLTDIALabel.Text = string.Empty;
                leftLTDIALabel.Text = string.Empty;
                rightLTFRAMELabel.Text = string.Empty;
                leftLTFRAMELabel.Text = string.Empty;
                rightLTWIDTHLabel.Text = string.Empty;
                leftLTWIDTHLabel.Text = string.Empty;
                rightCTHICKLabel.Text = string.Empty;
                leftCTHICKLabel.Text = string.Empty;
                rightCTHNPLabel.Text = string.Empty;
                leftCTHNPLabel.Text = string.Empty;
                rightWEIGHTLabel.Text = string.Empty;
                leftWEIGHTLabel.Text = string.Empty;
                rightGBASEXLabel.Text = string.Empty;
                leftGBASEXLabel.Text = string.Empty;
                rightFRNTLabel.Text = string.Empty;
                leftFRNTLabel.Text = string.Empty;

                // The map views are unchecked and then disabled, so no view remains selected that
                // cannot be used without computed lens data. Only the 3D view stays available.
                abMapRadioButton.Checked = false;
                thickMapRadioButton.Checked = false;
                pwrMapRadioButton.Checked = false;
                lensThicknessRadioButton.Checked = false;
                areaModelRadioButton.Checked = false;

                abMapRadioButton.Enabled = false;
                thickMapRadioButton.Enabled = false;
                pwrMapRadioButton.Enabled = false;
                lensThicknessRadioButton.Enabled = false;
                areaModelRadioButton.Enabled = false;
                viewReportButton.Enabled = false;
                threeDButton.Enabled = true;

                // In this mode the measurement panel replaces the Rx panel at once. Box selection
                // is fixed in place (BoxNoMove), and Invalidate makes the measure control repaint
                // with that mode.
                measurePanel.Visible = true;
                measurePanel.BringToFront();
                rxPanel.Visible = false;
                rxPanel.SendToBack();
                measure.SelectionMode = Measure.SelMode.BoxNoMove;
                measure.Invalidate();
            }
            else
            {
                // Blending level is shown by its display name, while _ltlvl further down stores
                // the numeric value from the same data source.
                rightLTLVLLabel.Text = string.Format("{0}", BlendingDataSource.GetName(e.Right_LTLVL));
                leftLTLVLLabel.Text = string.Format("{0}", BlendingDataSource.GetName(e.Left_LTLVL));
                rightLTDIALabel.Text = string.Format("{0}", e.Right_LTDIA);
                leftLTDIALabel.Text = string.Format("{0}", e.Left_LTDIA);
                rightLTFRAMELabel.Text = string.Format("{0}", CoreLib.Utils.GetSwitchText(e.Right_LTFRAME));
                leftLTFRAMELabel.Text = string.Format("{0}", CoreLib.Utils.GetSwitchText(e.Left_LTFRAME));
                rightLTWIDTHLabel.Text = string.Format("{0}", e.Right_LTWIDTH);
                leftLTWIDTHLabel.Text = string.Format("{0}", e.Left_LTWIDTH);

                // Savedata
                if (cthick != null)
                {
                    // Each side is formatted on its own, so a lens with only one side computed
                    // shows a value on that side and a blank on the other.
                    if (cthick.Value.Right != null)
                    {
                        rightCTHICKLabel.Text = string.Format("{0:0.00} mm", cthick.Value.Right.Value);
                    }
                    else
                    {
                        rightCTHICKLabel.Text = string.Empty;
                    }
                    if (cthick.Value.Left != null)
                    {
                        leftCTHICKLabel.Text = string.Format("{0:0.00} mm", cthick.Value.Left.Value);
                    }
                    else
                    {
                        leftCTHICKLabel.Text = string.Empty;
                    }
                }
                // Thickness at the thin point is shown only when both its amount and its angle
                // exist for that side. Example: 1.834 and 87.6 read "1.83 mm (@88°)".
                if (cthnp != null && cthna != null)
                {
                    if (cthnp.Value.Right != null && cthna.Value.Right != null)
                    {
                        rightCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", cthnp.Value.Right.Value, cthna.Value.Right.Value);
                    }
                    else
                    {
                        rightCTHNPLabel.Text = string.Empty;
                    }
                    if (cthnp.Value.Left != null && cthna.Value.Left != null)
                    {
                        leftCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", cthnp.Value.Left.Value, cthna.Value.Left.Value);
                    }
                    else
                    {
                        leftCTHNPLabel.Text = string.Empty;
                    }
                }
                if (weight != null)
                {
                    if (weight.Value.Right != null)
                    {
                        // Weight uses one decimal, in grams; for example 12.46 reads "12.5 g".
                        rightWEIGHTLabel.Text = string.Format("{0:0.0} g", weight.Value.Right.Value);
                    }
                    else
                    {
                        rightWEIGHTLabel.Text = string.Empty;
                    }
                    if (weight.Value.Left != null)
                    {
                        leftWEIGHTLabel.Text = string.Format("{0:0.0} g", weight.Value.Left.Value);
                    }
                    else
                    {
                        leftWEIGHTLabel.Text = string.Empty;
                    }
                }
                // Unlike the other values, a missing side here leaves that label's previous text
                // in place instead of clearing it.
                if (gbasex != null)
                {
                    if (gbasex.Value.Right != null)
                    {
                        rightGBASEXLabel.Text = string.Format("{0:0.00}", gbasex.Value.Right.Value);
                    }
                    if (gbasex.Value.Left != null)
                    {
                        leftGBASEXLabel.Text = string.Format("{0:0.00}", gbasex.Value.Left.Value);
                    }
                }
                if (frnt != null)
                {
                    if (frnt.Value.Right != null)
                    {
                        rightFRNTLabel.Text = string.Format("{0:0.00}", frnt.Value.Right.Value);
                    }
                    else
                    {
                        rightFRNTLabel.Text = string.Empty;
                    }
                    if (frnt.Value.Left != null)
                    {
                        leftFRNTLabel.Text = string.Format("{0:0.00}", frnt.Value.Left.Value);
                    }
                    else
                    {
                        leftFRNTLabel.Text = string.Empty;
                    }
                }
            }

            // Savedata
            sph = new SideData<double?>(e.RightSPH, e.LeftSPH);
            // Every value that SaveMeasure and the order export read is copied into fields here,
            // so those later steps use the Rx values that were confirmed.
            cyl = new SideData<double?>(e.RightCYL, e.LeftCYL);
            ax = new SideData<int?>(e.RightAX, e.LeftAX);
            add = new SideData<double?>(e.RightADD, e.LeftADD);
            prvm = new SideData<double?>(e.RightPRVM, e.LeftPRVM);
            prva = new SideData<int?>(e.RightPRVA, e.LeftPRVA);
            mbase = new SideData<double?>(e.RightMBASE, e.LeftMBASE);
            ptok = rxForm.PTOK;
            ocr = rxForm.OCR;
            // The level's display name is turned back into its stored numeric value, which may be
            // null.
            _ltlvl = new SideData<int?>(BlendingDataSource.GetValue(e.Right_LTLVL), BlendingDataSource.GetValue(e.Left_LTLVL));
            _ltdia = new SideData<int?>(e.Right_LTDIA, e.Left_LTDIA);
            // Pupil distances are taken from the measure control's raw compensated values. The
            // segment heights are kept both as they are and in their "c" form, and the order
            // report uses the "c" form.
            rightIPD = measure.RightIPDCompRaw;
            leftIPD = measure.LeftIPDCompRaw;
            rightSEGHT = measure.RightSEGHT;
            leftSEGHT = measure.LeftSEGHT;
            rightSEGHTc = measure.RightSEGHTc;
            leftSEGHTc = measure.LeftSEGHTc;
            rightHBOX = measure.RightHBOX;
            leftHBOX = measure.LeftHBOX;
            rightVBOX = measure.RightVBOX;
            leftVBOX = measure.LeftVBOX;
            rightFED = measure.RightFED;
            leftFED = measure.LeftFED;
            dbl = measure.Dbl;
            panto = measure.Panto;
            ztilt = measure.ZTilt;
            bvd = measure.Bvd;
            rvd = measure.Rvd;
            // When the Rx form has no material, material keeps whatever value it had before.
            if (rxForm.Material != null)
            {
                material = rxForm.Material.Value;
            }
            ftyp = FrameDataSource.GetValue(rxForm.FTYP);
            _hardCoating = rxForm.HardCoating;
            _antiReflex = rxForm.AntiReflex;
            _colors = rxForm.Colors;
            _photoChromatic = rxForm.PhotoChromatic;
            _polarized = rxForm.Polarized;
            _others1 = rxForm.Others1;
            _others2 = rxForm.Others2;
            _description = rxForm.Description;
            _doctor = rxForm.Doctor;
            // ldid is set again here from rxForm.ID, so that value, not e.LDID, is the one that
            // remains. The same goes for the custom category and name.
            ldid = rxForm.ID;
            customLCAT = rxForm.CustomLCAT;
            customLNAM = rxForm.CustomLNAM;

            // Marking the form changed keeps Save from asking "no changes made". Both order and
            // save become possible once Rx values exist.
            changed = true;
            saveEnabled = true;
            orderButton.Enabled = true;
            saveButton.Enabled = true;

            Cursor = Cursors.Default;
        }

        private void OnRetake(object sender, RetakeEventArgs e)
        {
            // The menu starts with the current images, so a cancelled retake leaves its image as
            // the same object and the checks below see no change.
            var menu = new Menu
            {
                DetectedMarkers = e.Markers,
                PantoImage = pantoImage,
                ZTiltImage = ztiltImage
            };

            menu.RetakeAngle(e.AngleType);

            switch (e.AngleType)
            {
                case AngleTypeEnum.ZTilt:
                    {
                        // A reference comparison finds out whether a new image was taken. The
                        // image is copied, so the form keeps its own bitmap apart from the one the
                        // menu holds.
                        if (menu.ZTiltImage != ztiltImage)
                        {
                            ztiltImage = new Bitmap(menu.ZTiltImage);
                            measure.ZTilt = menu.ZTilt;
                            ztiltLabel.Text = string.Format("{0}°", menu.ZTilt);
                        }
                        break;
                    }
                case AngleTypeEnum.Panto:
                    {
                        if (menu.PantoImage != pantoImage)
                        {
                            pantoImage = new Bitmap(menu.PantoImage);
                            measure.Panto = menu.Panto;
                            pantoLabel.Text = string.Format("{0}°", menu.Panto);
                        }
                        break;
                    }
            }

            // The retaken angle's image and value replace the old ones.
            changed = true;
        }

        private void LensThicknessButton_Click(object sender, EventArgs e)
        {
            // The transparency slider is turned off while the thickness or area selection modes
            // are active on the measure control.
            transpSlider.Enabled = false;
            measure.SelectionMode = Measure.SelMode.LensThickness;
        }

        private void AreaModelButton_Click(object sender, EventArgs e)
        {
            transpSlider.Enabled = false;
            measure.SelectionMode = Measure.SelMode.AreaModel;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }


        #endregion

        #region Helper Methods

        /// <summary>
        /// Empties the label text for the lens, Rx and computed values.
        /// </summary>
        private void ClearLabels()
        {
            lensTypeLabel.Text = string.Empty;
            lensBrandLabel.Text = string.Empty;
            lensMaterialLabel.Text = string.Empty;
            frameTypeLabel.Text = string.Empty;
            rightSPHLabel.Text = string.Empty;
            leftSPHLabel.Text = string.Empty;
            rightCYLLabel.Text = string.Empty;
            leftCYLLabel.Text = string.Empty;
            rightADDLabel.Text = string.Empty;
            leftADDLabel.Text = string.Empty;
            rightPRVMALabel.Text = string.Empty;
            leftPRVMALabel.Text = string.Empty;
            rightLTLVLLabel.Text = string.Empty;
            leftLTLVLLabel.Text = string.Empty;
            rightLTDIALabel.Text = string.Empty;
            leftLTDIALabel.Text = string.Empty;
            rightLTFRAMELabel.Text = string.Empty;
            leftLTFRAMELabel.Text = string.Empty;
            rightLTWIDTHLabel.Text = string.Empty;
            leftLTWIDTHLabel.Text = string.Empty;
            rightCTHICKLabel.Text = string.Empty;
            leftCTHICKLabel.Text = string.Empty;
            rightCTHNPLabel.Text = string.Empty;
            leftCTHNPLabel.Text = string.Empty;
            rightWEIGHTLabel.Text = string.Empty;
            leftWEIGHTLabel.Text = string.Empty;
            rightFRNTLabel.Text = string.Empty;
            leftFRNTLabel.Text = string.Empty;
        }

        private void CleanUpFiles()
        {
            // Deletes every file in the input and output folders of the designer directory beside
            // the executable.
            var path = Path.Combine(Config.ExePath, "designer");
            CoreLib.Utils.DeleteAllFiles(Path.Combine(path, "input"));
            CoreLib.Utils.DeleteAllFiles(Path.Combine(path, "output"));
        }

        /// <summary>
        /// Saves in one of three ways. A new measurement asks for a client first and is then stored
        /// as a new job. An existing measurement is either overwritten (Yes) or copied to a new job
        /// number (No). Cancel, or closing the client dialog, saves nothing; a save the server does
        /// not store leaves the measurement unsaved.
        /// </summary>
        private void Save()
        {
            // A measurement not loaded from the database and left unchanged still needs the user
            // to agree before it is saved again.
            if (!fromDatabase && !changed)
            {
                var res = MessageDlg.Show(Properties.Resources.MsgQuestionNoChangesMade, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNo);
                if (res == DialogResult.No)
                {
                    return;
                }
            }
            if (newMeasurement)
            {
                using (var dlg = new NewMeasForm())
                {
                    // The result is read from the dialog's DialogResult after it closes. Any
                    // result other than OK leaves everything as it was.
                    dlg.ShowDialog(this);
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;
                        custID = dlg.Client.ClientID;
                        // The customer name is stored as "Last, First", and that text goes onto
                        // the order report.
                        custName = string.Format("{0}, {1}", dlg.Client.LastName, dlg.Client.FirstName);
                        custGUID = dlg.Client.Guid;
                        client = dlg.Client;
                        // The temporary capture files are deleted only once SaveMeasure has
                        // stored the measurement, so they are still available while the save runs
                        // and after one that fails.
                        if (!SaveMeasure(false))
                        {
                            Cursor = Cursors.Default;
                            return;
                        }
                        if (imageTag != null)
                        {
                            CoreLib.Utils.DeleteIfExists(imageTag.IndexFileName);
                            CoreLib.Utils.DeleteIfExists(imageTag.ImageFileName);
                        }
                        if (pantoImageTag != null)
                        {
                            CoreLib.Utils.DeleteIfExists(pantoImageTag.IndexFileName);
                            CoreLib.Utils.DeleteIfExists(pantoImageTag.ImageFileName);
                        }
                        if (ztiltImageTag != null)
                        {
                            CoreLib.Utils.DeleteIfExists(ztiltImageTag.IndexFileName);
                            CoreLib.Utils.DeleteIfExists(ztiltImageTag.ImageFileName);
                        }
                        newMeasurement = false;
                        saved = true;
                        changed = false;
                        orderButton.Enabled = true;
                        Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                var res = MessageDlg.Show(Properties.Resources.MsgQuestionOverriteMeasure, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNoCancel);
                switch (res)
                {
                    case DialogResult.Yes:
                        {
                            Cursor = Cursors.WaitCursor;
                            // true overwrites the existing job; when it fails, the measurement
                            // stays in its changed and unsaved state.
                            if (!SaveMeasure(true))
                            {
                                Cursor = Cursors.Default;
                                break;
                            }
                            saved = true;
                            changed = false;
                            orderButton.Enabled = true;
                            Cursor = Cursors.Default;
                            break;
                        }
                    case DialogResult.No:
                        {
                            Cursor = Cursors.WaitCursor;
                            // A new job number is taken as one more than the Job object's JobNum,
                            // and then SaveMeasure(false) stores the measurement as a copy under
                            // that number.
                            using (var j = new Job())
                            {
                                jobNum = j.JobNum + 1;
                            }
                            if (!SaveMeasure(false))
                            {
                                Cursor = Cursors.Default;
                                break;
                            }
                            saved = true;
                            changed = false;
                            orderButton.Enabled = true;
                            Cursor = Cursors.Default;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// For designs whose name ends in "_FHA", the last two characters of the lens name are
        /// appended when they are numeric. Names over 20 characters are shown shortened to ".."
        /// plus their last 18 characters, so the result is at most 20 characters. Example: a
        /// 25-character name keeps characters 7 to 24. ldnam itself keeps the full name.
        /// </summary>
        private string CurrentDesignName()
        {
            // The suffix test ignores case, so "_fha" also matches.
            if (!String.IsNullOrEmpty(ldnam) && ldnam.EndsWith("_FHA", StringComparison.InvariantCultureIgnoreCase))
            {
                // Here lnam has to be non-null and at least two characters long for Substring.
                // Example: ldnam "DESIGN_FHA" with lnam "LENS12" gives "DESIGN_FHA [12]".
                if (int.TryParse(lnam.Substring(lnam.Length - 2), out int res))
                {
                    string name = ldnam;
                    if (ldnam.Length > 20)
                    {
                        // Length - 20 + 2 is Length - 18, so ".." plus the last 18 characters
                        // makes 20 characters in all.
                        name = String.Format("..{0}", ldnam.Substring(ldnam.Length - 20 + 2));
                    }
                    return string.Format("{0} [{1}]", name, lnam.Substring(lnam.Length - 2));
                }
                else
                {
                    return ldnam;
                }
            }
            else
            {
                return ldnam;
            }
        }

        private void SaveExportAndShowOrder()
        {
            Cursor = Cursors.WaitCursor;
            //Export to OMA XML
            BuildExportXMLFile(out string xmlFile);
            // A clone is made so that making the background transparent does not change the
            // measure control's own frame image.
            using (var frameImage = measure.FrameImage.Clone() as Bitmap)
            {
                frameImage.MakeTransparent(imagePictureBox.BackColor);
                // Box positions and sizes that are null go into the report as 0 through
                // GetValueOrDefault. A new copy of the frame image is passed, so the report has a
                // bitmap that outlives this using block.
                Reports.CreateOrder(lnam, ldnam, customLNAM, customLCAT, ftyp.GetValueOrDefault(), material, sph, cyl, ax, add, prvm, prva, crib,
                    mbase, ptok, ocr, _ltlvl, _ltdia, new SideData<double?>(rightIPD, leftIPD), new SideData<double?>(rightSEGHTc, leftSEGHTc), new BoxData(rightHBOXPos.GetValueOrDefault(), rightHBOX.GetValueOrDefault(), leftHBOXPos.GetValueOrDefault(), leftHBOX.GetValueOrDefault()),
                    new BoxData(rightVBOXPos.GetValueOrDefault(), rightVBOX.GetValueOrDefault(), leftVBOXPos.GetValueOrDefault(), leftVBOX.GetValueOrDefault()), new SideData<double?>(rightFED, leftFED), dbl, panto, ztilt, bvd, rvd, _hardCoating,
                    _antiReflex, _colors, _photoChromatic, _polarized, _others1, _others2, _description, custName, jobNum, uniqueMeasureID, new Bitmap(frameImage), out string orderReportFile);
                Cursor = Cursors.Default;
                using (var form = new OrderForm(orderReportFile, xmlFile, jobNum))
                {
                    // The order form is modal, so this method returns only after it closes.
                    // Activate then brings the measure form back to the front.
                    form.ShowDialog(this);
                }
                Activate();
            }
        }

        private void DrawFrameTrace()
        {
            // Without trace data no trace image is drawn, and the measure control keeps whatever
            // FrameTraceImage it already has.
            if (!string.IsNullOrEmpty(traceData))
            {
                using (var frameShape = new CoreLib.FrameShape { BackColor = Color.Black })
                {
                    var omaW = new CoreLib.VCA.OMAWriter { Values = traceData };
                    frameShape.Radius = omaW.R;
                    // The smaller of the two pixel-per-size ratios is used so that the whole frame
                    // fits in the right box. Example: a box 200 wide and 150 high with HBOX 50 and
                    // VBOX 30 gives min(150/30, 200/50) = 4.
                    frameShape.Scale = Math.Min(measure.RightBoxSize.Height / measure.RightVBOX, measure.RightBoxSize.Width / measure.RightHBOX);
                    using (var traceImage = new Bitmap(measure.RightBoxSize.Width, measure.RightBoxSize.Height, PixelFormat.Format24bppRgb))
                    {
                        using (var graph = Graphics.FromImage(traceImage))
                        {
                            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graph.SmoothingMode = SmoothingMode.HighQuality;
                            // The shape is drawn on black and stretched to fill the bitmap. Black
                            // then becomes transparent, so only the trace lines lie over the
                            // measurement image.
                            graph.DrawImage(frameShape.UnscaledImage, 0, 0, traceImage.Width, traceImage.Height);
                            traceImage.MakeTransparent(Color.Black);
                            // A copy is stored because traceImage is disposed when this using
                            // block ends.
                            measure.FrameTraceImage = new Bitmap(traceImage);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
