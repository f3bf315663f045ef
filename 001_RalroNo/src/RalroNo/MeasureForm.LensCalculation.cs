/*
 * Handles a finished prescription form by building an LDS request file from the event's
 * prescription and the current measurement, running an external lens calculator on it, and loading
 * its outputs back into the form. The handler first works out front base and index per eye, writes
 * the request into the designer input folder, and deletes any earlier outputs for the job so only
 * fresh results are read. After the calculator exits, the LMS reader's STATUS decides between two
 * outcomes. Either the six CSV maps and four images are loaded into the measure object and the
 * results panel is shown, or the results are cleared and the form returns to box selection. Most
 * paths end by copying order extras from the Rx form and enabling save and order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Dialogs;
using CoreLib.Drawing;
using CoreLib.Measurement;
using CoreLib.Types;
using CoreLib.VCA;
using RalroNo.Properties;
using Newtonsoft.Json.Linq;

namespace RalroNo
{
	public partial class MeasureForm : Form
	{
	private void OnRxCalculate(object sender, RxFormEventArgs e)
	{
		measureImage = measure.MeasureImage;
		// One decimal place when Config.Decimals is set, otherwise none. An IPD of 31.46, for
		// example, is written as 31.5 or as 31.
		var dec = Config.Decimals ? 1 : 0;
    // The job number is zero-padded to eight digits, so job 1234 gives 00001234.LDS. The same
    // padding names every output file looked up below.
    var ldsFile = $"{e.JobNum:00000000}.LDS";
    jobNum = e.JobNum;
    // These hold the front base and index per eye. They are filled inside the two using blocks and
    // written later as the FRNT and LIND lines.
    var rightMBASE = 0.0;
    var rightLIND = 0.0;
    var leftMBASE = 0.0;
    var leftLIND = 0.0;
    // The right eye's material, sphere, cylinder and add are given to a Frnt object. Its Lind, and
    // its FrntOpt when the event carries no base, supply the values for the request.
    using (var rightLS = new Frnt())
    {
      rightLS.Material = e.Material1;
      rightLS.Sph = e.RightSPH;
      rightLS.Cyl = e.RightCYL;
      rightLS.Add = e.RightADD;
      // An explicit base from the event wins. Only when it is absent is the Frnt object's FrntOpt
      // used.
      if (e.RightMBASE.HasValue)
        rightMBASE = e.RightMBASE.Value;
      else
        rightMBASE = rightLS.FrntOpt;
      rightLIND = rightLS.Lind;
      // The sphere, cylinder and add are read back from the Frnt object into the event args. The
      // request lines and the result labels therefore use whatever values it holds after
      // assignment.
      e.RightSPH = rightLS.Sph;
      e.RightCYL = rightLS.Cyl;
      e.RightADD = rightLS.Add;
    }
    // Same derivation as above for the left eye, using the same material.
    using (var leftLS = new Frnt())
    {
      leftLS.Material = e.Material1;
      leftLS.Sph = e.LeftSPH;
      leftLS.Cyl = e.LeftCYL;
      leftLS.Add = e.LeftADD;
      if (e.LeftMBASE.HasValue)
        leftMBASE = e.LeftMBASE.Value;
      else
        leftMBASE = leftLS.FrntOpt;
      leftLIND = leftLS.Lind;
      e.LeftSPH = leftLS.Sph;
      e.LeftCYL = leftLS.Cyl;
      e.LeftADD = leftLS.Add;
    }
    var sb = new StringBuilder();
    sb.Clear();
    sb.AppendLine($"REQ=LDS");
    sb.AppendFormat($"JOB={e.JobNum:00000000}{Environment.NewLine}");
    if (!string.IsNullOrEmpty(custName))
    {
      sb.AppendFormat("CLIENT={0}{1}", custName, Environment.NewLine);
    }
    // A single LNAM value from the event is written as both the right and the left entry of the
    // pair.
    sb.AppendFormat("LNAM={0};{1}{2}", e.LNAM, e.LNAM, Environment.NewLine);
    sb.AppendFormat("LDNAM={0};{1}{2}", e.LDNAM, e.LDNAM, Environment.NewLine);
    // Measurement values use the invariant culture, so the decimal separator is always a dot
    // whatever the machine's locale.
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "IPD={0};{1}{2}", Math.Round(measure.RightIPDc, dec), Math.Round(measure.LeftIPDc, dec), Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "SEGHT={0};{1}{2}", Math.Round(measure.RightSEGHTc, dec), Math.Round(measure.LeftSEGHTc, dec), Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "MFH={0}{1}", measure.Mfh, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "HBOX={0};{1}{2}", Math.Round(measure.RightHBOX, dec), Math.Round(measure.LeftHBOX, dec), Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "VBOX={0};{1}{2}", Math.Round(measure.RightVBOX, dec), Math.Round(measure.LeftVBOX, dec), Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "FED={0};{1}{2}", Math.Round(measure.RightFED, dec), Math.Round(measure.LeftFED, dec), Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "DBL={0}{1}", Math.Round(measure.Dbl, dec), Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "BVD={0}{1}", measure.Bvd, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "RVD={0}{1}", measure.Rvd, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "PANTO={0}{1}", measure.Panto, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "ZTILT={0}{1}", measure.ZTilt, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "FEDAX={0};{1}{2}", measure.RightFEDAX, measure.LeftFEDAX, Environment.NewLine);
    // FRNT carries the per-eye base chosen above: the event's base when given, otherwise FrntOpt.
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "FRNT={0};{1}{2}", rightMBASE, leftMBASE, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "LIND={0};{1}{2}", rightLIND, leftLIND, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "SPH={0};{1}{2}", e.RightSPH, e.LeftSPH, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "CYL={0};{1}{2}", e.RightCYL, e.LeftCYL, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "AX={0};{1}{2}", e.RightAX, e.LeftAX, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "ADD={0};{1}{2}", e.RightADD, e.LeftADD, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "PRVM={0};{1}{2}", e.RightPRVM, e.LeftPRVM, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "PRVA={0};{1}{2}", e.RightPRVA, e.LeftPRVA, Environment.NewLine);
    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "FTYP={0}{1}", FrameDataSource.GetValue(e.FrameType), Environment.NewLine);
    // Without a shape name, FDSRC=2 is written and no trace follows. With one, FDSRC=1 is followed
    // by the trace records.
    if (string.IsNullOrEmpty(shapeName))
    {
      sb.AppendLine($"FDSRC=2");
    }
    else
    {
      sb.AppendLine($"FDSRC=1");
      using (var shape = new CoreLib.FrameShape())
      {
        var omaWriter = new OMAWriter();
        // The stored trace data is loaded into the writer. Its radii then go through a FrameShape
        // whose box is the right eye's HBOX and VBOX, and the radii the shape reports are put back
        // before the VCA text is produced.
        omaWriter.Values = traceData;
        shape.Radius = omaWriter.R;
        shape.Box = new CoreLib.Drawing.SizeD(measure.RightHBOX, measure.RightVBOX);
        omaWriter.R = shape.Radius;
        sb.Append(omaWriter.ToVCA());
        // traceData is replaced by the writer's CSV form, so the stored trace now reflects the
        // radii after the FrameShape step.
        traceData = omaWriter.ToCSV();
      }
    }
    // The lines from here to OCR are appended to the request text.
    sb.AppendFormat($"CBUMP={Config.Cbump}{Environment.NewLine}");
    sb.AppendLine($"TIND=1.53;1.53");
    sb.AppendLine($"BCTHK=30;30");
    sb.AppendLine($"DO=B");
    sb.AppendLine($"DIA=85;85");
    sb.AppendFormat($"PTOK={Convert.ToInt32(e.Thinning)}{Environment.NewLine}");
    sb.AppendFormat($"_LTLVL={BlendingDataSource.GetValue(e.Right_LTLVL)};{BlendingDataSource.GetValue(e.Left_LTLVL)}{Environment.NewLine}");
    sb.AppendFormat($"_LTDIA={e.Right_LTDIA};{e.Left_LTDIA}{Environment.NewLine}");
    sb.AppendFormat($"_LTFRAME={0};{0}{Environment.NewLine}");
    sb.AppendFormat($"_LTWIDTH={0};{0}{Environment.NewLine}");
    sb.AppendFormat($"OCR={Convert.ToInt32(e.WearFit)}{Environment.NewLine}");
 // Any earlier request file for this job is removed before the new one is written. If the write
 // fails, an error is shown and the handler returns before outputs are deleted or the cursor is
 // changed.
 var inputPath = Path.Combine(Config.DesignerInputPath, ldsFile);
    Utils.DeleteIfExists(inputPath);
    try
    {
      File.WriteAllText(inputPath, sb.ToString(), Encoding.UTF8);
    }
    catch
    {
      MessageDlg.Show(Resources.MsgErrorAccessingFiles, Resources.MsgError, MessageBoxButtons.OK);
		return;
    }

    // The calculator is given the request file name followed by the ";.;SDF" suffix.
    var arguments = $"{ldsFile};.;SDF";
    var lmsPath = Path.Combine(Config.DesignerOutputPath, $"{e.JobNum:00000000}.LMS");
    var pdfPath = Path.Combine(Config.DesignerOutputPath, $"{e.JobNum:00000000}.PDF");
    var rAberrationsPath = Path.Combine(Config.DesignerOutputPath, $"M-A-R-{e.JobNum:00000000}.CSV");
    var lAberrationsPath = Path.Combine(Config.DesignerOutputPath, $"M-A-L-{e.JobNum:00000000}.CSV");
    var rThicknessPath = Path.Combine(Config.DesignerOutputPath, $"M-THK-R-{e.JobNum:00000000}.CSV");
    var lThicknessPath = Path.Combine(Config.DesignerOutputPath, $"M-THK-L-{e.JobNum:00000000}.CSV");
    var rPowerPath = Path.Combine(Config.DesignerOutputPath, $"M-PH-R-{e.JobNum:00000000}.CSV");
    var lPowerPath = Path.Combine(Config.DesignerOutputPath, $"M-PH-L-{e.JobNum:00000000}.CSV");
    var rLTPath = Path.Combine(Config.DesignerOutputPath, $"THKS-R-{e.JobNum:00000000}.PNG");
    var lLTPath = Path.Combine(Config.DesignerOutputPath, $"THKS-L-{e.JobNum:00000000}.PNG");
    var rFramePath = Path.Combine(Config.DesignerOutputPath, $"FRAME-R-{e.JobNum:00000000}.PNG");
    var lFramePath = Path.Combine(Config.DesignerOutputPath, $"FRAME-L-{e.JobNum:00000000}.PNG");
    var rModelPath = Path.Combine(Config.DesignerOutputPath, $"MODEL-R-{e.JobNum:00000000}.OBJ");
    var lModelPath = Path.Combine(Config.DesignerOutputPath, $"MODEL-L-{e.JobNum:00000000}.OBJ");
    // Stale outputs from an earlier run of the same job are deleted. Otherwise, a run that writes
    // nothing could be read as a success with old data.
    Utils.DeleteIfExists(lmsPath);
    Utils.DeleteIfExists(lmsPath);
    Utils.DeleteIfExists(pdfPath);
    Utils.DeleteIfExists(rAberrationsPath);
    Utils.DeleteIfExists(lAberrationsPath);
    Utils.DeleteIfExists(rThicknessPath);
    Utils.DeleteIfExists(lThicknessPath);
    Utils.DeleteIfExists(rPowerPath);
    Utils.DeleteIfExists(lPowerPath);
    Utils.DeleteIfExists(rLTPath);
    Utils.DeleteIfExists(lLTPath);
    Utils.DeleteIfExists(rFramePath);
    Utils.DeleteIfExists(lFramePath);
    Utils.DeleteIfExists(rModelPath);
    Utils.DeleteIfExists(lModelPath);
    // From here on, every exit path sets the cursor back to default.
    Cursor = Cursors.WaitCursor;
    // If the calculator executable is missing from the designer folder, the else branch clears
    // labels, reports an install error and falls back to box selection.
    if (File.Exists(Path.Combine(Config.DesignerExePath, "litecalculator.exe")))
    {
      BringToFront();
      Activate();
      // The form is brought forward before the calculating message appears and again after it
      // closes, so it stays in front of the external process window.
      MessageFrame.Show(Resources.MsgCalculating, true);
      try
      {
        // Exceptions from launching the calculator are swallowed. Success is judged only by the
        // LMS file read afterwards.
        Utils.ShellExecuteAndWait(Config.DesignerExePath, "litecalculator.exe", arguments);
      }
      catch
      {
        // Ignored
      }
      MessageFrame.Hide();
      BringToFront();
      Activate();
      // The lms field is replaced on every run. A STATUS of 0 means the calculation succeeded. Any
      // other value takes the error branch, which shows the message for XSTATUS.
      lms = new LMSReader(lmsPath);
      if (lms.STATUS == 0)
      {
        var materials = new MaterialsDataSource();
        // The material record is matched by name and may be null when none matches. It is
        // overwritten further down if the Rx form has a material.
        material = materials.List.FirstOrDefault(rec => rec.Name == e.Material1);
        // Only the right-side values of the LMS LNAM and LDNAM pairs are kept.
        if (lms.LNAM != null)
          lnam = lms.LNAM.Value.Right;
        if (lms.LDNAM != null)
          ldnam = lms.LDNAM.Value.Right;
        string rAberrations = null;
        string lAberrations = null;
        string rThickness = null;
        string lThickness = null;
        string rPower = null;
        string lPower = null;
        Bitmap rLT = null;
        Bitmap lLT = null;
        Bitmap rFrame = null;
        Bitmap lFrame = null;
        // All six CSV maps and four images must load. If any one is missing, the handler returns
        // immediately with the cursor restored, and skips the save and order enabling at the end.
        try
        {
          rAberrations = File.ReadAllText(rAberrationsPath);
          lAberrations = File.ReadAllText(lAberrationsPath);
          rThickness = File.ReadAllText(rThicknessPath);
          lThickness = File.ReadAllText(lThicknessPath);
          rPower = File.ReadAllText(rPowerPath);
          lPower = File.ReadAllText(lPowerPath);
          rLT = Imaging.LoadFromFile(rLTPath);
          lLT = Imaging.LoadFromFile(lLTPath);
          rFrame = Imaging.LoadFromFile(rFramePath);
          lFrame = Imaging.LoadFromFile(lFramePath);
        }
        catch
        {
          MessageDlg.Show(Resources.MsgErrorAccessingFiles, Resources.MsgError, MessageBoxButtons.OK);
          Cursor = Cursors.Default;
				return;
        }
        // These model files are not among the required files checked above, so they are passed to
        // Utils.CopyFile without the handler first checking that they exist.
        var rModelSource = Path.Combine(MyApp.AppFolder, "Data", "html", "models", "LENS-R.OBJ");
        var lModelSource = Path.Combine(MyApp.AppFolder, "Data", "html", "models", "LENS-L.OBJ");
        Utils.CopyFile(rModelPath, rModelSource);
        Utils.CopyFile(lModelPath, lModelSource);
        measure.LMS = lms;
        // The raw CSV text of each map is parsed into values on the measure object, one set per
        // eye and per map kind.
        measure.RightAberrationsValues = Utils.ParseCSV(rAberrations);
        measure.LeftAberrationsValues = Utils.ParseCSV(lAberrations);
        measure.RightThicknessValues = Utils.ParseCSV(rThickness);
        measure.LeftThicknessValues = Utils.ParseCSV(lThickness);
        measure.RightPowerValues = Utils.ParseCSV(rPower);
        measure.LeftPowerValues = Utils.ParseCSV(lPower);
        // Precedence is the event's value, then the configured value, then the measure's built-in
        // default. The same order applies to the step below.
        if (e.AMin.HasValue)
          measure.AberrationMapMin = e.AMin.Value;
        else if (Config.AberrationMapMin.HasValue)
          measure.AberrationMapMin = Config.AberrationMapMin.Value;
        else
          measure.RestoreAberrationMapMinDefaultValues();
        if (e.AStep.HasValue)
          measure.AberrationMapStep = e.AStep.Value;
        else if (Config.AberrationMapStep.HasValue)
          measure.AberrationMapStep = Config.AberrationMapStep.Value;
        else
          measure.RestoreAberrationMapStepDefaultValues();
        // The slider value is scaled down by 100, so a slider at 40 gives a transparency of 0.4.
        measure.TransparencyMap = transpSlider.Value / 100.0f;
        // The right and left images are placed side by side on one canvas. Each is stretched to a
        // cell as wide as the wider image and as tall as the taller one. For example, 300x200 and
        // 320x180 give a 640x200 canvas, with right in 0–320 and left in 320–640.
        if ((rLT != null) && (lLT != null))
        {
          var width = Math.Max(rLT.Width, lLT.Width);
          var height = Math.Max(rLT.Height, lLT.Height);
          using (var canvas = new Bitmap(width * 2, height, PixelFormat.Format24bppRgb))
          {
            canvas.MakeTransparent();
            using (var graph = Graphics.FromImage(canvas))
            {
              graph.Clear(Color.White);
              graph.DrawImage(rLT, new Rectangle(0, 0, width, height));
              graph.DrawImage(lLT, new Rectangle(width, 0, width, height));
            }
            // A clone is stored because the canvas is disposed at the end of the using block.
            measure.ThicknessImage = canvas.Clone() as Bitmap;
          }
        }
        // The frame images are combined with the same side-by-side layout and become the area
        // model image.
        if ((rFrame != null) && (lFrame != null))
        {
          var width = Math.Max(rFrame.Width, lFrame.Width);
          var height = Math.Max(rFrame.Height, lFrame.Height);
          using (var canvas = new Bitmap(width * 2, height, PixelFormat.Format24bppRgb))
          {
            canvas.MakeTransparent();
            using (var graph = Graphics.FromImage(canvas))
            {
              graph.Clear(Color.White);
              graph.DrawImage(rFrame, new Rectangle(0, 0, width, height));
              graph.DrawImage(lFrame, new Rectangle(width, 0, width, height));
            }
            measure.AreaModelImage = canvas.Clone() as Bitmap;
          }
        }
        // The four source bitmaps are released once combined. The stored images are clones, so
        // disposing these does not affect them.
        rLT?.Dispose();
        lLT?.Dispose();
        rFrame?.Dispose();
        lFrame?.Dispose();
        Reports.CreateTicket(e.JobNum, uniqueMeasureID);
        // After a successful calculation, box, FED and eye selection are turned off and the map,
        // report and 3D views are turned on. The values, panto and Z-tilt buttons are disabled, so
        // measurements can no longer be adjusted against these results.
        fedSelRadioButton.Enabled = false;
        eyeRightSelRadioButton.Enabled = false;
        eyeLeftSelRadioButton.Enabled = false;
        abMapRadioButton.Enabled = true;
        thickMapRadioButton.Enabled = true;
        pwrMapRadioButton.Enabled = true;
        lensThicknessRadioButton.Enabled = true;
        areaModelRadioButton.Enabled = true;
        viewReportButton.Enabled = true;
        threeDButton.Enabled = true;
        valuesButton.Enabled = false;
        pantoButton.Enabled = false;
        ztiltButton.Enabled = false;
        boxSelRadioButton.Checked = false;
        fedSelRadioButton.Checked = false;
        eyeRightSelRadioButton.Checked = false;
        eyeLeftSelRadioButton.Checked = false;
        // If no map view was already selected, the thickness map is chosen by default. Otherwise
        // the user's current map choice is kept and its mode is reapplied. Every map is shown
        // with the transparency slider enabled.
        if (!abMapRadioButton.Checked && !thickMapRadioButton.Checked && !pwrMapRadioButton.Checked && !lensThicknessRadioButton.Checked)
        {
          abMapRadioButton.Checked = false;
          thickMapRadioButton.Checked = true;
          pwrMapRadioButton.Checked = false;
          lensThicknessRadioButton.Checked = false;
          transpSlider.Enabled = true;
          measure.SelectionMode = Measure.SelMode.ThicknessMap;
        }
        else if (abMapRadioButton.Checked)
        {
          transpSlider.Enabled = true;
          measure.SelectionMode = Measure.SelMode.AberrationsMap;
        }
        else if (thickMapRadioButton.Checked)
        {
          transpSlider.Enabled = true;
          measure.SelectionMode = Measure.SelMode.ThicknessMap;
        }
        else if (pwrMapRadioButton.Checked)
        {
          transpSlider.Enabled = true;
          measure.SelectionMode = Measure.SelMode.PowerMap;
        }
        else if (lensThicknessRadioButton.Checked)
        {
          transpSlider.Enabled = true;
          measure.SelectionMode = Measure.SelMode.LensThickness;
        }
        // The measurement panel is hidden in favour of the prescription results panel.
        measurePanel.Visible = false;
        measurePanel.SendToBack();
        rxPanel.Visible = true;
        rxPanel.BringToFront();
        lensTypeLabel.Text = e.LensType;
        lensBrandLabel.Text = CurrentDesignName();
        lensMaterialLabel.Text = e.Material1DisplayName;
        frameTypeLabel.Text = FrameDataSource.GetName(e.FrameType);
        // The LMS results are copied into form fields that drive the labels below. Each is a
        // nullable right/left pair, and when a whole pair is null its labels keep their earlier
        // text.
        crib = lms.CRIB;
        cthick = lms.CTHICK;
        cthnp = lms.CTHNP;
        cthna = lms.CTHNA;
        weight = lms.WEIGHT;
        gbasex = lms.GBASEX;
        frnt = lms.FRNT;
        rightSPHLabel.Text = Utils.FormatWithSign(e.RightSPH);
        leftSPHLabel.Text = Utils.FormatWithSign(e.LeftSPH);
        rightCYLLabel.Text = $"{Utils.FormatWithSign(e.RightCYL)} (@{e.RightAX}°)";
        leftCYLLabel.Text = $"{Utils.FormatWithSign(e.LeftCYL)} (@{e.LeftAX}°)";
        rightADDLabel.Text = Utils.FormatWithSign(e.RightADD);
        leftADDLabel.Text = Utils.FormatWithSign(e.LeftADD);
        rightPRVMALabel.Text = $"{e.RightPRVM} (@{e.RightPRVA}°)";
        leftPRVMALabel.Text = $"{e.LeftPRVM} (@{e.LeftPRVA}°)";
        rightLTLVLLabel.Text = $"{BlendingDataSource.GetName(e.Right_LTLVL)}";
        leftLTLVLLabel.Text = $"{BlendingDataSource.GetName(e.Left_LTLVL)}";
        rightLTDIALabel.Text = $"{e.Right_LTDIA}";
        leftLTDIALabel.Text = $"{e.Left_LTDIA}";
        rightLTFRAMELabel.Text = $"{Utils.GetSwitchText(e.Right_LTFRAME)}";
        leftLTFRAMELabel.Text = $"{Utils.GetSwitchText(e.Left_LTFRAME)}";
        rightLTWIDTHLabel.Text = $"{e.Right_LTWIDTH}";
        leftLTWIDTHLabel.Text = $"{e.Left_LTWIDTH}";
        if (cthick != null)
        {
          if (cthick.Value.Right != null)
            rightCTHICKLabel.Text = $"{cthick.Value.Right.Value:0.00} mm";
          else
            rightCTHICKLabel.Text = string.Empty;
          if (cthick.Value.Left != null)
            leftCTHICKLabel.Text = $"{cthick.Value.Left.Value:0.00} mm";
          else
            leftCTHICKLabel.Text = string.Empty;
        }
        // Thickness and its angle are shown together, for example "1.23 mm (@45°)". A side shows
        // an empty label unless both values are present for it.
        if (cthnp != null && cthna != null)
        {
          if (cthnp.Value.Right != null && cthna.Value.Right != null)
            rightCTHNPLabel.Text = $"{cthnp.Value.Right.Value:0.00} mm (@{cthna.Value.Right.Value:0}°)";
          else
            rightCTHNPLabel.Text = string.Empty;
          if (cthnp.Value.Left != null && cthna.Value.Left != null)
            leftCTHNPLabel.Text = $"{cthnp.Value.Left.Value:0.00} mm (@{cthna.Value.Left.Value:0}°)";
          else
            leftCTHNPLabel.Text = string.Empty;
        }
        if (weight != null)
        {
          if (weight.Value.Right != null)
            rightWEIGHTLabel.Text = $"{weight.Value.Right.Value:0.0} g";
          else
            rightWEIGHTLabel.Text = string.Empty;
          if (weight.Value.Left != null)
            leftWEIGHTLabel.Text = $"{weight.Value.Left.Value:0.0} g";
          else
            leftWEIGHTLabel.Text = string.Empty;
        }
        if (gbasex != null)
        {
          // GBASEX is displayed with its sign inverted.
          if (gbasex.Value.Right != null)
            rightGBASEXLabel.Text = $"{gbasex.Value.Right.Value * -1:0.00}";
          else
            rightGBASEXLabel.Text = string.Empty;
          if (gbasex.Value.Left != null)
            leftGBASEXLabel.Text = $"{gbasex.Value.Left.Value * -1:0.00}";
          else
            leftGBASEXLabel.Text = string.Empty;
        }
        if (frnt != null)
        {
          if (frnt.Value.Right != null)
            rightFRNTLabel.Text = $"{frnt.Value.Right.Value:0.00}";
          else
            rightFRNTLabel.Text = string.Empty;
          if (frnt.Value.Left != null)
            leftFRNTLabel.Text = $"{frnt.Value.Left.Value:0.00}";
          else
            leftFRNTLabel.Text = string.Empty;
        }
        // The prescription and measurement are kept in form fields. These hold unrounded values,
        // such as RightIPDCompRaw, rather than the rounded figures written to the request. mbase
        // keeps the event's base, which may be null even though FRNT was written from FrntOpt.
        sph = new SideData<double?>(e.RightSPH, e.LeftSPH);
        cyl = new SideData<double?>(e.RightCYL, e.LeftCYL);
        ax = new SideData<int?>(e.RightAX, e.LeftAX);
        add = new SideData<double?>(e.RightADD, e.LeftADD);
        prvm = new SideData<double?>(e.RightPRVM, e.LeftPRVM);
        prva = new SideData<int?>(e.RightPRVA, e.LeftPRVA);
        mbase = new SideData<double?>(e.RightMBASE, e.LeftMBASE);
        ptok = rxForm.PTOK;
        ocr = rxForm.OCR;
        _ltlvl = new SideData<int?>(BlendingDataSource.GetValue(e.Right_LTLVL), BlendingDataSource.GetValue(e.Left_LTLVL));
        _ltdia = new SideData<int?>(e.Right_LTDIA, e.Left_LTDIA);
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
        // The Rx form's material, when present, replaces the record found by name above.
        if (rxForm.Material != null)
          material = rxForm.Material.Value;
        ftyp = FrameDataSource.GetValue(rxForm.FTYP);
        // The results are flagged as changed after a successful calculation.
        changed = true;
      }
      else
      {
        // On a failed calculation, the stored LMS results are cleared so no earlier values remain.
        // The labels are emptied and the form returns to box selection.
        cthick = null;
        cthnp = null;
        cthna = null;
        weight = null;
        gbasex = null;
        frnt = null;
        ClearLabels();
        // The error text is taken from XSTATUS, which is also passed to the dialog.
        MessageDlg.Show(Errors.GetTextError(lms.XSTATUS), Resources.MsgError, Text, lms.XSTATUS);
        boxSelRadioButton.Checked = true;
        measure.SelectionMode = Measure.SelMode.Box;
      }
    }
    else
    {
      // The calculator is not installed, so the labels are cleared and box selection is restored,
      // the same fallback used for a failed calculation.
      ClearLabels();
      MessageDlg.Show(Resources.MsgErrorInstall, Resources.MsgError, Text);
      boxSelRadioButton.Checked = true;
      measure.SelectionMode = Measure.SelMode.Box;
    }
    // The order extras are copied from the Rx form whether or not the calculation succeeded. Save
    // and order are enabled on this path as well. Only the two early returns skip this block.
    _hardCoating = rxForm.HardCoating;
    _antiReflex = rxForm.AntiReflex;
    _colors = rxForm.Colors;
    _photoChromatic = rxForm.PhotoChromatic;
    _polarized = rxForm.Polarized;
    _others1 = rxForm.Others1;
    _others2 = rxForm.Others2;
    _description = rxForm.Description;
    _doctor = rxForm.Doctor;
    ldid = rxForm.ID;
    customLCAT = rxForm.CustomLCAT;
    customLNAM = rxForm.CustomLNAM;
    saveEnabled = true;
    saveButton.Enabled = true;
    orderButton.Enabled = true;
    Cursor = Cursors.Default;
	}
  
  }
}
