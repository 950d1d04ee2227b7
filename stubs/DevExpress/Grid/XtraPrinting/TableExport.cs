// Stand-in for DevExpress: writes a table (headers + rows) to an xlsx file with MiniExcel or to a plain PDF 1.4 file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using MiniExcelLibs;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// DevExpress renders exports through its printing system, with the grid's appearance and
    /// formatting. Here the headers and cells become bare values in an xlsx sheet, or plain text
    /// lines in the PDF.
    /// </summary>
    internal static class TableExport
    {
        /// <summary>Writes the rows under the headers; .xls paths get xlsx content too (all MiniExcel writes).</summary>
        public static void WriteXlsx(string path, IList<string> headers, IEnumerable<object[]> rows, string sheetName = "Sheet1")
        {
            var table = new DataTable(sheetName);
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string header in headers)
            {
                string name = string.IsNullOrEmpty(header) ? "Column" : header;
                string unique = name;
                for (int i = 2; !used.Add(unique); i++) unique = name + " " + i;
                table.Columns.Add(unique, typeof(object));
            }
            foreach (object[] row in rows)
            {
                var values = new object[row.Length];
                for (int i = 0; i < row.Length; i++) values[i] = row[i] == DBNull.Value ? null : row[i];
                table.Rows.Add(values);
            }
            MiniExcel.SaveAs(path, table, sheetName: sheetName, excelType: ExcelType.XLSX, overwriteFile: true);
        }

        /// <summary>Writes a landscape Letter PDF: the headers then one text line per row, columns at fixed positions.</summary>
        public static void WritePdf(string path, IList<string> headers, IEnumerable<object[]> rows)
        {
            const float pageWidth = 792, pageHeight = 612, margin = 36, fontSize = 8, lineHeight = 11;
            var lines = new List<string[]>();
            foreach (object[] row in rows)
            {
                var cells = new string[row.Length];
                for (int i = 0; i < row.Length; i++) cells[i] = Convert.ToString(row[i], CultureInfo.CurrentCulture) ?? "";
                lines.Add(cells);
            }
            int columns = Math.Max(1, headers.Count);
            float columnWidth = (pageWidth - 2 * margin) / columns;
            int maxChars = Math.Max(3, (int)(columnWidth / (fontSize * 0.5f)) - 1);
            int linesPerPage = (int)((pageHeight - 2 * margin) / lineHeight) - 2;

            var pages = new List<string>();
            int index = 0;
            do
            {
                var content = new StringBuilder();
                float y = pageHeight - margin;
                AppendLine(content, headers, "F2", fontSize, margin, y, columnWidth, maxChars);
                y -= lineHeight * 1.5f;
                for (int n = 0; n < linesPerPage && index < lines.Count; n++, index++, y -= lineHeight)
                {
                    AppendLine(content, lines[index], "F1", fontSize, margin, y, columnWidth, maxChars);
                }
                pages.Add(content.ToString());
            }
            while (index < lines.Count);

            // Objects: 1 catalog, 2 pages, 3 Helvetica, 4 Helvetica-Bold, then a page and its content per page.
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"
            };
            var kids = new StringBuilder();
            foreach (string page in pages)
            {
                int pageObject = objects.Count + 1;
                kids.Append(pageObject).Append(" 0 R ");
                objects.Add(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents {2} 0 R >>",
                    pageWidth, pageHeight, pageObject + 1));
                objects.Add("<< /Length " + page.Length + " >>\nstream\n" + page + "endstream");
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids.ToString().TrimEnd() + "] /Count " + pages.Count + " >>";

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            // Every character written is ASCII (others are octal-escaped), so string offsets are byte offsets.
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(pdf.ToString()));
        }

        private static void AppendLine(StringBuilder content, IList<string> cells, string font, float fontSize, float x, float y,
            float columnWidth, int maxChars)
        {
            for (int i = 0; i < cells.Count; i++)
            {
                string text = cells[i] ?? "";
                if (text.Length > maxChars) text = text.Substring(0, maxChars - 1) + ".";
                content.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1} Tf {2:0.##} {3:0.##} Td (", font, fontSize, x + i * columnWidth, y);
                AppendPdfText(content, text);
                content.Append(") Tj ET\n");
            }
        }

        private static void AppendPdfText(StringBuilder content, string text)
        {
            foreach (char c in text)
            {
                if (c == '(' || c == ')' || c == '\\') content.Append('\\').Append(c);
                else if (c >= 32 && c < 127) content.Append(c);
                else if (c >= 160 && c <= 255) content.Append('\\').Append(Convert.ToString(c, 8));
                else if (c == '\t' || c == '\r' || c == '\n') content.Append(' ');
                else content.Append('?');
            }
        }
    }
}
