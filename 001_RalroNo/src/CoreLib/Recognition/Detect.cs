/*
 * Lets the user place and confirm reference markers on a bitmap shown in a PictureBox. It hooks
 * the box's mouse, paint and resize events, draws the image centred in the box, and keeps one grip
 * rectangle per marker. On the first paint after construction or after a resize, it renders the
 * background, places grips 0 and 1 around their given marker positions, and runs glyph detection
 * in a square around every undetected marker. Undetected grips can be dragged, and on mouse up the
 * search is repeated around the release point for the selected grip. Once grips 0 and 1 are both
 * detected, Detected is raised.
 */
using CoreLib.Filters;
using CoreLib.Vision;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CoreLib.Recognition
{
    public class Detect : IDisposable
    {
        #region [ Events ]
        /// <summary>
        /// Raised by CheckDetection on each call in which grips 0 and 1 are both detected, so it
        /// can fire again on later mouse-ups or DoDetection calls.
        /// </summary>
        public event EventHandler<EventArgs> Detected;
        protected virtual void OnDetected(EventArgs e)
        {
            Detected?.Invoke(this, e);
        }
        #endregion
        /// <summary>
        /// Default side length, in pixels, of each square grip rectangle.
        /// </summary>
        private const int TARGET_SIZE = 56;

        #region

        private PictureBox pictureBox;
        private Bitmap image;
        private Point[] markers;
        /// <summary>
        /// Picture-box rectangle spanning grips 0 and 1 plus 112 pixels on every side, set in
        /// Initialize and used only to clamp dragged grips.
        /// </summary>
        private Rectangle viewPort;

        /// <summary>
        /// Set by a left-button press and cleared by any button release; while set, mouse moves
        /// drag instead of updating the cursor.
        /// </summary>
        private bool isClicked;
        /// <summary>
        /// True only when the press landed inside an undetected grip, so presses elsewhere never
        /// move anything.
        /// </summary>
        private bool isMoving;
        /// <summary>
        /// Last pointer position seen by the down or move handlers. It gives the drag deltas and
        /// becomes the centre of the re-detection search on mouse up.
        /// </summary>
        private Point originPoint;

        /// <summary>
        /// Grip is in picture-box coordinates and Point is in image coordinates. A grip with
        /// Detected set can no longer be picked or dragged.
        /// </summary>
        private struct MarkerGrip
        {
            public Rectangle Grip;
            public Point Point;

            public bool Detected;
        }

        private MarkerGrip[] markerGrips;
        /// <summary>
        /// Cleared by ResizeEvent so the next paint re-renders the centred background.
        /// </summary>
        private bool paintBkImg;
        /// <summary>
        /// Cleared by ResizeEvent so the next paint re-places the grips and re-runs detection.
        /// Invalidate and DoDetection do nothing until it is set.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Top-left of the image inside the picture box. It is added to image coordinates to get
        /// grip positions.
        /// </summary>
        private Point imageCenter;

        /// <summary>
        /// Reads grips 0 to 3, so it needs at least four markers. Each pair is ordered by X, and
        /// the result has markers.Length entries, of which only the first four are filled.
        /// </summary>
        public Point[] DetectedMarkers
        {
            get
            {
                Point[] top = new Point[2];
                Point[] bottom = new Point[2];
                top[0] = markerGrips[0].Point;
                top[1] = markerGrips[1].Point;
                // For example, a pair {(300,50),(100,60)} becomes {(100,60),(300,50)}.
                SortPointArray(ref top);
                bottom[0] = markerGrips[2].Point;
                bottom[1] = markerGrips[3].Point;
                SortPointArray(ref bottom);

                Point[] result = new Point[markers.Length];
                result[0] = top[0];
                result[1] = top[1];
                result[2] = bottom[0];
                result[3] = bottom[1];
                return result;
            }
        }

        private SelectedMarker selectedMarker = SelectedMarker.None;

        /// <summary>
        /// Passed to GlyphDetector and used in the drag clamping margins. The grip rectangles
        /// themselves are TargetSize wide.
        /// </summary>
        private readonly int gripSize = 40; // Size of the marker
        private readonly int gripSpace = 24; // Space between markers

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Half the side of the square searched for a glyph. The default of 100 gives a 200 by 200
        /// pixel crop.
        /// </summary>
        public int GlyphAreaSize { get; set; } = 100;
        public int TargetSize { get; set; } = TARGET_SIZE;

        public int PenWidth { get; set; } = 4;
        public int PenWidthNonDetected { get; set; } = 2;
        public int PenWidthDetected { get; set; } = 6;

        /// <summary>
        /// The Binarization values are copied onto a new ThresholdFilter before each detection run.
        /// </summary>
        public int BinarizationThresholdValue { get; set; } = 80;
        public bool BinarizationAutoThreshold { get; set; } = true;
        public int BinarizationMaxThresholdValue { get; set; } = 255;
        public int BinarizationMargin { get; set; } = 32;
        public int BinarizationROI { get; set; } = 100;

        /// <summary>
        /// When true, dragged grips are clamped inside viewPort and the picture box, as coded in
        /// HandleMouseMovement.
        /// </summary>
        public bool RestrictMovement { get; set; } = true;

        #endregion

        #region [ Constructors ]

        /// <summary>
        /// Markers are in image coordinates. Grips stay at their default values until the first
        /// paint runs Initialize.
        /// </summary>
        public Detect(PictureBox pictureBox, Bitmap image, Point[] markers)
        {
            this.pictureBox = pictureBox;
            this.image = image;
            this.markers = markers;
            this.markerGrips = new MarkerGrip[markers.Length];

            pictureBox.MouseDown += MouseDownEvent;
            pictureBox.MouseUp += MouseUpEvent;
            pictureBox.MouseMove += MouseMoveEvent;
            pictureBox.Paint += PaintEvent;
            pictureBox.Resize += ResizeEvent;
        }
        #endregion

        #region [ Public Methods ]

        /// <summary>
        /// Only unhooks the picture box events. The bitmap and the picture box are left to their
        /// owners.
        /// </summary>
        public void Dispose()
        {
            pictureBox.MouseDown -= MouseDownEvent;
            pictureBox.MouseUp -= MouseUpEvent;
            pictureBox.MouseMove -= MouseMoveEvent;
            pictureBox.Paint -= PaintEvent;
            pictureBox.Resize -= ResizeEvent;
        }

        /// <summary>
        /// Puts grips 0 and 1 back at their starting positions as undetected. It does not search
        /// again, because initialized stays true.
        /// </summary>
        public void ResetDetection()
        {
            Initialize();
            pictureBox.Invalidate();
        }

        /// <summary>
        /// Does nothing before the first paint has initialized the grips.
        /// </summary>
        public void Invalidate()
        {
            if (initialized)
            {
                Initialize();
                pictureBox.Invalidate();
            }
        }
        #endregion

        #region [ PictureBox Events ]

        private void MouseDownEvent(object sender, MouseEventArgs e)
        {
            // Only the left button starts a click; other buttons still reach MouseUpEvent.
            if (e.Button is MouseButtons.Left)
            {
                isClicked = true;
                originPoint = new Point(e.X, e.Y);

                // The first undetected grip containing the point wins. Detected grips are ignored,
                // so they cannot be moved.
                for (int i = 0; i < markerGrips.Length; i++)
                {
                    if (markerGrips[i].Grip.Contains(originPoint) && !markerGrips[i].Detected)
                    {
                        isMoving = true;
                        selectedMarker = (SelectedMarker)i;
                        return;
                    }
                }

                selectedMarker = SelectedMarker.None;
            }
        }

        private void MouseUpEvent(object sender, MouseEventArgs e)
        {
            // Any button release ends the drag and retries detection for the selected grip at
            // originPoint, the last position recorded before the release.
            isClicked = false;
            isMoving = false;
            DetectSelectedMarkers();
            pictureBox.Invalidate();
            CheckDetection();
        }

        private void MouseMoveEvent(object sender, MouseEventArgs e)
        {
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
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

                // The background must be drawn before Initialize, because DrawBkImage computes
                // imageCenter, which the grip positions depend on.
                if (!paintBkImg)
                {
                    paintBkImg = true;
                    DrawBkImage();
                }

                if (!initialized)
                {
                    initialized = true;
                    Initialize();
                    DetectAllMarkers();

                    CheckDetection();
                }

                DrawMarkers(e.Graphics);
            }
            catch { }
        }

        private void ResizeEvent(object sender, EventArgs e)
        {
            // Clearing both flags makes the next paint re-centre the image and re-place the grips,
            // discarding any dragged or detected positions.
            paintBkImg = false;
            initialized = false;
            pictureBox.Invalidate();
        }

        #endregion

        #region [ Private Methods ]

        #region [ Event handlers ]

        private void HandleMouseMovement(MouseEventArgs e)
        {
            // Only the TopRight and TopLeft cases move anything. They drag grips 0 and 1
            // respectively; any other selection only triggers a repaint.
            switch (selectedMarker)
            {
                case SelectedMarker.TopRight:
                    if (isMoving)
                    {
                        // Moves the grip by the pointer delta since the last event. The bounds
                        // checks run in order, so a later check wins if two conflict.
                        markerGrips[0].Grip.X += (e.X - originPoint.X);
                        markerGrips[0].Grip.Y += (e.Y - originPoint.Y);

                        if (RestrictMovement)
                        {
                            // With gripSize 40 and gripSpace 24, the grip's left edge is kept at
                            // least 88 pixels right of viewPort.X, its right edge at least 48
                            // inside viewPort.Right, its top at 20 or more, and its bottom at
                            // least 64 above viewPort.Bottom.
                            if (markerGrips[0].Grip.X - gripSize - gripSpace * 2 < viewPort.X)
                            {
                                markerGrips[0].Grip.X = gripSize + gripSpace * 2 + viewPort.X;
                            }
                            if (markerGrips[0].Grip.Right > viewPort.Right - gripSpace * 2)
                            {
                                markerGrips[0].Grip.X = viewPort.Right - markerGrips[0].Grip.Width - gripSpace * 2;
                            }
                            if (markerGrips[0].Grip.Y - (gripSize / 2) < 0)
                            {
                                markerGrips[0].Grip.Y = (gripSize / 2);
                            }
                            if (markerGrips[0].Grip.Bottom + gripSpace + gripSize > viewPort.Bottom)
                            {
                                markerGrips[0].Grip.Y = viewPort.Bottom - markerGrips[0].Grip.Height - gripSpace - gripSize;
                            }
                        }
                    }
                    // Updated even when not moving, so the next delta is measured from here.
                    originPoint = new Point(e.X, e.Y);
                    break;
                case SelectedMarker.TopLeft:
                    if (isMoving)
                    {
                        markerGrips[1].Grip.X += (e.X - originPoint.X);
                        markerGrips[1].Grip.Y += (e.Y - originPoint.Y);

                        if (RestrictMovement)
                        {
                            // Grip 1's left bound is 48 pixels right of the picture box's
                            // horizontal middle, not viewPort.
                            if (markerGrips[1].Grip.X < pictureBox.Width / 2 + gripSpace * 2)
                            {
                                markerGrips[1].Grip.X = ((pictureBox.Width) / 2) + gripSpace * 2;
                            }
                            if (markerGrips[1].Grip.Right > viewPort.Right - gripSpace * 2)
                            {
                                markerGrips[1].Grip.X = viewPort.Right - markerGrips[1].Grip.Width - gripSpace * 2;
                            }
                            if (markerGrips[1].Grip.Y - (gripSize / 2) < 0)
                            {
                                markerGrips[1].Grip.Y = (gripSize / 2);
                            }
                            if (markerGrips[1].Grip.Bottom + gripSize + gripSpace > viewPort.Bottom)
                            {
                                markerGrips[1].Grip.Y = viewPort.Bottom - markerGrips[1].Grip.Height - gripSize - gripSpace;
                            }
                        }
                    }
                    originPoint = new Point(e.X, e.Y);
                    break;
            }

            pictureBox.Invalidate();
        }

        /// <summary>
        /// Shows a hand cursor over any undetected grip. It also records the pointer in
        /// originPoint.
        /// </summary>
        private void HandleCursor(MouseEventArgs e)
        {
            originPoint = new Point(e.X, e.Y);

            for (int i = 0; i < markerGrips.Length; i++)
            {
                if (markerGrips[i].Grip.Contains(originPoint) && !markerGrips[i].Detected)
                {
                    pictureBox.Cursor = Cursors.Hand;
                    return;
                }
            }

            pictureBox.Cursor = Cursors.Default;
        }

        #endregion

        #region [ Draw ]

        private void DrawBkImage()
        {
            try
            {
                using (Bitmap bmp = new Bitmap(pictureBox.Width, pictureBox.Height, PixelFormat.Format32bppRgb))
                {
                    // For a 800 by 600 box and a 640 by 480 image, this gives (80,60). It is
                    // negative when the image is larger than the box.
                    imageCenter = new Point(
                        (pictureBox.Width - image.Width) / 2,
                        (pictureBox.Height - image.Height) / 2);

                    using (Graphics graphics = Graphics.FromImage(bmp))
                    {
                        graphics.Clear(pictureBox.BackColor);
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.DrawImageUnscaled(image, imageCenter);
                    }

                    // The previous image is disposed and a clone is assigned, because bmp itself
                    // is disposed when the using block ends.
                    pictureBox.Image?.Dispose();
                    pictureBox.Image = (bmp.Clone() as Bitmap);
                }
            }
            catch (Exception) { }
        }

        private void DrawMarkers(Graphics g)
        {
            using (Pen pen = new Pen(Color.Green, PenWidthNonDetected))
            {
                for (int i = 0; i < markers.Length; i++)
                {
                    if (markerGrips[i].Detected)
                    {
                        pen.Color = Color.Green;
                        pen.Width = PenWidthDetected;
                    }
                    else
                    {
                        // Undetected grips get a thin red crosshair through their centre, followed
                        // by the red outline.
                        int midWidth = markerGrips[i].Grip.Left + markerGrips[i].Grip.Width / 2;
                        int midHeight = markerGrips[i].Grip.Top + markerGrips[i].Grip.Height / 2;

                        pen.Color = Color.Red;
                        // Integer division, so the default width of 2 draws the crosshair 1 pixel
                        // wide.
                        pen.Width = PenWidthNonDetected / 2;
                        g.DrawLine(pen, markerGrips[i].Grip.Left, midHeight, markerGrips[i].Grip.Right, midHeight);
                        g.DrawLine(pen, midWidth, markerGrips[i].Grip.Top, midWidth, markerGrips[i].Grip.Bottom);

                        pen.Width = PenWidthNonDetected;
                    }
                    g.DrawRectangle(pen, markerGrips[i].Grip);
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets only grips 0 and 1. Their Point is the marker shifted up-left by half of
        /// TargetSize, and their Grip is that spot in picture-box coordinates.
        /// </summary>
        private void Initialize()
        {
            // For a marker at (200,100), TargetSize 56 and imageCenter (80,60), Point is (172,72)
            // and Grip is (252,132,56,56).
            markerGrips[0].Point = new Point(markers[0].X - TargetSize / 2, markers[0].Y - TargetSize / 2);
            markerGrips[0].Grip = new Rectangle(
                imageCenter.X + markers[0].X - TargetSize / 2,
                imageCenter.Y + markers[0].Y - TargetSize / 2,
                TargetSize,
                TargetSize);
            markerGrips[0].Detected = false;

            markerGrips[1].Point = new Point(markers[1].X - TargetSize / 2, markers[1].Y - TargetSize / 2);
            markerGrips[1].Grip = new Rectangle(
                imageCenter.X + markers[1].X - TargetSize / 2,
                imageCenter.Y + markers[1].Y - TargetSize / 2,
                TargetSize,
                TargetSize);
            markerGrips[1].Detected = false;

            // Spans from grip 0's top-left to grip 1's bottom-right. Inflate then moves the origin
            // by -112 and grows each side length by 224.
            viewPort = new Rectangle(
                markerGrips[0].Grip.Location,
                new Size(markerGrips[1].Grip.Right - markerGrips[0].Grip.Left, markerGrips[1].Grip.Bottom - markerGrips[0].Grip.Top));
            viewPort.Inflate(112, 112);
        }

        /// <summary>
        /// Selection sort by ascending X. Empty (0,0) points are never chosen as the minimum, so in
        /// a pair an empty point stays where it is.
        /// </summary>
        private void SortPointArray(ref Point[] points)
        {
            for (int i = 0; i < points.Length - 1; i++)
            {
                int minIndex = i;
                for (int j = i + 1; j < points.Length; j++)
                {
                    if (!points[j].IsEmpty && points[j].X < points[minIndex].X)
                    {
                        minIndex = j;
                    }
                }
                Point temp = points[minIndex];
                points[minIndex] = points[i];
                points[i] = temp;
            }
        }

        #region [ Detectors ]

        /// <summary>
        /// Re-runs detection for every still undetected marker, but only once the first paint has
        /// initialized.
        /// </summary>
        public void DoDetection()
        {
            if (initialized)
            {
                pictureBox.Invalidate();
                DetectAllMarkers();
                CheckDetection();
            }
        }

        private void DetectAllMarkers()
        {
            Point point = new Point();

            for (int i = 0; i < markers.Length; i++)
            {
                if (!markerGrips[i].Detected)
                {
                    // A 2*GlyphAreaSize square centred on the marker, in image coordinates. No
                    // bounds check is made before cloning.
                    Rectangle grip = new Rectangle(
                        markers[i].X - GlyphAreaSize,
                        markers[i].Y - GlyphAreaSize,
                        2 * GlyphAreaSize,
                        2 * GlyphAreaSize);

                    using (Bitmap bmp = image.Clone(grip, PixelFormat.Format24bppRgb))
                    {
                        ThresholdFilter filter = new ThresholdFilter();
                        filter.Threshold = BinarizationThresholdValue;
                        filter.AutoThreshold = BinarizationAutoThreshold;
                        filter.MaxThreshold = BinarizationMaxThresholdValue;
                        filter.Margin = BinarizationMargin;
                        filter.ROI = BinarizationROI;

                        // The code treats an empty returned point as no glyph. Otherwise the point
                        // is relative to the crop's top-left corner.
                        using (GlyphDetector detector = new GlyphDetector(filter.Apply(bmp), gripSize))
                        {
                            point = detector.DetectSingleGlyph();
                            if (!point.IsEmpty)
                            {
                                markerGrips[i].Point.X = (grip.X + point.X);
                                markerGrips[i].Point.Y = (grip.Y + point.Y);

                                // The grip is centred on the found point, converted back to
                                // picture-box coordinates.
                                markerGrips[i].Grip.X = imageCenter.X + (grip.X + point.X) - markerGrips[i].Grip.Width / 2;
                                markerGrips[i].Grip.Y = imageCenter.Y + (grip.Y + point.Y) - markerGrips[i].Grip.Height / 2;

                                markerGrips[i].Detected = true;
                            }
                        }
                    }
                }
            }
        }

        private void DetectSelectedMarkers()
        {
            Point point = new Point();

            for (int i = 0; i < markers.Length; i++)
            {
                if (i == (int)selectedMarker && !markerGrips[i].Detected)
                {
                    // The search square is centred on the release point converted to image
                    // coordinates. For originPoint (400,300), imageCenter (80,60) and
                    // GlyphAreaSize 100, it is (220,140,200,200).
                    Rectangle grip = new Rectangle(
                        originPoint.X - imageCenter.X - GlyphAreaSize,
                        originPoint.Y - imageCenter.Y - GlyphAreaSize,
                        2 * GlyphAreaSize,
                        2 * GlyphAreaSize);

                    // The search is skipped entirely when the square does not lie fully inside the
                    // image.
                    if (grip.Left >= 0 && grip.Top >= 0 && grip.Right <= image.Width && grip.Bottom <= image.Height)
                    {
                        using (Bitmap bmp = image.Clone(grip, PixelFormat.Format24bppRgb))
                        {
                            ThresholdFilter filter = new ThresholdFilter();
                            filter.Threshold = BinarizationThresholdValue;
                            filter.AutoThreshold = BinarizationAutoThreshold;
                            filter.MaxThreshold = BinarizationMaxThresholdValue;
                            filter.Margin = BinarizationMargin;
                            filter.ROI = BinarizationROI;

                            using (GlyphDetector detector = new GlyphDetector(filter.Apply(bmp), gripSize))
                            {
                                point = detector.DetectSingleGlyph();
                                // With no glyph, Point becomes the release position in image
                                // coordinates, while the grip stays where it was dropped and
                                // undetected.
                                if (point.IsEmpty)
                                {
                                    markerGrips[i].Point.X = (grip.X + grip.Width / 2);
                                    markerGrips[i].Point.Y = (grip.Y + grip.Height / 2);
                                }
                                else
                                {
                                    bool overlaps = false;

                                    // The candidate grip position is tested before being applied.
                                    var rect = new Rectangle(
                                        imageCenter.X + (grip.X + point.X) - markerGrips[i].Grip.Width / 2,
                                        imageCenter.Y + (grip.Y + point.Y) - markerGrips[i].Grip.Height / 2,
                                        markerGrips[i].Grip.Width,
                                        markerGrips[i].Grip.Height);

                                    for (int k = 0; k < markers.Length; k++)
                                    {
                                        if (i == k)
                                        {
                                            continue;
                                        }

                                        // A found glyph is rejected if its grip would overlap any
                                        // other grip. This keeps two grips from locking onto the
                                        // same glyph.
                                        if (markerGrips[k].Grip.IntersectsWith(rect))
                                        {
                                            overlaps = true;
                                            break;
                                        }
                                    }

                                    if (!overlaps)
                                    {
                                        markerGrips[i].Point.X = (grip.X + point.X);
                                        markerGrips[i].Point.Y = (grip.Y + point.Y);

                                        markerGrips[i].Grip.X = imageCenter.X + (markerGrips[i].Point.X) - markerGrips[i].Grip.Width / 2;
                                        markerGrips[i].Grip.Y = imageCenter.Y + (markerGrips[i].Point.Y) - markerGrips[i].Grip.Height / 2;

                                        markerGrips[i].Detected = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Only grips 0 and 1 are checked, whatever the number of markers.
        /// </summary>
        private void CheckDetection()
        {
            if (markerGrips[0].Detected && markerGrips[1].Detected)
            {
                OnDetected(new EventArgs());
            }
        }

        #endregion
    }
}
