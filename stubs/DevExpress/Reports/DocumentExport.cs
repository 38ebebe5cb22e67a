// Stand-in for DevExpress, written from the program's calls: writes a printed report document as
// HTML, PDF or an Excel workbook, one document line per text line or worksheet row.
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web;
using ClosedXML.Excel;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraPrinting.Native
{
    internal static class DocumentExport
    {
        private static string LineText(PrintedLine line) =>
            string.Join(" | ", line.Select(c => (c.Text ?? "").Replace("\r", "").Replace("\n", " ")));

        public static void WriteHtml(ReportDocument doc, TextWriter writer)
        {
            writer.Write("<div class=\"report-document\">");
            foreach (var band in doc.Bands)
            {
                writer.Write("<table class=\"report-band report-" + band.Kind + "\" style=\"width:100%;border-collapse:collapse\">");
                foreach (var line in band.Lines)
                {
                    writer.Write("<tr>");
                    foreach (var cell in line)
                    {
                        var style = new StringBuilder("padding:1px 4px;");
                        if (!cell.BackColor.IsEmpty)
                            style.Append("background-color:" + ColorTranslator.ToHtml(cell.BackColor) + ";");
                        if (!cell.ForeColor.IsEmpty)
                            style.Append("color:" + ColorTranslator.ToHtml(cell.ForeColor) + ";");
                        if (cell.Bold)
                            style.Append("font-weight:bold;");
                        writer.Write("<td style=\"" + style + "\">");
                        writer.Write(HttpUtility.HtmlEncode(cell.Text ?? "").Replace("\r\n", "<br/>").Replace("\n", "<br/>"));
                        writer.Write("</td>");
                    }
                    writer.Write("</tr>");
                }
                writer.Write("</table>");
            }
            writer.Write("</div>");
        }

        /// <summary>
        /// Every cell goes onto one sheet as plain text, without the colors and bold that the HTML
        /// output keeps. The DevExpress XLSX export keeps the report's formatting instead.
        /// </summary>
        public static void WriteXlsx(ReportDocument doc, Stream stream)
        {
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("Report");
                var rowNumber = 1;
                foreach (var line in doc.Bands.SelectMany(b => b.Lines))
                {
                    for (var i = 0; i < line.Count; i++)
                        sheet.Cell(rowNumber, i + 1).SetValue(line[i].Text ?? "");
                    rowNumber++;
                }
                workbook.SaveAs(stream);
            }
        }

        // A plain PDF: Helvetica text lines on A4 pages, landscape when the report is.
        public static void WritePdf(ReportDocument doc, Stream stream)
        {
            const float fontSize = 9, leading = 12, margin = 36;
            float pageWidth = doc.Landscape ? 842 : 595, pageHeight = doc.Landscape ? 595 : 842;
            // Lines are cut every maxChars characters rather than laid out. For example, portrait
            // A4 gives (595 - 72) / 4.5 = 116 characters a line and (842 - 72) / 12 = 64 lines a
            // page.
            var maxChars = (int)((pageWidth - 2 * margin) / (fontSize * 0.5f));
            var linesPerPage = (int)((pageHeight - 2 * margin) / leading);

            var textLines = new List<string>();
            foreach (var line in doc.Bands.SelectMany(b => b.Lines))
            {
                var text = LineText(line);
                do
                {
                    textLines.Add(text.Length > maxChars ? text.Substring(0, maxChars) : text);
                    text = text.Length > maxChars ? text.Substring(maxChars) : "";
                } while (text.Length > 0);
            }
            var pages = new List<List<string>>();
            for (var i = 0; i < textLines.Count; i += linesPerPage)
                pages.Add(textLines.Skip(i).Take(linesPerPage).ToList());
            if (pages.Count == 0)
                pages.Add(new List<string>());

            // Characters that code page 1252 lacks become question marks through this encoding's
            // replacement, while DevExpress PDF export embeds the fonts it uses.
            var encoding = Encoding.GetEncoding(1252);
            var objects = new List<byte[]>();
            // 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            var kids = string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R"));
            objects.Add(encoding.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(encoding.GetBytes("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            objects.Add(encoding.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (var i = 0; i < pages.Count; i++)
            {
                var content = new StringBuilder();
                content.Append(string.Format(CultureInfo.InvariantCulture, "BT /F1 {0} Tf {1} TL {2} {3} Td\n", fontSize, leading, margin, pageHeight - margin - fontSize));
                foreach (var text in pages[i])
                    content.Append("(" + EscapePdf(text) + ") Tj T*\n");
                content.Append("ET");
                var contentBytes = encoding.GetBytes(content.ToString());
                objects.Add(encoding.GetBytes(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                    pageWidth, pageHeight, 5 + 2 * i)));
                objects.Add(encoding.GetBytes("<< /Length " + contentBytes.Length + " >>\nstream\n")
                    .Concat(contentBytes).Concat(encoding.GetBytes("\nendstream")).ToArray());
            }

            var output = new MemoryStream();
            void Write(string s)
            {
                var bytes = encoding.GetBytes(s);
                output.Write(bytes, 0, bytes.Length);
            }
            Write("%PDF-1.4\n");
            var offsets = new List<long>();
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Position);
                Write((i + 1) + " 0 obj\n");
                output.Write(objects[i], 0, objects[i].Length);
                Write("\nendobj\n");
            }
            var xref = output.Position;
            Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                Write(offset.ToString("D10") + " 00000 n \n");
            Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            output.Position = 0;
            output.CopyTo(stream);
        }

        private static string EscapePdf(string text) =>
            text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    }
}
