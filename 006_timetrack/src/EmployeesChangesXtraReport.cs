using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The schedule changes of the employees in the period (DbMethods.GetAllChanges).
    /// </summary>
    public partial class EmployeesChangesXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public EmployeesChangesXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the changes; period is shown as given. An empty title keeps the default one.
        /// </summary>
        public void addReportData(DataTable employeesChanges, string period, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = period;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = employeesChanges;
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
            xrLabelReportTitle.Text = Resx.SchedulesChanges;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepartment.Text = Resx.Department;
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionScheduleBefore.Text = Resx.OldValue;
            xrTableCellCaptionScheduleAfter.Text = Resx.NewValue;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
