using System;
using System.Windows.Forms;
using CoreLib.Types;

namespace RalroNo
{
    /// <summary>
    /// The prescription and lens order: Calculate asks for the lens calculation, Apply saves the Rx into the measure.
    /// </summary>
    public partial class RxForm : Form
    {
        public event EventHandler<RxFormEventArgs> RxCalculate;
        public event EventHandler<RxFormEventArgs> SaveMeasure;

        public int CurrentJob { get; set; }
        public double RightSPH { get; set; }
        public double LeftSPH { get; set; }
        public double RightCYL { get; set; }
        public double LeftCYL { get; set; }
        public int RightAX { get; set; }
        public int LeftAX { get; set; }
        public double RightADD { get; set; }
        public double LeftADD { get; set; }
        public double RightPRVM { get; set; }
        public double LeftPRVM { get; set; }
        public int RightPRVA { get; set; }
        public int LeftPRVA { get; set; }
        public double? RightMBASE { get; set; }
        public double? LeftMBASE { get; set; }
        public BlendingEnum Right_LTLVL { get; set; }
        public BlendingEnum Left_LTLVL { get; set; }
        public int Right_LTDIA { get; set; }
        public int Left_LTDIA { get; set; }
        public int Right_LTWIDTH { get; set; }
        public int Left_LTWIDTH { get; set; }
        public bool Right_LTFRAME { get; set; }
        public bool Left_LTFRAME { get; set; }
        public string ID { get; set; }
        public string CustomLCAT { get; set; }
        public string CustomLNAM { get; set; }
        public MaterialData? Material { get; set; }
        public FrameTypeEnum FTYP { get; set; }
        public bool PTOK { get; set; }
        public bool OCR { get; set; }
        public string HardCoating { get; set; }
        public string AntiReflex { get; set; }
        public string Colors { get; set; }
        public string PhotoChromatic { get; set; }
        public string Polarized { get; set; }
        public string Others1 { get; set; }
        public string Others2 { get; set; }
        public string Description { get; set; }
        public string Doctor { get; set; }
    }

    public class RxFormEventArgs : EventArgs
    {
        public int JobNum { get; set; }
        public string Material1 { get; set; }
        public string Material1DisplayName { get; set; }
        public string LNAM { get; set; }
        public string LDNAM { get; set; }
        public string LDID { get; set; }
        public string LensType { get; set; }
        public double RightSPH { get; set; }
        public double LeftSPH { get; set; }
        public double RightCYL { get; set; }
        public double LeftCYL { get; set; }
        public int RightAX { get; set; }
        public int LeftAX { get; set; }
        public double RightADD { get; set; }
        public double LeftADD { get; set; }
        public double RightPRVM { get; set; }
        public double LeftPRVM { get; set; }
        public int RightPRVA { get; set; }
        public int LeftPRVA { get; set; }
        public double? RightMBASE { get; set; }
        public double? LeftMBASE { get; set; }
        public FrameTypeEnum FrameType { get; set; }
        public bool Thinning { get; set; }
        public bool WearFit { get; set; }
        public BlendingEnum Right_LTLVL { get; set; }
        public BlendingEnum Left_LTLVL { get; set; }
        public int Right_LTDIA { get; set; }
        public int Left_LTDIA { get; set; }
        public int Right_LTWIDTH { get; set; }
        public int Left_LTWIDTH { get; set; }
        public bool Right_LTFRAME { get; set; }
        public bool Left_LTFRAME { get; set; }
        public double? AMin { get; set; }
        public double? AStep { get; set; }
    }
}
