/*
 * Produces the timesheet report for the chosen employees and dates in the document viewer. The
 * generate click checks the range and then runs GenerateData and GenerateReport in that order.
 * GenerateData saves the dates as session filters, resolves the employee ids and lets
 * logicReportTimesheet.ConsultData fill the result, selected-employee and total tables.
 * GenerateReport passes those tables, which are page state shared by both methods and start empty
 * on the first load, to an XtraReportTimesheet.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    public partial class ReportTimeSheet : BasePageExtended
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected ASPxImage PageHeaderImage;
        protected ASPxLabel PageHeaderLabel;
        protected ASPxButton ASPxButtonReport;
        protected ASPxLabel ASPxLabel1;
        protected SelectionTree SelectionTree;
        protected ASPxLabel ASPxLabel3;
        protected ASPxDateEdit ASPxDateEdit1;
        protected ASPxLabel ASPxLabel2;
        protected ASPxDateEdit ASPxDateEdit2;
        protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

        #region Events

        /// <summary>
        /// Requires the timesheet function; the defaults and InitData run only on the first
        /// non-callback load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportTimeSheet)) { return; }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Timesheet");

                ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

                InitData();
            }
        }

        #endregion Events

        #region LoadData

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Reports, "Timesheet");
            SetActiveMenuItems("ParentReports", "ReportTimesheet");

            PageHeaderLabel.Text = "Timesheet";
            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
        }

        /// <summary>
        /// Hides the employee tree for self-only roles and starts with empty tables, so
        /// GenerateReport finds no rows before data has been generated.
        /// </summary>
        private void InitData()
        {
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            result = new DataTable();
            selectedEmployees = new DataTable();
        }

        private void GenerateData()
        {
            try
            {
                // Stores the chosen dates as the shared filter, which this and the SYDALOR page
                // read as defaults on first load.
                TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
                TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

                // Ids are passed as strings: the own id for self-only roles, and otherwise each
                // Guid selected in the tree.
                ArrayList employees = new ArrayList();

                if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                {
                    employees.Add(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
                }
                else
                {
                    List<Guid> employeesSelecteds = SelectionTree.GetSelectedEmployees();
                    // With no selection the method returns before querying and leaves the stored
                    // tables as they were.
                    if (employeesSelecteds.Count == 0)
                    {
                        ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                        return;
                    }

                    foreach (Guid idEmployees in employeesSelecteds)
                    {
                        employees.Add(idEmployees.ToString());
                    }
                }

                DataTable resultado = new DataTable();
                DataTable selectedEmployeesAux = new DataTable();
                DataTable totalEmployees = new DataTable();

                // ConsultData fills the three local tables by reference; they are copied into page
                // state only after it returns without an exception.
                Reporting.logicReportTimesheet.ConsultData(TimeTrackLogic.Logic, employees, ASPxDateEdit1.Date, ASPxDateEdit2.Date, ref resultado, ref selectedEmployeesAux, ref totalEmployees);

                result = resultado;
                selectedEmployees = selectedEmployeesAux;
                TotalEmployees = totalEmployees;

                // In demo mode an extra notice warns that the results may not match the filters.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                    ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info");
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }
        }

        private void GenerateReport()
        {
            // Missing or empty results hide the viewer and show an info alert instead of an empty
            // report.
            if (result == null || result.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            XtraReportTimesheet xtraReport = new XtraReportTimesheet(TimeTrackLogic.Logic);
            // The company name comes from the parameters, and the range is passed as date values
            // rather than text.
            xtraReport.addData(selectedEmployees, result, TotalEmployees, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;

            CachedReportSourceWeb source = new CachedReportSourceWeb(xtraReport);
            ASPxWebDocumentViewer1.OpenReport(source);
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            // Order matters, because the report reads the tables that GenerateData has just
            // stored.
            GenerateData();
            GenerateReport();
        }

        #endregion LoadData
    }
}
