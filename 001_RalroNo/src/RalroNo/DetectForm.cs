namespace RalroNo
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using DirectShowLib;
	using CoreLib;
	using CoreLib.Controls;
	using CoreLib.Dialogs;
	using CoreLib.Drawing;
	using CoreLib.Recognition;

	public partial class DetectForm : Form
	{
		#region Constants
		private const int GLYPH_AREA_SIZE = 100;
		private const int TARGET_SIZE = 56;
		private const int PEN_WIDTH = 4;
		private const int PEN_WIDTH_NON_DETECTED = 2;
		private const int PEN_WIDTH_DETECTED = 6;
		#endregion Constants

		#region Constants.Binarization
		private const int BINARIZATION_THRESHOLD_VALUE = 80;
		private const bool BINARIZATION_AUTO_THRESHOLD = false;
		private const int BINARIZATION_MAX_THRESHOLD_VALUE = 164;
		private const int BINARIZATION_MARGIN = 32;
		private const int BINARIZATION_ROI = 25;
		#endregion Constants.Binarization

		#region Constants.Aux
		private const double DELTA_ROTATION_MAX_VALUE = 10.0;
		#endregion Constants.Aux

		#region Local variables
		private readonly Bitmap image = null;
		private Detect detect = null;
		private readonly bool symmetryFactor = true;
		private readonly Point[] markers = null;
		private readonly bool manualShoot = false;
		private bool dontExitApp = false;
		#endregion Local variables

		#region Constructor del DetectForm
		public DetectForm(Bitmap image, Point[] markers, bool symmetryFactor = true, bool manualShoot = false)
		{
			InitializeComponent();

			this.image = image;
			this.markers = markers;
			this.symmetryFactor = symmetryFactor;
			this.manualShoot = manualShoot;

			// Tamaño mínimo
			this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;

			// Inicialización de variables
			toolStrip.Renderer = new CustomRenderer();
			// Same screen width rule as the capture form: below 1440 the buttons shrink to
			// TARGET_SIZE.
			if (this.Width < 1440)
			{
				// Se ajusta el tamaño de los botones de la barra de herramientas
				foreach (var item in this.toolStrip.Items)
				{
					if (item is ToolStripRadioButton)
					{
						(item as ToolStripRadioButton).Size = new Size(TARGET_SIZE, TARGET_SIZE);
					}
					else if (item is ToolStripButton)
					{
						(item as ToolStripButton).Size = new Size(TARGET_SIZE, TARGET_SIZE);
					}
				}
			}
		}
		#endregion Constructor del DetectForm

		#region Eventos de DetectForm
		/// <summary>
		/// Detection starts only once the form is shown, and its Detected event leads to OnDetect.
		/// Movement is restricted and retake is offered in every working mode except Mobile.
		/// </summary>
		private void Form_Shown(object sender, EventArgs e)
		{
			// Se inicia la detección de los marcadores y se cambia el cursor
			detect = new Detect(detectPicture, this.image, this.markers)
			{
				GlyphAreaSize = Config.GlyphAreaSize,
				PenWidth = PEN_WIDTH,
				PenWidthDetected = PEN_WIDTH_DETECTED,
				PenWidthNonDetected = PEN_WIDTH_NON_DETECTED,
				BinarizationThresholdValue = Config.BinarizationThresholdValue,
				BinarizationAutoThreshold = Config.BinarizationAutoThreshold,
				BinarizationMaxThresholdValue = Config.BinarizationMaxThresholdValue,
				BinarizationMargin = Config.BinarizationMargin,
				BinarizationROI = Config.BinarizationROI,
				RestrictMovement = (Config.WorkingMode != WorkingModeEnum.Mobile)
			};
			this.detect.Detected += OnDetect;
			
			retakeButton.Visible = (Config.WorkingMode != WorkingModeEnum.Mobile);
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!this.dontExitApp)
			{
				//Si se cierra la ventana de detección directamente, se cierra la aplicacion
				if (MessageDlg.Show(Properties.Resources.MsgQuestionQuit, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					e.Cancel = false;
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		private void Form_FormClosed(object sender, FormClosedEventArgs e)
		{
			// detect is still null when the form closes before Shown has run.
			this.detect?.Dispose();

			// Closing this form any other way ends the application.
			if (!this.dontExitApp)
			{
				Application.Exit();
			}
		}

		private void Form_Resize(object sender, EventArgs e)
		{
			this.detectPicture.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - this.toolStrip.Height);
		}

		private void RetakeButton_Click(object sender, EventArgs e)
		{
			// Set before Close for the same reason; the main form opens after this one has closed.
			this.dontExitApp = true;
			this.Close();
			//Nos lleva a pantalla principal
			new MainForm().Show();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion Eventos de DetectForm

		#region Miscellaneous

		/// <summary>
		/// Markers detected
		/// </summary>
		private void OnDetect(object sender, EventArgs e)
		{
			// dontExitApp is set before Close so FormClosing asks nothing and FormClosed does not
			// end the application.
			this.dontExitApp = true;
			this.Close();
			this.Finish();
		}

		/// <summary>
		/// Opens the measurement screen
		/// </summary>
		private void Finish()
		{
			//Pasamos a la pantalla principal de mediciones
			Cursor.Current = Cursors.WaitCursor;

			Point[] detectedMarkers = this.detect.DetectedMarkers;//enderezados
			// The angle is taken from the markers as Detect returns them, before RotateTargets is
			// applied.
			double radianAngle = Rotation.CalcRotation(detectedMarkers);
			Point[] detectedMarkersRotated = Rotation.RotateTargets(detectedMarkers);//se le pasa la posicion original de los marcadores pero los devuelve ya rotados, si ya están rotados no hace más rotación porque ya no saca los ángulos.

			// The lower markers are derived from the top pair: their offset is the horizontal
			// marker distance divided by 2.3, so markers at x 100 and 560 give 460 / 2.3 = 200
			// pixels.
			int frameSize = System.Convert.ToInt32((detectedMarkersRotated[1].X - detectedMarkersRotated[0].X) / 2.3);
			// Overwrites in place the array passed to the constructor, which must hold at least
			// four points.
			this.markers[0] = detectedMarkersRotated[0];
			this.markers[1] = detectedMarkersRotated[1];
			this.markers[2] = new Point(detectedMarkersRotated[0].X, detectedMarkersRotated[0].Y + frameSize);
			this.markers[3] = new Point(detectedMarkersRotated[1].X, detectedMarkersRotated[1].Y + frameSize);

			// The center uses the unrotated markers with integer averaging, so (100,300) and
			// (560,320) give (330,310); the image is turned around it by the negative of the
			// marker angle.
			Point center = new Point((detectedMarkers[0].X + detectedMarkers[1].X) / 2, (detectedMarkers[0].Y + detectedMarkers[1].Y) / 2);//Punto central entre los dos marcadores
			
			//La imagen rotada se pasa con el centro entre los 2 puntos marcadores en lugar del centro geométrico de la imagen
			Menu menuForm = new Menu
			{
				DetectedMarkers = this.markers,
				CapturedImage = Imaging.RotateImage(this.image, (float)-MathUtility.RadianToDegree(radianAngle), center),
				Misalignment = 0.0,
				AlignmentType = AlignmentDataSource.GetValue((Config.WorkingMode == default(WorkingModeEnum)) ? AlignmentEnum.Frankfurt : AlignmentEnum.DBot),
				SymmetryFactor = this.symmetryFactor,
				ManualShoot = this.manualShoot
			};
			// The alignment is Frankfurt for the default working mode and DBot for any other.
			menuForm.ShowMeasure();

			Cursor.Current = Cursors.Default;
		}
		#endregion Miscellaneous
	}
}
