/*
 * Shows the absences report for employees over a date range, in one of two layouts. On the first
 * request, InitData adapts the employee picker to the user's role and restores the saved dates.
 * Button1_Click saves the range and fetches the absences from ReportsManager.Absence into a
 * session-held list. GenerateReport then picks the department or plain report from a parameter and
 * opens it in the viewer. Changing the start date keeps the end date within a month-length window
 * after it.
 */
using System;
using System.Collections.Generic;
using Reporting;
using DevExpress.XtraReports.UI;
using static time.track.utils.Shared;
using DevExpress.XtraReports.Web;
using time.track.logic.Resources.Localization;
using time.track.logic;
using time.track.utils.ReportViewModel;
using time.track.utils;
using DevExpress.Web;

namespace time.track {
    public partial class ReportEmployeesAbsences : BasePageExtended {
        /// <summary>
        /// Kept in session under its own property name, so GenerateReport reads the list built by
        /// the click handler.
        /// </summary>
        public List<AbsenceReportViewModel> ReportEmployeesAbsencesList {
            get { return GetSessionValue<List<AbsenceReportViewModel>>(nameof(ReportEmployeesAbsencesList)); }
            set { SetSessionValue(nameof(ReportEmployeesAbsencesList), value); }
        }
        protected void Page_Load(object sender, EventArgs e) {
            // Access is checked against this report's function id, and a refusal stops the load.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsAbsences)) return;

            loadLanguageResources();

            if (!IsCallback && !IsPostBack) {
                AddViewPageAudit("Faults");
                InitData();
            }
        }

        private void loadLanguageResources() {
            UpdateBreadcrumbText(Resx.AbsencesVacations, Resx.Faults);
            //Seleccionamos el menú de informes
            SetActiveMenuItems("ParentAbsencesVacations", "Faults");

            // Textos pantalla
            PageHeaderLabel.Text = Resx.Faults;

            // ASPxLabel1 labels the end date and ASPxLabel2 the start date, matching the designer,
            // where ASPxLabel2 sits before ASPxDateEdit1.
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel2.Text = Resx.StartDate + ":";
            ASPxLabelDep.Text = Resx.Employees + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
        }

        private void GenerateReport() {
            try {
                // No absences hides the viewer and shows a no-data notice.
                if (ReportEmployeesAbsencesList == null || ReportEmployeesAbsencesList.Count == 0) {
                    ASPxWebDocumentViewer1.Visible = false;
                    ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
                }
                else if (Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports) { 
                    //CON XTRAREPORT
                    var report = new EmployeesAbsencesWithDepartmentXtraReport(Logic);
                    report.AddData(ReportEmployeesAbsencesList, ASPxDateEdit1.Date, ASPxDateEdit2.Date, Resx.Faults, BrandConfig);

                    ASPxWebDocumentViewer1.Visible = true;
                    CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);
                    ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
                }
                else {
                    var report = new EmployeesAbsencesXtraReport(Logic);
                    report.AddData(ReportEmployeesAbsencesList, ASPxDateEdit1.Date, ASPxDateEdit2.Date, Resx.Faults, BrandConfig);

                    ASPxWebDocumentViewer1.Visible = true;
                    CachedReportSourceWeb cachedReportSourceWeb = new CachedReportSourceWeb(report);
                    ASPxWebDocumentViewer1.OpenReport(cachedReportSourceWeb);
                }

            }
            catch {}
        }

        private void InitData() {
            // Self-only users see no tree, dropdown or employees label, and Button1_Click uses
            // their own report list.
            if (Logic.EmployeeDetails.Role.OnlyIsDataBool) {
                //si no es gestor obtenemos directemant el número de empleado
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                ASPxLabelDep.Visible = false;
                SelectionTree.DdNodes.Visible = false;
            }

            // Restores the shared filter dates on the first request only.
            ASPxDateEdit1.Date = Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEdit2.Date = Logic.EmployeeDetails.EndDateFilters;
        }

        protected void Button1_Click(object sender, EventArgs e) {
            // The range is saved before loading so pages sharing these filters reopen with it.
            Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;
            // The list comes from the user's own entries for self-only users, otherwise from the
            // nodes picked in the tree.
            ReportEmployeesAbsencesList = ReportsManager.Absence.GetAbsenceReport(Logic.EmployeeDetails.Role.OnlyIsDataBool ? EmployeeDetails.EmployeeReportList : SelectionTree.GetSelectedNodesReport(), ASPxDateEdit1.Date, ASPxDateEdit2.Date);
            GenerateReport();
        }

        protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e) {
            // days is one less than the number of days in the start date's month, for example 29
            // for a 30-day month.
            var days = DateTime.DaysInMonth(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month) - 1;

            // If the start moves past the end, the end is set to start plus days, not to the start
            // itself. A start on the 10th of a 30-day month gives an end on the 9th of the next
            // month.
            if (ASPxDateEdit1.Date.CompareTo(ASPxDateEdit2.Date) > 0) {
                ASPxDateEdit2.Date = ASPxDateEdit1.Date.AddDays(days);
                return;
            }

            // An end more than days after the start is pulled back to start plus days. An end
            // inside that window is left as it is.
            if (ASPxDateEdit1.Date.AddDays(days).CompareTo(ASPxDateEdit2.Date) < 0) {
                ASPxDateEdit2.Date = ASPxDateEdit1.Date.AddDays(days);
            }
        }
    }
}
