/*
 * Builds a day-by-day report of absences and exceptions for the chosen employees and date range.
 * Page_Load checks access and applies labels on every request. On first load only, it also fills
 * the date editors from the filter dates in EmployeeDetails and calls InitData. InitData defines
 * the shape of an empty day-row table and of an employee table. The button handler checks the date
 * order, then runs GenerateData, which stores the dates and replaces both tables with the
 * ConsultData day table and employee table. GenerateReport passes both tables and the page title
 * to EmplDayResumeMovsXtraReport.
 */
using DevExpress.XtraReports.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using time.track.logic;
using DevExpress.XtraReports.UI;

public partial class EmployeeDayResumeFaults : BasePageExtended
{
    private void Page_Load(object sender, EventArgs e)
    {
        // When access is refused, the method stops here and the page gets no labels, audit entry
        // or default dates.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsAbsencesExceptions))
        {
            return;
        }

        // Runs on every request because it sits outside the first-load check below.
        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {

            AddViewPageAudit("ReportFaultsAndExceptions");
            // These are the same EmployeeDetails filter dates that GenerateData writes back. Dates
            // picked on an earlier run are therefore shown again here.
            ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

            InitData();
        }
    }
    #region Language
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Reports, time.track.logic.Resources.Localization.Resx.ReportFaultsAndExceptions);
        SetActiveMenuItems("ParentReports", "ReportFaultsAndExceptions");
        this.PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.ReportFaultsAndExceptions;

        this.ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        this.ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        this.ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        this.ASPxCheckBoxShowJustification.Text = time.track.logic.Resources.Localization.Resx.JustifyAbsences;
        this.ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
    }

    #endregion
    #region Init Data
    private void InitData()
    {

        // With the OnlyIsDataBool flag set, the selection tree is hidden. GenerateData uses only
        // the user's own employee id in that case.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
           
            this.SelectionTree.TreeDeps.Enabled = false;
            this.SelectionTree.TreeDeps.Visible = false;
            this.SelectionTree.DdNodes.Visible = false;
            this.ASPxLabel1.Visible = false;
        }

        // Each row is one employee-day: identity and department, the date with its weekday and
        // week number, and up to five entry/exit pairs. The hours and lateness are held as text,
        // and the row also carries extra, absence and error information.
        result = new DataTable();
        result.Columns.Add("idEmployee", typeof(string));
        result.Columns.Add("number", typeof(int));
        result.Columns.Add("name", typeof(string));
        result.Columns.Add("depName", typeof(string));
        result.Columns.Add("date", typeof(string));
        result.Columns.Add("weekDayName", typeof(string));
        result.Columns.Add("weekCalc", typeof(int));
        result.Columns.Add("movEntry1", typeof(string));
        result.Columns.Add("movExit1", typeof(string));
        result.Columns.Add("movEntry2", typeof(string));
        result.Columns.Add("movExit2", typeof(string));
        result.Columns.Add("movEntry3", typeof(string));
        result.Columns.Add("movExit3", typeof(string));
        result.Columns.Add("movEntry4", typeof(string));
        result.Columns.Add("movExit4", typeof(string));
        result.Columns.Add("movEntry5", typeof(string));
        result.Columns.Add("movExit5", typeof(string));
        result.Columns.Add("expectedHours", typeof(string));
        result.Columns.Add("efectiveHours", typeof(string));
        result.Columns.Add("extraHours", typeof(string));
        result.Columns.Add("late", typeof(string));
        result.Columns.Add("extraInfo", typeof(string));
        result.Columns.Add("absenceInfo", typeof(string));
        result.Columns.Add("hasErrors", typeof(string));
        // These four float columns hold the same hour quantities as the text columns above, but in
        // numeric form.
        result.Columns.Add("HoursExpectedWork", typeof(float));
        result.Columns.Add("HoursEfectiveWork", typeof(float));
        result.Columns.Add("HoursLateTime", typeof(float));
        result.Columns.Add("HoursExtra", typeof(float));

        // Here number is a string, while the day table above types it as int.
        selectedEmployees = new DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));


    }
    #endregion

    #region GenerateData/Report

    private void GenerateData()
    {

        try
        {

            // The dates are stored before the employee check runs, so they persist even if the run
            // stops for lack of a selection.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

            ArrayList employeesList = new ArrayList();

            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                // A user limited to their own data always gets a one-item list holding their own
                // id.
                employeesList.Add(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());

            }
            else
            {

                // An empty selection raises a warning and returns without touching result or
                // selectedEmployees. The report step that follows still runs on the tables already
                // held.
                List<Guid> idEmployeesL = this.SelectionTree.GetSelectedEmployees();
                if (idEmployeesL.Count == 0)
                {
                    this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                foreach (Guid idEmployee in idEmployeesL)
                {
                    employeesList.Add(idEmployee.ToString());
                }

            }

            DataTable depencencies = new DataTable(), employeesTable = new DataTable(), constrainstEmp = new DataTable(), resultTable = new DataTable(), resultAbsenceSorting = new DataTable(), resultAbsence = new DataTable(), resTableExpEl = new DataTable(), resResumeDelay = new DataTable(), resResumeEx = new DataTable(), resEmpResDelay = new DataTable(), resEmpResEx = new DataTable();
          


            // The only page-specific input is the fifth trailing flag, which comes from the
            // include-late-on-fault checkbox. All the other trailing flags are false, the same as
            // on the sibling pages. Of the eleven tables ConsultData fills by ref, this page keeps
            // the general day table and the employee table.
            Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, employeesList, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
                 TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, ASPxCheckBoxShowJustification.Checked,
                false, false, false, ASPxCheckBoxShowMovementsDetailsInObservations.Checked, ref depencencies, ref constrainstEmp, ref resResumeDelay, ref resResumeEx, ref resultTable,
                ref employeesTable, ref resTableExpEl, ref resEmpResDelay, ref resEmpResEx, ref resultAbsence, ref resultAbsenceSorting,
                false, false, false, false, ASPxCheckBoxincludeLateOnFault.Checked, false, false, false);


            // These assignments replace the tables created in InitData, so the column layout
            // defined there only holds until a run completes.
            result = resultTable;
            selectedEmployees = employeesTable;

            //InfoAboutPortalBasicMode data
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            }
        }
        catch (Exception ex)
        {
            // Any failure is logged to both logs along with the browser id and user agent, then
            // swallowed. The click handler still calls GenerateReport afterward.
            TimeTrackLogic.Logic.LogPortal.WriteLine(Oids.msgError, Oids.msgTypeReport, "Error loading Report  : " + ex.Message + "[" + HttpContext.Current.Request.Browser.Id + "]" + HttpContext.Current.Request.UserAgent, Oids.SourceUI);
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    private void GenerateReport()

    {

        // A null or empty day table hides the viewer and raises the no-data alert.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");

            return;
        }



        // The report class is the same one the extra-hours and late pages use. Only the tables and
        // the title passed to addData differ.
        var report = new time.track.EmplDayResumeMovsXtraReport(TimeTrackLogic.Logic);

        report.addData(selectedEmployees, result, ASPxDateEdit1.Date,
                ASPxDateEdit2.Date, time.track.logic.Resources.Localization.Resx.ReportFaultsAndExceptions, TimeTrackLogic.BrandConfig);


        ASPxWebDocumentViewer1.Visible = true;

        var CachedReportSourceWeb = new CachedReportSourceWeb(report);

        ASPxWebDocumentViewer1.OpenReport(CachedReportSourceWeb);

    }

    #endregion


    #region public Void
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    { 
        // The check is strict: a start date equal to the end date is allowed, but a later start
        // date is rejected before any query runs.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        // GenerateReport reads the tables assigned by GenerateData, so this order is required.
        GenerateData();
        GenerateReport();
    }

    #endregion
}
