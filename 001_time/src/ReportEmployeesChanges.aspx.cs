/*
 * Shows a report of changes for chosen employees over a date range. On first load the two date
 * editors are seeded from the shared filter dates. A click rejects a start date later than the end
 * date, then calls GenerateData and GenerateReport in that order. GenerateData fills the report
 * table and GenerateReport reads it, so the order must not change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using time.track.logic;
using time.track.utils;
using static time.track.utils.Shared;
using Resources = time.track.logic.Resources;

public partial class ReportEmployeesChanges : BasePageExtended {
    private void Page_Load(object sender, EventArgs e) {
        if (!ValidateUserAccess())
            return;

        loadLanguageResources();

        if (IsCallback || IsPostBack)
            return;

        AddViewPageAudit("Changes");

        // These filter dates are written by GenerateData and by the salary page, so the last range
        // a user chose comes back here.
        ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
        ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

        InitData();
    }

    private void loadLanguageResources() {
        UpdateBreadcrumbText(
            Resources.Localization.Resx.Schedules,
            Resources.Localization.Resx.Changes
        );
        SetActiveMenuItems("ParentSchedules", "Changes");
        PageHeaderLabel.Text = Resources.Localization.Resx.Changes;
        ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = Resources.Localization.Resx.SeeReport;
    }

    private void InitData() {
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool) {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;

            SelectionTree.DdNodes.Visible = false;

            ASPxLabel1.Visible = false;
        }

        // Starts with an empty table, so GenerateReport sees zero rows until a query fills it.
        dtEmployeesChangesReport = new DataTable();
    }

    private void GenerateData() {
        try {
            // The dates are saved before the employee check, so they are kept even when no
            // employee is selected.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

            string filter = "";

            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool) {
                // A restricted user's filter is a single quoted id, for example 'id1'.
                filter = string.Format("'{0}'", TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
            } else {
                List<Guid> employeeIds = this.SelectionTree.GetSelectedEmployees();

                // Returns without touching the table; the click handler still calls
                // GenerateReport, which works with whatever the table already holds.
                if (employeeIds.Count == 0) {
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }

                // Builds a quoted, comma-separated list: with ids a and b it gives 'a' first and
                // then 'a', 'b'.
                foreach (Guid idEmployee in employeeIds)
                    filter += (filter == "" ? string.Format("'{0}'", idEmployee.ToString()) : string.Format(", '{0}'", idEmployee.ToString()));
            }

            // The start is cut to midnight, and the end date is passed through
            // SharedUtils.GetEndDay.
            if (!string.IsNullOrEmpty(filter))
                dtEmployeesChangesReport = TimeTrackLogic.Logic.DbMethods.GetAllChanges(filter, ASPxDateEdit1.Date.Date, SharedUtils.GetEndDay(ASPxDateEdit2.Date));
        } catch (Exception ex) {
            // Any exception is logged and swallowed, leaving the table as it was for
            // GenerateReport to check.
            Log.Error("", ex);
        }
    }

    private void GenerateReport() {
        // No table or zero rows hides the viewer and shows an info alert instead of an empty
        // report.
        if (dtEmployeesChangesReport == null || dtEmployeesChangesReport.Rows.Count == 0) {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        time.track.EmployeesChangesXtraReport employeesChangesReport = new time.track.EmployeesChangesXtraReport(TimeTrackLogic.Logic);
        // The range text joins the two formatted dates with " - ", for example "start - end".
        employeesChangesReport.addReportData(dtEmployeesChangesReport, Utils.DateTimeToStringToShowToUser(ASPxDateEdit1.Date) + " - " + Utils.DateTimeToStringToShowToUser(ASPxDateEdit2.Date), Resources.Localization.Resx.Scales, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        DevExpress.XtraReports.Web.CachedReportSourceWeb source = new DevExpress.XtraReports.Web.CachedReportSourceWeb(employeesChangesReport);
        ASPxWebDocumentViewer1.OpenReport(source);
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e) {
        // Equal dates pass; only a start later than the end is rejected, before any filter state
        // is stored.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date) {
            ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
            return;
        }

        GenerateData();
        GenerateReport();
    }
}
