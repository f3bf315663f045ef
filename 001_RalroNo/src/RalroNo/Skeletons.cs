// Compile skeletons of dcm's missing types; each is finished by its issue.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CoreLib.Types;

namespace RalroNo
{
    public partial class AngleForm : Form
    {
        public AngleForm(Bitmap image, AngleTypeEnum angleType, double startAngle, Point[] markers, bool allowRetake) { }
        public event EventHandler<RetakeEventArgs> RetakeEvent;
        public double Angle { get; private set; }
    }

    public partial class AlignCenterForm : Form
    {
        public AlignCenterForm(Bitmap image, Point[] markers) { }
        public double CenterPosition { get; private set; }
    }

    public partial class MainForm : Form
    {
    }

    public class ShapeTag
    {
        public ShapeTag(string name, string fileName) { Name = name; FileName = fileName; }
        public string Name { get; private set; }
        public string FileName { get; private set; }
    }

    public partial class NewMeasForm : Form
    {
        public Client Client { get; private set; }
    }

    public partial class ViewerForm : Form
    {
        public string FileName { get; set; }
    }

    public partial class ThreeDViewForm : Form
    {
    }

    public partial class OrderForm : Form
    {
        public OrderForm(string orderReportFile, string exportXmlFile, int jobNum) { }
    }

    public static class Reports
    {
        public static void CreateTicket(int jobNum, long uniqueMeasureID) { }

        public static void CreateOrder(string lnam, string ldnam, string customLNAM, string customLCAT, int ftyp, MaterialData? material,
            SideData<double?>? sph, SideData<double?>? cyl, SideData<int?>? ax, SideData<double?>? add, SideData<double?>? prvm, SideData<int?>? prva,
            SideData<double?>? crib, SideData<double?>? mbase, bool? ptok, bool? ocr, SideData<int?>? ltlvl, SideData<int?>? ltdia,
            SideData<double?> ipd, SideData<double?> seght, BoxData hbox, BoxData vbox, SideData<double?> fed, double? dbl, double? panto,
            double? ztilt, double? bvd, double? rvd, string hardCoating, string antiReflex, string colors, string photoChromatic,
            string polarized, string others1, string others2, string description, string custName, int jobNum, long uniqueMeasureID,
            Bitmap measureImage, out string orderReportFile) { orderReportFile = null; }
    }

    public class MeasurementHeader
    {
        public int Job { get; set; }
    }

    public sealed class MeasurementDataList : IDisposable
    {
        public IEnumerable<MeasurementHeader> MeasurementHeaderList { get; } = new List<MeasurementHeader>();
        public void Dispose() { }
    }

    public class MaterialsDataSource
    {
        public IEnumerable<MaterialData> List { get; } = new List<MaterialData>();
    }

    public partial class MeasureForm
    {
        private void InitializeComponent() { }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args) { }
    }
}
