using System;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.utils.ReportViewModel;

namespace time.track
{
    public partial class EmployeesAbsencesWithDepartmentXtraReport : XtraReport
    {
        private readonly Logic _logic;
        private bool isPortal;

        public EmployeesAbsencesWithDepartmentXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;

            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumber.Text = "[RhEmployeeNumber]";
            }
        }

        /// <summary>
        /// Writes the employee's days into the day cells (index 2 onwards, as AddData laid them
        /// out). A day without a value is blanked and takes its column's colour back, so nothing
        /// of the previous employee stays.
        /// </summary>
        private void EmployeesAbsencesWithDepartmentXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            if (!isPortal || !(GetCurrentRow() is AbsenceReportViewModel row))
                return;

            for (var i = 0; i < row.Days.Count && i < 31; i++)
            {
                var day = row.Days[i];
                var cell = xrTableRow2.Cells[i + 2];
                if (string.IsNullOrWhiteSpace(day.Value))
                {
                    cell.Text = "";
                    cell.BackColor = xrTableRow6.Cells[i + 2].BackColor;
                    cell.ForeColor = Color.Empty;
                }
                else
                {
                    cell.Text = day.Value;
                    cell.BackColor = ColorTranslator.FromHtml(day.BackgroundColor);
                    cell.ForeColor = ColorTranslator.FromHtml(day.ForegroundColor);
                }
            }
        }
    }
}
