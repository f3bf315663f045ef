/*
 * Event handlers for the measurement form's toolbar, panels and measure callbacks, sharing the
 * partial class's state such as measure, jobNum, rxForm, the cached Z-tilt image and the changed,
 * saved and newMeasurement flags. The Z-tilt handler gets a photo from the mobile picker, a
 * capture device or the cache, then has AngleForm measure the angle. The Rx handler builds one
 * RxForm and prefills it from stored values. The order handler chooses between saving a new
 * record, overwriting, or saving under the next job number, and then exports. OnChanged and
 * OnValuesFormChanged copy measure results into labels and fields and rebuild the warning list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using RalroNo.Properties;

using Core;
using CoreLib.Dialogs;
using CoreLib.Measurement;
using CoreLib.Types;
using CoreLib.Video;

namespace RalroNo
{
    public partial class MeasureForm : Form
    {
        /// <summary>
        /// With no cached Z-tilt image, a photo comes from MobileForm in Mobile working mode, or
        /// otherwise from CaptureForm, and only when at least one capture device exists. With a
        /// cached image, a copy is used instead. If a dialog is cancelled or no device is found,
        /// clonedZTiltImage stays null and nothing else happens.
        /// </summary>
        private void ZTiltButton_Click(object sender, EventArgs e)
        {
            Bitmap clonedZTiltImage = null;

            if (ztiltImage == null)
            {
                if (Config.WorkingMode == WorkingModeEnum.Mobile)
                {
                    using (MobileForm mobileForm = new MobileForm(MeasureTypeEnum.ZTilt))
                    {
                        if (mobileForm.ShowDialog(this) == DialogResult.OK)
                        {
                            clonedZTiltImage = mobileForm.SelectedImage;
                            // Only the mobile path sets ztiltImageTag; the capture path leaves any
                            // earlier tag as it is.
                            ztiltImageTag = mobileForm.ImageTagInfo;
                        }
                    }
                }
                else
                {
                    if (DsDevices.NumberOfVideoCaptureDevices > 0)
                    {
                        using (CaptureForm captureForm = new CaptureForm(AngleTypeEnum.ZTilt, true, false))
                        {
                            if (captureForm.ShowDialog(this) == DialogResult.OK)
                            {
                                // The clone keeps the bitmap usable after captureForm is disposed
                                // at the end of the using block.
                                clonedZTiltImage = captureForm.Image.Clone() as Bitmap;
                            }
                        }
                    }
                }
            }
            else
            {
                // A separate copy is made so that disposing clonedZTiltImage at the end cannot
                // dispose the cached ztiltImage.
                clonedZTiltImage = new Bitmap(ztiltImage);
            }

            if (clonedZTiltImage != null)
            {
                // AngleForm gets its own bitmap copy, plus the current measure.ZTilt and the
                // shared markers. Retake requests raised by the dialog are routed to OnRetake.
                using (AngleForm angleForm = new AngleForm(new Bitmap(clonedZTiltImage), AngleTypeEnum.ZTilt, measure.ZTilt, markers, true))
                {
                    angleForm.RetakeEvent += OnRetake;

                    if (angleForm.ShowDialog(this) == DialogResult.OK)
                    {
                        double zTilt = angleForm.Angle;

                        measure.ZTilt = zTilt;
                        // The angle is shown unrounded, so 3.25 is displayed as "3.25°".
                        ztiltLabel.Text = string.Format("{0}°", zTilt);
                        // The old cached image is released before it is replaced. The new cache is
                        // copied from clonedZTiltImage because that bitmap is disposed right
                        // after.
                        ztiltImage?.Dispose();
                        ztiltImage = new Bitmap(clonedZTiltImage);
                    }
                }

                clonedZTiltImage?.Dispose();
            }
        }

        /// <summary>
        /// A measurement that was neither loaded from the database nor changed needs the user's
        /// confirmation, and answering No stops here. Otherwise the selection, values, panto and
        /// Z-tilt controls are enabled and the three radio buttons are unchecked.
        /// </summary>
        private void RxButton_Click(object sender, EventArgs e)
        {
            if (!fromDatabase && !changed)
            {
                if (MessageDlg.Show(Resources.MsgQuestionNoChangesMade, Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            }

            fedSelRadioButton.Enabled = true;
            eyeRightSelRadioButton.Enabled = true;
            eyeLeftSelRadioButton.Enabled = true;
            valuesButton.Enabled = true;
            pantoButton.Enabled = true;
            ztiltButton.Enabled = true;

            eyeRightSelRadioButton.Checked = false;
            fedSelRadioButton.Checked = false;
            eyeLeftSelRadioButton.Checked = false;

            // rxForm is created only once. Later clicks show the same instance with whatever it
            // already holds, and database values are copied in only at creation.
            if (rxForm == null)
            {
                rxForm = new RxForm();
                rxForm.RxCalculate += OnRxCalculate;
                rxForm.SaveMeasure += OnSaveMeasure;

                // Each Right/Left value is copied only when both the pair and that side have a
                // value. For example, sph = (Right -1.25, Left null) sets RightSPH alone, and
                // RxForm's default stays for the left side.
                if (fromDatabase)
                {
                    if (sph.HasValue)
                    {
                        if (sph.Value.Right.HasValue)
                            rxForm.RightSPH = (double)sph.Value.Right;

                        if (sph.Value.Left.HasValue)
                            rxForm.LeftSPH = (double)sph.Value.Left;
                    }

                    if (cyl.HasValue)
                    {
                        if (cyl.Value.Right.HasValue)
                            rxForm.RightCYL = (double)cyl.Value.Right;

                        if (cyl.Value.Left.HasValue)
                            rxForm.LeftCYL = (double)cyl.Value.Left;
                    }

                    // Axis, prism angle, diameter and width are cast to int, while the other
                    // numeric values stay double.
                    if (ax.HasValue)
                    {
                        if (ax.Value.Right.HasValue)
                            rxForm.RightAX = (int)ax.Value.Right;

                        if (ax.Value.Left.HasValue)
                            rxForm.LeftAX = (int)ax.Value.Left;
                    }

                    if (add.HasValue)
                    {
                        if (add.Value.Right.HasValue)
                            rxForm.RightADD = (double)add.Value.Right;

                        if (add.Value.Left.HasValue)
                            rxForm.LeftADD = (double)add.Value.Left;
                    }

                    if (prvm.HasValue)
                    {
                        if (prvm.Value.Right.HasValue)
                            rxForm.RightPRVM = (double)prvm.Value.Right;

                        if (prvm.Value.Left.HasValue)
                            rxForm.LeftPRVM = (double)prvm.Value.Left;
                    }

                    if (prva.HasValue)
                    {
                        if (prva.Value.Right.HasValue)
                            rxForm.RightPRVA = (int)prva.Value.Right;

                        if (prva.Value.Left.HasValue)
                            rxForm.LeftPRVA = (int)prva.Value.Left;
                    }

                    // mbase sides are assigned without a cast.
                    if (mbase.HasValue)
                    {
                        if (mbase.Value.Right.HasValue)
                            rxForm.RightMBASE = mbase.Value.Right;

                        if (mbase.Value.Left.HasValue)
                            rxForm.LeftMBASE = mbase.Value.Left;
                    }

                    if (_ltlvl.HasValue)
                    {
                        // Blending levels are stored as numbers and turned back into the enum
                        // through BlendingDataSource.GetEnum.
                        if (_ltlvl.Value.Right.HasValue)
                            rxForm.Right_LTLVL = BlendingDataSource.GetEnum((int)_ltlvl.Value.Right);

                        if (_ltlvl.Value.Left.HasValue)
                            rxForm.Left_LTLVL = BlendingDataSource.GetEnum((int)_ltlvl.Value.Left);
                    }

                    if (_ltdia.HasValue)
                    {
                        if (_ltdia.Value.Right.HasValue)
                            rxForm.Right_LTDIA = (int)_ltdia.Value.Right;

                        if (_ltdia.Value.Left.HasValue)
                            rxForm.Left_LTDIA = (int)_ltdia.Value.Left;
                    }

                    if (_ltframe.HasValue)
                    {
                        if (_ltframe.Value.Right.HasValue)
                            rxForm.Right_LTFRAME = (bool)_ltframe.Value.Right;

                        if (_ltframe.Value.Left.HasValue)
                            rxForm.Left_LTFRAME = (bool)_ltframe.Value.Left;
                    }

                    if (_ltwidth.HasValue)
                    {
                        if (_ltwidth.Value.Right.HasValue)
                            rxForm.Right_LTWIDTH = (int)_ltwidth.Value.Right;

                        if (_ltwidth.Value.Left.HasValue)
                            rxForm.Left_LTWIDTH = (int)_ltwidth.Value.Left;
                    }

                    if (!string.IsNullOrEmpty(ldid))
                        rxForm.ID = ldid;
                    if (!string.IsNullOrEmpty(customLCAT))
                        rxForm.CustomLCAT = customLCAT;
                    if (!string.IsNullOrEmpty(customLNAM))
                        rxForm.CustomLNAM = customLNAM;

                    // Material and the coating, option, description and doctor fields are assigned
                    // even when they are null or empty.
                    rxForm.Material = material;

                    // The stored frame type number is mapped back to its enum by
                    // FrameDataSource.GetEnum.
                    if (ftyp.HasValue)
                        rxForm.FTYP = FrameDataSource.GetEnum((int)ftyp);

                    if (ptok.HasValue)
                        rxForm.PTOK = (bool)ptok;
                    if (ocr.HasValue)
                        rxForm.OCR = (bool)ocr;
                    rxForm.HardCoating = _hardCoating;
                    rxForm.AntiReflex = _antiReflex;
                    rxForm.Colors = _colors;
                    rxForm.PhotoChromatic = _photoChromatic;
                    rxForm.Polarized = _polarized;
                    rxForm.Others1 = _others1;
                    rxForm.Others2 = _others2;
                    rxForm.Description = _description;
                    rxForm.Doctor = _doctor;
                }
            }

            // The job number is refreshed on every click, so a reused form always sees the current
            // jobNum.
            rxForm.CurrentJob = jobNum;
            rxForm.ShowDialog(this);
            // The form is maximized again once the modal RxForm closes.
            WindowState = FormWindowState.Maximized;
        }

        private void ViewReportButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The report path is the job number padded to eight digits with a .PDF extension in
            // DesignerOutputPath, so jobNum 1234 gives "00001234.PDF".
            string fileName = Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.PDF", jobNum));

            if (File.Exists(fileName))
            {
                using (ViewerForm viewerForm = new ViewerForm())
                {
                    viewerForm.FileName = fileName;
                    viewerForm.ShowDialog(this);
                }
            }
            else
            {
                MessageDlg.Show(Resources.MsgErrorReportNotFound, Resources.MsgError, MessageBoxButtons.OK);
            }

            // The default cursor comes back whether the viewer was shown or the not-found message
            // appeared.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// There are three cases. A new measurement first asks for a client. An existing one with
        /// unsaved edits asks whether to overwrite. An existing one with nothing pending just
        /// exports.
        /// </summary>
        private void OrderButton_Click(object sender, EventArgs e)
        {
            if (newMeasurement)
            {
                using (NewMeasForm form = new NewMeasForm())
                {
                    // The dialog is shown without an owner, unlike the other dialogs here.
                    form.ShowDialog();

                    if (form.DialogResult == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;

                        custID = form.Client.ClientID;
                        client = form.Client;
                        // The display name is built as "LastName, FirstName".
                        custName = string.Format("{0}, {1}", form.Client.LastName, form.Client.FirstName);

                        // The client fields are set before SaveMeasure(false), so the new record
                        // is stored with this client.
                        // The flags are cleared after a stored save, so later clicks take the
                        // existing-measurement branch.
                        if (SaveMeasure(false))
                        {
                            newMeasurement = false;
                            saved = true;
                            changed = false;
                        }

                        Cursor = Cursors.WaitCursor;
                        // The export runs even when SaveMeasure returned false; only the flags
                        // depend on the result.
                        SaveExportAndShowOrder();
                        Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                // The overwrite prompt appears only when there are edits or nothing has been saved
                // yet. Cancel matches no case, so nothing is saved and the flags stay as they
                // were.
                if (changed || !saved)
                {
                    DialogResult result = MessageDlg.Show(Resources.MsgQuestionOverriteMeasure, Resources.MsgQuestion, MessageBoxButtons.YesNoCancel);

                    switch (result)
                    {
                        case DialogResult.Yes:
                            Cursor = Cursors.WaitCursor;
                            // Yes keeps the current jobNum and passes true to SaveMeasure.
                            bool stored = SaveMeasure(true);
                            SaveExportAndShowOrder();
                            if (stored)
                            {
                                saved = true;
                                changed = false;
                            }
                            // The order button is re-enabled on both the Yes and No paths, whether
                            // or not the save succeeded.
                            orderButton.Enabled = true;
                            Cursor = Cursors.Default;
                            break;

                        case DialogResult.No:
                            Cursor = Cursors.WaitCursor;
                            using (Job job = new Job())
                            {
                                // No moves to the job number after Job.JobNum: if that reports
                                // 500, the measure is saved as 501. The Job object is disposed
                                // right after it is read.
                                jobNum = job.JobNum + 1;
                            }
                            // The copy under the new job number is saved with false, as in the
                            // new-measurement branch.
                            bool storedAsNew = SaveMeasure(false);
                            SaveExportAndShowOrder();
                            if (storedAsNew)
                            {
                                saved = true;
                                changed = false;
                            }
                            orderButton.Enabled = true;
                            Cursor = Cursors.Default;
                            break;
                    }
                }
                else
                {
                    Cursor = Cursors.WaitCursor;
                    SaveExportAndShowOrder();
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The two panels swap both visibility and z-order, so only one is shown in front at a
        /// time.
        /// </summary>
        private void PrevButton_Click(object sender, EventArgs e)
        {
            measurePanel.Visible = true;
            measurePanel.BringToFront();
            rxPanel.Visible = false;
            rxPanel.SendToBack();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            measurePanel.Visible = false;
            measurePanel.SendToBack();
            rxPanel.Visible = true;
            rxPanel.BringToFront();
        }

        /// <summary>
        /// The slider value is scaled down by 100, so 75 becomes 0.75. The update is skipped while
        /// measure is null.
        /// </summary>
        private void TransSlider_ValueChanged(object sender, EventArgs e)
        {
            if (measure != null)
                measure.TransparencyMap = transpSlider.Value / 100f;
        }

        /// <summary>
        /// Values are rounded to one decimal when Config.Decimals is set and to none otherwise.
        /// Math.Round uses round-half-to-even, so 31.46 shows as "31.5 mm" or "31 mm", and 30.5
        /// with no decimals shows as "30 mm". MFH is shown unrounded.
        /// </summary>
        private void OnChanged(object sender, MeasureEventArgs e)
        {
            int dp = Config.Decimals ? 1 : 0;

            rightIPDLabel.Text = string.Format("{0} mm", Math.Round(e.RightIPDc, dp));
            leftIPDLabel.Text = string.Format("{0} mm", Math.Round(e.LeftIPDc, dp));
            ipdtLabel.Text = string.Format("{0} mm", Math.Round(e.TotalIPD, dp));
            rightSEGHTLabel.Text = string.Format("{0} mm", Math.Round(e.RightSEGHTc, dp));
            leftSEGHTLabel.Text = string.Format("{0} mm", Math.Round(e.LeftSEGHTc, dp));
            rightClearanceLabel.Text = string.Format("{0} mm", Math.Round(e.RightCLEARANCE, dp));
            leftClearanceLabel.Text = string.Format("{0} mm", Math.Round(e.LeftCLEARANCE, dp));
            rightHBOXLabel.Text = string.Format("{0} mm", Math.Round(e.RightHBOX, dp));
            leftHBOXLabel.Text = string.Format("{0} mm", Math.Round(e.LeftHBOX, dp));
            rightVBOXLabel.Text = string.Format("{0} mm", Math.Round(e.RightVBOX, dp));
            leftVBOXLabel.Text = string.Format("{0} mm", Math.Round(e.LeftVBOX, dp));
            rightFEDLabel.Text = string.Format("{0} mm", Math.Round(e.RightFED, dp));
            leftFEDLabel.Text = string.Format("{0} mm", Math.Round(e.LeftFED, dp));
            dblLabel.Text = string.Format("{0} mm", Math.Round(e.DBL, dp));
            mfhLabel.Text = string.Format("{0} mm", e.MFH);

            // changed only ever moves to true here, so a later event with Changed false cannot
            // clear unsaved edits.
            if (!changed)
                changed = e.Changed;

            DrawFrameTrace();

            double clearanceMin = Config.ClearanceMin;
            // The list is rebuilt on every event, so a warning that no longer applies disappears.
            warningList.Clear();

            // Clearance warns at or below the minimum. With ClearanceMin 2, a right clearance of
            // exactly 2.0 adds a warning. The threshold is inserted into the warning text, and a
            // warning whose text is null or empty is skipped.
            if (e.RightCLEARANCE <= clearanceMin || e.LeftCLEARANCE <= clearanceMin) // Solo se ejecuta si hay advertencia de CLEARANCE
            {
                string warningText = Warnings.GetTextWarning(WarningEnum.Clearance);
                if (!string.IsNullOrEmpty(warningText))
                    warningList.Add(new GenericData<WarningEnum> { ID = WarningEnum.Clearance, Text = string.Format(warningText, clearanceMin) });
            }

            // The difference uses RightIPD and LeftIPD, not the displayed RightIPDc and LeftIPDc.
            // With 32.0 and 30.5 and DeltaIPD 1, the gap of 1.5 is strictly greater than 1 and
            // adds a warning.
            if (Math.Abs(e.RightIPD - e.LeftIPD) > Config.DeltaIPD) // Solo se ejecuta si hay advertencia de DeltaIPD
            {
                string warningText = Warnings.GetTextWarning(WarningEnum.IPD);
                if (!string.IsNullOrEmpty(warningText))
                    warningList.Add(new GenericData<WarningEnum> { ID = WarningEnum.IPD, Text = string.Format(warningText, Config.DeltaIPD) });
            }

            if (Math.Abs(e.RightSEGHT - e.LeftSEGHT) > Config.DeltaSEGHT) // Solo se ejecuta si hay advertencia de DeltaSEGHT
            {
                string warningText = Warnings.GetTextWarning(WarningEnum.SEGHT);
                if (!string.IsNullOrEmpty(warningText))
                    warningList.Add(new GenericData<WarningEnum> { ID = WarningEnum.SEGHT, Text = string.Format(warningText, Config.DeltaSEGHT) });
            }

            // DeltaCenter is compared directly with no Math.Abs, so only values above the limit
            // count.
            if (e.DeltaCenter > Config.DeltaFrameCenter) // Solo se ejecuta si hay advertencia de DeltaFrameCenter
            {
                string warningText = Warnings.GetTextWarning(WarningEnum.FrameCenter);
                if (!string.IsNullOrEmpty(warningText))
                    warningList.Add(new GenericData<WarningEnum> { ID = WarningEnum.FrameCenter, Text = string.Format(warningText, Config.DeltaFrameCenter) });
            }

            // The warnings button is enabled only while at least one warning was added.
            warningsButton.Enabled = warningList.Count > 0;
        }

        /// <summary>
        /// Each value is written three times, to the measure object, to the form's field and to its
        /// label, and the label shows it unrounded.
        /// </summary>
        private void OnValuesFormChanged(object sender, ValuesFormEventArgs e)
        {
            measure.Bvd = e.Bvd;
            bvd = e.Bvd;
            bvdLabel.Text = string.Format("{0} mm", e.Bvd);

            measure.Rvd = e.Rvd;
            rvd = e.Rvd;
            rvdLabel.Text = string.Format("{0} mm", e.Rvd);

            measure.Panto = e.Panto;
            panto = e.Panto;
            pantoLabel.Text = string.Format("{0}°", e.Panto);

            measure.ZTilt = e.ZTilt;
            ztilt = e.ZTilt;
            ztiltLabel.Text = string.Format("{0}°", e.ZTilt);

            // A null PantoImage leaves the previous pantoImage in place; otherwise a fresh copy of
            // the given bitmap is stored.
            if (e.PantoImage != null)
                pantoImage = new Bitmap(e.PantoImage);
        }
    }
}
