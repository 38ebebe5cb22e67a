/*
 * Builds an hours-per-task report for the tasks selected in a tree over a date range, optionally
 * broken down by employee, and shows it in a DevExpress document viewer. After the module access
 * check, the first request presets the dates. The button handler checks the range, fetches the
 * data, keeps it in session, and opens the report with the company name and brand configuration.
 */
using System;
using System.Web;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;
using static time.track.utils.Shared;
namespace time.track
{
    public partial class ReportTaskManagement : BasePageExtended
    {
        /// <summary>
        /// Session-backed result of the last generation, replaced on each click that passes the
        /// date check, even when the new result is empty.
        /// </summary>
        public TaskManagementReportViewModel ReportTaskManagementList
        {
            get { return GetSessionValue<TaskManagementReportViewModel>("ReportTaskManagementList"); }
            set { SetSessionValue("ReportTaskManagementList", value); }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            var validModuleTaskManagement = this.TimeTrackLogic?.fLicence?.ModuleTaskManagement;
            if (!ValidateUserAccess(null, validModuleTaskManagement))
                return;

            loadLanguageResources();
            // Page view audit and default dates run on the first request only.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("HoursPerTask");
                InitData();
            }
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.TaskManagement, Resx.HoursPerTask);
            SetActiveMenuItems("ParentTaskManagement", "HoursPerTask");
            PageHeaderLabel.Text = Resx.HoursPerTask;
            ASPxLabelStartDate.Text = Resx.StartDate + ":";
            ASPxLabelDep.Text = Resx.Task + ":";
            ASPxLabelEndDate.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
        }

        /// <summary>
        /// Unlike the employee reports, no role-based hiding of the tree happens here.
        /// </summary>
        private void InitData()
        {
            ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Refuses a start later than the end; equal dates are accepted.
            if (ASPxDateEditStartDate.Date > ASPxDateEditEndDate.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", string.Empty);
                return;
            }

            // Only tree nodes of the Tasks child type are taken; the checkbox decides whether
            // employee rows are requested.
            ReportTaskManagementList = ReportsManager.TaskManagement.GetTaskManagementReport(
                this.SelectionTree.GetSelectedNodes(utils.Enums.TreeChildType.Tasks), 
                ASPxDateEditStartDate.Date.Date, 
                ASPxDateEditEndDate.Date.GetEndDay(),
                ASPxCheckBoxShowEmployees.Checked);

            // A null result or zero rows hides the viewer and shows an info alert.
            if (ReportTaskManagementList == null || ReportTaskManagementList.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", string.Empty);
                return;
            }

            // This report class takes a title, here the localized HoursPerTask text, and its data
            // also includes the company name from the parameters.
            var report = new EmplOutServiceTasksXtraReport(TimeTrackLogic.Logic, Resx.HoursPerTask);
            report.AddData(ReportTaskManagementList, 
                ASPxDateEditStartDate.Date, 
                ASPxDateEditEndDate.Date, 
                TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, 
                TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            // The report is shown through a cached report source opened in the viewer.
            var cachedReportSource = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
        }
    }
}
