/*
 * Builds the actual-work report page. On first load it fills the date pickers from the user's
 * saved filters and prepares empty tables. Each report request then runs ProcessReport, which
 * checks the range and fills result, selectedEmployees and the session-held DtResume through
 * Reporting.logicReportGeneral.ConsultData. It then picks one of four DevExpress reports and opens
 * it in the web document viewer. The two option checkboxes clear each other when ticked, and the
 * see-resume button forces the resume-only report. When the role has OnlyIsDataBool set, the
 * employee tree is hidden and the user's own employee record is always used.
 */
using System;
using time.track.framework;
using time.track.logic;
using static time.track.utils.Shared;
using System.Collections.Generic;
using DevExpress.XtraReports.Web;
using System.Data;
using System.Collections;
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using System.Web.UI.WebControls;

namespace time.track
{
    public partial class EfectiveWork : BasePageExtended
    {
        /// <summary>
        /// Keeps the resume table from the last ConsultData call in session state under the key
        /// "DtResume", so GenerateReport can still read it on a later postback.
        /// </summary>
        public DataTable DtResume
        {
            get
            {
                return GetSessionValue<DataTable>("DtResume");
            }
            set
            {
                SetSessionValue("DtResume", value);
            }
        }


        /// <summary>
        /// The access check comes first, and a failure stops the request before any text is set.
        /// Labels are localized on every request, but the dates and InitData are set only on the
        /// initial load, so a user's edits survive postbacks.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {

            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsDayResume)) return;

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("ActualWork");
                // These filters live on EmployeeDetails and GenerateData writes the pickers back
                // into them, so a range chosen on one report page reappears on the next
                // (EmployeeDayResume reads and writes the same two properties).
                ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

                InitData();
            }
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Reports, Resx.ActualWork);
            SetActiveMenuItems("ParentReports", "ActualWork");
            PageHeaderLabel.Text = Resx.ActualWork;
            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
            ASPxCheckBoxParamExtraHours.Text = Resx.PresentExtraCaraterizedHours;
        }

        /// <summary>
        /// Hides the department tree, node dropdown and employee label when OnlyIsDataBool is set,
        /// because GenerateData ignores the tree in that case. It then gives result 28 columns: 7
        /// identity and date columns, five entry/exit pairs, 7 text summaries and 4 float hour
        /// totals. Both tables are replaced wholesale by ConsultData output in GenerateData, so
        /// this schema describes them only before the first run.
        /// </summary>
        private void InitData()
        {
            //si tiene el rol delegado mando el padre
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            //inicializo la tabla con los rerultados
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
            // number is typed string here but int in result above.
            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(string));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));
        }


        /// <summary>
        /// Builds the employee list, calls ConsultData once and keeps three of its twelve output
        /// tables: forSelectedParam as result, forSelectedEmployees as selectedEmployees and
        /// dtresume as DtResume. Exceptions are logged with an empty message and swallowed.
        /// ProcessReport then still calls GenerateReport, which works on whatever result holds.
        /// </summary>
        private void GenerateData(bool resume)
        {
            try
            {
                // The range is saved before the query, so it is remembered even if the query below
                // throws.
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

                    // Returning here leaves result as it was, so the GenerateReport call that
                    // follows sees the previous contents.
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

                // Of the page controls, only the date range, the extra-hours checkbox and the
                // resume flag reach ConsultData; the absence colour comes from system parameters
                // and every other flag is false. The final argument requests resume data when
                // either the resume checkbox is ticked or the see-resume button was used. Both
                // report paths that read DtResume therefore get it filled.
                Reporting.logicReportGeneral.ConsultData(
                TimeTrackLogic.Logic,
                forEm,
                ASPxDateEdit1.Date,
                ASPxDateEdit2.Date,
                TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor,
                false,
                false,
                false,
                false,
                false,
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
                ASPxCheckBoxParamExtraHours.Checked,
                false,
                false,//weekends
                false,//desp jorn
                false,// obs anexa
                false,
                ASPxCheckBoxResume.Checked || resume);


                // This assignment runs whether or not resume data were requested, so every
                // successful run replaces the earlier session table.
                DtResume = dtresume;

                //escribo los datos sobre el resultado
                result = forSelectedParam;

                //me guardo solo los empleados seleccionados para el reporte
                selectedEmployees = forSelectedEmployees;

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
        /// Hides the viewer and shows a no-data alert when result is null or empty; this test also
        /// applies to the resume-only report, which reads DtResume. It then picks a report in this
        /// order: resume argument, extra-hours checkbox, resume checkbox, plain report. Example:
        /// see-resume clicked with extra hours ticked opens the resume-only report, while Generate
        /// clicked with extra hours ticked opens the extra-hours report.
        /// </summary>
        private void GenerateReport(bool resume = false)
        {
            if (result == null || result.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }
            if (resume)
            {
                XtraReportEfectiveWorkOnlyResume xtraReport = new XtraReportEfectiveWorkOnlyResume(TimeTrackLogic.Logic);
                xtraReport.addData(
                    DtResume,
                    ASPxDateEdit1.Date,
                    ASPxDateEdit2.Date,
                    Resx.ActualWork, TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;

                CachedReportSourceWeb cachedReportSource = new CachedReportSourceWeb(xtraReport);
                ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
            }
            else
            {
                // This test comes before the resume checkbox, so if both boxes were ticked this
                // branch would win.
                if (ASPxCheckBoxParamExtraHours.Checked)
                {
                    XtraReportEfectiveWorkWithParamExtraHours xtraReport = new XtraReportEfectiveWorkWithParamExtraHours(TimeTrackLogic.Logic);
                    xtraReport.addData(
                        selectedEmployees,
                        result,
                        ASPxDateEdit1.Date,
                        ASPxDateEdit2.Date,
                        TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName,
                        Resx.ActualWork, TimeTrackLogic.BrandConfig);
                    ASPxWebDocumentViewer1.Visible = true;

                    CachedReportSourceWeb cachedReportSource = new CachedReportSourceWeb(xtraReport);
                    ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
                }
                else if (ASPxCheckBoxResume.Checked)
                {
                    XtraReportEfectiveWorkWithResume xtraReport = new XtraReportEfectiveWorkWithResume(TimeTrackLogic.Logic);
                    xtraReport.addData(
                        selectedEmployees,
                        result,
                        DtResume,
                        ASPxDateEdit1.Date,
                        ASPxDateEdit2.Date,
                        Resx.ActualWork, TimeTrackLogic.BrandConfig);
                    ASPxWebDocumentViewer1.Visible = true;

                    CachedReportSourceWeb cachedReportSource = new CachedReportSourceWeb(xtraReport);
                    ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
                }
                else
                {
                    EmplEfectiveWorkXtraReport xtraReport = new EmplEfectiveWorkXtraReport(TimeTrackLogic.Logic);
                    xtraReport.addData(
                        selectedEmployees,
                        result,
                        ASPxDateEdit1.Date,
                        ASPxDateEdit2.Date,
                        Resx.ActualWork, TimeTrackLogic.BrandConfig);
                    ASPxWebDocumentViewer1.Visible = true;

                    CachedReportSourceWeb cachedReportSource = new CachedReportSourceWeb(xtraReport);
                    ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
                }
            }
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            ProcessReport(false);
        }

        /// <summary>
        /// Clearing the resume box keeps the two report variants apart; unticking extra hours
        /// leaves the resume box as it is.
        /// </summary>
        protected void ASPxCheckBoxParamExtraHours_CheckedChanged(object sender, EventArgs e)
        {
            if (ASPxCheckBoxParamExtraHours.Checked)
            {
                ASPxCheckBoxResume.Checked = false;
            }
        }

        protected void ASPxCheckBoxResume_CheckedChanged(object sender, EventArgs e)
        {
            if (ASPxCheckBoxResume.Checked)
            {
                ASPxCheckBoxParamExtraHours.Checked = false;
            }
        }

        /// <summary>
        /// Passes true so ConsultData builds the resume table and GenerateReport takes the
        /// resume-only branch whatever the checkboxes say.
        /// </summary>
        protected void ASPxButtonSeeResume_Click(object sender, EventArgs e)
        {
            ProcessReport(true);
        }

        /// <summary>
        /// Only a start strictly after the end is rejected, so equal dates give a one-day report.
        /// Example: start on the 10th and end on the 9th shows the error, skips both steps and
        /// leaves the viewer untouched. GenerateData must run before GenerateReport, which reads
        /// the tables it fills.
        /// </summary>
        private void ProcessReport(bool resume) {
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }
            GenerateData(resume);
            GenerateReport(resume);
        }
    }
}
