/*
 * Fills the month-by-day vacation report while DevExpress prints it. It works in one of two modes,
 * chosen by isPortal: view models held in vacationByGroupResult, or the DataTables dtResult and
 * dtResultTotals. When the main report moves to a new month row, the row-changed handler gives
 * DetailReport that month's rows as its data source. It also writes the approved and not-approved
 * totals into 31 pairs of day cells, blanking and greying the days past the month's end. While
 * each detail row prints, 31 BeforePrint handlers call PaintCell with their own cell, the row's
 * number text and their day, and PaintCell colours the cell from the data the month handler
 * selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.utils;
using ReportViewModel = time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// Report with columns only day and month, and in rows number of vacations for the specific day 
    /// </summary>
    public partial class XtraReportVacationsOverall : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        ///  Handle per-month grouping header and details, one month at a time
        ///  In this header populate only totals per month
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XtraReportVacationsOverall_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            // Portal mode works on typed view models and matches on month and year; the else
            // branch reads the same figures from DataTables and filters by month.
            if (isPortal)
            {
                try
                {
                    var currentMonth = GetCurrentRow() as ReportViewModel.SelectedMonthViewModel;

                    // Without a month row or loaded results nothing changes, so DetailReport keeps
                    // its previous data source and the totals cells keep their last text.
                    if (currentMonth == null || vacationByGroupResult == null)
                        return;

                    //filter users by current month 
                    List<ReportViewModel.VacationByGroupReportViewModel> users = vacationByGroupResult.Rows
                        .Where(x => x.Month == currentMonth.Month && x.Year == currentMonth.Year)
                        .ToList();

                    //report administered with group
                    DetailReport.DataSource = users;

                    // Totals are matched on both month and year, so January 2023 and January 2024
                    // stay apart. If nothing matches, the totals cells are left as they were.
                    var totalsForMonth = vacationByGroupResult.Totals
                        .FirstOrDefault(x => x.Month == currentMonth.Month && x.Year == currentMonth.Year);

                    if (totalsForMonth != null)
                    {
                        // DaysInMonth decides how many day cells get values. For example, February
                        // 2024 gives 29, so cells 30 and 31 are blanked and greyed in
                        // ApplyTotalsToCells.
                        int numberDays = DateTime.DaysInMonth(currentMonth.Year, currentMonth.Month);
                        // This one call both writes the day values and clears and greys the
                        // trailing days, which the table branch does by hand below.
                        ApplyTotalsToCells(totalsForMonth, numberDays);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed so printing goes on; cells already
                    // written before the failure keep their new values.
                    Shared.Log.Error("XtraReportVacationsOverallWithDepartment_DataSourceRowChanged (Portal): " + ex.Message, ex);
                }
            }
            else
            {
                try
                {
                    // In this mode the month row is a DataRowView whose column 0 holds the year
                    // and column 1 the month number, as the DaysInMonth call below shows.
                    DataRowView dtOrder = (DataRowView)GetCurrentRow();

                    // The expression matches rows on the month column only; for example, month 3
                    // gives month = '3'.
                    string filter = string.Format("month = '{0}'", dtOrder[1].ToString());
                    DataTable dtMonth = logic.Utils.FilterTable(dtResult, filter);

                    int numberDays = System.DateTime.DaysInMonth(Convert.ToInt32(dtOrder[0]), Convert.ToInt32(dtOrder[1]));

                    // DetailReport then prints one detail row per row of the filtered month table.
                    DetailReport.DataSource = dtMonth;

                    //set totals for every day!!
                    DataTable dtMonthTotals = logic.Utils.FilterTable(dtResultTotals, filter);
                    // The totals table is read as two rows per month: row 0 holds approved counts
                    // and row 1 not-approved counts, each in columns day1 to day31. A month with
                    // fewer than two rows ends in the catch below.
                    if (dtMonthTotals.Rows.Count > 0)
                    {
                        xrTableCellTotalApproved1.Text = dtMonthTotals.Rows[0]["day1"].ToString();
                        xrTableCellTotalApproved2.Text = dtMonthTotals.Rows[0]["day2"].ToString();
                        xrTableCellTotalApproved3.Text = dtMonthTotals.Rows[0]["day3"].ToString();
                        xrTableCellTotalApproved4.Text = dtMonthTotals.Rows[0]["day4"].ToString();
                        xrTableCellTotalApproved5.Text = dtMonthTotals.Rows[0]["day5"].ToString();
                        xrTableCellTotalApproved6.Text = dtMonthTotals.Rows[0]["day6"].ToString();
                        xrTableCellTotalApproved7.Text = dtMonthTotals.Rows[0]["day7"].ToString();
                        xrTableCellTotalApproved8.Text = dtMonthTotals.Rows[0]["day8"].ToString();
                        xrTableCellTotalApproved9.Text = dtMonthTotals.Rows[0]["day9"].ToString();
                        xrTableCellTotalApproved10.Text = dtMonthTotals.Rows[0]["day10"].ToString();
                        xrTableCellTotalApproved11.Text = dtMonthTotals.Rows[0]["day11"].ToString();
                        xrTableCellTotalApproved12.Text = dtMonthTotals.Rows[0]["day12"].ToString();
                        xrTableCellTotalApproved13.Text = dtMonthTotals.Rows[0]["day13"].ToString();
                        xrTableCellTotalApproved14.Text = dtMonthTotals.Rows[0]["day14"].ToString();
                        xrTableCellTotalApproved15.Text = dtMonthTotals.Rows[0]["day15"].ToString();
                        xrTableCellTotalApproved16.Text = dtMonthTotals.Rows[0]["day16"].ToString();
                        xrTableCellTotalApproved17.Text = dtMonthTotals.Rows[0]["day17"].ToString();
                        xrTableCellTotalApproved18.Text = dtMonthTotals.Rows[0]["day18"].ToString();
                        xrTableCellTotalApproved19.Text = dtMonthTotals.Rows[0]["day19"].ToString();
                        xrTableCellTotalApproved20.Text = dtMonthTotals.Rows[0]["day20"].ToString();
                        xrTableCellTotalApproved21.Text = dtMonthTotals.Rows[0]["day21"].ToString();
                        xrTableCellTotalApproved22.Text = dtMonthTotals.Rows[0]["day22"].ToString();
                        xrTableCellTotalApproved23.Text = dtMonthTotals.Rows[0]["day23"].ToString();
                        xrTableCellTotalApproved24.Text = dtMonthTotals.Rows[0]["day24"].ToString();
                        xrTableCellTotalApproved25.Text = dtMonthTotals.Rows[0]["day25"].ToString();
                        xrTableCellTotalApproved26.Text = dtMonthTotals.Rows[0]["day26"].ToString();
                        xrTableCellTotalApproved27.Text = dtMonthTotals.Rows[0]["day27"].ToString();
                        xrTableCellTotalApproved28.Text = dtMonthTotals.Rows[0]["day28"].ToString();
                        // Days 29 to 31 show a value only when the month has them; for April (30
                        // days), day 31 is set to an empty string in both rows.
                        xrTableCellTotalApproved29.Text = numberDays >= 29 ? dtMonthTotals.Rows[0]["day29"].ToString() : "";
                        xrTableCellTotalApproved30.Text = numberDays >= 30 ? dtMonthTotals.Rows[0]["day30"].ToString() : "";
                        xrTableCellTotalApproved31.Text = numberDays >= 31 ? dtMonthTotals.Rows[0]["day31"].ToString() : "";

                        xrTableCellTotalNotApproved1.Text = dtMonthTotals.Rows[1]["day1"].ToString();
                        xrTableCellTotalNotApproved2.Text = dtMonthTotals.Rows[1]["day2"].ToString();
                        xrTableCellTotalNotApproved3.Text = dtMonthTotals.Rows[1]["day3"].ToString();
                        xrTableCellTotalNotApproved4.Text = dtMonthTotals.Rows[1]["day4"].ToString();
                        xrTableCellTotalNotApproved5.Text = dtMonthTotals.Rows[1]["day5"].ToString();
                        xrTableCellTotalNotApproved6.Text = dtMonthTotals.Rows[1]["day6"].ToString();
                        xrTableCellTotalNotApproved7.Text = dtMonthTotals.Rows[1]["day7"].ToString();
                        xrTableCellTotalNotApproved8.Text = dtMonthTotals.Rows[1]["day8"].ToString();
                        xrTableCellTotalNotApproved9.Text = dtMonthTotals.Rows[1]["day9"].ToString();
                        xrTableCellTotalNotApproved10.Text = dtMonthTotals.Rows[1]["day10"].ToString();
                        xrTableCellTotalNotApproved11.Text = dtMonthTotals.Rows[1]["day11"].ToString();
                        xrTableCellTotalNotApproved12.Text = dtMonthTotals.Rows[1]["day12"].ToString();
                        xrTableCellTotalNotApproved13.Text = dtMonthTotals.Rows[1]["day13"].ToString();
                        xrTableCellTotalNotApproved14.Text = dtMonthTotals.Rows[1]["day14"].ToString();
                        xrTableCellTotalNotApproved15.Text = dtMonthTotals.Rows[1]["day15"].ToString();
                        xrTableCellTotalNotApproved16.Text = dtMonthTotals.Rows[1]["day16"].ToString();
                        xrTableCellTotalNotApproved17.Text = dtMonthTotals.Rows[1]["day17"].ToString();
                        xrTableCellTotalNotApproved18.Text = dtMonthTotals.Rows[1]["day18"].ToString();
                        xrTableCellTotalNotApproved19.Text = dtMonthTotals.Rows[1]["day19"].ToString();
                        xrTableCellTotalNotApproved20.Text = dtMonthTotals.Rows[1]["day20"].ToString();
                        xrTableCellTotalNotApproved21.Text = dtMonthTotals.Rows[1]["day21"].ToString();
                        xrTableCellTotalNotApproved22.Text = dtMonthTotals.Rows[1]["day22"].ToString();
                        xrTableCellTotalNotApproved23.Text = dtMonthTotals.Rows[1]["day23"].ToString();
                        xrTableCellTotalNotApproved24.Text = dtMonthTotals.Rows[1]["day24"].ToString();
                        xrTableCellTotalNotApproved25.Text = dtMonthTotals.Rows[1]["day25"].ToString();
                        xrTableCellTotalNotApproved26.Text = dtMonthTotals.Rows[1]["day26"].ToString();
                        xrTableCellTotalNotApproved27.Text = dtMonthTotals.Rows[1]["day27"].ToString();
                        xrTableCellTotalNotApproved28.Text = dtMonthTotals.Rows[1]["day28"].ToString();
                        xrTableCellTotalNotApproved29.Text = numberDays >= 29 ? dtMonthTotals.Rows[1]["day29"].ToString() : "";
                        xrTableCellTotalNotApproved30.Text = numberDays >= 30 ? dtMonthTotals.Rows[1]["day30"].ToString() : "";
                        xrTableCellTotalNotApproved31.Text = numberDays >= 31 ? dtMonthTotals.Rows[1]["day31"].ToString() : "";

                        //set background color (cell is in the table but number of days is less
                        if (numberDays < 29)
                        {
                            // Grey 227,227,227 marks cells with no day in this month. With 28
                            // days, all three trailing columns in both rows are greyed.
                            xrTableCellTotalApproved29.BackColor = Color.FromArgb(227, 227, 227);
                            xrTableCellTotalApproved30.BackColor = Color.FromArgb(227, 227, 227);
                            xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);

                            xrTableCellTotalNotApproved29.BackColor = Color.FromArgb(227, 227, 227);
                            xrTableCellTotalNotApproved30.BackColor = Color.FromArgb(227, 227, 227);
                            xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                        }
                        else if (numberDays < 30)
                        {
                            // A 29-day month (leap February) greys only days 30 and 31.
                            xrTableCellTotalApproved30.BackColor = Color.FromArgb(227, 227, 227);
                            xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);
                            xrTableCellTotalNotApproved30.BackColor = Color.FromArgb(227, 227, 227);
                            xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                        }
                        else if (numberDays < 31)
                        {
                            // A 30-day month greys only day 31. A 31-day month reaches none of
                            // these branches, so no colour is set here.
                            xrTableCellTotalApproved31.BackColor = Color.FromArgb(227, 227, 227);
                            xrTableCellTotalNotApproved31.BackColor = Color.FromArgb(227, 227, 227);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Errors such as a missing day column or a non-numeric year or month are
                    // logged, and the report continues with the next row.
                    Shared.Log.Error("XtraReportVacationsOverall_DataSourceRowChanged: " + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Portal counterpart of the hand-written assignments above. It finds each totals cell by
        /// name, so the cells must be named xrTableCellTotalApprovedN and
        /// xrTableCellTotalNotApprovedN for N from 1 to 31. ApprovedByDay and NotApprovedByDay are
        /// read zero-based: day d uses index d - 1, so both need at least numberDays entries.
        /// </summary>
        private void ApplyTotalsToCells(
            ReportViewModel.VacationByGroupTotalsRowViewModel totals,
            int numberDays)
        {
            // Days exist: 1..numberDays
            for (int d = 1; d <= numberDays; d++)
            {
                // Passing true makes FindControl search nested controls, which table cells are. A
                // name that is not found, or a control that is not an XRTableCell, becomes null
                // and is skipped.
                var cellApproved = FindControl("xrTableCellTotalApproved" + d, true) as XRTableCell;
                var cellNotApproved = FindControl("xrTableCellTotalNotApproved" + d, true) as XRTableCell;

                if (cellApproved != null)
                {
                    // The format #0.# keeps at least one integer digit and at most one decimal, so
                    // 3 prints as 3 and 2.5 as 2.5.
                    cellApproved.Text = totals.ApprovedByDay[d - 1].ToString("#0.#");
                }

                if (cellNotApproved != null)
                {
                    cellNotApproved.Text = totals.NotApprovedByDay[d - 1].ToString("#0.#");
                }
            }

            // Days not existing: 29..31 depending on month length
            for (int d = numberDays + 1; d <= 31; d++)
            {
                // For a 31-day month this loop does not run. For February 2023 (28 days) it clears
                // and greys days 29, 30 and 31 in both rows.
                var cellApproved = FindControl("xrTableCellTotalApproved" + d, true) as XRTableCell;
                var cellNotApproved = FindControl("xrTableCellTotalNotApproved" + d, true) as XRTableCell;

                if (cellApproved != null)
                {
                    cellApproved.Text = "";
                    cellApproved.BackColor = Color.FromArgb(227, 227, 227);
                }

                if (cellNotApproved != null)
                {
                    cellNotApproved.Text = "";
                    cellNotApproved.BackColor = Color.FromArgb(227, 227, 227);
                }
            }
        }


        /// <summary>
        /// Handle per group header and details, one group at a time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DetailReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
        }

        /// <summary>
        /// Every cell value is text name of day in vacation and number of days reserved
        /// </summary>
        /// <param name="xRTableCell"></param>
        /// <param name="number">group id (2), department id(5), personID (3)</param>
        /// <param name="day"></param>
        private void PaintCell(XRTableCell xRTableCell, string number, int day)
        {
            // --- PORTAL MODE ---
            if (isPortal)
            {
                // The row is first taken from the main report. If that row is not a group row, the
                // current row of DetailReport, whose data source the month handler set, is used
                // instead.
                var mainRow = GetCurrentRow() as time.track.utils.ReportViewModel.VacationByGroupReportViewModel;
                if (mainRow == null && DetailReport.GetCurrentRow() != null)
                    mainRow = DetailReport.GetCurrentRow() as time.track.utils.ReportViewModel.VacationByGroupReportViewModel;

                // A day with no entry in Days returns early, leaving the cell's colours and text
                // unchanged.
                var dayModel = mainRow.Days.FirstOrDefault(x => x.Day == day);
                if (dayModel == null) return;

                // externally computed HTML colors
                xRTableCell.BackColor = ColorTranslator.FromHtml(dayModel.BackColor);
                // BackColor and TextColor must be strings that ColorTranslator.FromHtml accepts,
                // such as #RRGGBB or a known colour name. Otherwise it throws, and no catch
                // surrounds this method.
                xRTableCell.ForeColor = ColorTranslator.FromHtml(dayModel.TextColor);

                // Value is already computed (e.g. "Odmor 2", "Sick leave 1")
                xRTableCell.Text = dayModel.Value;

                // Portal mode ends here and never reads the DataTables.
                return;
            }




            // Table mode reads the main report's current month row, as the month handler does, and
            // repeats its month filter on dtResult.
            DataRowView dtOrder = (DataRowView)GetCurrentRow();

            string filter = string.Format("month = '{0}'", dtOrder[1].ToString());
            DataTable dtMonth = logic.Utils.FilterTable(dtResult, filter);

            //filter by name
            filter = string.Format("number = '{0}'", number);
            // The second filter narrows the month's rows to those whose number column equals the
            // number cell's printed text.
            dtMonth = logic.Utils.FilterTable(dtMonth, filter);

            //set background color 
            if (dtMonth.Rows.Count > 0)
            {
                // Colours come from columns named after the day; for example, day 7 reads
                // day7BackColor and day7TextColor from the first matching row. If no row matches,
                // the cell keeps its colours. The cell text is not set in this mode.
                xRTableCell.BackColor = ColorTranslator.FromHtml(dtMonth.Rows[0]["day" + day.ToString() + "BackColor"].ToString());
                xRTableCell.ForeColor = ColorTranslator.FromHtml(dtMonth.Rows[0]["day" + day.ToString() + "TextColor"].ToString());
            }
        }

        /// <summary>
        /// Each of the 31 BeforePrint handlers passes its own cell, the printed number of the
        /// current detail row and a fixed day number. A handler's cell and day must stay paired if
        /// cells are added or renamed.
        /// </summary>
        private void xrTableCellDayValue1_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue1,
                      xrTableCellNumberValue.Text
                    , 1);
        }

        private void xrTableCellDayValue2_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue2,
                      xrTableCellNumberValue.Text
                    , 2);
        }

        private void xrTableCellDayValue3_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue3,
                      xrTableCellNumberValue.Text
                    , 3);
        }

        private void xrTableCellDayValue4_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue4,
                      xrTableCellNumberValue.Text
                    , 4);
        }

        private void xrTableCellDayValue5_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue5,
                      xrTableCellNumberValue.Text
                    , 5);
        }

        private void xrTableCellDayValue6_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue6,
                      xrTableCellNumberValue.Text
                    , 6);
        }

        private void xrTableCellDayValue7_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue7,
                      xrTableCellNumberValue.Text
                    , 7);
        }

        private void xrTableCellDayValue8_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue8,
                      xrTableCellNumberValue.Text
                    , 8);
        }

        private void xrTableCellDayValue9_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue9,
                      xrTableCellNumberValue.Text
                    , 9);
        }

        private void xrTableCellDayValue10_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue10,
                      xrTableCellNumberValue.Text
                    , 10);
        }

        private void xrTableCellDayValue11_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue11,
                      xrTableCellNumberValue.Text
                    , 11);
        }

        private void xrTableCellDayValue12_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue12,
                      xrTableCellNumberValue.Text
                    , 12);
        }

        private void xrTableCellDayValue13_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue13,
                      xrTableCellNumberValue.Text
                    , 13);
        }

        private void xrTableCellDayValue14_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue14,
                      xrTableCellNumberValue.Text
                    , 14);
        }

        private void xrTableCellDayValue15_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue15,
                      xrTableCellNumberValue.Text
                    , 15);
        }

        private void xrTableCellDayValue16_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue16,
                      xrTableCellNumberValue.Text
                    , 16);
        }

        private void xrTableCellDayValue17_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue17,
                      xrTableCellNumberValue.Text
                    , 17);
        }

        private void xrTableCellDayValue18_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue18,
                      xrTableCellNumberValue.Text
                    , 18);
        }

        private void xrTableCellDayValue19_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue19,
                      xrTableCellNumberValue.Text
                    , 19);
        }

        private void xrTableCellDayValue20_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue20,
                      xrTableCellNumberValue.Text
                    , 20);
        }

        private void xrTableCellDayValue21_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue21,
                      xrTableCellNumberValue.Text
                    , 21);
        }

        private void xrTableCellDayValue22_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue22,
                      xrTableCellNumberValue.Text
                    , 22);
        }

        private void xrTableCellDayValue23_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue23,
                      xrTableCellNumberValue.Text
                    , 23);
        }

        private void xrTableCellDayValue24_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue24,
                      xrTableCellNumberValue.Text
                    , 24);
        }

        private void xrTableCellDayValue25_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue25,
                      xrTableCellNumberValue.Text
                    , 25);
        }

        private void xrTableCellDayValue26_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue26,
                      xrTableCellNumberValue.Text
                    , 26);
        }

        private void xrTableCellDayValue27_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue27,
                      xrTableCellNumberValue.Text
                    , 27);
        }

        private void xrTableCellDayValue28_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue28,
                      xrTableCellNumberValue.Text
                    , 28);
        }

        private void xrTableCellDayValue29_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue29,
                      xrTableCellNumberValue.Text
                    , 29);
        }

        private void xrTableCellDayValue30_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue30,
                      xrTableCellNumberValue.Text
                    , 30);
        }

        /// <summary>
        /// Day 31 goes through PaintCell like every other day. In portal mode, a month whose Days
        /// list has no day 31 leaves this cell untouched.
        /// </summary>
        private void xrTableCellDayValue31_BeforePrint(object sender, CancelEventArgs e)
        {
            PaintCell(xrTableCellDayValue31,
                      xrTableCellNumberValue.Text
                    , 31);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts and is disposed only on an explicit Dispose
            // call, not from a finalizer; the base report is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
