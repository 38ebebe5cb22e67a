/*
 * Fills a DevExpress report with one detail row per data row, laid out as up to 31 day columns
 * plus vacation and absence totals across a date range. The constructor applies localized captions
 * and records the day cells of the three table rows in day order. When a parameter asks for it,
 * the constructor also binds the number cell to another employee number field. addData must then
 * be called with the data table. It loads the company logo, sets the title, user and range labels,
 * maps each day column of the table onto a header cell and a bound detail cell, clears unused
 * headers, labels weekdays, shades weekends and finally assigns the table as the data source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

namespace time.track
{
    public partial class EmployeesAbsencesXtraReport : XtraReport
    {
        /// <summary>
        /// Supplies the parameters, the logo lookup and the current user. It is assigned after
        /// LoadInitialData and read on the next statement, so passing a null logic makes
        /// construction throw a NullReferenceException.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Day-number header cells for days 1 to 31, so index i holds the cell for day i + 1.
        /// Filled once by LoadInitialData.
        /// </summary>
        private readonly ArrayList daysNumbers;
        /// <summary>
        /// Weekday cells in the same day order, so equal indices match the list above.
        /// </summary>
        private readonly ArrayList daysOfWeeks;
        /// <summary>
        /// Detail value cells in the same day order as the two lists above.
        /// </summary>
        private readonly ArrayList daysValues;
        private bool isPortal;
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        private XRTable xrTableFixed;
        /// <summary>
        /// Header row whose cells receive the day numbers in addData. The weekday pass matches its
        /// cell texts against dates.
        /// </summary>
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell72;
        /// <summary>
        /// Row under the day numbers that receives weekday abbreviations. It is indexed in step
        /// with xrTableRow6.
        /// </summary>
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell74;
        private XRTableCell xrTableCell75;
        private XRTableCell xrTableCell76;
        private XRTableCell xrTableCellDayWeek1;
        private XRTableCell xrTableCellDayWeek2;
        private XRTableCell xrTableCellDayWeek3;
        private XRTableCell xrTableCellDayWeek4;
        private XRTableCell xrTableCellDayWeek5;
        private XRTableCell xrTableCellDayWeek6;
        private XRTableCell xrTableCellDayWeek7;
        private XRTableCell xrTableCellDayWeek8;
        private XRTableCell xrTableCellDayWeek16;
        private XRTableCell xrTableCell199;
        private XRTableCell xrTableCellDayWeek9;
        private XRTableCell xrTableCellDayWeek10;
        private XRTableCell xrTableCellDayWeek11;
        private XRTableCell xrTableCellDayWeek12;
        private XRTableCell xrTableCellDayWeek13;
        private XRTableCell xrTableCellDayWeek14;
        private XRTableCell xrTableCellDayWeek15;
        private XRTableCell xrTableCellDayWeek17;
        private XRTableCell xrTableCellDayWeek18;
        private XRTableCell xrTableCellDayWeek19;
        private XRTableCell xrTableCellDayWeek20;
        private XRTableCell xrTableCellDayWeek21;
        private XRTableCell xrTableCellDayWeek22;
        private XRTableCell xrTableCellDayWeek23;
        private XRTableCell xrTableCellDayWeek24;
        private XRTableCell xrTableCellDayWeek25;
        private XRTableCell xrTableCellDayWeek26;
        private XRTableCell xrTableCellDayWeek27;
        private XRTableCell xrTableCellDayWeek28;
        private XRTableCell xrTableCellDayWeek29;
        private XRTableCell xrTableCellDayWeek30;
        private XRTableCell xrTableCellDayWeek31;
        private XRTableCell xrTableCell201;
        private XRTableCell xrTableCell203;
        private XRTableCell xrTableCell205;
        private XRTable xrTable1;
        /// <summary>
        /// Detail row repeated for each data row. addData binds its day cells to table columns
        /// using the same cell indices as the two header rows, so the three rows must keep matching
        /// layouts.
        /// </summary>
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCellName;
        private XRTableCell xrTableCellDayValue1;
        private XRTableCell xrTableCellDayValue2;
        private XRTableCell xrTableCellDayValue3;
        private XRTableCell xrTableCellDayValue4;
        private XRTableCell xrTableCellDayValue5;
        private XRTableCell xrTableCellDayValue6;
        private XRTableCell xrTableCellDayValue7;
        private XRTableCell xrTableCellDayValue8;
        private XRTableCell xrTableCellDayValue9;
        private XRTableCell xrTableCellDayValue10;
        private XRTableCell xrTableCellDayValue11;
        private XRTableCell xrTableCellDayValue12;
        private XRTableCell xrTableCellDayValue13;
        private XRTableCell xrTableCellDayValue14;
        private XRTableCell xrTableCellDayValue15;
        private XRTableCell xrTableCellDayValue16;
        private XRTableCell xrTableCellDayValue17;
        private XRTableCell xrTableCellDayValue18;
        private XRTableCell xrTableCellDayValue19;
        private XRTableCell xrTableCellDayValue20;
        private XRTableCell xrTableCellDayValue21;
        private XRTableCell xrTableCellDayValue22;
        private XRTableCell xrTableCellDayValue23;
        private XRTableCell xrTableCellDayValue24;
        private XRTableCell xrTableCellDayValue25;
        private XRTableCell xrTableCellDayValue26;
        private XRTableCell xrTableCellDayValue27;
        private XRTableCell xrTableCellDayValue28;
        private XRTableCell xrTableCellDayValue29;
        private XRTableCell xrTableCellDayValue30;
        private XRTableCell xrTableCellDayValue31;
        private XRTableCell xrTableCellTotalVacancies;
        private XRTableCell xrTableCellTotalInjustAbsences;
        private XRTableCell xrTableCellTotalJustAbsences;
        private BottomMarginBand BottomMargin;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRLabel xrLabel8;
        private XRLabel xrLabel7;
        private XRLabel xrLabel6;
        private XRLabel xrLabel3;
        private XRLabel xrLabel2;
        private ReportHeaderBand ReportHeader;
        private XRPictureBox xrPictureBox1;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRPictureBox xrPictureBox3;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabelUsername;
        private XRLabel xrLabel4;
        private XRLine xrLine1;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel_DateHour;
        private XRLine xrLine3;
        private XRTableCell xrTableCellDay1;
        private XRTableCell xrTableCellDay2;
        private XRTableCell xrTableCellDay3;
        private XRTableCell xrTableCellDay4;
        private XRTableCell xrTableCellDay5;
        private XRTableCell xrTableCellDay6;
        private XRTableCell xrTableCellDay7;
        private XRTableCell xrTableCellDay8;
        private XRTableCell xrTableCellDay9;
        private XRTableCell xrTableCellDay10;
        private XRTableCell xrTableCellDay11;
        private XRTableCell xrTableCellDay12;
        private XRTableCell xrTableCellDay13;
        private XRTableCell xrTableCellDay14;
        private XRTableCell xrTableCellDay15;
        private XRTableCell xrTableCellDay16;
        private XRTableCell xrTableCellDay17;
        private XRTableCell xrTableCellDay18;
        private XRTableCell xrTableCellDay19;
        private XRTableCell xrTableCellDay20;
        private XRTableCell xrTableCellDay21;
        private XRTableCell xrTableCellDay22;
        private XRTableCell xrTableCellDay23;
        private XRTableCell xrTableCellDay24;
        private XRTableCell xrTableCellDay25;
        private XRTableCell xrTableCellDay26;
        private XRTableCell xrTableCellDay27;
        private XRTableCell xrTableCellDay28;
        private XRTableCell xrTableCellDay29;
        private XRTableCell xrTableCellDay30;
        private XRTableCell xrTableCellDay31;
        private XRLabel xrLabelMonth;
        private XRLabel xrLabel12;
        private XRLabel xrLabelYear;

        /// <summary>
        /// The designer components must exist before captions are set and before LoadInitialData
        /// copies the cell references into the lists.
        /// </summary>
        public EmployeesAbsencesXtraReport(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.daysNumbers = new ArrayList();
            this.daysOfWeeks = new ArrayList();
            this.daysValues = new ArrayList();

            LoadInitialData();
            _logic = logic;

            // With this parameter on, the number cell gets the bound expression
            // [rhEmployeeNumber], so at print time it reads that column of the table later
            // assigned in addData instead of the designer's binding.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumber.Text = @"[rhEmployeeNumber]";
            }

        }

        /// <summary>
        /// Replaces designer captions with localized resource strings. The title defaults to the
        /// Faults caption, and addData overrides it only when given a non-empty title. Public, so
        /// it can be called again to reapply the current resource texts.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel4.Text = Resx.User + ":";
            xrLabelReportTitle.Text = Resx.Faults;
            xrTableCell75.Text = Resx.Name;
            xrTableCell199.Text = Resx.TotalDays;
            xrTableCell201.Text = Resx.Vacations;
            xrTableCell203.Text = Resx.UnjAbsence;
            xrTableCell76.Text = Resx.JustifiedAbsencesAbrev;
            xrLabel2.Text = Resx.Subtitle;
            xrLabel7.Text = "- " + Resx.Vacations;
            xrLabel9.Text = "- " + Resx.JustifiedFaults;
            xrLabel10.Text = "- " + Resx.UnjustifiedAbsences;
            xrPageInfo.Format = Resx.Page0Of1;
        }

        /// <summary>
        /// Records the 31 day-number cells, 31 weekday cells and 31 value cells, each list in day
        /// order. Index 0 is day 1 and index 30 is day 31, and equal indices across the three lists
        /// refer to the same day.
        /// </summary>
        private void LoadInitialData()
        {
            daysNumbers.Add(xrTableCellDay1);
            daysNumbers.Add(xrTableCellDay2);
            daysNumbers.Add(xrTableCellDay3);
            daysNumbers.Add(xrTableCellDay4);
            daysNumbers.Add(xrTableCellDay5);
            daysNumbers.Add(xrTableCellDay6);
            daysNumbers.Add(xrTableCellDay7);
            daysNumbers.Add(xrTableCellDay8);
            daysNumbers.Add(xrTableCellDay9);
            daysNumbers.Add(xrTableCellDay10);
            daysNumbers.Add(xrTableCellDay11);
            daysNumbers.Add(xrTableCellDay12);
            daysNumbers.Add(xrTableCellDay13);
            daysNumbers.Add(xrTableCellDay14);
            daysNumbers.Add(xrTableCellDay15);
            daysNumbers.Add(xrTableCellDay16);
            daysNumbers.Add(xrTableCellDay17);
            daysNumbers.Add(xrTableCellDay18);
            daysNumbers.Add(xrTableCellDay19);
            daysNumbers.Add(xrTableCellDay20);
            daysNumbers.Add(xrTableCellDay21);
            daysNumbers.Add(xrTableCellDay22);
            daysNumbers.Add(xrTableCellDay23);
            daysNumbers.Add(xrTableCellDay24);
            daysNumbers.Add(xrTableCellDay25);
            daysNumbers.Add(xrTableCellDay26);
            daysNumbers.Add(xrTableCellDay27);
            daysNumbers.Add(xrTableCellDay28);
            daysNumbers.Add(xrTableCellDay29);
            daysNumbers.Add(xrTableCellDay30);
            daysNumbers.Add(xrTableCellDay31);
            // Weekday cells follow, in the same order as the day-number cells above.
            daysOfWeeks.Add(xrTableCellDayWeek1);
            daysOfWeeks.Add(xrTableCellDayWeek2);
            daysOfWeeks.Add(xrTableCellDayWeek3);
            daysOfWeeks.Add(xrTableCellDayWeek4);
            daysOfWeeks.Add(xrTableCellDayWeek5);
            daysOfWeeks.Add(xrTableCellDayWeek6);
            daysOfWeeks.Add(xrTableCellDayWeek7);
            daysOfWeeks.Add(xrTableCellDayWeek8);
            daysOfWeeks.Add(xrTableCellDayWeek9);
            daysOfWeeks.Add(xrTableCellDayWeek10);
            daysOfWeeks.Add(xrTableCellDayWeek11);
            daysOfWeeks.Add(xrTableCellDayWeek12);
            daysOfWeeks.Add(xrTableCellDayWeek13);
            daysOfWeeks.Add(xrTableCellDayWeek14);
            daysOfWeeks.Add(xrTableCellDayWeek15);
            daysOfWeeks.Add(xrTableCellDayWeek16);
            daysOfWeeks.Add(xrTableCellDayWeek17);
            daysOfWeeks.Add(xrTableCellDayWeek18);
            daysOfWeeks.Add(xrTableCellDayWeek19);
            daysOfWeeks.Add(xrTableCellDayWeek20);
            daysOfWeeks.Add(xrTableCellDayWeek21);
            daysOfWeeks.Add(xrTableCellDayWeek22);
            daysOfWeeks.Add(xrTableCellDayWeek23);
            daysOfWeeks.Add(xrTableCellDayWeek24);
            daysOfWeeks.Add(xrTableCellDayWeek25);
            daysOfWeeks.Add(xrTableCellDayWeek26);
            daysOfWeeks.Add(xrTableCellDayWeek27);
            daysOfWeeks.Add(xrTableCellDayWeek28);
            daysOfWeeks.Add(xrTableCellDayWeek29);
            daysOfWeeks.Add(xrTableCellDayWeek30);
            daysOfWeeks.Add(xrTableCellDayWeek31);
            // Detail value cells last, again in day order.
            daysValues.Add(xrTableCellDayValue1);
            daysValues.Add(xrTableCellDayValue2);
            daysValues.Add(xrTableCellDayValue3);
            daysValues.Add(xrTableCellDayValue4);
            daysValues.Add(xrTableCellDayValue5);
            daysValues.Add(xrTableCellDayValue6);
            daysValues.Add(xrTableCellDayValue7);
            daysValues.Add(xrTableCellDayValue8);
            daysValues.Add(xrTableCellDayValue9);
            daysValues.Add(xrTableCellDayValue10);
            daysValues.Add(xrTableCellDayValue11);
            daysValues.Add(xrTableCellDayValue12);
            daysValues.Add(xrTableCellDayValue13);
            daysValues.Add(xrTableCellDayValue14);
            daysValues.Add(xrTableCellDayValue15);
            daysValues.Add(xrTableCellDayValue16);
            daysValues.Add(xrTableCellDayValue17);
            daysValues.Add(xrTableCellDayValue18);
            daysValues.Add(xrTableCellDayValue19);
            daysValues.Add(xrTableCellDayValue20);
            daysValues.Add(xrTableCellDayValue21);
            daysValues.Add(xrTableCellDayValue22);
            daysValues.Add(xrTableCellDayValue23);
            daysValues.Add(xrTableCellDayValue24);
            daysValues.Add(xrTableCellDayValue25);
            daysValues.Add(xrTableCellDayValue26);
            daysValues.Add(xrTableCellDayValue27);
            daysValues.Add(xrTableCellDayValue28);
            daysValues.Add(xrTableCellDayValue29);
            daysValues.Add(xrTableCellDayValue30);
            daysValues.Add(xrTableCellDayValue31);
        }

        /// <summary>
        /// Prepares the report for one data table and date range. The steps run in a fixed order
        /// because the weekday pass matches header texts written by the column mapping, and
        /// DataSource is set last so the field expressions written into the detail cells resolve
        /// against this table. startDate is a value copy, so advancing it in the final loop leaves
        /// the caller's value untouched.
        /// </summary>
        public void addData(System.Data.DataTable data, DateTime startDate, DateTime stopDate, string title, bool brandConfig)
        {
            try
            {
                // The logo is replaced when branding is requested or when the configured logo name
                // is neither of the two default file names. Otherwise the designer image stays.
                if (brandConfig ||
                    (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") &&
                    !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    // The profile-picture lookup is tried first, with a fixed identifier and a
                    // true flag. If SafeImageFromBytes yields null, the next line falls back to
                    // getEmployeePicture with the same logo name.
                    var companyLogoImg = Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBox1.Image = companyLogoImg ?? Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception e)
            {
                // A failure while loading the logo is logged, and the report still builds with
                // whatever image the picture box already held.
                Log.Error($"addData: {e.Message}", e);
            }

            // An empty title keeps the localized default set by InitializeLanguageResource.
            if (title != "")
            {
                xrLabelReportTitle.Text = title;
            }

            try
            {
                // Any exception from here to the end of the header clearing is swallowed by the
                // empty catch below, leaving the remaining cells as they were. The weekday pass
                // and the DataSource assignment still run.
                xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;

                //subtitle
                xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
                // Both range labels use day-month-year format. They are written before the weekday
                // loop advances startDate, so they show the range as passed in.
                xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");


                // colNumber counts matched day columns, and the k-th match goes to cell index k +
                // 1: the first match lands at index 2, after the two leading cells.
                var colNumber = 0;
                // Ends as the index of the last cell that received a column, or stays 0 when no
                // column matched.
                var colNumberOrig = 0;
                var days = new List<string>();

                //les os dias existentes
                for (var i = 2; i < xrTableRow6.Cells.Count - 1; i++)
                {
                    //cabeçalho  dia
                    xrTableRow6.Cells[i].BackColor = Color.FromArgb(227, 227, 227);
                    //cabeçalho semana na
                    xrTableRow7.Cells[i].BackColor = Color.FromArgb(227, 227, 227);

                    // coluna de trabalhado
                    xrTableRow2.Cells[i].BackColor = Color.FromArgb(227, 227, 227);
                }


                // Walks the table columns in their own order, so the left-to-right order of report
                // columns follows the table's column order, not the day numbers.
                for (var k = 0; k < data.Columns.Count; k++)

                {
                    // Only day value columns are mapped. Companion columns whose names contain
                    // _Color are skipped and do not advance colNumber.
                    if (data.Columns[k].ColumnName.Contains("gridColumnEmployeeDay") && !data.Columns[k].ColumnName.Contains("_Color"))
                    {
                        
                        colNumber++;

                        // Matches whose count reaches the header row's cell count are not mapped.
                        if (colNumber < xrTableRow6.Cells.Count)
                        {
                            // The header text comes from the last two characters of the column
                            // name. A name ending in 15 shows 15, while a name ending in y7 takes
                            // the y branch and shows 7.
                            var dayColumnValue = data.Columns[k].ColumnName.Substring(data.Columns[k].ColumnName.Length - 2);


                            //coluna do total é sempre y
                            if (dayColumnValue.StartsWith("y"))
                            {
                                xrTableRow6.Cells[colNumber + 1].Text = dayColumnValue.Substring(dayColumnValue.Length - 1, 1);
                                xrTableRow6.Cells[colNumber + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow7.Cells[colNumber + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow2.Cells[colNumber + 1].BackColor = Color.WhiteSmoke;
                                // The detail cell gets a bracketed field expression naming the
                                // column, which the report resolves per data row once DataSource
                                // is set at the end.
                                xrTableRow2.Cells[colNumber + 1].Text = @"[" + data.Columns[k].ColumnName + @"]";
                                days.Add(dayColumnValue.Substring(dayColumnValue.Length - 1, 1));
                            }
                            else
                            {
                                //coluna do dia
                                xrTableRow6.Cells[colNumber + 1].Text = dayColumnValue;
                                xrTableRow6.Cells[colNumber + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow7.Cells[colNumber + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow2.Cells[colNumber + 1].BackColor = Color.WhiteSmoke;
                                xrTableRow2.Cells[colNumber + 1].Text = @"[" + data.Columns[k].ColumnName + @"]";
                            }

                            // Updated after each mapped column, so after the loop it points at the
                            // rightmost cell in use.
                            colNumberOrig = Convert.ToInt32(colNumber + 1);
                        }
                    }
                }

                //apaga os dias que não existem
                for (var k = 0; k < xrTableRow6.Cells.Count; k++)
                {
                    // Clears the header text of each cell after the last mapped one, except the
                    // final cell. With colNumberOrig at 29, the first hit is k = 31, which clears
                    // cell 30 and raises colNumberOrig to 30; each later k then clears cell k - 1,
                    // ending at the second-to-last cell. Nothing is cleared when no column was
                    // mapped. Cleared cells keep the light grey set earlier, unlike the WhiteSmoke
                    // of used columns.
                    if (colNumberOrig > 1 && colNumberOrig + 1 < k)
                    {
                        xrTableRow6.Cells[colNumberOrig + 1].Text = "";
                        colNumberOrig++;
                    }
                }
            }
            catch (Exception)
            {

            }

            // Visits every date from startDate to stopDate inclusive, and an inverted range skips
            // the loop entirely. When the range spans more than one month, the same day number
            // occurs twice, and the later date's weekday overwrites the earlier label in the
            // matching column.
            while (startDate <= stopDate)
            {
                var day = startDate.DayOfWeek;

                // Each case scans all header cells and labels each one whose text equals the day
                // number without a leading zero. A header such as 05 therefore never matches and
                // gets no weekday label.
                switch (day)
                {
                    case DayOfWeek.Monday:
                        for (var i = 0; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Monday3;
                            }
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        for (var i = 0; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Tuesday3;
                            }
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        for (var i = 0; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Wednesday3;
                            }
                        }
                        break;
                    case DayOfWeek.Thursday:
                        for (var i = 0; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Thursday3;
                            }
                        }
                        break;
                    case DayOfWeek.Friday:
                        for (var i = 0; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Friday3;
                            }
                        }
                        break;
                    case DayOfWeek.Saturday:
                        for (var i = 0; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                // Saturday and Sunday columns are shaded a darker grey in all
                                // three rows, overriding the WhiteSmoke given during mapping.
                                // Weekdays only get a label.
                                xrTableRow6.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resx.Saturday3;
                            }
                        }
                        break;
                    case DayOfWeek.Sunday:
                        for (var i = 0; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow6.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resx.Sunday3;
                            }
                        }
                        break;
                }

                // Produces a new DateTime one day later; only the local parameter changes.
                startDate = startDate.AddDays(1);
            }

            // Bound last, after every bracketed expression has been written into the detail cells,
            // so each detail row reads its values from this table.
            DataSource = data;
        }
    }
}
