/*
 * Builds a yearly vacation summary report for the selected employees, or for the user's own report
 * list when Role.OnlyIsDataBool is true. The first load fills the year combo. The button click
 * turns the selected index into a year, fetches the rows with
 * ReportsManager.Absence.GetVacationResumeReport and keeps them in session. The rows are then
 * loaded, with the year, username and title, into one of two XtraReport classes shown in the web
 * document viewer.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.ReportViewModel;

public partial class ReportVacationsResume : BasePageExtended
{
    /// <summary>
    /// Keeps the last fetched rows between requests under the fixed session key
    /// "ReportVacationsResumeList".
    /// </summary>
    public List<VacationResumeReportViewModel> ReportVacationsResumeList
    {
        get { return GetSessionValue<List<VacationResumeReportViewModel>>("ReportVacationsResumeList"); }
        set { SetSessionValue("ReportVacationsResumeList", value); }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsVacations))
            return;

        // Labels are refreshed on every request; the audit entry and control data are set only on
        // the first plain request.
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            //Auditoria
            AddViewPageAudit("ReportVacationsResume");

            InitData();
        }
    }

    private void loadLanguageResources()
    {
        //Cadeia de Navegação
        UpdateBreadcrumbText(Resx.AbsencesVacations, Resx.ReportVacationsResume);

        SetActiveMenuItems("ParentAbsencesVacations", "ReportVacationsResume");

        //Label -> Titulo da Pagina + Icon
        PageHeaderLabel.Text = Resx.ReportVacationsResume;

        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel6.Text = Resx.Year + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
    }

    /// <summary>
    /// Método responsável por inicializar a página, carregando os dados em todos os controlos.
    /// </summary>
    private void InitData()
    {
        // Users whose role has OnlyIsDataBool set get no tree, and the click handler falls back to
        // EmployeeDetails.EmployeeReportList.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;
            SelectionTree.DdNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
        // Index 10 maps to the current year under the arithmetic in Button1_Click.
        ASPxComboBoxYear.SelectedIndex = 10;
    }

    /// <summary>
    /// Método responsável por gerar o relatório 
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The year comes from the index, not the item text: index 10 gives the current year and
        // index 0 gives ten years earlier. This matches the item text only when Years lists
        // consecutive years with the current year at index 10.
        int year = (ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10));

        ReportVacationsResumeList = ReportsManager.Absence.GetVacationResumeReport(
                TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool ?
                    EmployeeDetails.EmployeeReportList :
                    SelectionTree.GetSelectedNodesReport(),
                year);

        // A null or empty list hides the viewer and shows an info alert, so no empty report is
        // built.
        if (ReportVacationsResumeList == null || ReportVacationsResumeList.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        // The two branches differ only in the report class, chosen by
        // ShowEmployeesDepartmentInAllReports; both receive the rows, the year, the current
        // username, the title and the brand configuration.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports)
        {
            EmployeesVacacionsResumeWithDepartmentXtraReport report =
            new EmployeesVacacionsResumeWithDepartmentXtraReport(TimeTrackLogic.Logic);

            report.AddData(ReportVacationsResumeList, year, TimeTrackLogic.Logic.EmployeeDetails.User.Username, Resx.ReportVacationsResume, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;

            CachedReportSourceWeb source = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(source);
        }
        else
        {
            EmployeesVacacionsResumeXtraReport report =
            new EmployeesVacacionsResumeXtraReport(TimeTrackLogic.Logic);

            report.AddData(ReportVacationsResumeList, year, TimeTrackLogic.Logic.EmployeeDetails.User.Username, Resx.ReportVacationsResume, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;

            CachedReportSourceWeb source = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(source);
        }
    }
}
