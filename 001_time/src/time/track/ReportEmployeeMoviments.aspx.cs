/*
 * Builds the employee movements report from a session-held list of view models. Page_Load checks
 * access to this report's function and sets localized texts. Only on the first request does it
 * adapt the employee picker and restore the saved dates. The button handler validates and saves
 * the range, asks ReportsManager.Employee for the movements, keeps them in session and shows them
 * through EmplTratedMovsXtraReport.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using Reporting;
using System;
using System.Collections.Generic;
using static time.track.utils.Shared;
using time.track.logic;
using DataLayer;
using Newtonsoft.Json;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;
using time.track.utils;

namespace time.track {
    public partial class ReportEmployeeMoviments : BasePageExtended {
        /// <summary>
        /// Stored in session under its own property name, so the list outlives the request that
        /// built it.
        /// </summary>
        public List<EmployeeMovimentsReportViewModel> ReportEmployeeMovimentsList { 
            get { return GetSessionValue<List<EmployeeMovimentsReportViewModel>>(nameof(ReportEmployeeMovimentsList)); }
            set { SetSessionValue(nameof(ReportEmployeeMovimentsList), value); }
        }

        protected void Page_Load(object sender, EventArgs e) {
            // Passes this report's function id to the access check, and a refusal ends the load.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsMoviments)) return;

            loadLanguageResources();

            if (!IsCallback && !IsPostBack) {
                AddViewPageAudit("ReportMoviments");
                InitData();
            }

        }

        private void loadLanguageResources() {
            UpdateBreadcrumbText(Resx.Employees, Resx.ReportMoviments);
            //Seleccionamos el menú de informes
            SetActiveMenuItems("ParentEmployees", "ReportMoviments");

            // Textos pantalla
            PageHeaderLabel.Text = Resx.ReportMoviments;
            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.GenerateReport;

        }


        private void InitData() {
            // Self-only users lose the tree, dropdown and employees label, and the click handler
            // reports on their own entries.
            if (Logic.EmployeeDetails.Role.OnlyIsDataBool) {
                //si no es gestor obtenemos directemant el número de empleado
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            // Dates are restored inside InitData here, so they are set on the first request only.
            ASPxDateEdit1.Date = Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEdit2.Date = Logic.EmployeeDetails.EndDateFilters;
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e) {
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date) {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // Saved before loading so other pages sharing these filters open with the same range.
            Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

            // Self-only users report on EmployeeDetails.EmployeeReportList, and others on the
            // nodes picked in the tree.
            ReportEmployeeMovimentsList = ReportsManager.Employee.GetEmployeeMovimentsReport(Logic.EmployeeDetails.Role.OnlyIsDataBool ? EmployeeDetails.EmployeeReportList : SelectionTree.GetSelectedNodesReport(), ASPxDateEdit1.Date, ASPxDateEdit2.Date);
            
            // A null or empty result hides the viewer and shows a no-data notice.
            if (ReportEmployeeMovimentsList == null || ReportEmployeeMovimentsList.Count == 0) {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            var report = new EmplTratedMovsXtraReport(Logic);
            // The start is cut to midnight with .Date, and the end goes through
            // SharedUtils.GetEndDay before reaching the report.
            report.AddData(ReportEmployeeMovimentsList, ASPxDateEdit1.Date.Date, SharedUtils.GetEndDay(ASPxDateEdit2.Date), BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
        }

    }
}
