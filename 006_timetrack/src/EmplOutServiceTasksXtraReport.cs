using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// Hours per task: each task's daily total, followed by the employees' time on it when asked for.
    /// </summary>
    public partial class EmplOutServiceTasksXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public EmplOutServiceTasksXtraReport(Logic logic, string title)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
            xrLabelReportTitle.Text = title;
        }

        /// <summary>
        /// Lists the report's rows in their order (task, day, employees).
        /// </summary>
        public void AddData(TaskManagementReportViewModel report, DateTime startDate, DateTime endDate, string companyName, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelCompany.Text = companyName;
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(startDate) + " - " + logic.Utils.DateTimeToStringToShowToUser(endDate);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = report.Rows;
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
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionCode.Text = Resx.Code;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionEfectiveHours.Text = Resx.Hours;
            xrTableCellCaptionExtraInfo.Text = Resx.Observations;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
