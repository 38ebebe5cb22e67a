/*
 * Produces a meal-allowance report for chosen employees over a start-to-end date range and shows
 * it in a web document viewer. Page_Load checks access, then localizes labels on every request. On
 * the first load only, it audits the view and fills both date pickers from the stored filter
 * dates. On click, it saves the picked dates back as filters and resolves the employee ids from
 * either the user's own list or the selection tree. It then fetches a single view model, keeps it
 * in session, and opens a report built from it, the company name, and brand settings.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.UI;
using System.Web;
using Resources = time.track.logic.Resources;
using time.track.logic;
using time.track.utils.ReportViewModel;
using DevExpress.Data;

namespace time.track
{
    public partial class ReportMealAllowance : BasePageExtended
    {
        /// <summary>
        /// Holds one view model object rather than a list. Emptiness is judged by its Rows
        /// collection.
        /// </summary>
        public MealAllowanceReportViewModel ReportMealAllowanceList
        {
            get { return GetSessionValue<MealAllowanceReportViewModel>("ReportMealAllowanceList"); }
            set { SetSessionValue("ReportMealAllowanceList", value); }
        }

        #region LoadData
        void Page_Load(object sender, EventArgs e)
        {
            // When access is denied, the method returns before any other work runs.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsMoviments)) return;
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("MealAllowance");
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Employees, Resources.Localization.Resx.MealAllowance);
            SetActiveMenuItems("ParentEmployees", "MealAllowance");
            PageHeaderLabel.Text = Resources.Localization.Resx.MealAllowance;
            ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
            ASPxLabelStartDate.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabelEndDate.Text = Resources.Localization.Resx.EndDate + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        }

        private void InitData()
        {
            // OnlyIsDataBool hides the tree and its label. The click handler then uses
            // EmployeeDetails.IdEmployeeList instead of the tree.
            if (Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }
            // The pickers are seeded from the filter dates that the click handler writes. A later
            // visit therefore starts with the last range used.
            ASPxDateEditStartDate.Date = this.EmployeeDetails.StartDateFilters;
            ASPxDateEditEndDate.Date = this.EmployeeDetails.EndDateFilters;
        }
        #endregion 

        #region Events

        #region ButtonGenerateReport_Click
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // The dates are saved before the query runs, so they persist even when the result
            // turns out to be empty.
            Logic.EmployeeDetails.StartDateFilters = ASPxDateEditStartDate.Date;
            Logic.EmployeeDetails.EndDateFilters = ASPxDateEditEndDate.Date;

            List<Guid> ListOfEmployees = Logic.EmployeeDetails.Role.OnlyIsDataBool ? this.EmployeeDetails.IdEmployeeList : this.SelectionTree.GetSelectedEmployees();

            ReportMealAllowanceList = ReportsManager.Employee.GetMealAllowanceReport(ListOfEmployees, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date);

            // A null model or zero rows hides the viewer and shows an info alert instead of an
            // empty report.
            if (ReportMealAllowanceList == null || ReportMealAllowanceList.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            XtraReportMealAllowance report = new XtraReportMealAllowance(Logic);
            // The start and end dates are passed with their time parts intact, together with the
            // company name from the parameters and an empty string.
            report.AddData(ReportMealAllowanceList, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);

            ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
        }
        #endregion

        #endregion


    }
}
