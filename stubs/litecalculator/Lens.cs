// Stand-in for litecalculator.exe, the lens-design engine (not served here): one eye's lens worked out from the
// request with plain optics. Powers follow the prescription over the lens (sphere, cylinder by meridian, the addition
// of the design's near zone), the thickness comes from the sags of a spherical front (the front curve of Frnt, at the
// 1.53 tooling index) and a toric back, plus the prism's wedge, with the centre made just thick enough for the
// thinnest point inside the frame.
using System;
using System.Collections.Generic;

namespace LiteCalculator
{
    /// <summary>
    /// A request the engine refuses: Code is an error ID of the program's error texts (1-12).
    /// </summary>
    public sealed class DesignException : Exception
    {
        public DesignException(string side, int code, string message) : base(message)
        {
            Side = side;
            Code = code;
        }

        public string Side { get; }
        public int Code { get; }
    }

    public sealed class Lens
    {
        private const double ToolingIndex = 1.53;
        private const double SegmentDrop = 4;

        private readonly double[] trace;
        private double centre;

        /// <summary>
        /// Side 0 is the right eye, 1 the left. Box coordinates are mm from the box's top left corner as seen from
        /// the front (u to the right, v down); lens coordinates are mm from the fitting point (x to the right, y up).
        /// </summary>
        public Lens(Request request, int side, Design design)
        {
            Side = side;
            Design = design;
            Letter = side == 0 ? "R" : "L";
            foreach (string key in new[] { "SPH", "HBOX", "VBOX", "IPD", "SEGHT" })
            {
                if (request.Number(key, side) == null)
                    throw new DesignException(Letter, 2, key + " is missing");
            }
            Sph = request.Number("SPH", side, 0);
            Cyl = request.Number("CYL", side, 0);
            Axis = request.Number("AX", side, 0);
            // The engine works in minus-cylinder form.
            if (Cyl > 0)
            {
                Sph += Cyl;
                Cyl = -Cyl;
                Axis = (Axis + 90) % 180;
            }
            Add = request.Number("ADD", side, 0);
            Prism = request.Number("PRVM", side, 0);
            PrismBase = request.Number("PRVA", side, 0);
            Index = request.Number("LIND", side, 0);
            FrontCurve = request.Number("FRNT", side, 0);
            HBox = request.Number("HBOX", side, 0);
            VBox = request.Number("VBOX", side, 0);
            double ipd = request.Number("IPD", side, 0);
            double dbl = request.Number("DBL", 0, 18);
            FittingHeight = request.Number("SEGHT", side, 0);
            FitU = side == 0 ? HBox - (ipd - dbl / 2) : ipd - dbl / 2;
            FitV = VBox - FittingHeight;
            Blank = request.Number("DIA", side, 85);
            FrameType = (int)request.Number("FTYP", 0, 1);
            MinCenter = Index < 1.55 ? 2.0 : Index < 1.62 ? 1.6 : 1.4;
            MinEdge = FrameType == 3 ? 2.2 : FrameType == 4 ? 2.0 : 1.0;

            DistSph = Sph;
            DistCyl = Cyl;
            // Wear fit: the powers are worked for the lens's place before the eye (vertex distance and pantoscopic
            // tilt) instead of the refraction's.
            if (request.Number("OCR", 0, 0) != 0 && Index > 0)
            {
                double d = (request.Number("RVD", 0, 12) - request.Number("BVD", 0, 12)) / 1000;
                double tilt = request.Number("PANTO", 0, 0) * Math.PI / 180;
                double factor = 1 + Math.Pow(Math.Sin(tilt), 2) / (2 * Index);
                double p1 = Sph / (1 - d * Sph) / factor;
                double p2 = (Sph + Cyl) / (1 - d * (Sph + Cyl)) / factor;
                DistSph = Math.Round(p1, 2);
                DistCyl = Math.Round(p2 - p1, 2);
            }

            // Prism at the fitting point: the prescribed one plus, with prism thinning on a lens with an addition,
            // a base-down prism of 0.6 times the addition.
            double px = Prism * Math.Cos(PrismBase * Math.PI / 180);
            double py = Prism * Math.Sin(PrismBase * Math.PI / 180);
            if (request.Number("PTOK", 0, 0) != 0 && design != null && design.Kind != DesignKind.SingleVision)
                py -= 0.6 * Add;
            TotalPrism = Math.Round(Math.Sqrt(px * px + py * py), 2);
            TotalPrismBase = TotalPrism > 0 ? (Math.Atan2(py, px) * 180 / Math.PI + 360) % 360 : 0;

            if (request.Radii.Count > 0 || request.Number("FDSRC", 0, 2) == 1)
            {
                int count = (int)request.Number("TRCFMT", 1, 0);
                if (request.Radii.Count < 8 || (count > 0 && count != request.Radii.Count))
                    throw new DesignException(Letter, 4, "Invalid frame trace");
                trace = request.Radii.ConvertAll(r => r / 100.0).ToArray();
            }
        }

