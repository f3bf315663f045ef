// Stand-in for litecalculator.exe, the lens-design engine (not served here): its report as a plain PDF written by
// hand, text lines in Helvetica on A4 pages, with uncompressed content streams and a correct cross-reference table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace LiteCalculator
{
    public static class Pdf
    {
        private const int LinesPerPage = 48;

        public static void Write(string path, IList<string> lines)
        {
            var pages = new List<List<string>>();
            for (int i = 0; i < lines.Count; i += LinesPerPage)
                pages.Add(lines.Skip(i).Take(LinesPerPage).ToList());

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            var kids = new List<string>();
            for (int p = 0; p < pages.Count; p++)
            {
                int page = objects.Count + 1;
                kids.Add(page + " 0 R");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (page + 1) + " 0 R >>");
                var content = new StringBuilder("BT\n/F1 11 Tf\n14 TL\n56 790 Td\n");
                for (int i = 0; i < pages[p].Count; i++)
                {
                    if (i == 0 && p == 0)
                        content.Append("/F1 16 Tf (" + Escape(pages[p][i]) + ") Tj /F1 11 Tf T*\n");
                    else
                        content.Append("(" + Escape(pages[p][i]) + ") Tj T*\n");
                }
                content.Append("ET\n");
                objects.Add("<< /Length " + Latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "endstream");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + pages.Count + " >>";

            using (var stream = new MemoryStream())
            {
                var offsets = new List<long>();
                Append(stream, "%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(stream.Length);
                    Append(stream, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = stream.Length;
                var sb = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                    sb.Append(offset.ToString("0000000000") + " 00000 n \n");
                sb.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Append(stream, sb.ToString());
                File.WriteAllBytes(path, stream.ToArray());
            }
        }

        private static Encoding Latin1 => Encoding.GetEncoding("ISO-8859-1");

        private static void Append(Stream stream, string text)
        {
            byte[] bytes = Latin1.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }
    }
}
