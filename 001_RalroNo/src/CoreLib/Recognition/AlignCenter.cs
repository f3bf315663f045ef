using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

using CoreLib.Drawing;

namespace CoreLib.Recognition
{
    public class PositionChangedEventArgs : EventArgs
    {
        public int Position { get; set; }
    }

    /// <summary>
    /// Overlay on a PictureBox: draws the detected anchor markers, a draggable centering grip with
    /// its guide line, and a title, and raises PositionChanged with the grip's offset from the
    /// computed center.
    /// </summary>
    public class AlignCenter : IDisposable
    {
        #region Inner structures
        enum AlignMarker
        {
            CenterLine,
            None
        }

        struct MarkerGrip
        {
            public Rectangle Grip;
            public Point Point;
        };
        #endregion

        #region Constants
        private const int TRIANGLE_SIDE_SIZE = 40;
        private const int MARGIN_VERT = 20;

        // Transparência de formas de interação em %
        private const int DRAWING_TRANSPARENCE = 100;

        // Espessura dos marcadores
        private const float PEN_WIDTH = 2.0f;

        // Para melhorar o contraste entre as alças de interação e o fundo 
        // da imagem, escurecendo levemente as formas desenhadas
        private const int GRIPS_ALPHA = 128;

        private const float FONT_SIZE = 11f;
        #endregion

        #region Private fields
        private readonly PictureBox pictureBox;
        private readonly Bitmap image;
        /// <summary>
        /// Expects at least four points: 0 and 1 are the top pair, 2 and 3 the bottom pair.
        /// </summary>
        private readonly Point[] markers;

        // Flag de identificação de eventos de click
        private bool isClicked = false;
        // Flag de identificação de movimentação das alças de arrasto;
        private bool isMoving = false;

        // Cursor position when left click. 
        // Now used to correct offset between origin and destination point when moving.
        private Point originPoint;

        // Retângulos que descrevem as posições de alças de interação para detecção automática
        private readonly MarkerGrip[] markerGrips;

        // Centro da horizontal para identificação do centro da horizontal vertical
        private int center;
        // Alça de interação para posicionamento do guia de centragem
        private Rectangle centerGrip;

        // Controle de desenho da imagem
        private bool paintBkImg = false;

        // Controle de inicialização das formas de interação
        private bool initialized = false;

        // Ponto de inicio para uma imagem centralizada em um PictureBox
        private Point imageCenter;
        #endregion

        #region Events
        public event EventHandler<PositionChangedEventArgs> PositionChanged;

