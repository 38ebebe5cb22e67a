/*
 * Builds a monthly salary report for a set of employees and shows it in a web document viewer.
 * Page_Load checks access, then sets the localized texts on every request, and only on the first
 * load records the page audit and prepares the controls. The button handler chooses the employee
 * ids by role, loads the report rows for the chosen date, and keeps them in session. It then
 * either shows an info alert or opens the rendered report.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using time.track.utils.ReportViewModel;
using Resources = time.track.logic.Resources;

public partial class ReportEmployeeSalary : BasePageExtended {
    /// <summary>
    /// Backed by session state under a fixed key, so the last generated rows outlive the request;
    /// each generate click overwrites them.
    /// </summary>
    public List<EmployeeSalaryReportViewModel> ReportEmployeeSalaryList {
        get => GetSessionValue<List<EmployeeSalaryReportViewModel>>("ReportEmployeeSalaryList");
        set => SetSessionValue("ReportEmployeeSalaryList", value);
    }

    private void Page_Load(object sender, EventArgs e) {
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsMoviments))
            return;

        // Runs before the postback check so the labels are set again on every request, including
        // callbacks.
        loadLanguageResources();

        if (IsCallback || IsPostBack)
            return;

        AddViewPageAudit("AccumulatedSalaryPerMonth");

        InitData();
    }

    private void loadLanguageResources() {
        UpdateBreadcrumbText(
            Resources.Localization.Resx.Employees,
            Resources.Localization.Resx.AccumulatedSalaryPerMonth
        );
        SetActiveMenuItems("ParentEmployees", "AccumulatedSalaryPerMonth");
        PageHeaderLabel.Text = Resources.Localization.Resx.AccumulatedSalaryPerMonth;
        ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = Resources.Localization.Resx.Month + ":";
        ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
    }

    private void InitData() {
        // Users with this role flag cannot choose employees, so the tree and its label are hidden;
        // the click handler uses their own id list instead.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool) {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;

            SelectionTree.DdNodes.Visible = false;

            ASPxLabel1.Visible = false;
        }

        ASPxDateEdit1.Date = DateTime.Now;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e) {
        // Storing the date in the shared filter state means the changes page picks it up as its
        // default start date on its next first load.
        TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;

        var employeeIds = TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool
            ? EmployeeDetails.IdEmployeeList
            : SelectionTree.GetSelectedEmployees();

        // The full date, with its time part, is passed to the query, while the report below
        // receives only the date part.
        ReportEmployeeSalaryList = Database.GetEmployeeSalaryReportViewModelList(employeeIds, ASPxDateEdit1.Date);

        // Hiding the viewer keeps an earlier report from staying on screen when this run returns
        // nothing.
        if (ReportEmployeeSalaryList == null || ReportEmployeeSalaryList.Count == 0) {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }


        time.track.XtraReportSalary report = new time.track.XtraReportSalary(TimeTrackLogic.Logic);
        report.AddData(ReportEmployeeSalaryList, ASPxDateEdit1.Date.Date, "", TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        DevExpress.XtraReports.Web.CachedReportSourceWeb source = new DevExpress.XtraReports.Web.CachedReportSourceWeb(report);
        ASPxWebDocumentViewer1.OpenReport(source);
    }
}
