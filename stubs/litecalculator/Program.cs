// Stand-in for litecalculator.exe, the lens-design engine (not served here). Run as MeasureForm runs it:
//
//   litecalculator.exe "NNNNNNNN.LDS;.;SDF"
//
// from its own folder: the request is read from <folder>/input/NNNNNNNN.LDS (<folder> is the second field, "." for
// the working folder) and everything goes to <folder>/output: NNNNNNNN.LMS (STATUS 0 when calculated; otherwise a
// non-zero STATUS and XSTATUS "side;error ID;text"), the maps M-THK/M-A/M-PH-R/L-NNNNNNNN.CSV (thickness in mm,
// unwanted astigmatism and mean power above the distance sphere's equivalent in dioptres, one value a millimetre
// over the frame's box, a row per line), the views THKS-R/L and FRAME-R/L-NNNNNNNN.PNG, the lens models
// MODEL-R/L-NNNNNNNN.OBJ and the report NNNNNNNN.PDF. The third field (the output kinds) is accepted and ignored:
// the stand-in always writes all of them.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace LiteCalculator
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            string[] fields = string.Join(" ", args).Split(';');
            string name = fields[0].Trim();
            string folder = fields.Length > 1 && fields[1].Trim().Length > 0 ? fields[1].Trim() : ".";
            string job = Path.GetFileNameWithoutExtension(name);
            string output = Path.Combine(folder, "output");
            Directory.CreateDirectory(output);
            string lms = Path.Combine(output, job + ".LMS");
            try
            {
                string path = Path.Combine(folder, "input", name);
                if (name.Length == 0 || !File.Exists(path))
                    throw new DesignException("B", 2, "Request not found");
                Request request = Request.Read(path);
                Design design = Design.Find(request.Field("LNAM", 0));
                var lenses = new Lens[2];
                for (int side = 0; side < 2; side++)
                {
                    lenses[side] = new Lens(request, side, design);
                    lenses[side].Check();
                }
                foreach (Lens lens in lenses)
                    lens.Solve();
                var writer = new Outputs(request, lenses, output, job);
                writer.WriteMaps();
                writer.WriteViews();
                writer.WriteModels();
                writer.WriteReport();
                writer.WriteResult(lms);
                return 0;
            }
            catch (DesignException e)
            {
                WriteFailure(lms, job, e.Code, e.Side + ";" + e.Code + ";" + e.Message);
                return e.Code;
            }
            catch (Exception e)
            {
                WriteFailure(lms, job, 1, "B;1;" + e.Message.Replace(Environment.NewLine, " "));
                return 1;
            }
        }

        private static void WriteFailure(string lms, string job, int status, string xstatus)
        {
            File.WriteAllText(lms, "REQ=LMS" + Environment.NewLine + "JOB=" + job + Environment.NewLine + "STATUS=" + status + Environment.NewLine + "XSTATUS=" + xstatus + Environment.NewLine, Encoding.ASCII);
        }
    }
}
