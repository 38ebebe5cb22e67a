/*
 * Renders a vacations-by-group report for a chosen year and period, covering either the selected
 * employees or groups, or only the user's own report list. On the first load, InitData fills the
 * month, year and period combos. ASPxComboBoxPeriod_SelectedIndexChanged then switches between the
 * month combo and a quarter or semester option combo. On the button click, the selection becomes a
 * year, a period index and a period number for ReportsManager.Absence.GetVacationByGroupReport.
 * The result is kept in session and loaded into one of two XtraReport classes, which is shown in
 * the web document viewer.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.ReportViewModel;

public partial class ReportVacationsOverall : BasePageExtended
{
    /// <summary>
    /// Holds the last report result between requests through the base page's session helpers, under
    /// the fixed key "ReportVacationsOverallList".
    /// </summary>
    public VacationByGroupReportResult ReportVacationsOverallList
    {
        get { return GetSessionValue<VacationByGroupReportResult>("ReportVacationsOverallList"); }
        set { SetSessionValue("ReportVacationsOverallList", value); }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // Returns before any other work when ValidateUserAccess fails, so no labels, audit or data
        // setup run.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsVacationsOverall))
            return;

        // Labels are set on every request, including postbacks and callbacks, while the audit and
        // the control initialisation run only on the first plain request.
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("VacationByGroup");
            InitData();
        }
    }

    private void loadLanguageResources()
    {
        //Cadeia de Navegação
        UpdateBreadcrumbText(Resx.AbsencesVacations, Resx.VacationByGroup);

        //Editar Menu
        SetActiveMenuItems("ParentAbsencesVacations", "ReportVacationsOverall");

        //Label -> Titulo da Pagina + Icon
        PageHeaderLabel.Text = Resx.VacationByGroup;

        ASPxLabel6.Text = Resx.Employees + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
        ASPxLabel15.Text = Resx.Year + ":";
        ASPxLabel4.Text = Resx.Month + ":";
        ASPxLabel1.Text = Resx.Period + ":";
    }

    /// <summary>
    /// Método responsável por inicializar a página, carregando os dados em todos os controlos.
    /// </summary>
    private void InitData()
    {
        // When Role.OnlyIsDataBool is true, the tree and its label are hidden, and
        // ButtonGenerateReport_Click uses EmployeeDetails.EmployeeReportList instead of the tree
        // selection.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;
            SelectionTree.DdNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
        // Month is 1-based and the index is zero-based, so in March (Month 3) index 2 is selected.
        ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;

        if (TimeTrackLogic.Logic.Parameters.Years.Count != 0)
        {
            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            // Preselects the entry at index 10; the year used for the report is parsed from the
            // selected item's text, not from this index.
            ASPxComboBoxYear.SelectedIndex = 10;
        }

        //Preenche as opções Ano/Semestre/...

        ASPxComboBoxPeriod.Items.Add(" - " + Resx.Monthly);
        // The order of these items matters: their indices 0 to 3 (monthly, quarterly, semester,
        // annual) are what the change handler tests and what the click handler passes as
        // periodIndex.
        ASPxComboBoxPeriod.Items.Add(" - " + Resx.Quarterly);
        ASPxComboBoxPeriod.Items.Add(" - " + Resx.Semester);
        ASPxComboBoxPeriod.Items.Add(" - " + Resx.Annual);
        ASPxComboBoxPeriod.SelectedIndex = 0;

        ASPxComboBoxMonth.Enabled = true;
        // The option combo starts disabled and empty, and is filled only when the period selection
        // changes to quarterly or semester.
        ASPxLabelPeriodOption.Text = Resx.Quarterly + ":";
        ASPxComboBoxPeriodOption.Enabled = false;

        result = new System.Data.DataTable();

    }

    /// <summary>
    /// Método responsável por gerar o relatório 
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);
        int periodIndex = ASPxComboBoxPeriod.SelectedIndex;
        int pastPeriodNumber = 1;

        //verifica qual o período escolhido no controlo 
        if (periodIndex == 0) //Mês
        {
            // Monthly mode maps the zero-based month index to 1–12, e.g. December (index 11) gives
            // 12.
            pastPeriodNumber = ASPxComboBoxMonth.SelectedIndex + 1;
        }
        else
        {
            // Other periods pass the option combo's zero-based index, so quarter "3" gives 2 and
            // semester "1" gives 0; for annual, the disabled combo's current index is passed
            // unchanged.
            pastPeriodNumber = ASPxComboBoxPeriodOption.SelectedIndex;
        }

        // Employees come from the user's own report list when Role.OnlyIsDataBool is true,
        // otherwise from the nodes selected in SelectionTree.
        ReportVacationsOverallList = ReportsManager.Absence.GetVacationByGroupReport(
                TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool ?
                    EmployeeDetails.EmployeeReportList :
                    SelectionTree.GetSelectedNodesReport(),
                year,
                periodIndex,
                pastPeriodNumber);

        // A null or empty result hides the viewer, so an earlier report is not left on screen, and
        // shows an info alert instead of building an empty report.
        if (ReportVacationsOverallList == null || ReportVacationsOverallList.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        // Both branches feed the same data and brand configuration; they differ only in the report
        // class, which ShowEmployeesDepartmentInAllReports chooses.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports)
        {
            XtraReportVacationsOverallWithDepartment report =
                    new XtraReportVacationsOverallWithDepartment(TimeTrackLogic.Logic);

            report.AddData(ReportVacationsOverallList, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            CachedReportSourceWeb source = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(source);
        }
        else
        {
            XtraReportVacationsOverall report =
                    new XtraReportVacationsOverall(TimeTrackLogic.Logic);

            report.AddData(ReportVacationsOverallList, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;

            CachedReportSourceWeb source = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(source);
        }
    }

    /// <summary>
    /// Evento que invoca o preenchimento das opções do ano/semestre/etc em função do período escolhido
    /// </summary>
    protected void ASPxComboBoxPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
        //Mês
        if (this.ASPxComboBoxPeriod.SelectedIndex == 0)
        {
            // Monthly mode only swaps which combo is enabled; the option combo keeps its label and
            // items from the last selection.
            this.ASPxComboBoxMonth.Enabled = true;
            this.ASPxComboBoxPeriodOption.Enabled = false;
        }
        //Trimestre
        else if (this.ASPxComboBoxPeriod.SelectedIndex == 1)
        {
            this.ASPxComboBoxMonth.Enabled = false;
            this.ASPxLabelPeriodOption.Text = Resx.Quarterly + ":";
            this.ASPxComboBoxPeriodOption.Enabled = true;
            // Clearing before adding keeps the list from growing when the user switches between
            // quarterly and semester, and index 0 is selected so the click handler reads a valid
            // option.
            this.ASPxComboBoxPeriodOption.Items.Clear();
            this.ASPxComboBoxPeriodOption.Items.Add("1");
            this.ASPxComboBoxPeriodOption.Items.Add("2");
            this.ASPxComboBoxPeriodOption.Items.Add("3");
            this.ASPxComboBoxPeriodOption.Items.Add("4");
            this.ASPxComboBoxPeriodOption.SelectedIndex = 0;
        }
        //Semestre
        else if (this.ASPxComboBoxPeriod.SelectedIndex == 2)
        {
            this.ASPxComboBoxMonth.Enabled = false;
            this.ASPxLabelPeriodOption.Text = Resx.Semester + ":";
            this.ASPxComboBoxPeriodOption.Enabled = true;
            this.ASPxComboBoxPeriodOption.Items.Clear();
            this.ASPxComboBoxPeriodOption.Items.Add("1");
            this.ASPxComboBoxPeriodOption.Items.Add("2");
            this.ASPxComboBoxPeriodOption.SelectedIndex = 0;
        }
        //Ano
        else if (this.ASPxComboBoxPeriod.SelectedIndex == 3)
        {
            // Annual mode disables both secondary combos, so only the year and the period index
            // decide the report.
            this.ASPxComboBoxMonth.Enabled = false;
            this.ASPxComboBoxPeriodOption.Enabled = false;
        }
    }
}
