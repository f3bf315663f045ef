using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using CoreLib;
using CoreLib.Types;

namespace RalroNo
{
    /// <summary>
    /// The printable job papers, written as PNG pages into Data/Orders under MyApp.AppFolder: the
    /// job ticket and the order report (an A4 page at 120 dpi).
    /// </summary>
    public static class Reports
    {
        private const int DPI = 120;
        private const int MARGIN = 60;

        /// <summary>
        /// Writes Data/Orders/NNNNNNNN-ticket.png: the job number, the measurement's number in the
        /// database (none before the first save) and the date, large enough to read on a tray.
        /// </summary>
        public static void CreateTicket(int jobNum, long uniqueMeasureID)
        {
            using (var page = new Page(600, 200))
            {
                page.Title(string.Format("Job {0:00000000}", jobNum));
                page.Line("Measure ID", uniqueMeasureID == 0 ? "-" : uniqueMeasureID.ToString());
                page.Line("Date", DateTime.Now.ToString("g"));
                page.Save(FileName(string.Format("{0:00000000}-ticket.png", jobNum)));
            }
        }

        /// <summary>
        /// Writes Data/Orders/NNNNNNNN.png, the order of the job: the shop's order logo, customer,
        /// lens, prescription, centration data, options and the frame picture (measureImage), and
        /// gives its path.
        /// </summary>
        public static void CreateOrder(string lnam, string ldnam, string customLNAM, string customLCAT, int ftyp, MaterialData? material,
            SideData<double?>? sph, SideData<double?>? cyl, SideData<int?>? ax, SideData<double?>? add, SideData<double?>? prvm, SideData<int?>? prva,
            SideData<double?>? crib, SideData<double?>? mbase, bool? ptok, bool? ocr, SideData<int?>? ltlvl, SideData<int?>? ltdia,
            SideData<double?> ipd, SideData<double?> seght, BoxData hbox, BoxData vbox, SideData<double?> fed, double? dbl, double? panto,
            double? ztilt, double? bvd, double? rvd, string hardCoating, string antiReflex, string colors, string photoChromatic,
            string polarized, string others1, string others2, string description, string custName, int jobNum, long uniqueMeasureID,
            Bitmap measureImage, out string orderReportFile)
        {
            using (var page = new Page(992, 1403))
            {
                // The order logo picked in the launcher's options heads the page: the language's
                // file, else order.png.
                string culture = string.IsNullOrEmpty(Config.Culture) ? CultureInfo.CurrentCulture.TwoLetterISOLanguageName : Config.Culture;
                string logo = Path.Combine(MyApp.AppFolder, "Data", "Report", string.Format("order{0}.png", culture));
                if (!File.Exists(logo))
                {
                    logo = Path.Combine(MyApp.AppFolder, "Data", "Report", "order.png");
                }
                if (File.Exists(logo))
                {
                    using (Image image = Image.FromFile(logo))
                    {
                        page.Picture(image, new Rectangle(712, 20, 220, 90));
                    }
                }
                page.Title(string.Format("Order - Job {0:00000000}", jobNum));
                page.Line("Customer", custName);
                page.Line("Measure ID", uniqueMeasureID == 0 ? "-" : uniqueMeasureID.ToString());
                page.Line("Date", DateTime.Now.ToString("g"));
                int top = page.Y;

                page.Heading("Lens");
                if (string.IsNullOrWhiteSpace(customLNAM))
                {
                    page.Line("Design", string.IsNullOrEmpty(lnam) ? ldnam : string.Format("{0} ({1})", ldnam, lnam));
                }
                else
                {
                    page.Line("Design", customLNAM);
                    page.Line("Category", customLCAT);
                }
                page.Line("Frame", ftyp == 0 ? null : FrameDataSource.GetName(ftyp));
                if (material != null && !string.IsNullOrEmpty(material.Value.Name))
                {
                    page.Line("Material", string.Format("{0} ({1:0.00})", material.Value.DisplayName, material.Value.Index));
                }
                if (measureImage != null)
                {
                    page.Picture(measureImage, new Rectangle(560, top + 16, 372, 260));
                }

                page.Heading("Prescription");
                page.Row("", "Right", "Left");
                page.Row("SPH", sph?.Right, sph?.Left, true);
                page.Row("CYL", cyl?.Right, cyl?.Left, true);
                page.Row("AX", Text(ax?.Right), Text(ax?.Left));
                page.Row("ADD", add?.Right, add?.Left, true);
                page.Row("Prism", prvm?.Right, prvm?.Left);
                page.Row("Prism base", Text(prva?.Right), Text(prva?.Left));
                page.Row("Diameter", crib?.Right, crib?.Left);
                page.Row("Base curve", mbase?.Right, mbase?.Left);
                if (ltlvl != null && (ltlvl.Value.Right ?? 0) + (ltlvl.Value.Left ?? 0) > 0)
                {
                    page.Row("Blending", Blending(ltlvl.Value.Right), Blending(ltlvl.Value.Left));
                    page.Row("Blending diameter", Text(ltdia?.Right), Text(ltdia?.Left));
                }

                page.Heading("Centration (mm, degrees)");
                page.Row("", "Right", "Left");
                page.Row("Pupillary distance", ipd.Right, ipd.Left);
                page.Row("Fitting height", seght.Right, seght.Left);
                page.Row("Box width", hbox.RightSize, hbox.LeftSize);
                page.Row("Box height", vbox.RightSize, vbox.LeftSize);
                page.Row("Effective diameter", fed.Right, fed.Left);
                page.Row("Bridge (DBL)", dbl, null);
                page.Row("Pantoscopic angle", panto, null);
                page.Row("Wrap angle", ztilt, null);
                page.Row("Back vertex distance", bvd, null);
                page.Row("Rotation distance", rvd, null);

                page.Heading("Options");
                page.Line("Thinning", Utils.GetSwitchText(ptok ?? false));
                page.Line("Wear fit", Utils.GetSwitchText(ocr ?? false));
                page.Option("Hard coating", hardCoating);
                page.Option("Anti-reflex", antiReflex);
                page.Option("Colour", colors);
                page.Option("Photochromic", photoChromatic);
                page.Option("Polarized", polarized);
                page.Option("Other", others1);
                page.Option("Other", others2);
                page.Option("Notes", description);

                orderReportFile = FileName(string.Format("{0:00000000}.png", jobNum));
                page.Save(orderReportFile);
            }
        }

