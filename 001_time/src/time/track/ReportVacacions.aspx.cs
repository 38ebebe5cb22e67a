/*
 * Serves a vacation report page. On first load it fills a year picker and hides the employee
 * selection tree for users whose role has OnlyIsDataBool set. The report button fetches vacation
 * rows for the chosen employees and year from ReportsManager.Absence.GetVacationReport and keeps
 * them in session. It then hands them to one of three report classes, chosen by a checkbox and a
 * parameter, and opens that report in the web document viewer. Access is checked on every request
 * before anything else runs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data.SqlClient;
using time.track.logic.Resources.Localization;
using log4net;
using time.track.utils;
using static time.track.utils.Shared;
using time.track.utils.ViewModels;
using time.track.logic;

namespace time.track
{
    public partial class ReportVacacions : BasePageExtended
    {
        /// <summary>
        /// Holds the result of the last report query in session under the key
        /// "ReportVacacionsList", so it outlives the page instance. Button1_Click overwrites it on
        /// each run, including with null or an empty list.
        /// </summary>
        public List<time.track.utils.ReportViewModel.VacationReportViewModel> ReportVacacionsList
        {
            get => GetSessionValue<List<time.track.utils.ReportViewModel.VacationReportViewModel>>("ReportVacacionsList");
            set => SetSessionValue("ReportVacacionsList", value);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Users without the vacations-report function stop here, so captions and data are
            // never set up for them.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsVacations)) return;
            loadLanguageResources();
            // The audit entry and control setup run once per visit, not on postbacks or callbacks,
            // so the year picker keeps the user's choice.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("ReportVacation");
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.AbsencesVacations, Resx.ReportVacation);
            SetActiveMenuItems("ParentAbsencesVacations", "ReportVacation");
            //Carregar recursos LANGUAGE
            PageHeaderLabel.Text = Resx.ReportVacation;
            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabel6.Text = Resx.Year + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
            ASPxCheckBoxShowPeriodTotal.Text = Resx.PresentTotalPeriods;
            ASPxCheckBoxShowPeriodTotal.ToolTip = Resx.WithThisActiveOptionTheDaysArePresentedAsFollowsRatherThan;
            ASPxCheckBoxGroupConsecutivePeriods.Text = Resx.GroupConsecutivePeriods;
            ASPxCheckBoxGroupConsecutivePeriods.ToolTip = Resx.WithThisActiveOptionConsecutivePeriodsInWhichTheyHaveClearancesInTheMiddleAreGroupedInASinglePeriod;
        }

        private void InitData()
        {
            // Users with OnlyIsDataBool set cannot pick employees, and Button1_Click then reports
            // on EmployeeDetails.EmployeeReportList instead of the tree.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                this.SelectionTree.TreeDeps.Enabled = false;
                this.SelectionTree.TreeDeps.Visible = false;
                this.SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }
            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            // Index 10 is the default and maps to the current year in Button1_Click.
            ASPxComboBoxYear.SelectedIndex = 10;
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The year comes from the picker's position, not its text. In year Y, index 10 gives Y
            // and index 7 gives Y - 3. This holds only while Parameters.Years lists consecutive
            // years starting ten before the current one.
            var year = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10);
            // Both checkboxes are passed through as they are: one for period totals, one for
            // merging consecutive periods.
            ReportVacacionsList = ReportsManager.Absence.GetVacationReport(
                TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool ?
                this.EmployeeDetails.EmployeeReportList :
                this.SelectionTree.GetSelectedNodesReport(),
                year,
                ASPxCheckBoxShowPeriodTotal.Checked,
                ASPxCheckBoxGroupConsecutivePeriods.Checked);

            // Null and empty are treated alike, and the viewer is hidden so an earlier report is
            // not left on screen.
            if (ReportVacacionsList == null || ReportVacacionsList.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
            }
            else if (ASPxCheckBoxGroupByDepartment.Checked)
            {
                // Grouping by department takes precedence over the
                // ShowEmployeesDepartmentInAllReports parameter. Each branch fills its report with
                // the same rows, year, user name, title and brand, then wraps it in a
                // CachedReportSourceWeb for the viewer.
                EmployeesVacacionsDepartmentXtraReport vr = new EmployeesVacacionsDepartmentXtraReport(TimeTrackLogic.Logic);
                vr.AddData(ReportVacacionsList, year, TimeTrackLogic.Logic.EmployeeDetails.User.Username, Resx.Vacations, TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                DevExpress.XtraReports.Web.CachedReportSourceWeb s = new DevExpress.XtraReports.Web.CachedReportSourceWeb(
                    vr);
                ASPxWebDocumentViewer1.OpenReport(s);
            }
            else if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports)
            {
                // Without grouping, the parameter decides whether the with-department variant is
                // used.
                EmployeesVacacionsWithDepartmentXtraReport vr = new EmployeesVacacionsWithDepartmentXtraReport(TimeTrackLogic.Logic);
                vr.AddData(ReportVacacionsList, year, TimeTrackLogic.Logic.EmployeeDetails.User.Username, Resx.Vacations, TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                DevExpress.XtraReports.Web.CachedReportSourceWeb s = new DevExpress.XtraReports.Web.CachedReportSourceWeb(
                    vr);
                ASPxWebDocumentViewer1.OpenReport(s);
            }
            else
            {
                // Used when neither the grouping checkbox nor the parameter is on.
                EmployeesVacacionsXtraReport vr = new EmployeesVacacionsXtraReport(TimeTrackLogic.Logic);
                vr.AddData(ReportVacacionsList, year, TimeTrackLogic.Logic.EmployeeDetails.User.Username, Resx.Vacations, TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                DevExpress.XtraReports.Web.CachedReportSourceWeb s = new DevExpress.XtraReports.Web.CachedReportSourceWeb(vr);
                ASPxWebDocumentViewer1.OpenReport(s);
            }
        }
    }
}
