// Stand-in for the control library's grid (Elegant.Ui.Grid): export of the rows and columns as shown. Plain but
// working; see stubs/Elegant.Ui/README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Elegant.Ui.Grid
{
    public abstract partial class GridControlBase
    {
        /// <summary>The lines of the export: the header texts, then each row as shown (a group row as its text).</summary>
        private List<string[]> ExportLines(bool exportColumnHeaders, bool exportGroupRows, bool exportDisplayValues, out List<bool> groupLines)
        {
            var columns = VisibleColumns();
            var lines = new List<string[]>();
            groupLines = new List<bool>();
            if (exportColumnHeaders)
            {
                lines.Add(columns.ConvertAll(c => c.HeaderText ?? "").ToArray());
                groupLines.Add(false);
            }
            for (int i = 0; i < DisplayRowCount; i++)
            {
                Row row = GetDisplayRow(i);
                if (row is GroupRow)
                {
                    if (exportGroupRows)
                    {
                        lines.Add(new[] { ((GroupRow)row).Text ?? "" });
                        groupLines.Add(true);
                    }
                    continue;
                }
                var dataRow = row as DataRow;
                if (dataRow == null)
                    continue;
                lines.Add(columns.ConvertAll(c =>
                {
                    Cell cell = dataRow.Cells[c];
                    if (cell == null)
                        return "";
                    object value = exportDisplayValues ? (object)cell.DisplayText : cell.DataValue;
                    return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
                }).ToArray());
                groupLines.Add(false);
            }
            return lines;
        }

        /// <summary>Writes the rows as lines of tab-separated values.</summary>
        public void ExportToTabDelimitedText(string fileName, bool exportColumnHeaders, bool exportGroupRows, bool exportDisplayValues)
        {
            List<bool> groupLines;
            var text = new StringBuilder();
            foreach (string[] line in ExportLines(exportColumnHeaders, exportGroupRows, exportDisplayValues, out groupLines))
                text.Append(string.Join("\t", Array.ConvertAll(line, v => v.Replace('\t', ' ').Replace("\r", " ").Replace("\n", " ")))).Append("\r\n");
            File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
        }

        /// <summary>Writes the rows as an Excel 2003 XML workbook (SpreadsheetML) with one worksheet.</summary>
        public void ExportToExcel(string fileName, bool exportColumnHeaders, bool exportGroupRows, bool exportDisplayValues)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            List<bool> groupLines;
            List<string[]> lines = ExportLines(exportColumnHeaders, exportGroupRows, exportDisplayValues, out groupLines);
            using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true, Encoding = Encoding.UTF8 }))
            {
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", ss);
                writer.WriteAttributeString("xmlns", "ss", null, ss);
                writer.WriteStartElement("Worksheet", ss);
                writer.WriteAttributeString("Name", ss, string.IsNullOrEmpty(Name) ? "Grid" : Name);
                writer.WriteStartElement("Table", ss);
                foreach (string[] line in lines)
                {
                    writer.WriteStartElement("Row", ss);
                    foreach (string value in line)
                    {
                        double number;
                        bool isNumber = double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number);
                        writer.WriteStartElement("Cell", ss);
                        writer.WriteStartElement("Data", ss);
                        writer.WriteAttributeString("Type", ss, isNumber ? "Number" : "String");
                        writer.WriteString(value);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        /// <summary>Writes the rows as an HTML table; the header texts in th cells.</summary>
        public void ExportToHtml(string fileName, bool exportColumnHeaders, bool exportGroupRows, bool exportDisplayValues)
        {
            List<bool> groupLines;
            List<string[]> lines = ExportLines(exportColumnHeaders, exportGroupRows, exportDisplayValues, out groupLines);
            int columns = VisibleColumns().Count;
            var html = new StringBuilder("<html>\r\n<body>\r\n<table border=\"1\">\r\n");
            for (int i = 0; i < lines.Count; i++)
            {
                string tag = exportColumnHeaders && i == 0 ? "th" : "td";
                html.Append("<tr>");
                foreach (string value in lines[i])
                    html.Append("<" + tag + (groupLines[i] ? " colspan=\"" + columns + "\"" : "") + ">").Append(WebUtility.HtmlEncode(value)).Append("</" + tag + ">");
                html.Append("</tr>\r\n");
            }
            html.Append("</table>\r\n</body>\r\n</html>\r\n");
            File.WriteAllText(fileName, html.ToString(), Encoding.UTF8);
        }
    }
}
