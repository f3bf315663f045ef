using System;

namespace RalroNo
{
    /// <summary>
    /// One measurement in the cloud measurement database. MeasureID numbers the measurements of
    /// a store, UniqueMeasureID all of them; the server fills those two, the client and store
    /// names and the image URLs.
    /// </summary>
    public class MeasureItem
    {
        /// <summary>
        /// The program that made the measurement (an AppEnum value).
        /// </summary>
        public int App { get; set; }
        public int MeasureID { get; set; }
        public long UniqueMeasureID { get; set; }
        public int ClientID { get; set; }
        public string ClientGUID { get; set; }
        public string ClientName { get; set; }
        public string StoreName { get; set; }
        public DateTime MeasureDate { get; set; }

        /// <summary>
        /// How the image was aligned (an AlignmentEnum value).
        /// </summary>
        public int Alignment { get; set; }
        public bool SymmetryFactor { get; set; }

        // Marker positions in image pixels.
        public int MarkerTopRightX { get; set; }
        public int MarkerTopRightY { get; set; }
        public int MarkerTopLeftX { get; set; }
        public int MarkerTopLeftY { get; set; }
        public int MarkerBottomRightX { get; set; }
        public int MarkerBottomRightY { get; set; }
        public int MarkerBottomLeftX { get; set; }
        public int MarkerBottomLeftY { get; set; }

        // Frame and fitting geometry.
        public double PANTO { get; set; }
        public double ZTILT { get; set; }
        public double BVD { get; set; }
        public double RVD { get; set; }
        public double DBL { get; set; }
        public double HBOXRightSize { get; set; }
        public double HBOXRightLocation { get; set; }
        public double HBOXLeftSize { get; set; }
        public double HBOXLeftLocation { get; set; }
        public double VBOXRightSize { get; set; }
        public double VBOXRightLocation { get; set; }
        public double VBOXLeftSize { get; set; }
        public double VBOXLeftLocation { get; set; }
        public double RightIPD { get; set; }
        public double LeftIPD { get; set; }
        public double RightSEGHT { get; set; }
        public double LeftSEGHT { get; set; }
        public double RightSEGHTc { get; set; }
        public double LeftSEGHTc { get; set; }
        public double RightFED { get; set; }
        public double LeftFED { get; set; }
        public double FEDPosRightUpperX { get; set; }
        public double FEDPosRightUpperY { get; set; }
        public double FEDPosRightLowestX { get; set; }
        public double FEDPosRightLowestY { get; set; }
        public double FEDPosLeftUpperX { get; set; }
        public double FEDPosLeftUpperY { get; set; }
        public double FEDPosLeftLowestX { get; set; }
        public double FEDPosLeftLowestY { get; set; }

        // Prescription and lens values; null where a side has no value.
        public double? RightSPH { get; set; }
        public double? LeftSPH { get; set; }
        public double? RightCYL { get; set; }
        public double? LeftCYL { get; set; }
        public int? RightAX { get; set; }
        public int? LeftAX { get; set; }
        public double? RightADD { get; set; }
        public double? LeftADD { get; set; }
        public double? RightPRVM { get; set; }
        public double? LeftPRVM { get; set; }
        public int? RightPRVA { get; set; }
        public int? LeftPRVA { get; set; }
        public double? RightMBASE { get; set; }
        public double? LeftMBASE { get; set; }
        public double? RightCRIB { get; set; }
        public double? LeftCRIB { get; set; }
        public double? RightCTHICK { get; set; }
        public double? LeftCTHICK { get; set; }
        public double? RightCTHNP { get; set; }
        public double? LeftCTHNP { get; set; }
        public double? RightCTHNA { get; set; }
        public double? LeftCTHNA { get; set; }
        public double? RightWEIGHT { get; set; }
        public double? LeftWEIGHT { get; set; }
        public double? RightGBASEX { get; set; }
        public double? LeftGBASEX { get; set; }
        public double? RightFRNT { get; set; }
        public double? LeftFRNT { get; set; }

        // Thinning, wear fit, frame type and lenticular blending.
        public bool PTOK { get; set; }
        public bool OCR { get; set; }
        public int FTYP { get; set; }
        public int Right_LTLVL { get; set; }
        public int Left_LTLVL { get; set; }
        public int Right_LTDIA { get; set; }
        public int Left_LTDIA { get; set; }
        public bool Right_LTFRAME { get; set; }
        public bool Left_LTFRAME { get; set; }
        public int Right_LTWIDTH { get; set; }
        public int Left_LTWIDTH { get; set; }

        // Lens design and material.
        public string LNAM { get; set; }
        public string LDNAM { get; set; }
        public string LDID { get; set; }
        public string CustomLCAT { get; set; }
        public string CustomLNAM { get; set; }

        /// <summary>
        /// 1 single vision, 2 bifocal, 3 occupational, 4 progressive; 0 when unknown.
        /// </summary>
        public int LensCategory { get; set; }
        public string MaterialName { get; set; }
        public string MaterialDisplayName { get; set; }
        public double? MaterialIndex { get; set; }

        // Order texts.
        public string HardCoating { get; set; }
        public string AntiReflex { get; set; }
        public string Colors { get; set; }
        public string PhotoChromatic { get; set; }
        public string Polarized { get; set; }
        public string Others1 { get; set; }
        public string Others2 { get; set; }
        public string Description { get; set; }
        public string Doctor { get; set; }

        /// <summary>
        /// File name (no folder) of the frame shape, with its trace data.
        /// </summary>
        public string ShapeFileName { get; set; }
        public string TraceData { get; set; }
        public string OperatorName { get; set; }
        public string DeviceName { get; set; }

        // Addresses of the stored face, pantoscopic and z-tilt images; null when none was sent.
        public string ImagenUrl { get; set; }
        public string ImagenPANTOUrl { get; set; }
        public string ImagenZTILTUrl { get; set; }
    }
}
