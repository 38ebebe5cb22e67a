// Stand-in for DevExpress, written from the program's calls: prints a report with its data into
// a plain document of lines and cells, which the web viewer shows and exports. Layout, fonts and
// pictures are not rendered.
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    internal class PrintedCell
    {
        public string Text;
        public Color BackColor;
        public Color ForeColor;
        public bool Bold;
    }

    internal class PrintedLine : List<PrintedCell>
    {
    }

    // One printed band: the report header, a page header, one detail row, a group footer, ...
    internal class PrintedBand
    {
        public string Kind;
        public List<PrintedLine> Lines = new List<PrintedLine>();
    }

    internal class ReportDocument
    {
        public string Name;
        public bool Landscape;
        public List<PrintedBand> Bands = new List<PrintedBand>();
    }

    internal static class ReportPrinter
    {
        // Matches [Field], [Parent.Field] and [Field!format] in a control's text.
        private static readonly Regex FieldPattern = new Regex(@"\[([^\[\]]+)\]");

        public static ReportDocument CreateDocument(XtraReport report)
        {
            var doc = new ReportDocument { Name = report.GetType().Name, Landscape = report.Landscape };
            if (!report.Visible || !report.RaiseBeforePrint())
                return doc;

            var rows = ReportData.GetRows(report.DataSource);
            report.CurrentRow = rows?.FirstOrDefault();
            PrintBands<TopMarginBand>(report, doc);
            PrintBands<ReportHeaderBand>(report, doc);
            PrintBands<PageHeaderBand>(report, doc);
            PrintRows(report, rows, doc);
            report.CurrentRow = rows?.LastOrDefault();
            // PrintAtBottom is not read, so a report footer prints right after the bands of the
            // last row. In DevExpress, a footer with it set moves to the bottom of the last page.
            PrintBands<ReportFooterBand>(report, doc);
            // The document is one page, so the page footer and bottom margin print once at its end.
            PrintBands<PageFooterBand>(report, doc);
            PrintBands<BottomMarginBand>(report, doc);
            report.CurrentRow = null;
            return doc;
        }

        private static void PrintBands<T>(XtraReportBase owner, ReportDocument doc) where T : Band
        {
            foreach (var band in owner.Bands.OfType<T>().ToList())
                PrintBand(band, owner, doc);
        }

        // Prints the detail of owner once for each row (once with no row when there is no data
        // source), with group headers and footers where the group values change and the detail
        // reports under each row.
        private static void PrintRows(XtraReportBase owner, List<object> rows, ReportDocument doc)
        {
            var detail = owner.Bands.OfType<DetailBand>().FirstOrDefault();
            var groupHeaders = owner.Bands.OfType<GroupHeaderBand>().ToList();
            var groupFooters = owner.Bands.OfType<GroupFooterBand>().ToList();
            var detailReports = owner.Bands.OfType<DetailReportBand>().ToList();

            if (rows == null)
            {
                owner.CurrentRow = null;
                owner.RaiseDataSourceRowChanged();
                foreach (var header in groupHeaders)
                    PrintBand(header, owner, doc);
                PrintRow(owner, detail, detailReports, doc);
                for (var level = groupHeaders.Count - 1; level >= 0; level--)
                    PrintGroupFooter(groupFooters, level, owner, doc);
                return;
            }

            rows = Sort(rows, groupHeaders.SelectMany(h => h.GroupFields)
                .Concat(detail?.SortFields ?? Enumerable.Empty<GroupField>()).ToList());

            for (var i = 0; i < rows.Count; i++)
            {
                owner.CurrentRow = rows[i];
                owner.RaiseDataSourceRowChanged();

                var changedLevel = i == 0 ? 0 : FirstChangedLevel(groupHeaders, rows[i - 1], rows[i]);
                for (var level = changedLevel; level < groupHeaders.Count; level++)
                    PrintBand(groupHeaders[level], owner, doc);

                PrintRow(owner, detail, detailReports, doc);

                var endingLevel = i == rows.Count - 1 ? 0 : FirstChangedLevel(groupHeaders, rows[i], rows[i + 1]);
                for (var level = groupHeaders.Count - 1; level >= endingLevel; level--)
                    PrintGroupFooter(groupFooters, level, owner, doc);
            }
        }

        private static void PrintRow(XtraReportBase owner, DetailBand detail, List<DetailReportBand> detailReports, ReportDocument doc)
        {
            if (detail != null)
                PrintBand(detail, owner, doc);
            foreach (var detailReport in detailReports)
            {
                if (!detailReport.Visible || !detailReport.RaiseBeforePrint())
                    continue;
                // Read after the row changed, since the code sets a detail report's data source
                // for each row of the report around it.
                var rows = ReportData.GetRows(detailReport.DataSource);
                detailReport.CurrentRow = rows?.FirstOrDefault();
                PrintBands<ReportHeaderBand>(detailReport, doc);
                PrintRows(detailReport, rows, doc);
                detailReport.CurrentRow = rows?.LastOrDefault();
                PrintBands<ReportFooterBand>(detailReport, doc);
                detailReport.CurrentRow = null;
            }
        }

        // Footers pair with headers in band order: the first footer closes the first header's group.
        private static void PrintGroupFooter(List<GroupFooterBand> groupFooters, int level, XtraReportBase owner, ReportDocument doc)
        {
            if (level < groupFooters.Count)
                PrintBand(groupFooters[level], owner, doc);
        }

        private static int FirstChangedLevel(List<GroupHeaderBand> groupHeaders, object previous, object current)
        {
            for (var level = 0; level < groupHeaders.Count; level++)
            {
                foreach (var field in groupHeaders[level].GroupFields)
                {
                    if (!Equals(ReportData.GetFieldValue(previous, field.FieldName), ReportData.GetFieldValue(current, field.FieldName)))
                        return level;
                }
            }
            return groupHeaders.Count;
        }

        private static List<object> Sort(List<object> rows, List<GroupField> fields)
        {
            if (fields.Count == 0)
                return rows;
            IOrderedEnumerable<object> sorted = null;
            foreach (var field in fields)
            {
                Func<object, object> key = row => ReportData.GetFieldValue(row, field.FieldName);
                var descending = field.SortOrder == XRColumnSortOrder.Descending;
                if (sorted == null)
                    sorted = descending ? rows.OrderByDescending(key, Comparer<object>.Default) : rows.OrderBy(key, Comparer<object>.Default);
                else
                    sorted = descending ? sorted.ThenByDescending(key, Comparer<object>.Default) : sorted.ThenBy(key, Comparer<object>.Default);
            }
            return sorted.ToList();
        }

        private static void PrintBand(Band band, XtraReportBase scope, ReportDocument doc)
        {
            if (band == null || !band.Visible)
                return;
            var restore = new List<Action>();
            try
            {
                // Every control takes its row values first, so print handlers see the whole row.
                foreach (var control in band.Controls)
                    BindTree(control, scope.CurrentRow, restore);
                if (!band.RaiseBeforePrint())
                    return;

                var items = new List<PrintedItem>();
                foreach (var control in band.Controls)
                    Collect(control, items);
                var lines = ToLines(items);
                if (lines.Count > 0)
                    doc.Bands.Add(new PrintedBand { Kind = band.GetType().Name, Lines = lines });
            }
            finally
            {
                // Bound controls get their designed text back for the next row.
                for (var i = restore.Count - 1; i >= 0; i--)
                    restore[i]();
            }
        }

        private static void BindTree(XRControl control, object row, List<Action> restore)
        {
            Bind(control, row, restore);
            foreach (var child in control.Children)
                BindTree(child, row, restore);
        }

        private static void Bind(XRControl control, object row, List<Action> restore)
        {
            foreach (var binding in control.DataBindings)
            {
                var property = control.GetType().GetProperty(binding.PropertyName,
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                if (property == null || !property.CanWrite)
                    continue;
                var old = property.GetValue(control, null);
                restore.Add(() => property.SetValue(control, old, null));
                // The binding's own data source is not read: the value comes from the current row
                // of the report or detail report that prints the band. DevExpress reads it from
                // the data source given to the binding when there is one.
                property.SetValue(control, ConvertTo(ReportData.GetFieldValue(row, binding.DataMember), property.PropertyType), null);
            }

            var text = control.Text;
            string printed;
            if (control is XRPageInfo pageInfo)
                printed = PageInfoText(pageInfo);
            else if (!string.IsNullOrEmpty(text) && FieldPattern.IsMatch(text))
                printed = Substitute(control, text, row);
            else
                return;
            restore.Add(() => control.Text = text);
            control.Text = printed;
        }

        private static string PageInfoText(XRPageInfo pageInfo)
        {
            if (pageInfo.PageInfo == PageInfo.DateTime)
                return string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(pageInfo.TextFormatString) ? "{0}" : pageInfo.TextFormatString, DateTime.Now);
            // The whole document is one page.
            return string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(pageInfo.TextFormatString) ? "{0} / {1}" : pageInfo.TextFormatString, 1, 1);
        }

        private static string Substitute(XRControl control, string text, object row)
        {
            var single = FieldPattern.Match(text);
            return FieldPattern.Replace(text, match =>
            {
                var expression = match.Groups[1].Value;
                var bang = expression.IndexOf('!');
                var field = (bang < 0 ? expression : expression.Substring(0, bang)).Trim();
                var value = ReportData.GetFieldValue(row, field);
                if (bang >= 0)
                    return FormatValue(value, expression.Substring(bang + 1));
                // The control's format string applies when the text is just one field.
                if (!string.IsNullOrEmpty(control.TextFormatString) && single.Value == text)
                    return string.Format(CultureInfo.CurrentCulture, control.TextFormatString, value);
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            });
        }

        private static string FormatValue(object value, string format)
        {
            if (format.Contains("{0"))
                return string.Format(CultureInfo.CurrentCulture, format, value);
            if (value is IFormattable formattable)
                return formattable.ToString(format, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            if (type == typeof(string))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (typeof(Image).IsAssignableFrom(type) && value is byte[] bytes)
                return Image.FromStream(new MemoryStream(bytes));
            return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }

        private class PrintedItem
        {
            public float Y;
            public float X;
            // Loose labels on the same height share a line; table rows keep their own.
            public bool Mergeable;
            public PrintedLine Cells;
        }

        private static void Collect(XRControl control, List<PrintedItem> items)
        {
            if (!control.Visible || !control.RaiseBeforePrint())
                return;
            var x = control.LocationFloat.X;
            var y = control.LocationFloat.Y;
            switch (control)
            {
                case XRTable table:
                    var totalWeight = table.Rows.Sum(r => r.Weight);
                    var rowY = y;
                    foreach (var row in table.Rows.ToList())
                    {
                        var share = totalWeight > 0 ? row.Weight / totalWeight : 1.0 / table.Rows.Count;
                        var rowHeight = (float)(table.HeightF * share);
                        if (row.Visible && row.RaiseBeforePrint())
                        {
                            var cells = new PrintedLine();
                            foreach (var cell in row.Cells.ToList())
                            {
                                if (cell.Visible && cell.RaiseBeforePrint())
                                    cells.Add(Printed(cell, row, table));
                            }
                            if (cells.Count > 0)
                                items.Add(new PrintedItem { Y = rowY, X = x, Cells = cells });
                        }
                        // Keeps rows apart even in a table without a height.
                        rowY += Math.Max(rowHeight, 0.01f);
                    }
                    break;
                case XRLabel label:
                    if (!string.IsNullOrEmpty(label.Text))
                        items.Add(new PrintedItem { Y = y, X = x, Mergeable = true, Cells = new PrintedLine { Printed(label) } });
                    break;
            }
        }

        private static PrintedCell Printed(XRControl control, params XRControl[] containers)
        {
            // Colors and font are taken from the control, then its row and table. The band and
            // report are not consulted, unlike DevExpress, where controls inherit these from every
            // parent up to the report.
            var all = new[] { control }.Concat(containers).ToList();
            var font = all.Select(c => c.Font).FirstOrDefault(f => f != null);
            return new PrintedCell
            {
                Text = control.Text ?? "",
                BackColor = all.Select(c => c.BackColor).FirstOrDefault(c => !c.IsEmpty),
                ForeColor = all.Select(c => c.ForeColor).FirstOrDefault(c => !c.IsEmpty),
                Bold = font != null && (font.Style & DXFontStyle.Bold) != 0
            };
        }

        private static List<PrintedLine> ToLines(List<PrintedItem> items)
        {
            var lines = new List<PrintedLine>();
            PrintedItem lineStart = null;
            foreach (var item in items.OrderBy(i => i.Y).ThenBy(i => i.X))
            {
                // Items are not placed by position. Instead, a label joins the line begun by a
                // label less than 2 units above it. For example, labels at Y 10, 11.5 and 12 give
                // one line of two cells, then a new line for the third, since 12 - 10 is not below
                // 2.
                if (lineStart != null && lineStart.Mergeable && item.Mergeable && Math.Abs(item.Y - lineStart.Y) < 2)
                {
                    lines[lines.Count - 1].AddRange(item.Cells);
                    continue;
                }
                lines.Add(new PrintedLine());
                lines[lines.Count - 1].AddRange(item.Cells);
                lineStart = item;
            }
            return lines;
        }
    }

    // Reads rows and field values from the kinds of data the program binds: DataTables and lists
    // of objects.
    internal static class ReportData
    {
        // Null when there is no data source at all.
        public static List<object> GetRows(object dataSource)
        {
            switch (dataSource)
            {
                case null:
                    return null;
                // A DataTable gives the DataRowView rows of its default view.
                case IListSource listSource:
                    return listSource.GetList().Cast<object>().ToList();
                case IEnumerable enumerable:
                    return enumerable.Cast<object>().ToList();
                default:
                    return new List<object> { dataSource };
            }
        }

        // Field names are matched without regard to case; on objects a dotted name walks nested
        // members.
        public static object GetFieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field))
                return null;
            if (row is DataRowView rowView)
                row = rowView.Row;
            if (row is DataRow dataRow)
            {
                var column = dataRow.Table.Columns[field];
                if (column == null)
                    return null;
                var value = dataRow[column];
                return value == DBNull.Value ? null : value;
            }
            object current = row;
            foreach (var part in field.Split('.'))
            {
                if (current == null)
                    return null;
                var property = TypeDescriptor.GetProperties(current).Find(part, true);
                if (property == null)
                    return null;
                current = property.GetValue(current);
            }
            return current;
        }
    }
}
