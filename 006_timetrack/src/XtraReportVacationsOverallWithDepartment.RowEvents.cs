/*
 * Fills a vacation report that has an outer row per month and a nested DetailReport of per-person
 * rows. The report takes one of two paths depending on isPortal: view-model objects held in
 * vacationByGroupResult, or the DataTables dtResult and dtResultTotals filtered by month. When the
 * outer row changes, the matching month's rows become the DetailReport data source and the
 * approved and not-approved total cells for days 1–31 are filled. Days beyond the month's length
 * are blanked and greyed. Each day cell's BeforePrint handler then calls PaintCell to colour that
 * cell for the current detail row, so it relies on the data source set by the row-change handler.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using time.track.logic;
using time.track.utils;
using Shared = time.track.logic.Shared;
using time.track.utils.ReportViewModel;

namespace time.track
{
    public partial class XtraReportVacationsOverallWithDepartment : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Runs on each outer row change and sets DetailReport.DataSource before any detail cell
        /// prints, so PaintCell works against the month chosen here. Both paths catch and log every
        /// exception, so a bad month leaves earlier cell values in place instead of stopping the
        /// report.
        /// </summary>
        private void XtraReportVacationsOverallWithDepartment_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            // The portal path returns at its end, so the DataTable code below runs only when
            // isPortal is false.
            if (isPortal)
            {
                try
                {
                    // The as-cast gives null for any row that is not a SelectedMonthViewModel, and
                    // that case is handled by the early return below.
                    var currentMonth = GetCurrentRow() as SelectedMonthViewModel;
                    // Returning here leaves DetailReport.DataSource and the total cells as the
                    // previous month left them.
                    if (currentMonth == null || vacationByGroupResult == null)
                        return;

                    // Matches on both Month and Year, so the same month in two different years
                    // gives two separate row sets.
                    var rows = vacationByGroupResult.Rows
                        .Where(x => x.Month == currentMonth.Month && x.Year == currentMonth.Year)
                        .ToList();
                    // ToList materialises the filtered rows once, so the detail band enumerates a
                    // fixed list rather than re-running the query.
                    DetailReport.DataSource = rows;

                    // Only the first matching totals entry is used; if none matches, the total
                    // cells keep their earlier text.
                    var totals = vacationByGroupResult.Totals.FirstOrDefault(x => x.Month == currentMonth.Month && x.Year == currentMonth.Year);
                    if (totals != null)
                    {
                        // Passes the real month length, for example 29 for February 2024, so
                        // ApplyTotalsToCells knows where to stop writing values and start greying.
                        int numberDays = DateTime.DaysInMonth(currentMonth.Year, currentMonth.Month);
                        ApplyTotalsToCells(totals, numberDays);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed so the report keeps rendering.
                    Shared.Log.Error("XtraReportVacationsOverallWithDepartment_DataSourceRowChanged (Portal): " + ex.Message, ex);
                }
                return;
            }

            try
            {
                // In this path the outer row is a DataRowView whose column 0 is the year and
                // column 1 is the month, as the DaysInMonth call below shows.
                var reportData = GetCurrentRow();
                var dataRowView = (DataRowView)reportData;
                // Builds a filter expression on the month column alone; for a month value of 3 the
                // text is month = '3'. The same filter is applied to both result tables.
                string s = string.Format("month = '{0}'", dataRowView[1].ToString());
                DataTable resultByMonth = Utils.FilterTable(dtResult, s);

                // Derives the month length from year and month, for example year 2023 and month 2
                // give 28. This value decides which of cells 29–31 get text and which are greyed.
                int numberDays = DateTime.DaysInMonth(Convert.ToInt32(dataRowView[0]), Convert.ToInt32(dataRowView[1]));

                // The filtered table becomes the detail band's source, so each detail row and each
                // PaintCell call refers to the selected month.
                DetailReport.DataSource = resultByMonth;

                DataTable resultTotalsByMonth = Utils.FilterTable(dtResultTotals, s);
                // With no totals row for the month, none of the total cells are touched.
                if (resultTotalsByMonth.Rows.Count > 0)
                {
                    // Row 0 of the filtered totals feeds the approved cells, one cell per dayN
                    // column.
                    xrTableCellTotalApproved1.Text = resultTotalsByMonth.Rows[0]["day1"].ToString();
                    xrTableCellTotalApproved2.Text = resultTotalsByMonth.Rows[0]["day2"].ToString();
                    xrTableCellTotalApproved3.Text = resultTotalsByMonth.Rows[0]["day3"].ToString();
                    xrTableCellTotalApproved4.Text = resultTotalsByMonth.Rows[0]["day4"].ToString();
                    xrTableCellTotalApproved5.Text = resultTotalsByMonth.Rows[0]["day5"].ToString();
                    xrTableCellTotalApproved6.Text = resultTotalsByMonth.Rows[0]["day6"].ToString();
                    xrTableCellTotalApproved7.Text = resultTotalsByMonth.Rows[0]["day7"].ToString();
                    xrTableCellTotalApproved8.Text = resultTotalsByMonth.Rows[0]["day8"].ToString();
                    xrTableCellTotalApproved9.Text = resultTotalsByMonth.Rows[0]["day9"].ToString();
                    xrTableCellTotalApproved10.Text = resultTotalsByMonth.Rows[0]["day10"].ToString();
                    xrTableCellTotalApproved11.Text = resultTotalsByMonth.Rows[0]["day11"].ToString();
                    xrTableCellTotalApproved12.Text = resultTotalsByMonth.Rows[0]["day12"].ToString();
                    xrTableCellTotalApproved13.Text = resultTotalsByMonth.Rows[0]["day13"].ToString();
                    xrTableCellTotalApproved14.Text = resultTotalsByMonth.Rows[0]["day14"].ToString();
                    xrTableCellTotalApproved15.Text = resultTotalsByMonth.Rows[0]["day15"].ToString();
                    xrTableCellTotalApproved16.Text = resultTotalsByMonth.Rows[0]["day16"].ToString();
                    xrTableCellTotalApproved17.Text = resultTotalsByMonth.Rows[0]["day17"].ToString();
                    xrTableCellTotalApproved18.Text = resultTotalsByMonth.Rows[0]["day18"].ToString();
                    xrTableCellTotalApproved19.Text = resultTotalsByMonth.Rows[0]["day19"].ToString();
                    xrTableCellTotalApproved20.Text = resultTotalsByMonth.Rows[0]["day20"].ToString();
                    xrTableCellTotalApproved21.Text = resultTotalsByMonth.Rows[0]["day21"].ToString();
                    xrTableCellTotalApproved22.Text = resultTotalsByMonth.Rows[0]["day22"].ToString();
                    xrTableCellTotalApproved23.Text = resultTotalsByMonth.Rows[0]["day23"].ToString();
                    xrTableCellTotalApproved24.Text = resultTotalsByMonth.Rows[0]["day24"].ToString();
                    xrTableCellTotalApproved25.Text = resultTotalsByMonth.Rows[0]["day25"].ToString();
                    xrTableCellTotalApproved26.Text = resultTotalsByMonth.Rows[0]["day26"].ToString();
                    xrTableCellTotalApproved27.Text = resultTotalsByMonth.Rows[0]["day27"].ToString();
                    xrTableCellTotalApproved28.Text = resultTotalsByMonth.Rows[0]["day28"].ToString();
                    // Days 29–31 get an empty string when the month is shorter. For February 2023,
                    // numberDays is 28, so all three are blank.
                    xrTableCellTotalApproved29.Text = numberDays < 29 ? "" : resultTotalsByMonth.Rows[0]["day29"].ToString();
                    xrTableCellTotalApproved30.Text = numberDays < 30 ? "" : resultTotalsByMonth.Rows[0]["day30"].ToString();
                    xrTableCellTotalApproved31.Text = numberDays < 31 ? "" : resultTotalsByMonth.Rows[0]["day31"].ToString();

                    // Row 1 of the filtered totals feeds the not-approved cells in the same day
                    // order.
                    xrTableCellTotalNotApproved1.Text = resultTotalsByMonth.Rows[1]["day1"].ToString();
                    xrTableCellTotalNotApproved2.Text = resultTotalsByMonth.Rows[1]["day2"].ToString();
                    xrTableCellTotalNotApproved3.Text = resultTotalsByMonth.Rows[1]["day3"].ToString();
                    xrTableCellTotalNotApproved4.Text = resultTotalsByMonth.Rows[1]["day4"].ToString();
                    xrTableCellTotalNotApproved5.Text = resultTotalsByMonth.Rows[1]["day5"].ToString();
                    xrTableCellTotalNotApproved6.Text = resultTotalsByMonth.Rows[1]["day6"].ToString();
                    xrTableCellTotalNotApproved7.Text = resultTotalsByMonth.Rows[1]["day7"].ToString();
                    xrTableCellTotalNotApproved8.Text = resultTotalsByMonth.Rows[1]["day8"].ToString();
                    xrTableCellTotalNotApproved9.Text = resultTotalsByMonth.Rows[1]["day9"].ToString();
                    xrTableCellTotalNotApproved10.Text = resultTotalsByMonth.Rows[1]["day10"].ToString();
                    xrTableCellTotalNotApproved11.Text = resultTotalsByMonth.Rows[1]["day11"].ToString();
                    xrTableCellTotalNotApproved12.Text = resultTotalsByMonth.Rows[1]["day12"].ToString();
                    xrTableCellTotalNotApproved13.Text = resultTotalsByMonth.Rows[1]["day13"].ToString();
                    xrTableCellTotalNotApproved14.Text = resultTotalsByMonth.Rows[1]["day14"].ToString();
                    xrTableCellTotalNotApproved15.Text = resultTotalsByMonth.Rows[1]["day15"].ToString();
                    xrTableCellTotalNotApproved16.Text = resultTotalsByMonth.Rows[1]["day16"].ToString();
                    xrTableCellTotalNotApproved17.Text = resultTotalsByMonth.Rows[1]["day17"].ToString();
                    xrTableCellTotalNotApproved18.Text = resultTotalsByMonth.Rows[1]["day18"].ToString();
                    xrTableCellTotalNotApproved19.Text = resultTotalsByMonth.Rows[1]["day19"].ToString();
                    xrTableCellTotalNotApproved20.Text = resultTotalsByMonth.Rows[1]["day20"].ToString();
                    xrTableCellTotalNotApproved21.Text = resultTotalsByMonth.Rows[1]["day21"].ToString();
                    xrTableCellTotalNotApproved22.Text = resultTotalsByMonth.Rows[1]["day22"].ToString();
                    xrTableCellTotalNotApproved23.Text = resultTotalsByMonth.Rows[1]["day23"].ToString();
                    xrTableCellTotalNotApproved24.Text = resultTotalsByMonth.Rows[1]["day24"].ToString();
                    xrTableCellTotalNotApproved25.Text = resultTotalsByMonth.Rows[1]["day25"].ToString();
                    xrTableCellTotalNotApproved26.Text = resultTotalsByMonth.Rows[1]["day26"].ToString();
                    xrTableCellTotalNotApproved27.Text = resultTotalsByMonth.Rows[1]["day27"].ToString();
                    xrTableCellTotalNotApproved28.Text = resultTotalsByMonth.Rows[1]["day28"].ToString();
                    xrTableCellTotalNotApproved29.Text = numberDays < 29 ? "" : resultTotalsByMonth.Rows[1]["day29"].ToString();
                    xrTableCellTotalNotApproved30.Text = numberDays < 30 ? "" : resultTotalsByMonth.Rows[1]["day30"].ToString();
                    xrTableCellTotalNotApproved31.Text = numberDays < 31 ? "" : resultTotalsByMonth.Rows[1]["day31"].ToString();

                    // The else-if chain greys exactly the cells past the month end. A 28-day month
                    // greys days 29–31, a 29-day month greys 30–31, and a 30-day month greys only
                    // 31. A 31-day month falls through all branches and sets no colour.
                    if (numberDays < 29)
                    {
                        // 227,227,227 is a light grey that marks a day as not part of the month.
                        xrTableCellTotalApproved29.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);

                        xrTableCellTotalNotApproved29.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                    }
                    else if (numberDays < 30)
                    {
                        xrTableCellTotalApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);

                        xrTableCellTotalNotApproved30.BackColor = Color.FromArgb(227, 227, 227);
                        xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                    }
                    else if (numberDays < 31)
                    {
                        xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);

                        xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("XtraReportVacationsOverallWithDepartment_DataSourceRowChanged: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Portal counterpart of the long cell-by-cell block above. It finds cells by name instead
        /// of through fields, so both per-day lists are read by zero-based index (day d uses index
        /// d - 1). Callers must pass numberDays between 1 and 31 and lists holding at least
        /// numberDays entries.
        /// </summary>
        private void ApplyTotalsToCells(VacationByGroupTotalsRowViewModel totals, int numberDays)
        {
            // Only days inside the month get values. Cells past the end are blanked in the
            // second loop.
            for (int d = 1; d <= numberDays; d++)
            {
                // Cell names are built by appending the day number, for example
                // xrTableCellTotalApproved5 for d = 5. The as-cast turns a missing or non-cell
                // control into null, which the checks below skip.
                var approvedCell = FindControl("xrTableCellTotalApproved" + d, true) as XRTableCell;
                var notApprovedCell = FindControl("xrTableCellTotalNotApproved" + d, true) as XRTableCell;
                // The #0.# format shows at most one decimal and drops a trailing zero, so 1.5
                // prints as 1.5, 2.0 prints as 2 and 0 prints as 0.
                if (approvedCell != null)
                    approvedCell.Text = totals.ApprovedByDay[d - 1].ToString("#0.#");
                if (notApprovedCell != null)
                    notApprovedCell.Text = totals.NotApprovedByDay[d - 1].ToString("#0.#");
            }
            // For a 30-day month this loop runs once, for d = 31. For a 31-day month it starts at
            // 32 and does nothing.
            for (int d = numberDays + 1; d <= 31; d++)
            {
                var approvedCell = FindControl("xrTableCellTotalApproved" + d, true) as XRTableCell;
                var notApprovedCell = FindControl("xrTableCellTotalNotApproved" + d, true) as XRTableCell;
                if (approvedCell != null)
                {
                    approvedCell.Text = "";
                    // Uses the same light grey as the DataTable path, so both paths mark days
                    // outside the month the same way.
                    approvedCell.BackColor = Color.FromArgb(227, 227, 227);
                }
                if (notApprovedCell != null)
                {
                    notApprovedCell.Text = "";
                    notApprovedCell.BackColor = Color.FromArgb(227, 227, 227);
                }
            }
        }

        private void DetailReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
        }

        /// <summary>
        /// Colours one day cell of the current detail row. In portal mode it also sets the cell's
        /// text from the day's view model, while the DataTable path sets only the colours. The
        /// number argument is used only by the DataTable path, where it picks the person row.
        /// </summary>
        private void PaintCell(XRTableCell xRTableCell, string number, int day)
        {
            if (isPortal)
            {
                // In portal mode the outer row is normally a SelectedMonthViewModel, so this cast
                // gives null and the detail report's current row is used instead.
                var row = GetCurrentRow() as VacationByGroupReportViewModel;
                if (row == null && DetailReport.GetCurrentRow() != null)
                    row = DetailReport.GetCurrentRow() as VacationByGroupReportViewModel;
                if (row == null)
                    return;
                // Looks up the entry whose Day equals the day passed in; with no such entry the
                // cell keeps its current look.
                var dayViewModel = row.Days.FirstOrDefault(x => x.Day == day);
                if (dayViewModel == null)
                    return;
                // Both colours come from HTML colour strings, such as #E3E3E3 or a named colour,
                // parsed by ColorTranslator.FromHtml.
                xRTableCell.BackColor = ColorTranslator.FromHtml(dayViewModel.BackColor);
                xRTableCell.ForeColor = ColorTranslator.FromHtml(dayViewModel.TextColor);
                xRTableCell.Text = dayViewModel.Value;
                return;
            }

            // Recomputes the month filter from the outer row on every cell, in the same way the
            // row-change handler does.
            DataRowView dataRowView = (DataRowView)GetCurrentRow();
            string s = string.Format("month = '{0}'", dataRowView[1].ToString());
            DataTable resultByMonth = Utils.FilterTable(dtResult, s);
            //Uses the row of detail report to filter the table dtResult
            s = string.Format("number = '{0}'", (number ?? string.Empty).Replace("'", "''"));
            resultByMonth = Utils.FilterTable(resultByMonth, s);
            // When no row matches the month and number, the cell keeps whatever colours it already
            // had.
            if (resultByMonth.Rows.Count > 0)
            {
                // Column names are built from the day, for example day7BackColor and day7TextColor
                // for day 7.
                xRTableCell.BackColor = ColorTranslator.FromHtml(resultByMonth.Rows[0]["day" + day.ToString() + "BackColor"].ToString());
                xRTableCell.ForeColor = ColorTranslator.FromHtml(resultByMonth.Rows[0]["day" + day.ToString() + "TextColor"].ToString());
            }
        }

        /// <summary>
        /// Each of the 31 handlers below passes its own cell, the current text of the number cell
        /// in the same detail row, and its fixed day number to PaintCell.
        /// </summary>
        private void xrTableCellDayValue1_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue1, xrTableCellNumberValue.Text, 1);
        }

        private void xrTableCellDayValue2_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue2, xrTableCellNumberValue.Text, 2);
        }

        private void xrTableCellDayValue3_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue3, xrTableCellNumberValue.Text, 3);
        }

        private void xrTableCellDayValue4_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue4, xrTableCellNumberValue.Text, 4);
        }

        private void xrTableCellDayValue5_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue5, xrTableCellNumberValue.Text, 5);
        }

        private void xrTableCellDayValue6_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue6, xrTableCellNumberValue.Text, 6);
        }

        private void xrTableCellDayValue7_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue7, xrTableCellNumberValue.Text, 7);
        }

        private void xrTableCellDayValue8_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue8, xrTableCellNumberValue.Text, 8);
        }

        private void xrTableCellDayValue9_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue9, xrTableCellNumberValue.Text, 9);
        }

        private void xrTableCellDayValue10_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue10, xrTableCellNumberValue.Text, 10);
        }

        private void xrTableCellDayValue11_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue11, xrTableCellNumberValue.Text, 11);
        }

        private void xrTableCellDayValue12_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue12, xrTableCellNumberValue.Text, 12);
        }

        private void xrTableCellDayValue13_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue13, xrTableCellNumberValue.Text, 13);
        }

        private void xrTableCellDayValue14_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue14, xrTableCellNumberValue.Text, 14);
        }

        private void xrTableCellDayValue15_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue15, xrTableCellNumberValue.Text, 15);
        }

        private void xrTableCellDayValue16_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue16, xrTableCellNumberValue.Text, 16);
        }

        private void xrTableCellDayValue17_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue17, xrTableCellNumberValue.Text, 17);
        }

        private void xrTableCellDayValue18_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue18, xrTableCellNumberValue.Text, 18);
        }

        private void xrTableCellDayValue19_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue19, xrTableCellNumberValue.Text, 19);
        }

        private void xrTableCellDayValue20_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue20, xrTableCellNumberValue.Text, 20);
        }

        private void xrTableCellDayValue21_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue21, xrTableCellNumberValue.Text, 21);
        }

        private void xrTableCellDayValue22_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue22, xrTableCellNumberValue.Text, 22);
        }

        private void xrTableCellDayValue23_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue23, xrTableCellNumberValue.Text, 23);
        }

        private void xrTableCellDayValue24_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue24, xrTableCellNumberValue.Text, 24);
        }

        private void xrTableCellDayValue25_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue25, xrTableCellNumberValue.Text, 25);
        }

        private void xrTableCellDayValue26_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue26, xrTableCellNumberValue.Text, 26);
        }

        private void xrTableCellDayValue27_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue27, xrTableCellNumberValue.Text, 27);
        }

        private void xrTableCellDayValue28_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue28, xrTableCellNumberValue.Text, 28);
        }

        private void xrTableCellDayValue29_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue29, xrTableCellNumberValue.Text, 29);
        }

        private void xrTableCellDayValue30_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue30, xrTableCellNumberValue.Text, 30);
        }

        private void xrTableCellDayValue31_BeforePrint(object sender, CancelEventArgs e)
        {
            // Day 31 is painted like any other day. A shorter month shows no value here only if
            // the data holds none for that day.
            PaintCell(xrTableCellDayValue31, xrTableCellNumberValue.Text, 31);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on an explicit Dispose (disposing
            // true), and the base class cleanup always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
