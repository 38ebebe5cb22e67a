/*
 * Generates an employee registration report for a chosen group of employees and shows it in a web
 * document viewer. There is no date input. Page_Load checks access and localizes labels on every
 * request. On the first load only, it records the audit and, for OnlyIsDataBool users, hides the
 * employee tree. The click handler queries rows for either the user's own employee ids or the tree
 * selection, stores them in session, and opens a report built from those rows and the brand
 * settings through a cached source.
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
    public partial class ReportRegisterEmployees : BasePageExtended
    {
        /// <summary>
        /// Session-backed under a fixed key. Reads and writes always pass through the session
        /// helpers.
        /// </summary>
        public List<RegisterEmployeesReportViewModel> ReportRegisterEmployeesList
        {
            get { return GetSessionValue<List<RegisterEmployeesReportViewModel>>("ReportRegisterEmployeesList"); }
            set { SetSessionValue("ReportRegisterEmployeesList", value); }
        }

        #region LoadData
        void Page_Load(object sender, EventArgs e)
        {
            // Denied access ends the handler before labels or controls are changed.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsMoviments)) return;
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("EmployeeRegistration");
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Employees, Resources.Localization.Resx.EmployeeRegistration);
            SetActiveMenuItems("ParentEmployees", "EmployeeRegistration");
            PageHeaderLabel.Text = Resources.Localization.Resx.EmployeeRegistration;
            ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        }

        private void InitData()
        {
            // With OnlyIsDataBool, the selection controls stay hidden, and the handler reads
            // EmployeeDetails.IdEmployeeList instead of the tree.
            if (Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }
        }
        #endregion 

        #region Events

        #region ButtonGenerateReport_Click
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // The query gets only the employee id list, with no date filter.
            ReportRegisterEmployeesList = Database.GetRegisterEmployeesReport(Logic.EmployeeDetails.Role.OnlyIsDataBool ? this.EmployeeDetails.IdEmployeeList : this.SelectionTree.GetSelectedEmployees());

            // Without rows, the viewer is hidden so no earlier report stays visible, and an info
            // alert is shown.
            if (ReportRegisterEmployeesList == null || ReportRegisterEmployeesList.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            EmplRegisterXtraReport report = new EmplRegisterXtraReport(Logic);

            // Only the rows and brand settings reach this report. There is no date or title
            // argument.
            report.AddData(ReportRegisterEmployeesList, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);

            ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
        }
        #endregion

        #endregion

    }
}
