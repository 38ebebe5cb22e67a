/*
 * Lists employees together with their superior in a grid. Users limited to their own data don't
 * see the employee tree; for them the consult button queries EmployeeDetails.IdEmployeeList, while
 * other users query the employees picked in SelectionTree. The result is stored in
 * ReportEmployeesSuperiorList. On every later postback or callback, Page_Load rebinds the grid
 * from that stored list before any button handler runs.
 */
using time.track.logic;
using time.track.logic.Dtos;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using System;
using System.Web.UI;
using System.Collections.Generic;
using time.track.logic.Resources.Localization;
using Resx = time.track.logic.Resources.Localization.Resx;
using time.track.utils;
using ReportViewModel = time.track.utils.ReportViewModel;

public partial class ReportEmployeesSuperior : BasePageExtended
{
    #region Funcoes

    public List<ReportViewModel.EmployeesSuperiorReportViewModel> ReportEmployeesSuperiorList
    {
        get { return GetSessionValue<List<ReportViewModel.EmployeesSuperiorReportViewModel>>("ReportEmployeesSuperiorList"); }
        set { SetSessionValue("ReportEmployeesSuperiorList", value); }
    }

    #region Atributos FDR

    private void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess())
            return;

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("Leadership");

            // The tree and its label are hidden for these users because the consult handler
            // ignores the tree for them.
            if (Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.DdNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
            }
        }
        else
        {
            // Postbacks and callbacks rebind the stored list, since the grid's data source is set
            // only in code.
            BindGridView();
        }
    }
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Employees,
        Resx.Leadership);

        SetActiveMenuItems("ParentEmployees", "Leadership");

        ConfigureGridResources(ASPxGridView1);

        PageHeaderLabel.Text = Resx.Leadership;
        ASPxLabelDepartamento.Text = Resx.Employees + ":";
        ASPxButton2.Text = Resx.Consult;
        ASPxCheckBoxShowEmployeesWithoutSuperior.Text = Resx.EmployeesWithoutChef;
    }

    public void BindGridView()
    {
        ASPxGridView1.DataSource = ReportEmployeesSuperiorList;
        ASPxGridView1.DataBind();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // The second argument is the inverse of the check box, so a ticked box passes false and an
        // empty box passes true.
        ReportEmployeesSuperiorList = Database.GetEmployeesSuperiorReportViewModelList(Logic.EmployeeDetails.Role.OnlyIsDataBool ? EmployeeDetails.IdEmployeeList : SelectionTree.GetSelectedEmployees(), !ASPxCheckBoxShowEmployeesWithoutSuperior.Checked);

        // When nothing comes back, the alert shows and the grid is not rebound here; the stored
        // list has still been replaced by the empty or null result.
        if (ReportEmployeesSuperiorList == null || ReportEmployeesSuperiorList.Count == 0)
        {
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        BindGridView();
    }

    #endregion Metodos Aspx
    #endregion Funcoes
}
