/*
 * Holds the flat record of one job: order identity, frame and fitting measurements, prescription,
 * the lens designer's results per eye, and the chosen treatments. Per-eye members are nullable
 * SideData, so a whole record or one side of it can be left unset, while DBL, PANTO, ZTILT, BVD
 * and RVD are plain doubles that default to 0. Every member is a public get/set property, the
 * shape XmlSerializer writes and reads back.
 */
using System;

namespace CoreLib.Types
{
    /// <summary>
    /// One measurement with its prescription and lens design, as written by XmlSerializer to the
    /// export file of an order. Side values follow the VCA record names; null means not known.
    /// </summary>
    public class ExportData
    {
        public string CUSTOMER { get; set; }
        public string JOB { get; set; }
        public string LABORATORY { get; set; }
        /// <summary>
        /// Not nullable, so a record whose date was never set carries DateTime.MinValue.
        /// </summary>
        public DateTime DATETIME { get; set; }

        public SideData<double?>? HBOX { get; set; }
        public SideData<double?>? VBOX { get; set; }
        public double DBL { get; set; }
        public SideData<double?>? IPD { get; set; }
        public SideData<double?>? SEGHT { get; set; }
        public SideData<double?>? FED { get; set; }
        /// <summary>
        /// These are single frame values rather than per eye, and a 0 here cannot be told apart
        /// from unknown.
        /// </summary>
        public double PANTO { get; set; }
        public double ZTILT { get; set; }
        public double BVD { get; set; }
        public double RVD { get; set; }

        public SideData<int?>? LTLVL { get; set; }
        public SideData<int?>? LTDIA { get; set; }
        public SideData<bool?>? LTFRAME { get; set; }
        public SideData<int?>? LTWIDTH { get; set; }

        public SideData<double?>? SPH { get; set; }
        public SideData<double?>? CYL { get; set; }
        public SideData<int?>? AX { get; set; }
        public SideData<double?>? ADD { get; set; }
        public SideData<double?>? PRVM { get; set; }
        public SideData<int?>? PRVA { get; set; }
        public SideData<double?>? MBASE { get; set; }

        /// <summary>
        /// A side of these can already be null without the outer wrapper, matching LMSReader, which
        /// turns a blank side into null.
        /// </summary>
        public SideData<string>? LNAM { get; set; }
        public SideData<string>? LDNAM { get; set; }
        public SideData<double?>? LIND { get; set; }
        public SideData<double?>? CRIB { get; set; }
        public SideData<double?>? MINCTR { get; set; }
        public SideData<double?>? MINEDG { get; set; }
        public SideData<double?>? LDDRSPH { get; set; }
        public SideData<double?>? LDDRCYL { get; set; }
        /// <summary>
        /// Axes and prism angles are int? because LMSReader rounds those records to whole numbers.
        /// </summary>
        public SideData<int?>? LDDRAX { get; set; }
        public SideData<double?>? LDPTPRVM { get; set; }
        public SideData<int?>? LDPTPRVA { get; set; }
        public SideData<double?>? CTHNA { get; set; }
        public SideData<double?>? GBASEX { get; set; }
        public SideData<double?>? FRNT { get; set; }
        public SideData<double?>? LDNRSPH { get; set; }
        public SideData<double?>? LDNRCYL { get; set; }
        public SideData<int?>? LDNRAX { get; set; }
        public SideData<double?>? BCERIN { get; set; }
        public SideData<double?>? BCERUP { get; set; }
        public SideData<double?>? GTHK { get; set; }
        public SideData<double?>? CTHICK { get; set; }
        public SideData<double?>? CTHNP { get; set; }
        public SideData<double?>? WEIGHT { get; set; }

        /// <summary>
        /// Treatments are plain strings for the whole order, not per eye.
        /// </summary>
        public string HardCoating { get; set; }
        public string AntiReflex { get; set; }
        public string Colors { get; set; }
        public string PhotoChromatic { get; set; }
        public string Polarized { get; set; }
        public string Others1 { get; set; }
        public string Others2 { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The leading underscore stays in the element name that XmlSerializer writes by default.
        /// </summary>
        public string _LDID { get; set; }

        /// <summary>
        /// The face photo as JPEG bytes (written base64 in the XML).
        /// </summary>
        public byte[] ImageData { get; set; }
    }
}
