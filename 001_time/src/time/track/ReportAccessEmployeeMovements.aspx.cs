/*
 * Produces a report of employee access movements between two dates and shows it in the DevExpress
 * web document viewer. Page_Load checks the employee-access permission and sets texts on every
 * request. On the first non-callback, non-postback request, InitData hides the selection tree for
 * OnlyIsDataBool roles and fills both date pickers from the stored filter dates. The report button
 * picks the employee ids from the role or the tree and queries the movements for the range. It
 * stores them in session and builds the report with a yyyy-MM-dd period label and brand config.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

using DevExpress.Web;
using DevExpress.XtraReports.Web;

using static time.track.utils.Shared;
using time.track.logic.utils;
using time.track.logic.Dtos;

using TimeLogic;

namespace time.track
{
    public class ReportAccessEmployeeMovements : BasePageExtended
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected ASPxImage PageHeaderImage;
        protected ASPxLabel PageHeaderLabel;
        protected ASPxButton ASPxButtonReport;
        protected ASPxLabel ASPxLabelEmployee;
        protected SelectionTree SelectionTree;
        protected ASPxLabel ASPxLabelStartDate;
        protected ASPxDateEdit ASPxDateEditStartDate;
        protected ASPxLabel ASPxLabelEndDate;
        protected ASPxDateEdit ASPxDateEditEndDate;
        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

        /// <summary>
        /// Rows of the last report, kept through GetSessionValue and SetSessionValue under the key
        /// "ReportAccessEmployeeMovementsList".
        /// </summary>
        public List<ReportAccessEmployeeMovementsDto> ReportAccessEmployeeMovementsList { get => GetSessionValue<List<ReportAccessEmployeeMovementsDto>>("ReportAccessEmployeeMovementsList"); set => SetSessionValue("ReportAccessEmployeeMovementsList", value); }


        private void Page_Load(object sender, EventArgs e)
        {
            // The employee-access function id guards this page. A failed check skips all label and
            // data setup.
            if (!ValidateUserAccess(logic.Oids.idFunctionsPortalAccessReportsEmployeessAccess))
            {
                return;
            }

            this.loadLanguageResources();
            // Excluding callbacks as well as postbacks keeps the user's date choices from being
            // reset.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("IndividualDetails");

                this.InitData();
            }
        }

        private void loadLanguageResources()
        {
            this.PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.HitsEmployees;
            UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Reports, this.PageHeaderLabel.Text);
            SetActiveMenuItems("ParentReports", "ReportAccessEmployeeMovements");
            this.ASPxLabelEmployee.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
            this.ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
        }

        private void InitData()
        {
            // For roles limited to their own data the tree is unused, so it is disabled and hidden
            // along with the node dropdown and the label.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                this.SelectionTree.TreeDeps.Enabled = false;
                this.SelectionTree.TreeDeps.Visible = false;
                this.SelectionTree.DdNodes.Visible = false;
                this.ASPxLabelEmployee.Visible = false;
            }

            // The dates are filled after the role branch, for every role.
            this.ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            this.ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // The start is cut to midnight by .Date, while the end goes through GetEndDay, so
                // the range covers both picked days.
                DateTime startDate = this.ASPxDateEditStartDate.Date.Date;
                DateTime endDate = this.ASPxDateEditEndDate.Date.GetEndDay();

                // OnlyIsDataBool roles pass EmployeeDetails.IdEmployeeList instead of the tree
                // selection. There is no separate selection check, so an empty selection reaches
                // the query and shows up as the no-data warning when no rows come back.
                this.ReportAccessEmployeeMovementsList = TimeTrackLogic.Logic.Database.GetReportAccessEmployeeMovementsListDto(
                    TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool ?
                        TimeTrackLogic.Logic.EmployeeDetails.IdEmployeeList :
                        this.SelectionTree.GetSelectedEmployees(), startDate, endDate);
                // The session rows are already replaced here, even when the result is empty.
                if (ReportAccessEmployeeMovementsList.Count == 0)
                {
                    this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Warning");
                    return;
                }

                XtraReportAccessEmployeeMovements xtraReportAccessEmployeeMovements = new XtraReportAccessEmployeeMovements(TimeTrackLogic.Logic);
                // The period label is start and end as yyyy-MM-dd joined by " - ".
                xtraReportAccessEmployeeMovements.addReportData(ReportAccessEmployeeMovementsList, startDate.ToString("yyyy-MM-dd") + " - " + endDate.ToString("yyyy-MM-dd"), TimeTrackLogic.BrandConfig);
                this.ASPxWebDocumentViewer1.Visible = true;
                CachedReportSourceWeb r = new CachedReportSourceWeb(xtraReportAccessEmployeeMovements);
                this.ASPxWebDocumentViewer1.OpenReport(r);
            }
            catch (Exception ex)
            {
                // Failures are only logged, with an empty message.
                Log.Error("", ex);
            }
        }
    }
}
