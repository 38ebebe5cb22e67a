/*
 * Builds the proof-of-life employee report page. On first load it fills the date pickers from the
 * saved filter dates. On the button click it checks the range, stores it back into those filters,
 * queries rows for the chosen status and the user's departments, and hands them to an XtraReport
 * shown in the web document viewer. A null or empty result hides the viewer and shows an info
 * alert instead.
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
    public partial class ProofOfLifeReportEmployees : BasePageExtended
    {

        #region Page Events

        /// <summary>
        /// Page Load
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            // Stops the request when the user lacks this function or the licence lacks the
            // proof-of-life module, before any control is touched.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalEmployeesProofOfLifeReportEmployees, TimeTrackLogic.fLicence.ModuleProofOfLife)) return;
            // Runs on every request, including postbacks and callbacks, so the localized labels
            // are set whatever the request kind.
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("PensionersReport");
                //Set dates
                ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                // The dates are seeded only on the first GET, so a postback keeps what the user
                // entered instead of resetting it to the saved filters.
                ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
            }

        }

        #endregion /Page Events

        #region Language

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Employees, Resources.Localization.Resx.PensionersReport);
            SetActiveMenuItems("ParentEmployees", "PensionersReport");
            PageHeaderLabel.Text = Resources.Localization.Resx.PensionersReport;
            ASPxLabelStartDate.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabelEndDate.Text = Resources.Localization.Resx.EndDate + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.SeeReport;
            ASPxLabelFilter.Text = Resources.Localization.Resx.Filter + ":";
            // Relies on the radio list holding at least three items in this order; the selected
            // item's value becomes the status argument of the query.
            ASPxRadioButtonList.Items[0].Text = Resources.Localization.Resx.All;
            ASPxRadioButtonList.Items[1].Text = Resources.Localization.Resx.Suspended;
            ASPxRadioButtonList.Items[2].Text = Resources.Localization.Resx.Regular;
        }

        #endregion /Language

        #region Methods

        /// <summary>
        /// Button Report Clicked
        /// </summary>
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Compares full date-time values, so an equal start and end pass and give a one-day
            // report.
            if (ASPxDateEditStartDate.Date > ASPxDateEditEndDate.Date)
            {
                ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            // The range is saved before the query, so it is kept for other filtered pages even
            // when no rows come back.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEditStartDate.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEditEndDate.Date;

            // The start is cut to midnight and the end is widened to the last second of its day:
            // an end of day 10 at 14:00 becomes day 10 at 23:59:59. Convert.ToInt32 needs the
            // radio value to be numeric text.
            dtProofOfLifeReportEmployees = TimeTrackLogic.Logic.DbMethods.GetProofOfLifeReportEmployees(ASPxDateEditStartDate.Date.Date,
                                                                  ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1),
                                                                  Convert.ToInt32(ASPxRadioButtonList.SelectedItem.Value),
                                                                  TimeTrackLogic.Logic.EmployeeDetails.DepartmentIds,
                                                                  ASPxCheckBoxShowNotDone.Checked);

            if (dtProofOfLifeReportEmployees == null || dtProofOfLifeReportEmployees.Rows.Count == 0)
            {
                // Hiding the viewer stops a report from an earlier click from staying on screen
                // beside the no-data alert.
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            //Create Report
            XtraReportProofOfLifeReportEmployees xtraReport = new XtraReportProofOfLifeReportEmployees(TimeTrackLogic.Logic);
            // The report gets the picked dates as entered, not the widened query bounds, together
            // with the brand settings.
            xtraReport.addData(dtProofOfLifeReportEmployees, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            // Wraps the built report so the viewer opens it through a cached source.
            CachedReportSourceWeb reportSourceWeb = new CachedReportSourceWeb(xtraReport);
            ASPxWebDocumentViewer1.OpenReport(reportSourceWeb);
        }
        #endregion /Methods
    }
}
