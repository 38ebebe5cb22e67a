using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// Hours per employee: each employee's total, then the employee's days with movements and hours.
    /// </summary>
    public partial class EmplOutServiceXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        private List<EmployeeTaskManagementReportRowsViewModel> _rows;

        public EmplOutServiceXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists each employee of report.TaskManagement with the employee's rows.
        /// </summary>
        public void AddData(EmployeeTaskManagementReportViewModel report, DateTime startDate, DateTime endDate, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(startDate) + " - " + logic.Utils.DateTimeToStringToShowToUser(endDate);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            _rows = report.Rows;
            DataSource = report.TaskManagement;
        }

        /// <summary>
        /// The master rows are the employees; each block lists only the current employee's rows.
        /// </summary>
        private void EmplOutServiceXtraReport_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {
            var employee = GetCurrentRow() as EmployeeTaskManagementReportTaskViewModel;
            DetailReport.DataSource = _rows.Where(r => r.IdEmployee == employee?.IdEmployee).ToList();
        }

        /// <summary>
        /// The configured logo replaces the built-in one when branding is forced or a logo other
        /// than the two default file names is set. A failed load is only logged.
        /// </summary>
        private void setLogo(bool brandConfig)
        {
            xrPictureBoxLogo.Image = logic.Utils.ReportLogo(_logic, brandConfig, xrPictureBoxLogo.Image);
        }

        private void setLanguage()
        {
            xrLabelReportTitle.Text = Resx.HoursByEmployees;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionWeekDayName.Text = Resx.Weekday;
            xrTableCellCaptionMovEntry1.Text = Resx.Entry;
            xrTableCellCaptionMovExit1.Text = Resx.Exit;
            xrTableCellCaptionMovEntry2.Text = Resx.Entry;
            xrTableCellCaptionMovExit2.Text = Resx.Exit;
            xrTableCellCaptionMovEntry3.Text = Resx.Entry;
            xrTableCellCaptionMovExit3.Text = Resx.Exit;
            xrTableCellCaptionMovEntry4.Text = Resx.Entry;
            xrTableCellCaptionMovExit4.Text = Resx.Exit;
            xrTableCellCaptionMovEntry5.Text = Resx.Entry;
            xrTableCellCaptionMovExit5.Text = Resx.Exit;
            xrTableCellCaptionEfectiveHours.Text = Resx.EffectiveHours;
            xrTableCellCaptionExtraInfo.Text = Resx.Observations;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
