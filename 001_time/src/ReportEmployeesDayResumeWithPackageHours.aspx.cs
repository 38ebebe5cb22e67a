/*
 * Builds a daily summary report of expected, effective, extra and late hours with package-hour
 * data for the selected employees over a date range, and shows it in a web document viewer.
 * Page_Load checks access, and on the first request prefills the dates from the user's stored
 * filters and prepares empty tables through InitData. The Generate button first checks the date
 * order. GenerateData then fills the result and selectedEmployees tables from the reporting logic,
 * and GenerateReport picks one of two report layouts according to the movement-details checkbox
 * and opens it. The chosen dates are written back to the user's filters, so the next visit starts
 * with them.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Collections;
using System.Web.UI;
using time.track;
using time.track.logic;
using time.track.utils;

public class ReportEmployeesDayResumeWithPackageHours : BasePageExtended
{
    protected UpdatePanel UpdatePanel1;
    protected ASPxImage PageHeaderImage;
    protected ASPxLabel PageHeaderLabel;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected SelectionTree SelectionTree;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowMovementsDetails;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    private void Page_Load(object sender, EventArgs e)
    {
        // This is the same gate as the justification page. On cloud the module check is passed as
        // true; otherwise the licence's ModulePackageHours flag decides, and a null logic object
        // or licence counts as false.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalPackageHoursReport, 
            TimeTrackLogic?.IsCloud() ?? false ? true : TimeTrackLogic?.fLicence?.ModulePackageHours ?? false))
        {
            return;
        }

        loadLanguageResources();

        // Dates and empty tables are set only on the first request; postbacks keep whatever the
        // user entered in the date editors.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("ReportPackageHour");

            ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

            InitData();
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Time, 
            time.track.logic.Resources.Localization.Resx.DailySummaryOfPackageHours);
        SetActiveMenuItems("ParentTime", "DailySummaryOfPackageHours");

        PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.DailySummaryOfPackageHours;
        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxCheckBoxShowMovementsDetails.Text = time.track.logic.Resources.Localization.Resx.ShowMovementDetails;
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.GenerateReport;
    }

    private void InitData()
    {
        // Users limited to their own data get the tree and its label hidden and disabled, because
        // GenerateData then reports only on their own employee id.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            this.SelectionTree.TreeDeps.Enabled = false;
            this.SelectionTree.TreeDeps.Visible = false;
            this.SelectionTree.DdNodes.Visible = false;
            this.ASPxLabel1.Visible = false;
        }

        // Empty table with the day-row layout: employee identity and department, date, week-day
        // name and week number, up to five entry/exit pairs as text, hour totals as formatted
        // strings, and the same totals again as Single values.
        result = new DataTable();
        result.Columns.Add("idEmployee", System.Type.GetType("System.String"));
        result.Columns.Add("number", System.Type.GetType("System.Int32"));
        result.Columns.Add("name", System.Type.GetType("System.String"));
        result.Columns.Add("depName", System.Type.GetType("System.String"));
        result.Columns.Add("date", System.Type.GetType("System.String"));
        result.Columns.Add("weekDayName", System.Type.GetType("System.String"));
        result.Columns.Add("weekCalc", System.Type.GetType("System.Int32"));
        result.Columns.Add("movEntry1", System.Type.GetType("System.String"));
        result.Columns.Add("movExit1", System.Type.GetType("System.String"));
        result.Columns.Add("movEntry2", System.Type.GetType("System.String"));
        result.Columns.Add("movExit2", System.Type.GetType("System.String"));
        result.Columns.Add("movEntry3", System.Type.GetType("System.String"));
        result.Columns.Add("movExit3", System.Type.GetType("System.String"));
        result.Columns.Add("movEntry4", System.Type.GetType("System.String"));
        result.Columns.Add("movExit4", System.Type.GetType("System.String"));
        result.Columns.Add("movEntry5", System.Type.GetType("System.String"));
        result.Columns.Add("movExit5", System.Type.GetType("System.String"));
        result.Columns.Add("expectedHours", System.Type.GetType("System.String"));
        result.Columns.Add("efectiveHours", System.Type.GetType("System.String"));
        result.Columns.Add("extraHours", System.Type.GetType("System.String"));
        result.Columns.Add("late", System.Type.GetType("System.String"));
        result.Columns.Add("extraInfo", System.Type.GetType("System.String"));
        result.Columns.Add("absenceInfo", System.Type.GetType("System.String"));
        result.Columns.Add("hasErrors", System.Type.GetType("System.String"));
        result.Columns.Add("HoursExpectedWork", System.Type.GetType("System.Single"));
        result.Columns.Add("HoursEfectiveWork", System.Type.GetType("System.Single"));
        result.Columns.Add("HoursLateTime", System.Type.GetType("System.Single"));
        result.Columns.Add("HoursExtra", System.Type.GetType("System.Single"));

        // Employee header table; here number is held as text, unlike the Int32 number column of
        // the day rows.
        selectedEmployees = new DataTable();
        selectedEmployees.Columns.Add("idEmployee", System.Type.GetType("System.String"));
        selectedEmployees.Columns.Add("number", System.Type.GetType("System.String"));
        selectedEmployees.Columns.Add("name", System.Type.GetType("System.String"));
        selectedEmployees.Columns.Add("depName", System.Type.GetType("System.String"));
    }

    private void GenerateData()
    {
        try
        {
            // The dates are saved before querying, so they carry into the next first load of this
            // page even if the query later fails or returns nothing.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

            // Both tables are reset to empty first. After an early return for an empty selection,
            // or after an exception, they have no rows, and GenerateReport then reports that there
            // is no data instead of showing the previous result.
            result = new DataTable();
            result.Columns.Add("idEmployee", System.Type.GetType("System.String"));
            result.Columns.Add("number", System.Type.GetType("System.Int32"));
            result.Columns.Add("name", System.Type.GetType("System.String"));
            result.Columns.Add("depName", System.Type.GetType("System.String"));
            result.Columns.Add("date", System.Type.GetType("System.String"));
            result.Columns.Add("weekDayName", System.Type.GetType("System.String"));
            result.Columns.Add("weekCalc", System.Type.GetType("System.Int32"));
            result.Columns.Add("movEntry1", System.Type.GetType("System.String"));
            result.Columns.Add("movExit1", System.Type.GetType("System.String"));
            result.Columns.Add("movEntry2", System.Type.GetType("System.String"));
            result.Columns.Add("movExit2", System.Type.GetType("System.String"));
            result.Columns.Add("movEntry3", System.Type.GetType("System.String"));
            result.Columns.Add("movExit3", System.Type.GetType("System.String"));
            result.Columns.Add("movEntry4", System.Type.GetType("System.String"));
            result.Columns.Add("movExit4", System.Type.GetType("System.String"));
            result.Columns.Add("movEntry5", System.Type.GetType("System.String"));
            result.Columns.Add("movExit5", System.Type.GetType("System.String"));
            result.Columns.Add("expectedHours", System.Type.GetType("System.String"));
            result.Columns.Add("efectiveHours", System.Type.GetType("System.String"));
            result.Columns.Add("extraHours", System.Type.GetType("System.String"));
            result.Columns.Add("late", System.Type.GetType("System.String"));
            result.Columns.Add("extraInfo", System.Type.GetType("System.String"));
            result.Columns.Add("absenceInfo", System.Type.GetType("System.String"));
            result.Columns.Add("hasErrors", System.Type.GetType("System.String"));
            result.Columns.Add("HoursExpectedWork", System.Type.GetType("System.Single"));
            result.Columns.Add("HoursEfectiveWork", System.Type.GetType("System.Single"));
            result.Columns.Add("HoursLateTime", System.Type.GetType("System.Single"));
            result.Columns.Add("HoursExtra", System.Type.GetType("System.Single"));

            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployee", System.Type.GetType("System.String"));
            selectedEmployees.Columns.Add("number", System.Type.GetType("System.String"));
            selectedEmployees.Columns.Add("name", System.Type.GetType("System.String"));
            selectedEmployees.Columns.Add("depName", System.Type.GetType("System.String"));

            // Employee ids are collected as strings for ConsultData.
            ArrayList empsSeleccionados = new ArrayList();

            // Limited users always get their own id, whatever the tree holds; all other users must
            // pick at least one employee.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                empsSeleccionados.Add(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
            }
            else
            {
                // This local variable shadows the selectedEmployees field inside the else block
                // only; the field is assigned further down from the query output.
                var selectedEmployees = this.SelectionTree.GetSelectedEmployees();

                if (selectedEmployees.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }

                foreach (var selectedEmp in selectedEmployees)
                {
                    empsSeleccionados.Add(selectedEmp.ToString());
                }
            }

            DataTable ocurrencias = new DataTable();
            DataTable employeesSelected = new DataTable();
            DataTable employeesPeriodPlannedMovs = new DataTable();
            DataTable employeesPeriodMovs = new DataTable();
            DataTable employeesPeriodEfectiveDayJustificationsExpedient = new DataTable();
            DataTable employeesPeriodAbsenceJustificationsExpedient = new DataTable();
            DataTable employeesPeriodAbsenceJustificationsExpedientDetails = new DataTable();
            DataTable employeesPeriodMovsBreaks = new DataTable();
            DataTable employeesPeriodMovsMealAllowances = new DataTable();
            DataTable activityEmployee = new DataTable();
            DataTable activityEmployeeSpan = new DataTable();

            // The end is stretched to the last second of the chosen day: Date drops any time part,
            // AddDays(1) moves to the next midnight and AddSeconds(-1) steps back to 23:59:59, so
            // the whole end day is included. The checkbox is passed as the movement-details flag.
            // ConsultData fills every ref table, but only ocurrencias and employeesSelected are
            // kept.
            Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, empsSeleccionados, ASPxDateEdit1.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1),
                TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, ASPxCheckBoxShowMovementsDetails.Checked, false,
                ref ocurrencias, ref employeesPeriodPlannedMovs, ref employeesPeriodMovs, ref employeesPeriodEfectiveDayJustificationsExpedient,
                ref employeesPeriodAbsenceJustificationsExpedient, ref employeesSelected, ref employeesPeriodAbsenceJustificationsExpedientDetails,
                ref employeesPeriodMovsBreaks, ref employeesPeriodMovsMealAllowances, ref activityEmployee, ref activityEmployeeSpan,
                false, false, false, false, false, false, false, false);

            // The tables built above are replaced by the ones the query returned, so that schema
            // only matters when the query is not reached.
            result = ocurrencias;
            selectedEmployees = employeesSelected;

            // In demo mode the rows may not follow the filters; the user is warned, but the data
            // is still reported.
            if(TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info");
            }
        }
        catch (Exception ex)
        {
            // Failures are only logged, with no alert here, and GenerateReport still runs on
            // whatever the tables hold.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    private void GenerateReport()
    {
        // A null or empty result hides the viewer, so an earlier report is not left on screen next
        // to the alert.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        // The detailed layout is chosen with the same checkbox value that asked ConsultData for
        // movement details. Both layouts receive identical inputs, and each is wrapped in a
        // CachedReportSourceWeb before the viewer opens it.
        if (ASPxCheckBoxShowMovementsDetails.Checked)
        {
            EmplDayResumeMovsWithPackageHoursAndMovsDetailsXtraReport report =
                    new EmplDayResumeMovsWithPackageHoursAndMovsDetailsXtraReport(TimeTrackLogic.Logic);
            report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
                TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            DevExpress.XtraReports.Web.CachedReportSourceWeb src = new DevExpress.XtraReports.Web.CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(src);
        }
        else
        {
            EmplDayResumeMovsWithPackageHoursXtraReport report =
                    new EmplDayResumeMovsWithPackageHoursXtraReport(TimeTrackLogic.Logic);
            report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
                TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            DevExpress.XtraReports.Web.CachedReportSourceWeb src = new DevExpress.XtraReports.Web.CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(src);
        }
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Equal dates are allowed and give a one-day report. Only a start after the end is
        // refused, before any data is queried or the stored filters change.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
            return;
        }

        GenerateData();
        GenerateReport();
    }
}
