/*
 * Builds one XML export record for the current job and writes it to disk. The record combines the
 * frame measurements on this form, the prescription, lens design data and the captured photo. The
 * prescription comes from the open Rx form if there is one, or else from values stored on this
 * form. Lens design values come from the designer's LMS file for the job, with stored or custom
 * lens names used when that file gives no data. The record is an ExportData object written out by
 * XmlSerializer. The Dispose override releases the form's designer components.
 */
using System;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Types;
using CoreLib.VCA;
using CoreLib.Measurement;
using System.Xml;

using System.Xml.Serialization;


namespace RalroNo
{
    public partial class MeasureForm : Form
    {
        /// <summary>
        /// Writes the measurements, prescription, lens design and photo to a new XML file in the
        /// export folder. exportFileName is set before any writing, so the caller gets the path
        /// even when the write fails; write errors are caught below and shown to the user.
        /// </summary>
        private void BuildExportXMLFile(out string exportFileName)
        {
            // The export folder sits under the application folder and is created on the first
            // export. Every later export reuses it.
            string exportDir = System.IO.Path.Combine(MyApp.AppFolder, "Data", "Export");
            if (!System.IO.Directory.Exists(exportDir))
            {
                System.IO.Directory.CreateDirectory(exportDir);
            }

            // The timestamp has minute resolution, so a second export for the same customer within
            // one minute reuses the name, and StreamWriter overwrites that file. Characters a file
            // name cannot hold are dropped from the customer's name.
            exportFileName = System.IO.Path.Combine(exportDir, string.Concat(string.Format("{0}{1}.xml", custName, DateTime.Now.ToString("yyyyMMddHHmm"))
                                                        .Split(Utils.InvalidChars)));

            // The LMS file name is the job number padded to eight digits, so jobNum 1234 reads
            // "00001234.LMS" from the designer output path. The reader stays open until the XML
            // has been written, and it is disposed when the using block ends.
            using (LMSReader lmsReader = new LMSReader(System.IO.Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.LMS", jobNum))))
            {
                // Each SideData is built with the right-eye value first and the left-eye value
                // second. The lens-treatment fields are added after the prescription branch below.
                ExportData data = new ExportData()
                {
                    CUSTOMER = custName,
                    JOB = string.Format("{0:00000000}", jobNum),
                    LABORATORY = (new Account()).AccountData.Business.Name,
                    DATETIME = DateTime.Now,
                    HBOX = new SideData<double?>(measure.RightHBOX, measure.LeftHBOX),
                    VBOX = new SideData<double?>(measure.RightVBOX, measure.LeftVBOX),
                    DBL = measure.Dbl,
                    IPD = new SideData<double?>(measure.RightIPDc, measure.LeftIPDc),
                    SEGHT = new SideData<double?>(measure.RightSEGHT, measure.LeftSEGHT),
                    FED = new SideData<double?>(measure.RightFED, measure.LeftFED),
                    PANTO = measure.Panto,
                    ZTILT = measure.ZTilt,
                    BVD = measure.Bvd,
                    RVD = measure.Rvd,
                    LTLVL = _ltlvl,
                    LTDIA = _ltdia,
                    LTFRAME = _ltframe,
                    LTWIDTH = _ltwidth,
                };

                // An open Rx form takes precedence over stored values. Its lens-option values are
                // also copied into this form's own fields, so a later export made without the Rx
                // form still carries them.
                if (rxForm != null)
                {
                    data.SPH = new SideData<double?>(rxForm.RightSPH, rxForm.LeftSPH);
                    data.CYL = new SideData<double?>(rxForm.RightCYL, rxForm.LeftCYL);
                    data.AX = new SideData<int?>(rxForm.RightAX, rxForm.LeftAX);
                    data.ADD = new SideData<double?>(rxForm.RightADD, rxForm.LeftADD);
                    data.PRVM = new SideData<double?>(rxForm.RightPRVM, rxForm.LeftPRVM);
                    data.PRVA = new SideData<int?>(rxForm.RightPRVA, rxForm.LeftPRVA);
                    // MBASE is set only when at least one eye has a value. When both are null,
                    // data.MBASE keeps whatever ExportData starts with.
                    if (rxForm.RightMBASE != null || rxForm.LeftMBASE != null)
                    {
                        data.MBASE = new SideData<double?>(rxForm.RightMBASE, rxForm.LeftMBASE);
                    }
                    _hardCoating = rxForm.HardCoating;
                    _antiReflex = rxForm.AntiReflex;
                    _colors = rxForm.Colors;
                    _photoChromatic = rxForm.PhotoChromatic;
                    _polarized = rxForm.Polarized;
                    _others1 = rxForm.Others1;
                    _others2 = rxForm.Others2;
                    _description = rxForm.Description;
                    _doctor = rxForm.Doctor;
                }
                else
                {
                    // Without an Rx form, the prescription values already stored on this form are
                    // used as they are, and MBASE is assigned even when it is null.
                    data.SPH = sph;
                    data.CYL = cyl;
                    data.AX = ax;
                    data.ADD = add;
                    data.PRVM = prvm;
                    data.PRVA = prva;
                    data.MBASE = mbase;
                }

                // Lens design values are copied from the LMS file only when the reader reports
                // success.
                if (lmsReader.Success)
                {
                    data.LNAM = lmsReader.LNAM;
                    data.LDNAM = lmsReader.LDNAM;
                    data.LIND = lmsReader.LIND;
                    data.CRIB = lmsReader.CRIB;
                    data.MINCTR = lmsReader.MINCTR;
                    data.MINEDG = lmsReader.MINEDG;
                    data.LDDRSPH = lmsReader.LDDRSPH;
                    data.LDDRCYL = lmsReader.LDDRCYL;
                    data.LDDRAX = lmsReader.LDDRAX;
                    data.LDPTPRVM = lmsReader.LDPTPRVM;
                    data.LDPTPRVA = lmsReader.LDPTPRVA;
                    data.CTHNA = lmsReader.CTHNA;
                    data.GBASEX = lmsReader.GBASEX;
                    data.FRNT = lmsReader.FRNT;
                    data.LDNRSPH = lmsReader.LDNRSPH;
                    data.LDNRCYL = lmsReader.LDNRCYL;
                    data.LDNRAX = lmsReader.LDNRAX;
                    data.BCERIN = lmsReader.BCERIN;
                    data.BCERUP = lmsReader.BCERUP;
                    data.GTHK = lmsReader.GTHK;
                    data.CTHICK = lmsReader.CTHICK;
                    data.CTHNP = lmsReader.CTHNP;
                    data.WEIGHT = lmsReader.WEIGHT;
                }
                else if (string.IsNullOrWhiteSpace(customLNAM))
                {
                    data.LNAM = new SideData<string>(lnam, lnam);
                    data.LDNAM = new SideData<string>(ldnam, ldnam);
                }
                else
                {
                    // Both properties refer to the same SideData instance.
                    data.LDNAM = data.LNAM = new SideData<string>(customLNAM, customLNAM);
                }

                // These fields are read in both branches. In the Rx-form branch they were just
                // refreshed above, and in the other branch they hold values from earlier.
                data.HardCoating = _hardCoating;
                data.AntiReflex = _antiReflex;
                data.Colors = _colors;
                data.PhotoChromatic = _photoChromatic;
                data.Polarized = _polarized;
                data.Others1 = _others1;
                data.Others2 = _others2;
                data.Description = _description;
                data._LDID = ldid;

                // The photo is embedded as JPEG bytes in the record.
                data.ImageData = CoreLib.Drawing.Imaging.ConvertImageToByteArray(image, ImageFormat.Jpeg);

                try
                {
                    XmlWriterSettings xmlWriterSettings = new XmlWriterSettings() { Indent = true };
                    XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to the empty namespace stops XmlSerializer from
                    // adding its default xsi and xsd namespace declarations to the root element.
                    namespaces.Add(string.Empty, string.Empty);

                    // StreamWriter creates the file or replaces an existing one with the same
                    // name.
                    using (System.IO.TextWriter tw = new StreamWriter(exportFileName))
                    {
                        XmlSerializer xmls = new XmlSerializer(typeof(ExportData));

                        using (XmlWriter xmlWriter = XmlWriter.Create(tw, xmlWriterSettings))
                        {
                            xmls.Serialize(xmlWriter, data, namespaces);
                        }
                    }
                }
                catch
                {
                    // Any exception from building the writer or serializing lands here. The user
                    // sees a message, nothing is rethrown, and the method returns normally with
                    // exportFileName already set.
                    CoreLib.Dialogs.MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// The designer components are disposed only on an explicit Dispose call, where disposing
        /// is true. The base Form cleanup runs in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
