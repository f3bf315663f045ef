namespace RalroNo
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using DirectShowLib;
	using CoreLib;
	using CoreLib.Controls;
	using CoreLib.Dialogs;
	using CoreLib.Video;

	public partial class CaptureForm : Form
	{
		private const int SQUARE_SIZE = 30;
		private const int PEN_SIZE = 2;
		private const float FONT_SIZE = 28F;
		private const int FRAME_DESPL = 110;

		public Bitmap Image { get; private set; }

		private CoreLib.Video.Capture cam = null;
		private IntPtr imgPtr = IntPtr.Zero;
		private List<DeviceInfo> devices = null;
		private AngleTypeEnum angleType = AngleTypeEnum.Panto;
		private bool showMessage = true;
		private bool dontExitApp = true;
		private bool canSkip = false;

		public CaptureForm(AngleTypeEnum angleType, bool dontExitApp = true, bool canSkip = false)
		{
			InitializeComponent();

			// Tamaño mínimo
			this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;

			this.angleType = angleType;
			this.dontExitApp = dontExitApp;
			this.canSkip = canSkip;
			this.toolStrip.Renderer = new CustomRenderer();

			switch (angleType)
			{
				case AngleTypeEnum.ZTilt:
					this.Text = String.Format("{0} - {1} {2}", Utils.GetAppTitle(), Properties.Resources.TitleCapture, Properties.Resources.TitleZTilt);
					break;

				case AngleTypeEnum.Panto:
					this.Text = String.Format("{0} - {1} {2}", Utils.GetAppTitle(), Properties.Resources.TitleCapture, Properties.Resources.TitlePanto);
					break;
			}
			// MinimumSize is already the working area, so this test follows the screen width;
			// below 1440 the 72 pixel buttons shrink to 56.
			if (this.Width < 1440)
			{
				// Se ajusta el tamaño de los botones de la barra de herramientas
				foreach (var item in this.toolStrip.Items)
				{
					if (item is ToolStripRadioButton)
					{
						(item as ToolStripRadioButton).Size = new Size(56, 56); 
					}
					else if (item is ToolStripButton)
					{
						(item as ToolStripButton).Size = new Size(56, 56);
					}
				}
			}
		}

		#region Form event handlers
		private void Form_Load(object sender, EventArgs e)
		{
			// Se obtiene la lista de dispositivos de captura y se empieza la captura de vídeo
			cam = new CoreLib.Video.Capture();
			// This instance only supplies the device list; OpenDevice disposes it and creates the
			// one that is actually used.
			devices = cam.GetDevicesList();
			if (devices != null)
			{
				// The configured rear camera is matched by device path; when it is empty or not
				// found, the first device is used.
				string device = Config.RearCamera;
				int index = 0;
				if (!String.IsNullOrEmpty(device))
				{
					for (var i = 0; i < devices.Count; i++)
					{
						if (device == devices[i].DevicePath)
						{
							index = i;
							break;
						}
					}
				}
				try
				{
					OpenDevice(index);
					this.timer.Enabled = true;
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show(Properties.Resources.MsgErrorNoCaptureDevice, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			this.skipButton.Visible = this.canSkip;
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only when dontExitApp is false is the user asked to quit; answering No cancels the
			// close.
			if (!this.dontExitApp)
			{
				//Si se cierra la ventana de captura directamente, se cierra la aplicacion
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
			this.CloseDevice();
		}

		private void Form_Resize(object sender, EventArgs e)
		{
			// The live picture fills the client area above the toolbar docked at the bottom.
			this.livePicture.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - this.toolStrip.Height);
		}

		private void FlipButton_Click(object sender, EventArgs e)
		{
			// CheckOnClick has already toggled flipButton.Checked when Click runs, so redrawing
			// the overlay picks up the new mirror state.
			this.cam.UpdateVMRBitmap();
		}

		private void CaptureButton_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			// Se liberan los recursos previamente reservados para la imagen.
			if (this.imgPtr != IntPtr.Zero)
			{
				// The buffer from the previous TakePicture call is released with FreeCoTaskMem
				// before a new one is requested, so repeated captures do not keep old frames
				// allocated.
				Marshal.FreeCoTaskMem(this.imgPtr);
				this.imgPtr = IntPtr.Zero;
			}

			// Se captura la imagen y se inicializa el objeto imagen con ella.
			this.imgPtr = this.cam.TakePicture();
			if (this.imgPtr != IntPtr.Zero)
			{
				// The bitmap reads its pixels straight from imgPtr without owning them, so the
				// buffer stays allocated until the bitmap has been cloned.
				using (Bitmap image = new Bitmap(this.cam.Width, this.cam.Height, this.cam.Stride, PixelFormat.Format24bppRgb, this.imgPtr))
				{
					// Rotate180FlipX amounts to a vertical flip only; the left to right order of
					// pixels is unchanged.
					image.RotateFlip(RotateFlipType.Rotate180FlipX);
					CloseDevice();
					this.Image = image.Clone() as Bitmap;
				}
				// Image is a clone, so the buffer is no longer needed.
				Marshal.FreeCoTaskMem(this.imgPtr);
				this.imgPtr = IntPtr.Zero;
			}
			else
			{
				// Nothing was taken: the form stays open with its device for another try.
				Cursor.Current = Cursors.Default;
				return;
			}

			Cursor.Current = Cursors.Default;

			// dontExitApp is set before the dialog result so FormClosing skips the quit question
			// when the modal form ends.
			this.dontExitApp = true;
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}

		/// <summary>
		/// Ignore tells the caller the capture was skipped; Image keeps whatever it held.
		/// </summary>
		private void SkipButton_Click(object sender, EventArgs e)
		{
			this.CloseDevice();
			this.dontExitApp = true;
			this.DialogResult = DialogResult.Ignore;
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			// dontExitApp is left unchanged, so the quit question in FormClosing still applies;
			// when it is asked, the device stays open until the close goes through (FormClosed).
			if (this.dontExitApp)
				this.CloseDevice();
			this.DialogResult = DialogResult.Cancel;
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			// One-shot delay: after the designer interval of 2000 ms the alignment message is
			// hidden, the three capture buttons are enabled and the overlay is redrawn without the
			// message.
			this.timer.Stop();
			this.showMessage = false;
			this.captureButton.Enabled = true;
			this.rightCaptureButton.Enabled = true;
			this.leftCaptureButton.Enabled = true;
			this.cam.UpdateVMRBitmap();
		}

		private void OnVMRBitmapCreated(object sender, VMRBitmapCreatedEventArgs e)
		{
			// Se selecciona un resampleado de alta calidad y un modo de composición de alta velocidad
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			e.Graphics.InterpolationMode = InterpolationMode.High;

			switch (this.angleType)
			{
				case AngleTypeEnum.ZTilt:
					//Mostramos el titulo sobrepuesto a la imagen de vista previa
					Color titleShadowColor = Color.FromArgb(255, 8, 8, 8);
					Font titleFont = new Font(FontFamily.GenericSansSerif, FONT_SIZE);
					string title = Properties.Resources.TitleZTilt;
					Size titleSize = e.Graphics.MeasureString(title, titleFont).ToSize();
					Point titlePos = new Point((e.Size.Width - titleSize.Width) / 2, 0);
					Rectangle titleRect = new Rectangle(titlePos.X, titlePos.Y, titleSize.Width, titleSize.Height);
					// Grows the box by 5 pixels on every side, so a 200x40 title gets a 210x50 box
					// starting 5 pixels up and left.
					titleRect.Inflate(5, 5);
					e.Graphics.FillRectangle(Brushes.Gray, titleRect);
					e.Graphics.DrawRectangle(Pens.Black, titleRect);
					//sombra
					using (Brush shadowBrush = new SolidBrush(titleShadowColor))
						e.Graphics.DrawString(title, titleFont, shadowBrush, titlePos.X + 2, titlePos.Y + 2);
					//texto
					using (Brush textBrush = new SolidBrush(Color.White))
						e.Graphics.DrawString(title, titleFont, textBrush, titlePos);

					//Mostramos el mensaje de alineacion sobrepuesto a la imagen de vista previa si el flag de mostrar esta en true
					if (this.showMessage)
					{
						//Mostramos el mensaje de alineacion sobrepuesto a la imagen de vista previa
						string messageZ = Properties.Resources.MsgAlignZTilt;
						Size sizeZ = e.Graphics.MeasureString(messageZ, titleFont).ToSize();
						// Placed one text height below the top, just under the title.
						Point messagePosZ = new Point((e.Size.Width - sizeZ.Width) / 2, sizeZ.Height);

						//sombra
						using (Brush shadowBrush = new SolidBrush(titleShadowColor))
							e.Graphics.DrawString(messageZ, titleFont, shadowBrush, messagePosZ.X + 2, messagePosZ.Y + 2);
						//texto
						using (Brush textBrush = new SolidBrush(Color.LightSlateGray))
							e.Graphics.DrawString(messageZ, titleFont, textBrush, messagePosZ);
					}

					// Se sitúa el cuadrado que indica por donde hay que poner la foto.
					int topZ = (e.Size.Height - SQUARE_SIZE) / 2;

					//En lugar de pintarlo con Paints lo pintamos con una imagen importada, asi podemos cambiar las medidas de la imagen a placer
					//Cargamos la imagen y comprobamos si hay que darle la vuelta o no.
					using (Bitmap square = new Bitmap(Properties.Resources.FrameContour))
					{
						// The tilt frame is flipped vertically here, while the face contour below
						// is mirrored horizontally.
						if (this.flipButton.Checked)
							square.RotateFlip(RotateFlipType.Rotate180FlipX);

						// Drawn at its native pixel size, so this guide does not scale with the
						// preview.
						e.Graphics.DrawImageUnscaled(square, new Point((e.Size.Width - square.Width) / 2, (e.Size.Height - square.Height) / 2));
					}

					// Se indica cual es el tamaño del cuadrado marcador.
					using (Pen marker = new Pen(Color.Red))
					{
						marker.DashStyle = DashStyle.Solid;
						marker.Width = PEN_SIZE;
						// On a 1280x720 preview the 30 pixel square starts at x (1280-30-2)/2 = 624 and y (720-30)/2 = 345.
						e.Graphics.DrawRectangle(marker, (e.Size.Width - SQUARE_SIZE - PEN_SIZE) / 2, topZ, SQUARE_SIZE, SQUARE_SIZE);
					}
					titleFont.Dispose();
					break;

				case AngleTypeEnum.Panto:
					// Se muestra el título
					Color titlePantoShadowColor = Color.FromArgb(255, 8, 8, 8);
					Font titlePantoFont = new Font(FontFamily.GenericSansSerif, FONT_SIZE);
					string titlePanto = Properties.Resources.TitlePanto;					
					Size titlePantoSize = e.Graphics.MeasureString(titlePanto, titlePantoFont).ToSize();
					Point titlePantoPos = new Point((e.Size.Width - titlePantoSize.Width) / 2, 0);
					Rectangle titlePantoRect = new Rectangle(titlePantoPos.X, titlePantoPos.Y, titlePantoSize.Width, titlePantoSize.Height);
					titlePantoRect.Inflate(5, 5);
					e.Graphics.FillRectangle(Brushes.Gray, titlePantoRect);
					e.Graphics.DrawRectangle(Pens.Black, titlePantoRect);
					//sombra
					using (Brush shadowBrush = new SolidBrush(titlePantoShadowColor))
						e.Graphics.DrawString(titlePanto, titlePantoFont, shadowBrush, titlePantoPos.X + 2, titlePantoPos.Y + 2);
					//texto
					using (Brush textBrush = new SolidBrush(Color.White))
						e.Graphics.DrawString(titlePanto, titlePantoFont, textBrush, titlePantoPos);
					
					// Se muestra el mensaje de alineación
					if (this.showMessage)
					{
						Font messageFont = new Font(FontFamily.GenericSansSerif, FONT_SIZE);
						using (SolidBrush brush = new SolidBrush(Color.LightSlateGray))
						{
							string message = Properties.Resources.MsgAlignPanto;
							Size size = e.Graphics.MeasureString(message, messageFont).ToSize();
							e.Graphics.DrawString(message, messageFont, brush, (e.Size.Width - size.Width) / 2, size.Height);
						}
						messageFont.Dispose();
					}
					titlePantoFont.Dispose();

					//Se sitúa la imagen del rectángulo que indica por dónde hay que poner la pantomografía.
					using (Bitmap square = new Bitmap(Properties.Resources.FaceContour))
					{
						if (this.flipButton.Checked)
							square.RotateFlip(RotateFlipType.RotateNoneFlipX);

						// Scales the contour to the full preview height, keeping its aspect ratio
						// and multiplying before dividing to limit integer truncation; a 400x600
						// contour on a 720 pixel high preview becomes 480 wide and is centered
						// horizontally.
						int scaledWidth = (square.Width * e.Size.Height) / square.Height;
						Rectangle destRect = new Rectangle((e.Size.Width - scaledWidth) / 2, 0, scaledWidth, e.Size.Height);
						Rectangle srcRect = new Rectangle(0, 0, square.Width, square.Height);

						e.Graphics.DrawImage(square, destRect, srcRect, GraphicsUnit.Pixel);
					}
					break;
			}
		}
		#endregion Form event handlers

		#region Miscellaneous
		/// <summary>
		/// Open capture device
		/// </summary>
		private void OpenDevice(int index)
		{
			Cursor.Current = Cursors.WaitCursor;
			//Comprobamos si la cámara actual está iniciada y la cerramos.
			if (this.cam != null)
			{
				this.cam.Dispose();
				this.cam = null;
			}
			//Iniciamos la cámara.
			this.cam = new CoreLib.Video.Capture();
			this.cam.VMRBitmapCreated += this.OnVMRBitmapCreated;
			this.cam.OpenDevice(index, this.livePicture, false, false);
			// Auto focus is set after the defaults are applied, so it is the focus setting left in
			// place.
			this.cam.SetDeviceToDefaultValues();

			//Ponemos el foco de la imagen por defecto
			CameraControlProperties prop = this.cam.CameraFocusProp;
			prop.pCapFlags = CameraControlFlags.Auto;
			this.cam.CameraFocusProp = prop;

			this.timer.Start();
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Close capture device
		/// </summary>
		private void CloseDevice()
		{
			Cursor.Current = Cursors.WaitCursor;

			this.timer.Enabled = false;
			// cam is not set to null, so the same instance can be disposed more than once, for
			// example by a button handler and then by FormClosed.
			this.cam.Dispose();

			Cursor.Current = Cursors.Default;
		}
		#endregion Miscellaneous
	}
}
