/*
 * Shows a daily summary report of employee movements for a chosen date range. Page_Load checks
 * access and sets localized texts on every request. Only on the first request does it restore the
 * last used dates and build empty tables in InitData. Clicking the report button validates the
 * dates. GenerateData then loads presences and the found employees through
 * logicReportGeneral.ConsultData into two page tables, and GenerateReport binds those tables to an
 * EmplDayResumeMovsES_XtraReport shown in the document viewer. The date range is shared with other
 * report pages through Logic.EmployeeDetails, which is read on first load and written on each
 * generation.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using System;
using System.Collections;
using System.Data;
using Reporting;
using static time.track.utils.Shared;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;

namespace time.track {
    public partial class EmployeeDayResumeMovements : BasePageExtended {
        protected void Page_Load(object sender, EventArgs e) {
            // A refused access check ends the load before any texts or data are set up.
            if (!ValidateUserAccess()) return;

            // Runs on every request, postbacks and callbacks included, so labels always follow the
            // current language resources.
            loadLanguageResources();

            // First request only, because postbacks must keep the dates the user typed and the
            // tables already held.
            if (!IsCallback && !IsPostBack) {
                AddViewPageAudit("ReportDailySummary");

                // Restores the range last saved by GenerateData here or by any other page that
                // writes the same filters.
                ASPxDateEdit1.Date = Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEdit2.Date = Logic.EmployeeDetails.EndDateFilters;

                InitData();
            }

        }

        private void loadLanguageResources() {
            UpdateBreadcrumbText(Resx.Reports, Resx.ReportDailySummary);
            SetActiveMenuItems("ParentReports", "ReportDailySummaryMovements");

            // Textos pantalla
            PageHeaderLabel.Text = Resx.ReportDailySummary;
            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
        }


        private void InitData() {
            // Users with this role can only report on themselves. The department tree, the node
            // dropdown and the employees label are hidden, and GenerateData uses the signed-in
            // employee instead of the tree selection.
            if (Logic.EmployeeDetails.Role.OnlyIsDataBool) {
                //si no es gestor obtenemos directemant el número de empleado
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            // Inicializamos los datos
            dtEmployeeDayResumeMovements = new DataTable();
            dtEmployeeDayResumeMovements.Columns.Add("idEmployee"); //0
            dtEmployeeDayResumeMovements.Columns.Add("number", typeof(int)); //1
            dtEmployeeDayResumeMovements.Columns.Add("name"); //2
            dtEmployeeDayResumeMovements.Columns.Add("depName"); //3
            dtEmployeeDayResumeMovements.Columns.Add("date"); //4
            dtEmployeeDayResumeMovements.Columns.Add("weekDayName"); //5
            dtEmployeeDayResumeMovements.Columns.Add("weekCalc", typeof(int)); //6
            dtEmployeeDayResumeMovements.Columns.Add("movEntry1"); //7
            dtEmployeeDayResumeMovements.Columns.Add("movExit1"); //8
            dtEmployeeDayResumeMovements.Columns.Add("movEntry2"); //9
            dtEmployeeDayResumeMovements.Columns.Add("movExit2");//10
            dtEmployeeDayResumeMovements.Columns.Add("movEntry3"); //11
            dtEmployeeDayResumeMovements.Columns.Add("movExit3");//12
            dtEmployeeDayResumeMovements.Columns.Add("movEntry4"); //13
            dtEmployeeDayResumeMovements.Columns.Add("movExit4"); //14
            dtEmployeeDayResumeMovements.Columns.Add("movEntry5"); //15
            dtEmployeeDayResumeMovements.Columns.Add("movExit5");//16
            dtEmployeeDayResumeMovements.Columns.Add("expectedHours"); //17
            dtEmployeeDayResumeMovements.Columns.Add("efectiveHours"); //18
            dtEmployeeDayResumeMovements.Columns.Add("extraHours"); //19
            dtEmployeeDayResumeMovements.Columns.Add("late"); //20
            dtEmployeeDayResumeMovements.Columns.Add("extraInfo"); //21
            dtEmployeeDayResumeMovements.Columns.Add("absenceInfo"); //22
            dtEmployeeDayResumeMovements.Columns.Add("hasErrors"); //23
            dtEmployeeDayResumeMovements.Columns.Add("HoursExpectedWork", typeof(float)); //24
            dtEmployeeDayResumeMovements.Columns.Add("HoursEfectiveWork", typeof(float)); //25
            dtEmployeeDayResumeMovements.Columns.Add("HoursLateTime", typeof(float)); //26
            dtEmployeeDayResumeMovements.Columns.Add("HoursExtra", typeof(float)); //27

            // Empty four-column employee table for the report's employee list, which GenerateData
            // likewise replaces.
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployee");
            selectedEmployees.Columns.Add("number");
            selectedEmployees.Columns.Add("name");
            selectedEmployees.Columns.Add("depName");
        }

        private void GenerateData() {
            try {
                // Saving the range before loading makes it the default the next time a page with
                // these filters is first opened.
                Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
                Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

                // Holds employee Guids as strings, the form passed to ConsultData.
                var listEmpNumbers = new ArrayList();
                DataTable tbEmployeesFound;


                if (Logic.EmployeeDetails.Role.OnlyIsDataBool) {
                    listEmpNumbers.Add(Logic.EmployeeDetails.Employee.IdEmployees.ToString());
                }
                else {
                    var employeeIdsSelected = SelectionTree.GetSelectedEmployees();
                    // With nothing selected, the method alerts and returns before ConsultData, so
                    // both page tables stay as they were before the click.
                    if (employeeIdsSelected.Count == 0) {
                        ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                        return;
                    }

                    // The foreach casts each selected item to Guid, so an item of another type
                    // would throw and be caught below.
                    foreach (Guid employeeNumber in employeeIdsSelected) {
                        listEmpNumbers.Add(employeeNumber.ToString());
                    }
                }

                // Each output table is created empty so it can be passed by ref. Only the
                // presences and employees-found tables are used afterwards.
                tbEmployeesFound = new DataTable();
                var tbEmpPresences = new DataTable();
                var tbEmpVacationsAbsences = new DataTable();
                var tbEmpJustificationIncidences = new DataTable();
                var tbEmplIncidences = new DataTable();
                var tbEmpIncidencesHoursYear = new DataTable();
                var tbHolidays = new DataTable();
                var tbMovExt = new DataTable();
                var tbEmpJustification = new DataTable();
                var tbWeekPlanPlanification = new DataTable();
                var tbWeekPlanHoliday = new DataTable();

                // Loads everything for the list and range in one call, passing the absence-color
                // setting and fixed literal flags. All trailing flags are false here, while the
                // zones page sets the fourth of them to true.
                logicReportGeneral.ConsultData(Logic,
                    listEmpNumbers,
                    ASPxDateEdit1.Date,
                    ASPxDateEdit2.Date,
                    Logic.Parameters.ParametersDto.ShowAbsencesColor,
                    false,
                    false,
                    false,
                    false,
                    false,
                    ref tbEmpPresences,
                    ref tbEmpVacationsAbsences,
                    ref tbEmplIncidences,
                    ref tbEmpIncidencesHoursYear,
                    ref tbHolidays,
                    ref tbEmployeesFound,
                    ref tbMovExt,
                    ref tbEmpJustification,
                    ref tbWeekPlanPlanification,
                    ref tbWeekPlanHoliday,
                    ref tbEmpJustificationIncidences,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false);

                // GenerateReport reads these two tables, so new data reaches it only if
                // ConsultData finished without throwing.
                dtEmployeeDayResumeMovements = tbEmpPresences;
                selectedEmployees = tbEmployeesFound;

                // In demo mode the data is still shown, with a notice that it may not match the
                // filters.
                if (Logic.Parameters.ParametersDto.PortalUseDemo)
                    ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            }
            catch (Exception ex) {
                // Any error during loading is logged and not rethrown. The page tables keep their
                // previous contents, and GenerateReport decides from those.
                Shared.Log.Error("", ex);
            }
        }

        private void GenerateReport() {
            // A null or empty presence table hides the viewer and shows a no-data notice instead
            // of a report.
            if (dtEmployeeDayResumeMovements == null || dtEmployeeDayResumeMovements.Rows.Count == 0) {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            // The report receives the employee list, the presences, the range, the company name, a
            // localized title and the brand settings.
            var report = new EmplDayResumeMovsES_XtraReport(Logic);
            report.addData(selectedEmployees, dtEmployeeDayResumeMovements, ASPxDateEdit1.Date, ASPxDateEdit2.Date, Logic.Parameters.ParametersDto.CompanyName, Resx.DailySummaryByEmployee, BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            // Wraps the report in a cached source before opening it in the web document viewer.
            CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e) {
            // Rejects a start after the end before any filters are saved or data loaded. Equal
            // dates pass as a one-day range.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date) {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // Order matters, because GenerateReport only reads the tables GenerateData fills.
            GenerateData();
            GenerateReport();
        }

    }
}
