/*
 * Displays a PDF file in a dialog, as page images or as extracted text. On load it makes a unique
 * temporary folder and runs the external pdftoppm there to render every page as a PNG. Each image
 * is shown in a top-down scrolling panel. When the program cannot start or writes nothing, the
 * text read straight from the file's streams is shown in a read-only box instead. FileName must be
 * set before the form loads. Closing frees the images and deletes the folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Shows a PDF report: its pages rendered to pictures by poppler's pdftoppm, or, where pdftoppm is not
    /// installed, the text of its pages.
    /// </summary>
    public partial class ViewerForm : Form
    {
        private string pagesFolder;

        public ViewerForm()
        {
            InitializeComponent();
        }

        public string FileName { get; set; }

        private void ViewerForm_Load(object sender, EventArgs e)
        {
            fileLabel.Text = FileName;
            // A new GUID per form, so two open viewers never share or delete each other's pages.
            pagesFolder = Path.Combine(Path.GetTempPath(), "ralrono-pdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pagesFolder);
            var pages = new string[0];
            try
            {
                // Renders at 96 dpi, and pdftoppm adds a page number to the "page" prefix of each
                // file. The exit code is not checked: what lands in the folder decides the view.
                var info = new ProcessStartInfo("pdftoppm", $"-png -r 96 \"{FileName}\" \"{Path.Combine(pagesFolder, "page")}\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(info))
                {
                    process.WaitForExit();
                }
                // Ordering by path length first keeps unpadded page numbers in numeric order. For
                // example, page-9.png comes before page-10.png, which ordinal order alone would
                // reverse.
                pages = Directory.GetFiles(pagesFolder, "page*.png").OrderBy(f => f.Length).ThenBy(f => f, StringComparer.Ordinal).ToArray();
            }
            catch (Win32Exception)
            {
                // pdftoppm is not installed.
            }
            // With no page image, the file's text is shown instead, with the close button active
            // and the page panel hidden.
            if (pages.Length == 0)
            {
                textBox.Text = ReadText(FileName);
                textBox.Visible = true;
                ActiveControl = closeButton;
                pagesPanel.Visible = false;
                return;
            }
            foreach (var page in pages)
            {
                // Image.FromFile keeps the file open until disposed, so each page is copied into a
                // new Bitmap. This lets the folder be deleted on close.
                using (var image = Image.FromFile(page))
                {
                    pagesPanel.Controls.Add(new PictureBox
                    {
                        Image = new Bitmap(image),
                        SizeMode = PictureBoxSizeMode.AutoSize,
                        Margin = new Padding(8)
                    });
                }
            }
        }

        private void ViewerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Load adds only page PictureBoxes to this panel, so the cast holds.
            foreach (PictureBox pictureBox in pagesPanel.Controls)
                pictureBox.Image.Dispose();
            if (Directory.Exists(pagesFolder))
                Directory.Delete(pagesFolder, true);
        }

        /// <summary>
        /// The text shown by a PDF's content streams (plain or Flate-compressed), a line for each line move. Only
        /// strings in simple fonts are read, as PDF reports use them.
        /// </summary>
        private static string ReadText(string fileName)
        {
            // Latin-1 maps each byte to one char of equal value, so string offsets are byte
            // offsets and binary data passes through unchanged.
            var latin1 = Encoding.GetEncoding("ISO-8859-1");
            var bytes = File.ReadAllBytes(fileName);
            var pdf = latin1.GetString(bytes);
            var text = new StringBuilder();
            // Each stream's dictionary runs from its object's "obj" keyword to "stream".
            foreach (Match match in Regex.Matches(pdf, @"(?<!end)stream\r?\n"))
            {
                // The lookbehind keeps "endstream" from matching as a start.
                var start = match.Index + match.Length;
                var end = pdf.IndexOf("endstream", start, StringComparison.Ordinal);
                // A stream with no "obj" before it or no "endstream" after it is skipped.
                var head = pdf.LastIndexOf("obj", match.Index, StringComparison.Ordinal);
                if (end < 0 || head < 0)
                    continue;
                var data = latin1.GetString(bytes, start, end - start);
                if (pdf.Substring(head, match.Index - head).Contains("/FlateDecode"))
                {
                    // DeflateStream reads raw deflate only, hence the skip. Data that fails to
                    // inflate drops just this stream.
                    try
                    {
                        // The zlib header's two bytes come before the deflated data.
                        using (var input = new MemoryStream(bytes, start + 2, end - start - 2))
                        using (var inflater = new DeflateStream(input, CompressionMode.Decompress))
                        using (var output = new MemoryStream())
                        {
                            inflater.CopyTo(output);
                            data = latin1.GetString(output.ToArray());
                        }
                    }
                    catch (InvalidDataException)
                    {
                        continue;
                    }
                }
                ReadContent(data, text);
            }
            return text.ToString();
        }

        /// <summary>
        /// Scans a content stream once. Strings in parentheses are appended to the current line,
        /// operator words are read whole, and numbers and other marks are passed over. Example: "BT
        /// (Hello) Tj 0 -12 Td (World) Tj ET" writes "Hello" at Td and "World" at ET.
        /// </summary>
        private static void ReadContent(string content, StringBuilder text)
        {
            var line = new StringBuilder();
            for (int i = 0; i < content.Length; i++)
            {
                char c = content[i];
                if (c == '(')
                {
                    // Depth counts balanced parentheses inside a string, and an unclosed string
                    // runs to the end. The break leaves i on the closing ')', which the outer loop
                    // steps past.
                    int depth = 1;
                    for (i++; i < content.Length && depth > 0; i++)
                    {
                        c = content[i];
                        // An escape adds the next char: \n becomes a space, \t a tab, and any
                        // other char, such as a parenthesis or backslash, stands for itself.
                        if (c == '\\' && i + 1 < content.Length)
                        {
                            c = content[++i];
                            line.Append(c == 'n' ? ' ' : c == 't' ? '\t' : c);
                            continue;
                        }
                        if (c == '(')
                            depth++;
                        else if (c == ')' && --depth == 0)
                            break;
                        line.Append(c);
                    }
                }
                else if (char.IsLetter(c) || c == '\'' || c == '"' || c == '*')
                {
                    // Letters and '*' extend the token, so "Tj", "T*" or the F of /F1 are each one
                    // token. Tokens other than the listed ones change nothing.
                    int start = i;
                    while (i + 1 < content.Length && (char.IsLetter(content[i + 1]) || content[i + 1] == '*'))
                        i++;
                    var op = content.Substring(start, i - start + 1);
                    // T*, ' and " start a new line; a move (Td, TD) or the end of the text ends a written one.
                    if (op == "T*" || op == "'" || op == "\"" || ((op == "Td" || op == "TD" || op == "ET") && line.Length > 0))
                    {
                        // T*, ' and " write the line even when it is empty, which can leave blank
                        // lines.
                        text.AppendLine(line.ToString());
                        line.Clear();
                    }
                }
            }
            // Text after the last line-ending operator is still written.
            if (line.Length > 0)
                text.AppendLine(line.ToString());
        }
    }
}
