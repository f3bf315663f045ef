/*
 * Draws and edits an optical frame measurement over a face photo shown in a WinForms PictureBox:
 * two lens boxes, pupil marks, FED diagonals, tilt and pantoscopic angle bars, and colour maps of
 * aberration, thickness and power. The constructors hook the control's mouse, paint and resize
 * events. PaintEvent dispatches on SelectionMode, fits the photo as pictureBox.Image on its first
 * paint, runs Initialize once to place boxes, eyes and grips from millimetre fields, then draws
 * and measures. Mouse handlers move those rectangles in display pixels. The Draw methods convert
 * them to millimetres into one shared MeasureEventArgs, which Changed carries after every paint.
 */
using CoreLib.Drawing;
using CoreLib.Recognition;
using CoreLib.VCA;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using static System.Math;

namespace CoreLib.Measurement {
    /// <summary>
    /// Works in three units: display pixels for every rectangle it draws or hit-tests, source image
    /// pixels (display divided by scale), and millimetres. Millimetres become display pixels
    /// through CalcPix(mm) * scale and come back through ConvertToMM(px / scale), so scale must
    /// hold the latest background fit before either conversion runs. Most setters write millimetre
    /// fields that only Initialize reads, while most getters return what the last paint stored in
    /// eventArgs. A value that has been set therefore shows in its getter only after Initialize and
    /// a paint have run.
    /// </summary>
    public class Measure {
        #region Constants

        /// <summary>
        /// Point size of the label font; Initialize creates a fresh font of this size each time it
        /// runs.
        /// </summary>
        private const float FONT_SIZE = 11F;
        /// <summary>
        /// Grips are fixed squares in display pixels; they do not scale with the photo, so hit
        /// areas keep the same size on any window size.
        /// </summary>
        private const int GRIP_SIZE = 40;
        /// <summary>
        /// The SEGHT formulas take box.Bottom - eye.Bottom - gripSize / 2 + gripSize. That equals
        /// the distance from the box bottom to the eye centre only while EYE_SIZE and GRIP_SIZE are
        /// both 40, so changing one alone offsets every SEGHT, SEGHTc and clearance.
        /// </summary>
        private const int EYE_SIZE = 40;
        /// <summary>
        /// Gap in display pixels between a box edge and its grips; box and grip drags also keep at
        /// least this gap between the two boxes and between opposing grips.
        /// </summary>
        private const int GRIP_SPACE = 24;
        private const float PEN_WIDTH = 2F;
        /// <summary>
        /// Upper limit in millimetres for the corrected length of a FED diagonal and of a box
        /// diagonal; HandleMouseMovement undoes or pulls back a drag that exceeds it.
        /// </summary>
        private const double MAX_FED = 80;
        /// <summary>
        /// DrawAngle clamps both ztilt and panto to at most this many degrees.
        /// </summary>
        private const double MAX_ANGLE = 40;
        /// <summary>
        /// Stored results are rounded to 2 decimals; the Decimals property only changes how many
        /// digits the drawn labels show.
        /// </summary>
        private const int DECIMALS_INTERNAL = 2;

        private const int EYES_ALPHA = 64;
        private const int GRIPS_ALPHA = 128;
        /// <summary>
        /// Percent zoom used by the LeftEye branch of SelectionMode, 200 / 100 = 2. The RightEye
        /// branch, DrawEyeBox and HandleMouseMovement use a literal 2, so all must agree for a
        /// dragged eye to map back onto the right spot of the photo.
        /// </summary>
        private const int ZOOM = 200;

        /// <summary>
        /// Aberration map defaults: only values above 0.75 are coloured, colour bands are 0.5 wide,
        /// and raw values are multiplied by 0.9 when assigned through the aberration value
        /// properties.
        /// </summary>
        private const double ABERRATION_MAP_MIN = 0.75;
        private const double ABERRATION_MAP_STEP = 0.5;
        private const double ABERRATION_MAP_COMP = 0.9;

        /// <summary>
        /// Power maps use colour bands 0.5 wide, and CompPowerMap multiplies raw power values by
        /// 1.07 before adding the prescription offset.
        /// </summary>
        private const double POWER_MAP_STEP = 0.5;
        private const double POWER_MAP_COMP = 1.07;

        /// <summary>
        /// Extra divisors applied together with the cosine of ztilt or panto in the FED length and
        /// the box diagonal; the box sizes in DrawQuotes are divided by the cosine alone.
        /// </summary>
        private const double COMP_PANTO = 1.01;
        private const double COMP_ZTILT = 1.01;

        /// <summary>
        /// SEGHTc = 0.7 * own SEGHT + 0.3 * mean of both SEGHTs - 2; for right 24 and left 22 the
        /// right value is 16.8 + 6.9 - 2 = 21.7.
        /// </summary>
        private const double COMP_SEGHT = 0.7;
        private const double COMP_SEGHT_VERT = 2;

        /// <summary>
        /// CompConv default in millimetres added before the 1.01 factor in CalcConvergenceFactor;
        /// the pupil step default is the grid compensated IPDs are rounded to.
        /// </summary>
        private const double DEFAULT_COMP_CONV = 1.5;
        private const double DEFAULT_PUPIL_STEP = 0.5;

        private const double MARKER_DIST_HORZ = 160;          // Distance in mm between the markers
        /// <summary>
        /// Box and eye defaults in millimetres used until a setter runs; Initialize draws a default
        /// box DEFAULT_HBOX - FED_BIAS = 52 mm wide.
        /// </summary>
        private const double DEFAULT_HBOX = 54;
        private const double DEFAULT_VBOX = 33;
        private const double DEFAULT_DBL = 14;
        private const double DEFAULT_IPD = 62;
        private const double DEFAULT_BOX_VERT_POS = 15;
        private const double DEFAULT_VERT_EYE_POS = 10;
        private const double DEFAULT_SEGHT = 24;

        // Cores
        private const int DRAWING_TRANSPARENCE = 100;                   // 0 - Invisível | 100 - Opaco

        /// <summary>
        /// Overlay colours as packed ARGB integers; ChangeDrawingAlpha turns them into Color values
        /// and replaces their alpha with the DrawingTransparence percentage.
        /// </summary>
        private const int COLOR_BOX = -16776961;        // Azul
        private const int COLOR_EYE = -256;             // Amarelo
        private const int COLOR_FED = -16711681;        // Ciano
        private const int COLOR_QUOTES = -1;            // Branco
        
        // Dados de referência
        private const double ZTILT_PERP = 15;           // Em degrees
        /// <summary>
        /// Pupil search window for DetectPupilsPosition in millimetres: the right eye is searched
        /// from 47.59 to 17 mm left of the picture centre, the left eye from 17 to 47.59 mm right
        /// of it, both from 15.86 to 30 mm below shiftY.
        /// </summary>
        private const double PUPIL_LEFT_LIMIT = 47.59;  // Em mm
        private const double PUPIL_RIGHT_LIMIT = 17;    // Em mm
        private const double PUPIL_UPPER_LIMIT = 15.86; // Em mm
        private const double PUPIL_BOTTOM_LIMIT = 30;   // Em mm
        /// <summary>
        /// Half width and half height in millimetres of the strip around each pupil that
        /// DrawMapsBkImage moves sideways, so each strip is 30 by 16 mm.
        /// </summary>
        private const double MAP_EYE_DISPLACEMENT_HORZ = 15;
        private const double MAP_EYE_DISPLACEMENT_VERT = 8;

        // Compensações
        private const double COMP_HBOX = 2;
        private const double COMP_BVD = 1.01;

        /// <summary>
        /// Millimetres added to the measured box width when it is reported as HBOX and subtracted
        /// again in Initialize; BuildFEDGrips also insets its default FED grips by this much from
        /// the box sides.
        /// </summary>
        private const double FED_BIAS = 2;
        /// <summary>
        /// Horizontal margin in millimetres FrameImage adds on each side of the right box; half of
        /// it is added above and below.
        /// </summary>
        private const double FRAME_BIAS = 20;

        #endregion

        #region Enums

        /// <summary>
        /// Chooses what PaintEvent draws and how the mouse handlers react; setting it through
        /// SelectionMode also prepares per mode state such as the zoomed eye box or the map
        /// bitmaps.
        /// </summary>
        public enum SelMode {
            Box, BoxNoMove, RightEye, LeftEye, Fed, ZTilt, Panto,
            AberrationsMap, ThicknessMap, PowerMap,
            LensThickness, AreaModel, None
        };

        /// <summary>
        /// Each private enum ends with None, so the constructors size the matching arrays as the
        /// value count minus one and a value cast to int indexes its array.
        /// </summary>
        private enum SelectedBox { RightBox, LeftBox, None };
        private enum SelectedEye { RightEye, LeftEye, None };
        private enum SelectedFED { RightLowest, RightUpper, LeftLowest, LeftUpper, None };
        /// <summary>
        /// Order matches BuildGrips: 0 and 1 sit left of the right box at its top and bottom, 2 and
        /// 3 below its left and right corners, and 4 to 7 mirror this on the right side and bottom
        /// of the left box.
        /// </summary>
        private enum SelectedGrip { RightUp, RightDown, RightBottomLeft, RightBottomRight, LeftUp, LeftDown, LeftBottomLeft, LeftBottomRight, None };
        /// <summary>
        /// Indexes into lineGrips; DrawAngle treats Center as the vertex, Angle as the end of the
        /// reference arm, and Origin and Dest as the two ends of the movable bar.
        /// </summary>
        private enum SelectedLineAngle { Angle, Center, Origin, Dest, None };
        #endregion

        #region Properties

        // Measurement
        public event EventHandler<MeasureEventArgs> Changed;

