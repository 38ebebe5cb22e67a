/*
 * Shows the history of changes to employee data in a grid. On the first request, Page_Load asks
 * ReportsManager for the list, stores it in ReportEmployeesDataChangedHistoricList and binds it.
 * Every later postback or callback rebinds the stored list, so grid requests reuse that copy
 * instead of querying again.
 */
using time.track.logic;
using time.track.logic.Dtos;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Web.UI;
using time.track.logic.Resources.Localization;
using Resx = time.track.logic.Resources.Localization.Resx;
using time.track.utils;
using ReportViewModel = time.track.utils.ReportViewModel;

public partial class ReportEmployeesDataChangedHistoric : BasePageExtended
{
    #region Funcoes

    public List<ReportViewModel.EmployeesDataChangedHistoricReportViewModel> ReportEmployeesDataChangedHistoricList
    {
        get { return GetSessionValue<List<ReportViewModel.EmployeesDataChangedHistoricReportViewModel>>("ReportEmployeesDataChangedHistoricList"); }
        set { SetSessionValue("ReportEmployeesDataChangedHistoricList", value); }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess())
            return;

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("ChangeHistory");
            GetTable();
        }
        else
        {
            // The grid's data source is assigned only in code, so it is set again here on every
            // postback and callback.
            BindGridView();
        }
    }

    public void BindGridView()
    {
        ASPxGridView1.DataSource = ReportEmployeesDataChangedHistoricList;
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Employees,
                            Resx.ChangeHistory);

        SetActiveMenuItems("ParentEmployees", "EmployeesDataChangedHistoric");

        ConfigureGridResources(ASPxGridView1);

        PageHeaderLabel.Text = Resx.ChangeHistory;

    }

    public void GetTable()
    {
        // The report call takes no filter, so the list holds every row that method returns.
        ReportEmployeesDataChangedHistoricList = ReportsManager.Employee.GetEmployeesDataChangedHistoricReport();

        // A null or empty result shows an alert and leaves the grid unbound, while the empty
        // result is still stored for later rebinding.
        if (ReportEmployeesDataChangedHistoricList == null || ReportEmployeesDataChangedHistoricList.Count == 0)
        {
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        BindGridView();
    }

    #endregion Funcoes
}