        public int Side { get; }
        public string Letter { get; }
        public Design Design { get; }
        public double Sph { get; }
        public double Cyl { get; }
        public double Axis { get; }
        public double Add { get; }
        public double Prism { get; }
        public double PrismBase { get; }
        public double Index { get; }
        public double FrontCurve { get; private set; }
        public double HBox { get; }
        public double VBox { get; }
        public double FittingHeight { get; }
        public double FitU { get; }
        public double FitV { get; }
        public double Blank { get; }
        public int FrameType { get; }
        public double MinCenter { get; }
        public double MinEdge { get; }
        public double DistSph { get; }
        public double DistCyl { get; }
        public double TotalPrism { get; }
        public double TotalPrismBase { get; }

        // Results of Solve.
        public double CenterThickness => centre;
        public double EdgeMin { get; private set; }
        public double EdgeMax { get; private set; }
        public double EdgeMaxAngle { get; private set; }
        public double GeometricCenterThickness { get; private set; }
        public double Weight { get; private set; }
        public double Crib { get; private set; }

        /// <summary>
        /// The flatter back curve at the tooling index, negative for a concave back.
        /// </summary>
        public double BackBase => -(FrontCurvature - DistSph / ((Index - 1) * 1000)) * 530;

        private double FrontCurvature => FrontCurve / ((ToolingIndex - 1) * 1000);

        /// <summary>
        /// +1 when the nose is to the right of the lens as seen from the front (the right eye), -1 otherwise.
        /// </summary>
        private int Nasal => Side == 0 ? 1 : -1;

        /// <summary>
        /// Refuses what the design or the material cannot make.
        /// </summary>
        public void Check()
        {
            if (Design == null)
                throw new DesignException(Letter, 3, "Unknown lens design");
            if (Index <= 0)
                throw new DesignException(Letter, 10, "Material not available");
            if (Sph < Design.SphMin || Sph > Design.SphMax)
                throw new DesignException(Letter, 5, "Sphere out of range");
            if (Cyl < Design.CylMin || Cyl > Design.CylMax)
                throw new DesignException(Letter, 6, "Cylinder out of range");
            if (Design.Kind == DesignKind.SingleVision ? Add != 0 : Add < Design.AddMin || Add > Design.AddMax)
                throw new DesignException(Letter, 7, "Addition out of range");
            if (Prism > Design.PrismMax)
                throw new DesignException(Letter, 12, "Prism too high");
            if (FittingHeight < Design.MinFittingHeight)
                throw new DesignException(Letter, 8, "Fitting height too short");
        }

        /// <summary>
        /// Picks a front curve when none was sent, makes the centre as thin as the frame allows and measures the
        /// lens cut to the frame.
        /// </summary>
        public void Solve()
        {
            if (FrontCurve <= 0)
            {
                double se = DistSph + DistCyl / 2;
                FrontCurve = Math.Max(0.5, Math.Min(10, se > 0 ? se / 2 + 6 : se / 6 + 6));
            }
            var edge = EdgePoints();
            double min = 0;
            foreach (var p in edge)
                min = Math.Min(min, Relative(p.Item1 - FitU, FitV - p.Item2));
            for (double v = 0; v <= VBox; v += 1)
            {
                for (double u = 0; u <= HBox; u += 1)
                {
                    if (Inside(u, v))
                        min = Math.Min(min, Relative(u - FitU, FitV - v));
                }
            }
            centre = Math.Round(Math.Max(MinCenter, MinEdge - min), 2);

            EdgeMin = double.MaxValue;
            EdgeMax = double.MinValue;
            double reach = 0;
            for (int k = 0; k < edge.Count; k++)
            {
                double t = Thickness(edge[k].Item1, edge[k].Item2);
                if (t < EdgeMin)
                    EdgeMin = t;
                if (t > EdgeMax)
                {
                    EdgeMax = t;
                    EdgeMaxAngle = k * 360.0 / edge.Count;
                }
                reach = Math.Max(reach, Math.Sqrt(Math.Pow(edge[k].Item1 - FitU, 2) + Math.Pow(edge[k].Item2 - FitV, 2)));
            }
            Crib = Math.Ceiling(2 * reach + 2);
            GeometricCenterThickness = Thickness(HBox / 2, VBox / 2);

            double volume = 0;
            for (double v = 0.25; v < VBox; v += 0.5)
            {
                for (double u = 0.25; u < HBox; u += 0.5)
                {
                    if (Inside(u, v))
                        volume += Thickness(u, v) * 0.25;
                }
            }
            Weight = volume / 1000 * Density(Index);
            if (Crib > Blank)
                throw new DesignException(Letter, 9, "Lens blank too small");
        }

