/*
 * Shows the daily summary with zones for a chosen date range, following the same flow as the
 * movements summary page. Page_Load checks access and applies localized texts every time. Only on
 * the first request does it restore the saved date range and prepare empty tables. The report
 * button checks the dates, and GenerateData fills result and selectedEmployees through
 * logicReportGeneral.ConsultData. GenerateReport then hands both tables to an
 * EmplDayResumeMovsWithZonesXtraReport opened in the document viewer.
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
    public partial class EmployeeDayResumeWithZones : BasePageExtended {
        protected void Page_Load(object sender, EventArgs e) {
            // A refused access check stops the load before texts or data are touched.
            if (!ValidateUserAccess()) return;

            // Applied on every request, so the labels match the current language even on
            // postbacks.
            loadLanguageResources();

            // Skipped on postbacks and callbacks so the user's dates and the held tables are not
            // overwritten.
            if (!IsCallback && !IsPostBack) {
                AddViewPageAudit("DailySummaryWithZones");

                // Dates come from the filters saved by the last generation on a page that shares
                // them.
                ASPxDateEdit1.Date = Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEdit2.Date = Logic.EmployeeDetails.EndDateFilters;

                InitData();
            }

        }

        private void loadLanguageResources() {
            UpdateBreadcrumbText(Resx.Reports, Resx.DailySummaryWithZones);
            SetActiveMenuItems("ParentReports", "DailySummaryWithZones");

            // Textos pantalla
            PageHeaderLabel.Text = Resx.DailySummaryWithZones;
            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
        }


        private void InitData() {
            // Self-only users get no department tree, node dropdown or employees label.
            // GenerateData then reports on the signed-in employee alone.
            if (Logic.EmployeeDetails.Role.OnlyIsDataBool) {
                //si no es gestor obtenemos directemant el número de empleado
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            // Inicializamos los datos
            result = new DataTable();
            result.Columns.Add("idEmployee"); //0
            result.Columns.Add("number", typeof(int)); //1
            result.Columns.Add("name"); //2
            result.Columns.Add("depName"); //3
            result.Columns.Add("date"); //4
            result.Columns.Add("weekDayName"); //5
            result.Columns.Add("weekCalc", typeof(int)); //6
            result.Columns.Add("movEntry1"); //7
            result.Columns.Add("movExit1"); //8
            result.Columns.Add("movEntry2"); //9
            result.Columns.Add("movExit2");//10
            result.Columns.Add("movEntry3"); //11
            result.Columns.Add("movExit3");//12
            result.Columns.Add("movEntry4"); //13
            result.Columns.Add("movExit4"); //14
            result.Columns.Add("movEntry5"); //15
            result.Columns.Add("movExit5");//16
            result.Columns.Add("expectedHours"); //17
            result.Columns.Add("efectiveHours"); //18
            result.Columns.Add("extraHours"); //19
            result.Columns.Add("late"); //20
            result.Columns.Add("extraInfo"); //21
            result.Columns.Add("absenceInfo"); //22
            result.Columns.Add("hasErrors"); //23
            result.Columns.Add("HoursExpectedWork", typeof(float)); //24
            result.Columns.Add("HoursEfectiveWork", typeof(float)); //25
            result.Columns.Add("HoursLateTime", typeof(float)); //26
            result.Columns.Add("HoursExtra", typeof(float)); //27

            // Empty four-column employee table, also replaced after a successful generation.
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployee");
            selectedEmployees.Columns.Add("number");
            selectedEmployees.Columns.Add("name");
            selectedEmployees.Columns.Add("depName");
        }

        private void GenerateData() {
            try {
                // The range is saved first, so it persists even if loading later fails.
                Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
                Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

                // Receives employee Guids as strings for ConsultData.
                var listEmpNumbers = new ArrayList();
                DataTable tbEmployeesFound;


                if (Logic.EmployeeDetails.Role.OnlyIsDataBool) {
                    listEmpNumbers.Add(Logic.EmployeeDetails.Employee.IdEmployees.ToString());
                }
                else {
                    var employeeIdsSelected = SelectionTree.GetSelectedEmployees();
                    // An empty selection alerts and returns early, leaving result and
                    // selectedEmployees unchanged.
                    if (employeeIdsSelected.Count == 0) {
                        ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                        return;
                    }

                    // The foreach casts each selected item to Guid.
                    foreach (Guid employeeNumber in employeeIdsSelected) {
                        listEmpNumbers.Add(employeeNumber.ToString());
                    }
                }

                // Every table is created empty to satisfy the ref parameters, though only
                // presences and employees found are kept.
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

                // This call differs from the movements page only in the fourth trailing flag,
                // which is true here.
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
                    true,
                    false,
                    false,
                    false,
                    false);

                // Assigned only after ConsultData returns, so a thrown error keeps the previous
                // tables.
                result = tbEmpPresences;
                selectedEmployees = tbEmployeesFound;

                // Demo mode keeps the data but warns that filters may not be honoured.
                if (Logic.Parameters.ParametersDto.PortalUseDemo)
                    ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            }
            catch (Exception ex) {
                // Errors are logged without a message text and are not rethrown.
                Shared.Log.Error("", ex);
            }
        }

        private void GenerateReport() {
            // No rows hides the viewer and shows a no-data notice instead of opening an empty
            // report.
            if (result == null || result.Rows.Count == 0) {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            // Same arguments as the movements page, with the zones report class and the zones
            // title.
            var report = new EmplDayResumeMovsWithZonesXtraReport(Logic);
            report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, Logic.Parameters.ParametersDto.CompanyName, Resx.DailySummaryWithZones, BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            // Wraps the report in a cached source for the web document viewer.
            CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e) {
            // A start later than the end is refused before anything is saved or loaded.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date) {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // GenerateReport relies on the tables GenerateData has just set.
            GenerateData();
            GenerateReport();
        }

    }
}
