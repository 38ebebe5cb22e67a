/*
 * Builds an hours-by-employee report for a date range and a set of selected employees, and shows
 * it in a DevExpress document viewer. Page_Load checks module access and, on the first request,
 * presets the filter dates. The button handler validates the range, fetches the data, keeps it in
 * session under this page's own key, and opens the report.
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
    public partial class ReportHoursByEmployees : BasePageExtended
    {
        /// <summary>
        /// Backed by session, so the last result survives postbacks; every button click that passes
        /// the date check overwrites it, even with a null or empty result.
        /// </summary>
        public EmployeeTaskManagementReportViewModel ReportHoursByEmployeesList
        {
            get { return GetSessionValue<EmployeeTaskManagementReportViewModel>("ReportHoursByEmployeesList"); }
            set { SetSessionValue("ReportHoursByEmployeesList", value); }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            var validModuleTaskManagement = this.TimeTrackLogic?.fLicence?.ModuleTaskManagement;
            if (!ValidateUserAccess(null, validModuleTaskManagement))
                return;

            loadLanguageResources();
            // Only the first request records the page view and presets the filters, so postbacks
            // keep the values the user chose.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("HoursByEmployees");
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.TaskManagement, Resx.HoursByEmployees);
            SetActiveMenuItems("ParentTaskManagement", "HoursByEmployees");
            PageHeaderLabel.Text = Resx.HoursByEmployees;
            ASPxLabelEmployee.Text = Resx.Employees + ":";
            ASPxLabelStartDate.Text = Resx.StartDate + ":";
            ASPxLabelEndDate.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
        }

        private void InitData()
        {
            // For roles with OnlyIsDataBool set, the tree, its drop-down and the employee label
            // are hidden, leaving the choice to GetSelectedEmployeesByRole.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabelEmployee.Visible = false;
            }

            ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Equal dates pass; only a start later than the end is refused, and this happens
            // before any query.
            if (ASPxDateEditStartDate.Date > ASPxDateEditEndDate.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", string.Empty);
                return;
            }

            // The start is passed as its Date part (midnight), and the end goes through GetEndDay.
            ReportHoursByEmployeesList = ReportsManager.TaskManagement.GetEmployeeTaskManagementReport(
                this.SelectionTree.GetSelectedEmployeesByRole(), ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.GetEndDay());

            // A null result and zero rows are treated alike: the viewer is hidden so an older
            // report does not stay on screen.
            if (ReportHoursByEmployeesList == null || ReportHoursByEmployeesList.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", string.Empty);
                return;
            }

            var report = new EmplOutServiceXtraReport(TimeTrackLogic.Logic);
            report.AddData(ReportHoursByEmployeesList, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            // The report is opened in the viewer through a cached report source rather than
            // directly.
            var cachedReportSource = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
        }
    }
}
