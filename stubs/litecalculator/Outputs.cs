// Stand-in for litecalculator.exe, the lens-design engine (not served here): writes the result files of a
// calculated request (LMS record file, CSV maps, PNG views, OBJ models, PDF report).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace LiteCalculator
{
    public sealed class Outputs
    {
        private readonly Request request;
        private readonly Lens[] lenses;
        private readonly string folder;
        private readonly string job;

        public Outputs(Request request, Lens[] lenses, string folder, string job)
        {
            this.request = request;
            this.lenses = lenses;
            this.folder = folder;
            this.job = job;
        }

        /// <summary>
        /// The LMS records: every value for both eyes as "right;left".
        /// </summary>
        public void WriteResult(string path)
        {
            var sb = new StringBuilder();
            sb.AppendLine("REQ=LMS");
            sb.AppendLine("JOB=" + job);
            sb.AppendLine("STATUS=0");
            sb.AppendLine("LNAM=" + request.Field("LNAM", 0) + ";" + request.Field("LNAM", 1));
            sb.AppendLine("LDNAM=" + request.Field("LDNAM", 0) + ";" + request.Field("LDNAM", 1));
            Pair(sb, "LIND", l => l.Index, "0.000");
            Pair(sb, "FRNT", l => l.FrontCurve);
            Pair(sb, "SPH", l => l.Sph);
            Pair(sb, "CYL", l => l.Cyl);
            Pair(sb, "AX", l => l.Axis, "0");
            Pair(sb, "ADD", l => l.Add);
            Pair(sb, "HBOX", l => l.HBox, "0.0");
            Pair(sb, "VBOX", l => l.VBox, "0.0");
            Pair(sb, "CRIB", l => l.Crib, "0");
            Pair(sb, "CTHICK", l => l.CenterThickness);
            Pair(sb, "CTHNP", l => l.EdgeMax);
            Pair(sb, "CTHNA", l => l.EdgeMaxAngle, "0");
            Pair(sb, "MINCTR", l => l.MinCenter);
            Pair(sb, "MINEDG", l => l.EdgeMin);
            Pair(sb, "GTHK", l => l.GeometricCenterThickness);
            Pair(sb, "WEIGHT", l => l.Weight, "0.0");
            Pair(sb, "GBASEX", l => l.BackBase);
            Pair(sb, "LDDRSPH", l => l.DistSph);
            Pair(sb, "LDDRCYL", l => l.DistCyl);
            Pair(sb, "LDDRAX", l => l.Axis, "0");
            Pair(sb, "LDNRSPH", l => l.DistSph + l.Add);
            Pair(sb, "LDNRCYL", l => l.DistCyl);
            Pair(sb, "LDNRAX", l => l.Axis, "0");
            Pair(sb, "LDPTPRVM", l => l.TotalPrism);
            Pair(sb, "LDPTPRVA", l => l.TotalPrismBase, "0");
            Pair(sb, "BCERIN", l => (l.FitU - l.HBox / 2) * (l.Side == 0 ? 1 : -1));
            Pair(sb, "BCERUP", l => l.VBox / 2 - l.FitV);
            if (lenses[0].Design.Kind != DesignKind.SingleVision)
            {
                // Lens marks: the distance circle's diameter, and the near circle's inset and depth below the fitting
                // point (ERSGUP down to the segment top or the end of the corridor, ERNRUP back up from there).
                bool bifocal = lenses[0].Design.Kind == DesignKind.Bifocal;
                Pair(sb, "ERDRUP", l => 8);
                Pair(sb, "ERSGUP", l => bifocal ? 4 : l.Design.Corridor + 2);
                Pair(sb, "ERNRUP", l => bifocal ? -5 : 2);
                Pair(sb, "ERNRIN", l => l.Design.Inset);
            }
            File.WriteAllText(path, sb.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// One value a millimetre over each eye's box: columns left to right, rows top to bottom as seen from the
        /// front.
        /// </summary>
        public void WriteMaps()
        {
            foreach (Lens lens in lenses)
            {
                WriteMap(lens, "M-THK", lens.Thickness);
                WriteMap(lens, "M-A", lens.Astigmatism);
                WriteMap(lens, "M-PH", lens.PowerDeviation);
            }
        }

        private void WriteMap(Lens lens, string prefix, Func<double, double, double> value)
        {
            int columns = (int)Math.Round(lens.HBox) + 1;
            int rows = (int)Math.Round(lens.VBox) + 1;
            var sb = new StringBuilder();
            for (int j = 0; j < rows; j++)
            {
                double v = j * lens.VBox / (rows - 1);
                for (int i = 0; i < columns; i++)
                {
                    if (i > 0)
                        sb.Append(',');
                    sb.Append(value(i * lens.HBox / (columns - 1), v).ToString("0.000", CultureInfo.InvariantCulture));
                }
                sb.AppendLine();
            }
            File.WriteAllText(FileName(prefix, lens, "CSV"), sb.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// THKS: the lens cut through the fitting point, across and down, to scale with the thickness doubled.
        /// FRAME: the lens's areas inside the frame (distance, intermediate, near, blurred periphery).
        /// </summary>
        public void WriteViews()
        {
            foreach (Lens lens in lenses)
            {
                using (var image = ThicknessView(lens))
                    image.Save(FileName("THKS", lens, "PNG"), ImageFormat.Png);
                using (var image = AreaView(lens))
                    image.Save(FileName("FRAME", lens, "PNG"), ImageFormat.Png);
            }
        }

        private Bitmap ThicknessView(Lens lens)
        {
            const int width = 640, height = 480, margin = 40;
            var image = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(image))
            using (var font = new Font(FontFamily.GenericSansSerif, 10f))
            using (var bold = new Font(FontFamily.GenericSansSerif, 13f, FontStyle.Bold))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);
                g.DrawString(lens.Side == 0 ? "Right lens" : "Left lens", bold, Brushes.Black, margin, 8);
                double scale = (width - 2 * margin) / Math.Max(lens.HBox, lens.VBox);
                // Across at the fitting point's height, then down through it (top at the left).
                Section(g, font, lens, scale, 70, true);
                Section(g, font, lens, scale, 270, false);
                g.DrawString(string.Format(CultureInfo.InvariantCulture, "Centre {0:0.00} mm   Edge {1:0.00} to {2:0.00} mm   {3:0.0} g", lens.CenterThickness, lens.EdgeMin, lens.EdgeMax, lens.Weight), font, Brushes.Black, margin, height - 28);
            }
            return image;
        }

        /// <summary>
        /// One section drawn in a band 130 px high from top, the depth stretched (up to 3 times) to fill it, with the
        /// thickness at both edges and at the fitting point.
        /// </summary>
        private static void Section(Graphics g, Font font, Lens lens, double scale, int top, bool across)
        {
            const int margin = 40, band = 130;
            var points = new List<double>();
            double length = across ? lens.HBox : lens.VBox;
            for (double s = 0; s <= length; s += 0.25)
            {
                if (across ? lens.Inside(s, lens.FitV) : lens.Inside(lens.FitU, s))
                    points.Add(s);
            }
            if (points.Count < 2)
                return;
            Func<double, double> front = s => across ? lens.FrontZ(s, lens.FitV) : lens.FrontZ(lens.FitU, s);
            Func<double, double> back = s => across ? lens.BackZ(s, lens.FitV) : lens.BackZ(lens.FitU, s);
            double high = points.Max(front), low = points.Min(back);
            double depth = Math.Min(3 * scale, band / Math.Max(0.1, high - low));
            var outline = new List<PointF>();
            foreach (double s in points)
                outline.Add(new PointF((float)(margin + s * scale), (float)(top + 20 + (high - front(s)) * depth)));
            foreach (double s in Enumerable.Reverse(points))
                outline.Add(new PointF((float)(margin + s * scale), (float)(top + 20 + (high - back(s)) * depth)));
            using (var fill = new SolidBrush(Color.FromArgb(170, 205, 235)))
                g.FillPolygon(fill, outline.ToArray());
            g.DrawPolygon(Pens.SteelBlue, outline.ToArray());
            g.DrawString(across ? "Horizontal section" : "Vertical section (top at the left)", font, Brushes.DimGray, margin, top);
            double fit = across ? lens.FitU : lens.FitV;
            g.DrawLine(Pens.Gray, (float)(margin + fit * scale), top + 15, (float)(margin + fit * scale), top + band + 30);
            foreach (double s in new[] { points.First(), fit, points.Last() })
            {
                double thickness = across ? lens.Thickness(s, lens.FitV) : lens.Thickness(lens.FitU, s);
                g.DrawString(thickness.ToString("0.00", CultureInfo.InvariantCulture), font, Brushes.Black, (float)(margin + s * scale) - 16, top + band + 32);
            }
        }

        private Bitmap AreaView(Lens lens)
        {
            const int width = 600, height = 420, margin = 20;
            double scale = Math.Min((width - 2 * margin) / lens.HBox, (height - 2 * margin - 30) / lens.VBox);
            int left = (int)((width - lens.HBox * scale) / 2), top = margin;
            var image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            var pixels = new int[width * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double u = (x - left) / scale, v = (y - top) / scale;
                    pixels[y * width + x] = u >= 0 && v >= 0 && u <= lens.HBox && v <= lens.VBox && lens.Inside(u, v) ? AreaColor(lens, u, v) : Color.White.ToArgb();
                }
            }
            System.Runtime.InteropServices.Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            image.UnlockBits(data);
            using (var g = Graphics.FromImage(image))
            using (var font = new Font(FontFamily.GenericSansSerif, 10f))
            using (var pen = new Pen(Color.Black, 2))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                var outline = lens.EdgePoints().Select(p => new PointF((float)(left + p.Item1 * scale), (float)(top + p.Item2 * scale))).ToArray();
                g.DrawPolygon(pen, outline);
                float fx = (float)(left + lens.FitU * scale), fy = (float)(top + lens.FitV * scale);
                g.DrawLine(Pens.Black, fx - 8, fy, fx + 8, fy);
                g.DrawLine(Pens.Black, fx, fy - 8, fx, fy + 8);
                string legend = lens.Design.Kind == DesignKind.SingleVision ? "Green: clear   Grey: blur" : "Green: distance   Yellow: intermediate   Blue: near   Grey: blur";
                g.DrawString((lens.Side == 0 ? "Right  " : "Left  ") + legend, font, Brushes.Black, margin, height - 24);
            }
            return image;
        }

        private static int AreaColor(Lens lens, double u, double v)
        {
            double astigmatism = lens.Astigmatism(u, v);
            if (astigmatism >= 0.5)
            {
                int shade = (int)Math.Max(110, 215 - (astigmatism - 0.5) * 80);
                return Color.FromArgb(shade, shade, shade).ToArgb();
            }
            double add = lens.Add > 0 ? lens.PowerDeviation(u, v) / lens.Add : 0;
            if (add < 0.25)
                return Color.FromArgb(150, 215, 150).ToArgb();
            if (add < 0.75)
                return Color.FromArgb(240, 225, 130).ToArgb();
            return Color.FromArgb(140, 185, 235).ToArgb();
        }

        /// <summary>
        /// Each lens cut to its frame as a closed mesh in mm (x to the right, y up, z towards the viewer), front and
        /// back surfaces in rings around the box centre joined by the edge.
        /// </summary>
        public void WriteModels()
        {
            const int rings = 12, steps = 90;
            foreach (Lens lens in lenses)
            {
                var sb = new StringBuilder();
                sb.AppendLine("# " + (lens.Side == 0 ? "Right" : "Left") + " lens of job " + job + ", mm");
                sb.AppendLine("o LENS-" + lens.Letter);
                foreach (bool front in new[] { true, false })
                {
                    Vertex(sb, lens, lens.HBox / 2, lens.VBox / 2, front);
                    for (int r = 1; r <= rings; r++)
                    {
                        for (int k = 0; k < steps; k++)
                        {
                            double phi = k * 2 * Math.PI / steps;
                            double radius = lens.ShapeRadius(phi) * r / rings;
                            Vertex(sb, lens, lens.HBox / 2 + radius * Math.Cos(phi), lens.VBox / 2 - radius * Math.Sin(phi), front);
                        }
                    }
                }
                int count = 1 + rings * steps;
                Func<int, int, int, int> index = (surface, r, k) => surface * count + (r == 0 ? 1 : 2 + (r - 1) * steps + k % steps);
                for (int surface = 0; surface < 2; surface++)
                {
                    sb.AppendLine(surface == 0 ? "g front" : "g back");
                    for (int k = 0; k < steps; k++)
                        Face(sb, surface == 1, index(surface, 0, 0), index(surface, 1, k), index(surface, 1, k + 1));
                    for (int r = 1; r < rings; r++)
                    {
                        for (int k = 0; k < steps; k++)
                            Face(sb, surface == 1, index(surface, r, k), index(surface, r + 1, k), index(surface, r + 1, k + 1), index(surface, r, k + 1));
                    }
                }
                sb.AppendLine("g edge");
                for (int k = 0; k < steps; k++)
                    Face(sb, false, index(0, rings, k), index(1, rings, k), index(1, rings, k + 1), index(0, rings, k + 1));
                File.WriteAllText(FileName("MODEL", lens, "OBJ"), sb.ToString(), Encoding.ASCII);
            }
        }

        private static void Vertex(StringBuilder sb, Lens lens, double u, double v, bool front)
        {
            double z = front ? lens.FrontZ(u, v) : lens.BackZ(u, v);
            sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "v {0:0.###} {1:0.###} {2:0.###}", u - lens.HBox / 2, lens.VBox / 2 - v, z));
        }

        private static void Face(StringBuilder sb, bool reverse, params int[] corners)
        {
            if (reverse)
                Array.Reverse(corners);
            sb.AppendLine("f " + string.Join(" ", corners));
        }

        public void WriteReport()
        {
            var lines = new List<string>
            {
                "Lens calculation report",
                "",
                "Job: " + job + (request.Text("CLIENT") != null ? "    Client: " + request.Text("CLIENT") : string.Empty),
                "Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture),
                "Design: " + request.Field("LDNAM", 0) + " (" + request.Field("LNAM", 0) + ")",
                string.Format(CultureInfo.InvariantCulture, "Material index: {0:0.000}    Frame type: {1}    Prism thinning: {2}    Wear fit: {3}",
                    lenses[0].Index, FrameName(lenses[0].FrameType), request.Number("PTOK", 0, 0) != 0 ? "on" : "off", request.Number("OCR", 0, 0) != 0 ? "on" : "off"),
                string.Format(CultureInfo.InvariantCulture, "DBL {0} mm   BVD {1} mm   Panto {2} deg   Z-tilt {3} deg",
                    request.Text("DBL"), request.Text("BVD"), request.Text("PANTO"), request.Text("ZTILT")),
                ""
            };
            foreach (Lens lens in lenses)
            {
                lines.Add(lens.Side == 0 ? "RIGHT" : "LEFT");
                lines.Add(string.Format(CultureInfo.InvariantCulture, "  Rx: SPH {0:+0.00;-0.00;0.00}  CYL {1:+0.00;-0.00;0.00}  AX {2:0} deg  ADD {3:0.00}  Prism {4:0.00} @ {5:0} deg",
                    lens.Sph, lens.Cyl, lens.Axis, lens.Add, lens.Prism, lens.PrismBase));
                lines.Add(string.Format(CultureInfo.InvariantCulture, "  Surfaced: SPH {0:+0.00;-0.00;0.00}  CYL {1:+0.00;-0.00;0.00}  Prism {2:0.00} @ {3:0} deg",
                    lens.DistSph, lens.DistCyl, lens.TotalPrism, lens.TotalPrismBase));
                lines.Add(string.Format(CultureInfo.InvariantCulture, "  Box {0:0.0} x {1:0.0} mm   Fitting point {2:0.0} mm in, {3:0.0} mm up from the box centre",
                    lens.HBox, lens.VBox, (lens.FitU - lens.HBox / 2) * (lens.Side == 0 ? 1 : -1), lens.VBox / 2 - lens.FitV));
                lines.Add(string.Format(CultureInfo.InvariantCulture, "  Front curve {0:0.00} D   Back curve {1:0.00} D   Blank diameter needed {2:0} mm",
                    lens.FrontCurve, -lens.BackBase, lens.Crib));
                lines.Add(string.Format(CultureInfo.InvariantCulture, "  Centre {0:0.00} mm   Edge {1:0.00} to {2:0.00} mm (thickest at {3:0} deg)   Weight {4:0.0} g",
                    lens.CenterThickness, lens.EdgeMin, lens.EdgeMax, lens.EdgeMaxAngle, lens.Weight));
                lines.Add("");
            }
            lines.Add("Calculated by the litecalculator stand-in.");
            Pdf.Write(Path.Combine(folder, job + ".PDF"), lines);
        }

        private static string FrameName(int type)
        {
            switch (type)
            {
                case 2: return "metal";
                case 3: return "rimless";
                case 4: return "grooved";
                default: return "plastic";
            }
        }

        private void Pair(StringBuilder sb, string key, Func<Lens, double> value, string format = "0.00")
        {
            sb.AppendLine(key + "=" + value(lenses[0]).ToString(format, CultureInfo.InvariantCulture) + ";" + value(lenses[1]).ToString(format, CultureInfo.InvariantCulture));
        }

        private string FileName(string prefix, Lens lens, string extension)
        {
            return Path.Combine(folder, prefix + "-" + lens.Letter + "-" + job + "." + extension);
        }
    }
}