        /// <summary>
        /// Raised at the end of every PaintEvent, after the mode switch, even when drawing threw,
        /// so handlers receive eventArgs as left by the drawing that did complete.
        /// </summary>
        protected virtual void OnChanged(MeasureEventArgs e) => Changed?.Invoke(this, e);
        /// <summary>
        /// Setting a new photo refits it at once through DrawBkImage, which also recomputes scale
        /// and shiftY, but boxes and eyes keep their display positions until Initialize runs again.
        /// </summary>
        public System.Drawing.Bitmap Image {
            get { return this.image; }
            set {
                this.image = value;
                this.DrawBkImage();
            }
        }
        /// <summary>
        /// Captures the PictureBox as it currently renders and returns an independent copy, because
        /// the temporary bitmap is disposed when the using block ends; the caller owns the returned
        /// bitmap.
        /// </summary>
        public System.Drawing.Bitmap MeasureImage {
            get {
                using (var bitmap = new System.Drawing.Bitmap(this.pictureBox.Width, this.pictureBox.Height)) {
                    this.pictureBox.DrawToBitmap(bitmap, new System.Drawing.Rectangle(System.Drawing.Point.Empty, this.pictureBox.Size));
                    return new System.Drawing.Bitmap(bitmap);
                }
            }
        }
        /// <summary>
        /// pictureBox.Image holds only the fitted photo, since boxes and labels are drawn on the
        /// paint Graphics, so the crop carries no overlay; parts of the enlarged rectangle outside
        /// the image stay white.
        /// </summary>
        public System.Drawing.Bitmap FrameImage {
            get {
                var rect = this.boxes[0];
                // Crops the right box enlarged by 20 mm sideways and 10 mm vertically from the
                // displayed image, so the margin is scaled to the display like the box.
                var bias = (int)(this.CalcPix(FRAME_BIAS) * this.scale);
                // Inflate grows both sides: a 300 by 200 box with bias 60 becomes 420 by 260 and
                // its corner moves 60 left and 30 up.
                rect.Inflate(bias, bias / 2);
                var newSide = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(rect.Width, rect.Height));
                using (var bitmap = new System.Drawing.Bitmap(rect.Width, rect.Height, PixelFormat.Format24bppRgb)) {
                    using (var graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                        graphics.Clear(System.Drawing.Color.White);
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.DrawImage(this.pictureBox.Image, newSide, rect, GraphicsUnit.Pixel);
                        // A clone is returned because bitmap is disposed when the using block
                        // exits.
                        return bitmap.Clone() as System.Drawing.Bitmap;
                    }
                }
            }
        }
        /// <summary>
        /// Same crop as FrameImage, but the right box is enlarged by the converted
        /// DEFAULT_VERT_EYE_POS of 10 mm on every side.
        /// </summary>
        public System.Drawing.Bitmap FrameImage2 {
            get {
                var rect = this.boxes[0];
                var bias = (int)(this.CalcPix(DEFAULT_VERT_EYE_POS) * this.scale);
                rect.Inflate(bias, bias);
                var newSide = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(rect.Width, rect.Height));
                using (var bitmap = new System.Drawing.Bitmap(rect.Width, rect.Height, PixelFormat.Format24bppRgb)) {
                    using (var graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                        graphics.Clear(System.Drawing.Color.White);
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.DrawImage(this.pictureBox.Image, newSide, rect, GraphicsUnit.Pixel);
                        return bitmap.Clone() as System.Drawing.Bitmap;
                    }
                }
            }
        }
        /// <summary>
        /// Sizes are in display pixels, not millimetres.
        /// </summary>
        public System.Drawing.Size RightBoxSize { get { return this.boxes[0].Size; } }
        public System.Drawing.Size LeftBoxSize { get { return this.boxes[1].Size; } }
        public double CompHBOX { get { return COMP_HBOX; } }
        /// <summary>
        /// Width without FED_BIAS, as stored by DrawQuotes.
        /// </summary>
        public double RightHBOXr { get { return this.eventArgs.RightHBOXr; } }
        public double LeftHBOXr { get { return this.eventArgs.LeftHBOXr; } }

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Drawing.Bitmap image;
        /// <summary>
        /// Refers to the same Bitmap object as pictureBox.Image at the time an eye or image mode
        /// was selected; DrawEyeBox crops from it and the map modes set it back to null.
        /// </summary>
        private System.Drawing.Bitmap bkImg;
        /// <summary>
        /// Last pointer position in display pixels; drag code moves objects by e minus p and then
        /// stores e here, so each move event applies only its own increment.
        /// </summary>
        private System.Drawing.Point p;
        /// <summary>
        /// boxes[0] is the right lens box and boxes[1] the left, both in display pixels.
        /// </summary>
        private System.Drawing.Rectangle[] boxes;
        private System.Drawing.Rectangle[] boxGrips;
        /// <summary>
        /// Eye marks are eyeSize squares whose centres are the pupil positions used for IPD and
        /// SEGHT.
        /// </summary>
        private System.Drawing.Rectangle[] eyes;
        /// <summary>
        /// feds[0] and feds[1] are the right box's lowest and upper FED grips, feds[2] and feds[3]
        /// the left box's; DrawFEDs measures between each pair's centres.
        /// </summary>
        private System.Drawing.Rectangle[] feds;
        private System.Drawing.Rectangle[] lineGrips;
        /// <summary>
        /// In the eye modes eyeBox is the selected box enlarged two times and centred in the view,
        /// and eye is the eye mark mapped into it; both are display rectangles.
        /// </summary>
        private System.Drawing.Rectangle eyeBox;
        private System.Drawing.Rectangle eye;
        /// <summary>
        /// Calibration points in source pixels, in the order top-left, top-right, bottom-left,
        /// bottom-right; ConvertToMM treats the distances from 0 to 1 and from 2 to 3 as
        /// MarkerDistHorz millimetres each.
        /// </summary>
        private readonly System.Drawing.Point[] markers;
        private double currentAberrationsValue;
        private double currentThicknessValue;
        /// <summary>
        /// double.MinValue means no power probe to show, because 0 is a valid power; the aberration
        /// and thickness probes use 0 for this.
        /// </summary>
        private double currentPowerValue = double.MinValue;
        private bool isClicked;
        private bool isMoving;
        /// <summary>
        /// True while pictureBox.Image holds the background for the current mode; PaintEvent
        /// redraws the background when it is false, and Resize and mode changes clear it.
        /// </summary>
        private bool paintBkImg;
        /// <summary>
        /// PaintEvent sets it just before calling Initialize, so a paint runs Initialize once;
        /// ReInvalidate and Invalidate can call it again.
        /// </summary>
        private bool initialized;
        private System.Drawing.Font font;
        /// <summary>
        /// One instance shared by all paints; values the current mode does not recompute keep what
        /// an earlier paint stored.
        /// </summary>
        private MeasureEventArgs eventArgs;
        /// <summary>
        /// Only the width is read, by CalcPix, where it stands for MarkerDistHorz millimetres in
        /// source pixels.
        /// </summary>
        private System.Drawing.Rectangle area;
        /// <summary>
        /// Angles in degrees; DrawAngle overwrites them while the ZTilt or Panto mode is painted.
        /// </summary>
        private double ztilt;
        private double panto;
        private SelMode selectionMode;
        private int decimals;
        private System.Drawing.Bitmap rightAberrationsMapImg;
        private System.Drawing.Bitmap leftAberrationsMapImg;
        private System.Drawing.Bitmap rightThicknessMapImg;
        private System.Drawing.Bitmap leftThicknessMapImg;
        private System.Drawing.Bitmap rightPowerMapImg;
        private System.Drawing.Bitmap leftPowerMapImg;
        private double[,] rightAberrationsValues;
        private double[,] leftAberrationsValues;
        private double[,] rightPowerValues;
        private double[,] leftPowerValues;
        private bool lockResize;
        /// <summary>
        /// Top offset of the letterboxed photo in display pixels; only DrawBkImage sets it, and box
        /// tops and eye rows are placed relative to it.
        /// </summary>
        private int shiftY;
        /// <summary>
        /// Uncompensated millimetre distance from the box midline to each eye centre; each side
        /// keeps its value so the other side's symmetry blend can read it.
        /// </summary>
        private double rightIPDr;
        private double leftIPDr;
        /// <summary>
        /// Makes automatic pupil detection happen at most once per instance, even when Initialize
        /// runs again.
        /// </summary>
        private bool pupilsDetected;

        private readonly int gripSize = GRIP_SIZE;
        private readonly int eyeSize = EYE_SIZE;
        private readonly int gripSpace = GRIP_SPACE;
        private readonly float penWidth = PEN_WIDTH;

        private SelectedBox selectedBox = SelectedBox.None;
        private SelectedGrip selectedGrip = SelectedGrip.None;
        private SelectedFED selectedFED = SelectedFED.None;
        private SelectedLineAngle selectedLineAngle = SelectedLineAngle.None;

        /// <summary>
        /// Display pixels per source pixel, set by the background fit methods; 1 until the first
        /// fit.
        /// </summary>
        private double scale = 1;
        /// <summary>
        /// Half IPDs in millimetres that Initialize uses to place the eyes; 31 is half of
        /// DEFAULT_IPD.
        /// </summary>
        private double rightIPD = 31;
        private double leftIPD = 31;
        private double rightHBOX = DEFAULT_HBOX;
        private double leftHBOX = DEFAULT_HBOX;
        private double rightVBOX = DEFAULT_VBOX;
        private double leftVBOX = DEFAULT_VBOX;
        /// <summary>
        /// Millimetres from the picture centre to the inner side of each box; the default 7 is half
        /// of DEFAULT_DBL, giving a 14 mm gap between the boxes.
        /// </summary>
        private double rightHBOXPos = 7;
        private double leftHBOXPos = 7;
        /// <summary>
        /// Millimetres from shiftY down to each box's top.
        /// </summary>
        private double rightVBOXPos = DEFAULT_BOX_VERT_POS;
        private double leftVBOXPos = DEFAULT_BOX_VERT_POS;
        /// <summary>
        /// Millimetres from each box bottom up to the eye centre, used by Initialize to place the
        /// eyes vertically.
        /// </summary>
        private double rightSEGHT = DEFAULT_SEGHT;
        private double leftSEGHT = DEFAULT_SEGHT;
        private readonly System.Drawing.Color darkestGray = System.Drawing.Color.FromArgb(255, 72, 72, 72);
        private double defaultHBOX = DEFAULT_HBOX;
        private double defaultVBOX = DEFAULT_VBOX;
        private double dbl = DEFAULT_DBL;
        private double defaultBoxVertPos = DEFAULT_BOX_VERT_POS;
        private double defaultIPD = DEFAULT_IPD;
        /// <summary>
        /// Millimetres converted by CalcPix and added to shiftY to give the row where DrawQuotes
        /// draws the IPD arrows.
        /// </summary>
        private readonly int dipQuotePos = 5;
        private double bvd = 13.5;
        private double rvd = 13.5;
        /// <summary>
        /// Opacity from 0 to 1 passed to ImageTransparency.ChangeOpacity for the map overlays.
        /// </summary>
        private float transparencyMap = 1F;

        public int ColorBox { get; set; } = COLOR_BOX;
        public int ColorEye { get; set; } = COLOR_EYE;
        public int ColorFED { get; set; } = COLOR_FED;
        public int ColorQuotes { get; set; } = COLOR_QUOTES;
        /// <summary>
        /// Percent from 0 to 100 that ChangeDrawingAlpha turns into the alpha of overlay colours.
        /// </summary>
        public int DrawingTransparence { get; set; } = DRAWING_TRANSPARENCE;

        /// <summary>
        /// Real distance in millimetres between markers 0 and 1 and between markers 2 and 3;
        /// CalcPix and ConvertToMM both scale by it.
        /// </summary>
        public double MarkerDistHorz { get; set; } = MARKER_DIST_HORZ;
        public double DefaultVertEyePos { get; set; } = DEFAULT_VERT_EYE_POS;
        /// <summary>
        /// Resets both boxes to the new width with no ztilt correction, unlike DefaultRightHBOX and
        /// the HBOX setters.
        /// </summary>
        public double DefaultHBOX {
            get { return this.defaultHBOX; }
            set {
                this.defaultHBOX = value;
                this.rightHBOX = this.defaultHBOX;
                this.leftHBOX = this.defaultHBOX;
            }
        }
        /// <summary>
        /// Stores value times cos(ztilt) because DrawQuotes divides the measured width by the same
        /// cosine; 50 at 10 degrees stores 49.24. ZTilt must be set first for the correction to use
        /// the intended angle, and the box changes at the next Initialize.
        /// </summary>
        public double DefaultRightHBOX {
            set { rightHBOX = value * Cos(Math.PI * ztilt / 180); }
        }
        public double DefaultLeftHBOX {
            set { leftHBOX = value * Cos(Math.PI * ztilt / 180); }
        }
        /// <summary>
        /// Resets both box heights without panto correction.
        /// </summary>
        public double DefaultVBOX {
            get { return this.defaultVBOX; }
            set {
                this.defaultVBOX = value;
                this.rightVBOX = this.defaultVBOX;
                this.leftVBOX = this.defaultVBOX;
            }
        }
        /// <summary>
        /// Multiplies by cos(panto), the inverse of the division in DrawQuotes, so Panto must be
        /// set first.
        /// </summary>
        public double DefaultRightVBOX {
            set { rightVBOX = value * Cos(Math.PI * panto / 180); }
        }
        public double DefaultLeftVBOX {
            set { leftVBOX = value * Cos(Math.PI * panto / 180); }
        }
        /// <summary>
        /// Resets both boxes' top positions below shiftY.
        /// </summary>
        public double DefaultBoxVertPos {
            get { return this.defaultBoxVertPos; }
            set {
                this.defaultBoxVertPos = value;
                this.rightVBOXPos = this.defaultBoxVertPos;
                this.leftVBOXPos = this.defaultBoxVertPos;
            }
        }
        /// <summary>
        /// Write-only positions in millimetres read by the next Initialize.
        /// </summary>
        public double RightBoxHorPos { set { this.rightHBOXPos = value; } }
        public double RightBoxVertPos { set { this.rightVBOXPos = value; } }
        public double LeftBoxHorPos { set { this.leftHBOXPos = value; } }
        public double LeftBoxVertPos { set { this.leftVBOXPos = value; } }
        /// <summary>
        /// Splits the total evenly, so 62 places each eye 31 mm from the box midline at the next
        /// Initialize.
        /// </summary>
        public double DefaultIPD {
            get { return this.defaultIPD; }
            set {
                this.defaultIPD = value;
                this.rightIPD = this.defaultIPD / 2;
                this.leftIPD = this.defaultIPD / 2;
            }
        }
        /// <summary>
        /// The getter returns the compensated value from the last paint; the setter turns a
        /// compensated value back into the half IPD Initialize uses, so 33 becomes 33 / 1.01 - 1.5
        /// = 31.17 with the default CompConv.
        /// </summary>
        public double RightIPDc {
            get { return this.eventArgs.RightIPDc; }
            set { this.rightIPD = this.CalcDeconvergenceFactor(value); }
        }
        public double LeftIPDc {
            get { return this.eventArgs.LeftIPDc; }
            set { this.leftIPD = this.CalcDeconvergenceFactor(value); }
        }

        /// <summary>
        /// Same inverse conversion as RightIPDc, but the getter returns the compensated value
        /// before PupilStep rounding.
        /// </summary>
        public double RightIPDCompRaw {
            get { return this.eventArgs.RightIPDCompRaw; }
            set { this.rightIPD = this.CalcDeconvergenceFactor(value); }
        }
        public double LeftIPDCompRaw {
            get { return this.eventArgs.LeftIPDCompRaw; }
            set { this.leftIPD = this.CalcDeconvergenceFactor(value); }
        }

        /// <summary>
        /// The setter takes an uncompensated half IPD directly; the getter returns the deconverted
        /// value from the last paint.
        /// </summary>
        public double RightIPD {
            get { return eventArgs.RightIPD; }
            set { rightIPD = value; }
        }
        public double LeftIPD {
            get { return eventArgs.LeftIPD; }
            set { leftIPD = value; }
        }
        /// <summary>
        /// Sum of both compensated IPDs from the last DrawQuotes or eye mode paint.
        /// </summary>
        public double TotalIPD { get { return this.eventArgs.TotalIPD; } }
        /// <summary>
        /// The setter writes the millimetre SEGHT Initialize uses to place the eye; the getter
        /// returns the measured value.
        /// </summary>
        public double RightSEGHT {
            get { return this.eventArgs.RightSEGHT; }
            set { this.rightSEGHT = value; }
        }
        public double LeftSEGHT {
            get { return this.eventArgs.LeftSEGHT; }
            set { this.leftSEGHT = value; }
        }
        /// <summary>
        /// Compensated SEGHTs blend both sides with COMP_SEGHT and subtract COMP_SEGHT_VERT.
        /// </summary>
        public double RightSEGHTc { get { return this.eventArgs.RightSEGHTc; } }
        public double LeftSEGHTc { get { return this.eventArgs.LeftSEGHTc; } }
        /// <summary>
        /// Corrected box height minus compensated SEGHT, as computed at the last paint.
        /// </summary>
        public double RightCLEARANCE { get { return this.eventArgs.RightCLEARANCE; } }
        public double LeftCLEARANCE { get { return this.eventArgs.LeftCLEARANCE; } }

        /// <summary>
        /// The getter returns the distance from the picture centre to the box's inner edge measured
        /// at the last paint; the setter moves the box at the next Initialize.
        /// </summary>
        public double RightHBOXPos {
            get { return this.eventArgs.RightHBOXPos; }
            set {
                this.rightHBOXPos = value;
            }
        }
        public double LeftHBOXPos {
            get { return this.eventArgs.LeftHBOXPos; }
            set {
                this.leftHBOXPos = value;
            }
        }
        /// <summary>
        /// Like DefaultRightHBOX, the width is scaled by cos(ztilt) so the next Initialize and
        /// DrawQuotes report about the given value.
        /// </summary>
        public double RightHBOX {
            get { return this.eventArgs.RightHBOX; }
            set {
                 this.rightHBOX = value * Cos(Math.PI * ztilt / 180);
            }
        }
        public double RightVBOXPos {
            get { return this.eventArgs.RightVBOXPos; }
            set {
                this.rightVBOXPos = value;
            }
        }
        public double LeftVBOXPos {
            get { return this.eventArgs.LeftVBOXPos; }
            set {
                this.leftVBOXPos = value;
            }
        }

        /// <summary>
        /// Scaled by cos(panto), the inverse of DrawQuotes' height correction.
        /// </summary>
        public double RightVBOX {
            get { return this.eventArgs.RightVBOX; }
            set {
                this.rightVBOX = value * Cos(Math.PI * panto / 180);
            }
        }
        public double LeftHBOX {
            get { return this.eventArgs.LeftHBOX; }
            set {
                this.leftHBOX = value * Cos(Math.PI * ztilt / 180);
            }
        }
        public double LeftVBOX {
            get { return this.eventArgs.LeftVBOX; }
            set {
                this.leftVBOX = value * Cos(Math.PI * panto / 180);
            }
        }

        /// <summary>
        /// FED length and axis from the last DrawFEDs.
        /// </summary>
        public double RightFED { get { return eventArgs.RightFED; } }
        public double LeftFED { get { return eventArgs.LeftFED; } }
        public int RightFEDAX { get { return eventArgs.RightFEDAX; } }
        public int LeftFEDAX { get { return eventArgs.LeftFEDAX; } }
        /// <summary>
        /// DrawFEDs rewrites these corner offsets on every Box or Fed paint; BuildFEDGrips reads
        /// them when Fed is null, so setting them before Initialize restores saved FED grips.
        /// </summary>
        public FEDPosition RightFEDPos { get; set; }
        public FEDPosition LeftFEDPos { get; set; }
        /// <summary>
        /// When set, BuildFEDGrips places the right FED grips from its angle and two distances and
        /// then resets it to null, so later Initialize calls use the FED positions instead.
        /// </summary>
        public FED? Fed { get; set; }
        /// <summary>
        /// Splits the bridge equally: Dbl 18 places each box 9 mm from the picture centre at the
        /// next Initialize; the getter returns the gap measured by DrawQuotes.
        /// </summary>
        public double Dbl {
            get { return eventArgs.DBL; }
            set {
                this.dbl = value;
                this.rightHBOXPos = this.dbl / 2;
                this.leftHBOXPos = this.dbl / 2;
            }
        }
        /// <summary>
        /// Minimum of the two SEGHTs truncated to an integer by DrawQuotes.
        /// </summary>
        public int Mfh { get { return eventArgs.MFH; } }
        /// <summary>
        /// Repaints only after initialization, since before it nothing is laid out. In Panto mode
        /// DrawAngle overwrites the value on every paint.
        /// </summary>
        public double Panto {
            get { return panto; }
            set {
                panto = value;
                if (this.initialized)
                    this.pictureBox.Invalidate();
            }
        }
        /// <summary>
        /// Same as Panto for the ztilt angle; cos(ztilt) also corrects box widths and FED lengths
        /// in later measurements.
        /// </summary>
        public double ZTilt {
            get { return ztilt; }
            set {
                ztilt = value;
                if (this.initialized)
                    this.pictureBox.Invalidate();
            }
        }
        /// <summary>
        /// Only BuildAngleGrips reads it, in Panto mode, to raise the initial Angle grip by
        /// sin(TiltAngle) times the bar length plus one grip.
        /// </summary>
        public double TiltAngle { get; set; }
        /// <summary>
        /// Repaints only after initialization.
        /// </summary>
        public double Bvd {
            get { return this.bvd; }
            set {
                bvd = value;
                if (this.initialized)
                    this.pictureBox.Invalidate();
            }
        }
        /// <summary>
        /// Stores the value without repainting.
        /// </summary>
        public double Rvd {
            get { return this.rvd; }
            set {
                this.rvd = value;
            }
        }

        /// <summary>
        /// Digits shown in labels; stored results keep DECIMALS_INTERNAL.
        /// </summary>
        public int Decimals {
            get { return decimals; }
            set {
                decimals = value;
                if (initialized)
                    this.pictureBox.Invalidate();
            }
        }
        /// <summary>
        /// Millimetres added before the 1.01 factor when converting raw half IPDs to compensated
        /// ones; DrawMapsBkImage and DrawLensMarks also shift the eye areas outward by CompConv /
        /// 1.01 millimetres.
        /// </summary>
        public double CompConv { get; set; } = DEFAULT_COMP_CONV;
        public double SymmetryFactor { get; set; } = 1;           // It's the proportion of pupils distance to the half between them in the calc of the convergence factor

        /// <summary>
        /// Compensated IPDs are rounded to multiples of this step: 32.83 with step 0.5 becomes 33.
        /// </summary>
        public double PupilStep { get; set; } = DEFAULT_PUPIL_STEP;
        /// <summary>
        /// Changing the mode prepares that mode's state and repaints. Map modes build their
        /// coloured bitmaps here, so the value arrays and colours, and LMS for power, must be set
        /// before such a mode is selected.
        /// </summary>
        public SelMode SelectionMode {
            get { return this.selectionMode; }
            set {
                if (this.paintBkImg)    // Caso tenha sido informado outro valor, o background foi alterado, logo, é preciso redesenhar o background.
                    this.paintBkImg = this.selectionMode == SelMode.Box || this.selectionMode == SelMode.BoxNoMove;

                this.selectionMode = value;

                // eyeBox, eye and bkImg are shared between modes; each branch sets or clears them
                // so the mouse handlers and DrawEyeBox see only the current mode's state.
                switch (this.selectionMode) {
                    case SelMode.RightEye:
                        // The cast keeps a reference to the displayed background, not a copy, so
                        // the eye crop comes from the last background fit.
                        if (this.bkImg == null)
                            this.bkImg = this.pictureBox.Image as System.Drawing.Bitmap;

                        var eRight = this.eyes[0];
                        var bRight = this.boxes[0];
                        int zoomRight = 2;

                        // The eye box is the box doubled and centred in the view: a 200 by 120 box
                        // in an 800 by 600 image gives a 400 by 240 eyeBox at (200, 180).
                        var widthRight = bRight.Width * zoomRight;
                        var hightRight = bRight.Height * zoomRight;
                        var xRight = (this.bkImg.Width - widthRight) / 2;
                        var yRight = (this.bkImg.Height - hightRight) / 2;
                        this.eyeBox = new System.Drawing.Rectangle(xRight, yRight, widthRight, hightRight);   // box equals quote

                        widthRight = eRight.Width * zoomRight;
                        hightRight = eRight.Height * zoomRight;
                        // The eye keeps its offset inside the box, doubled: an eye at (150, 90) in
                        // a box at (100, 50), with the eyeBox above, maps to (300, 260) and 80
                        // pixels square.
                        xRight = (eRight.X - bRight.X) * zoomRight + this.eyeBox.X;
                        yRight = (eRight.Y - bRight.Y) * zoomRight + this.eyeBox.Y;
                        this.eye = new System.Drawing.Rectangle(xRight, yRight, widthRight, hightRight);
                        break;
                    case SelMode.LeftEye:
                        if (this.bkImg == null)
                            this.bkImg = this.pictureBox.Image as System.Drawing.Bitmap;

                        var eLeft = this.eyes[1];
                        var bLeft = this.boxes[1];
                        int zoomLeft = 2;

                        // ZOOM / 100 gives the same factor 2 as zoomLeft.
                        var widthLeft = bLeft.Width * ZOOM / 100;
                        var hightLeft = bLeft.Height * ZOOM / 100;
                        var xLeft = (this.bkImg.Width - widthLeft) / 2;
                        var yLeft = (this.bkImg.Height - hightLeft) / 2;
                        this.eyeBox = new System.Drawing.Rectangle(xLeft, yLeft, widthLeft, hightLeft);   // box equals quote

                        widthLeft = eLeft.Width * zoomLeft;
                        hightLeft = eLeft.Height * zoomLeft;
                        xLeft = (eLeft.X - bLeft.X) * zoomLeft + this.eyeBox.X;
                        yLeft = (eLeft.Y - bLeft.Y) * zoomLeft + this.eyeBox.Y;
                        this.eye = new System.Drawing.Rectangle(xLeft, yLeft, widthLeft, hightLeft);
                        break;
                    case SelMode.ZTilt:
                    case SelMode.Panto:
                        // Rebuilds the four line grips for the chosen angle mode from the current
                        // picture size and angles.
                        this.BuildAngleGrips();
                        break;
                    case SelMode.AberrationsMap:
                        // min and max of 0 make the proportional step zero inside
                        // DrawAberrationsMapBitmap, so colour bands come from AberrationMapStep
                        // above the AberrationMapMin threshold; DrawMask then makes black areas
                        // transparent.
                        this.rightAberrationsMapImg = this.DrawMask(
                            image: this.DrawAberrationsMapBitmap(
                                colors: this.AberrationsMapColors,
                                map: this.rightAberrationsValues,
                                size: this.boxes[0].Size,
                                min: 0,
                                max: 0,
                                thereshold: this.AberrationMapMin,
                                step: this.AberrationMapStep,
                                adjustColors: false),
                            mask: this.RightMaskImage
                        );

                        this.leftAberrationsMapImg = this.DrawMask(
                            image: this.DrawAberrationsMapBitmap(
                                colors: this.AberrationsMapColors,
                                map: this.leftAberrationsValues,
                                size: this.boxes[1].Size,
                                min: 0,
                                max: 0,
                                thereshold: this.AberrationMapMin,
                                step: this.AberrationMapStep,
                                adjustColors: false),
                            mask: this.LeftMaskImage
                        );

                        // Clearing paintBkImg makes the next paint redraw the background through
                        // DrawMapsBkImage, which moves the eye strips.
                        this.eyeBox = new System.Drawing.Rectangle();
                        if (this.bkImg != null)
                            this.bkImg = null;
                        this.paintBkImg = false;
                        break;
                    case SelMode.ThicknessMap:
                        // The minimum and maximum are taken over both lenses. This gives both
                        // thickness maps the same colour scale.
                        var minThickness = double.MaxValue;
                        var maxThickness = double.MinValue;
                        // Both thickness arrays must be set; a null array throws here, after
                        // selectionMode has already been changed.
                        double[,] arrayR = this.RightThicknessValues;
                        var maxRowR = arrayR.GetUpperBound(0);
                        var maxColR = arrayR.GetUpperBound(1);
                        for (var i = arrayR.GetLowerBound(0); i <= maxRowR; ++i) {
                            for (var j = arrayR.GetLowerBound(1); j <= maxColR; ++j) {
                                var cell = arrayR[i, j];
                                if (cell < minThickness)
                                    minThickness = cell;
                                if (cell > maxThickness)
                                    maxThickness = cell;
                            }
                        }

                        double[,] arrayL = this.LeftThicknessValues;
                        var maxRowL = arrayL.GetUpperBound(0);
                        var maxColL = arrayL.GetUpperBound(1);
                        for (var i = arrayL.GetLowerBound(0); i <= maxRowL; ++i) {
                            for (var j = arrayL.GetLowerBound(1); j <= maxColL; ++j) {
                                var cell = arrayL[i, j];
                                if (cell < minThickness)
                                    minThickness = cell;
                                if (cell > maxThickness)
                                    maxThickness = cell;
                            }
                        }

                        // Both thickness maps use the shared range, so equal colours mean equal
                        // thickness across the two lenses; step 0 selects the proportional colour
                        // index.
                        this.rightThicknessMapImg = this.DrawMask(image: this.DrawMapBitmap(
                            colors: this.MapColors,
                            map: this.RightThicknessValues,
                            size: this.boxes[0].Size,
                            min: minThickness,
                            max: maxThickness,
                            thereshold: null,
                            step: 0,
                            adjustColors: false),
                            mask: this.RightMaskImage
                        );
                        this.leftThicknessMapImg = this.DrawMask(image: this.DrawMapBitmap(
                            colors: this.MapColors,
                            map: this.LeftThicknessValues,
                            size: this.boxes[1].Size,
                            min: minThickness,
                            max: maxThickness,
                            thereshold: null,
                            step: 0,
                            adjustColors: false),
                            mask: this.LeftMaskImage
                        );

                        this.eyeBox = new System.Drawing.Rectangle();
                        if (this.bkImg != null)
                            this.bkImg = null;
                        this.paintBkImg = false;
                        break;
                    case SelMode.PowerMap:
                        // The power range is snapped to the 0.25 grid with a 0.25 margin on each
                        // side.
                        var minP = double.MaxValue;
                        var maxP = double.MinValue;
                        double[,] arrayPR = this.rightPowerValues;
                        var maxRowPR = arrayPR.GetUpperBound(0);
                        var maxColPR = arrayPR.GetUpperBound(1);
                        for (var i = arrayPR.GetLowerBound(0); i <= maxRowPR; ++i)
                            for (var j = arrayPR.GetLowerBound(1); j <= maxColPR; ++j)
                            {
                                var cell = arrayPR[i, j];
                                if (cell < minP)
                                    minP = (int)(cell / 0.25) * 0.25 - 0.25;
                                if (cell > maxP)
                                    maxP = (int)(cell / 0.25) * 0.25 + 0.25;
                            }
                        double[,] arrayPL = this.leftPowerValues;
                        var maxRowPL = arrayPL.GetUpperBound(0);
                        var maxColPL = arrayPL.GetUpperBound(1);
                        for (var i = arrayPL.GetLowerBound(0); i <= maxRowPL; ++i)
                            for (var j = arrayPL.GetLowerBound(1); j <= maxColPL; ++j)
                            {
                                var cell = arrayPL[i, j];
                                if (cell < minP)
                                    minP = (int)(cell / 0.25) * 0.25 - 0.25;
                                if (cell > maxP)
                                    maxP = (int)(cell / 0.25) * 0.25 + 0.25;
                            }
                        // The range is then raised so its floor is at least sphere plus half
                        // cylinder of each lens, keeping its width; this reads LMS, which must be
                        // set.
                        var spherical = LMS.SPH is not null && LMS.SPH.Value.Right.HasValue ? LMS.SPH.Value.Right.Value : 0;
                        var cylindrical = LMS.CYL is not null && LMS.CYL.Value.Right.HasValue ? LMS.CYL.Value.Right.Value : 0;
                        var min = spherical + (cylindrical / 2);
                        // Example: a floor of -2 + -1 / 2 = -2.5 with minP -3 and maxP 0 moves the
                        // range to -2.5 through 0.5.
                        if (minP < min) {
                            maxP += min - minP;
                            minP = min;
                        }
                        spherical = LMS.SPH is not null && LMS.SPH.Value.Left.HasValue ? LMS.SPH.Value.Left.Value : 0;
                        cylindrical = LMS.CYL is not null && LMS.CYL.Value.Left.HasValue ? LMS.CYL.Value.Left.Value : 0;
                        min = spherical + (cylindrical / 2);
                        if (minP < min) {
                            maxP += min - minP;
                            minP = min;
                        }

                        // A positive PowerMapStep makes each colour cover one step of power upward
                        // from minP instead of spreading the colours over the range.
                        this.rightPowerMapImg = this.DrawMask(image: this.DrawMapBitmap(
                            colors: this.MapColors,
                            map: this.rightPowerValues,
                            size: this.boxes[0].Size,
                            min: minP,
                            max: maxP,
                            thereshold: null,
                            step: this.PowerMapStep,
                            adjustColors: false),
                            mask: this.RightMaskImage
                        );
                        this.leftPowerMapImg = this.DrawMask(image: this.DrawMapBitmap(
                            colors: this.MapColors,
                            map: this.leftPowerValues,
                            size: this.boxes[1].Size,
                            min: minP,
                            max: maxP,
                            thereshold: null,
                            step: this.PowerMapStep,
                            adjustColors: false),
                            mask: this.LeftMaskImage
                        );

                        this.eyeBox = new System.Drawing.Rectangle();
                        if (this.bkImg != null)
                            this.bkImg = null;
                        this.paintBkImg = false;
                        break;
                    // Image modes keep the current background; PaintEvent draws ThicknessImage or
                    // AreaModelImage over it.
                    case SelMode.LensThickness:
                        if (this.bkImg == null)
                            this.bkImg = this.pictureBox.Image as System.Drawing.Bitmap;
                        break;
                    case SelMode.AreaModel:
                        if (this.bkImg == null)
                            this.bkImg = this.pictureBox.Image as System.Drawing.Bitmap;
                        break;
                    // Box, BoxNoMove, Fed and None drop the eye zoom state and the background
                    // reference.
                    default:
                        this.eyeBox = new System.Drawing.Rectangle();
                        if (this.bkImg != null)
                            this.bkImg = null;
                        break;
                }
                // Repaints once the mode state is ready.
                this.pictureBox.Invalidate();
            }
        }
        /// <summary>
        /// Repaints at once; the new opacity applies to the next map draw.
        /// </summary>
        public float TransparencyMap {
            get { return this.transparencyMap; }
            set {
                this.transparencyMap = value;
                this.pictureBox.Invalidate();
            }
        }
        /// <summary>
        /// Values are multiplied by AberrationMapComp when assigned and stored scaled, so changing
        /// AberrationMapComp later affects only arrays assigned afterwards; the getter returns the
        /// scaled copy.
        /// </summary>
        public double[,] RightAberrationsValues {
            get { return this.rightAberrationsValues; }
            set { this.rightAberrationsValues = this.CompAberrationsMap(value, this.AberrationMapComp); }
        }
        public double[,] LeftAberrationsValues {
            get { return this.leftAberrationsValues; }
            set { this.leftAberrationsValues = this.CompAberrationsMap(value, this.AberrationMapComp); }
        }
        /// <summary>
        /// Stored as given; SelectionMode computes their shared range when ThicknessMap is chosen.
        /// </summary>
        public double[,] RightThicknessValues { get; set; }
        public double[,] LeftThicknessValues { get; set; }
        /// <summary>
        /// Stores a new array of value * PowerMapComp plus the right lens offset: rounded distance
        /// minus near element power, plus addition, sphere and half cylinder. LMS must be set
        /// first. Value 0.5 with addition 2, sphere -2, cylinder -1 and equal element powers stores
        /// 0.535 + 2 - 2 - 0.5 = 0.035.
        /// </summary>
        public double[,] RightPowerValues {
            get { return this.rightPowerValues; }
            set {
                var spherical = LMS.SPH is not null && LMS.SPH.Value.Right.HasValue ? LMS.SPH.Value.Right.Value : 0;
                var cylindrical = LMS.CYL is not null && LMS.CYL.Value.Right.HasValue ? LMS.CYL.Value.Right.Value : 0;
                var addition = LMS.ADD is not null && LMS.ADD.Value.Right.HasValue ? LMS.ADD.Value.Right.Value : 0;
                var elementDisRight = LMS.LDDRSPH is not null && LMS.LDDRSPH.Value.Right.HasValue ? LMS.LDDRSPH.Value.Right.Value : 0;
                var elementNearRight = LMS.LDNRSPH is not null && LMS.LDNRSPH.Value.Right.HasValue ? LMS.LDNRSPH.Value.Right.Value : 0;
                var diopterChange = Utils.RoundToD(elementDisRight - elementNearRight);

                this.rightPowerValues = this.CompPowerMap(value, diopterChange + addition + spherical + cylindrical / 2);
            }
        }
        public double[,] LeftPowerValues {
            get { return this.leftPowerValues; }
            set {
                var spherical = LMS.SPH is not null && LMS.SPH.Value.Left.HasValue ? LMS.SPH.Value.Left.Value : 0;
                var cylindrical = LMS.CYL is not null && LMS.CYL.Value.Left.HasValue ? LMS.CYL.Value.Left.Value : 0;
                var addition = LMS.ADD is not null && LMS.ADD.Value.Left.HasValue ? LMS.ADD.Value.Left.Value : 0;
                var elementDisLeft = LMS.LDDRSPH is not null && LMS.LDDRSPH.Value.Left.HasValue ? LMS.LDDRSPH.Value.Left.Value : 0;
                var elementNearLeft = LMS.LDNRSPH is not null && LMS.LDNRSPH.Value.Left.HasValue ? LMS.LDNRSPH.Value.Left.Value : 0;
                var diopterChange = Utils.RoundToD(elementDisLeft - elementNearLeft);

                this.leftPowerValues = this.CompPowerMap(value, diopterChange + addition + spherical + cylindrical / 2);
            }
        }
        /// <summary>
        /// Lengths in millimetres of the measuring bars built for the Panto and ZTilt modes.
        /// </summary>
        public int PantoBarLength { get; set; } = 40;      // Em milímetros
        public int ZTiltBarLength { get; set; } = 180;         // Em milímetros

        /// <summary>
        /// Colour ramps indexed from the low end of the value range upward; the index is clamped to
        /// the array.
        /// </summary>
        public System.Drawing.Color[] MapColors { get; set; }
        public System.Drawing.Color[] AberrationsMapColors { get; set; }

        /// <summary>
        /// Threshold, band width and scale factor for the aberration map; the Restore methods reset
        /// the first two.
        /// </summary>
        public double AberrationMapMin { get; set; } = ABERRATION_MAP_MIN;
        public double AberrationMapStep { get; set; } = ABERRATION_MAP_STEP;
        public double AberrationMapComp { get; set; } = ABERRATION_MAP_COMP;

        public double PowerMapStep { get; set; } = POWER_MAP_STEP;
        public double PowerMapComp { get; set; } = POWER_MAP_COMP;

        /// <summary>
        /// Turning the lock on copies the right box's size to the left box. While locked, the left
        /// box grips and left FED grips are neither drawn nor selectable, and CalcBoxes resizes
        /// both boxes from the right grips.
        /// </summary>
        public bool LockResize {
            get { return this.lockResize; }
            set {
                this.lockResize = value;
                // força os boxes iguais no caso do usuário ter clicado o "lock resize" depois de já ter alterado o box side
                if (!this.boxes[0].Size.Equals(this.boxes[1].Size)) {
                    this.boxes[1].Size = this.boxes[0].Size;
                    this.BuildGrips();
                }
                this.pictureBox.Invalidate();
            }
        }
        /// <summary>
        /// Read by Initialize, which runs pupil detection at most once per instance.
        /// </summary>
        public bool AutoDetectPupils { get; set; } = true;

        /// <summary>
        /// Lens data: map drawing and DrawLensMarks are skipped while it is null, but the power
        /// value setters, the power probe and the thickness quotes read its members directly.
        /// </summary>
        public CoreLib.VCA.LMSReader LMS { get; set; }
        public System.Drawing.Bitmap ThicknessImage { get; set; }
        public System.Drawing.Bitmap AreaModelImage { get; set; }

        public System.Drawing.Bitmap RightMaskImage { get; set; }
        public System.Drawing.Bitmap LeftMaskImage { get; set; }
        /// <summary>
        /// Drawn at 40 percent opacity at the right box's top-left corner, at its own pixel size.
        /// </summary>
        public System.Drawing.Bitmap FrameTraceImage { get; set; }

        /// <summary>
        /// Titles shown by WriteMapTitle at the top of each map or image mode; an empty title draws
        /// nothing.
        /// </summary>
        public string TitleMapAberrations { get; set; } = string.Empty;
        public string TitleMapThickness { get; set; } = string.Empty;
        public string TitleMapPower { get; set; } = string.Empty;
        public string TitleLensThickness { get; set; } = string.Empty;
        public string TitleAreaModel { get; set; } = string.Empty;
        /// <summary>
        /// When set, ThicknessMap paints also label thickness samples at the box edges.
        /// </summary>
        public bool ShowThicknessQuotes { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Uses the image corners as markers, so the full image width stands for MarkerDistHorz
        /// millimetres.
        /// </summary>
        public Measure(System.Windows.Forms.PictureBox pictureBox, System.Drawing.Bitmap image, SelMode selectionMode) {
            this.pictureBox = pictureBox;
            this.image = image;

            this.selectionMode = selectionMode;

            this.markers = new System.Drawing.Point[]{
                new System.Drawing.Point(0, 0),
                new System.Drawing.Point(image.Width, 0),
                new System.Drawing.Point(0, image.Height),
                new System.Drawing.Point(image.Width, image.Height),
                new System.Drawing.Point(image.Width/2, 0),
            };

            // The marker area takes the mean of each side's two markers: left from markers 0 and
            // 2, top from 0 and 1, right from 1 and 3, bottom from 2 and 3.
            var xTemp = (this.markers[0].X + this.markers[2].X) / 2;
            var yTemp = (this.markers[0].Y + this.markers[1].Y) / 2;
            var wTemp = (this.markers[1].X + this.markers[3].X) / 2 - xTemp;
            var hTemp = (this.markers[2].Y + this.markers[3].Y) / 2 - yTemp;

            // Centred in the control and clamped to non-negative offsets; CalcPix reads only its
            // width.
            var x = (pictureBox.Width - wTemp) / 2;
            var y = (pictureBox.Height - hTemp) / 2;
            if (x < 0)
                x = 0;
            if (y < 0)
                y = 0;
            this.area = new System.Drawing.Rectangle(x, y, wTemp, hTemp);

            // One rectangle per enum value except None: 2 boxes, 8 box grips, 2 eyes, 4 FED grips
            // and 4 line grips.
            this.boxes = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedBox)).Length - 1];
            this.boxGrips = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedGrip)).Length - 1];
            this.eyes = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedEye)).Length - 1];
            this.feds = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedFED)).Length - 1];
            this.lineGrips = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedLineAngle)).Length - 1];
            this.font = new System.Drawing.Font(FontFamily.GenericSansSerif, FONT_SIZE);

            this.eventArgs = new MeasureEventArgs();
            // Construction only hooks the events; the background fit and Initialize wait for the
            // first paint or Invalidate.
            this.pictureBox.MouseDown += new MouseEventHandler(this.MouseDownEvent);
            this.pictureBox.MouseUp += new MouseEventHandler(this.MouseUpEvent);
            this.pictureBox.MouseMove += new MouseEventHandler(this.MouseMoveEvent);
            this.pictureBox.Paint += new PaintEventHandler(this.PaintEvent);
            this.pictureBox.Resize += new EventHandler(this.ResizeEvent);
        }
        /// <summary>
        /// Takes calibration markers found in the photo; the first four points are read in
        /// top-left, top-right, bottom-left, bottom-right order.
        /// </summary>
        public Measure(PictureBox pictureBox, System.Drawing.Bitmap image, System.Drawing.Point[] markers, SelMode selectionMode) {
            this.pictureBox = pictureBox;
            this.image = image;
            this.markers = markers;

            this.selectionMode = selectionMode;

            var xTemp = (this.markers[0].X + this.markers[2].X) / 2;
            var yTemp = (this.markers[0].Y + this.markers[1].Y) / 2;
            var wTemp = (this.markers[1].X + this.markers[3].X) / 2 - xTemp;
            var hTemp = (this.markers[2].Y + this.markers[3].Y) / 2 - yTemp;

            var x = (pictureBox.Width - wTemp) / 2;
            var y = (pictureBox.Height - hTemp) / 2;
            if (x < 0)
                x = 0;
            if (y < 0)
                y = 0;
            this.area = new System.Drawing.Rectangle(x, y, wTemp, hTemp);

            this.boxes = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedBox)).Length - 1];
            this.boxGrips = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedGrip)).Length - 1];
            this.eyes = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedEye)).Length - 1];
            this.feds = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedFED)).Length - 1];
            this.lineGrips = new System.Drawing.Rectangle[Enum.GetValues(typeof(SelectedLineAngle)).Length - 1];
            this.font = new System.Drawing.Font(FontFamily.GenericSansSerif, FONT_SIZE);

            this.eventArgs = new MeasureEventArgs();
            this.pictureBox.MouseDown += new MouseEventHandler(this.MouseDownEvent);
            this.pictureBox.MouseUp += new MouseEventHandler(this.MouseUpEvent);
            this.pictureBox.MouseMove += new MouseEventHandler(this.MouseMoveEvent);
            this.pictureBox.Paint += new PaintEventHandler(this.PaintEvent);
            this.pictureBox.Resize += new EventHandler(this.ResizeEvent);
        }

        /// <summary>
        /// Runs Initialize without setting initialized, so the first paint of a box, map or angle
        /// mode runs it again after fitting the background and scale; then requests a repaint.
        /// </summary>
        public void Invalidate() {
            if (!initialized)
                Initialize();
            this.pictureBox.Invalidate();
        }
        /// <summary>
        /// Rebuilds boxes, eyes and all grips from the millimetre fields, dropping dragged
        /// positions that were not written back through setters; skipped before the first
        /// initialization, and pupils are not detected again.
        /// </summary>
        public void ReInvalidate() {
            if (initialized) {
                Initialize();
                pictureBox.Invalidate();
            }
        }
        /// <summary>
        /// Flipping is only allowed in the angle modes, where DrawWholeBkImage shows the whole photo.
        /// The stored image itself is changed.
        /// </summary>
        public void FlipImageHorizontally() {
            if (initialized && SelectionMode == SelMode.Panto) {
                this.image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                this.DrawWholeBkImage();
            }
        }
        /// <summary>
        /// Rotate180FlipX flips the photo top to bottom; allowed only in ZTilt mode and shown
        /// through DrawWholeBkImage.
        /// </summary>
        public void FlipImageVertically() {
            if (initialized && SelectionMode == SelMode.ZTilt) {
                this.image.RotateFlip(RotateFlipType.Rotate180FlipX);
                this.DrawWholeBkImage();
            }
        }

        /// <summary>
        /// The maps change at the next AberrationsMap selection, because the bitmaps are built in
        /// the SelectionMode setter.
        /// </summary>
        public void RestoreAberrationMapMinDefaultValues() => this.AberrationMapMin = ABERRATION_MAP_MIN;
        public void RestoreAberrationMapStepDefaultValues() => this.AberrationMapStep = ABERRATION_MAP_STEP;

        #endregion

        #region Private Methods

        /// <summary>
        /// Only the left button starts a drag: it records the press point and selects what lies
        /// under it for the current mode; returning early keeps the first hit.
        /// </summary>
        private void MouseDownEvent(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.isClicked = true;
                this.p = new System.Drawing.Point(e.X, e.Y);

                switch (this.selectionMode) {
                    // BoxNoMove shows the measurement but selects nothing, so dragging changes
                    // nothing.
                    case SelMode.BoxNoMove: break;
                    case SelMode.RightEye:
                    case SelMode.LeftEye:
                        if (this.eyeBox.Contains(this.p))
                            this.isMoving = true;
                        break;
                    case SelMode.Fed:
                        // With lockResize only the right pair feds[0] and feds[1] can be picked.
                        var index = 0;
                        while (index < (this.lockResize ? 2 : this.feds.Length)) {      // caso lockResize = true, clicar apenas nos 2 primeiros feds
                            var fed = this.feds[index];
                            var feda = this.feds[index].Location;
                            var fedb = (index % 2 == 0 ? this.feds[index + 1].Location : this.feds[index - 1].Location);

                            // Each grip rectangle is moved half its size away from its partner
                            // before testing: rotation is the angle from this grip to its partner,
                            // Atan2(0, 10) being zero, so with the partner straight to the right
                            // the rectangle moves 20 pixels left. HandleCursor and DrawFEDGrips
                            // apply the same shift, so what is drawn is what is hit.
                            var rotation = Atan2(fedb.Y - feda.Y, fedb.X - feda.X) - Atan2(0, DEFAULT_VERT_EYE_POS);
                            fed.X -= Convert.ToInt32((fed.Width / 2) * Cos(rotation));
                            fed.Y -= Convert.ToInt32((fed.Height / 2) * Sin(rotation));

                            if (fed.Contains(this.p)) {
                                this.isMoving = true;
                                this.selectedFED = (SelectedFED)index;
                                return;
                            }
                            index++;
                        }
                        this.selectedFED = SelectedFED.None;
                        break;
                    // A click inside a box moves it; grips are tested only when no box is hit.
                    case SelMode.Box:
                        for (int i = 0; i < this.boxes.Length; i++) {
                            if (this.boxes[i].Contains(this.p)) {
                                this.isMoving = true;
                                this.selectedBox = (SelectedBox)i;
                                return;
                            }
                        }
                        this.selectedBox = SelectedBox.None;

                        for (int i = 0; i < this.boxGrips.Length; i++) {
                            if (this.boxGrips[i].Contains(this.p)) {
                                // While locked only the four right box grips can be selected;
                                // CalcBoxes then carries the change over to the left box.
                                if (this.lockResize) {
                                    switch ((SelectedGrip)i) {
                                        case SelectedGrip.RightBottomLeft:
                                            this.selectedGrip = SelectedGrip.RightBottomLeft;
                                            this.isMoving = true;
                                            break;
                                        case SelectedGrip.RightBottomRight:
                                            this.selectedGrip = SelectedGrip.RightBottomRight;
                                            this.isMoving = true;
                                            break;
                                        case SelectedGrip.RightUp:
                                            this.selectedGrip = SelectedGrip.RightUp;
                                            this.isMoving = true;
                                            break;
                                        case SelectedGrip.RightDown:
                                            this.selectedGrip = SelectedGrip.RightDown;
                                            this.isMoving = true;
                                            break;
                                    }
                                } else {
                                    this.selectedGrip = (SelectedGrip)i;
                                    this.isMoving = true;
                                }
                                return;
                            }
                        }
                        this.selectedGrip = SelectedGrip.None;
                        break;
                    case SelMode.ZTilt:
                    case SelMode.Panto:
                        // The first line grip in index order that contains the point is selected,
                        // so Angle wins over an overlapping Center grip.
                        for (int i = 0; i < this.lineGrips.Length; i++) {
                            if (this.lineGrips[i].Contains(this.p)) {
                                this.isMoving = true;
                                this.selectedLineAngle = (SelectedLineAngle)i;
                                return;
                            } else
                                this.selectedGrip = SelectedGrip.None;
                        }
                        break;
                    case SelMode.AberrationsMap:
                    case SelMode.ThicknessMap:
                    case SelMode.PowerMap:
                        // Map modes use the drag only as a probe: HandleMouseMovement samples the
                        // map under the pointer while the button is held.
                        for (int i = 0; i < this.boxes.Length; i++) {
                            if (this.boxes[i].Contains(this.p)) {
                                this.isMoving = true;
                                return;
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Ends any drag, clears every selection and hides the probe balloons by resetting the
        /// probe values.
        /// </summary>
        private void MouseUpEvent(object sender, MouseEventArgs e) {
            this.isClicked = false;
            this.isMoving = false;
            this.selectedBox = SelectedBox.None;
            this.selectedGrip = SelectedGrip.None;
            this.selectedFED = SelectedFED.None;
            this.selectedLineAngle = SelectedLineAngle.None;
            this.currentAberrationsValue = 0;
            this.currentThicknessValue = 0;
            this.currentPowerValue = double.MinValue;

            // Changed is true only after a release in the editing modes, so handlers can tell the
            // paint follows a user edit; it stays set until the next release.
            switch (this.selectionMode) {
                case SelMode.Box:
                case SelMode.RightEye:
                case SelMode.LeftEye:
                case SelMode.Fed:
                    this.eventArgs.Changed = true;
                    break;
                default:
                    this.eventArgs.Changed = false;
                    break;
            }
            this.pictureBox.Invalidate();
        }
        /// <summary>
        /// Without a pressed left button the pointer only updates the cursor shape.
        /// </summary>
        private void MouseMoveEvent(object sender, MouseEventArgs e) {
            if (this.isClicked)
                this.HandleMouseMovement(e);
            else
                this.HandleCursor(e);
        }
        /// <summary>
        /// Sets high quality rendering, then for most modes fits the background and runs Initialize
        /// on first paint before drawing overlays; measuring happens inside the draw methods, so
        /// eventArgs follows what is on screen.
        /// </summary>
        private void PaintEvent(object sender, PaintEventArgs e) {
            try {
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

                switch (this.selectionMode) {
                    case SelMode.RightEye:
                        this.DrawEyeBox(e.Graphics);

                        // Eye mode measures live from the dragged eyes[0]: halfRight is the
                        // midline between the boxes, and the conversion chain matches DrawQuotes,
                        // using leftIPDr from the last paint that measured the left eye.
                        var halfRight = boxes[0].Right + (boxes[1].X - boxes[0].Right) / 2;
                        var centerRight = eyes[0].X + eyes[0].Width / 2;
                        // Box height in millimetres divided by cos(panto), the same correction
                        // DrawQuotes applies.
                        var vBOXR = Math.Round(ConvertToMM(boxes[0].Height / this.scale) / Cos(Math.PI * this.panto / 180), DECIMALS_INTERNAL);

                        this.rightIPDr = ConvertToMM(Math.Abs((centerRight - halfRight) / this.scale));
                        // With SymmetryFactor 1 the convergence input is this eye's own value;
                        // with 0.5, right 30 and left 32 it is 15 + 31 * 0.5 = 30.5.
                        var rightCF = this.SymmetryFactor * this.rightIPDr + (this.rightIPDr + this.leftIPDr) / 2 * (1 - this.SymmetryFactor);
                        var rightCompRaw = Math.Round(this.CalcConvergenceFactor(rightCF), DECIMALS_INTERNAL);
                        // Compensated IPD rounded to PupilStep: raw 32.83 / 0.5 = 65.66 rounds to
                        // 66, giving 33.
                        var rightRIPD = Math.Round(Math.Round(rightCompRaw / this.PupilStep) * this.PupilStep, DECIMALS_INTERNAL);

                        // Distance from box bottom to eye centre: box bottom 500 and eye top 400,
                        // so eye bottom 440, give 500 - 440 - 20 + 40 = 80 display pixels; at
                        // scale 0.5 and 0.1 mm per source pixel that is 16 mm.
                        this.eventArgs.RightSEGHT = Math.Round(ConvertToMM((boxes[0].Bottom - eyes[0].Bottom - gripSize / 2 + gripSize) / scale), DECIMALS_INTERNAL);
                        this.eventArgs.RightSEGHTc = COMP_SEGHT * this.eventArgs.RightSEGHT + (1.0 - COMP_SEGHT) * (this.eventArgs.RightSEGHT + this.eventArgs.LeftSEGHT) / 2 - COMP_SEGHT_VERT;
                        this.eventArgs.RightCLEARANCE = vBOXR - this.eventArgs.RightSEGHTc;
                        this.eventArgs.RightIPD = Math.Round(CalcDeconvergenceFactor(rightRIPD), DECIMALS_INTERNAL);
                        this.eventArgs.RightIPDCompRaw = rightCompRaw;
                        this.eventArgs.RightIPDc = rightRIPD;
                        // The total adds the other eye's compensated value from its last
                        // measurement.
                        this.eventArgs.TotalIPD = this.eventArgs.LeftIPDc + rightRIPD;
                        break;
                    case SelMode.LeftEye:
                        this.DrawEyeBox(e.Graphics);

                        // Same measurement for the left eye, using rightIPDr from the last paint
                        // that measured the right eye.
                        var halfLeft = boxes[0].Right + (boxes[1].X - boxes[0].Right) / 2;
                        var centerLeft = eyes[1].X + eyes[1].Width / 2;
                        var vBOXL = Math.Round(ConvertToMM(boxes[1].Height / this.scale) / Cos(Math.PI * this.panto / 180), DECIMALS_INTERNAL);

                        this.leftIPDr = ConvertToMM(Math.Abs((centerLeft - halfLeft) / this.scale));
                        var leftCF = this.SymmetryFactor * this.leftIPDr + (this.rightIPDr + this.leftIPDr) / 2 * (1 - this.SymmetryFactor);
                        var leftCompRaw = Math.Round(this.CalcConvergenceFactor(leftCF), DECIMALS_INTERNAL);
                        var leftRIPD = Math.Round(Math.Round(leftCompRaw / this.PupilStep) * this.PupilStep, DECIMALS_INTERNAL);

                        this.eventArgs.LeftSEGHT = Math.Round(ConvertToMM((boxes[1].Bottom - eyes[1].Bottom - gripSize / 2 + gripSize) / scale), DECIMALS_INTERNAL);
                        this.eventArgs.LeftSEGHTc = COMP_SEGHT * this.eventArgs.LeftSEGHT + (1.0 - COMP_SEGHT) * (this.eventArgs.LeftSEGHT + this.eventArgs.RightSEGHT) / 2 - COMP_SEGHT_VERT;
                        this.eventArgs.LeftCLEARANCE = vBOXL - this.eventArgs.LeftSEGHTc;
                        this.eventArgs.LeftIPD = Math.Round(CalcDeconvergenceFactor(leftRIPD), DECIMALS_INTERNAL);
                        this.eventArgs.LeftIPDCompRaw = leftCompRaw;
                        this.eventArgs.LeftIPDc = leftRIPD;
                        this.eventArgs.TotalIPD = this.eventArgs.RightIPDc + leftRIPD;
                        break;
                    case SelMode.Box:
                        // The first paint in the mode fits the photo and sets scale and shiftY.
                        if (!this.paintBkImg) {
                            this.paintBkImg = true;
                            this.DrawBkImage();
                        }
                        // Initialize runs after the fit because it converts millimetres with scale
                        // and offsets boxes by shiftY.
                        if (!this.initialized) {
                            this.initialized = true;
                            this.Initialize();
                        }
                        // Order matters: the frame trace goes under the boxes, and DrawQuotes
                        // stores HBOX before DrawFEDs uses it to scale the FED length.
                        this.DrawFrameTrace(e.Graphics);
                        this.DrawBoxes(e.Graphics);
                        this.DrawEyes(e.Graphics);
                        this.DrawQuotes(e.Graphics);
                        this.DrawFEDs(e.Graphics);
                        this.DrawBoxGrips(e.Graphics);
                        break;
                    // Same layout as Box without grips, so nothing can be dragged.
                    case SelMode.BoxNoMove:
                        if (!this.paintBkImg) {
                            this.paintBkImg = true;
                            this.DrawBkImage();
                        }
                        if (!this.initialized) {
                            this.initialized = true;
                            this.Initialize();
                        }
                        this.DrawFrameTrace(e.Graphics);
                        this.DrawBoxes(e.Graphics);
                        this.DrawEyes(e.Graphics);
                        this.DrawQuotes(e.Graphics);
                        break;
                    case SelMode.AberrationsMap:
                        // DrawMapsBkImage reuses scale and shiftY from the last DrawBkImage or
                        // DrawWholeBkImage fit, so these values come from whichever fit ran last
                        // at the current size.
                        if (!this.paintBkImg) {
                            this.paintBkImg = true;
                            this.DrawMapsBkImage();
                        }
                        if (!this.initialized) {
                            this.initialized = true;
                            this.Initialize();
                        }
                        this.DrawFrameTrace(e.Graphics);
                        // Maps go under the title and box outlines; the probe value and lens marks
                        // are drawn on top.
                        this.DrawAberrationsMaps(e.Graphics);
                        this.WriteMapTitle(e.Graphics, this.TitleMapAberrations);
                        this.DrawBoxes(e.Graphics);
                        this.DrawAberrationValue(e.Graphics);
                        this.DrawLensMarks(e.Graphics);
                        break;
                    case SelMode.ThicknessMap:
                        if (!this.paintBkImg) {
                            this.paintBkImg = true;
                            this.DrawMapsBkImage();
                        }
                        if (!this.initialized) {
                            this.initialized = true;
                            this.Initialize();
                        }
                        this.DrawFrameTrace(e.Graphics);
                        this.DrawThicknessMaps(e.Graphics);
                        this.WriteMapTitle(e.Graphics, this.TitleMapThickness);
                        this.DrawBoxes(e.Graphics);
                        // Thickness quotes are optional and read LMS box sizes when present.
                        if (this.ShowThicknessQuotes)
                            this.DrawThicknessQuotes(e.Graphics);
                        this.DrawThicknessValue(e.Graphics);
                        this.DrawLensMarks(e.Graphics);
                        break;
                    case SelMode.PowerMap:
                        if (!this.paintBkImg) {
                            this.paintBkImg = true;
                            this.DrawMapsBkImage();
                        }
                        if (!this.initialized) {
                            this.initialized = true;
                            this.Initialize();
                        }
                        this.DrawFrameTrace(e.Graphics);
                        this.DrawPowerMaps(e.Graphics);
                        this.WriteMapTitle(e.Graphics, this.TitleMapPower);
                        this.DrawBoxes(e.Graphics);
                        this.DrawPowerValue(e.Graphics);
                        this.DrawLensMarks(e.Graphics);
                        break;
                    // Fed mode draws the same layout as Box but offers FED grips instead of box
                    // grips.
                    case SelMode.Fed:
                        if (!this.paintBkImg) {
                            this.paintBkImg = true;
                            this.DrawBkImage();
                        }
                        if (!this.initialized) {
                            this.initialized = true;
                            this.Initialize();
                        }
                        this.DrawFrameTrace(e.Graphics);
                        this.DrawBoxes(e.Graphics);
                        this.DrawEyes(e.Graphics);
                        this.DrawQuotes(e.Graphics);
                        this.DrawFEDs(e.Graphics);
                        this.DrawFEDGrips(e.Graphics);
                        break;
                    // Angle modes fit the whole photo instead of the marker area, replacing scale;
                    // the line grips come from the SelectionMode setter or Initialize.
                    case SelMode.ZTilt:
                    case SelMode.Panto:
                        if (!this.paintBkImg) {
                            this.paintBkImg = true;
                            this.DrawWholeBkImage();
                        }
                        if (!this.initialized) {
                            this.initialized = true;
                            this.Initialize();
                        }
                        // DrawAngle writes ztilt or panto from the grips; later width, height and
                        // FED corrections read these.
                        this.DrawAngle(e.Graphics);
                        this.DrawAngleGrips(e.Graphics);
                        break;
                    // Image modes draw over whatever background pictureBox.Image already holds and
                    // do not touch initialization.
                    case SelMode.LensThickness:
                        this.DrawThickness(e.Graphics);
                        this.WriteMapTitle(e.Graphics, this.TitleLensThickness);
                        break;
                    case SelMode.AreaModel:
                        this.DrawAreaModel(e.Graphics);
                        this.WriteMapTitle(e.Graphics, this.TitleAreaModel);
                        break;
                    // None only prepares the background and layout without drawing overlays.
                    case SelMode.None:
                        if (!this.paintBkImg) {
                            this.paintBkImg = true;
                            this.DrawBkImage();
                        }
                        if (!this.initialized) {
                            this.initialized = true;
                            this.Initialize();
                        }
                        break;
                }
            } catch { }
            this.OnChanged(this.eventArgs);
        }
        /// <summary>
        /// A resize refits the background on the next paint, which changes scale and shiftY; boxes
        /// and eyes keep their display pixel positions until Initialize runs again.
        /// </summary>
        private void ResizeEvent(object sender, EventArgs e) {
            this.paintBkImg = false;
            this.pictureBox.Invalidate();
        }

        /// <summary>
        /// Runs the blocks for mode, FED, box, grip and line angle in turn; the one that applies
        /// moves its object by the pointer increment and stores e into p, and the method finishes
        /// with a repaint.
        /// </summary>
        private void HandleMouseMovement(MouseEventArgs e) {
            switch (this.selectionMode) {
                case SelMode.RightEye:
                    if (this.isMoving) {
                        this.eye.X += e.X - this.p.X;
                        this.eye.Y += e.Y - this.p.Y;

                        // The zoomed eye is kept inside eyeBox.
                        if (this.eye.X < this.eyeBox.X)
                            this.eye.X = this.eyeBox.X;
                        if (this.eye.X > this.eyeBox.Right - this.eye.Width)
                            this.eye.X = this.eyeBox.Right - this.eye.Width;
                        if (this.eye.Y < this.eyeBox.Y)
                            this.eye.Y = this.eyeBox.Y;
                        if (this.eye.Y > this.eyeBox.Bottom - this.eye.Height)
                            this.eye.Y = this.eyeBox.Bottom - this.eye.Height;

                        // Dividing by the zoom maps the zoomed eye back into the real box,
                        // updating eyes[0], which the eye mode paint measures.
                        var zoom = 2;
                        this.eyes[0].X = this.boxes[0].X + (this.eye.X - this.eyeBox.X) / zoom;
                        this.eyes[0].Y = this.boxes[0].Y + (this.eye.Y - this.eyeBox.Y) / zoom;
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelMode.LeftEye:
                    if (this.isMoving) {
                        this.eye.X += e.X - this.p.X;
                        this.eye.Y += e.Y - this.p.Y;

                        if (this.eye.X < this.eyeBox.X)
                            this.eye.X = this.eyeBox.X;
                        if (this.eye.X > this.eyeBox.Right - this.eye.Width)
                            this.eye.X = this.eyeBox.Right - this.eye.Width;
                        if (this.eye.Y < this.eyeBox.Y)
                            this.eye.Y = this.eyeBox.Y;
                        if (this.eye.Y > this.eyeBox.Bottom - this.eye.Height)
                            this.eye.Y = this.eyeBox.Bottom - this.eye.Height;

                        var zoom = 2;
                        this.eyes[1].X = this.boxes[1].X + (this.eye.X - this.eyeBox.X) / zoom;
                        this.eyes[1].Y = this.boxes[1].Y + (this.eye.Y - this.eyeBox.Y) / zoom;
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelMode.AberrationsMap:
                    if (this.isMoving) {
                        // Which box to sample is decided by the previous pointer p, while the map
                        // coordinate comes from the current event; outside both boxes the probe is
                        // hidden.
                        if (this.boxes[0].Contains(this.p)) {
                            var sizeXR = this.rightAberrationsValues.GetLength(0) - 1;
                            var sizeYR = this.rightAberrationsValues.GetLength(1) - 1;
                            // The pointer offset becomes a fractional map index: a 300 pixel box
                            // over 61 columns gives 5 pixels per cell, so 127 pixels in maps to
                            // 25.4.
                            var ptRx = (e.X - this.boxes[0].X) / ((double)this.boxes[0].Width / sizeXR);
                            var ptRy = (e.Y - this.boxes[0].Y) / ((double)this.boxes[0].Height / sizeYR);
                            this.currentAberrationsValue = this.CalcInterpolatedValue(this.rightAberrationsValues, ptRx, ptRy);
                        } else if (this.boxes[1].Contains(this.p)) {
                            var sizeXL = this.leftAberrationsValues.GetLength(0) - 1;
                            var sizeYL = this.leftAberrationsValues.GetLength(1) - 1;
                            var ptLx = (e.X - this.boxes[1].X) / ((double)this.boxes[1].Width / sizeXL);
                            var ptLy = (e.Y - this.boxes[1].Y) / ((double)this.boxes[1].Height / sizeYL);
                            this.currentAberrationsValue = this.CalcInterpolatedValue(this.leftAberrationsValues, ptLx, ptLy);
                        } else
                            this.currentAberrationsValue = 0;
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelMode.ThicknessMap:
                    if (this.isMoving) {
                        if (this.boxes[0].Contains(this.p)) {
                            // Same sampling for thickness; a value of 0 hides the balloon.
                            var sizeXR = this.RightThicknessValues.GetLength(0) - 1;
                            var sizeYR = this.RightThicknessValues.GetLength(1) - 1;
                            var ptRx = (e.X - this.boxes[0].X) / ((double)this.boxes[0].Width / sizeXR);
                            var ptRy = (e.Y - this.boxes[0].Y) / ((double)this.boxes[0].Height / sizeYR);
                            this.currentThicknessValue = this.CalcInterpolatedValue(this.RightThicknessValues, ptRx, ptRy);
                        } else if (this.boxes[1].Contains(this.p)) {
                            var sizeXL = this.LeftThicknessValues.GetLength(0) - 1;
                            var sizeYL = this.LeftThicknessValues.GetLength(1) - 1;
                            var ptLx = (e.X - this.boxes[1].X) / ((double)this.boxes[1].Width / sizeXL);
                            var ptLy = (e.Y - this.boxes[1].Y) / ((double)this.boxes[1].Height / sizeYL);
                            this.currentThicknessValue = this.CalcInterpolatedValue(this.LeftThicknessValues, ptLx, ptLy);
                        } else
                            this.currentThicknessValue = 0;
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelMode.PowerMap:
                    if (this.isMoving) {
                        if (this.boxes[0].Contains(this.p)) {
                            var sizeXR = this.rightPowerValues.GetLength(0) - 1;
                            var sizeYR = this.rightPowerValues.GetLength(1) - 1;
                            var ptRx = (e.X - this.boxes[0].X) / ((double)this.boxes[0].Width / sizeXR);
                            var ptRy = (e.Y - this.boxes[0].Y) / ((double)this.boxes[0].Height / sizeYR);
                            // Without an addition, the rounded difference between distance and
                            // near element powers that RightPowerValues added is taken off again
                            // for display.
                            var add = LMS.ADD is not null && LMS.ADD.Value.Right.HasValue ? LMS.ADD.Value.Right.Value : 0;
                            if (add == 0) {
                                var elementDisRight = LMS.LDDRSPH is not null && LMS.LDDRSPH.Value.Right.HasValue ? LMS.LDDRSPH.Value.Right.Value : 0;
                                var elementNearRight = LMS.LDNRSPH is not null && LMS.LDNRSPH.Value.Right.HasValue ? LMS.LDNRSPH.Value.Right.Value : 0;
                                this.currentPowerValue = this.CalcInterpolatedValue(this.rightPowerValues, ptRx, ptRy) - Utils.RoundToD(elementDisRight - elementNearRight);
                            } else
                                this.currentPowerValue = this.CalcInterpolatedValue(this.rightPowerValues, ptRx, ptRy);
                        } else if (this.boxes[1].Contains(this.p)) {
                            // The left lens probe mirrors the right, reading the left LMS values.
                            var sizeXL = this.leftPowerValues.GetLength(0) - 1;
                            var sizeYL = this.leftPowerValues.GetLength(1) - 1;
                            var ptLx = (e.X - this.boxes[1].X) / ((double)this.boxes[1].Width / sizeXL);
                            var ptLy = (e.Y - this.boxes[1].Y) / ((double)this.boxes[1].Height / sizeYL);
                            var add = LMS.ADD is not null && LMS.ADD.Value.Left.HasValue ? LMS.ADD.Value.Left.Value : 0;
                            if (add == 0) {
                                var elementDisLeft = LMS.LDDRSPH is not null && LMS.LDDRSPH.Value.Left.HasValue ? LMS.LDDRSPH.Value.Left.Value : 0;
                                var elementNearLeft = LMS.LDNRSPH is not null && LMS.LDNRSPH.Value.Left.HasValue ? LMS.LDNRSPH.Value.Left.Value : 0;
                                this.currentPowerValue = this.CalcInterpolatedValue(this.LeftPowerValues, ptLx, ptLy) - Utils.RoundToD(elementDisLeft - elementNearLeft);
                            } else
                                this.currentPowerValue = this.CalcInterpolatedValue(this.LeftPowerValues, ptLx, ptLy);
                        } else
                            this.currentPowerValue = double.MinValue;
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
            }

            switch (this.selectedFED) {
                case SelectedFED.RightLowest:
                    if (this.isMoving) {
                        // The old position is kept so the move can be undone.
                        var oldX = this.feds[0].X;
                        var oldY = this.feds[0].Y;

                        this.feds[0].X += e.X - this.p.X;
                        this.feds[0].Y += e.Y - this.p.Y;

                        // Corrected FED components in millimetres: horizontal divided by
                        // cos(ztilt) * 1.01, vertical by cos(panto) * 1.01.
                        var fedX = ConvertToMM((this.feds[1].X - this.feds[0].X) / this.scale) / (Cos(Math.PI * this.ztilt / 180) * COMP_ZTILT);
                        var fedY = ConvertToMM((this.feds[1].Y - this.feds[0].Y) / this.scale) / (Cos(Math.PI * this.panto / 180) * COMP_PANTO);

                        // A move that makes the diagonal exceed MAX_FED is undone, so the grip
                        // stops at the last position within the limit.
                        if (Sqrt(Pow(fedX, 2) + Pow(fedY, 2)) > MAX_FED) {
                            this.feds[0].X = oldX;
                            this.feds[0].Y = oldY;
                        }
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelectedFED.RightUpper:
                    if (this.isMoving) {
                        // The upper right grip is limited the same way against the lowest one.
                        var oldX = this.feds[1].X;
                        var oldY = this.feds[1].Y;

                        this.feds[1].X += e.X - this.p.X;
                        this.feds[1].Y += e.Y - this.p.Y;

                        var fedX = ConvertToMM((this.feds[1].X - this.feds[0].X) / this.scale) / (Cos(Math.PI * this.ztilt / 180) * COMP_ZTILT);
                        var fedY = ConvertToMM((this.feds[1].Y - this.feds[0].Y) / this.scale) / (Cos(Math.PI * this.panto / 180) * COMP_PANTO);

                        if (Sqrt(Pow(fedX, 2) + Pow(fedY, 2)) > MAX_FED) {
                            this.feds[1].X = oldX;
                            this.feds[1].Y = oldY;
                        }
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelectedFED.LeftLowest:
                    if (this.isMoving) {
                        // Left FED grips check the left pair, feds[2] and feds[3].
                        var oldX = this.feds[2].X;
                        var oldY = this.feds[2].Y;

                        this.feds[2].X += e.X - this.p.X;
                        this.feds[2].Y += e.Y - this.p.Y;

                        var fedX = ConvertToMM((this.feds[3].X - this.feds[2].X) / this.scale) / (Cos(Math.PI * this.ztilt / 180) * COMP_ZTILT);
                        var fedY = ConvertToMM((this.feds[3].Y - this.feds[2].Y) / this.scale) / (Cos(Math.PI * this.panto / 180) * COMP_PANTO);

                        if (Sqrt(Pow(fedX, 2) + Pow(fedY, 2)) > MAX_FED) {
                            this.feds[2].X = oldX;
                            this.feds[2].Y = oldY;
                        }
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelectedFED.LeftUpper:
                    if (this.isMoving) {
                        var oldX = this.feds[3].X;
                        var oldY = this.feds[3].Y;

                        this.feds[3].X += e.X - this.p.X;
                        this.feds[3].Y += e.Y - this.p.Y;

                        var fedX = ConvertToMM((this.feds[3].X - this.feds[2].X) / this.scale) / (Cos(Math.PI * this.ztilt / 180) * COMP_ZTILT);
                        var fedY = ConvertToMM((this.feds[3].Y - this.feds[2].Y) / this.scale) / (Cos(Math.PI * this.panto / 180) * COMP_PANTO);

                        if (Sqrt(Pow(fedX, 2) + Pow(fedY, 2)) > MAX_FED) {
                            this.feds[3].X = oldX;
                            this.feds[3].Y = oldY;
                        }
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
            }

            switch (this.selectedBox) {
                case SelectedBox.RightBox:
                    if (this.isMoving) {
                        this.boxes[0].X += e.X - this.p.X;
                        this.boxes[0].Y += e.Y - this.p.Y;

                        // Right box clamps: room for its grips at the left edge, at least
                        // gripSpace before the left box, half a grip below the top edge, and grip
                        // plus gap above the bottom; then the grips follow the box.
                        if (boxes[0].X - gripSize - gripSpace < 0)
                            boxes[0].X = gripSize + gripSpace;
                        if (boxes[0].Right > boxes[1].X - gripSpace)
                            boxes[0].X = (boxes[1].X - boxes[0].Width) - gripSpace;
                        if (boxes[0].Y - gripSize / 2 < 0)
                            boxes[0].Y = gripSize / 2;
                        if (boxes[0].Bottom + gripSpace + gripSize > this.pictureBox.Height)
                            boxes[0].Y = this.pictureBox.Height - boxes[0].Height - gripSpace - gripSize;

                        this.BuildGrips();
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelectedBox.LeftBox:
                    if (this.isMoving) {
                        this.boxes[1].X += e.X - this.p.X;
                        this.boxes[1].Y += e.Y - this.p.Y;

                        // Left box clamps mirror the right: it stays at least gripSpace right of
                        // the right box and leaves room for its grips at the right and bottom
                        // edges.
                        if (boxes[1].X < boxes[0].Right + gripSpace)
                            boxes[1].X = boxes[0].Right + gripSpace;
                        if (boxes[1].Right + gripSpace + gripSize > this.pictureBox.Width)
                            boxes[1].X = this.pictureBox.Width - boxes[1].Width - gripSpace - gripSize;
                        if (boxes[1].Y - gripSize / 2 < 0)
                            boxes[1].Y = gripSize / 2;
                        if (boxes[1].Bottom + gripSize + gripSpace > this.pictureBox.Height)
                            boxes[1].Y = this.pictureBox.Height - boxes[1].Height - gripSize - gripSpace;

                        this.BuildGrips();
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
            }

            // Grip drags move only the grip along its axis and clamp it against the control edges
            // and the opposing grip; CalcBoxes then resizes the box from the new grip position.
            if (this.selectedGrip != SelectedGrip.None) {
                if (this.isMoving) {
                    switch (this.selectedGrip) {
                        case SelectedGrip.RightUp:
                            var oldRightUpY = this.boxGrips[0].Y;
                            this.boxGrips[0].Y += e.Y - this.p.Y;
                            if (this.boxGrips[0].Y < 0)
                                this.boxGrips[0].Y = 0;
                            if (this.boxGrips[0].Bottom + gripSpace + gripSize / 2 > this.pictureBox.Height)
                                this.boxGrips[0].Y = this.pictureBox.Height - this.boxGrips[0].Height - gripSpace - gripSize / 2;
                            if (this.boxGrips[0].Bottom > this.boxGrips[1].Y - gripSpace)
                                this.boxGrips[0].Y = (this.boxGrips[1].Y - gripSpace) - gripSize;
                            // Past MAX_FED the grip is put one pixel from its old position toward
                            // a smaller box: down for the top grips, up for the bottom grips, and
                            // inward for the corner grips below.
                            if (this.CalcBoxDiagonal(SelectedBox.RightBox) > MAX_FED)
                                this.boxGrips[0].Y = oldRightUpY + 1;
                            break;
                        case SelectedGrip.RightDown:
                            var oldRightDownY = this.boxGrips[1].Y;
                            this.boxGrips[1].Y += e.Y - this.p.Y;
                            if (this.boxGrips[1].Y < 0)
                                this.boxGrips[1].Y = 0;
                            if (this.boxGrips[1].Bottom + gripSpace + gripSize / 2 > this.pictureBox.Height)
                                this.boxGrips[1].Y = this.pictureBox.Height - this.boxGrips[1].Height - gripSpace - gripSize / 2;
                            if (this.boxGrips[1].Y < this.boxGrips[0].Bottom + gripSpace)
                                this.boxGrips[1].Y = this.boxGrips[0].Bottom + gripSpace;
                            if (this.CalcBoxDiagonal(SelectedBox.RightBox) > MAX_FED)
                                this.boxGrips[1].Y = oldRightDownY - 1;
                            break;

                        // Left box grips apply the same clamps and diagonal limit to the left box.
                        case SelectedGrip.LeftUp:
                            var oldLeftUpY = this.boxGrips[4].Y;
                            this.boxGrips[4].Y += e.Y - this.p.Y;
                            if (this.boxGrips[4].Y < 0)
                                this.boxGrips[4].Y = 0;
                            if (this.boxGrips[4].Bottom + gripSpace + gripSize / 2 > this.pictureBox.Height)
                                this.boxGrips[4].Y = this.pictureBox.Height - this.boxGrips[4].Height - gripSpace - gripSize / 2;
                            if (this.boxGrips[4].Bottom > this.boxGrips[5].Y - gripSpace)
                                this.boxGrips[4].Y = (this.boxGrips[5].Y - gripSpace) - gripSize;
                            if (this.CalcBoxDiagonal(SelectedBox.LeftBox) > MAX_FED)
                                this.boxGrips[4].Y = oldLeftUpY + 1;
                            break;
                        case SelectedGrip.LeftDown:
                            var oldLeftDownY = this.boxGrips[5].Y;
                            this.boxGrips[5].Y += e.Y - this.p.Y;
                            if (this.boxGrips[5].Y < 0)
                                this.boxGrips[5].Y = 0;
                            if (this.boxGrips[5].Bottom + gripSpace + gripSize / 2 > this.pictureBox.Height)
                                this.boxGrips[5].Y = this.pictureBox.Height - this.boxGrips[5].Height - gripSpace - gripSize / 2;
                            if (this.boxGrips[5].Y - gripSpace < this.boxGrips[4].Bottom)
                                this.boxGrips[5].Y = this.boxGrips[4].Bottom + gripSpace;
                            if (this.CalcBoxDiagonal(SelectedBox.LeftBox) > MAX_FED)
                                this.boxGrips[5].Y = oldLeftDownY - 1;
                            break;

                        // Horizontal grips under the right box keep gripSpace from each other and
                        // from the left box's first bottom grip.
                        case SelectedGrip.RightBottomLeft:
                            var oldRightBottomLeftX = this.boxGrips[2].X;
                            this.boxGrips[2].X += e.X - this.p.X;
                            if (this.boxGrips[2].X - gripSpace - gripSize / 2 < 0)
                                this.boxGrips[2].X = gripSpace + gripSize / 2;
                            if (this.boxGrips[2].Right > this.boxGrips[3].X - gripSpace)
                                this.boxGrips[2].X = (this.boxGrips[3].X - gripSpace) - gripSize;
                            if (this.CalcBoxDiagonal(SelectedBox.RightBox) > MAX_FED)
                                this.boxGrips[2].X = oldRightBottomLeftX + 1;
                            break;
                        case SelectedGrip.RightBottomRight:
                            var oldRightBottomRightX = this.boxGrips[3].X;
                            this.boxGrips[3].X += e.X - this.p.X;
                            if (this.boxGrips[3].X < this.boxGrips[2].Right + gripSpace)
                                this.boxGrips[3].X = this.boxGrips[2].Right + gripSpace;
                            if (this.boxGrips[3].Right + gripSpace > this.boxGrips[6].X)
                                this.boxGrips[3].X = (this.boxGrips[6].X - gripSpace) - gripSize;
                            if (this.CalcBoxDiagonal(SelectedBox.RightBox) > MAX_FED)
                                this.boxGrips[3].X = oldRightBottomRightX - 1;
                            break;

                        case SelectedGrip.LeftBottomLeft:
                            var oldLeftBottomLeftX = this.boxGrips[6].X;
                            this.boxGrips[6].X += e.X - this.p.X;
                            if (this.boxGrips[6].X < this.boxGrips[3].Right + gripSpace)
                                this.boxGrips[6].X = this.boxGrips[3].Right + gripSpace;
                            if (this.boxGrips[6].Right > this.boxGrips[7].X - gripSpace)
                                this.boxGrips[6].X = (this.boxGrips[7].X - gripSpace) - gripSize;
                            if (this.CalcBoxDiagonal(SelectedBox.LeftBox) > MAX_FED)
                                this.boxGrips[6].X = oldLeftBottomLeftX + 1;
                            break;
                        case SelectedGrip.LeftBottomRight:
                            var oldLeftBottomRightX = this.boxGrips[7].X;
                            this.boxGrips[7].X += e.X - this.p.X;
                            if (this.boxGrips[7].Right + gripSpace + gripSize / 2 > this.pictureBox.Width)
                                this.boxGrips[7].X = this.pictureBox.Width - gripSize - gripSpace - gripSize / 2;
                            if (this.boxGrips[7].X < this.boxGrips[6].Right + gripSpace)
                                this.boxGrips[7].X = this.boxGrips[6].Right + gripSpace;
                            if (this.CalcBoxDiagonal(SelectedBox.LeftBox) > MAX_FED)
                                this.boxGrips[7].X = oldLeftBottomRightX - 1;
                            break;
                    }
                    // Applies the new grip position to the selected box, and under lockResize to
                    // the left box too.
                    this.CalcBoxes();
                }
                this.p = new System.Drawing.Point(e.X, e.Y);
            }

            switch (this.selectedLineAngle) {
                case SelectedLineAngle.Angle:
                    if (this.isMoving) {
                        switch (this.selectionMode) {
                            case SelMode.ZTilt:
                            case SelMode.Panto:
                                // Dragging the Angle grip moves the reference arm's end. Its old
                                // position is restored on one axis when it would leave the
                                // control, or on both axes when it comes within 100 pixels of the
                                // Center grip.
                                var xO = lineGrips[0].X;
                                var yO = lineGrips[0].Y;
                                lineGrips[0].X += e.X - p.X;
                                lineGrips[0].Y += e.Y - p.Y;

                                var xA = lineGrips[1].X;
                                var yA = lineGrips[1].Y;
                                var xO2 = lineGrips[0].X;
                                var yO2 = lineGrips[0].Y;
                                var distA = Sqrt(Pow(xO2 - xA, 2) + Pow(yO2 - yA, 2));
                                if (xO2 < 0 || xO2 > this.pictureBox.Width - gripSize)
                                    lineGrips[0].X = xO;
                                else if (yO2 < 0 || yO2 > this.pictureBox.Height - gripSize)
                                    lineGrips[0].Y = yO;
                                else if (distA < 100) {
                                    lineGrips[0].X = xO;
                                    lineGrips[0].Y = yO;
                                }
                                break;
                        }
                        p = new System.Drawing.Point(e.X, e.Y);
                    }
                    break;
                case SelectedLineAngle.Center:
                    if (this.isMoving) {
                        // Dragging the Center grip moves all four grips together. If the Center
                        // grip would leave the control only it goes back; if a bar end would leave
                        // it, the bar's three grips go back on that axis while the Angle grip
                        // keeps its move.
                        var xA = lineGrips[1].X;
                        var yA = lineGrips[1].Y;
                        var xB = lineGrips[2].X;
                        var yB = lineGrips[2].Y;
                        var xC = lineGrips[3].X;
                        var yC = lineGrips[3].Y;

                        switch (this.selectionMode) {
                            case SelMode.ZTilt:
                            case SelMode.Panto:
                                lineGrips[1].X += e.X - p.X;
                                lineGrips[1].Y += e.Y - p.Y;
                                lineGrips[2].X += e.X - p.X;
                                lineGrips[2].Y += e.Y - p.Y;
                                lineGrips[3].X += e.X - p.X;
                                lineGrips[3].Y += e.Y - p.Y;
                                lineGrips[0].X += e.X - p.X;
                                lineGrips[0].Y += e.Y - p.Y;

                                if (lineGrips[1].X < 0 || lineGrips[1].X > this.pictureBox.Width - gripSize)
                                    lineGrips[1].X = xA;
                                if (lineGrips[1].Y < 0 || lineGrips[1].Y > this.pictureBox.Height - gripSize)
                                    lineGrips[1].Y = yA;
                                if (lineGrips[2].X < 0 || lineGrips[2].X > this.pictureBox.Width - gripSize) {
                                    lineGrips[2].X = xB;
                                    lineGrips[1].X = xA;
                                    lineGrips[3].X = xC;

                                }
                                if (lineGrips[2].Y < 0 || lineGrips[2].Y > this.pictureBox.Height - gripSize) {
                                    lineGrips[2].Y = yB;
                                    lineGrips[1].Y = yA;
                                    lineGrips[3].Y = yC;

                                }
                                if (lineGrips[3].X < 0 || lineGrips[3].X > this.pictureBox.Width - gripSize) {
                                    lineGrips[3].X = xC;
                                    lineGrips[2].X = xB;
                                    lineGrips[1].X = xA;
                                }
                                if (lineGrips[3].Y < 0 || lineGrips[3].Y > this.pictureBox.Height - gripSize) {
                                    lineGrips[3].Y = yC;
                                    lineGrips[2].Y = yB;
                                    lineGrips[1].Y = yA;
                                }
                                break;
                        }
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelectedLineAngle.Origin:
                    if (this.isMoving) {
                        switch (this.selectionMode) {
                            case SelMode.ZTilt:
                            case SelMode.Panto:
                                // An Origin drag moves the bar ends horizontally in opposite
                                // directions, lengthening or shortening the bar about its middle.
                                lineGrips[2].X += e.X - p.X;
                                lineGrips[3].X -= e.X - p.X;

                                break;
                        }
                    }
                    this.p = new System.Drawing.Point(e.X, e.Y);
                    break;
                case SelectedLineAngle.Dest:
                    if (this.isMoving) {
                        switch (this.selectionMode) {
                            case SelMode.ZTilt:
                                // In ZTilt a Dest drag moves the ends oppositely in both axes,
                                // turning the bar about its middle; in Panto it only changes the
                                // length.
                                lineGrips[2].X -= e.X - p.X;
                                lineGrips[3].X += e.X - p.X;
                                lineGrips[2].Y -= e.Y - p.Y;
                                lineGrips[3].Y += e.Y - p.Y;

                                break;
                            case SelMode.Panto:
                                lineGrips[2].X -= e.X - p.X;
                                lineGrips[3].X += e.X - p.X;
                                break;
                        }
                    }
                    p = new System.Drawing.Point(e.X, e.Y);
                    break;
            }
            this.pictureBox.Invalidate();
        }
        /// <summary>
        /// Sets the cursor to show what a press would grab; a grip hidden by lockResize returns
        /// without changing the cursor.
        /// </summary>
        private void HandleCursor(MouseEventArgs e) {
            this.p = new System.Drawing.Point(e.X, e.Y);

            switch (this.selectionMode) {
                case SelMode.RightEye:
                case SelMode.LeftEye:
                    if (this.eyeBox.Contains(this.p)) {
                        this.pictureBox.Cursor = Cursors.Hand;
                        return;
                    }
                    break;
                case SelMode.Fed:
                    // Uses the same shifted FED rectangles as MouseDownEvent so the hand cursor
                    // matches the clickable area.
                    var index = 0;
                    while (index < (this.lockResize ? 2 : this.feds.Length)) {      // caso lockResize = true, clicar apenas nos 2 primeiros feds
                        var fed = this.feds[index];
                        var feda = this.feds[index].Location;
                        var fedb = (index % 2 == 0 ? this.feds[index + 1].Location : this.feds[index - 1].Location);

                        var rotation = Atan2(fedb.Y - feda.Y, fedb.X - feda.X) - Atan2(0, DEFAULT_VERT_EYE_POS);
                        fed.X -= Convert.ToInt32((fed.Width / 2) * Cos(rotation));
                        fed.Y -= Convert.ToInt32((fed.Height / 2) * Sin(rotation));

                        if (fed.Contains(this.p)) {
                            this.pictureBox.Cursor = Cursors.Hand;
                            return;
                        }
                        index++;
                    }
                    break;
                case SelMode.Box:
                    for (int i = 0; i < boxes.Length; i++) {
                        if (this.boxes[i].Contains(this.p)) {
                            this.pictureBox.Cursor = Cursors.Hand;
                            return;
                        }
                    }
                    for (int i = 0; i < boxGrips.Length; i++) {
                        if (this.boxGrips[i].Contains(this.p)) {
                            switch ((SelectedGrip)i) {
                                case SelectedGrip.RightUp:
                                case SelectedGrip.RightDown:
                                    this.pictureBox.Cursor = Cursors.SizeNS;
                                    break;
                                case SelectedGrip.LeftUp:
                                case SelectedGrip.LeftDown:
                                    if (!this.lockResize)
                                        this.pictureBox.Cursor = Cursors.SizeNS;
                                    break;
                                case SelectedGrip.RightBottomLeft:
                                case SelectedGrip.RightBottomRight:
                                    this.pictureBox.Cursor = Cursors.SizeWE;
                                    break;
                                case SelectedGrip.LeftBottomLeft:
                                case SelectedGrip.LeftBottomRight:
                                    if (!this.lockResize)
                                        this.pictureBox.Cursor = Cursors.SizeWE;
                                    break;
                            }
                            return;
                        }
                    }
                    break;
                // In Panto the Angle grip is recognised but leaves the cursor as it is; ZTilt
                // shows the move cursor on all four grips.
                case SelMode.Panto:
                    for (int i = 0; i < lineGrips.Length; i++) {
                        if (this.lineGrips[i].Contains(this.p)) {
                            switch ((SelectedLineAngle)i) {
                                case SelectedLineAngle.Center:
                                case SelectedLineAngle.Origin:
                                case SelectedLineAngle.Dest:
                                    this.pictureBox.Cursor = Cursors.SizeAll;
                                    break;
                            }
                            return;
                        }
                    }
                    break;
                case SelMode.ZTilt:
                    for (int i = 0; i < lineGrips.Length; i++) {
                        if (this.lineGrips[i].Contains(this.p)) {
                            this.pictureBox.Cursor = Cursors.SizeAll;
                            return;
                        }
                    }
                    break;
                case SelMode.AberrationsMap:
                case SelMode.ThicknessMap:
                case SelMode.PowerMap:
                    for (int i = 0; i < this.boxes.Length; i++) {
                        if (this.boxes[i].Contains(this.p)) {
                            this.pictureBox.Cursor = Cursors.Cross;
                            return;
                        }
                    }
                    break;
            }
            // Reached only when nothing is under the pointer.
            this.pictureBox.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fits the marker area of the photo into the control keeping its aspect ratio, and sets
        /// scale and shiftY, which later millimetre conversions and box placement use.
        /// </summary>
        private void DrawBkImage() {
            try {
                var xTemp = (this.markers[0].X + this.markers[2].X) / 2;
                var yTemp = (this.markers[0].Y + this.markers[1].Y) / 2;
                var wTemp = (this.markers[1].X + this.markers[3].X) / 2 - xTemp;
                var hTemp = (this.markers[2].Y + this.markers[3].Y) / 2 - yTemp;
                var areaBlockOriginal = new System.Drawing.Rectangle(xTemp, yTemp, wTemp, hTemp);
                System.Drawing.Rectangle areaBlockNew;

                // An area wider than the control is fitted by width and centred vertically: an 800
                // by 600 control with a 1600 by 1000 area gives scale 0.5, height 500 and shiftY
                // 50. Otherwise the height is fitted, the image centred horizontally and shiftY is
                // 0.
                if ((double)this.pictureBox.Width / this.pictureBox.Height < (double)areaBlockOriginal.Width / areaBlockOriginal.Height) {
                    this.scale = (double)this.pictureBox.Width / areaBlockOriginal.Width;
                    var height = System.Convert.ToInt32(this.pictureBox.Width / ((double)areaBlockOriginal.Width / areaBlockOriginal.Height));
                    this.shiftY = (this.pictureBox.Height - height) / 2;
                    areaBlockNew = new System.Drawing.Rectangle(0, this.shiftY, this.pictureBox.Width, height);
                } else {
                    this.scale = (double)this.pictureBox.Height / areaBlockOriginal.Height;
                    var width = System.Convert.ToInt32(this.pictureBox.Height / ((double)areaBlockOriginal.Height / areaBlockOriginal.Width));
                    this.shiftY = 0;
                    areaBlockNew = new System.Drawing.Rectangle((this.pictureBox.Width - width) / 2, 0, width, this.pictureBox.Height);
                }

                using (var bitmap = new System.Drawing.Bitmap(this.pictureBox.Width, this.pictureBox.Height, PixelFormat.Format32bppRgb)) {
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                        graphics.Clear(this.pictureBox.BackColor);
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.DrawImage(this.image, areaBlockNew, areaBlockOriginal, GraphicsUnit.Pixel);
                    }
                    // The previous background is disposed before the new clone is assigned; the
                    // temporary bitmap itself is disposed by the using block.
                    this.pictureBox.Image?.Dispose();
                    this.pictureBox.Image = bitmap.Clone() as System.Drawing.Bitmap;
                }
            } catch { }
        }
        /// <summary>
        /// Fits the whole photo instead of the marker area, for the angle modes, and leaves shiftY
        /// unchanged.
        /// </summary>
        private void DrawWholeBkImage() {
            try {
                var areaBlockOriginal = new System.Drawing.Rectangle(0, 0, this.image.Width, this.image.Height);
                System.Drawing.Rectangle areaBlockNew;
                if ((double)this.pictureBox.Width / this.pictureBox.Height < (double)areaBlockOriginal.Width / areaBlockOriginal.Height) {
                    // Scale is rounded to one decimal, so 0.4375 becomes 0.4; the width-fitted
                    // image is placed at the top, not centred.
                    this.scale = Math.Round((double)this.pictureBox.Width / areaBlockOriginal.Width, 1);
                    var height = System.Convert.ToInt32(this.pictureBox.Width / ((double)areaBlockOriginal.Width / areaBlockOriginal.Height));
                    areaBlockNew = new System.Drawing.Rectangle(0, 0, this.pictureBox.Width, height);
                } else {
                    this.scale = Math.Round((double)this.pictureBox.Height / areaBlockOriginal.Height, 1);
                    var width = System.Convert.ToInt32(this.pictureBox.Height / ((double)areaBlockOriginal.Height / areaBlockOriginal.Width));
                    areaBlockNew = new System.Drawing.Rectangle((this.pictureBox.Width - width) / 2, 0, width, this.pictureBox.Height);
                }

                using (var bitmap = new System.Drawing.Bitmap(this.pictureBox.Width, this.pictureBox.Height, PixelFormat.Format32bppRgb)) {
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                        graphics.Clear(this.pictureBox.BackColor);
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        graphics.DrawImage(this.image, areaBlockNew, areaBlockOriginal, GraphicsUnit.Pixel);
                    }
                    this.pictureBox.Image?.Dispose();
                    this.pictureBox.Image = bitmap.Clone() as System.Drawing.Bitmap;
                }
            } catch { }
        }
        /// <summary>
        /// Draws the same marker area fit as DrawBkImage without changing scale or shiftY, then
        /// moves a 30 by 16 mm strip around each pupil outward by the CompConv offset.
        /// </summary>
        private void DrawMapsBkImage() {
            try {
                var xTemp = (this.markers[0].X + this.markers[2].X) / 2;
                var yTemp = (this.markers[0].Y + this.markers[1].Y) / 2;
                var wTemp = (this.markers[1].X + this.markers[3].X) / 2 - xTemp;
                var hTemp = (this.markers[2].Y + this.markers[3].Y) / 2 - yTemp;

                var areaBlockOriginal = new System.Drawing.Rectangle(xTemp, yTemp, wTemp, hTemp);
                System.Drawing.Rectangle areaBlockNew;

                if ((double)this.pictureBox.Width / this.pictureBox.Height < (double)areaBlockOriginal.Width / areaBlockOriginal.Height) {
                    var height = System.Convert.ToInt32(this.pictureBox.Width / ((double)areaBlockOriginal.Width / areaBlockOriginal.Height));
                    areaBlockNew = new System.Drawing.Rectangle(0, this.shiftY, this.pictureBox.Width, height);
                } else {
                    var width = System.Convert.ToInt32(this.pictureBox.Height / ((double)areaBlockOriginal.Height / areaBlockOriginal.Width));
                    areaBlockNew = new System.Drawing.Rectangle((this.pictureBox.Width - width) / 2, 0, width, this.pictureBox.Height);
                }

                using (var bitmap = new System.Drawing.Bitmap(this.pictureBox.Width, this.pictureBox.Height, PixelFormat.Format32bppRgb)) {
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                        graphics.Clear(this.pictureBox.BackColor);
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        graphics.DrawImage(this.image, areaBlockNew, areaBlockOriginal, GraphicsUnit.Pixel);
                    }
                    // Offset in display pixels: CompConv 1.5 gives 1.485 mm; with a 1600 pixel
                    // area over 160 mm and scale 0.5 that is 7 pixels.
                    var deconv = Convert.ToInt32(this.CalcPix(CompConv / 1.01) * this.scale);
                    var prs = Convert.ToInt32(this.CalcPix(MAP_EYE_DISPLACEMENT_HORZ) * this.scale);
                    var pt = Convert.ToInt32(this.CalcPix(MAP_EYE_DISPLACEMENT_VERT) * this.scale);

                    var center = this.eyes[0].Left + this.eyes[0].Width / 2;
                    var top = this.eyes[0].Top + this.eyes[0].Height / 2;
                    var rect = new System.Drawing.Rectangle(center - prs, top - pt, 2 * prs, 2 * pt);
                    // The strip is copied into a temporary bitmap first and then pasted back
                    // shifted, so its pixels are read before being overwritten; the uncovered edge
                    // keeps the original photo.
                    using (var temp = new System.Drawing.Bitmap(rect.Width, rect.Height)) {
                        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(temp)) {
                            graphics.DrawImage(bitmap, 0, 0, rect, GraphicsUnit.Pixel);
                        }
                        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                            graphics.DrawImage(temp, rect.X - deconv, rect.Y);
                        }
                    }

                    // The left eye strip moves right by the same offset.
                    center = this.eyes[1].Left + this.eyes[1].Width / 2;
                    top = this.eyes[1].Top + this.eyes[1].Height / 2;
                    rect = new System.Drawing.Rectangle(center - prs, top - pt, 2 * prs, 2 * pt);
                    using (var temp = new System.Drawing.Bitmap(rect.Width, rect.Height)) {
                        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(temp)) {
                            graphics.DrawImage(bitmap, 0, 0, rect, GraphicsUnit.Pixel);
                        }
                        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                            graphics.DrawImage(temp, rect.X + deconv, rect.Y);
                        }
                    }

                    this.pictureBox.Image?.Dispose();
                    this.pictureBox.Image = bitmap.Clone() as System.Drawing.Bitmap;
                }
            } catch { }
        }
        /// <summary>
        /// Box outlines use ColorBox at the drawing transparency.
        /// </summary>
        private void DrawBoxes(System.Drawing.Graphics g) {
            using (var pen = new Pen(this.ChangeDrawingAlpha(this.ColorBox), this.penWidth)) {
                foreach (var box in this.boxes)
                    g.DrawRectangle(pen, box);
            }
        }
        /// <summary>
        /// Draws each FED grip as a translucent rounded square with an arrowed cross, shifted like
        /// the hit test in MouseDownEvent.
        /// </summary>
        private void DrawFEDGrips(System.Drawing.Graphics g) {
            using (var pen = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.White))) {
                using (var dashedPen = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.LightGray))) {
                    using (var arrow = new AdjustableArrowCap(this.penWidth * 2, this.penWidth * 2)) {
                        using (var brush = new SolidBrush(System.Drawing.Color.FromArgb(GRIPS_ALPHA, this.darkestGray))) {
                            pen.Width = this.penWidth;
                            dashedPen.Width = this.penWidth;
                            dashedPen.CustomStartCap = arrow;
                            dashedPen.CustomEndCap = arrow;

                            var index = 0;
                            // With lockResize only the right pair is drawn, matching what can be
                            // clicked.
                            while (index < (this.lockResize ? 2 : this.feds.Length)) {      // caso lockResize = true, desenhar apenas os 2 primeiros feds
                                var fed = this.feds[index];
                                var feda = this.feds[index].Location;
                                var fedb = (index % 2 == 0 ? this.feds[index + 1].Location : this.feds[index - 1].Location);

                                var rotation = Atan2(fedb.Y - feda.Y, fedb.X - feda.X) - Atan2(0, DEFAULT_VERT_EYE_POS);
                                fed.X -= Convert.ToInt32((fed.Width / 2) * Cos(rotation));
                                fed.Y -= Convert.ToInt32((fed.Height / 2) * Sin(rotation));

                                g.FillRoundedRectangle(brush, fed, 2);
                                g.DrawRoundedRectangle(pen, fed, 2);
                                var centerX = fed.X + fed.Width / 2;
                                var centerY = fed.Y + fed.Height / 2;

                                g.DrawLine(dashedPen, new System.Drawing.Point(centerX, fed.Top + 4), new System.Drawing.Point(centerX, fed.Bottom - 4));
                                g.DrawLine(dashedPen, new System.Drawing.Point(fed.Left + 4, centerY), new System.Drawing.Point(fed.Right - 4, centerY));
                                index++;
                            }
                        }
                    }
                }
            }
        }
        private void DrawBoxGrips(System.Drawing.Graphics g) {
            using (var pen = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.White))) {
                using (var dashedPen = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.LightGray))) {
                    using (var arrow = new AdjustableArrowCap(this.penWidth * 2, this.penWidth * 2)) {
                        using (var brush = new SolidBrush(System.Drawing.Color.FromArgb(GRIPS_ALPHA, this.darkestGray))) {
                            pen.Width = this.penWidth;
                            dashedPen.Width = this.penWidth;
                            dashedPen.CustomStartCap = arrow;
                            dashedPen.CustomEndCap = arrow;

                            // Each box grip shows an arrow along the axis it moves: vertical for
                            // the side grips, horizontal for the grips below.
                            for (int i = 0; i < boxGrips.Length; i++) {
                                var grip = this.boxGrips[i];
                                if (!this.lockResize || i != 4 && i != 5 && i != 6 && i != 7)   // caso lockResize = true, nao desenhar os ultimos 4 grips
                                {
                                    var centerX = grip.X + grip.Width / 2;
                                    var centerY = grip.Y + grip.Height / 2;

                                    g.FillRoundedRectangle(brush, grip, 2);
                                    g.DrawRoundedRectangle(pen, grip, 2);
                                    switch ((SelectedGrip)i) {
                                        case SelectedGrip.RightUp:
                                        case SelectedGrip.RightDown:
                                        case SelectedGrip.LeftUp:
                                        case SelectedGrip.LeftDown:
                                            g.DrawLine(dashedPen, new System.Drawing.Point(centerX, grip.Y + 4), new System.Drawing.Point(centerX, grip.Bottom - 4));
                                            break;
                                        case SelectedGrip.RightBottomLeft:
                                        case SelectedGrip.RightBottomRight:
                                        case SelectedGrip.LeftBottomLeft:
                                        case SelectedGrip.LeftBottomRight:
                                            g.DrawLine(dashedPen, new System.Drawing.Point(grip.X + 4, centerY), new System.Drawing.Point(grip.Right - 4, centerY));
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Eye marks are drawn as a cross inset 4 pixels from the square's edges.
        /// </summary>
        private void DrawEyes(System.Drawing.Graphics g) {
            using (var pen = new Pen(this.ChangeDrawingAlpha(this.ColorEye))) {
                pen.Width = this.penWidth;
                foreach (var eye in this.eyes) {
                    var centerX = eye.X + eye.Width / 2;
                    var centerY = eye.Y + eye.Height / 2;

                    g.DrawLine(pen, new System.Drawing.Point(centerX, eye.Y + 4), new System.Drawing.Point(centerX, eye.Bottom - 4));
                    g.DrawLine(pen, new System.Drawing.Point(eye.X + 4, centerY), new System.Drawing.Point(eye.Right - 4, centerY));
                }
            }
        }
        /// <summary>
        /// Draws the FED diagonal between each pair's centres and measures it; the left line is
        /// skipped under lockResize, where the left results copy the right.
        /// </summary>
        private void DrawFEDs(System.Drawing.Graphics g) {
            using (var arrow = new AdjustableArrowCap(this.penWidth * 2, this.penWidth * 2)) {
                using (var pen = new Pen(this.ChangeDrawingAlpha(this.ColorFED))) {
                    pen.DashStyle = DashStyle.Dash;
                    pen.Width = this.penWidth;
                    pen.CustomStartCap = arrow;
                    pen.CustomEndCap = arrow;

                    var fedR1 = this.feds[0].GetCenterPoint();
                    var fedR2 = this.feds[1].GetCenterPoint();
                    // The right FED runs from the lowest to the upper grip, the left FED from the
                    // upper to the lowest.
                    var fedL2 = this.feds[3].GetCenterPoint();
                    var fedL1 = this.feds[2].GetCenterPoint();
                    g.DrawLine(pen, fedR1, fedR2);
                    if (!lockResize)
                        g.DrawLine(pen, fedL2, fedL1);

                    // Components corrected like the drag check: horizontal by cos(ztilt) * 1.01,
                    // vertical by cos(panto) * 1.01.
                    var rightFEDX = ConvertToMM((fedR2.X - fedR1.X) / this.scale) / (Cos(Math.PI * this.ztilt / 180) * COMP_ZTILT);
                    var rightFEDY = ConvertToMM((fedR2.Y - fedR1.Y) / scale) / (Cos(Math.PI * this.panto / 180) * COMP_PANTO);
                    var leftFEDX = ConvertToMM((fedL1.X - fedL2.X) / scale) / (Cos(Math.PI * this.ztilt / 180) * COMP_ZTILT);
                    var leftFEDY = ConvertToMM((fedL1.Y - fedL2.Y) / scale) / (Cos(Math.PI * this.panto / 180) * COMP_PANTO);

                    // Scaled by (HBOX + 2) / HBOX using the HBOX DrawQuotes stored in this paint:
                    // components 40 and 30 give 50, and with HBOX 52 the FED is 50 * 54 / 52 =
                    // 51.92.
                    this.eventArgs.RightFED = Math.Round(Sqrt(Pow(rightFEDX, 2) + Pow(rightFEDY, 2)) * ((this.eventArgs.RightHBOX + FED_BIAS) / this.eventArgs.RightHBOX), DECIMALS_INTERNAL);
                    // Axis in whole degrees as the absolute screen angle of the diagonal: 40 right
                    // and 30 up gives |atan2(-30, 40)| = 37.
                    this.eventArgs.RightFEDAX = Convert.ToInt32(Abs((Atan2(fedR2.Y - fedR1.Y, fedR2.X - fedR1.X) - Atan2(0, DEFAULT_VERT_EYE_POS)) * 180 / Math.PI));
                    // Corner offsets in millimetres: the lowest grip from the box's left and
                    // bottom, the upper grip from its right and top; BuildFEDGrips reads them
                    // back.
                    this.RightFEDPos = new FEDPosition {
                        LowestX = Math.Round(ConvertToMM((fedR1.X - this.boxes[0].Left) / this.scale), DECIMALS_INTERNAL),
                        LowestY = Math.Round(ConvertToMM((-fedR1.Y + this.boxes[0].Bottom) / this.scale), DECIMALS_INTERNAL),
                        UpperX = Math.Round(ConvertToMM((-fedR2.X + this.boxes[0].Right) / this.scale), DECIMALS_INTERNAL),
                        UpperY = Math.Round(ConvertToMM((fedR2.Y - this.boxes[0].Top) / this.scale), DECIMALS_INTERNAL),
                    };
                    // Left offsets mirror the right: the lowest grip from the right and bottom
                    // edges, the upper grip from the left and top.
                    this.LeftFEDPos = new FEDPosition {
                        LowestX = Math.Round(ConvertToMM((fedL1.X - this.boxes[1].Right) / this.scale), DECIMALS_INTERNAL),
                        LowestY = Math.Round(ConvertToMM((-fedL1.Y + this.boxes[1].Bottom) / this.scale), DECIMALS_INTERNAL),
                        UpperX = Math.Round(ConvertToMM((fedL2.X - this.boxes[1].Left) / this.scale), DECIMALS_INTERNAL),
                        UpperY = Math.Round(ConvertToMM((fedL2.Y - this.boxes[1].Top) / this.scale), DECIMALS_INTERNAL),
                    };

                    if (lockResize) {
                        this.eventArgs.LeftFEDAX = this.eventArgs.RightFEDAX;       // caso lockResize = true, a dist pupilar do left eh igual a do right
                        this.eventArgs.LeftFED = this.eventArgs.RightFED;
                    } else {
                        this.eventArgs.LeftFED = Math.Round(Sqrt(Pow(leftFEDX, 2) + Pow(leftFEDY, 2)) * ((this.eventArgs.LeftHBOX + FED_BIAS) / this.eventArgs.LeftHBOX), DECIMALS_INTERNAL);
                        this.eventArgs.LeftFEDAX = Convert.ToInt32(Abs((Atan2(fedL1.Y - fedL2.Y, fedL1.X - fedL2.X) - Atan2(0, DEFAULT_VERT_EYE_POS)) * 180 / Math.PI));
                    }
                }
            }
        }
        /// <summary>
        /// Eye mode view: darkens the background and shows the selected box enlarged two times in
        /// the centre with the eye mark, which the mouse drags.
        /// </summary>
        private void DrawEyeBox(System.Drawing.Graphics g) {
            var box = new System.Drawing.Rectangle();
            switch (this.selectionMode) {
                case SelMode.RightEye:
                    box = this.boxes[0];
                    break;
                case SelMode.LeftEye:
                    box = this.boxes[1];
                    break;
            }

            using (var tempImg = new System.Drawing.Bitmap(box.Width, box.Height)) {
                using (var shadeImg = this.bkImg.Clone() as System.Drawing.Bitmap) {
                    using (System.Drawing.Graphics tempGraphics = System.Drawing.Graphics.FromImage(tempImg)) {
                        using (System.Drawing.Graphics shadeGraphics = System.Drawing.Graphics.FromImage(shadeImg)) {
                            using (var pen = new Pen(this.ChangeDrawingAlpha(this.ColorBox))) {
                                // Copies the box area from bkImg at its real size.
                                tempGraphics.DrawImage(this.bkImg, 0, 0, box, GraphicsUnit.Pixel);  // box equals quote

                                var zoom = 2;
                                var width = tempImg.Width * zoom;
                                var higth = tempImg.Height * zoom;
                                var center = (this.bkImg.Width - width) / 2;
                                var middle = (this.bkImg.Height - higth) / 2;
                                var rect = new System.Drawing.Rectangle(0, 0, tempImg.Width, tempImg.Height); // image around eyeBox

                                // The shade copy is filled black and drawn at 85 percent opacity
                                // over the view, darkening everything around the enlarged box.
                                shadeGraphics.Clear(System.Drawing.Color.Black);
                                shadeGraphics.FillRectangle(new SolidBrush(System.Drawing.Color.Black), 0, 0, this.bkImg.Width, this.bkImg.Height);
                                g.DrawImage(ImageTransparency.ChangeOpacity(shadeImg, 0.85F), 0, 0);
                                // eyeBox is recomputed from bkImg's size on each paint with the
                                // same formula as the SelectionMode setter.
                                this.eyeBox = new System.Drawing.Rectangle(center, middle, width, higth);   // box equals quote
                                g.DrawImage(tempImg, this.eyeBox, rect, GraphicsUnit.Pixel);

                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = this.penWidth;
                                g.DrawRectangle(pen, this.eyeBox);

                                // The eye circle is drawn faint and thin so the pupil stays
                                // visible under it.
                                pen.Color = System.Drawing.Color.FromArgb(EYES_ALPHA, System.Drawing.Color.Yellow);
                                pen.Width = 1;
                                pen.DashStyle = DashStyle.Solid;
                                g.DrawEllipse(pen, this.eye);
                                var rect3 = this.eye;
                                // The cross is drawn in the middle third of the eye circle, inset
                                // a further 8 pixels.
                                rect3.Inflate(-this.eye.Width / 3, -this.eye.Height / 3);
                                center = rect3.X + (rect3.Width / 2);
                                middle = rect3.Y + (rect3.Height / 2);
                                g.DrawLine(pen, new System.Drawing.Point(center, rect3.Y + 4 * zoom), new System.Drawing.Point(center, rect3.Bottom - 4 * zoom));
                                g.DrawLine(pen, new System.Drawing.Point(rect3.X + 4 * zoom, middle), new System.Drawing.Point(rect3.Right - 4 * zoom, middle));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws the IPD, DBL and box size labels with leader lines, and stores the measured values
        /// in eventArgs; in the box modes this is the main measuring step.
        /// </summary>
        private void DrawQuotes(System.Drawing.Graphics g) {
            int l, a, b;
            double value = 0;
            string text;
            System.Drawing.Size size;
            System.Drawing.Point p;
            System.Drawing.Rectangle rect;
            // Row of the IPD arrows, a fixed distance below the photo's top.
            int shift = this.shiftY + Convert.ToInt32(this.CalcPix(this.dipQuotePos));
            System.Drawing.Color dim = this.ChangeDrawingAlpha(ColorQuotes);
            int half = pictureBox.Width / 2;

            using (var arrow = new AdjustableArrowCap(penWidth * 2, penWidth * 2)) {
                using (var dashed = new Pen(dim)) {
                    using (var pen = new Pen(dim)) {
                        using (var borderPen = new Pen(dim)) {
                            using (var back = new SolidBrush(darkestGray)) {
                                using (var fore = new SolidBrush(this.ChangeDrawingAlpha(System.Drawing.Color.White))) {
                                    dashed.DashStyle = DashStyle.Dash;
                                    pen.Width = this.penWidth;
                                    pen.CustomStartCap = arrow;
                                    pen.CustomEndCap = arrow;

                                    // a is the midline halfway between the two boxes; IPDs are
                                    // measured from it, not from the picture centre.
                                    a = (this.boxes[0].Right + this.boxes[1].X) / 2;
                                    b = this.boxes[0].Y + (int)(penWidth * 2);
                                    // TotalIPD is rebuilt from zero by adding each eye's
                                    // compensated value in the loop.
                                    this.eventArgs.TotalIPD = 0.0;
                                    // Distance in millimetres between the box midline and the
                                    // picture centre.
                                    this.eventArgs.DeltaCenter = ConvertToMM(Math.Abs(a - half) / scale);
                                    for (int i = 0; i < this.eyes.Length; i++) {
                                        var eye = this.eyes[i];
                                        l = eye.X + eye.Width / 2;
                                        var centerV = eye.Y + eye.Height / 2;
                                        // A dashed line drops from the arrow row to the eye
                                        // centre, and the arrow spans from the midline to the eye.
                                        g.DrawLine(dashed, new System.Drawing.Point(l, shift), new System.Drawing.Point(l, centerV));
                                        g.DrawLine(pen, new System.Drawing.Point(a, shift), new System.Drawing.Point(l, shift));

                                        switch ((SelectedEye)i) {
                                            case SelectedEye.RightEye:
                                                // Same chain as the eye modes: raw distance,
                                                // symmetry blend, convergence factor, PupilStep
                                                // rounding, then deconversion for RightIPD; for the
                                                // right eye, leftIPDr is still the value from the
                                                // previous paint.
                                                this.rightIPDr = ConvertToMM(Math.Abs((l - a) / scale));
                                                double rightCF = this.SymmetryFactor * this.rightIPDr + (this.rightIPDr + this.leftIPDr) / 2 * (1 - this.SymmetryFactor);
                                                double rightCompRaw = Math.Round(this.CalcConvergenceFactor(rightCF), DECIMALS_INTERNAL);
                                                value = Math.Round(Math.Round(rightCompRaw / this.PupilStep) * this.PupilStep, DECIMALS_INTERNAL);
                                                this.eventArgs.RightIPD = Math.Round(this.CalcDeconvergenceFactor(value), DECIMALS_INTERNAL);
                                                this.eventArgs.RightIPDc = value;
                                                this.eventArgs.RightIPDCompRaw = rightCompRaw;
                                                break;
                                            case SelectedEye.LeftEye:
                                                this.leftIPDr = ConvertToMM(Math.Abs((l - a) / this.scale));
                                                double leftCF = this.SymmetryFactor * this.leftIPDr + (this.rightIPDr + this.leftIPDr) / 2 * (1 - this.SymmetryFactor);
                                                double leftCompRaw = Math.Round(this.CalcConvergenceFactor(leftCF), DECIMALS_INTERNAL);
                                                value = Math.Round(Math.Round(leftCompRaw / this.PupilStep) * this.PupilStep, DECIMALS_INTERNAL);
                                                this.eventArgs.LeftIPD = Math.Round(this.CalcDeconvergenceFactor(value), DECIMALS_INTERNAL);
                                                this.eventArgs.LeftIPDc = value;
                                                this.eventArgs.LeftIPDCompRaw = leftCompRaw;
                                                break;
                                        }
                                        // The label shows the compensated value with the display
                                        // decimals.
                                        text = string.Format("{0}", Math.Round(value, this.decimals));
                                        size = g.MeasureString(text, this.font).ToSize();
                                        // The label is placed about halfway between the eye and
                                        // the midline, on the arrow row.
                                        p = new System.Drawing.Point(eye.X - (l - a) / 2, shift - size.Height / 2);

                                        rect = new System.Drawing.Rectangle(p.X, p.Y, size.Width, size.Height);
                                        rect.Inflate(4, 4);
                                        g.DrawRoundedRectangle(borderPen, rect, 2);
                                        g.FillRoundedRectangle(back, rect, 2);
                                        g.DrawString(text, this.font, fore, p);

                                        this.eventArgs.TotalIPD += value;
                                    }

                                    // The midline is drawn solid black and then dashed over,
                                    // ending in a grey triangle below the boxes' mid height.
                                    b = this.boxes[0].Y + (int)(penWidth * 2) + this.boxes[0].Height / 2;
                                    using (System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Black)) {
                                        g.DrawLine(blackPen, new System.Drawing.Point(a, shift), new System.Drawing.Point(a, b + this.gripSize));  // midle line
                                    }
                                    g.DrawLine(dashed, new System.Drawing.Point(a, shift), new System.Drawing.Point(a, b + this.gripSize));  // midle line

                                    using (System.Drawing.Brush triangle = new System.Drawing.SolidBrush(System.Drawing.Color.Gray)) {
                                        using (GraphicsPath path = new GraphicsPath()) {
                                            path.AddPolygon(new System.Drawing.Point[] {
                                        new System.Drawing.Point(a, b + this.gripSize),
                                        new System.Drawing.Point(a - this.gripSize / 2, b + 2 * gripSize),
                                        new System.Drawing.Point(a + this.gripSize / 2, b + 2 * gripSize)
                                    });
                                            path.CloseFigure();
                                            g.FillPath(triangle, path);
                                            g.DrawPath(dashed, path);
                                        }
                                    }

                                    // Dashed leader lines join each grip to the box corner or edge
                                    // it moves.
                                    rect = this.boxGrips[0];
                                    g.DrawLine(dashed, new System.Drawing.Point(rect.Right, rect.Y + rect.Height / 2), new System.Drawing.Point(this.boxes[0].X - (int)this.penWidth, this.boxes[0].Y));

                                    rect = this.boxGrips[1];
                                    g.DrawLine(dashed, new System.Drawing.Point(rect.Right, rect.Y + rect.Height / 2), new System.Drawing.Point(this.boxes[0].X - (int)this.penWidth, this.boxes[0].Bottom));

                                    rect = this.boxGrips[2];
                                    g.DrawLine(dashed, new System.Drawing.Point(this.boxes[0].X, this.boxes[0].Bottom + (int)this.penWidth), new System.Drawing.Point(rect.Left + rect.Width / 2, rect.Y - (int)this.penWidth));

                                    rect = this.boxGrips[3];
                                    g.DrawLine(dashed, new System.Drawing.Point(this.boxes[0].Right, this.boxes[0].Bottom + (int)this.penWidth), new System.Drawing.Point(rect.Left + rect.Width / 2, rect.Y - (int)this.penWidth));

                                    rect = this.boxGrips[4];
                                    g.DrawLine(dashed, new System.Drawing.Point(rect.X, rect.Y + rect.Height / 2), new System.Drawing.Point(this.boxes[1].Right + (int)this.penWidth, this.boxes[1].Y));

                                    rect = this.boxGrips[5];
                                    g.DrawLine(dashed, new System.Drawing.Point(rect.X, rect.Y + rect.Height / 2), new System.Drawing.Point(this.boxes[1].Right + (int)this.penWidth, this.boxes[1].Bottom));

                                    rect = this.boxGrips[6];
                                    g.DrawLine(dashed, new System.Drawing.Point(this.boxes[1].X, this.boxes[1].Bottom + (int)this.penWidth), new System.Drawing.Point(rect.Left + rect.Width / 2, rect.Y - (int)this.penWidth));

                                    rect = this.boxGrips[7];
                                    g.DrawLine(dashed, new System.Drawing.Point(this.boxes[1].Right, this.boxes[1].Bottom + (int)this.penWidth), new System.Drawing.Point(rect.Left + rect.Width / 2, rect.Y - (int)this.penWidth));

                                    a = this.boxes[0].Right;
                                    b = this.boxes[1].X;
                                    l = this.boxes[0].Y + (int)(penWidth * 2);
                                    // DBL is the gap between the boxes in millimetres, without
                                    // angle correction.
                                    value = Math.Round(ConvertToMM((b - a) / this.scale), DECIMALS_INTERNAL);
                                    text = string.Format("{0}", Math.Round(value, this.decimals));
                                    size = g.MeasureString(text, this.font).ToSize();

                                    l += this.boxes[0].Height / 2;
                                    p = new System.Drawing.Point(a + (b - a) / 2 - size.Width / 2, l - size.Height / 2);
                                    g.DrawLine(pen, new System.Drawing.Point(a, l), new System.Drawing.Point(b, l));

                                    rect = new System.Drawing.Rectangle(p.X, p.Y, size.Width, size.Height);
                                    rect.Inflate(4, 4);
                                    g.DrawRoundedRectangle(borderPen, rect, 2);
                                    g.FillRoundedRectangle(back, rect, 2);
                                    g.DrawString(text, font, fore, p);
                                    this.eventArgs.DBL = value;

                                    for (int i = 0; i < this.boxes.Length; i++) {
                                        var box = this.boxes[i];
                                        int middle = 0;
                                        double bX = 0;
                                        double bY = 0;
                                        switch ((SelectedBox)i) {
                                            case SelectedBox.RightBox:
                                                // Width and height in millimetres corrected by the
                                                // cosine of ztilt and panto; 45 mm at ztilt 10
                                                // degrees reads 45.69.
                                                bX = Math.Round(ConvertToMM((box.Width / this.scale)) / Cos(Math.PI * this.ztilt / 180), DECIMALS_INTERNAL);
                                                bY = Math.Round((ConvertToMM(box.Height / this.scale) / Cos(Math.PI * this.panto / 180)), DECIMALS_INTERNAL);
                                                // SEGHT from box bottom to eye centre, as in the eye
                                                // modes.
                                                this.eventArgs.RightSEGHT = Math.Round(ConvertToMM((box.Bottom - this.eyes[0].Bottom - this.gripSize / 2 + this.gripSize) / scale), DECIMALS_INTERNAL);
                                                middle = box.X - gripSpace + (int)(penWidth * 3);
                                                // HBOX is reported with FED_BIAS added; HBOXr keeps
                                                // the raw width.
                                                this.eventArgs.RightHBOX = bX + FED_BIAS;
                                                this.eventArgs.RightHBOXr = bX;
                                                this.eventArgs.RightVBOX = bY;
                                                // The horizontal position is the distance from the
                                                // picture centre to the box's inner edge; the
                                                // vertical one is the top's distance below shiftY.
                                                this.eventArgs.RightHBOXPos = Math.Round(ConvertToMM((half - box.Right) / scale), DECIMALS_INTERNAL);
                                                this.eventArgs.RightVBOXPos = Math.Round(ConvertToMM((box.Y - this.shiftY) / scale), DECIMALS_INTERNAL);
                                                break;
                                            case SelectedBox.LeftBox:
                                                // Locked boxes report the right box's size for the
                                                // left.
                                                if (lockResize) {
                                                    bX = Math.Round(ConvertToMM((boxes[0].Width / this.scale)) / Cos(Math.PI * this.ztilt / 180), DECIMALS_INTERNAL);
                                                    bY = Math.Round((ConvertToMM(boxes[0].Height / this.scale) / Cos(Math.PI * this.panto / 180)), DECIMALS_INTERNAL);
                                                } else {
                                                    bX = Math.Round(ConvertToMM((box.Width / this.scale)) / Cos(Math.PI * this.ztilt / 180), DECIMALS_INTERNAL);
                                                    bY = Math.Round((ConvertToMM(box.Height / this.scale) / Cos(Math.PI * this.panto / 180)), DECIMALS_INTERNAL);
                                                }

                                                this.eventArgs.LeftSEGHT = Math.Round(ConvertToMM((box.Bottom - this.eyes[1].Bottom - this.gripSize / 2 + this.gripSize) / scale), DECIMALS_INTERNAL);
                                                middle = box.Right + gripSpace - (int)(this.penWidth * 3);
                                                this.eventArgs.LeftHBOX = bX + FED_BIAS;
                                                this.eventArgs.LeftHBOXr = bX;
                                                this.eventArgs.LeftVBOX = bY;
                                                this.eventArgs.LeftHBOXPos = Math.Round(ConvertToMM((box.Left - half) / scale), DECIMALS_INTERNAL);
                                                this.eventArgs.LeftVBOXPos = Math.Round(ConvertToMM((box.Y - this.shiftY) / scale), DECIMALS_INTERNAL);
                                                break;
                                        }

                                        // proximal deconvergence factor para SEGHT
                                        this.eventArgs.RightSEGHTc = COMP_SEGHT * this.eventArgs.RightSEGHT + (1.0 - COMP_SEGHT) * (this.eventArgs.RightSEGHT + this.eventArgs.LeftSEGHT) / 2 - COMP_SEGHT_VERT;
                                        // Both compensated SEGHTs are recomputed on each pass; on
                                        // the right pass LeftSEGHT still holds the previous
                                        // paint's value, and the left pass leaves both final.
                                        this.eventArgs.LeftSEGHTc = COMP_SEGHT * this.eventArgs.LeftSEGHT + (1.0 - COMP_SEGHT) * (this.eventArgs.RightSEGHT + this.eventArgs.LeftSEGHT) / 2 - COMP_SEGHT_VERT;

                                        // Each clearance uses its own box's height corrected for
                                        // panto: the right one stored by the right box's pass, the
                                        // left one bY of the current pass.
                                        this.eventArgs.RightCLEARANCE = Math.Round(this.eventArgs.RightVBOX - this.eventArgs.RightSEGHTc, DECIMALS_INTERNAL);
                                        this.eventArgs.LeftCLEARANCE = Math.Round(bY - this.eventArgs.LeftSEGHTc, DECIMALS_INTERNAL);

                                        // The int cast truncates, so SEGHTs 18.9 and 17.6 give MFH
                                        // 17.
                                        this.eventArgs.MFH = (int)Math.Min(this.eventArgs.RightSEGHT, this.eventArgs.LeftSEGHT);

                                        l = box.X;
                                        a = box.Right;
                                        b = box.Bottom + gripSpace - (int)(this.penWidth * 3);
                                        // The width label shows HBOX including FED_BIAS.
                                        text = string.Format("{0}", Math.Round(bX + FED_BIAS, this.decimals));
                                        size = g.MeasureString(text, this.font).ToSize();
                                        p = new System.Drawing.Point(l + box.Size.Width / 2 - size.Width / 2, b - size.Height / 2);
                                        g.DrawLine(pen, new System.Drawing.Point(l, b), new System.Drawing.Point(a, b));

                                        rect = new System.Drawing.Rectangle(p.X, p.Y, size.Width, size.Height);
                                        rect.Inflate(4, 4);
                                        g.DrawRoundedRectangle(borderPen, rect, 2);
                                        g.FillRoundedRectangle(back, rect, 2);
                                        g.DrawString(text, font, fore, p);

                                        b = box.Y;
                                        a = box.Bottom;
                                        text = string.Format("{0}", Math.Round(bY, this.decimals));
                                        size = g.MeasureString(text, this.font).ToSize();
                                        g.DrawLine(pen, new System.Drawing.Point(middle, b), new System.Drawing.Point(middle, a));
                                        p = new System.Drawing.Point(middle - size.Height / 2, b + box.Height / 2 - size.Height / 2);

                                        // Height and width are swapped for the vertical label's
                                        // background.
                                        rect = new System.Drawing.Rectangle(p.X, p.Y, size.Height, size.Width);
                                        rect.Inflate(4, 4);
                                        g.DrawRoundedRectangle(borderPen, rect, 2);
                                        g.FillRoundedRectangle(back, rect, 2);
                                        g.DrawString(text, font, fore, p, new StringFormat(StringFormatFlags.DirectionVertical));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws the line grips: Origin and Dest carry a cross, Center a dot, and Angle a dot in
        /// Panto or a cross in ZTilt.
        /// </summary>
        private void DrawAngleGrips(System.Drawing.Graphics g) {
            using (var pen = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.White))) {
                using (var dashedPen = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.LightGray))) {
                    using (var arrow = new AdjustableArrowCap(this.penWidth * 2, this.penWidth * 2)) {
                        using (var brush = new SolidBrush(System.Drawing.Color.FromArgb(GRIPS_ALPHA, this.darkestGray))) {
                            pen.Width = this.penWidth;
                            dashedPen.Width = this.penWidth;
                            dashedPen.CustomStartCap = arrow;
                            dashedPen.CustomEndCap = arrow;

                            for (int i = 0; i < this.lineGrips.Length; i++) {
                                var grip = this.lineGrips[i];
                                var centerX = grip.X + grip.Width / 2;
                                var centerY = grip.Y + grip.Height / 2;

                                g.FillRoundedRectangle(brush, grip, 2);
                                g.DrawRoundedRectangle(pen, grip, 2);
                                switch ((SelectedLineAngle)i) {
                                    case SelectedLineAngle.Origin:
                                    case SelectedLineAngle.Dest:
                                        g.DrawLine(dashedPen, new System.Drawing.Point(centerX, grip.Y + 4), new System.Drawing.Point(centerX, grip.Bottom - 4));
                                        g.DrawLine(dashedPen, new System.Drawing.Point(grip.Left + 4, centerY), new System.Drawing.Point(grip.Right - 4, centerY));
                                        break;
                                    case SelectedLineAngle.Angle:
                                        switch (this.selectionMode) {
                                            case SelMode.Panto:
                                                g.FillEllipse(new SolidBrush(dashedPen.Color), centerX - 2, centerY - 2, 4, 4);
                                                break;
                                            default:
                                                g.DrawLine(dashedPen, new System.Drawing.Point(centerX, grip.Y + 4), new System.Drawing.Point(centerX, grip.Bottom - 4));
                                                g.DrawLine(dashedPen, new System.Drawing.Point(grip.Left + 4, centerY), new System.Drawing.Point(grip.Right - 4, centerY));
                                                break;
                                        }
                                        break;
                                    case SelectedLineAngle.Center: g.FillEllipse(new SolidBrush(dashedPen.Color), centerX - 2, centerY - 2, 4, 4); break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws the bar from Origin to Dest in blue and the reference arm from Center to Angle in
        /// white, then takes the angle between the arm and the line from Center to Dest, folded
        /// into 0 to 90 degrees and clamped to MAX_ANGLE.
        /// </summary>
        private void DrawAngle(System.Drawing.Graphics g) {
            var centerA = this.lineGrips[1].GetCenterPoint();
            var centerB = this.lineGrips[3].GetCenterPoint();
            var centerO = this.lineGrips[0].GetCenterPoint();
            var centerC = this.lineGrips[2].GetCenterPoint();

            var refAngle = Atan2(centerO.Y - centerA.Y, centerO.X - centerA.X);
            // Absolute angle in whole degrees between the arm to Angle and the line to Dest.
            var diffAngle = Convert.ToInt32(Abs((refAngle - Atan2(centerB.Y - centerA.Y, centerB.X - centerA.X)) * 180 / Math.PI));
            switch (selectionMode) {
                case SelMode.ZTilt: {
                        using (var blue = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.Blue), this.penWidth)) {
                            using (var white = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.White), this.penWidth)) {
                                g.DrawLine(blue, centerC, centerB);
                                g.DrawLine(white, centerA, centerO);
                            }
                        }
                        // ZTilt folds to the deviation from a straight line: 170 gives 10, 190
                        // gives 10, and 5 stays 5.
                        this.ztilt = Abs(diffAngle < 90 ? diffAngle : (diffAngle < 180 ? 180 - diffAngle : diffAngle - 180));
                        if (this.ztilt > MAX_ANGLE)
                            this.ztilt = MAX_ANGLE;
                    }
                    break;
                case SelMode.Panto:
                    using (var blue = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.Blue), this.penWidth)) {
                        using (var white = new Pen(this.ChangeDrawingAlpha(System.Drawing.Color.White), this.penWidth)) {
                            g.DrawLine(blue, centerC, centerB);
                            g.DrawLine(white, centerA, centerO);
                        }
                    }

                    // Panto folds to the deviation from a right angle: 80 and 100 both give 10,
                    // and 260 gives 10.
                    this.panto = Abs(diffAngle < 90 ? (90 - diffAngle) : (diffAngle < 180 ? diffAngle - 90 : 270 - diffAngle));
                    if (this.panto > MAX_ANGLE)
                        this.panto = MAX_ANGLE;
                    break;
            }
        }

        /// <summary>
        /// Shows the aberration under the pointer in a balloon while it is positive.
        /// </summary>
        private void DrawAberrationValue(System.Drawing.Graphics g) {
            if (this.currentAberrationsValue > 0) {
                var value = string.Format("{0:0.00}", this.currentAberrationsValue);
                using (var border = new Pen(System.Drawing.Color.Black)) {
                    using (var back = new SolidBrush(this.darkestGray)) {
                        System.Drawing.Size size = g.MeasureString(value, this.font).ToSize();
                        // The balloon sits two label widths left of and four label heights above
                        // the pointer, with a triangle from the pointer to its right side.
                        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(this.p.X - size.Width * 2, this.p.Y - size.Height * 4, size.Width, size.Height);
                        rect.Inflate(4, 4);
                        System.Drawing.Point[] points = new System.Drawing.Point[] { this.p, new System.Drawing.Point(rect.Right, rect.Top), new System.Drawing.Point(rect.Right, rect.Bottom) };
                        g.FillPolygon(back, points);
                        g.DrawPolygon(border, points);
                        g.FillRoundedRectangle(back, rect, 2);
                        g.DrawRoundedRectangle(border, rect, 2);
                        rect.Inflate(-4, -4);
                        g.DrawString(value, this.font, System.Drawing.Brushes.White, rect.Location);
                    }
                }
            }
        }
        /// <summary>
        /// Draws each map bitmap at its box's top-left at the bitmap's own size, which is the box
        /// size when the mode was selected, with transparencyMap opacity.
        /// </summary>
        private void DrawAberrationsMaps(System.Drawing.Graphics g) {
            if (this.LMS != null && this.rightAberrationsMapImg != null & this.leftAberrationsMapImg != null) {
                var rect = new System.Drawing.Rectangle();
                rect.X = this.boxes[0].X;
                rect.Y = this.boxes[0].Y;
                rect.Width = rightAberrationsMapImg.Width;
                rect.Height = rightAberrationsMapImg.Height;
                g.DrawImage(ImageTransparency.ChangeOpacity(this.rightAberrationsMapImg, this.transparencyMap), rect);

                rect = new System.Drawing.Rectangle();
                rect.X = this.boxes[1].X;
                rect.Y = this.boxes[1].Y;
                rect.Width = leftAberrationsMapImg.Width;
                rect.Height = leftAberrationsMapImg.Height;
                g.DrawImage(ImageTransparency.ChangeOpacity(this.leftAberrationsMapImg, this.transparencyMap), rect);
            }
        }
        private void DrawThicknessValue(System.Drawing.Graphics g) {
            if (this.currentThicknessValue > 0) {
                var value = string.Format("{0:0.00}", this.currentThicknessValue);
                using (var border = new Pen(System.Drawing.Color.Black)) {
                    using (var back = new SolidBrush(this.darkestGray)) {
                        System.Drawing.Size size = g.MeasureString(value, this.font).ToSize();
                        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(this.p.X - size.Width * 2, this.p.Y - size.Height * 4, size.Width, size.Height);
                        rect.Inflate(4, 4);
                        System.Drawing.Point[] points = new System.Drawing.Point[] { this.p, new System.Drawing.Point(rect.Right, rect.Top), new System.Drawing.Point(rect.Right, rect.Bottom) };
                        g.FillPolygon(back, points);
                        g.DrawPolygon(border, points);
                        g.FillRoundedRectangle(back, rect, 2);
                        g.DrawRoundedRectangle(border, rect, 2);
                        rect.Inflate(-4, -4);
                        g.DrawString(value, this.font, System.Drawing.Brushes.White, rect.Location);
                    }
                }
            }
        }
        /// <summary>
        /// Labels four thickness samples per box: top and bottom centre and both sides. HBOX and
        /// VBOX come from LMS when present, else from the last measurement, and are used directly
        /// as map coordinates, so the top centre sample is at (hBOX / 2, 0).
        /// </summary>
        private void DrawThicknessQuotes(System.Drawing.Graphics g) {
            int l, b;
            double value;
            string text;
            System.Drawing.Size size;
            System.Drawing.Point p;
            System.Drawing.Rectangle rect;
            System.Drawing.Color dim = this.ChangeDrawingAlpha(ColorQuotes);

            using (var border = new Pen(dim))
            using (var back = new SolidBrush(darkestGray))
            {
                for (int i = 0; i < this.boxes.Length; i++) {
                    var box = this.boxes[i];
                    int middle = 0;
                    switch ((SelectedBox)i) {
                        case SelectedBox.RightBox:
                            middle = box.Left - gripSpace + (int)(penWidth * 3);
                            var leftR = box.Right + gripSpace - (int)(penWidth * 3);
                            // LMS must be set; its HBOX and VBOX entries are read per lens.
                            var hBOXR = LMS.HBOX is not null && LMS.HBOX.Value.Right.HasValue ? LMS.HBOX.Value.Right.Value : this.eventArgs.RightHBOX;
                            var vBOXR = LMS.VBOX is not null && LMS.VBOX.Value.Right.HasValue ? LMS.VBOX.Value.Right.Value : this.eventArgs.RightVBOX;

                            l = box.X;
                            b = box.Top - gripSpace + (int)(penWidth * 3);
                            value = this.CalcInterpolatedValue(this.RightThicknessValues, hBOXR / 2, 0);
                            text = string.Format("{0:0.00}", value);
                            size = g.MeasureString(text, this.font).ToSize();
                            p = new System.Drawing.Point(l + box.Size.Width / 2 - size.Width / 2, b - size.Height / 2);
                            rect = new System.Drawing.Rectangle(p.X, p.Y, size.Width, size.Height);
                            rect.Inflate(4, 4);
                            g.DrawRoundedRectangle(border, rect, 2);
                            g.FillRoundedRectangle(back, rect, 2);
                            g.DrawString(text, this.font, System.Drawing.Brushes.White, p);

                            l = box.X;
                            b = box.Bottom + gripSpace - (int)(penWidth * 3);
                            value = this.CalcInterpolatedValue(this.RightThicknessValues, hBOXR / 2 - 1, vBOXR - 1);
                            text = string.Format("{0:0.00}", value);
                            size = g.MeasureString(text, this.font).ToSize();
                            p = new System.Drawing.Point(l + box.Size.Width / 2 - size.Width / 2, b - size.Height / 2);
                            rect = new System.Drawing.Rectangle(p.X, p.Y, size.Width, size.Height);
                            rect.Inflate(4, 4);
                            g.DrawRoundedRectangle(border, rect, 2);
                            g.FillRoundedRectangle(back, rect, 2);
                            g.DrawString(text, this.font, System.Drawing.Brushes.White, p);

                            b = box.Y;
                            // The right box's right-side label sits at a quarter of the box
                            // height, its left-side label at half height.
                            value = this.CalcInterpolatedValue(this.RightThicknessValues, hBOXR - 1, vBOXR / 4 - 1);
                            text = string.Format("{0:0.00}", value);
                            size = g.MeasureString(text, this.font).ToSize();
                            p = new System.Drawing.Point(leftR - size.Height / 2, b + box.Height / 4 - size.Height / 2);
                            rect = new System.Drawing.Rectangle(p.X, p.Y, size.Height, size.Width);
                            rect.Inflate(4, 4);
                            g.DrawRoundedRectangle(border, rect, 2);
                            g.FillRoundedRectangle(back, rect, 2);
                            g.DrawString(text, this.font, System.Drawing.Brushes.White, p, new StringFormat(StringFormatFlags.DirectionVertical));

                            b = box.Y;
                            value = this.CalcInterpolatedValue(this.RightThicknessValues, 0, vBOXR / 2 - 1);
                            text = string.Format("{0:0.00}", value);
                            size = g.MeasureString(text, this.font).ToSize();
                            p = new System.Drawing.Point(middle - size.Height / 2, b + box.Height / 2 - size.Height / 2);
                            rect = new System.Drawing.Rectangle(p.X, p.Y, size.Height, size.Width);
                            rect.Inflate(4, 4);
                            g.DrawRoundedRectangle(border, rect, 2);
                            g.FillRoundedRectangle(back, rect, 2);
                            g.DrawString(text, this.font, System.Drawing.Brushes.White, p, new StringFormat(StringFormatFlags.DirectionVertical));
                            break;
                        case SelectedBox.LeftBox:
                            // The left box mirrors the right: its left-side label at a quarter
                            // height samples column 0, its right-side label at half height samples
                            // the last column.
                            var hBoxL = LMS.HBOX is not null && LMS.HBOX.Value.Left.HasValue ? LMS.HBOX.Value.Left.Value : this.eventArgs.LeftHBOX;
                            var vBoxL = LMS.VBOX is not null && LMS.VBOX.Value.Left.HasValue ? LMS.VBOX.Value.Left.Value : this.eventArgs.LeftVBOX;
                            middle = box.Right + gripSpace - (int)(penWidth * 3);
                            var leftL = box.Left - gripSpace + (int)(penWidth * 3);
                            l = box.X;
                            b = box.Top - gripSpace + (int)(penWidth * 3);
                            value = this.CalcInterpolatedValue(this.LeftThicknessValues, hBoxL / 2 - 1, 0);
                            text = string.Format("{0:0.00}", value);
                            size = g.MeasureString(text, this.font).ToSize();
                            p = new System.Drawing.Point(l + box.Size.Width / 2 - size.Width / 2, b - size.Height / 2);
                            rect = new System.Drawing.Rectangle(p.X, p.Y, size.Width, size.Height);
                            rect.Inflate(4, 4);
                            g.DrawRoundedRectangle(border, rect, 2);
                            g.FillRoundedRectangle(back, rect, 2);
                            g.DrawString(text, this.font, System.Drawing.Brushes.White, p);

                            l = box.X;
                            b = box.Bottom + gripSpace - (int)(penWidth * 3);
                            value = this.CalcInterpolatedValue(this.LeftThicknessValues, hBoxL / 2 - 1, vBoxL - 1);
                            text = string.Format("{0:0.00}", value);
                            size = g.MeasureString(text, this.font).ToSize();
                            p = new System.Drawing.Point(l + box.Size.Width / 2 - size.Width / 2, b - size.Height / 2);
                            rect = new System.Drawing.Rectangle(p.X, p.Y, size.Width, size.Height);
                            rect.Inflate(4, 4);
                            g.DrawRoundedRectangle(border, rect, 2);
                            g.FillRoundedRectangle(back, rect, 2);
                            g.DrawString(text, this.font, System.Drawing.Brushes.White, p);

                            b = box.Y;
                            value = this.CalcInterpolatedValue(this.LeftThicknessValues, 0, vBoxL / 4 - 1);
                            text = string.Format("{0:0.00}", value);
                            size = g.MeasureString(text, this.font).ToSize();
                            p = new System.Drawing.Point(leftL - size.Height / 2, b + box.Height / 4 - size.Height / 2);
                            rect = new System.Drawing.Rectangle(p.X, p.Y, size.Height, size.Width);
                            rect.Inflate(4, 4);
                            g.DrawRoundedRectangle(border, rect, 2);
                            g.FillRoundedRectangle(back, rect, 2);
                            g.DrawString(text, this.font, System.Drawing.Brushes.White, p, new StringFormat(StringFormatFlags.DirectionVertical));

                            b = box.Y;
                            value = this.CalcInterpolatedValue(this.LeftThicknessValues, hBoxL - 1, vBoxL / 2 - 1);
                            text = string.Format("{0:0.00}", value);
                            size = g.MeasureString(text, this.font).ToSize();
                            p = new System.Drawing.Point(middle - size.Height / 2, b + box.Height / 2 - size.Height / 2);
                            rect = new System.Drawing.Rectangle(p.X, p.Y, size.Height, size.Width);
                            rect.Inflate(4, 4);
                            g.DrawRoundedRectangle(border, rect, 2);
                            g.FillRoundedRectangle(back, rect, 2);
                            g.DrawString(text, this.font, System.Drawing.Brushes.White, p, new StringFormat(StringFormatFlags.DirectionVertical));
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Same placement and opacity as the aberration maps.
        /// </summary>
        private void DrawThicknessMaps(System.Drawing.Graphics g) {
            if (this.LMS != null && this.rightThicknessMapImg != null & this.leftThicknessMapImg != null) {
                var rect = new System.Drawing.Rectangle();
                rect.X = this.boxes[0].X;
                rect.Y = this.boxes[0].Y;
                rect.Width = this.rightThicknessMapImg.Width;
                rect.Height = this.rightThicknessMapImg.Height;
                g.DrawImage(ImageTransparency.ChangeOpacity(this.rightThicknessMapImg, this.transparencyMap), rect);

                rect = new System.Drawing.Rectangle();
                rect.X = this.boxes[1].X;
                rect.Y = this.boxes[1].Y;
                rect.Width = this.leftThicknessMapImg.Width;
                rect.Height = this.leftThicknessMapImg.Height;
                g.DrawImage(ImageTransparency.ChangeOpacity(this.leftThicknessMapImg, this.transparencyMap), rect);
            }
        }
        /// <summary>
        /// Fits ThicknessImage into the control keeping its aspect ratio, centred, and draws a
        /// vertical divider through its middle.
        /// </summary>
        private void DrawThickness(System.Drawing.Graphics g) {
            if (this.ThicknessImage != null) {
                System.Drawing.Rectangle rect;
                if ((double)this.pictureBox.Width / this.pictureBox.Height < (double)this.ThicknessImage.Width / this.ThicknessImage.Height) {
                    var height = System.Convert.ToInt32(this.pictureBox.Width / ((double)this.ThicknessImage.Width / this.ThicknessImage.Height));
                    rect = new System.Drawing.Rectangle(0, (this.pictureBox.Height - height) / 2, this.pictureBox.Width, height);
                } else {
                    var width = System.Convert.ToInt32(this.pictureBox.Height / ((double)this.ThicknessImage.Height / this.ThicknessImage.Width));
                    rect = new System.Drawing.Rectangle((this.pictureBox.Width - width) / 2, 0, width, this.pictureBox.Height);
                }
                g.DrawImage(this.ThicknessImage, rect);
                using (var pen = new Pen(System.Drawing.Color.DarkGray)) {
                    pen.Width = this.penWidth;
                    g.DrawLine(pen, rect.Left + rect.Width / 2, rect.Top, rect.Left + rect.Width / 2, rect.Bottom);
                }
            }
        }
        /// <summary>
        /// Fits AreaModelImage the same way as DrawThickness, with the same centre divider.
        /// </summary>
        private void DrawAreaModel(System.Drawing.Graphics g) {
            if (this.AreaModelImage != null) {
                System.Drawing.Rectangle rect;
                if ((double)this.pictureBox.Width / this.pictureBox.Height < (double)this.AreaModelImage.Width / this.AreaModelImage.Height) {
                    var height = System.Convert.ToInt32(this.pictureBox.Width / ((double)this.AreaModelImage.Width / this.AreaModelImage.Height));
                    rect = new System.Drawing.Rectangle(0, (this.pictureBox.Height - height) / 2, this.pictureBox.Width, height);
                } else {
                    var width = System.Convert.ToInt32(this.pictureBox.Height / ((double)this.AreaModelImage.Height / this.AreaModelImage.Width));
                    rect = new System.Drawing.Rectangle((this.pictureBox.Width - width) / 2, 0, width, this.pictureBox.Height);
                }
                g.DrawImage(this.AreaModelImage, rect);
                using (var pen = new Pen(System.Drawing.Color.DarkGray)) {
                    pen.Width = this.penWidth;
                    g.DrawLine(pen, rect.Left + rect.Width / 2, rect.Top, rect.Left + rect.Width / 2, rect.Bottom);
                }
            }
        }
        /// <summary>
        /// Same placement and opacity as the other maps.
        /// </summary>
        private void DrawPowerMaps(System.Drawing.Graphics g) {
            if (this.LMS != null && this.rightPowerMapImg != null & this.leftPowerMapImg != null) {
                var rect = new System.Drawing.Rectangle();
                rect.X = this.boxes[0].X;
                rect.Y = this.boxes[0].Y;
                rect.Width = this.rightPowerMapImg.Width;
                rect.Height = this.rightPowerMapImg.Height;
                g.DrawImage(ImageTransparency.ChangeOpacity(this.rightPowerMapImg, this.transparencyMap), rect);

                rect = new System.Drawing.Rectangle();
                rect.X = this.boxes[1].X;
                rect.Y = this.boxes[1].Y;
                rect.Width = this.leftPowerMapImg.Width;
                rect.Height = this.leftPowerMapImg.Height;
                g.DrawImage(ImageTransparency.ChangeOpacity(this.leftPowerMapImg, this.transparencyMap), rect);
            }
        }
        /// <summary>
        /// The balloon shows whenever a power probe is active, including zero and negative powers.
        /// </summary>
        private void DrawPowerValue(System.Drawing.Graphics g) {
            if (this.currentPowerValue > double.MinValue) {
                var value = string.Format("{0:0.00}", this.currentPowerValue);
                using (var border = new Pen(System.Drawing.Color.Black)) {
                    using (var back = new SolidBrush(this.darkestGray)) {
                        System.Drawing.Size sizeS = g.MeasureString(value, this.font).ToSize();
                        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(this.p.X - sizeS.Width * 2, this.p.Y - sizeS.Height * 4, sizeS.Width, sizeS.Height);
                        rect.Inflate(4, 4);
                        System.Drawing.Point[] points = new System.Drawing.Point[] { this.p, new System.Drawing.Point(rect.Right, rect.Top), new System.Drawing.Point(rect.Right, rect.Bottom) };
                        g.FillPolygon(back, points);
                        g.DrawPolygon(border, points);
                        g.FillRoundedRectangle(back, rect, 2);
                        g.DrawRoundedRectangle(border, rect, 2);
                        rect.Inflate(-4, -4);
                        g.DrawString(value, this.font, System.Drawing.Brushes.White, rect.Location);
                    }
                }
            }
        }
        /// <summary>
        /// Renders a value grid into a bitmap of the given size by bilinear sampling per pixel and
        /// mapping each value to a colour index; with a threshold only values above it are painted.
        /// </summary>
        private System.Drawing.Bitmap DrawMapBitmap(System.Drawing.Color[] colors, double[,] map, System.Drawing.Size size, double min, double max, double? thereshold = null, double step = 0, bool adjustColors = false) { // min - threshold - max
            // Maps pixel index to grid index so the last pixel lands just short of the last cell:
            // 61 columns over 300 pixels gives 0.2 per pixel, so pixel 299 reads 59.8.
            var stepX = ((double)(map.GetLength(0) - 1) / size.Width);
            var stepY = ((double)(map.GetLength(1) - 1) / size.Height);

            using (var image = new System.Drawing.Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb)) {
                image.MakeTransparent();
                // Colours per unit of value for the proportional index; zero when max does not
                // exceed min, which puts every value on colour 0 unless step is positive.
                var step2 = (max - min) > 0 ? (colors.Length / (max - min)) : 0;

                for (int j = 0; j < size.Height; j++) {
                    for (int i = 0; i < size.Width; i++) {
                        var value = this.CalcInterpolatedValue(map, i * stepX, j * stepY);
                        if (thereshold.HasValue) {
                            if (value > thereshold)                // Sphe thereshold
                            {
                                int index;
                                System.Drawing.Color color;
                                // A positive step gives bands of fixed width: threshold 0.75, min
                                // 0 and step 0.5 put 1.6 in band 1.
                                if (step > 0)                      // PowerMap - threshold
                                    index = (int)((value - thereshold - min) / step);
                                else                               // ThereshodMap - threshold
                                    index = (int)((value - thereshold - min) * step2);
                                if (index < 0)
                                    index = 0;
                                else if (index > colors.Length - 1)
                                    index = colors.Length - 1;
                                color = colors[index];
                                if (adjustColors) {
                                    var r = color.R;
                                    var g = color.G;
                                    var b = color.B;
                                    // Optional alpha ramp: band 0 gets 48, band 4 gets 240, and
                                    // band 5 and above 255.
                                    var alpha = (index + 1) * 48;
                                    if (alpha > 255)
                                        alpha = 255;
                                    else if (alpha < 0)
                                        alpha = 0;
                                    color = System.Drawing.Color.FromArgb(alpha, r, g, b);
                                }
                                image.SetPixel(i, j, color);
                            }
                        } else {
                            int index;
                            // Without a threshold, min 1.0 and step 0.5 put 2.3 in band 2; the
                            // index is clamped to the colour array.
                            if (step > 0)                            // PowerMap
                                index = (int)((value - min) / step);
                            else
                                index = (int)((value - min) * step2);
                            if (index < 0)
                                index = 0;
                            else if (index > colors.Length - 1)
                                index = colors.Length - 1;
                            System.Drawing.Color color = colors[index];
                            if (adjustColors) {
                                int r = color.R;
                                int g = color.G;
                                int b = color.B;
                                int alpha = (index + 1) * 48;
                                if (alpha > 255)
                                    alpha = 255;
                                else if (alpha < 0)
                                    alpha = 0;
                                color = System.Drawing.Color.FromArgb(alpha, r, g, b);
                            }
                            image.SetPixel(i, j, color);
                        }
                    }
                }
                // The clone outlives the using block that disposes the working bitmap.
                return image.Clone() as System.Drawing.Bitmap;
            }
        }
        /// <summary>
        /// Same sampling and indexing as DrawMapBitmap; the difference is that pixels above the
        /// threshold without adjustColors get an alpha from their value.
        /// </summary>
        private System.Drawing.Bitmap DrawAberrationsMapBitmap(System.Drawing.Color[] colors, double[,] map, System.Drawing.Size size, double min, double max, double? thereshold = null, double step = 0, bool adjustColors = false) { // min - threshold - max
            var stepX = ((double)(map.GetLength(0) - 1) / size.Width);
            var stepY = ((double)(map.GetLength(1) - 1) / size.Height);

            using (var image = new System.Drawing.Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb)) {
                image.MakeTransparent();
                var step2 = (max - min) > 0 ? (colors.Length / (max - min)) : 0;

                for (int j = 0; j < size.Height; j++) {
                    for (int i = 0; i < size.Width; i++) {
                        var value = this.CalcInterpolatedValue(map, i * stepX, j * stepY);
                        if (thereshold.HasValue) {
                            if (value > thereshold)                // Sphe thereshold
                            {
                                int index;
                                System.Drawing.Color color;
                                if (step > 0)                      // PowerMap - threshold
                                    index = (int)((value - thereshold - min) / step);
                                else                               // ThereshodMap - threshold
                                    index = (int)((value - thereshold - min) * step2);
                                if (index < 0)
                                    index = 0;
                                else if (index > colors.Length - 1)
                                    index = colors.Length - 1;
                                color = colors[index];
                                if (adjustColors) {
                                    var r = color.R;
                                    var g = color.G;
                                    var b = color.B;
                                    var alpha = (index + 1) * 48;
                                    if (alpha > 255)
                                        alpha = 255;
                                    else if (alpha < 0)
                                        alpha = 0;
                                    color = System.Drawing.Color.FromArgb(alpha, r, g, b);
                                } else // aberration map
                                  {
                                    // Alpha by value: 0.5 to 1 gives 64, 1 to 1.5 gives 128, 1.5
                                    // to 1.75 gives 192 because 1.25 to 1.5 is taken by the test
                                    // before, 1.75 and above 255, anything else 0.
                                    var alpha = 0;
                                    if (value >= 0.5 && value < 1.0)
                                        alpha = EYES_ALPHA;
                                    else if (value >= 1.0 && value < 1.5)
                                        alpha = GRIPS_ALPHA;
                                    else if (value >= 1.25 && value < 1.75)
                                        alpha = 192;
                                    else if (value >= 1.75)
                                        alpha = 255;

                                    color = System.Drawing.Color.FromArgb(alpha, color.R, color.G, color.B);
                                }
                                image.SetPixel(i, j, color);
                            }
                        } else {
                            int index;
                            if (step > 0)                            // PowerMap
                                index = (int)((value - min) / step);
                            else
                                index = (int)((value - min) * step2);
                            if (index < 0)
                                index = 0;
                            else if (index > colors.Length - 1)
                                index = colors.Length - 1;
                            System.Drawing.Color color = colors[index];
                            if (adjustColors) {
                                int r = color.R;
                                int g = color.G;
                                int b = color.B;
                                int alpha = (index + 1) * 48;
                                if (alpha > 255)
                                    alpha = 255;
                                else if (alpha < 0)
                                    alpha = 0;
                                color = System.Drawing.Color.FromArgb(alpha, r, g, b);
                            }
                            image.SetPixel(i, j, color);
                        }
                    }
                }
                return image.Clone() as System.Drawing.Bitmap;
            }
        }
        /// <summary>
        /// Draws the mask stretched over the map and then makes pure black transparent; the given
        /// bitmap is changed and returned. Without a mask it is returned untouched.
        /// </summary>
        private System.Drawing.Bitmap DrawMask(System.Drawing.Bitmap image, System.Drawing.Bitmap mask = null) {
            if (mask != null) {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image)) {
                    graphics.DrawImage(mask, new System.Drawing.Rectangle(0, 0, image.Width, image.Height), new System.Drawing.Rectangle(0, 0, mask.Width, mask.Height), GraphicsUnit.Pixel);
                }
                image.MakeTransparent(System.Drawing.Color.Black);
            }
            return image;
        }

        /// <summary>
        /// Draws lens reference marks from LMS data around each eye when LMS is set and its STATUS
        /// is 0: a dotted circle above the pupil, a small cross at it, and a smaller dotted circle
        /// and a dot placed by further LMS values.
        /// </summary>
        private void DrawLensMarks(System.Drawing.Graphics g) {
            if (this.LMS is not null) {
                if (this.LMS.STATUS == 0) {
                    using (var brush = new SolidBrush(this.ChangeDrawingAlpha(this.ColorEye))) {
                        using (var pen = new Pen(this.ChangeDrawingAlpha(this.ColorEye))) {
                            using (var boldPen = new Pen(this.ChangeDrawingAlpha(this.ColorEye))) {
                                pen.Width = this.penWidth;
                                boldPen.Width = this.penWidth;
                                boldPen.DashStyle = DashStyle.Dot;
                                double? diaDis = null, varDis = null, diaNear = null, varNear = null;
                                for (var j = 0; j < this.eyes.Length; j++) {
                                    var eye = this.eyes[j];
                                    // The marks move outward by the same CompConv offset as the
                                    // eye strips in DrawMapsBkImage, so they stay on the moved
                                    // pupils.
                                    int shiftX = Convert.ToInt32(this.CalcPix(this.CompConv / 1.01) * this.scale) * (j == 0 ? -1 : 1);
                                    int centerX = eye.X + eye.Width / 2 + shiftX;
                                    int centerY = eye.Y + eye.Height / 2;
                                    int r, lo, up, dy, dx;
                                    switch ((SelectedEye)j) {
                                        case SelectedEye.RightEye:
                                            diaDis = this.LMS.ERDRUP is not null ? this.LMS.ERDRUP.Value.Right : null;
                                            varDis = this.LMS.ERNRUP is not null ? this.LMS.ERNRUP.Value.Right : null;
                                            // Only the right eye's value is negated before it is
                                            // subtracted from centerX below.
                                            diaNear = this.LMS.ERNRIN is not null ? -this.LMS.ERNRIN.Value.Right : null;
                                            varNear = this.LMS.ERSGUP is not null ? this.LMS.ERSGUP.Value.Right : null;
                                            break;
                                        case SelectedEye.LeftEye:
                                            diaDis = this.LMS.ERDRUP is not null ? this.LMS.ERDRUP.Value.Left : null;
                                            varDis = this.LMS.ERNRUP is not null ? this.LMS.ERNRUP.Value.Left : null;
                                            diaNear = this.LMS.ERNRIN is not null ? this.LMS.ERNRIN.Value.Left : null;
                                            varNear = this.LMS.ERSGUP is not null ? this.LMS.ERSGUP.Value.Left : null;
                                            break;
                                    }
                                    // LMS millimetres become display pixels; a missing value
                                    // counts as 0.
                                    r = Convert.ToInt32(this.CalcPix(diaDis ?? 0) * this.scale);
                                    lo = Convert.ToInt32(this.CalcPix(varNear ?? 0) * this.scale);
                                    up = Convert.ToInt32(this.CalcPix(diaNear ?? 0) * this.scale);
                                    dx = Convert.ToInt32(this.CalcPix(varDis ?? 0) * this.scale);
                                    dy = centerY + lo;

                                    // The large circle of diameter r sits with its bottom at the
                                    // pupil centre.
                                    g.DrawEllipse(boldPen, centerX - r / 2, centerY - r, r, r);
                                    g.DrawLine(pen, centerX - 4, centerY, centerX + 4, centerY);
                                    g.DrawLine(pen, centerX, centerY - 4, centerX, centerY + 4);
                                    // The small circle, of diameter r / 2, is centred at (centerX
                                    // - up, dy - dx), and the dot marks (centerX, dy).
                                    g.DrawEllipse(boldPen, centerX - up - r / 4, dy - dx - r / 4, r / 2, r / 2);
                                    g.FillEllipse(brush, centerX - 2, dy - 2, 4, 4);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws text centred at the top of the control on a grey box, with a black copy offset 2
        /// pixels under the white text.
        /// </summary>
        private void WriteMapTitle(System.Drawing.Graphics g, string text) {
            if (!string.IsNullOrEmpty(text)) {
                // A new 22 pt font is created on every call and disposed at its end.
                System.Drawing.Font font = new System.Drawing.Font(FontFamily.GenericSansSerif, 22);
                System.Drawing.Size size = g.MeasureString(text, font).ToSize();
                System.Drawing.Point p = new System.Drawing.Point((this.pictureBox.Width - size.Width) / 2, size.Height / 2);
                System.Drawing.Rectangle r = new System.Drawing.Rectangle(p.X, p.Y, size.Width, size.Height);

                r.Inflate(5, 5);

                g.FillRectangle(System.Drawing.Brushes.Gray, r);
                g.DrawRectangle(System.Drawing.Pens.Black, r);

                using (var brush = new SolidBrush(System.Drawing.Color.Black)) {
                    g.DrawString(text, font, brush, p.X + 2, p.Y + 2);
                }
                using (var brush = new SolidBrush(System.Drawing.Color.White)) {
                    g.DrawString(text, font, brush, p);
                }
                font.Dispose();
            }
        }

        /// <summary>
        /// Overlays FrameTraceImage on the right box area at 40 percent opacity.
        /// </summary>
        private void DrawFrameTrace(System.Drawing.Graphics g) {
            if (this.FrameTraceImage != null) {
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(this.boxes[0].X, this.boxes[0].Y, this.FrameTraceImage.Width, this.FrameTraceImage.Height);
                g.DrawImage(ImageTransparency.ChangeOpacity(this.FrameTraceImage, .4F), rect);
            }
        }

        /// <summary>
        /// Builds the layout from millimetre fields: boxes either side of the picture centre, eyes
        /// at their IPD from the box midline and their SEGHT above the box bottoms, then all grips;
        /// scale and shiftY must already come from the background fit.
        /// </summary>
        private void Initialize() {
            var half = this.pictureBox.Width / 2;
            this.font = new System.Drawing.Font(FontFamily.GenericSansSerif, FONT_SIZE);
            // Each millimetre value becomes display pixels through CalcPix and scale: 7 mm with 10
            // source pixels per mm and scale 0.5 gives 35 pixels.
            var rpx = Convert.ToInt32(this.CalcPix(this.rightHBOXPos) * this.scale);
            var lpx = Convert.ToInt32(this.CalcPix(this.leftHBOXPos) * this.scale);
            var rpy = Convert.ToInt32(this.CalcPix(this.rightVBOXPos) * this.scale);
            var lpy = Convert.ToInt32(this.CalcPix(this.leftVBOXPos) * this.scale);
            var ripd = Convert.ToInt32(this.CalcPix(this.rightIPD) * this.scale);
            var lipd = Convert.ToInt32(this.CalcPix(this.leftIPD) * this.scale);
            // Box widths exclude FED_BIAS, the counterpart of DrawQuotes adding it.
            var hRbox = Convert.ToInt32(this.CalcPix(this.rightHBOX - FED_BIAS) * this.scale);
            var hLbox = Convert.ToInt32(this.CalcPix(this.leftHBOX - FED_BIAS) * this.scale);
            var vRbox = Convert.ToInt32(this.CalcPix(this.rightVBOX) * this.scale);
            var vLbox = Convert.ToInt32(this.CalcPix(this.leftVBOX) * this.scale);
            var rs = Convert.ToInt32(this.CalcPix(this.rightSEGHT) * this.scale);
            var ls = Convert.ToInt32(this.CalcPix(this.leftSEGHT) * this.scale);

            // The right box ends rightHBOXPos left of the centre and the left box starts
            // leftHBOXPos right of it; both tops are offset by shiftY.
            this.boxes[0] = new System.Drawing.Rectangle(half - hRbox - rpx, this.shiftY + rpy, hRbox, vRbox);
            this.boxes[1] = new System.Drawing.Rectangle(half + lpx, this.shiftY + lpy, hLbox, vLbox);

            var mid = (this.boxes[0].Right + this.boxes[1].X) / 2;
            // Eye centres lie IPD from the midline between the boxes and SEGHT above the box
            // bottom; rpy + vRbox + shiftY is the right box bottom.
            this.eyes[0] = new System.Drawing.Rectangle(mid - ripd - this.eyeSize / 2, rpy + vRbox + this.shiftY - rs - this.eyeSize / 2, this.eyeSize, this.eyeSize);
            this.eyes[1] = new System.Drawing.Rectangle(mid + lipd - this.eyeSize / 2, lpy + vLbox + this.shiftY - ls - this.eyeSize / 2, this.eyeSize, this.eyeSize);

            // Grips follow the boxes, so they are built after them; BuildFEDGrips also consumes a
            // pending Fed.
            BuildGrips();
            BuildFEDGrips();
            BuildAngleGrips();
            // Detection crops pictureBox.Image with display coordinates, so the background must
            // already be fitted; it runs once per instance.
            if (this.AutoDetectPupils && !this.pupilsDetected) {
                this.pupilsDetected = true;
                this.DetectPupilsPosition();
            }
        }

        /// <summary>
        /// Turns a moved grip into the box edge it controls; grips are offset by half their size,
        /// so the edge follows the grip's centre line.
        /// </summary>
        private void CalcBoxes() {
            if (this.lockResize) {
                switch (this.selectedGrip) {
                    case SelectedGrip.RightUp:
                        // A locked top change moves the left box by the same amount and gives it
                        // the right box's height, converted to millimetres and back.
                        var bottom = this.boxes[0].Bottom;
                        var up = this.boxGrips[0].Y + this.gripSize / 2;
                        var diff = up - this.boxes[0].Y;
                        this.boxes[0].Y = up;
                        this.boxes[0].Height = bottom - up;
                        double vRbox = ConvertToMM(boxes[0].Height / scale);
                        var vLbox = Convert.ToInt32(this.CalcPix(vRbox) * scale);
                        boxes[1].Y += diff;
                        boxes[1].Height = vLbox;
                        BuildGrips();
                        break;
                    case SelectedGrip.RightDown:
                        var top = this.boxes[0].Top;
                        var down = this.boxGrips[1].Bottom - gripSize / 2;
                        boxes[0].Height = down - top;
                        double vRbox2 = ConvertToMM(boxes[0].Height / scale);
                        var vLbox2 = Convert.ToInt32(this.CalcPix(vRbox2) * scale);
                        boxes[1].Height = vLbox2;
                        BuildGrips();
                        break;
                    // RightBottomLeft under the lock copies only the width; the left box keeps its
                    // X.
                    case SelectedGrip.RightBottomLeft:
                        var right = this.boxes[0].Right;
                        var left = this.boxGrips[2].X + gripSize / 2;
                        boxes[0].X = left;
                        boxes[0].Width = right - left;
                        boxes[1].Width = boxes[0].Width;
                        BuildGrips();
                        break;
                    case SelectedGrip.RightBottomRight:
                        var leftR = this.boxes[0].Left;
                        var rightR = this.boxGrips[3].X + gripSize / 2;
                        // Moving the right box's right edge shifts the left box by the same
                        // amount, keeping the gap, and copies the width.
                        var diff2 = rightR - this.boxes[0].Right;
                        boxes[0].Width = rightR - leftR;
                        boxes[1].X += diff2;
                        boxes[1].Width = boxes[0].Width;
                        BuildGrips();
                        break;
                }
            } else {
                switch (this.selectedGrip) {
                    case SelectedGrip.RightUp:
                        var bottom = this.boxes[0].Bottom;
                        var up = this.boxGrips[0].Y + gripSize / 2;
                        this.boxes[0].Y = up;
                        this.boxes[0].Height = bottom - up;
                        BuildGrips();
                        break;
                    case SelectedGrip.RightDown:
                        var top = this.boxes[0].Top;
                        var down = this.boxGrips[1].Bottom - gripSize / 2;
                        this.boxes[0].Height = down - top;
                        BuildGrips();
                        break;
                    case SelectedGrip.RightBottomLeft:
                        var right = this.boxes[0].Right;
                        var left = this.boxGrips[2].X + gripSize / 2;
                        this.boxes[0].X = left;
                        this.boxes[0].Width = right - left;
                        BuildGrips();
                        break;
                    case SelectedGrip.RightBottomRight:
                        var leftR = this.boxes[0].Left;
                        var rightR = this.boxGrips[3].X + gripSize / 2;
                        this.boxes[0].Width = rightR - leftR;
                        BuildGrips();
                        break;
                    case SelectedGrip.LeftUp:
                        var bottomL = this.boxes[1].Bottom;
                        var upL = this.boxGrips[4].Y + gripSize / 2;
                        this.boxes[1].Y = upL;
                        this.boxes[1].Height = bottomL - upL;
                        BuildGrips();
                        break;
                    case SelectedGrip.LeftDown:
                        var topL = this.boxes[1].Top;
                        var downL = this.boxGrips[5].Bottom - gripSize / 2;
                        this.boxes[1].Height = downL - topL;
                        BuildGrips();
                        break;
                    case SelectedGrip.LeftBottomLeft:
                        var rightL = this.boxes[1].Right;
                        var leftL = this.boxGrips[6].X + gripSize / 2;
                        boxes[1].X = leftL;
                        boxes[1].Width = rightL - leftL;
                        BuildGrips();
                        break;
                    case SelectedGrip.LeftBottomRight:
                        var leftLR = this.boxes[1].Left;
                        var rightLR = this.boxGrips[7].X + gripSize / 2;
                        this.boxes[1].Width = rightLR - leftLR;
                        BuildGrips();
                        break;
                }
            }
        }
        /// <summary>
        /// Places the eight grips around the boxes' outer sides, each gripSize square and gripSpace
        /// away; called after any box change so hit tests follow.
        /// </summary>
        private void BuildGrips() {
            this.boxGrips[0] = new System.Drawing.Rectangle(this.boxes[0].X - this.gripSpace - this.gripSize, this.boxes[0].Y - this.gripSize / 2, this.gripSize, this.gripSize);
            this.boxGrips[1] = new System.Drawing.Rectangle(this.boxes[0].X - this.gripSpace - this.gripSize, this.boxes[0].Bottom - this.gripSize / 2, this.gripSize, this.gripSize);
            this.boxGrips[2] = new System.Drawing.Rectangle(this.boxes[0].X - this.gripSize / 2, this.boxes[0].Bottom + this.gripSpace, this.gripSize, this.gripSize);
            this.boxGrips[3] = new System.Drawing.Rectangle(this.boxes[0].Right - this.gripSize / 2, this.boxes[0].Bottom + this.gripSpace, this.gripSize, this.gripSize);

            this.boxGrips[4] = new System.Drawing.Rectangle(this.boxes[1].Right + this.gripSpace, this.boxes[1].Y - this.gripSize / 2, this.gripSize, this.gripSize);
            this.boxGrips[5] = new System.Drawing.Rectangle(this.boxes[1].Right + this.gripSpace, this.boxes[1].Bottom - this.gripSize / 2, this.gripSize, this.gripSize);
            this.boxGrips[6] = new System.Drawing.Rectangle(this.boxes[1].X - this.gripSize / 2, this.boxes[1].Bottom + this.gripSpace, this.gripSize, this.gripSize);
            this.boxGrips[7] = new System.Drawing.Rectangle(this.boxes[1].Right - this.gripSize / 2, this.boxes[1].Bottom + this.gripSpace, this.gripSize, this.gripSize);
        }
        /// <summary>
        /// Places the four FED grips from, in order of priority, a pending Fed, the saved FED
        /// positions, or defaults near the corners of the box diagonals.
        /// </summary>
        private void BuildFEDGrips() {
            int boxShift = Convert.ToInt32(this.CalcPix(FED_BIAS));
            int fedShift = Convert.ToInt32(this.CalcPix(2));

            // A set Fed places the right pair symmetric about the box centre along its angle,
            // Value1 toward the upper grip and Value2 toward the lowest, then is cleared so it
            // applies once.
            if (this.Fed != null) {
                var centerX = this.boxes[0].Left + this.boxes[0].Width / 2;
                var centerY = this.boxes[0].Top + this.boxes[0].Height / 2;
                var rad = MathUtility.DegreeToRadian(this.Fed.Value.Angle);
                var x1 = Convert.ToInt32(this.CalcPix((Fed.Value.Value1 * Math.Cos(rad))) * this.scale);
                var y1 = Convert.ToInt32(this.CalcPix((Fed.Value.Value1 * Math.Sin(rad))) * this.scale);
                var x2 = Convert.ToInt32(this.CalcPix((Fed.Value.Value2 * Math.Cos(rad))) * this.scale);
                var y2 = Convert.ToInt32(this.CalcPix((Fed.Value.Value2 * Math.Sin(rad))) * this.scale);

                // Each non-zero component is pulled toward the centre by fedShift; a zero
                // component becomes +fedShift.
                if (x1 > 0)
                    x1 -= fedShift;
                else
                    x1 += fedShift;
                if (y1 > 0)
                    y1 -= fedShift;
                else
                    y1 += fedShift;
                if (x2 > 0)
                    x2 -= fedShift;
                else
                    x2 += fedShift;
                if (y2 > 0)
                    y2 -= fedShift;
                else
                    y2 += fedShift;

                // Screen Y grows downward, so the upper grip subtracts y1 and the lowest adds y2.
                this.feds[1] = new System.Drawing.Rectangle(centerX + x1 - this.gripSize / 2, centerY - y1 - this.gripSize / 2, this.gripSize, this.gripSize);
                this.feds[0] = new System.Drawing.Rectangle(centerX - x2 - this.gripSize / 2, centerY + y2 - this.gripSize / 2, this.gripSize, this.gripSize);

                this.Fed = null;
            } else {
                if (this.RightFEDPos != null) {
                    // Saved offsets are measured from the box's left and bottom for the lowest
                    // grip and from its right and top for the upper one, matching DrawFEDs.
                    var x = Convert.ToInt32(this.CalcPix(this.RightFEDPos.LowestX) * this.scale);
                    var y = Convert.ToInt32(this.CalcPix(this.RightFEDPos.LowestY) * this.scale);
                    this.feds[0] = new System.Drawing.Rectangle(this.boxes[0].Left + x - this.gripSize / 2, this.boxes[0].Bottom - y - this.gripSize / 2, this.gripSize, this.gripSize);
                    x = Convert.ToInt32(this.CalcPix(this.RightFEDPos.UpperX) * this.scale);
                    y = Convert.ToInt32(this.CalcPix(this.RightFEDPos.UpperY * this.scale));
                    this.feds[1] = new System.Drawing.Rectangle(this.boxes[0].Right - x - this.gripSize / 2, this.boxes[0].Top + y - this.gripSize / 2, this.gripSize, this.gripSize);
                } else {
                    // Defaults put the lowest grip near the bottom-left corner and the upper grip
                    // near the top-right corner, inset by FED_BIAS sideways and fedShift
                    // vertically.
                    this.feds[0] = new System.Drawing.Rectangle(this.boxes[0].Left - this.gripSize / 2 + boxShift, this.boxes[0].Bottom - this.gripSize / 2 - fedShift, this.gripSize, this.gripSize);
                    this.feds[1] = new System.Drawing.Rectangle(this.boxes[0].Right - this.gripSize / 2 - boxShift, this.boxes[0].Top - this.gripSize / 2 + fedShift, this.gripSize, this.gripSize);
                }

                if (this.LeftFEDPos != null) {
                    var x = Convert.ToInt32(this.CalcPix(this.LeftFEDPos.UpperX) * this.scale);
                    var y = Convert.ToInt32(this.CalcPix(this.LeftFEDPos.UpperY * this.scale));
                    this.feds[3] = new System.Drawing.Rectangle(this.boxes[1].Left + x - this.gripSize / 2, this.boxes[1].Top + y - this.gripSize / 2, this.gripSize, this.gripSize);
                    x = Convert.ToInt32(this.CalcPix(this.LeftFEDPos.LowestX) * this.scale);
                    y = Convert.ToInt32(this.CalcPix(this.LeftFEDPos.LowestY * this.scale));
                    this.feds[2] = new System.Drawing.Rectangle(this.boxes[1].Right + x - this.gripSize / 2, this.boxes[1].Bottom - y - this.gripSize / 2, this.gripSize, this.gripSize);
                } else {
                    // Left defaults mirror the right: the upper grip near the top-left, the lowest
                    // near the bottom-right.
                    this.feds[3] = new System.Drawing.Rectangle(this.boxes[1].Left - this.gripSize / 2 + boxShift, this.boxes[1].Top - this.gripSize / 2 + fedShift, this.gripSize, this.gripSize);
                    this.feds[2] = new System.Drawing.Rectangle(this.boxes[1].Right - this.gripSize / 2 - boxShift, this.boxes[1].Bottom - this.gripSize / 2 - fedShift, this.gripSize, this.gripSize);
                }
            }
        }
        /// <summary>
        /// Builds the four line grips for the angle modes from the picture size and current angles;
        /// other modes leave lineGrips unchanged.
        /// </summary>
        private void BuildAngleGrips() {
            System.Drawing.Point o, a, b, c;
            switch (this.selectionMode) {
                case SelMode.ZTilt:
                    var barLength = Convert.ToInt32(this.CalcPix(this.ZTiltBarLength) * this.scale);
                    var left = (this.pictureBox.Width - barLength) / 2;
                    var right = left + barLength;
                    var pictureHalfWidth = this.pictureBox.Width / 2;
                    var pictureHalfHeight = this.pictureBox.Height / 2;
                    // The Angle grip sits at the bar's right end, raised by tan(ztilt) times half
                    // the bar length: 800 wide with a 400 pixel bar and 10 degrees gives 300 - 35
                    // = 265.
                    var barDelta = Math.Tan(MathUtility.DegreeToRadian(this.ztilt)) * (pictureHalfWidth - right);
                    // The offset is dropped if it would put the grip below the control.
                    if (pictureHalfHeight - barDelta > this.pictureBox.Height)
                        barDelta = 0;
                    o = new System.Drawing.Point(left, pictureHalfHeight);
                    a = new System.Drawing.Point(right, pictureHalfHeight);
                    b = new System.Drawing.Point(pictureHalfWidth, pictureHalfHeight);
                    c = new System.Drawing.Point(right, pictureHalfHeight + (int)barDelta);
                    this.lineGrips[2] = new System.Drawing.Rectangle(o.X - this.gripSize / 2, o.Y - this.gripSize / 2, this.gripSize, this.gripSize);
                    this.lineGrips[3] = new System.Drawing.Rectangle(a.X - this.gripSize / 2, a.Y - this.gripSize / 2, this.gripSize, this.gripSize);
                    this.lineGrips[1] = new System.Drawing.Rectangle(b.X - this.gripSize / 2, b.Y - this.gripSize / 2, this.gripSize, this.gripSize);
                    this.lineGrips[0] = new System.Drawing.Rectangle(c.X - this.gripSize / 2, c.Y - this.gripSize / 2, this.gripSize, this.gripSize);
                    break;
                case SelMode.Panto:
                    // The Panto bar spans PantoBarLength at about a sixth of the height from the
                    // top, with Center in its middle; the Angle grip starts lower at the
                    // horizontal centre.
                    var lineLength = Convert.ToInt32(this.CalcPix(this.PantoBarLength) * this.scale);
                    var lineTopDelta = (this.pictureBox.Height - this.pictureBox.Height / 3 * 2) / 2;
                    var lineTop = lineTopDelta;
                    var halfLineLength = this.pictureBox.Height / 2;
                    var halfW = this.pictureBox.Width / 2;
                    var halfH = this.pictureBox.Height / 2;

                    o = new System.Drawing.Point(halfW - lineLength / 2, lineTop);
                    a = new System.Drawing.Point(halfW + lineLength / 2, lineTop);
                    b = new System.Drawing.Point(o.X - (o.X - a.X) / 2, lineTop);
                    c = new System.Drawing.Point(halfW, halfH);
                    // Because b.X is the centre, the multiplier is the bar length plus a grip:
                    // height 600, a 160 pixel bar and TiltAngle 10 put the grip top at 300 -
                    // round(sin 10° * 200) - 20 = 245.
                    var len = halfLineLength - Convert.ToInt32(Math.Cos(MathUtility.DegreeToRadian(90 - this.TiltAngle)) * (halfW + lineLength - b.X + this.gripSize)) - this.gripSize / 2;
                    this.lineGrips[2] = new System.Drawing.Rectangle(o.X - this.gripSize / 2, o.Y - this.gripSize / 2, this.gripSize, this.gripSize);
                    this.lineGrips[3] = new System.Drawing.Rectangle(a.X - this.gripSize / 2, a.Y - this.gripSize / 2, this.gripSize, this.gripSize);
                    this.lineGrips[1] = new System.Drawing.Rectangle(b.X - this.gripSize / 2, b.Y - this.gripSize / 2, this.gripSize, this.gripSize);
                    this.lineGrips[0] = new System.Drawing.Rectangle(c.X - this.gripSize / 2, len, this.gripSize, this.gripSize);
                    break;
            }
        }

        /// <summary>
        /// Box diagonal in millimetres with the same corrections as the FED check: 50 by 30 mm at
        /// zero angles gives about 57.7 after the 1.01 divisors.
        /// </summary>
        private double CalcBoxDiagonal(SelectedBox box) {
            double x = ConvertToMM((boxes[(int)box].Right - boxes[(int)box].Left) / scale) / (Cos(Math.PI * ztilt / 180) * COMP_ZTILT);
            double y = ConvertToMM((boxes[(int)box].Bottom - boxes[(int)box].Top) / scale) / (Cos(Math.PI * panto / 180) * COMP_PANTO);
            return Sqrt(Pow(x, 2) + Pow(y, 2));
        }

        /// <summary>
        /// Returns a new array of map * PowerMapComp + comp; the input array is left unchanged.
        /// </summary>
        private double[,] CompPowerMap(double[,] map, double comp) {
            int dimX = map.GetLength(0);
            int dimY = map.GetLength(1);
            double[,] modMap = new double[dimX, dimY];

            for (int j = 0; j < dimY; j++)
                for (int i = 0; i < dimX; i++)
                    modMap[i, j] = map[i, j] * PowerMapComp + comp;

            return modMap;
        }
        /// <summary>
        /// Returns a new array scaled by comp; the input array is left unchanged.
        /// </summary>
        private double[,] CompAberrationsMap(double[,] map, double comp) {
            int dimX = map.GetLength(0);
            int dimY = map.GetLength(1);
            double[,] modMap = new double[dimX, dimY];

            for (int j = 0; j < dimY; j++)
                for (int i = 0; i < dimX; i++)
                    modMap[i, j] = map[i, j] * comp;

            return modMap;
        }

        /// <summary>
        /// Replaces the colour's alpha with DrawingTransparence percent of 255, by integer
        /// division: 100 gives 255, 50 gives 127.
        /// </summary>
        private System.Drawing.Color ChangeDrawingAlpha(int color) {
            return System.Drawing.Color.FromArgb(this.DrawingTransparence * 255 / 100, System.Drawing.Color.FromArgb(color));
        }
        private System.Drawing.Color ChangeDrawingAlpha(System.Drawing.Color color) {
            return System.Drawing.Color.FromArgb(this.DrawingTransparence * 255 / 100, color);
        }
        /// <summary>
        /// Crops each eye's search window from the displayed background and moves the eye mark onto
        /// the PupilDetector result; shows a wait cursor on the parent meanwhile.
        /// </summary>
        private void DetectPupilsPosition() {
            this.pictureBox.Parent.Cursor = Cursors.WaitCursor;
            var left = Convert.ToInt32(this.CalcPix(PUPIL_LEFT_LIMIT) * this.scale);
            var right = Convert.ToInt32(this.CalcPix(PUPIL_RIGHT_LIMIT) * this.scale);
            var up = Convert.ToInt32(this.CalcPix(PUPIL_UPPER_LIMIT) * this.scale);
            var bottom = Convert.ToInt32(this.CalcPix(PUPIL_BOTTOM_LIMIT) * this.scale);
            var half = this.pictureBox.Width / 2;
            for (int i = 0; i < this.eyes.Length; i++) {
                var l = 0;
                switch ((SelectedEye)i) {
                    case SelectedEye.RightEye:
                        l = half - Convert.ToInt32(this.CalcPix(PUPIL_LEFT_LIMIT) * this.scale);
                        break;
                    case SelectedEye.LeftEye:
                        l = half + Convert.ToInt32(this.CalcPix(PUPIL_RIGHT_LIMIT) * this.scale);
                        break;
                }

                // The window is 30.59 mm wide and 14.14 mm tall in display pixels, starting 15.86
                // mm below shiftY.
                var rect = new System.Drawing.Rectangle(l, this.shiftY + up, left - right, bottom - up);
                var rectNew = new System.Drawing.Rectangle(0, 0, rect.Width, rect.Height);

                using (var bitmap = new System.Drawing.Bitmap(rect.Width, rect.Height, PixelFormat.Format24bppRgb)) {
                    bitmap.MakeTransparent();
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                        graphics.DrawImage(this.pictureBox.Image, rectNew, rect, GraphicsUnit.Pixel);
                    }

                    PupilDetector detector = new PupilDetector(bitmap);
                    // A result is accepted only with both coordinates positive; otherwise the eye
                    // keeps its Initialize position.
                    if (detector.Position.X > 0 && detector.Position.Y > 0) {
                        this.eyes[i].X = detector.Position.X + rect.X - this.eyes[i].Width / 2;
                        this.eyes[i].Y = detector.Position.Y + rect.Y - this.eyes[i].Height / 2;
                    }
                }
            }
            this.pictureBox.Parent.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Out-of-range indexes and a null map read as 0, which lets interpolation reach the last
        /// row and column.
        /// </summary>
        private double GetMapValue(double[,] map, int i, int j) =>
            map is not null && i >= 0 && i < map.GetLength(0) && j >= 0 && j < map.GetLength(1) ? map[i, j] : 0;
        /// <summary>
        /// Bilinear interpolation: x 1.25 and y 0.5 blend map[1, j] and map[2, j] with weights 0.75
        /// and 0.25, then rows j 0 and 1 half and half. Past the last cell the neighbours read as 0
        /// and pull the value toward zero.
        /// </summary>
        private double CalcInterpolatedValue(double[,] map, double x, double y) {
            var i = (int)x;
            var j = (int)y;
            var x1 = x - i;
            var y1 = y - j;
            var f1 = (1 - x1) * GetMapValue(map, i + 0, j + 0) + x1 * GetMapValue(map, i + 1, j + 0);
            var f2 = (1 - x1) * GetMapValue(map, i + 0, j + 1) + x1 * GetMapValue(map, i + 1, j + 1);
            return (1 - y1) * f1 + y1 * f2;
        }

        /// <summary>
        /// Source pixels to millimetres using the mean scale of the top and bottom marker pairs:
        /// spans of 1600 and 1580 pixels for 160 mm give 0.1 and 0.1013, so 100 pixels become 10.06
        /// mm.
        /// </summary>
        private double ConvertToMM(double value) {
            double planFactorH = this.MarkerDistHorz / Math.Sqrt(Math.Pow(this.markers[0].X - this.markers[1].X, 2) + Math.Pow(this.markers[0].Y - this.markers[1].Y, 2));
            double planFactorB = this.MarkerDistHorz / Math.Sqrt(Math.Pow(this.markers[2].X - this.markers[3].X, 2) + Math.Pow(this.markers[2].Y - this.markers[3].Y, 2));
            return value * (planFactorB + planFactorH) / 2;
        }
        /// <summary>
        /// Millimetres to source pixels using the marker area width: a 1600 pixel area for 160 mm
        /// gives 10 pixels per millimetre.
        /// </summary>
        private double CalcPix(double value) {
            return value * this.area.Width / this.MarkerDistHorz;
        }
        /// <summary>
        /// Raw half IPD to compensated: (31 + 1.5) * 1.01 = 32.825.
        /// </summary>
        private double CalcConvergenceFactor(double value) {
            return (value + this.CompConv) * 1.01;
        }
        /// <summary>
        /// Inverse of CalcConvergenceFactor: 32.825 / 1.01 - 1.5 = 31.
        /// </summary>
        private double CalcDeconvergenceFactor(double value) {
            return value / 1.01 - this.CompConv;
        }
        #endregion
    }
}
