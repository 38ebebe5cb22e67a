/*
 * Builds a report of all access movements for the chosen employees and date range, and shows it in
 * a web document viewer. Page_Load checks access and, on the first request, seeds the dates. It
 * also hides the employee tree for users limited to their own data. The button handler queries
 * movements, keeps them in session and passes them with the range to the report.
 */
using System;
using System.Collections.Generic;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using time.track.logic.Dtos;

namespace time.track
{
    /// <summary>
    /// Summary description for ReportAccessMovements
    /// </summary>
    public partial class ReportAccessMovements : BasePageExtended
    {
        //reportAccessMovementsList
        public List<ReportAccessMovementsDto> ReportAccessMovementsList
        {
            get
            {
                // Holds the rows from the last report run, through the base page's session helpers
                // keyed by the property's name.
                return GetSessionValue<List<ReportAccessMovementsDto>>(nameof(ReportAccessMovementsList));
            }
            set
            {
                SetSessionValue(nameof(ReportAccessMovementsList), value);
            }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess(logic.Oids.idFunctionsPortalAccessReportsMovements))
                return;

            loadLanguageResources();
            // InitData runs only on the first request, so postbacks keep the user's dates.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("IndividualDetails");
                InitData();
            }
        }

        private void loadLanguageResources()
        {
            PageHeaderLabel.Text = logic.Resources.Localization.Resx.Movements;
            UpdateBreadcrumbText(logic.Resources.Localization.Resx.Reports, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentReports", nameof(ReportAccessMovements));
            ASPxLabelEmployee.Text = logic.Resources.Localization.Resx.Employees + ":";
            ASPxButtonReport.Text = logic.Resources.Localization.Resx.SeeReport;
        }

        private void InitData()
        {
            // Users whose role has OnlyIsDataBool set cannot pick employees. The tree, its
            // drop-down and label are hidden, and the handler below uses their IdEmployeeList
            // instead.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabelEmployee.Visible = false;
            }
            // The date editors start from the shared filter dates on EmployeeDetails.
            ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
        }


        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // The start is cut to midnight, and the end editor's date passes through
                // SharedUtils.GetEndDay. No device filter applies on this page.
                DateTime StartDate = ASPxDateEditStartDate.Date.Date;
                DateTime EndDate = SharedUtils.GetEndDay(ASPxDateEditEndDate.Date);

                var idEmployeeArray = TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool
                    ? TimeTrackLogic.Logic.EmployeeDetails.IdEmployeeList
                    : SelectionTree.GetSelectedEmployees();

                // The query result is kept in session before the empty check, so an empty list is
                // stored too.
                ReportAccessMovementsList = TimeTrackLogic.Logic.Database.GetReportAccessMovementsListDto(idEmployeeArray, StartDate, EndDate);

                if (ReportAccessMovementsList.Count == 0)
                {
                    ShowAlertBox(logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Warning");
                    return;
                }

                XtraReportAccessAllMovements report = new XtraReportAccessAllMovements(TimeTrackLogic.Logic);
                // Unlike the access-times report, this report gets the start and end as DateTime
                // values, not as a formatted subtitle.
                report.addData(ReportAccessMovementsList, StartDate, EndDate, TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                CachedReportSourceWeb source = new CachedReportSourceWeb(report);
                ASPxWebDocumentViewer1.OpenReport(source);
            }
            catch (Exception ex)
            {
                // Exceptions are logged with an empty message, and the user sees no alert.
                utils.Shared.Log.Error("", ex);
            }
        }
    }
}
