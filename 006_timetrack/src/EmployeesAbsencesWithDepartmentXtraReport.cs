/*
 * Fills a department-grouped absence report for a date range. It optionally loads a company logo
 * and sets the title and header labels. It then writes day numbers and weekday labels for up to 31
 * days into a calendar header table, adds a grouping on Department and binds the absence list as
 * the data source. Exceptions from the logo step and from the main step are caught and logged
 * separately, so a failed logo load does not stop the rest of the report from being filled.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using static time.track.utils.Shared;
using time.track.logic.Resources.Localization;
using System.Drawing;
using time.track.utils.ReportViewModel;

namespace time.track
{
    public partial class EmployeesAbsencesWithDepartmentXtraReport : XtraReport
    {
        public void AddData(List<AbsenceReportViewModel> reportEmployeesAbsencesList, DateTime startDate, DateTime stopDate, string title, bool brandConfig)
        {
            // Set before any other work, so it holds even when a later step throws.
            isPortal = true;
            try
            {
                // The logo is loaded only when brandConfig is true or CompanyLogo is neither of
                // the two named image files.
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    var logo = logic.Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    // The second lookup is used only when the first one yields null.
                    xrPictureBox1.Image = logo ?? logic.Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }

            }
            catch (Exception ex)
            {
                Log.Error("addData: " + ex.Message, ex);
            }
            // An empty title keeps the title label's existing text.
            if (title != "")
            {
                xrLabelReportTitle.Text = title;
            }

            try
            {
                xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
                // The start and stop dates are both shown in dd-MM-yyyy format.
                xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
                xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");

                var d = 0;
                var i = 0;
                // Paints every day column grey first, so columns left without a day stay grey.
                // Cells 0 and 1 and the last cell are never repainted here.
                for (var j = 2; j < xrTableRow6.Cells.Count - 1; j++)
                {
                    xrTableRow6.Cells[j].BackColor = Color.FromArgb(227, 227, 227);
                    xrTableRow7.Cells[j].BackColor = Color.FromArgb(227, 227, 227);
                    xrTableRow2.Cells[j].BackColor = Color.FromArgb(227, 227, 227);
                }

                // Day d goes into cell d+2. For example, a 10-day range fills cells 2 to 11 and
                // leaves i at 11.
                for (var sDate = startDate; sDate <= stopDate && d < 31; sDate = sDate.AddDays(1))
                {
                    var tmp = d + 2;
                    // Stops early when the table has fewer cells than the range needs.
                    if (tmp >= xrTableRow6.Cells.Count)
                    {
                        break;
                    }

                    xrTableRow6.Cells[tmp].Text = sDate.Day.ToString();
                    xrTableRow6.Cells[tmp].BackColor = Color.WhiteSmoke;
                    xrTableRow7.Cells[tmp].BackColor = Color.WhiteSmoke;
                    xrTableRow2.Cells[tmp].BackColor = Color.WhiteSmoke;
                    switch (sDate.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            xrTableRow7.Cells[tmp].Text = Resx.Monday3;
                            break;
                        case DayOfWeek.Tuesday:
                            xrTableRow7.Cells[tmp].Text = Resx.Tuesday3;
                            break;
                        case DayOfWeek.Wednesday:
                            xrTableRow7.Cells[tmp].Text = Resx.Wednesday3;
                            break;
                        case DayOfWeek.Thursday:
                            xrTableRow7.Cells[tmp].Text = Resx.Thursday3;
                            break;
                        case DayOfWeek.Friday:
                            xrTableRow7.Cells[tmp].Text = Resx.Friday3;
                            break;
                        case DayOfWeek.Saturday:
                            // Weekends keep the weekday label but take WeekendsBackColor, parsed
                            // as an HTML colour, on all three rows.
                            xrTableRow6.Cells[tmp].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow7.Cells[tmp].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow2.Cells[tmp].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow7.Cells[tmp].Text = Resx.Saturday3;
                            break;
                        case DayOfWeek.Sunday:
                            xrTableRow6.Cells[tmp].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow7.Cells[tmp].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow2.Cells[tmp].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow7.Cells[tmp].Text = Resx.Sunday3;
                            break;
                    }
                    d++;
                    // i keeps the last filled cell. If stopDate is before startDate, i stays 0,
                    // and clearing then starts at cell 1.
                    i = tmp;
                }

                // Clears leftover text in the day-number and weekday rows after the last filled
                // day, up to but not including the last cell.
                for (var j = i + 1; j < xrTableRow6.Cells.Count - 1; j++)
                {
                    xrTableRow6.Cells[j].Text = "";
                    xrTableRow7.Cells[j].Text = "";
                }

                var groupDeps = new GroupField
                {
                    FieldName = "Department"
                };
                // The Department grouping is added before the data source is set.
                GroupHeader1.GroupFields.Add(groupDeps);

                DataSource = reportEmployeesAbsencesList;

            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the report can be left partly filled.
                Log.Error("AddData: " + ex.Message, ex);
            }
        }
    }
}