        private static string FileName(string name)
        {
            string dir = Path.Combine(MyApp.AppFolder, "Data", "Orders");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        private static string Text(int? value)
        {
            return value == null ? string.Empty : value.Value.ToString();
        }

        private static string Blending(int? value)
        {
            return value == null ? string.Empty : BlendingDataSource.GetName(value.Value);
        }

        /// <summary>
        /// A white page drawn top to bottom: a title, headings, label-value lines and
        /// label-right-left rows.
        /// </summary>
        private sealed class Page : IDisposable
        {
            private readonly Bitmap bitmap;
            private readonly Graphics graphics;
            private readonly Font titleFont = new Font(FontFamily.GenericSansSerif, 26, FontStyle.Bold, GraphicsUnit.Pixel);
            private readonly Font headingFont = new Font(FontFamily.GenericSansSerif, 19, FontStyle.Bold, GraphicsUnit.Pixel);
            private readonly Font font = new Font(FontFamily.GenericSansSerif, 16, GraphicsUnit.Pixel);

            public int Y { get; private set; } = MARGIN;

            public Page(int width, int height)
            {
                bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                bitmap.SetResolution(DPI, DPI);
                graphics = Graphics.FromImage(bitmap);
                graphics.Clear(Color.White);
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            }

            public void Title(string text)
            {
                graphics.DrawString(text, titleFont, Brushes.Black, MARGIN, Y);
                Y += 44;
            }

            public void Heading(string text)
            {
                Y += 14;
                graphics.DrawString(text, headingFont, Brushes.Black, MARGIN, Y);
                Y += 28;
                graphics.DrawLine(Pens.Gray, MARGIN, Y, 500, Y);
                Y += 6;
            }

            public void Line(string label, string value)
            {
                graphics.DrawString(label, font, Brushes.DimGray, MARGIN, Y);
                graphics.DrawString(string.IsNullOrEmpty(value) ? "-" : value, font, Brushes.Black, MARGIN + 160, Y);
                Y += 24;
            }

            /// <summary>
            /// A line only when the option is chosen.
            /// </summary>
            public void Option(string label, string value)
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    Line(label, value);
                }
            }

            public void Row(string label, string right, string left)
            {
                graphics.DrawString(label, font, Brushes.DimGray, MARGIN, Y);
                graphics.DrawString(right, font, Brushes.Black, MARGIN + 220, Y);
                graphics.DrawString(left, font, Brushes.Black, MARGIN + 340, Y);
                Y += 24;
            }

            /// <summary>
            /// Numbers with two decimals, dioptres with their sign; a missing side is left empty.
            /// </summary>
            public void Row(string label, double? right, double? left, bool signed = false)
            {
                Row(label, Number(right, signed), Number(left, signed));
            }

            private static string Number(double? value, bool signed)
            {
                if (value == null)
                {
                    return string.Empty;
                }
                return signed ? Utils.FormatWithSign(value.Value) : value.Value.ToString("0.00");
            }

            /// <summary>
            /// Draws the picture as large as it fits in the frame, keeping its proportions.
            /// </summary>
            public void Picture(Image image, Rectangle frame)
            {
                double scale = Math.Min((double)frame.Width / image.Width, (double)frame.Height / image.Height);
                var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
                graphics.DrawImage(image, new Rectangle(frame.X + (frame.Width - size.Width) / 2, frame.Y, size.Width, size.Height));
                graphics.DrawRectangle(Pens.Gray, frame.X, frame.Y, frame.Width, size.Height);
            }

            public void Save(string fileName)
            {
                bitmap.Save(fileName, ImageFormat.Png);
            }

            public void Dispose()
            {
                graphics.Dispose();
                bitmap.Dispose();
                titleFont.Dispose();
                headingFont.Dispose();
                font.Dispose();
            }
        }
    }
}
