/*
 * Moves one measurement between this form and cloud storage, in both directions. LoadFromCloud
 * logs in, finds the record whose MeasureID equals jobNum among the measures for custGUID,
 * downloads its three images and copies the stored values into the form's fields. SaveMeasure
 * builds a MeasureItem from three sources: those fields, the live geometry of the measure control
 * and, when it exists, the prescription form. It encodes the images as JPEG and either adds the
 * record or edits it. Both methods share cds, jobNum and uniqueMeasureID: a load fills
 * uniqueMeasureID, and a successful add fills both, which a later save with update set sends back
 * through EditMeasure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using Newtonsoft.Json;
using RalroNo.Properties;
using System.Net.Sockets;
using CoreLib;
using CoreLib.Types;
using System.IO.Ports;
using CoreLib.Dialogs;
using CoreLib.Drawing;

namespace RalroNo
{
    /// <summary>
    /// Represents the OMA measure form.
    /// </summary>
    public partial class MeasureForm : Form
    {
        /// <summary>
        /// Fills the form's fields from the cloud record that matches jobNum and reports no status.
        /// A failed login shows a message, and a missing record leaves every field as it was.
        /// Images and the shape file keep their earlier values when a download yields no data or
        /// the file is absent locally.
        /// </summary>
        private void LoadFromCloud()
        {
            // Credentials come from the saved account. When the account or its customer data is
            // absent, cds is not replaced, and the login below runs on whatever storage object the
            // form already holds.
            Account a = new Account();
            if (a.AccountData != null)
            {
                if (a.AccountData.Customer != null)
                {
                    // A new storage object replaces any earlier one, with IsOwner false. Because
                    // it stays in cds, SaveMeasure later takes its existing-storage branch and
                    // uses this object without logging in again.
                    cds = new CloudDBStorage
                    {
                        LoginName = a.AccountData.Customer.Email,
                        Password = a.AccountData.Customer.Password,
                        Token = a.AccountData.Customer.Token,
                        IsOwner = false
                    };
                }
            }
            var r = cds.Login();
            if (r.IsOK)
            {
                // Only the first measure for custGUID whose MeasureID equals jobNum is used, so
                // any later duplicates are ignored. No match yields null and the method ends with
                // the fields unchanged.
                var item = cds.GetMeasures(custGUID).FirstOrDefault(m => m.MeasureID == jobNum);
                if (item != null)
                {
                    // SaveMeasure copies this ID into the item it sends, so an EditMeasure call
                    // made after the load carries the server's unique ID for this record.
                    uniqueMeasureID = item.UniqueMeasureID;
                    // Each of the three image URLs is downloaded on its own. A null result leaves
                    // that image field with its previous contents rather than clearing it.
                    var data = WebHelper.DownloadImage(item.ImagenUrl);
                    if (data != null)
                    {
                        this.image = Imaging.ConvertByteArrayToImage(data);
                    }
                    data = WebHelper.DownloadImage(item.ImagenPANTOUrl);
                    if (data != null)
                    {
                        this.pantoImage = Imaging.ConvertByteArrayToImage(data);
                    }
                    data = WebHelper.DownloadImage(item.ImagenZTILTUrl);
                    if (data != null)
                    {
                        this.ztiltImage = Imaging.ConvertByteArrayToImage(data);
                    }

                    // The marker slots follow a fixed order: 0 top right, 1 top left, 2 bottom
                    // right, 3 bottom left. SaveMeasure writes them back with the same mapping, so
                    // changing the order on one side breaks the round trip.
                    markers[0] = new Point(item.MarkerTopRightX, item.MarkerTopRightY);
                    markers[1] = new Point(item.MarkerTopLeftX, item.MarkerTopLeftY);
                    markers[2] = new Point(item.MarkerBottomRightX, item.MarkerBottomRightY);
                    markers[3] = new Point(item.MarkerBottomLeftX, item.MarkerBottomLeftY);
                    // Apart from symmetryFactor, SaveMeasure does not send these geometry fields
                    // back. It reads the same quantities (BVD, PANTO, IPD, SEGHT, box and FED
                    // values) from the measure control instead.
                    this.bvd = item.BVD;
                    this.rvd = item.RVD;
                    this.panto = item.PANTO;
                    this.ztilt = item.ZTILT;
                    this.dbl = item.DBL;
                    this.rightIPD = item.RightIPD;
                    this.leftIPD = item.LeftIPD;
                    this.symmetryFactor = item.SymmetryFactor;
                    this.rightSEGHT = item.RightSEGHT;
                    this.leftSEGHT = item.LeftSEGHT;
                    this.rightSEGHTc = item.RightSEGHTc;
                    this.leftSEGHTc = item.LeftSEGHTc;
                    this.rightHBOX = item.HBOXRightSize;
                    this.rightHBOXPos = item.HBOXRightLocation;
                    this.leftHBOX = item.HBOXLeftSize;
                    this.leftHBOXPos = item.HBOXLeftLocation;
                    this.rightVBOX = item.VBOXRightSize;
                    this.rightVBOXPos = item.VBOXRightLocation;
                    this.leftVBOX = item.VBOXLeftSize;
                    this.leftVBOXPos = item.VBOXLeftLocation;
                    this.rightFED = item.RightFED;
                    this.leftFED = item.LeftFED;
                    // Each FEDPosition is rebuilt from four flat coordinates per side. SaveMeasure
                    // flattens it again from measure.RightFEDPos and measure.LeftFEDPos, not from
                    // these fields.
                    this.rightFEDPos = new FEDPosition
                    {
                        LowestX = item.FEDPosRightLowestX,
                        LowestY = item.FEDPosRightLowestY,
                        UpperX = item.FEDPosRightUpperX,
                        UpperY = item.FEDPosRightUpperY
                    };
                    this.leftFEDPos = new FEDPosition
                    {
                        LowestX = item.FEDPosLeftLowestX,
                        LowestY = item.FEDPosLeftLowestY,
                        UpperX = item.FEDPosLeftUpperX,
                        UpperY = item.FEDPosLeftUpperY
                    };
                    this.lnam = item.LNAM;
                    this.ldnam = item.LDNAM;
                    this.customLCAT = item.CustomLCAT;
                    this.customLNAM = item.CustomLNAM;
                    this.ldid = item.LDID;
                    // A missing material index becomes 0, so the loaded material always has an
                    // index even when the record stored none.
                    this.material = new MaterialData
                    {
                        DisplayName = item.MaterialDisplayName,
                        Name = item.MaterialName,
                        Index = item.MaterialIndex == null ? 0 : item.MaterialIndex.Value
                    };
                    this.ftyp = item.FTYP;
                    this.atyp = item.Alignment;
                    // Each SideData takes the record's right value first and its left value
                    // second. A null in the record stays null inside the pair, but the pair itself
                    // is always created, so the null checks on the pairs in SaveMeasure pass after
                    // a load.
                    this.crib = new SideData<double?>(item.RightCRIB, item.LeftCRIB);
                    this.sph = new SideData<double?>(item.RightSPH, item.LeftSPH);
                    this.cyl = new SideData<double?>(item.RightCYL, item.LeftCYL);
                    this.ax = new SideData<int?>(item.RightAX, item.LeftAX);
                    this.add = new SideData<double?>(item.RightADD, item.LeftADD);
                    this.prvm = new SideData<double?>(item.RightPRVM, item.LeftPRVM);
                    this.prva = new SideData<int?>(item.RightPRVA, item.LeftPRVA);
                    this.mbase = new SideData<double?>(item.RightMBASE, item.LeftMBASE);
                    this.ptok = item.PTOK;
                    this.ocr = item.OCR;
                    this._ltlvl = new SideData<int?>(item.Right_LTLVL, item.Left_LTLVL);
                    this._ltdia = new SideData<int?>(item.Right_LTDIA, item.Left_LTDIA);
                    this._ltframe = new SideData<bool?>(item.Right_LTFRAME, item.Left_LTFRAME);
                    this._ltwidth = new SideData<int?>(item.Right_LTWIDTH, item.Left_LTWIDTH);
                    this.cthick = new SideData<double?>(item.RightCTHICK, item.LeftCTHICK);
                    this.cthnp = new SideData<double?>(item.RightCTHNP, item.LeftCTHNP);
                    this.cthna = new SideData<double?>(item.RightCTHNA, item.LeftCTHNA);
                    this.weight = new SideData<double?>(item.RightWEIGHT, item.LeftWEIGHT);
                    this.gbasex = new SideData<double?>(item.RightGBASEX, item.LeftGBASEX);
                    this.frnt = new SideData<double?>(item.RightFRNT, item.LeftFRNT);
                    // The record holds only a file name, which is resolved against the
                    // designer/oma folder under Config.ExePath. The shape is adopted only if that
                    // file exists; otherwise shapeFileName and shapeName keep their previous
                    // values, while traceData below is still replaced.
                    if (!string.IsNullOrEmpty(item.ShapeFileName))
                    {
                        var fileName = Path.Combine(Config.ExePath, "designer", "oma", item.ShapeFileName);
                        if (File.Exists(fileName))
                        {
                            this.shapeFileName = fileName;
                            this.shapeName = Path.GetFileNameWithoutExtension(fileName);
                        }
                    }
                    this.traceData = item.TraceData;
                    this._hardCoating = item.HardCoating;
                    this._antiReflex = item.AntiReflex;
                    this._colors = item.Colors;
                    this._photoChromatic = item.PhotoChromatic;
                    this._polarized = item.Polarized;
                    this._others1 = item.Others1;
                    this._others2 = item.Others2;
                    this._description = item.Description;
                    this._doctor = item.Doctor;
                }
                return;
            }
            else
            {
                // An empty server message is treated as a connection problem and replaced by the
                // generic internet message. Both cases use the information caption.
                if (string.IsNullOrEmpty(r.Message))
                {
                    MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgInformation, MessageBoxButtons.OK);
                }
                else
                {
                    MessageDlg.Show(r.Message, Resources.MsgInformation, MessageBoxButtons.OK);
                }
                return;
            }
        }

        /// <summary>
        /// Sends the current measurement to the cloud. Geometry comes from the measure control, the
        /// prescription comes from rxForm when that form exists and from the stored fields
        /// otherwise, and the lens category is derived from the selected design. The update flag
        /// matters only when cds already exists; with a fresh login the measurement is always
        /// added. Returns whether the server stored it.
        /// </summary>
        private bool SaveMeasure(bool update = false)
        {
            // The base item takes the four markers in the same slot order LoadFromCloud fills,
            // plus the geometry from the measure control. A null alignment type is sent as 0, and
            // the prescription values are added by the branches below.
            MeasureItem item = new MeasureItem
            {
                App = AppDataSource.GetValue(AppEnum.Measurement),
                SymmetryFactor = this.symmetryFactor,
                MarkerTopRightX = this.markers[0].X,
                MarkerTopRightY = this.markers[0].Y,
                MarkerTopLeftX = this.markers[1].X,
                MarkerTopLeftY = this.markers[1].Y,
                MarkerBottomRightX = this.markers[2].X,
                MarkerBottomRightY = this.markers[2].Y,
                MarkerBottomLeftX = this.markers[3].X,
                MarkerBottomLeftY = this.markers[3].Y,
                PANTO = measure.Panto,
                ZTILT = measure.ZTilt,
                BVD = measure.Bvd,
                RVD = measure.Rvd,
                HBOXRightLocation = measure.RightHBOXPos,
                HBOXRightSize = measure.RightHBOX,
                HBOXLeftLocation = measure.LeftHBOXPos,
                HBOXLeftSize = measure.LeftHBOX,
                VBOXRightLocation = measure.RightVBOXPos,
                VBOXRightSize = measure.RightVBOX,
                VBOXLeftLocation = measure.LeftVBOXPos,
                VBOXLeftSize = measure.LeftVBOX,
                DBL = measure.Dbl,
                RightIPD = measure.RightIPDCompRaw,
                LeftIPD = measure.LeftIPDCompRaw,
                RightSEGHT = measure.RightSEGHT,
                LeftSEGHT = measure.LeftSEGHT,
                RightSEGHTc = measure.RightSEGHTc,
                LeftSEGHTc = measure.LeftSEGHTc,
                RightFED = measure.RightFED,
                LeftFED = measure.LeftFED,
                FEDPosRightUpperX = measure.RightFEDPos.UpperX,
                FEDPosRightUpperY = measure.RightFEDPos.UpperY,
                FEDPosRightLowestX = measure.RightFEDPos.LowestX,
                FEDPosRightLowestY = measure.RightFEDPos.LowestY,
                FEDPosLeftUpperX = measure.LeftFEDPos.UpperX,
                FEDPosLeftUpperY = measure.LeftFEDPos.UpperY,
                FEDPosLeftLowestX = measure.LeftFEDPos.LowestX,
                FEDPosLeftLowestY = measure.LeftFEDPos.LowestY,
                Alignment = this.atyp == null ? 0 : this.atyp.Value,
                MeasureDate = DateTime.Now
            };

            // CRIB, GBASEX and FRNT are copied one side at a time, and only for sides that are not
            // null. Both branches below assign GBASEX and FRNT again as whole pairs from the same
            // fields, replacing these copies, so only CRIB relies on this block alone.
            if (this.crib != null)
            {
                if (this.crib.Value.Right != null)
                {
                    item.RightCRIB = this.crib.Value.Right.Value;
                }
                if (this.crib.Value.Left != null)
                {
                    item.LeftCRIB = this.crib.Value.Left.Value;
                }
            }

            if (this.gbasex != null)
            {
                if (this.gbasex.Value.Right != null)
                {
                    item.RightGBASEX = this.gbasex.Value.Right.Value;
                }
                if (this.gbasex.Value.Left != null)
                {
                    item.LeftGBASEX = this.gbasex.Value.Left.Value;
                }
            }

            if (this.frnt != null)
            {
                if (this.frnt.Value.Right != null)
                {
                    item.RightFRNT = this.frnt.Value.Right.Value;
                }
                if (this.frnt.Value.Left != null)
                {
                    item.LeftFRNT = this.frnt.Value.Left.Value;
                }
            }
            // The field is filled from the measure control only when it is empty. Once set, it is
            // encoded and sent as is.
            if (this.measureImage == null)
            {
                this.measureImage = measure.MeasureImage;
            }
            // Every image is encoded as JPEG. A null image field leaves its byte array null, and
            // that null is passed on to AddMeasure or EditMeasure.
            byte[] imageData = null, measureData = null, pantoImageData = null, ztiltImageData = null;
            if (this.image != null)
            {
                imageData = Imaging.ConvertImageToByteArray(this.image, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            if (this.measureImage != null)
            {
                measureData = Imaging.ConvertImageToByteArray(this.measureImage, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            if (this.pantoImage != null)
            {
                pantoImageData = Imaging.ConvertImageToByteArray(this.pantoImage, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            if (this.ztiltImage != null)
            {
                ztiltImageData = Imaging.ConvertImageToByteArray(this.ztiltImage, System.Drawing.Imaging.ImageFormat.Jpeg);
            }

            // Without the prescription form, the prescription comes from the fields loaded or set
            // earlier. The flags, frame type and LT values fall back to false or 0 when missing,
            // while the other pairs are copied with their nulls.
            if (this.rxForm == null)
            {
                // Sphere and cylinder reach the item only through this block, which runs only when
                // a material name is set. Addition and FRNT are sent again below from the fields
                // this block rewrites. A null side enters the computation as 0, for example a null
                // right sphere gives rsph 0.
                if (!string.IsNullOrEmpty(this.material.Name))
                {
                    double rsph = 0, lsph = 0, rcyl = 0, lcyl = 0, radd = 0, ladd = 0, rfrnt = 0, lfrnt = 0;
                    if (this.sph != null)
                    {
                        if (this.sph.Value.Right != null)
                        {
                            rsph = this.sph.Value.Right.Value;
                        }
                        if (this.sph.Value.Left != null)
                        {
                            lsph = this.sph.Value.Left.Value;
                        }
                    }
                    if (this.cyl != null)
                    {
                        if (this.cyl.Value.Right != null)
                        {
                            rcyl = this.cyl.Value.Right.Value;
                        }
                        if (this.cyl.Value.Left != null)
                        {
                            lcyl = this.cyl.Value.Left.Value;
                        }
                    }
                    if (this.add != null)
                    {
                        if (this.add.Value.Right != null)
                        {
                            radd = this.add.Value.Right.Value;
                        }
                        if (this.add.Value.Left != null)
                        {
                            ladd = this.add.Value.Left.Value;
                        }
                    }
                    // The right side uses its own Frnt instance, given the material name and the
                    // three values. FrntOpt becomes the right FRNT, and Sph, Cyl and Add are read
                    // back afterwards, so the values stored are the ones the object holds at that
                    // point rather than the inputs.
                    using (Frnt f = new Frnt())
                    {
                        f.Material = material.Name;
                        f.Sph = rsph;
                        f.Cyl = rcyl;
                        f.Add = radd;
                        rfrnt = f.FrntOpt;
                        rsph = f.Sph;
                        rcyl = f.Cyl;
                        radd = f.Add;
                    }
                    // The left side repeats the same steps with a separate instance, so the right
                    // side's values play no part in it.
                    using (Frnt f = new Frnt())
                    {
                        f.Material = material.Name;
                        f.Sph = lsph;
                        f.Cyl = lcyl;
                        f.Add = ladd;
                        lfrnt = f.FrntOpt;
                        lsph = f.Sph;
                        lcyl = f.Cyl;
                        ladd = f.Add;
                    }

                    // The fields are overwritten with the results. After such a save the sph, cyl,
                    // add and frnt pairs hold values on both sides, 0 where they were null before,
                    // and later saves start from these.
                    this.sph = new SideData<double?>(rsph, lsph);
                    this.cyl = new SideData<double?>(rcyl, lcyl);
                    this.add = new SideData<double?>(radd, ladd);
                    this.frnt = new SideData<double?>(rfrnt, lfrnt);
                    item.RightSPH = rsph;
                    item.LeftSPH = lsph;
                    item.RightCYL = rcyl;
                    item.LeftCYL = lcyl;
                    item.RightADD = radd;
                    item.LeftADD = ladd;
                    item.RightFRNT = rfrnt;
                    item.LeftFRNT = lfrnt;
                }
                // These pairs are copied whole, so a null side stays null in the item. When a
                // material was set, add and frnt here read the fields just rewritten above, so
                // they repeat the values already assigned.
                if (this.ax != null)
                {
                    item.RightAX = this.ax.Value.Right;
                    item.LeftAX = this.ax.Value.Left;
                }
                if (this.add != null)
                {
                    item.RightADD = this.add.Value.Right;
                    item.LeftADD = this.add.Value.Left;
                }
                if (this.prvm != null)
                {
                    item.RightPRVM = this.prvm.Value.Right;
                    item.LeftPRVM = this.prvm.Value.Left;
                }
                if (this.prva != null)
                {
                    item.RightPRVA = this.prva.Value.Right;
                    item.LeftPRVA = this.prva.Value.Left;
                }
                if (this.frnt != null)
                {
                    item.RightFRNT = this.frnt.Value.Right;
                    item.LeftFRNT = this.frnt.Value.Left;
                }
                if (this.gbasex != null)
                {
                    item.RightGBASEX = this.gbasex.Value.Right;
                    item.LeftGBASEX = this.gbasex.Value.Left;
                }
                if (this.mbase != null)
                {
                    item.RightMBASE = this.mbase.Value.Right;
                    item.LeftMBASE = this.mbase.Value.Left;
                }
                // Null PTOK and OCR become false. For each LT pair, a null side becomes 0 or
                // false, while a null pair leaves both item sides untouched.
                item.PTOK = ptok == null ? false : ptok.Value;
                item.OCR = ocr == null ? false : ocr.Value;
                if (this._ltlvl != null)
                {
                    item.Right_LTLVL = this._ltlvl.Value.Right == null ? 0 : this._ltlvl.Value.Right.Value;
                    item.Left_LTLVL = this._ltlvl.Value.Left == null ? 0 : this._ltlvl.Value.Left.Value;
                }
                if (this._ltdia != null)
                {
                    item.Right_LTDIA = this._ltdia.Value.Right == null ? 0 : this._ltdia.Value.Right.Value;
                    item.Left_LTDIA = this._ltdia.Value.Left == null ? 0 : this._ltdia.Value.Left.Value;
                }
                if (this._ltframe != null)
                {
                    item.Right_LTFRAME = this._ltframe.Value.Right == null ? false : this._ltframe.Value.Right.Value;
                    item.Left_LTFRAME = this._ltframe.Value.Left == null ? false : this._ltframe.Value.Left.Value;
                }
                if (this._ltwidth != null)
                {
                    item.Right_LTWIDTH = this._ltwidth.Value.Right == null ? 0 : this._ltwidth.Value.Right.Value;
                    item.Left_LTWIDTH = this._ltwidth.Value.Left == null ? 0 : this._ltwidth.Value.Left.Value;
                }
                // A null frame type is sent as 0.
                item.FTYP = this.ftyp == null ? 0 : this.ftyp.Value;
            }
            else
            {
                // With the prescription form present, its values are used. FTYP and the LT levels
                // pass through the FrameDataSource and BlendingDataSource lookups, and the rest is
                // copied directly. The thickness and weight pairs are sent only in this branch.
                item.FTYP = FrameDataSource.GetValue(this.rxForm.FTYP);
                item.RightSPH = this.rxForm.RightSPH;
                item.LeftSPH = this.rxForm.LeftSPH;
                item.RightCYL = this.rxForm.RightCYL;
                item.LeftCYL = this.rxForm.LeftCYL;
                item.RightAX = this.rxForm.RightAX;
                item.LeftAX = this.rxForm.LeftAX;
                item.RightADD = this.rxForm.RightADD;
                item.LeftADD = this.rxForm.LeftADD;
                item.RightPRVM = this.rxForm.RightPRVM;
                item.LeftPRVM = this.rxForm.LeftPRVM;
                item.RightPRVA = this.rxForm.RightPRVA;
                item.LeftPRVA = this.rxForm.LeftPRVA;
                item.RightMBASE = this.rxForm.RightMBASE;
                item.LeftMBASE = this.rxForm.LeftMBASE;
                item.PTOK = this.rxForm.PTOK;
                item.OCR = this.rxForm.OCR;
                item.Right_LTLVL = BlendingDataSource.GetValue(this.rxForm.Right_LTLVL);
                item.Left_LTLVL = BlendingDataSource.GetValue(this.rxForm.Left_LTLVL);
                item.Right_LTDIA = this.rxForm.Right_LTDIA;
                item.Left_LTDIA = this.rxForm.Left_LTDIA;
                item.Right_LTFRAME = this.rxForm.Right_LTFRAME;
                item.Left_LTFRAME = this.rxForm.Left_LTFRAME;
                item.Right_LTWIDTH = this.rxForm.Right_LTWIDTH;
                item.Left_LTWIDTH = this.rxForm.Left_LTWIDTH;
                if (this.cthick != null)
                {
                    item.RightCTHICK = this.cthick.Value.Right;
                    item.LeftCTHICK = this.cthick.Value.Left;
                }
                if (this.cthnp != null)
                {
                    item.RightCTHNP = this.cthnp.Value.Right;
                    item.LeftCTHNP = this.cthnp.Value.Left;
                }
                if (this.cthna != null)
                {
                    item.RightCTHNA = this.cthna.Value.Right;
                    item.LeftCTHNA = this.cthna.Value.Left;
                }
                if (this.weight != null)
                {
                    item.RightWEIGHT = this.weight.Value.Right;
                    item.LeftWEIGHT = this.weight.Value.Left;
                }
                if (this.gbasex != null)
                {
                    item.RightGBASEX = this.gbasex.Value.Right;
                    item.LeftGBASEX = this.gbasex.Value.Left;
                }
                if (this.frnt != null)
                {
                    item.RightFRNT = this.frnt.Value.Right;
                    item.LeftFRNT = this.frnt.Value.Left;
                }

                 item.PTOK = this.rxForm.PTOK;
                 item.OCR = this.rxForm.OCR;
                 item.FTYP = FrameDataSource.GetValue(this.rxForm.FTYP);
                 item.Right_LTLVL = BlendingDataSource.GetValue(this.rxForm.Right_LTLVL);
                 item.Left_LTLVL = BlendingDataSource.GetValue(this.rxForm.Left_LTLVL);
                 item.Right_LTDIA = this.rxForm.Right_LTDIA;
                 item.Left_LTDIA = this.rxForm.Left_LTDIA;
                 item.Right_LTFRAME = this.rxForm.Right_LTFRAME;
                 item.Left_LTFRAME = this.rxForm.Left_LTFRAME;
                 item.Right_LTWIDTH = this.rxForm.Right_LTWIDTH;
                 item.Left_LTWIDTH = this.rxForm.Left_LTWIDTH;
            }

            // The identity, lens naming, material and extra values are set the same way in both
            // branches. MeasureID carries jobNum, and UniqueMeasureID carries the ID kept from a
            // load or an earlier add.
            item.LNAM = this.lnam;
            item.LDNAM = this.ldnam;
            item.CustomLCAT = this.customLCAT;
            item.CustomLNAM = this.customLNAM;
            item.ClientID = custID;
            item.MeasureID = this.jobNum;
            item.UniqueMeasureID = this.uniqueMeasureID;
            item.MeasureDate = DateTime.Now;
            item.LDID = this.ldid;
            item.MaterialName = this.material.Name;
            item.MaterialDisplayName = this.material.DisplayName;
            item.MaterialIndex = this.material.Index;
            item.HardCoating = _hardCoating;
            item.AntiReflex = _antiReflex;
            item.Colors = _colors;
            item.PhotoChromatic = _photoChromatic;
            item.Polarized = _polarized;
            item.Others1 = _others1;
            item.Others2 = _others2;
            item.Description = _description;
            item.Doctor = _doctor;
            // Only the file name is stored, matching the way LoadFromCloud rebuilds the path under
            // the designer/oma folder. traceData is sent only together with a shape file.
            if (!string.IsNullOrEmpty(shapeFileName))
            {
                item.ShapeFileName = Path.GetFileName(shapeFileName);
                item.TraceData = traceData;
            }
            // Operator and device names are set only when an image tag exists; otherwise the item
            // keeps its defaults for them.
            if (imageTag != null)
            {
                item.OperatorName = imageTag.Operator;
                item.DeviceName = imageTag.Device;
            }
            // A custom lens name takes priority over the design ID. In that case the category is
            // customLCAT if it appears in the category list and null otherwise (also when no list
            // is loaded), and LensCategory is never set for a custom lens.
            bool useCategoryModel = !string.IsNullOrWhiteSpace(customLNAM);
            string category = null;
            if(useCategoryModel)
            {
                if (bds.CategoriesList != null)
                {
                    foreach (Categories c in bds.CategoriesList)
                    {
                        if (c.ID == customLCAT)
                        {
                            category = c.ID;
                            break;
                        }
                    }
                }
                // Saving with a custom lens name also shows that name on the lens brand label.
                this.lensBrandLabel.Text = customLNAM;
            }
            else
            {
                // In the design lookup, a model with submodels matches only on a submodel ID and
                // its own ID is ignored. A model without submodels matches on its own ID. The
                // first match, in list order, sets category.
                if (!string.IsNullOrEmpty(ldid))
                {
                    if (bds.CategoriesList != null)
                    {
                        bool matched = false;
                        foreach (Categories c in bds.CategoriesList)
                        {
                            foreach (DesignModel m in c.Models)
                            {
                                if (m.SubModels.Count > 0)
                                {
                                    bool found = false;
                                    foreach (SubModel sm in m.SubModels)
                                    {
                                        if (sm.ID == ldid)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (!found)
                                    {
                                        // This moves on to the next model only; the other models
                                        // in the same category are still checked.
                                        continue;
                                    }
                                    category = c.ID;
                                    matched = true;
                                    break;
                                }
                                else
                                {
                                    if (m.ID == ldid)
                                    {
                                        category = c.ID;
                                        matched = true;
                                        break;
                                    }
                                }
                            }
                            // Without this check, the outer loop would go on scanning later
                            // categories and could replace category with a later match of the same
                            // ID.
                            if (matched)
                            {
                                break;
                            }
                        }
                    }
                }

                // Only these four category IDs set LensCategory, to 1 through 4. Any other ID, or
                // a null category (for example an empty or unmatched ldid), leaves it unset.
                // Example: an ldid found among the submodels of a model listed under PROGRESSIVE
                // gives 4.
                switch (category)
                {
                    case "SINGLEVISION":
                        item.LensCategory = 1;
                        break;
                    case "BIFOCAL":
                        item.LensCategory = 2;
                        break;
                    case "OCCUPATIONAL":
                        item.LensCategory = 3;
                        break;
                    case "PROGRESSIVE":
                        item.LensCategory = 4;
                        break;
                }
            }

            // Credentials are applied only when the saved account has customer data, and IsOwner
            // is not assigned here, unlike in LoadFromCloud. The new object stays in cds, so later
            // saves take the branch below.
            if (this.cds == null)
            {
                this.cds = new CloudDBStorage();
                var a = new Account();
                if (a.AccountData != null)
                {
                    if (a.AccountData.Customer != null)
                    {
                        cds.LoginName = a.AccountData.Customer.Email;
                        cds.Password = a.AccountData.Customer.Password;
                        cds.Token = a.AccountData.Customer.Token;
                    }
                }
                var r = cds.Login();
                if (r.IsOK)
                {
                    // AddMeasure takes the client along with the item and the four byte arrays. On
                    // success the unique ID is read from cds itself and the job number from the
                    // response, so a later save with update set sends both back.
                    r = cds.AddMeasure(this.client, item, imageData, pantoImageData, ztiltImageData, measureData);
                    if (r.IsOK)
                    {
                        this.uniqueMeasureID = cds.UniqueMeasureID;
                        this.jobNum = r.MeasureID;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(r.Message))
                        {
                            MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgError, MessageBoxButtons.OK);
                        }
                        else
                        {
                            MessageDlg.Show(r.Message, Resources.MsgInformation, MessageBoxButtons.OK);
                        }
                    }
                }
                else
                {
                    // A failed login shows the server message as it is, even when that message is
                    // empty.
                    MessageDlg.Show(r.Message, Resources.MsgInformation, MessageBoxButtons.OK);
                }
                // r holds the add response when the login succeeded and the login response
                // otherwise, so the result is false on either failure.
                return r.IsOK;
            }
            else
            {
                Response r;
                // With update set, the item is sent with EditMeasure and jobNum is kept. Otherwise
                // jobNum is taken from a successful AddMeasure response.
                if (update)
                {
                    // EditMeasure takes no client. The item it receives carries uniqueMeasureID
                    // and jobNum from the last load or add.
                    r = this.cds.EditMeasure(item, imageData, pantoImageData, ztiltImageData, measureData);
                }
                else
                {
                    r = this.cds.AddMeasure(this.client, item, imageData, pantoImageData, ztiltImageData, measureData);
                    if (r.IsOK)
                    {
                        this.jobNum = r.MeasureID;
                        this.uniqueMeasureID = this.cds.UniqueMeasureID;
                    }
                }
                // A failure from either call is shown with the error caption. An empty message is
                // replaced by the generic internet connection error.
                if (!r.IsOK)
                {
                    if (string.IsNullOrEmpty(r.Message))
                    {
                        MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgError, MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageDlg.Show(r.Message, Resources.MsgError, MessageBoxButtons.OK);
                    }
                }
                return r.IsOK;
            }
        }
    }
}
