using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// The schedules of the employees in the period.
    /// </summary>
    public partial class XtraReportEmployeesSchedules : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportEmployeesSchedules(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the schedules; period and subtitle are shown as given.
        /// </summary>
        public void AddData(List<EmployeesSchedulesReportViewModel> reportEmployeesSchedulesList, string period, string subtitle, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelSubtitle.Text = subtitle;
            xrLabelPeriod.Text = period;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportEmployeesSchedulesList;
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
            xrLabelReportTitle.Text = Resx.ReportSummaryEmployees;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepartment.Text = Resx.Department;
            xrTableCellCaptionScheduleName.Text = Resx.Schedule;
            xrTableCellCaptionScheduleHours.Text = Resx.Hours;
            xrTableCellCaptionScheduleBreakHours.Text = Resx.PauseTime;
            xrTableCellCaptionScheduleWorkHours.Text = Resx.NumberHours;
            xrTableCellCaptionScheduleEfectiveDays.Text = Resx.Days;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
