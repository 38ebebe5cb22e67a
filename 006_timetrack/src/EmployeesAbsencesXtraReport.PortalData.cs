/*
 * Fills an employee absence report with one column per day. AddData sets the logo, title, user and
 * date labels, and builds up to 31 day columns with day numbers, weekday abbreviations and weekend
 * colours. It then binds the list as the data source. AddData also sets isPortal, which the
 * row-changed handler reads to choose how each row's day cells are filled: from the view model's
 * Days list, or otherwise from gridColumnEmployeeDay columns of a DataRowView. In the three header
 * rows, columns 0 and 1 are left alone and day columns start at index 2.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using time.track.logic;
using time.track.utils;
using time.track.utils.ReportViewModel;
using static time.track.utils.Shared;

namespace time.track
{
    public partial class EmployeesAbsencesXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        public void AddData(List<AbsenceReportViewModel> reportEmployeesAbsencesList, DateTime startDate, DateTime stopDate, string title, bool brandConfig)
        {

            // Must be set before DataSource is assigned below, so that the row handler takes the
            // view-model branch for every bound row.
            isPortal = true;
            try
            {
                // The logo is replaced when brandConfig is set or CompanyLogo names neither of the
                // two default files; otherwise the designer image stays. A null CompanyLogo makes
                // Equals throw, and the catch below logs it.
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    byte[] vOutputData = _logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true);
                    Image newImg = logic.Utils.SafeImageFromBytes(vOutputData);
                    // If the first lookup gives no image, the plain picture lookup for the same
                    // logo name is tried.
                    xrPictureBox1.Image = newImg ?? logic.Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception Ex)
            {
                // A logo failure is only logged, so labels and columns are still filled.
                Log.Error("addData: " + Ex.Message, Ex);
            }

            // An empty title keeps the designer's text; a null title also passes this check and is
            // assigned.
            if (title != "")
            {
                xrLabelReportTitle.Text = title;
            }

            try
            {
                xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
                // Despite the label names, these show the full start and stop dates.
                xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
                xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");

                int dayCount = 0; // Contador de dias (de 1 a 31)
                int daysCount = 0; // Contador de dias reais
                // Every day column in the three rows is first painted grey, so columns past the
                // date range look unused. The last cell is not touched.
                for (int i = 2; i < xrTableRow6.Cells.Count - 1; i++)
                {
                    xrTableRow6.Cells[i].BackColor = Color.FromArgb(227, 227, 227);
                    xrTableRow7.Cells[i].BackColor = Color.FromArgb(227, 227, 227);
                    xrTableRow2.Cells[i].BackColor = Color.FromArgb(227, 227, 227);
                }

                // Example: 28 Jan to 3 Feb gives 7 days written to columns 2..8 as
                // 28,29,30,31,1,2,3. Ranges longer than 31 days are cut at 31.
                for (DateTime date = startDate; date <= stopDate && dayCount < 31; date = date.AddDays(1))
                {
                    int columnIndex = dayCount + 2; // Índice da coluna no relatório

                    // Stops early if the table has fewer cells than the range needs.
                    if (columnIndex >= xrTableRow6.Cells.Count)
                    {
                        break; // Evita estouro do índice
                    }

                    xrTableRow6.Cells[columnIndex].Text = date.Day.ToString();
                    xrTableRow6.Cells[columnIndex].BackColor = Color.WhiteSmoke;
                    xrTableRow7.Cells[columnIndex].BackColor = Color.WhiteSmoke;
                    xrTableRow2.Cells[columnIndex].BackColor = Color.WhiteSmoke;

                    switch (date.DayOfWeek)
                    {
                        case DayOfWeek.Monday: xrTableRow7.Cells[columnIndex].Text = logic.Resources.Localization.Resx.Monday3; break;
                        case DayOfWeek.Tuesday: xrTableRow7.Cells[columnIndex].Text = logic.Resources.Localization.Resx.Tuesday3; break;
                        case DayOfWeek.Wednesday: xrTableRow7.Cells[columnIndex].Text = logic.Resources.Localization.Resx.Wednesday3; break;
                        case DayOfWeek.Thursday: xrTableRow7.Cells[columnIndex].Text = logic.Resources.Localization.Resx.Thursday3; break;
                        case DayOfWeek.Friday: xrTableRow7.Cells[columnIndex].Text = logic.Resources.Localization.Resx.Friday3; break;
                        case DayOfWeek.Saturday:
                            // The weekend colour is an HTML colour string from parameters and
                            // overrides the WhiteSmoke set just above.
                            xrTableRow6.Cells[columnIndex].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow7.Cells[columnIndex].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow2.Cells[columnIndex].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow7.Cells[columnIndex].Text = logic.Resources.Localization.Resx.Saturday3; break;
                        case DayOfWeek.Sunday:
                            xrTableRow6.Cells[columnIndex].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow7.Cells[columnIndex].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow2.Cells[columnIndex].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                            xrTableRow7.Cells[columnIndex].Text = logic.Resources.Localization.Resx.Sunday3; break;
                    }

                    dayCount++;
                    // Holds the index of the last filled column, not a count; in the example it
                    // ends at 8. If stopDate precedes startDate it stays 0, and the loop below
                    // then blanks from column 1.
                    daysCount = columnIndex;
                }

                // Clears the day number and weekday text of columns after the last filled one (9
                // onward in the example), leaving their grey colour; row 2 text is not cleared.
                for (int i = daysCount + 1; i < xrTableRow6.Cells.Count - 1; i++)
                {
                    xrTableRow6.Cells[i].Text = "";
                    xrTableRow7.Cells[i].Text = "";
                }
                // Binding the list raises DataSourceRowChanged for each item, which fills the
                // per-day cells.
                DataSource = reportEmployeesAbsencesList;
            }
            catch (Exception Ex)
            {
                Log.Error("AddData: " + Ex.Message, Ex);
            }
        }

        private void EmployeesAbsencesXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            if (isPortal)
            {
                // Rows of any other type are skipped, leaving their cells as set by the previous
                // row.
                if (!(GetCurrentRow() is AbsenceReportViewModel row))
                    return;

                // Days[i] maps to cell xrTableCellDayValue(i + 1), capped at 31 cells. Days with a
                // blank value have the cell cleared and take their column's colour back.
                for (int i = 0; i < row.Days.Count && i < 31; i++)
                {
                    var dayModel = row.Days[i];
                    var cell = FindControl($"xrTableCellDayValue{i + 1}", true) as XRTableCell;
                    if (cell != null && !string.IsNullOrWhiteSpace(dayModel.Value))
                    {
                        cell.Text = dayModel.Value;
                        // Both colours are HTML strings carried by the view model for that day.
                        cell.BackColor = ColorTranslator.FromHtml(dayModel.BackgroundColor);
                        cell.ForeColor = ColorTranslator.FromHtml(dayModel.ForegroundColor);
                    }
                    else if (cell != null)
                    {
                        cell.Text = "";
                        // A blank day takes the colour of the header cell in the same column (i +
                        // 2), i.e. WhiteSmoke, the weekend colour or grey from AddData.
                        cell.BackColor = xrTableRow6.Cells[i + 2].BackColor;
                        cell.ForeColor = Color.Empty;
                    }
                }
            }
            else
            {
                try
                {
                    // If the row is not a DataRowView the cast throws, and the catch logs it.
                    DataRowView row = (DataRowView)GetCurrentRow();
                    int i = 1; // Índice da célula (1 a 31)
                    string baseColumnName = "gridColumnEmployeeDay";

                    // Itera pelas colunas para encontrar as que correspondem aos dias
                    foreach (DataColumn column in row.Row.Table.Columns)
                    {
                        // The prefix match ignores case but the _Color suffix check does not. Cell
                        // numbers follow table column order, not the digits in the name:
                        // gridColumnEmployeeDay1, gridColumnEmployeeDay1_Color,
                        // gridColumnEmployeeDay2 map to cells 1 and 2.
                        if (column.ColumnName.StartsWith(baseColumnName, StringComparison.OrdinalIgnoreCase)
                            && !column.ColumnName.EndsWith("_Color"))
                        {
                            string colName = column.ColumnName;
                            string colorColumnName = colName + "_Color"; // Coluna auxiliar

                            XRTableCell xrCell = FindControl($"xrTableCellDayValue{i}", true) as XRTableCell;
                            if (xrCell != null)
                            {
                                string cellValue = row.Row[colName]?.ToString(); // Valor da célula

                                // Recupera o valor da coluna "_Color", se existir
                                string cellColor = row.Row.Table.Columns.Contains(colorColumnName)
                                    ? row.Row[colorColumnName]?.ToString()
                                    : "";

                                // With no colour column or an empty value, both colours come from
                                // Core.GetColorForCell, with false for the font and true for the
                                // background.
                                if (string.IsNullOrEmpty(cellColor))
                                {
                                    // Aplica as cores úteis baseadas nos valores normais
                                    xrCell.ForeColor = _logic.Core.GetColorForCell(cellValue, false);
                                    xrCell.BackColor = _logic.Core.GetColorForCell(cellValue, true);
                                }
                                else
                                {
                                    // Garantir que há 2 valores separados por ";"
                                    string[] colors = cellColor.Split(';');
                                    // A value without ";" leaves the cell's colours as they were.
                                    if (colors.Length > 1)
                                    {
                                        xrCell.BackColor = System.Drawing.ColorTranslator.FromHtml(colors[0]); // Background color
                                        xrCell.ForeColor = System.Drawing.ColorTranslator.FromHtml(colors[1]); // Font color
                                    }
                                }
                            }

                            // Advances even when no cell was found, so later columns keep their
                            // position-based cell numbers.
                            i++; // Incrementa para o próximo campo
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // Any failure ends the row early and is logged with this method's name; cells
                    // already set keep their values.
                    _logic.LogExceptions("", Ex, MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container; base Dispose runs whether or not it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
