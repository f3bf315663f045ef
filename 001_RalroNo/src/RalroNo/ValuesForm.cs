/*
 * Edits four numeric values, Bvd, Rvd, Panto and ZTilt, through spinners. Each change is reported
 * through ValuesChanged with one shared ValuesFormEventArgs instance, so subscribers always see
 * the latest value of every field. Panto and ZTilt can also be measured from an image. The image
 * is a copy of a stored PantoImage or ZTiltImage, or a new one from MobileForm in mobile mode or
 * from CaptureForm when a video device exists. It is handed to AngleForm along with the markers,
 * and an accepted angle updates the args, the spinner and the label. A retake requested from
 * AngleForm runs through Menu.RetakeAngle, which may replace the stored image and spinner value.
 */
using CoreLib;
using CoreLib.VCA;
using CoreLib.Video;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// VALUES FORM.
    /// </summary>
    public partial class ValuesForm : Form
    {
        #region Events
        /// <summary>
        /// VALUES CHANGED.
        /// </summary>
        public event EventHandler<ValuesFormEventArgs> ValuesChanged;

        /// <summary>
        /// ON VALUES CHANGED.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnValuesChanged(ValuesFormEventArgs e)
        {
            // With no subscribers nothing is raised.
            ValuesChanged?.Invoke(this, e);
        }
        #endregion

        #region Variables
        /// <summary>
        /// MARKERS.
        /// </summary>
        Point[] markers;

        /// <summary>
        /// EVENT ARGS.
        /// </summary>
        ValuesFormEventArgs eventArgs;
        #endregion

        #region Properties
        /// <summary>
        /// BVD.
        /// </summary>
        public double Bvd
        {
            // This is write-only; the value is written to the args before the spinner so both
            // agree. Callers read Bvd back from the event args.
            set
            {
                eventArgs.Bvd = value;
                bvdSpinner.Position = value;
            }
        }

        /// <summary>
        /// RVD.
        /// </summary>
        public double Rvd
        {
            set
            {
                eventArgs.Rvd = value;
                rvdSpinner.Position = value;
            }
        }

        /// <summary>
        /// PANTO.
        /// </summary>
        public double Panto
        {
            // The value is read from the spinner, so it reflects manual edits as well as measured
            // angles.
            get
            {
                return pantoSpinner.Position;
            }
            set
            {
                eventArgs.Panto = value;
                pantoSpinner.Position = value;
            }
        }

        /// <summary>
        /// ZTILT.
        /// </summary>
        public double ZTilt
        {
            get
            {
                return ztiltSpinner.Position;
            }
            set
            {
                eventArgs.ZTilt = value;
                ztiltSpinner.Position = value;
            }
        }

        /// <summary>
        /// PANTO IMAGE.
        /// </summary>
        public Bitmap PantoImage { get; set; }

        /// <summary>
        /// ZTILT IMAGE.
        /// </summary>
        public Bitmap ZTiltImage { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Values Form Constructor.
        /// </summary>
        public ValuesForm(Point[] markers)
        {
            InitializeComponent();

            this.markers = markers;

            eventArgs = new ValuesFormEventArgs();

            // These limits run after InitializeComponent, so they override the designer ranges:
            // Bvd's maximum drops from 100 to 30, and Panto's and ZTilt's from 40 to 30.
            bvdSpinner.Minimum = 0;
            bvdSpinner.Maximum = 30;

            pantoSpinner.Minimum = 0;
            pantoSpinner.Maximum = 30;

            ztiltSpinner.Minimum = 0;
            ztiltSpinner.Maximum = 30;
        }
        #endregion

        #region Events Handlers
        /// <summary>
        /// FORM LOAD.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// BVD VALUE CHANGED.
        /// </summary>
        private void BvdSpinner_ValueChanged(object sender, EventArgs e)
        {
            eventArgs.Bvd = bvdSpinner.Position;
            OnValuesChanged(eventArgs);
        }

        /// <summary>
        /// RVD VALUE CHANGED.
        /// </summary>
        private void RvdSpinner_ValueChanged(object sender, EventArgs e)
        {
            eventArgs.Rvd = rvdSpinner.Position;
            OnValuesChanged(eventArgs);
        }

        /// <summary>
        /// PANTO VALUE CHANGED.
        /// </summary>
        private void PantoSpinner_ValueChanged(object sender, EventArgs e)
        {
            eventArgs.Panto = Convert.ToInt32(pantoSpinner.Position);
            OnValuesChanged(eventArgs);
        }

        /// <summary>
        /// ZTILT VALUE CHANGED.
        /// </summary>
        private void ZtiltSpinner_ValueChanged(object sender, EventArgs e)
        {
            eventArgs.ZTilt = Convert.ToInt32(ztiltSpinner.Position);
            OnValuesChanged(eventArgs);
        }

        /// <summary>
        /// MEASURE PANTO BUTTON CLICK.
        /// </summary>
        private void MeasurePantoButton_Click(object sender, EventArgs e)
        {
            // The image stays null if the user cancels, or if no capture device exists in desktop
            // mode; in that case no AngleForm is shown.
            Bitmap image = null;

            if (PantoImage == null)
            {
                if (Config.WorkingMode == WorkingModeEnum.Mobile)
                {
                    ImageTag imageTag = null;

                    using (MobileForm form = new MobileForm(MeasureTypeEnum.Panto))
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            image = form.SelectedImage;
                            imageTag = form.ImageTagInfo;
                        }
                    }

                    // The tag is only set when the mobile dialog returned OK; its index and image
                    // files are then removed from disk.
                    if (imageTag != null)
                    {
                        Utils.DeleteIfExists(imageTag.IndexFileName);
                        Utils.DeleteIfExists(imageTag.ImageFileName);
                    }
                }
                else
                {
                    // Without a video capture device the button does nothing in desktop mode.
                    if (DsDevices.NumberOfVideoCaptureDevices > 0)
                    {
                        using (CaptureForm form = new CaptureForm(AngleTypeEnum.Panto, true, false))
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                // The clone makes the kept bitmap a separate object from the
                                // capture form's own Image.
                                image = form.Image.Clone() as Bitmap;
                            }
                        }
                    }
                }
            }
            else
            {
                image = new Bitmap(PantoImage);
            }

            if (image != null)
            {
                // The current spinner value is passed in as the starting angle, and AngleForm
                // receives its own clone of the working image.
                using (AngleForm form = new AngleForm(image.Clone() as Bitmap, AngleTypeEnum.Panto, pantoSpinner.Position, markers, true))
                {
                    // A retake from inside AngleForm is handled by OnRetake, which may replace
                    // PantoImage and the spinner value.
                    form.RetakeEvent += OnRetake;

                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        double angle = form.Angle;

                        eventArgs.Panto = angle;
                        // The args take the stored image, not the measured working copy, which is
                        // disposed below.
                        eventArgs.PantoImage = PantoImage;

                        pantoSpinner.Position = angle;
                        // For example, an angle of 12.5 is shown as 12.5°, formatted with the
                        // current culture.
                        pantoLabel.Text = string.Format("{0}°", angle);

                        OnValuesChanged(eventArgs);
                    }
                }

                // Only the local working copy is disposed here; PantoImage is kept.
                image?.Dispose();
            }

            // The measure buttons carry no DialogResult (Mono closes a modal form as soon as one is
            // set); None keeps the dialog open after a measurement.
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// MEASURE ZTILT BUTTON CLICK.
        /// </summary>
        private void MeasureZTiltButton_Click(object sender, EventArgs e)
        {
            // This mirrors MeasurePantoButton_Click using the ZTilt types, image, spinner and
            // label, so a change to one handler usually belongs in both.
            Bitmap image = null;

            if (ZTiltImage == null)
            {
                if (Config.WorkingMode == WorkingModeEnum.Mobile)
                {
                    ImageTag imageTag = null;

                    using (MobileForm form = new MobileForm(MeasureTypeEnum.ZTilt))
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            image = form.SelectedImage;
                            imageTag = form.ImageTagInfo;
                        }
                    }

                    if (imageTag != null)
                    {
                        Utils.DeleteIfExists(imageTag.IndexFileName);
                        Utils.DeleteIfExists(imageTag.ImageFileName);
                    }
                }
                else
                {
                    if (DsDevices.NumberOfVideoCaptureDevices > 0)
                    {
                        using (CaptureForm form = new CaptureForm(AngleTypeEnum.ZTilt, true, false))
                        {
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {
                                image = form.Image.Clone() as Bitmap;
                            }
                        }
                    }
                }
            }
            else
            {
                image = new Bitmap(ZTiltImage);
            }

            if (image != null)
            {
                using (AngleForm form = new AngleForm(image.Clone() as Bitmap, AngleTypeEnum.ZTilt, ztiltSpinner.Position, markers, true))
                {
                    form.RetakeEvent += OnRetake;

                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        double angle = form.Angle;

                        eventArgs.ZTilt = angle;
                        // As with Panto, the args receive the stored image rather than the
                        // disposed working copy.
                        eventArgs.ZTiltImage = ZTiltImage;

                        ztiltSpinner.Position = angle;
                        ztiltLabel.Text = string.Format("{0}°", angle);

                        OnValuesChanged(eventArgs);
                    }
                }

                image?.Dispose();
            }

            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// OK BUTTON CLICK.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // In the designer the OK button has DialogResult Cancel and is also the form's
            // CancelButton, so the dialog returns Cancel. The values have already been delivered
            // through ValuesChanged.
            Close();
        }

        /// <summary>
        /// ON RETAKE.
        /// </summary>
        private void OnRetake(object sender, RetakeEventArgs e)
        {
            // A fresh Menu receives the markers from the retake event and both current images, so
            // RetakeAngle works from the form's present state.
            Menu menu = new Menu();
            menu.DetectedMarkers = e.Markers;
            menu.PantoImage = PantoImage;
            menu.ZTiltImage = ZTiltImage;
            menu.RetakeAngle(e.AngleType);

            // Only the retaken angle's image and spinner are replaced; any other type leaves both
            // unchanged.
            switch (e.AngleType)
            {
                case AngleTypeEnum.Panto:
                    // The comparison is by reference: the image is only replaced when Menu swapped
                    // in a different Bitmap object. The new image is copied so the form keeps its
                    // own instance.
                    if (menu.PantoImage != PantoImage)
                    {
                        PantoImage = new Bitmap(menu.PantoImage);
                        eventArgs.PantoImage = PantoImage;
                        pantoSpinner.Position = menu.Panto;
                    }
                    break;
                // ZTilt follows the same rule, updating the ZTilt image, args and spinner only
                // when Menu supplied a different bitmap.
                case AngleTypeEnum.ZTilt:
                    if (menu.ZTiltImage != ZTiltImage)
                    {
                        ZTiltImage = new Bitmap(menu.ZTiltImage);
                        eventArgs.ZTiltImage = ZTiltImage;
                        ztiltSpinner.Position = menu.ZTilt;
                    }
                    break;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// DISPOSE.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// INITIALIZE COMPONENT.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValuesForm));
            okButton = new System.Windows.Forms.Button();
            bvdLabel = new System.Windows.Forms.Label();
            pantoLabel = new System.Windows.Forms.Label();
            ztiltLabel = new System.Windows.Forms.Label();
            measurePantoAngleButton = new System.Windows.Forms.Button();
            measureZTiltAngleButton = new System.Windows.Forms.Button();
            rvdLabel = new System.Windows.Forms.Label();
            rvdSpinner = new Core.Spinner();
            ztiltSpinner = new Core.Spinner();
            pantoSpinner = new Core.Spinner();
            bvdSpinner = new Core.Spinner();
            SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(okButton, "okButton");
            okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            okButton.Image = Properties.Resources.Accept2;
            okButton.Name = "okButton";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OKButton_Click;
            // 
            // bvdLabel
            // 
            resources.ApplyResources(bvdLabel, "bvdLabel");
            bvdLabel.Name = "bvdLabel";
            // 
            // pantoLabel
            // 
            resources.ApplyResources(pantoLabel, "pantoLabel");
            pantoLabel.Name = "pantoLabel";
            // 
            // ztiltLabel
            // 
            resources.ApplyResources(ztiltLabel, "ztiltLabel");
            ztiltLabel.Name = "ztiltLabel";
            // 
            // measurePantoAngleButton
            // 
            resources.ApplyResources(measurePantoAngleButton, "measurePantoAngleButton");
            measurePantoAngleButton.Name = "measurePantoAngleButton";
            measurePantoAngleButton.UseVisualStyleBackColor = true;
            measurePantoAngleButton.Click += MeasurePantoButton_Click;
            // 
            // measureZTiltAngleButton
            // 
            resources.ApplyResources(measureZTiltAngleButton, "measureZTiltAngleButton");
            measureZTiltAngleButton.Name = "measureZTiltAngleButton";
            measureZTiltAngleButton.UseVisualStyleBackColor = true;
            measureZTiltAngleButton.Click += MeasureZTiltButton_Click;
            // 
            // rvdLabel
            // 
            resources.ApplyResources(rvdLabel, "rvdLabel");
            rvdLabel.Name = "rvdLabel";
            // 
            // rvdSpinner
            // 
            resources.ApplyResources(rvdSpinner, "rvdSpinner");
            rvdSpinner.AllowEdit = true;
            rvdSpinner.Increment = 0.1D;
            rvdSpinner.Maximum = 100D;
            rvdSpinner.Minimum = 0D;
            rvdSpinner.Name = "rvdSpinner";
            rvdSpinner.Position = 14D;
            rvdSpinner.ValueChanged += RvdSpinner_ValueChanged;
            // 
            // ztiltSpinner
            // 
            resources.ApplyResources(ztiltSpinner, "ztiltSpinner");
            ztiltSpinner.AllowEdit = true;
            ztiltSpinner.Increment = 1D;
            ztiltSpinner.Maximum = 40D;
            ztiltSpinner.Minimum = 0D;
            ztiltSpinner.Name = "ztiltSpinner";
            ztiltSpinner.Position = 0D;
            ztiltSpinner.ValueChanged += ZtiltSpinner_ValueChanged;
            // 
            // pantoSpinner
            // 
            resources.ApplyResources(pantoSpinner, "pantoSpinner");
            pantoSpinner.AllowEdit = true;
            pantoSpinner.Increment = 1D;
            pantoSpinner.Maximum = 40D;
            pantoSpinner.Minimum = 0D;
            pantoSpinner.Name = "pantoSpinner";
            pantoSpinner.Position = 0D;
            pantoSpinner.ValueChanged += PantoSpinner_ValueChanged;
            // 
            // bvdSpinner
            // 
            resources.ApplyResources(bvdSpinner, "bvdSpinner");
            bvdSpinner.AllowEdit = true;
            bvdSpinner.Increment = 0.1D;
            bvdSpinner.Maximum = 100D;
            bvdSpinner.Minimum = 0D;
            bvdSpinner.Name = "bvdSpinner";
            bvdSpinner.Position = 14D;
            bvdSpinner.ValueChanged += BvdSpinner_ValueChanged;
            // 
            // ValuesForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = okButton;
            ControlBox = false;
            Controls.Add(rvdLabel);
            Controls.Add(rvdSpinner);
            Controls.Add(measureZTiltAngleButton);
            Controls.Add(measurePantoAngleButton);
            Controls.Add(ztiltLabel);
            Controls.Add(ztiltSpinner);
            Controls.Add(pantoLabel);
            Controls.Add(pantoSpinner);
            Controls.Add(bvdLabel);
            Controls.Add(bvdSpinner);
            Controls.Add(okButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ValuesForm";
            ShowInTaskbar = false;
            Load += Form_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private Core.Spinner bvdSpinner;
        private System.Windows.Forms.Label bvdLabel;
        private System.Windows.Forms.Label pantoLabel;
        private Core.Spinner pantoSpinner;
        private System.Windows.Forms.Label ztiltLabel;
        private Core.Spinner ztiltSpinner;
        private System.Windows.Forms.Button measurePantoAngleButton;
        private System.Windows.Forms.Button measureZTiltAngleButton;
        private System.Windows.Forms.Label rvdLabel;
        /// <summary>
        /// rvdSpinner keeps its designer range of 0 to 100 in 0.1 steps, unlike the three spinners
        /// whose maximum the constructor lowers to 30.
        /// </summary>
        private Core.Spinner rvdSpinner;
        #endregion
    }
}
