using System;
using System.Drawing;
using CoreLib.Types;

namespace RalroNo
{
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
}
