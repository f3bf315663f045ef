/*
 * Holds the state and two entry points of a measurement window. The first constructor opens an
 * existing job by customer GUID, name and job number and calls LoadFromCloud. The second takes
 * four marker points, an image, a misalignment and optional tilt images for a new measurement, and
 * numbers it one past the job number a Job instance reports. The flags fromDatabase, saved and
 * newMeasurement record which constructor ran. Both constructors size the form to the primary
 * screen's working area and use 56×56 toolbar items when the form is under 1440 pixels wide.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using Zen.Barcode;

using CoreLib;
using CoreLib.Controls;
using CoreLib.Measurement;
using CoreLib.VCA;
using CoreLib.Types;

using System.Collections.Concurrent;
using System.Media;

namespace RalroNo
{
	public partial class MeasureForm : Form
	{
		private const double NO_SYMMETRY_FACTOR = 1;

		private CoreLib.Measurement.Measure measure;
		private Bitmap image;
		private Bitmap measureImage;
		private Bitmap pantoImage;
		private Bitmap ztiltImage;
		private RxForm rxForm;
		private int jobNum;
		private long uniqueMeasureID;
		/// <summary>
		/// Set only by the second constructor, from a non-nullable double. A null here therefore
		/// means the form was built by the first constructor.
		/// </summary>
		private readonly double? misalignment;
		private LMSReader lms;
		private BrandingDataSource bds;
		private int custID;
		private string custName;
		private string custGUID;
		/// <summary>
		/// Readonly and set to true only in the first constructor, so it is fixed for the form's
		/// lifetime.
		/// </summary>
		private readonly bool fromDatabase;
		/// <summary>
		/// Starts false and is set to true only by the second constructor, so it and fromDatabase
		/// are never both true.
		/// </summary>
		private bool newMeasurement;
		private bool saved;
		private bool changed;
		private string shapeName;
		private string shapeFileName;
		private string traceData;

		/// <summary>
		/// Default marker positions are four corners of one rectangle: x is 545 or 1375 and y is
		/// 398 or 682. The first constructor keeps these defaults, while the second replaces the
		/// whole array with the caller's points.
		/// </summary>
		private Point[] markers = { new Point(545, 398), new Point(1375, 398), new Point(545, 682), new Point(1375, 682) };

		private ImageTag imageTag;
		private ImageTag pantoImageTag;
		private ImageTag ztiltImageTag;

		private double? rightHBOX;
		private double? leftHBOX;
		private double? rightVBOX;
		private double? leftVBOX;
		private double? rightHBOXPos;
		private double? leftHBOXPos;
		private double? rightVBOXPos;
		private double? leftVBOXPos;
		private double? rightSEGHT;
		private double? leftSEGHT;
		private double? rightSEGHTc;
		private double? leftSEGHTc;
		private double? rightIPD;
		private double? leftIPD;
		private double? dbl;
		private double? bvd;
		private double? rvd;
		private double? ztilt;
		private double? panto;

		private FEDPosition rightFEDPos;
		private FEDPosition leftFEDPos;

		private string lnam;
		private string ldnam;
		private string customLCAT;
		private string customLNAM;

		private string ldid;
		private MaterialData material;
		private int? atyp;
		private int? ftyp;

		private SideData<double?>? crib;
		private SideData<double?>? sph;
		private SideData<double?>? cyl;
		private SideData<int?>? ax;
		private SideData<double?>? add;
		private SideData<double?>? prvm;
		private SideData<int?>? prva;
		private SideData<double?>? mbase;
		private SideData<int?>? _ltlvl;
		private SideData<int?>? _ltdia;
		private SideData<bool?>? _ltframe;
		private SideData<int?>? _ltwidth;
		private SideData<double?>? cthick;
		private SideData<double?>? cthnp;
		private SideData<double?>? cthna;
		private SideData<double?>? weight;
		private SideData<double?>? gbasex;
		private SideData<double?>? frnt;

		private bool? ptok;
		private bool? ocr;
		private double? rightFED;
		private double? leftFED;

		private string _hardCoating;
		private string _antiReflex;
		private string _colors;
		private string _photoChromatic;
		private string _polarized;
		private string _others1;
		private string _others2;
		private string _description;
		private string _doctor;

		private CloudDBStorage cds;
		private Client client;

		/// <summary>
		/// Nineteen colours running from dark blue through cyan, green, yellow, orange and red to
		/// violet.
		/// </summary>
		private readonly Color[] mapColors = {
			Color.FromArgb(255, 1, 0, 128),
			Color.FromArgb(255, 0, 1, 207),
			Color.FromArgb(255, 33, 51, 255),
			Color.FromArgb(255, 15, 139, 255),
			Color.FromArgb(255, 1, 195, 255),
			Color.FromArgb(255, 0, 255, 255),
			Color.FromArgb(255, 1, 254, 145),
			Color.FromArgb(255, 95, 255, 0),
			Color.FromArgb(255, 239, 255, 0),
			Color.FromArgb(255, 255, 219, 71),
			Color.FromArgb(255, 246, 188, 0),
			Color.FromArgb(255, 246, 144, 0),
			Color.FromArgb(255, 246, 105, 0),
			Color.FromArgb(255, 245, 25, 53),
			Color.FromArgb(255, 247, 1, 128),
			Color.FromArgb(255, 246, 1, 184),
			Color.FromArgb(255, 239, 0, 218),
			Color.FromArgb(255, 201, 0, 239),
			Color.FromArgb(255, 150, 0, 247)
		};

		/// <summary>
		/// Nineteen greys, matching the colour table's count, so an index valid in one table is
		/// valid in the other. Values rise by 10 from 73 to 233, then jump to 245 and 255.
		/// </summary>
		private readonly Color[] mapGrayscale = {
			Color.FromArgb(255, 73, 73, 73),
			Color.FromArgb(255, 83, 83, 83),
			Color.FromArgb(255, 93, 93, 93),
			Color.FromArgb(255, 103, 103, 103),
			Color.FromArgb(255, 113, 113, 113),
			Color.FromArgb(255, 123, 123, 123),
			Color.FromArgb(255, 133, 133, 133),
			Color.FromArgb(255, 143, 143, 143),
			Color.FromArgb(255, 153, 153, 153),
			Color.FromArgb(255, 163, 163, 163),
			Color.FromArgb(255, 173, 173, 173),
			Color.FromArgb(255, 183, 183, 183),
			Color.FromArgb(255, 193, 193, 193),
			Color.FromArgb(255, 203, 203, 203),
			Color.FromArgb(255, 213, 213, 213),
			Color.FromArgb(255, 223, 223, 223),
			Color.FromArgb(255, 233, 233, 233),
			Color.FromArgb(255, 245, 245, 245),
			Color.FromArgb(255, 255, 255, 255)
		};

		/// <summary>
		/// Stays true for the first constructor. The second takes it as an optional parameter that
		/// also defaults to true.
		/// </summary>
		private bool symmetryFactor = true;
		private bool saveEnabled = true;
		private bool dontExitApp;
		/// <summary>
		/// Created empty rather than left null, so code can add to it or enumerate it without a
		/// null check.
		/// </summary>
		private List<GenericData<WarningEnum>> warningList = new List<GenericData<WarningEnum>>();

		private System.ComponentModel.IContainer components;
		private PictureBox imagePictureBox;
		private ToolStrip toolStrip;
		private ToolStripRadioButton eyeRightSelRadioButton;
		private ToolStripRadioButton boxSelRadioButton;
		private ToolStripRadioButton fedSelRadioButton;
		private ToolStripRadioButton eyeLeftSelRadioButton;
		private Panel measurePanel;
		private Panel rxPanel;
		private Label el2Label;
		private Label er2Label;
		private Label leftFEDLabel;
		private Label leftVBOXLabel;
		private Label leftHBOXLabel;
		private Label el1Label;
		private Label er1Label;
		private Label title2Label;
		private Label leftClearanceLabel;
		private Label rightClearanceLabel;
		private Label clearanceTitleLabel;
		private Label ztiltLabel;
		private Label pantoLabel;
		private Label bvdLabel;
		private Label dblLabel;
		private Label rightFEDLabel;
		private Label rightVBOXLabel;
		private Label rightHBOXLabel;
		private Label ztiltTitleLabel;
		private Label pantoTitleLabel;
		private Label bvdTitleLabel;
		private Label dblTitleLabel;
		private Label fedTitleLabel;
		private Label vboxTitleLabel;
		private Label hboxTitleLabel;
		private Label leftSEGHTLabel;
		private Label rightSEGHTLabel;
		private Label seghtTitleLabel;
		private Label ipdtLabel;
		private Label rightIPDLabel;
		private Label leftIPDLabel;
		private Label ipdtTitleLabel;
		private Label ipdTitleLabel;
		private Label title1Label;
		private Panel backPanel;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton valuesButton;
		private Label mfhTitleLabel;
		private Label mfhLabel;
		private ToolStripButton warningsButton;
		private ToolStripButton pantoButton;
		private ToolStripButton ztiltButton;
		private ToolStripButton saveButton;
		private ToolStripButton rxButton;
		private ToolStripRadioButton thickMapRadioButton;
		private ToolStripRadioButton abMapRadioButton;
		private ToolStripRadioButton pwrMapRadioButton;
		private ToolStripRadioButton lensThicknessRadioButton;
		private ToolStripRadioButton areaModelRadioButton;
		private Core.ColorSlider transpSlider;
		private Label cthickTitleLabel;
		private Label rightCTHICKLabel;
		private Label leftCTHICKLabel;
		private Label el5Label;
		private Label er5Label;
		private Label cthnpTitleLabel;
		private Label rightCTHNPLabel;
		private Label leftCTHNPLabel;
		private Label weightTitleLabel;
		private Label rightWEIGHTLabel;
		private Label leftWEIGHTLabel;
		private Label frntTitleLabel;
		private Label rightFRNTLabel;
		private Label leftFRNTLabel;
		private Label title6Label;
		private ToolStripSeparator toolStripSeparator2;
		private Button nextButton;
		private Button prevButton;
		private Label lensTypeTitleLabel;
		private Label lensTypeLabel;
		private Label lensBrandTitleLabel;
		private Label lensBrandLabel;
		private Label lensMaterialTitleLabel;
		private Label lensMaterialLabel;
		private Label title3Label;
		private Label sphTitleLabel;
		private Label rightSPHLabel;
		private Label leftSPHLabel;
		private Label cylTitleLabel;
		private Label rightCYLLabel;
		private Label leftCYLLabel;
		private Label addTitleLabel;
		private Label rightADDLabel;
		private Label leftADDLabel;
		private Label prvmaTitleLabel;
		private Label rightPRVMALabel;
		private Label leftPRVMALabel;
		private Label ltlvlTitleLabel;
		private Label rightLTLVLLabel;
		private Label leftLTLVLLabel;
		private Label ltdiaTitleLabel;
		private Label rightLTDIALabel;
		private Label leftLTDIALabel;
		private Label ltframeTitleLabel;
		private Label rightLTFRAMELabel;
		private Label leftLTFRAMELabel;
		private Label ltwidthTitleLabel;
		private Label rightLTWIDTHLabel;
		private Label leftLTWIDTHLabel;
		private Label title5Label;
		private Label title4Label;
		private Label el4Label;
		private Label er4Label;
		private Label el3Label;
		private Label er3Label;
		private PictureBox qualityPictureBox;
		private PictureBox div4PictureBox;
		private PictureBox div5PictureBox;
		private PictureBox div6PictureBox;
		private PictureBox div3PictureBox;
		private PictureBox div1PictureBox;
		private PictureBox div2PictureBox;
		private Label frameTypeTitleLabel;
		private Label frameTypeLabel;
		private Label atypLabel;
		private Label atypTitleLabel;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton viewReportButton;
		private ToolStripButton orderButton;
		private Label leftGBASEXLabel;
		private Label rightGBASEXLabel;
		private Label gbasexTitleLabel;
		private ToolStripButton threeDButton;
		private Label rvdTitleLabel;
		private Label rvdLabel;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton frameButton;
		private ToolStripButton closeButton;

		/// <summary>
		/// Opens a stored job. The customer fields and job number are assigned before LoadFromCloud
		/// runs, so they are already in place during that call.
		/// </summary>
		public MeasureForm(string custGUID, string custName, int jobNum)
		{
			InitializeComponent();
			// The minimum size equals the primary screen's working area, so the form cannot be
			// resized smaller than the usable desktop. This makes Width at least the working-area
			// width in the check below.
			MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
			toolStrip.Renderer = new CoreLib.Controls.CustomRenderer();

			// A job loaded from storage begins as already saved, while newMeasurement keeps its
			// default of false.
			fromDatabase = true;
			saved = true;

			this.custGUID = custGUID;
			this.custName = custName;
			this.jobNum = jobNum;
			LoadFromCloud();

			// The form is narrower than 1440 only on screens whose working area is narrower than
			// that, for example 1366 pixels wide. In that case the toolbar items shrink so they
			// fit.
			if (Width < 1440)
			{
				// Only radio buttons and plain buttons are resized, each to 56×56. Separators and
				// any other item kinds keep their size.
				foreach (var c in toolStrip.Items)
				{
					if (c is ToolStripRadioButton)
						(c as ToolStripRadioButton).Size = new Size(56, 56);
					else if (c is ToolStripButton)
						(c as ToolStripButton).Size = new Size(56, 56);
				}
			}
		}

		/// <summary>
		/// Starts a new measurement from caller-supplied markers and image. misalignment is
		/// required here, unlike the other constructor, which leaves it null. The image tag and the
		/// two tilt images may be omitted and then stay null.
		/// </summary>
		public MeasureForm(Point[] markers, Bitmap image, double misalignment, int? atyp, 
                        bool symmetryFactor = true, ImageTag imageTag = null, Bitmap pantoImage = null, Bitmap ztiltImage = null)
		{
			InitializeComponent();
			MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
			toolStrip.Renderer = new CoreLib.Controls.CustomRenderer();

			// The caller's array reference replaces the default marker array instead of being
			// copied into it.
			this.markers = markers;
			this.image = image;
			this.pantoImage = pantoImage;
			this.ztiltImage = ztiltImage;
			this.misalignment = misalignment;
			this.atyp = atyp;
			this.symmetryFactor = symmetryFactor;
			this.imageTag = imageTag;

            newMeasurement = true;

			// The Job instance is disposed as soon as its JobNum has been read. For example, a
			// reported JobNum of 41 gives this form job number 42.
			using (var j = new Job())
			{
				jobNum = j.JobNum + 1;
			}

			// Repeats the first constructor's sizing rule, because both constructors must leave
			// the toolbar sized the same way for a given screen width.
			if (Width < 1440)
			{
				foreach (var c in toolStrip.Items)
				{
					if (c is ToolStripRadioButton)
						(c as ToolStripRadioButton).Size = new Size(56, 56);
					else if (c is ToolStripButton)
						(c as ToolStripButton).Size = new Size(56, 56);
				}
			}
		}
	}
}
