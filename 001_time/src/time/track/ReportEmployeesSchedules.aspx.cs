/*
 * Drives the employees schedules summary page. The first GET adapts the employee selector to the
 * user's role and seeds the date pickers from the saved filters. The button click checks the
 * range, builds a list of schedule rows for the chosen employees, keeps it in
 * ReportEmployeesSchedulesList and renders it as an XtraReport in the web document viewer. Users
 * with the role flag OnlyIsDataBool never see the tree and are reported from
 * EmployeeDetails.EmployeeReportList instead.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using time.track.utils;
using time.track.logic;
using time.track.utils.ReportViewModel;
using Resources = time.track.logic.Resources;

namespace time.track
{
    public partial class ReportEmployeesSchedules : BasePageExtended
    {
        /// <summary>
        /// Backed by GetSessionValue and SetSessionValue under the key
        /// "ReportEmployeesSchedulesList", so every get goes back to that store rather than to a
        /// field.
        /// </summary>
        public List<EmployeesSchedulesReportViewModel> ReportEmployeesSchedulesList
        {
            get { return GetSessionValue<List<EmployeesSchedulesReportViewModel>>("ReportEmployeesSchedulesList"); }
            set { SetSessionValue("ReportEmployeesSchedulesList", value); }
        }

        #region Page Events

        /// <summary>
        /// Page Load
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            // Only the function permission is checked, with no licence module argument.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsEmployeesResume)) return;

            // Called on every request, so the labels are set on postbacks and callbacks as well.
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("ReportSummaryEmployees");
                // Runs only on the first GET, so the role-based hiding and the seeded dates are
                // not redone on postbacks.
                InitData();
            }

        }

        #endregion /Page Events

        #region Language

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Employees, Resources.Localization.Resx.ReportSummaryEmployees);
            SetActiveMenuItems("ParentEmployees", "ReportSummaryEmployees");

            PageHeaderLabel.Text = Resources.Localization.Resx.ReportSummaryEmployees;

            ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
            ASPxLabel3.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";

            ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        }

        #endregion /Language

        #region Methods

        private void InitData()
        {
            // For users with this flag, the tree, its node dropdown and its label are disabled or
            // hidden, because the click handler ignores the tree for them.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }
            // ASPxDateEdit1 holds the start date and ASPxDateEdit2 the end date, matching
            // ASPxLabel3 and ASPxLabel2.
            ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
        }


        /// <summary>
        /// Button Report Clicked
        /// </summary>
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Equal dates pass; only a start strictly after the end is refused.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

            // The employee set comes from EmployeeReportList when OnlyIsDataBool is set and from
            // the tree selection otherwise. The picked dates are passed unchanged, without
            // widening the end to the close of its day.
            ReportEmployeesSchedulesList = ReportsManager.Employee.GetEmployeesSchedulesReport(
                TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool
                    ? EmployeeDetails.EmployeeReportList
                    : SelectionTree.GetSelectedNodesReport(), ASPxDateEdit1.Date, ASPxDateEdit2.Date);

            // Null and empty both count as no data; either one hides any earlier report before the
            // alert.
            if (ReportEmployeesSchedulesList == null || ReportEmployeesSchedulesList.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            //Create Report
            XtraReportEmployeesSchedules xtraReport = new XtraReportEmployeesSchedules(TimeTrackLogic.Logic);

            // Gives a label of the form "yyyy-MM-dd <To text> yyyy-MM-dd" built from the two
            // pickers, used as the report's period line.
            string period = $"{ASPxDateEdit1.Date:yyyy-MM-dd} {Resources.Localization.Resx.To} {ASPxDateEdit2.Date:yyyy-MM-dd}";
            xtraReport.AddData(ReportEmployeesSchedulesList, period, Resources.Localization.Resx.Details, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            // Wraps the built report so the viewer opens it as a cached source.
            CachedReportSourceWeb reportSourceWeb = new CachedReportSourceWeb(xtraReport);
            ASPxWebDocumentViewer1.OpenReport(reportSourceWeb);
        }



        #endregion /Methods

    }
}
