/*
 * One page serves four daily-summary reports, chosen by the query-string flags nightWork,
 * weekreport and extraHours. These flags are read on every request and decide the header, menu
 * entry, required function and report class. On first load it copies the saved date filters into
 * the pickers, prepares empty tables and checks that function. Each report request goes through
 * Consult, which rechecks the function, checks the range and can recalculate. It then fills result
 * and selectedEmployees through ConsultData and opens the matching report. With OnlyIsDataBool
 * set, the employee tree is hidden and the user's own record is used.
 */
using System;
using time.track.framework;
using time.track.logic;
using System.Collections.Generic;
using DevExpress.XtraReports.Web;
using System.Data;
using System.Collections;
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using time.track.logic.Resources;

namespace time.track
{
    public partial class EmployeeDayResume : BasePageExtended
    {

        private void Page_Load(object sender, EventArgs e)
        {
            // ValidateUserAccess gets no function id here; the report-specific function is
            // enforced by HasReportFunction. The flags must be parsed before
            // loadLanguageResources, which reads them to choose the header.
            if (!ValidateUserAccess()) return;

            //devuelvo el is extra hours del url
            showExtraHours = SharedUtils.GetBool(Request.QueryString["extraHours"], true);

            //devuelvo el is nightWork del url
            nightWork = SharedUtils.GetBool(Request.QueryString["nightWork"], false);

            //devuelvo el is semana
            weekreport = SharedUtils.GetBool(Request.QueryString["weekreport"], false);

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("ReportDailySummary");
                ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
                InitData();
                // A refused check shows a warning that carries the user's home URL and ends
                // first-load handling.
                if (!HasReportFunction())
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                    return;
                }
            }
        }

        /// <summary>
        /// Tests the flags in the same order as loadLanguageResources and GenerateReport:
        /// nightWork, then weekreport, then showExtraHours. Example: nightWork=true together with
        /// extraHours=true needs only the night-work function. When all three are false, for
        /// instance extraHours=false with the others absent, the simple summary requires nothing
        /// beyond page access and this returns true.
        /// </summary>
        private bool HasReportFunction()
        {
            if (nightWork)
            {
                return TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalReportEmployeesNightWork);
            }
            if (weekreport)
            {
                return TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalReportsDayResumeWeek);
            }
            if (showExtraHours)
            {
                return TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalReportsDayResume);
            }
            return true;
        }

        /// <summary>
        /// The header must be set before UpdateBreadcrumbText, which copies PageHeaderLabel.Text.
        /// The weekly report reuses the daily-summary header but highlights its own menu entry.
        /// </summary>
        private void loadLanguageResources()
        {
            if (nightWork)
            {
                PageHeaderLabel.Text = Resx.DayResumeWithNightHours;
                SetActiveMenuItems("ParentReports", "DayResumeWithNightHours");
            }
            else if (weekreport)
            {
                PageHeaderLabel.Text = Resx.ReportDailySummary;
                SetActiveMenuItems("ParentReports", "ReportDayResumeWeek");
            }
            else if (showExtraHours)
            {
                PageHeaderLabel.Text = Resx.ReportDailySummary;
                SetActiveMenuItems("ParentReports", "ReportDailySummary");
            }
            else
            {
                PageHeaderLabel.Text = Resx.ReportSimpleDayResume;
                SetActiveMenuItems("ParentReports", "ReportSimpleDayResume");
            }

            UpdateBreadcrumbText(Resx.Reports, PageHeaderLabel.Text);

            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
            ASPxCheckBoxShowMovementsLocation.Text = Resx.ShowOriginOfMovementsManualMAutomaticATerminalT;
            ASPxCheckBoxShowJustification.Text = Resx.JustifyAbsences;
        }

        /// <summary>
        /// Same flow as the report button, but passes true so the data are recalculated before they
        /// are read.
        /// </summary>
        protected void ASPxButtonRecalc_Click(object sender, EventArgs e)
        {
            Consult(true);
        }

        /// <summary>
        /// Mirrors InitData in EfectiveWork: tree controls hidden when OnlyIsDataBool is set, then
        /// a 28-column result and a 4-column selectedEmployees. Both are replaced by ConsultData
        /// output in GenerateData.
        /// </summary>
        private void InitData()
        {
            //si tiene el rol de se delegado mo el padre
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            //inicializo la variable result con los datos necesarios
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

            result.Columns.Add("HoursExpectedWork", typeof(float));
            result.Columns.Add("HoursEfectiveWork", typeof(float));
            result.Columns.Add("HoursLateTime", typeof(float));
            result.Columns.Add("HoursExtra", typeof(float));

            //inicializo la tabla de los Empleados General
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(string));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));
        }

        /// <summary>
        /// Builds the employee list as in EfectiveWork: the user's own id when OnlyIsDataBool is
        /// set, otherwise the tree selection, stopping with a warning when it is empty. With recalc
        /// set, ReportRecalData runs for those employees and dates before ConsultData. Exceptions
        /// from either call are logged and swallowed.
        /// </summary>
        private void GenerateData(bool recalc)
        {
            try
            {
                // Saving the pickers here carries the range to the next report page that reads
                // these filters.
                TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
                TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

                ArrayList forEm = new ArrayList();

                //si tiene el rol delegado mando el padre
                if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                {
                    forEm.Add(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
                }
                else
                {
                    List<Guid> emplForReport = SelectionTree.GetSelectedEmployees();

                    if (emplForReport.Count == 0)
                    {
                        ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                        return;
                    }

                    foreach (Guid item in emplForReport)
                    {
                        forEm.Add(item.ToString());
                    }
                }


                //llamo al metodo que me recalcula los datos
                if (recalc)
                {
                    // Must come before ConsultData; the other order would report the values stored
                    // before recalculation.
                    TimeTrackLogic.Logic.Core.ReportRecalData(forEm, ASPxDateEdit1.Date, ASPxDateEdit2.Date);
                }
                DataTable addInfo1 = new DataTable();
                DataTable addInfo2 = new DataTable();
                DataTable addInfo3 = new DataTable();
                DataTable addInfo4 = new DataTable();
                DataTable addInfo5 = new DataTable();
                DataTable forSelectedParam = new DataTable();
                DataTable forSelectedEmployees = new DataTable();
                DataTable avalInfo = new DataTable();
                DataTable masMenInfo = new DataTable();
                DataTable licInfo = new DataTable();
                DataTable licCalendInfo = new DataTable();
                DataTable dtresume = new DataTable();

                // Three page checkboxes reach ConsultData: absence justification, movement details
                // in observations and, as the final argument, movement location. The absence
                // colour comes from system parameters and all other flags are false. Only
                // forSelectedParam and forSelectedEmployees are kept; the resume output is not
                // used on this page.
                Reporting.logicReportGeneral.ConsultData(
                TimeTrackLogic.Logic,
                forEm,
                ASPxDateEdit1.Date,
                ASPxDateEdit2.Date,
                TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor,
                ASPxCheckBoxShowJustification.Checked,
                false,
                false,
                false,
                ASPxCheckBoxShowMovementsDetailsInObservations.Checked,
                out forSelectedParam,
                out addInfo1,
                out addInfo2,
                out avalInfo,
                out masMenInfo,
                out forSelectedEmployees,
                out addInfo3,
                out addInfo4,
                out addInfo5,
                out licInfo,
                out licCalendInfo,
                out dtresume,
                false, // mediodia
                false,
                false, // desp jor,
                false,
                false,
                false,
                ASPxCheckBoxShowMovementsLocation.Checked);


                //escribo los datos sobre el resultado
                result = forSelectedParam;

                //me guardo solo los empleados seleccionados para el reporte
                selectedEmployees = forSelectedEmployees;

                // Demo mode adds an info alert after loading and does not change what was queried.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                {
                    ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info");
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }


        /// <summary>
        /// Picks the report in the same order as HasReportFunction. The night-work and simple
        /// reports receive the company name, while the weekly report gets its Resx.DaillySummary
        /// title through its constructor.
        /// </summary>
        private void GenerateReport()
        {
            if (result == null || result.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            if (nightWork)
            {
                XtraReportEmployeesNightWork xtraReport = new XtraReportEmployeesNightWork(TimeTrackLogic.Logic);
                xtraReport.addData(
                    selectedEmployees,
                    result,
                    ASPxDateEdit1.Date,
                    ASPxDateEdit2.Date,
                    TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName,
                    "", TimeTrackLogic.BrandConfig);

                CachedReportSourceWeb cachedReportSource = new CachedReportSourceWeb(xtraReport);
                ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
            }
            else if (weekreport)
            {
                EmplDayResumeMovs_WeekXtraReport xtraReport = new EmplDayResumeMovs_WeekXtraReport(
                    TimeTrackLogic.Logic, Resx.DaillySummary);
                xtraReport.addData(
                    selectedEmployees,
                    result,
                    ASPxDateEdit1.Date,
                    ASPxDateEdit2.Date,
                    "", TimeTrackLogic.BrandConfig);

                CachedReportSourceWeb cachedReportSource = new CachedReportSourceWeb(xtraReport);
                ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
            }
            else if (showExtraHours)
            {
                EmplDayResumeMovsXtraReport xtraReport = new EmplDayResumeMovsXtraReport(TimeTrackLogic.Logic);
                xtraReport.addData(
                    selectedEmployees,
                    result,
                    ASPxDateEdit1.Date,
                    ASPxDateEdit2.Date,
                    "", TimeTrackLogic.BrandConfig);

                CachedReportSourceWeb cachedReportSource = new CachedReportSourceWeb(xtraReport);
                ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
            }
            else
            {
                EmplDayResumeMovsWithoutExtraHoursXtraReport xtraReport = new EmplDayResumeMovsWithoutExtraHoursXtraReport(TimeTrackLogic.Logic);
                xtraReport.addData(selectedEmployees,
                    result,
                    ASPxDateEdit1.Date,
                    ASPxDateEdit2.Date,
                    TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName,
                    Resx.DailySummaryByEmployee, TimeTrackLogic.BrandConfig);

                CachedReportSourceWeb cachedReportSource = new CachedReportSourceWeb(xtraReport);
                ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
            }

            // Set once after the branches, so any of the four reports leaves the viewer visible;
            // only the no-data path above hides it.
            ASPxWebDocumentViewer1.Visible = true;
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            Consult(false);
        }

        /// <summary>
        /// HasReportFunction is checked again here, not only on first load, because the flags come
        /// from the query string on each request. A start after the end is rejected, while equal
        /// dates pass. GenerateData must run before GenerateReport, which reads the tables it
        /// fills.
        /// </summary>
        private void Consult(bool recalc)
        {
            if (!HasReportFunction())
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                return;
            }
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }
            GenerateData(recalc);
            GenerateReport();
        }
    }
}
