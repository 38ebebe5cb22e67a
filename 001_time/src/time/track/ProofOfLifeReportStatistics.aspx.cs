/*
 * Serves the proof-of-life statistics page with the same flow as the employee report page. The
 * first GET copies the saved filter dates into the pickers. The button click checks the range,
 * saves it back, fetches statistics for the user's departments (optionally grouped per day) and
 * opens them in the web document viewer. A null table or one with no rows hides the viewer and
 * raises an info alert.
 */
using System;
using System.Web;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DataLayer;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.UI;
using time.track.utils;
using time.track.logic;
using Resources = time.track.logic.Resources;


namespace time.track
{
    public partial class ProofOfLifeReportStatistics : BasePageExtended
    {

        #region Page Events

        /// <summary>
        /// Page Load
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            // Access needs both this function and the proof-of-life licence module; a false result
            // ends the load early.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalEmployeesProofOfLifeReportStatistics, TimeTrackLogic.fLicence.ModuleProofOfLife)) return;
            loadLanguageResources();

            // Neither viewer callbacks nor postbacks reset the pickers; only the initial request
            // reads the saved filters.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("LifeProofStatistics");
                //Set dates
                ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
            }

        }

        #endregion /Page Events

        #region Language

        private void loadLanguageResources()
        {
            // The breadcrumb, the menu highlight and the header all use the statistics text, and
            // each field label gets a trailing colon.
            UpdateBreadcrumbText(Resources.Localization.Resx.Employees, Resources.Localization.Resx.LifeProofStatistics);
            SetActiveMenuItems("ParentEmployees", "LifeProofStatistics");
            PageHeaderLabel.Text = Resources.Localization.Resx.LifeProofStatistics;
            ASPxLabelStartDate.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabelEndDate.Text = Resources.Localization.Resx.EndDate + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.SeeReport;
        }

        #endregion /Language

        #region Methods

        /// <summary>
        /// Button Report Clicked
        /// </summary>
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // A start later than the end stops here with an error alert, leaving the saved filters
            // and the viewer untouched.
            if (ASPxDateEditStartDate.Date > ASPxDateEditEndDate.Date)
            {
                ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            // Stored first so the chosen range carries over to other filtered pages even if no
            // statistics are found.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEditStartDate.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEditEndDate.Date;

            // The start is truncated to midnight and the end widened to 23:59:59 of its day, so
            // the whole last day is counted. The group-by-day box is passed as the last argument
            // of the query.
            dtProofOfLifeReportStatistics = TimeTrackLogic.Logic.DbMethods.GetProofOfLifeReportStatistics(ASPxDateEditStartDate.Date.Date,
                                                                  ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1),
                                                                  TimeTrackLogic.Logic.EmployeeDetails.DepartmentIds,
                                                                  ASPxCheckBoxGroupByDay.Checked);

            if (dtProofOfLifeReportStatistics == null || dtProofOfLifeReportStatistics.Rows.Count == 0)
            {
                // The viewer is hidden so no previous report stays visible beside the alert.
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            //Create Report
            XtraReportProofOfLifeReportStatistics xtraReport = new XtraReportProofOfLifeReportStatistics(TimeTrackLogic.Logic);
            // The title dates come from the pickers as entered, not from the widened bounds.
            xtraReport.addData(dtProofOfLifeReportStatistics, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            CachedReportSourceWeb reportSourceWeb = new CachedReportSourceWeb(xtraReport);
            ASPxWebDocumentViewer1.OpenReport(reportSourceWeb);
        }
        #endregion /Methods
    }
}