        /// <summary>
        /// 360 points of the frame outline, one a degree counterclockwise from 3 o'clock, in box coordinates.
        /// </summary>
        public List<Tuple<double, double>> EdgePoints()
        {
            var points = new List<Tuple<double, double>>();
            for (int k = 0; k < 360; k++)
            {
                double phi = k * Math.PI / 180;
                double r = ShapeRadius(phi);
                points.Add(Tuple.Create(HBox / 2 + r * Math.Cos(phi), VBox / 2 - r * Math.Sin(phi)));
            }
            return points;
        }

        /// <summary>
        /// The frame's radius from the box centre at an angle: the trace (mirrored for the left eye) or, without
        /// one, a rounded rectangle filling the box.
        /// </summary>
        public double ShapeRadius(double phi)
        {
            if (trace == null)
            {
                double a = HBox / 2, b = VBox / 2, p = 3;
                return 1 / Math.Pow(Math.Pow(Math.Abs(Math.Cos(phi)) / a, p) + Math.Pow(Math.Abs(Math.Sin(phi)) / b, p), 1 / p);
            }
            if (Side == 1)
                phi = Math.PI - phi;
            double turn = ((phi / (2 * Math.PI)) % 1 + 1) % 1 * trace.Length;
            int i = (int)turn % trace.Length;
            double f = turn - Math.Floor(turn);
            return trace[i] * (1 - f) + trace[(i + 1) % trace.Length] * f;
        }

        public bool Inside(double u, double v)
        {
            double x = u - HBox / 2, y = VBox / 2 - v;
            return Math.Sqrt(x * x + y * y) <= ShapeRadius(Math.Atan2(y, x));
        }

        /// <summary>
        /// The thickness in mm at a box point.
        /// </summary>
        public double Thickness(double u, double v) => Math.Max(0, centre + Relative(u - FitU, FitV - v));

        /// <summary>
        /// Height of the front surface above the back vertex (towards the viewer), at a box point.
        /// </summary>
        public double FrontZ(double u, double v)
        {
            double x = u - FitU, y = FitV - v;
            return centre - Sag(FrontCurvature, Math.Sqrt(x * x + y * y)) - AddSag(x, y) + PrismWedge(x, y);
        }

        public double BackZ(double u, double v)
        {
            double x = u - FitU, y = FitV - v;
            return -Sag(BackCurvature(x, y), Math.Sqrt(x * x + y * y));
        }

        /// <summary>
        /// Mean power above the distance power's spherical equivalent, in dioptres: the design's addition plus the
        /// periphery's oblique error.
        /// </summary>
        public double PowerDeviation(double u, double v)
        {
            double x = u - FitU, y = FitV - v;
            return Addition(x, y) + Peripheral(x, y) / 2;
        }

