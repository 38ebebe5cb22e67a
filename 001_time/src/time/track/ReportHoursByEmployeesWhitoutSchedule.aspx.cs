/*
 * Builds the hours report for employees without a schedule over a date range and shows it in a
 * DevExpress document viewer. After the module access check, the first request presets the filter
 * dates. The button handler validates the range, calls
 * GetEmployeeTaskManagementWithoutScheduleReport, stores the result in session under this page's
 * own key, and renders it with the same EmplOutServiceXtraReport class used for the
 * hours-by-employee page.
 */
using System;
using time.track.logic;
using time.track.utils.ReportViewModel;
using static time.track.utils.Shared;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using time.track.logic.Resources.Localization;

namespace time.track
{
    public partial class ReportHoursByEmployeesWhitoutSchedule : BasePageExtended
    {
        /// <summary>
        /// Uses its own session key, so this page's result does not replace the result of the
        /// hours-by-employee page; each accepted click overwrites it, even with an empty result.
        /// </summary>
        public EmployeeTaskManagementReportViewModel ReportHoursByEmployeesWhitoutScheduleList
        {
            get { return GetSessionValue<EmployeeTaskManagementReportViewModel>("ReportHoursByEmployeesWhitoutScheduleList"); }
            set { SetSessionValue("ReportHoursByEmployeesWhitoutScheduleList", value); }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            var validModuleTaskManagement = this.TimeTrackLogic?.fLicence?.ModuleTaskManagement;
            if (!ValidateUserAccess(null, validModuleTaskManagement))
                return;

            loadLanguageResources();
            // Page view audit and default dates happen only once; later postbacks keep the user's
            // filter values.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("HoursForNonScheduledEmployees");
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.TaskManagement, Resx.HoursForNonScheduledEmployees);
            SetActiveMenuItems("ParentTaskManagement", "ReportHoursByEmployeesWhitoutSchedule");
            PageHeaderLabel.Text = Resx.HoursForNonScheduledEmployees;
            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
        }

        private void InitData()
        {
            // For roles with OnlyIsDataBool set, employee picking is hidden, including ASPxLabel1,
            // which carries the Employees caption.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            // Defaults come from the start and end filter dates held in EmployeeDetails.
            ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // A start after the end stops the handler with an error alert; equal dates are
            // accepted.
            if (ASPxDateEditStartDate.Date > ASPxDateEditEndDate.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", string.Empty);
                return;
            }

            // The employees come from the tree filtered by role, the start is cut to midnight by
            // Date.Date, and the end passes through GetEndDay.
            ReportHoursByEmployeesWhitoutScheduleList = ReportsManager.TaskManagement.GetEmployeeTaskManagementWithoutScheduleReport(
                this.SelectionTree.GetSelectedEmployeesByRole(), ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.GetEndDay());

            // No rows, or a null result, hides the viewer and shows an info alert instead of an
            // empty report.
            if (ReportHoursByEmployeesWhitoutScheduleList == null || ReportHoursByEmployeesWhitoutScheduleList.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", string.Empty);
                return;
            }

            var report = new EmplOutServiceXtraReport(TimeTrackLogic.Logic);
            // The original date values, not the adjusted ones, go to the report, together with the
            // brand configuration.
            report.AddData(ReportHoursByEmployeesWhitoutScheduleList, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            // The viewer opens the report through a cached report source.
            var cachedReportSource = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
        }
    }
}
