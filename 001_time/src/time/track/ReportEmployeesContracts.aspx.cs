/*
 * Builds a report of employee contracts for the period from now up to a chosen end date and shows
 * it in a web document viewer. Page_Load checks access, then localizes labels on every request. On
 * the first load only, it records the audit and sets the end date to the current moment. The click
 * handler refuses end dates in the past, loads rows for either the user's own employee ids or the
 * tree selection, and stores them in session. It then builds a period caption and opens the report
 * through a cached source.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.UI;
using time.track.utils.ReportViewModel;
using System.Web;
using time.track.logic;
using Resources = time.track.logic.Resources;

namespace time.track
{
    public partial class ReportEmployeesContracts : BasePageExtended
    {
        /// <summary>
        /// Session-backed under a fixed key. Each get re-reads the session value, and each set
        /// replaces it.
        /// </summary>
        public List<EmployeesContractsReportViewModel> ReportEmployeesContractsList
        {
            get { return GetSessionValue<List<EmployeesContractsReportViewModel>>("ReportEmployeesContractsList"); }
            set { SetSessionValue("ReportEmployeesContractsList", value); }
        }

        #region LoadData
        void Page_Load(object sender, EventArgs e)
        {
            // When access is denied, the handler stops before labels or defaults are set.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsMoviments)) return;
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Contracts");
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Employees, Resources.Localization.Resx.Contracts);
            SetActiveMenuItems("ParentEmployees", "Contracts");
            PageHeaderLabel.Text = Resources.Localization.Resx.Contracts;
            ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
            ASPxLabel3.Text = Resources.Localization.Resx.EndDate + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        }

        private void InitData()
        {
            // With OnlyIsDataBool true, employee selection is hidden. The rows then come from
            // EmployeeDetails.IdEmployeeList.
            if (Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            ASPxDateEdit1.Date = DateTime.Now;
        }
        #endregion 

        #region Events

        #region ButtonGenerateReport_Click
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // The check compares against the current moment, time included. For example, a date at
            // midnight of the current day is earlier than the current time and is refused with a
            // warning.
            if (ASPxDateEdit1.Date < DateTime.Now)
            {
                ShowAlertBox(Resources.Localization.Resx.TheEndDateOfTheTimePeriodMustBeGreaterThanTheCurrentDate, "Warning");
                return;
            }

            ReportEmployeesContractsList = Database.GetEmployeesContractsReportViewModelList(Logic.EmployeeDetails.Role.OnlyIsDataBool ? this.EmployeeDetails.IdEmployeeList : this.SelectionTree.GetSelectedEmployees(), ASPxDateEdit1.Date);

            // The viewer is hidden when there are no rows, so a stale report does not stay shown.
            if (ReportEmployeesContractsList == null || ReportEmployeesContractsList.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            EmployeeContractsXtraReport report = new EmployeeContractsXtraReport(Logic);

            // The caption is built as the current time, a space, the localized To word in lower
            // case, a space, and the picked end date. Both dates use the same user-facing format.
            string Intervale = Utils.DateTimeToStringToShowToUser(System.DateTime.Now) + " " + Resources.Localization.Resx.To.ToLower() + " " + Utils.DateTimeToStringToShowToUser(ASPxDateEdit1.Date);

            report.AddData(ReportEmployeesContractsList, Intervale, Resources.Localization.Resx.Contracts, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);

            ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
        }
        #endregion

        #endregion

    }
}
