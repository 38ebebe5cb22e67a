/*
 * Builds a custom employee export report from the chosen employees and shows it in a grid. The
 * result list is kept in session under a fixed key, so every postback or callback rebinds the grid
 * from it before any click handler runs. For roles with OnlyIsDataBool set, the first load hides
 * the employee tree, and the consult button then uses the user's own employee list instead of the
 * tree selection.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;


using DevExpress.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.Web;

using time.track.utils.ReportViewModel;
using static time.track.utils.Shared;
using System.Security.Cryptography;

public partial class ReportEmployeesCustomExport : BasePageExtended
{
    /// <summary>
    /// Session-backed result list. It is null until a consult runs and is then kept across requests
    /// so the grid can rebind.
    /// </summary>
    public List<EmployeesCustomExportReportViewModel> ReportEmployeesCustomExportList
    {
        get
        {
            return GetSessionValue<List<EmployeesCustomExportReportViewModel>>("ReportEmployeesCustomExportList");
        }
        set
        {
            SetSessionValue("ReportEmployeesCustomExportList", value);
        }
    }

    #region Page_Load
    private void Page_Load(object sender, System.EventArgs e)
    {
        if (!ValidateUserAccess()) return;

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("CustomExport");
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.DdNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
            }
        }
        else
        {
            // Rebinds from session on postbacks and callbacks, so grid operations see the stored
            // rows.
            BindGridView();

        }
    }

    public void BindGridView()
    {
        ASPxGridView1.DataSource = ReportEmployeesCustomExportList;
        ASPxGridView1.DataBind();
    }
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Employees, time.track.logic.Resources.Localization.Resx.CustomExport);
        SetActiveMenuItems("ParentEmployees", "CustomExport");

        ConfigureGridResources(ASPxGridView1);

        this.PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.CustomExport;

        this.ASPxLabelDepartamento.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        this.ASPxButton2.Text = time.track.logic.Resources.Localization.Resx.Consult;
    }

    #endregion

    #region Buttons

    protected void ASPxButtonConsult_Click(object sender, System.EventArgs e)
    {
        ReportEmployeesCustomExportList = ReportsManager.Employee.GetEmployeesCustomExportReport(TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool ? this.EmployeeDetails.IdEmployeeList : this.SelectionTree.GetSelectedEmployees());

        // On an empty or null result it returns before binding again, so the grid keeps what
        // Page_Load bound from the stored list earlier in this request.
        if (ReportEmployeesCustomExportList == null || ReportEmployeesCustomExportList.Count == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        BindGridView();

    }

    #endregion
}