        /// <summary>
        /// Unwanted astigmatism in dioptres.
        /// </summary>
        public double Astigmatism(double u, double v)
        {
            double x = u - FitU, y = FitV - v;
            double value = Peripheral(x, y);
            switch (Design.Kind)
            {
                case DesignKind.Bifocal:
                    // The segment's border is a jump in power.
                    double border = Math.Abs(SegmentDistance(x, y));
                    if (border < 0.6)
                        value += Add * (1 - border / 0.6);
                    break;
                case DesignKind.Progressive:
                case DesignKind.Occupational:
                    double s = Progression(y);
                    double g = s * s * (3 - 2 * s);
                    double slope = 6 * s * (1 - s) / (Design.Corridor + 2) * Add;
                    double dx = x * Nasal - Design.Inset * g;
                    // Minkwitz: beside the corridor the astigmatism grows sideways twice as fast as the power grows
                    // down it, up to what the addition has reached there; beside the near zone the addition falls
                    // off into astigmatism too.
                    double corridor = Math.Min(2 * slope * Math.Abs(dx), 1.1 * Add * Math.Sqrt(g));
                    double side = 0.8 * Add * g * (1 - Math.Exp(-dx * dx / (2 * Design.NearWidth * Design.NearWidth)));
                    value += Math.Min(1.1 * Add, Math.Sqrt(corridor * corridor + side * side));
                    break;
            }
            return value;
        }

        private double Relative(double x, double y)
        {
            double rho = Math.Sqrt(x * x + y * y);
            return Sag(BackCurvature(x, y), rho) - Sag(FrontCurvature, rho) - AddSag(x, y) + PrismWedge(x, y);
        }

        /// <summary>
        /// The back surface's curvature along the meridian through the point, for the distance powers.
        /// </summary>
        private double BackCurvature(double x, double y)
        {
            double theta = Math.Atan2(y, x) - Axis * Math.PI / 180;
            double power = DistSph + DistCyl * Math.Pow(Math.Sin(theta), 2);
            return FrontCurvature - power / ((Index - 1) * 1000);
        }

        /// <summary>
        /// The near zone's extra front curvature, as sag from the fitting point.
        /// </summary>
        private double AddSag(double x, double y) => Addition(x, y) / ((Index - 1) * 1000) * (x * x + y * y) / 2;

        private double PrismWedge(double x, double y)
        {
            double b = TotalPrismBase * Math.PI / 180;
            return TotalPrism / 100 / (Index - 1) * (x * Math.Cos(b) + y * Math.Sin(b));
        }

        private double Addition(double x, double y)
        {
            switch (Design.Kind)
            {
                case DesignKind.Bifocal:
                    return SegmentDistance(x, y) >= 0 ? Add : 0;
                case DesignKind.Progressive:
                case DesignKind.Occupational:
                    double s = Progression(y);
                    double g = s * s * (3 - 2 * s);
                    double dx = x * Nasal - Design.Inset * g;
                    return Add * g * Math.Exp(-dx * dx / (2 * Design.NearWidth * Design.NearWidth));
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 0 above the corridor (from 2 mm over the fitting point), 1 from the near reference point down.
        /// </summary>
        private double Progression(double y) => Math.Max(0, Math.Min(1, (2 - y) / (Design.Corridor + 2)));

        /// <summary>
        /// Distance to the bifocal segment's border, positive inside the segment.
        /// </summary>
        private double SegmentDistance(double x, double y)
        {
            double top = -SegmentDrop;
            double dx = x * Nasal - Design.Inset;
            double below = top - y;
            switch (Design.Segment)
            {
                case "EXECUTIVE":
                    return below;
                case "ROUND":
                    return 11 - Math.Sqrt(dx * dx + Math.Pow(y - (top - 11), 2));
                default:
                    return Math.Min(below, 14 - Math.Sqrt(dx * dx + Math.Pow(y - (top - 5), 2)));
            }
        }

        private double Peripheral(double x, double y)
        {
            double se = Math.Abs(DistSph + DistCyl / 2);
            return Math.Min(2, 0.4 * Design.Peripheral * se * (x * x + y * y) / 625);
        }

        private static double Sag(double c, double r)
        {
            double x = c * c * r * r;
            return x >= 1 ? 1 / c : c * r * r / (1 + Math.Sqrt(1 - x));
        }

        /// <summary>
        /// g/cm³ of the material with the nearest index.
        /// </summary>
        private static double Density(double index)
        {
            double[,] table = { { 1.498, 1.32 }, { 1.523, 2.54 }, { 1.530, 1.11 }, { 1.560, 1.28 }, { 1.586, 1.20 }, { 1.600, 1.30 }, { 1.670, 1.35 }, { 1.701, 2.99 }, { 1.740, 1.47 } };
            int best = 0;
            for (int i = 1; i < table.GetLength(0); i++)
            {
                if (Math.Abs(table[i, 0] - index) < Math.Abs(table[best, 0] - index))
                    best = i;
            }
            return table[best, 1];
        }
    }
}
