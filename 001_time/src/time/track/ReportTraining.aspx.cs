/*
 * Builds an accumulated-training report for chosen employees for one calendar year and shows it in
 * a web document viewer. Page_Load checks access and localizes labels on every request. On the
 * first load only, it audits the view and sets the date picker to now. The click handler sends
 * only the picked year to the query, with employees taken from either the user's own list or the
 * tree. It stores the rows in session and opens a report that receives the picked date, the
 * company name, and brand settings.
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
    public partial class ReportTraining : BasePageExtended
    {
        /// <summary>
        /// Session-backed under a fixed key. Each access goes through GetSessionValue or
        /// SetSessionValue.
        /// </summary>
        public List<TrainingReportViewModel> ReportTrainingList
        {
            get { return GetSessionValue<List<TrainingReportViewModel>>("ReportTrainingList"); }
            set { SetSessionValue("ReportTrainingList", value); }
        }

        #region LoadData
        void Page_Load(object sender, EventArgs e)
        {
            // If access is refused, nothing else on the page is set up.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsMoviments)) return;
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("AccumulatedTraining");
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Employees, Resources.Localization.Resx.AccumulatedTraining);
            SetActiveMenuItems("ParentEmployees", "AccumulatedTraining");
            PageHeaderLabel.Text = Resources.Localization.Resx.AccumulatedTraining;
            ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
            ASPxLabel3.Text = Resources.Localization.Resx.Year + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        }

        private void InitData()
        {
            // OnlyIsDataBool hides the employee tree. The click handler then uses
            // EmployeeDetails.IdEmployeeList.
            if (Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            // Only the year of this date matters to the query, so the default means the current
            // year.
            ASPxDateEdit1.Date = DateTime.Now;
        }
        #endregion 

        #region Events

        #region ButtonGenerateReport_Click
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // The query is filtered by year only. For example, a picked date of 15 March 2023
            // selects all of 2023.
            ReportTrainingList = Database.GetTrainingAccumulatedByYear(Logic.EmployeeDetails.Role.OnlyIsDataBool ? this.EmployeeDetails.IdEmployeeList : this.SelectionTree.GetSelectedEmployees(), ASPxDateEdit1.Date.Year);

            // Empty or null results hide the viewer and show an info alert rather than an empty
            // report.
            if (ReportTrainingList == null || ReportTrainingList.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            XtraReportTraining report = new XtraReportTraining(Logic);

            // The report gets the full picked date, cut to midnight, although the query used only
            // its year.
            report.AddData(ReportTrainingList, ASPxDateEdit1.Date.Date, Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);

            ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
        }
        #endregion

        #endregion

    }
}
