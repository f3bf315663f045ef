// Stand-in for litecalculator.exe, the lens-design engine (not served here): the design families it knows, named by
// the lens name's prefix (SV-, BF-, OC-, PAL-), with the ranges the built-in branding gives them.
using System;
using System.Linq;

namespace LiteCalculator
{
    public enum DesignKind
    {
        SingleVision,
        Bifocal,
        Occupational,
        Progressive
    }

    /// <summary>
    /// The ranges a design accepts and the shape of its near zone.
    /// </summary>
    public sealed class Design
    {
        public DesignKind Kind { get; private set; }
        public double SphMin { get; private set; }
        public double SphMax { get; private set; }
        public double CylMin { get; private set; }
        public double CylMax { get; private set; }
        public double AddMin { get; private set; }
        public double AddMax { get; private set; }
        public double PrismMax { get; private set; } = 5;

        /// <summary>
        /// Progressive and occupational: from the fitting cross down to the near reference point, in mm.
        /// </summary>
        public double Corridor { get; private set; }

        /// <summary>
        /// Progressive and occupational: how wide the near zone stays clear, in mm.
        /// </summary>
        public double NearWidth { get; private set; }

        /// <summary>
        /// Bifocal segment: "FLATTOP" (28 mm D-shape), "ROUND" (22 mm) or "EXECUTIVE" (full width).
        /// </summary>
        public string Segment { get; private set; }

        /// <summary>
        /// How much oblique error the periphery keeps: 1 for a spherical design, less for aspheric and free-form.
        /// </summary>
        public double Peripheral { get; private set; } = 1;

        /// <summary>
        /// Near-zone inset towards the nose, in mm.
        /// </summary>
        public double Inset => Kind == DesignKind.SingleVision ? 0 : 2.5;

        /// <summary>
        /// The fitting height this design needs at least, in mm (0 when any will do).
        /// </summary>
        public double MinFittingHeight => Kind == DesignKind.Progressive || Kind == DesignKind.Occupational ? Corridor + 4 : 0;

        /// <summary>
        /// The design a lens name stands for; null for a name the engine does not know.
        /// </summary>
        public static Design Find(string lnam)
        {
            if (string.IsNullOrWhiteSpace(lnam))
                return null;
            string name = lnam.Trim().ToUpperInvariant();
            if (name.StartsWith("SV-"))
            {
                return new Design
                {
                    Kind = DesignKind.SingleVision, SphMin = -12, SphMax = 8, CylMin = -6, CylMax = 0,
                    Peripheral = name.Contains("FREEFORM") ? 0.25 : name.Contains("ASPHERIC") ? 0.5 : 1
                };
            }
            if (name.StartsWith("BF-"))
            {
                return new Design
                {
                    Kind = DesignKind.Bifocal, SphMin = -10, SphMax = 8, CylMin = -6, CylMax = 0, AddMin = 0.75, AddMax = 3.5,
                    Segment = name.Contains("ROUND") ? "ROUND" : name.Contains("EXECUTIVE") ? "EXECUTIVE" : "FLATTOP"
                };
            }
            if (name.StartsWith("OC-"))
            {
                return new Design
                {
                    Kind = DesignKind.Occupational, SphMin = -8, SphMax = 6, CylMin = -4, CylMax = 0, AddMin = 0.75, AddMax = 3.5,
                    Corridor = 10, NearWidth = name.Contains("DESKTOP") ? 12 : 10, Peripheral = 0.5
                };
            }
            if (name.StartsWith("PAL-"))
            {
                // A trailing number is the corridor of a sub-model (PAL-ADAPTIVE14).
                string digits = new string(name.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
                double corridor = digits.Length > 0 ? double.Parse(digits) : name.Contains("SHORT") ? 12 : name.Contains("WIDE") ? 18 : 16;
                return new Design
                {
                    Kind = DesignKind.Progressive, SphMin = -10, SphMax = 6, CylMin = -6, CylMax = 0, AddMin = 0.75, AddMax = 3.5,
                    Corridor = corridor, NearWidth = name.Contains("WIDE") ? 9 : name.Contains("FIRST") ? 8 : 7, Peripheral = 0.5
                };
            }
            return null;
        }
    }
}
