/*
 * Builds an employee detail report and shows it in a web document viewer. Access is checked
 * against the employee-details function. The localized texts are set on every request, while the
 * audit and the role-based hiding of the selection controls happen only on the first load. A click
 * loads the rows for the role-chosen employee ids, keeps them in session, and renders them with
 * the current user's name.
 */
using System;
using System.Collections.Generic;
using time.track.logic;
using time.track.utils;
using time.track.utils.ReportViewModel;
using Resources = time.track.logic.Resources;

public partial class ReportEmployeesDetail : BasePageExtended {
    /// <summary>
    /// Stored in session under a fixed key and replaced on each generate click.
    /// </summary>
    public List<EmployeesDetailReportViewModel> ReportEmployeesDetailList {
        get => GetSessionValue<List<EmployeesDetailReportViewModel>>("ReportEmployeesDetailList");
        set => SetSessionValue("ReportEmployeesDetailList", value);
    }

    private void Page_Load(object sender, EventArgs e) {
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsEmployeesDetails))
            return;

        loadLanguageResources();

        // Callbacks and postbacks stop here, so the audit entry and InitData run only on the first
        // load.
        if (IsCallback || IsPostBack)
            return;

        AddViewPageAudit("ReportDetailsEmployee");

        InitData();
    }

    private void loadLanguageResources() {
        UpdateBreadcrumbText(
            Resources.Localization.Resx.Employees,
            Resources.Localization.Resx.ReportDetailsEmployee
        );
        SetActiveMenuItems("ParentEmployees", "ReportDetailsEmployee");
        PageHeaderLabel.Text = Resources.Localization.Resx.ReportDetailsEmployee;
        ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
    }

    private void InitData() {
        // For restricted users the employee choice is hidden, and the click handler falls back to
        // their own id list.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool) {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;
            SelectionTree.DdNodes.Visible = false;

            ASPxLabel1.Visible = false;
        }
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e) {
        // No empty-selection check is made here; an empty result is caught by the count test
        // below.
        ReportEmployeesDetailList =
            ReportsManager.Employee.GetEmployeesDetailReport(TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool
                ? EmployeeDetails.IdEmployeeList
                : SelectionTree.GetSelectedEmployees());

        // Hiding the viewer keeps an earlier report from staying visible when no rows come back.
        if (ReportEmployeesDetailList == null || ReportEmployeesDetailList.Count == 0) {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        var employesDetailsReport = new time.track.Report_EmployeesDetail(TimeTrackLogic.Logic);
        // The current user's username is passed along with the rows.
        employesDetailsReport.AddData(ReportEmployeesDetailList, TimeTrackLogic.Logic.EmployeeDetails.User.Username);

        ASPxWebDocumentViewer1.Visible = true;
        DevExpress.XtraReports.Web.CachedReportSourceWeb source = new DevExpress.XtraReports.Web.CachedReportSourceWeb(employesDetailsReport);
        ASPxWebDocumentViewer1.OpenReport(source);
    }
}
