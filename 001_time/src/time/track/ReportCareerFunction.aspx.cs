/*
 * Builds a career-function report for a chosen set of employees as of a picked date and shows it
 * in a web document viewer. Page_Load checks access first, localizes the labels on every request,
 * and only on the first load (not a postback or callback) records the page audit and fills in the
 * form defaults. The generate button picks the employees, runs the report query, keeps the rows in
 * session, and passes them to a report object. That object is wrapped in a cached source and
 * opened in the viewer.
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
    public partial class ReportCareerFunction : BasePageExtended
    {
        /// <summary>
        /// Backed by session state under one key, so the rows survive postbacks. Every read calls
        /// GetSessionValue again.
        /// </summary>
        public List<CareerFunctionReportViewModel> ReportCareerFunctionList
        {
            get { return GetSessionValue<List<CareerFunctionReportViewModel>>("ReportCareerFunctionList"); }
            set { SetSessionValue("ReportCareerFunctionList", value); }
        }

        #region LoadData
        void Page_Load(object sender, EventArgs e)
        {
            // A failed access check returns before any label or control is touched.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsMoviments)) return;
            loadLanguageResources();
            // Defaults are set only on the first load, so a postback from the button keeps the
            // date the user picked.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("ProfessionalCategory");
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Employees, Resources.Localization.Resx.ProfessionalCategory);
            SetActiveMenuItems("ParentEmployees", "ProfessionalCategory");
            PageHeaderLabel.Text = Resources.Localization.Resx.ProfessionalCategory;
            ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
            ASPxLabel3.Text = Resources.Localization.Resx.Date + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        }

        private void InitData()
        {
            // With OnlyIsDataBool set, the tree and its label are hidden. The click handler then
            // takes employees from EmployeeDetails instead of the tree.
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
            // This query takes report nodes (EmployeeReportList or GetSelectedNodesReport), not
            // employee ids.
            ReportCareerFunctionList = ReportsManager.Employee.GetCareerFunctionReport(Logic.EmployeeDetails.Role.OnlyIsDataBool ? this.EmployeeDetails.EmployeeReportList :  this.SelectionTree.GetSelectedNodesReport(), ASPxDateEdit1.Date);

            // The viewer is hidden on null or empty results, so an earlier report does not stay on
            // screen next to the info alert.
            if (ReportCareerFunctionList == null || ReportCareerFunctionList.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            XtraReportCareerFunction report = new XtraReportCareerFunction(Logic);

            // The report gets the date with its time part cut to midnight, plus an empty string.
            report.AddData(ReportCareerFunctionList, ASPxDateEdit1.Date.Date, "", TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);

            ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
        }
        #endregion

        #endregion

    }
}
