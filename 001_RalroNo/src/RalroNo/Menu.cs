/*
 * Drives the measuring workflow around a set of detected markers and a captured image. It can
 * straighten the image and ask the user to align its center, and outside mobile mode it captures
 * Panto and ZTilt images from a video device. It then opens the measurement screen with everything
 * gathered. The public properties are the shared state each step reads and replaces, so callers
 * set DetectedMarkers and CapturedImage before calling ShowMeasure or RetakeAngle, which later
 * swaps one angle image and its value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Drawing;
using CoreLib.Video;

namespace RalroNo
{
    public sealed class Menu
    {
        #region Public Properties

        /// <summary>
        /// AlignCenter reads indices 0 and 1 and overwrites indices 0 to 3 in place, so the array
        /// needs at least four entries when ManualShoot is set.
        /// </summary>
        public Point[] DetectedMarkers { get; set; }
        public Bitmap CapturedImage { get; set; }
        /// <summary>
        /// Set from AlignCenterForm.CenterPosition only after the user accepts the alignment;
        /// otherwise it keeps its previous value.
        /// </summary>
        public double Misalignment { get; set; }
        public int? AlignmentType { get; set; }
        /// <summary>
        /// When true, ShowMeasure runs the rotate-and-align step before anything else.
        /// </summary>
        public bool ManualShoot { get; set; }
        public bool SymmetryFactor { get; set; }

        public ImageTag ImageTag { get; set; }
        /// <summary>
        /// Null after a capture step the user skipped with DialogResult.Ignore; RetakeAngle
        /// replaces it with a copy of the annotated image.
        /// </summary>
        public Bitmap PantoImage { get; set; }
        public Bitmap ZTiltImage { get; set; }
        /// <summary>
        /// Set only by RetakeAngle, from the angle the user confirms in AngleForm.
        /// </summary>
        public double Panto { get; set; }
        public double ZTilt { get; set; }
        #endregion

        #region Public Methods

        public void ShowDetector()
        {
            // Shown modelessly, so this returns as soon as the form opens.
            var detectForm = new DetectForm(CapturedImage, DetectedMarkers, SymmetryFactor, ManualShoot);
            detectForm.Show();
        }
        /// <summary>
        /// A step that is not completed ends the application instead of returning to an earlier
        /// screen, so MeasureForm opens only after every required step succeeded.
        /// </summary>
        public void ShowMeasure()
        {
            var continueMeasuring = true;
            if (ManualShoot)
                continueMeasuring = AlignCenter();
            if (!continueMeasuring)
            {
                // No screen is left open once the alignment is cancelled.
                Application.Exit();
                return;
            }
            // In mobile mode nothing is captured here, so PantoImage and ZTiltImage keep whatever
            // the caller set.
            if (Config.WorkingMode != WorkingModeEnum.Mobile)
            {
                // CapturePanto also returns false when no video capture device exists, so a
                // machine without a camera exits here.
                if (continueMeasuring)
                    if (!CapturePanto())
                    {
                        Application.Exit();
                        return;
                    }

                // Reached only after the Panto step captured an image or was skipped.
                if (continueMeasuring)
                    if(!CaptureZTilt())
                    {
                        Application.Exit();
                        return;
                    }
            }

            if (continueMeasuring)
                new MeasureForm(DetectedMarkers, CapturedImage, Misalignment, AlignmentType, SymmetryFactor, ImageTag, PantoImage, ZTiltImage)
                    .Show();
        }

        /// <summary>
        /// Panto or ZTilt and its image change only when both the capture dialog and the annotation
        /// dialog end with OK; otherwise the earlier values stay.
        /// </summary>
        public void RetakeAngle(AngleTypeEnum angleType)
        {
            #region Initializition
            Bitmap orImage = null;
            // Stays 0 in mobile mode; with a camera it takes the configured Panto or ZTilt value,
            // which is passed to AngleForm.
            double angle = 0.0D;
            #endregion
            #region Camera
            if (angleType == AngleTypeEnum.Panto) //get new panto image
            {
                if (Config.WorkingMode == WorkingModeEnum.Mobile)
                {
                    ImageTag imageTagInfo = null;
                    using (var mobileForm = new MobileForm(MeasureTypeEnum.Panto))
                    {
                        if (mobileForm.ShowDialog() == DialogResult.OK)
                        {
                            orImage = mobileForm.SelectedImage;
                            imageTagInfo = mobileForm.ImageTagInfo;
                        }
                    }

                    // A cancelled dialog leaves imageTagInfo null, so files are deleted only when
                    // the user picked an image.
                    if (imageTagInfo != null)
                    {
                        Utils.DeleteIfExists(imageTagInfo.IndexFileName);
                        Utils.DeleteIfExists(imageTagInfo.ImageFileName);
                    }
                }
                else
                {
                    if (DsDevices.NumberOfVideoCaptureDevices > 0)
                    {
                        using (var pantoCaptureForm = new CaptureForm(AngleTypeEnum.Panto, true, false))
                        {
                            if (pantoCaptureForm.ShowDialog() == DialogResult.OK)
                            {
                                // A copy is taken so orImage does not depend on the capture form,
                                // which is disposed at the end of the using block.
                                orImage = new Bitmap(pantoCaptureForm.Image);
                                angle = Config.Panto;
                            }
                        }
                    }
                }
            }
            else if (angleType == AngleTypeEnum.ZTilt) //get new Ztilt image
            {
                if (Config.WorkingMode == WorkingModeEnum.Mobile)
                {
                    ImageTag imageTagInfo = null;
                    using (var mobileForm = new MobileForm(MeasureTypeEnum.ZTilt))
                    {
                        if (mobileForm.ShowDialog() == DialogResult.OK)
                        {
                            orImage = mobileForm.SelectedImage;
                            imageTagInfo = mobileForm.ImageTagInfo;
                        }
                    }

                    if (imageTagInfo != null)
                    {
                        Utils.DeleteIfExists(imageTagInfo.IndexFileName);
                        Utils.DeleteIfExists(imageTagInfo.ImageFileName);
                    }
                }
                else
                {
                    if (DsDevices.NumberOfVideoCaptureDevices > 0)
                    {
                        using (var zTiltCaptureForm = new CaptureForm(AngleTypeEnum.ZTilt, true, false))
                        {
                            if (zTiltCaptureForm.ShowDialog() == DialogResult.OK)
                            {
                                orImage = new Bitmap(zTiltCaptureForm.Image);
                                angle = Config.ZTilt;
                            }
                        }
                    }
                }
            }
            #endregion
            #region Annotate
            if(orImage != null)
            {
                // The form gets a clone, so orImage stays intact for the copy stored below
                // whatever the form does with its own image.
                using (var angleForm = new AngleForm(orImage.Clone() as Bitmap, angleType, angle, DetectedMarkers, false))
                {
                    if (angleForm.ShowDialog() == DialogResult.OK)
                    {
                        switch (angleType)
                        {
                            case AngleTypeEnum.Panto:
                                PantoImage = new Bitmap(orImage);
                                Panto = angleForm.Angle;
                                break;
                            case AngleTypeEnum.ZTilt:
                                ZTiltImage = new Bitmap(orImage);
                                ZTilt = angleForm.Angle;
                                break;
                        }
                    }
                }

                // Released whether or not the annotation was accepted, since the properties only
                // keep copies.
                orImage?.Dispose();
            }
            #endregion
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true when the user captured an image (OK) or skipped the step (Ignore, leaving
        /// PantoImage null); any other result, or no video capture device, returns false and makes
        /// ShowMeasure exit.
        /// </summary>
        private bool CapturePanto()
        {
            if (DsDevices.NumberOfVideoCaptureDevices > 0)
            {
                using (var pantoCaptureForm = new CaptureForm(AngleTypeEnum.Panto, false, true))
                {
                    switch (pantoCaptureForm.ShowDialog())
                    {
                        case DialogResult.OK:
                            PantoImage = new Bitmap(pantoCaptureForm.Image);
                            return true;

                        case DialogResult.Ignore:
                            PantoImage = null;
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same contract as CapturePanto, applied to ZTiltImage.
        /// </summary>
        private bool CaptureZTilt()
        {
            if (DsDevices.NumberOfVideoCaptureDevices > 0)
            {
                using (var zTiltCaptureForm = new CaptureForm(AngleTypeEnum.ZTilt, false, true))
                {
                    switch (zTiltCaptureForm.ShowDialog())
                    {
                        case DialogResult.OK:
                            ZTiltImage = new Bitmap(zTiltCaptureForm.Image);
                            return true;

                        case DialogResult.Ignore:
                            ZTiltImage = null;
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Rotates markers 0 and 1 and the image by the angle Rotation.CalcRotation derives,
        /// rebuilds markers 2 and 3 below them, then returns whether the user accepted the
        /// AlignCenterForm dialog.
        /// </summary>
        private bool AlignCenter()
        {
            // This is the same array as DetectedMarkers, so the writes below also change markers.
            var markers = DetectedMarkers;

            var rad = Rotation.CalcRotation(markers);
            var rotatedTargets = Rotation.RotateTargets(markers);

            // The offset is the rotated X distance between markers 0 and 1 divided by 2.3 and
            // rounded; for X values 100 and 330 it is 230 / 2.3 = 100.
            var d = Convert.ToInt32((rotatedTargets[1].X - rotatedTargets[0].X) / 2.3);

            DetectedMarkers[0] = rotatedTargets[0];
            DetectedMarkers[1] = rotatedTargets[1];
            // Markers 2 and 3 take the X of markers 0 and 1 and sit d further down, replacing the
            // detected positions.
            DetectedMarkers[2] = new Point(rotatedTargets[0].X, rotatedTargets[0].Y + d);
            DetectedMarkers[3] = new Point(rotatedTargets[1].X, rotatedTargets[1].Y + d);

            // Because markers shares the array, this midpoint uses the rotated positions written
            // above, with integer division.
            var centerP = new Point((markers[0].X + markers[1].X) / 2, (markers[0].Y + markers[1].Y) / 2);

            // The image turns by the negated angle in degrees around that midpoint and is copied
            // into a new Bitmap, so CapturedImage stays usable after the rotated result is
            // disposed.
            using (var clone = Imaging.RotateImage(CapturedImage, (float)-MathUtility.RadianToDegree(rad), centerP))
            {
                CapturedImage = new Bitmap(clone);
            }

            using (var alignCenterForm = new AlignCenterForm(CapturedImage, DetectedMarkers))
            {
                if (alignCenterForm.ShowDialog() == DialogResult.OK)
                {
                    Misalignment = alignCenterForm.CenterPosition;
                    return true;
                }

                return false;
            }
        }

        #endregion
    }
}