        protected virtual void OnPositionChanged(PositionChangedEventArgs e)
        {
            PositionChanged?.Invoke(this, e);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Return ordered points array: TopLeft, TopRight, BottomLeft, BottomRight
        /// </summary>
        public Point[] DetectedMarkers
        {
            get
            {
                // Each pair is sorted left to right on its own, so the order holds even when the
                // detector swaps left and right.
                Point[] top = new Point[2];
                Point[] bottom = new Point[2];

                top[0] = markerGrips[0].Point;
                top[1] = markerGrips[1].Point;
                SortPointArray(ref top);

                bottom[0] = markerGrips[2].Point;
                bottom[1] = markerGrips[3].Point;
                SortPointArray(ref bottom);

                // Sized by markers.Length but fills only four entries; a length below four throws
                // here.
                Point[] points = new Point[markers.Length];
                points[0] = top[0];
                points[1] = top[1];
                points[2] = bottom[0];
                points[3] = bottom[1];

                return points;
            }
        }

        /// <summary>
        /// Target marker size
        /// </summary>
        public int TargetSize { get; set; } = 28 * 2;

        /// <summary>
        /// Pen width for surrounding target markers
        /// </summary>
        public int PenWidth { get; set; } = 2 * 2;

        /// <summary>
        /// True when restricting guide line movement
        /// </summary>
        public bool RestrictMovement { get; set; } = true;

        /// <summary>
        /// Limits guide movement, only when RestrictMovement is true.
        /// </summary>
        public int LimitMovement { get; set; } = 50 * 2;

        /// <summary>
        /// Guide arrow line height
        /// </summary>
        private int centerGripHeight = 75 * 2;

        /// <summary>
        /// Align marker
        /// </summary>
        private AlignMarker alignMarker = AlignMarker.None;

        /// <summary>
        /// Size of move grip
        /// </summary>
        private readonly int gripSize = 20 * 2;

        /// <summary>
        ///  Drawing transparence setting
        /// </summary>
        public int DrawingTransparence { get; set; } = DRAWING_TRANSPARENCE;

        /// <summary>
        /// Pen width setting
        /// </summary>
        private readonly float penWidth = PEN_WIDTH;

        /// <summary>
        /// Dark gray setting
        /// </summary>
        private readonly Color darkestGray = Color.FromArgb(255, 72, 72, 72);
        #endregion

        #region Public methods
        /// <summary>
        /// Hooks into the PictureBox events; Dispose must be called to unhook them, otherwise the
        /// box keeps this instance alive and keeps drawing it.
        /// </summary>
        public AlignCenter(PictureBox pictureBox, Bitmap image, Point[] markers)
        {
            this.pictureBox = pictureBox;
            this.image = image;
            this.markers = markers;
            markerGrips = new MarkerGrip[markers.Length];

            this.pictureBox.MouseDown += MouseDownEvent;
            this.pictureBox.MouseUp += MouseUpEvent;
            this.pictureBox.MouseMove += MouseMoveEvent;
            this.pictureBox.Paint += PaintEvent;
            this.pictureBox.Resize += ResizeEvent;
        }

        public void Dispose()
        {
            pictureBox.MouseDown -= MouseDownEvent;
            pictureBox.MouseUp -= MouseUpEvent;
            pictureBox.MouseMove -= MouseMoveEvent;
            pictureBox.Paint -= PaintEvent;
            pictureBox.Resize -= ResizeEvent;
        }

        /// <summary> 
        /// When moving the detection points, you can reset the points.
        /// </summary>
        public void ResetDetection()
        {
            Initialize();
            pictureBox.Invalidate();
        }

        /// <summary>
        /// Does nothing until the first paint has run Initialize, because imageCenter is only valid
        /// after DrawBkImage.
        /// </summary>
        public void Invalidate()
        {
            if (initialized)
            {
                Initialize();
                pictureBox.Invalidate();
            }
        }

        public string TitleAlignCenter { get; set; } = string.Empty;
        #endregion

        #region Private methods

        #region Event methods
        /// <summary>
        /// Only a left press inside the grip starts a drag. A press anywhere else sets alignMarker
        /// to None, so moves are ignored until Initialize runs again.
        /// </summary>
        private void MouseDownEvent(object sender, MouseEventArgs e)
        {
            // Identifica a click
            if (e.Button == MouseButtons.Left)
            {
                isClicked = true;

                originPoint = new Point(e.X, e.Y);

                // Trata os click em alguma das alças de movimentação
                if (centerGrip.Contains(originPoint))
                {
                    isMoving = true;
                    alignMarker = AlignMarker.CenterLine;
                }
                else
                {
                    alignMarker = AlignMarker.None;
                }
            }
        }

        private void MouseUpEvent(object sender, MouseEventArgs e)
        {
            // Identifica o fim do click
            isClicked = false;

            isMoving = false;

            pictureBox.Invalidate();
        }

        private void MouseMoveEvent(object sender, MouseEventArgs e)
        {
            // While the button is held the grip is dragged; otherwise only the cursor shape is
            // updated.
            if (isClicked)
            {
                HandleMouseMovement(e);
            }
            else
            {
                HandleCursor(e);
            }
        }

        private void PaintEvent(object sender, PaintEventArgs e)
        {
            try
            { 
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

                // Builds the background image once per resize rather than on every paint, which
                // avoids flicker and the cost of a new bitmap.
                if (!paintBkImg)
                {
                    paintBkImg = true;
                    DrawBkImage();
                }

                // Initialize must run after DrawBkImage, because the grip positions depend on
                // imageCenter.
                if (!initialized)
                {
                    initialized = true;
                    Initialize();
                }

                DrawMarkers(e.Graphics);
                DrawCenterGrip(e.Graphics);
                DrawGuide(e.Graphics);

                WriteTitle(e.Graphics, TitleAlignCenter);

                // Raised on every paint, not only when the grip moves, so handlers can receive the
                // same value more than once. The value is 0 when the grip is at the center.
                OnPositionChanged(new PositionChangedEventArgs() { Position = centerGrip.X - center });
            }
            catch
            { }
        }

        private void ResizeEvent(object sender, EventArgs e)
        {
            // A resize invalidates both the cached background and the grip layout, so the next
            // paint rebuilds them.
            paintBkImg = false;
            initialized = false;

            pictureBox.Invalidate();
        }
        #endregion

        #region Support methods
        /// <summary>
        /// Habilita as formas de interação de guia centralizado sobre a imagem
        /// </summary>
        private void HandleMouseMovement(MouseEventArgs e)
        {
            if (alignMarker == AlignMarker.CenterLine)
            {
                if (isMoving)
                {
                    // Moves by the change since the last mouse event, which keeps the grip from
                    // jumping so its left edge sits under the cursor.
                    centerGrip.X += (e.X - originPoint.X);
                }

                // Para manter as formas do guia de centragem centralizados
                // e respeitar a distância máxima!
                if (RestrictMovement)
                {
                    // The grip's left edge is kept within center ± (LimitMovement − gripSize);
                    // with the defaults 100 and 40, that allows ±60 pixels.
                    if (centerGrip.X < center - LimitMovement + gripSize)
                        centerGrip.X = center - LimitMovement + gripSize;
                    if (centerGrip.X > center + LimitMovement - gripSize)
                        centerGrip.X = center + LimitMovement - gripSize;
                }

                // The origin is reset every time, so the next move is measured from here even when
                // clamping held the grip still.
                originPoint = new Point(e.X, e.Y);
            }

            pictureBox.Invalidate();
        }

        private void HandleCursor(MouseEventArgs e)
        {
            originPoint = new Point(e.X, e.Y);

            // Alterna o estilo do cursor para identificar os pontos de arpasto
            if (centerGrip.Contains(originPoint))
                pictureBox.Cursor = Cursors.Hand;
            else
                pictureBox.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Offscreen bitmap to eliminate the flashing effect
        /// </summary>
        private void DrawBkImage()
        {
            try
            {
                // Uses the control's size and not the image's, so the image is centered with a
                // border of BackColor. A zero-size control makes the Bitmap constructor throw, and
                // the empty catch below swallows it.
                using (Bitmap bitmap = new Bitmap(
                    pictureBox.Width,
                    pictureBox.Height,
                    PixelFormat.Format32bppRgb))
                {
                    // Centraliza a imagem no PictureBox
                    imageCenter = new Point(
                        (pictureBox.Width - image.Width) / 2,
                        (pictureBox.Height - image.Height) / 2);

                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        // Limpa o buffer de vídeo
                        graphics.Clear(pictureBox.BackColor);

                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;

                        // Desenha a imagem no canvas
                        graphics.DrawImageUnscaled(image, imageCenter);
                    }

                    // A clone is assigned because the using block disposes the original bitmap.
                    pictureBox.Image?.Dispose();
                    pictureBox.Image = bitmap.Clone() as Bitmap;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Desenha as formas de interação do recurso de marcação dos pontos de ancora de detecção.
        /// </summary>
        private void DrawMarkers(Graphics g)
        {
            #region Marker lines
            using (Pen pen = new Pen(Color.Green, PenWidth))
            {
                for (int i = 0; i < markers.Length; i++)
                {
                    g.DrawRectangle(pen, markerGrips[i].Grip);
                }
            }
            #endregion

            #region Draw grips
            using (Pen pen = new Pen(Color.Green, PenWidth))
            {
                for (int i = 0; i < markerGrips.Length; i++)
                {
                    pen.Color = Color.Green;
                    pen.Width = PenWidth;

                    g.DrawRectangle(pen, markerGrips[i].Grip);
                }
            }
            #endregion
        }

        /// <summary>
        /// Desenha as formas de interação do guia de centragem.
        /// </summary>
        private void DrawCenterGrip(Graphics g)
        {
            #region Draw grips effect
            // The alpha comes from DrawingTransparence as a percentage; see ChangeDrawingAlpha.
            using (Pen background = new Pen(ChangeDrawingAlpha(Color.White)))
            using (Pen foregroundEffect = new Pen(ChangeDrawingAlpha(Color.LightGray)))
            using (Pen red = new Pen(ChangeDrawingAlpha(Color.Red)))
            using (AdjustableArrowCap bigArrow = new AdjustableArrowCap(penWidth * 2, penWidth * 2))
            using (SolidBrush darkGrayBrush = new SolidBrush(Color.FromArgb(GRIPS_ALPHA, darkestGray)))
            {
                background.Width = penWidth;
                
                foregroundEffect.Width = penWidth;
                foregroundEffect.CustomStartCap = bigArrow;
                foregroundEffect.CustomEndCap = bigArrow;

                red.Width = penWidth;
                red.CustomStartCap = bigArrow;
                red.CustomEndCap = bigArrow;

                Point center = centerGrip.GetCenterPoint();
                g.FillRoundedRectangle(darkGrayBrush, centerGrip, penWidth);
                g.DrawRoundedRectangle(background, centerGrip, (int)Math.Round(penWidth));
                g.DrawLine(foregroundEffect, new Point(centerGrip.X + 4, center.Y), new Point(centerGrip.Right - 4, center.Y));

                // The red line runs up from the grip's top by centerGripHeight minus the grip
                // height, reaching toward the top markers.
                Point topPoint = new Point(centerGrip.X + centerGrip.Width / 2, centerGrip.Bottom - centerGripHeight);
                Point bottomPoint = new Point(centerGrip.X + centerGrip.Width / 2, centerGrip.Top);
                g.DrawLine(red, topPoint, bottomPoint);
            }
            #endregion
        }

        private void WriteTitle(Graphics g, string text)
        {
            #region Draw title
            if (!string.IsNullOrEmpty(text))
            {
                using (Font fontMarkersTitle = new Font(FontFamily.GenericSansSerif, 22))
                {
                    Size titleSize = g.MeasureString(text, fontMarkersTitle).ToSize();

                    // Posiciona ao centro dos marcadores
                    Point textPt = new Point(
                        markerGrips[0].Grip.Right + ((markerGrips[1].Grip.Left - markerGrips[0].Grip.Right - titleSize.Width) / 2),
                        markerGrips[0].Grip.Top - TRIANGLE_SIDE_SIZE - TRIANGLE_SIDE_SIZE - titleSize.Height);

                    Rectangle boxRect = new Rectangle(textPt.X, textPt.Y, titleSize.Width, titleSize.Height);
                    boxRect.Inflate(5, 5);
                    g.FillRectangle(Brushes.Gray, boxRect);
                    g.DrawRectangle(Pens.Black, boxRect);

                    using (Brush drawBrush = new SolidBrush(Color.Black))
                    {
                        g.DrawString(text, fontMarkersTitle, drawBrush, new PointF(textPt.X + 2, textPt.Y + 2));
                    }

                    using (Brush drawBrush = new SolidBrush(Color.White))
                    {
                        g.DrawString(text, fontMarkersTitle, drawBrush, new PointF(textPt.X, textPt.Y));
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Formas que desenham o guia de alinhamento-centragem.
        /// </summary>
        private void DrawGuide(Graphics g)
        {
            using (Pen pen = new Pen(Color.Black))
            using (Brush brush = new SolidBrush(Color.Gray))
            using (GraphicsPath path = new GraphicsPath())
            {
                // The triangle's 40-pixel base is centered in the gap between the top markers; its
                // tip sits 20 pixels in from the left, so it is not symmetric.
                int x = markerGrips[0].Grip.Right + ((markerGrips[1].Grip.Left - markerGrips[0].Grip.Right - TRIANGLE_SIDE_SIZE) / 2);
                int y = markerGrips[0].Grip.Top - TRIANGLE_SIDE_SIZE - MARGIN_VERT;

                path.AddPolygon(new Point[] {
                    new Point(x + TRIANGLE_SIDE_SIZE, y),
                    new Point(x, y),
                    new Point(x + MARGIN_VERT, y + TRIANGLE_SIDE_SIZE) });
                path.CloseFigure();

                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Inicia as formas para marcação da imagem e para o guia de centragem,
        /// devem ser recalculadas sempre que a página é redimensionada.
        /// </summary>
        private void Initialize()
        {
            // Inicializa a primeira forma de marcador de detecção
            markerGrips[0].Point = new Point(
                markers[0].X - TargetSize / 2,
                markers[0].Y - TargetSize / 2);
            markerGrips[0].Grip = new Rectangle(
                imageCenter.X + markers[0].X - TargetSize / 2,
                imageCenter.Y + markers[0].Y - TargetSize / 2,
                TargetSize,
                TargetSize);

            // Inicializa a segunda forma de marcador de detecção
            markerGrips[1].Point = new Point(
                markers[1].X - TargetSize / 2,
                markers[1].Y - TargetSize / 2);
            markerGrips[1].Grip = new Rectangle(
                imageCenter.X + markers[1].X - TargetSize / 2,
                imageCenter.Y + markers[1].Y - TargetSize / 2,
                TargetSize,
                TargetSize);

            // Inicializa as formas dos marcadores inferiores
            for (int i = 2; i < markerGrips.Length; i++)
            {
                markerGrips[i].Point = new Point(
                    markers[i].X - TargetSize / 2,
                    markers[i].Y - TargetSize / 2);
                markerGrips[i].Grip = new Rectangle(
                    imageCenter.X + markers[i].X - TargetSize / 2,
                    imageCenter.Y + markers[i].Y - TargetSize / 2,
                    TargetSize,
                    TargetSize);
            }

            // Inicializa a forma de movimentação
            centerGripHeight = ((markers[2].Y + markers[3].Y) - (markers[1].Y + markers[0].Y) - gripSize) / 2;
            // Half of the marker span minus the grip width. Adding it to markers[0].X puts the
            // grip's left edge at the point where the grip sits centered between the top markers.
            int x = (markers[1].X - markers[0].X - gripSize) / 2;
            int y = ((markers[1].Y + markers[0].Y) / 2) + centerGripHeight + ((pictureBox.Height - image.Height) / 2);
            // Computed again from the control size rather than from imageCenter, so the two must
            // stay in agreement.
            center = markers[0].X + x + (pictureBox.Width - image.Width) / 2;
            centerGrip = new Rectangle(center, y, gripSize, gripSize);

            // Re-enables dragging after a click outside the grip set the marker to None.
            alignMarker = AlignMarker.CenterLine;
        }

        private void SortPointArray(ref Point[] points)
        {
            for (int i = 0; i < points.Length - 1; i++)
            {
                var minIndex = i;

                for (var j = i + 1; j < points.Length; j++)
                    if (!points[j].IsEmpty && points[j].X < points[minIndex].X)
                        minIndex = j;

                var tmp = points[minIndex];
                points[minIndex] = points[i];
                points[i] = tmp;
            }
        }

        private Color ChangeDrawingAlpha(Color color)
        {
            // Maps a 0–100 percentage to a 0–255 alpha: 50 gives 127. A value above 100 makes
            // FromArgb throw.
            return Color.FromArgb(DrawingTransparence * 255 / DRAWING_TRANSPARENCE, color);
        }
        #endregion

        #endregion
    }
}
