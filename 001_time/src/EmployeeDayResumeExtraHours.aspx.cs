/*
 * Builds a per-employee summary of extra hours over a chosen date range and shows it in a web
 * document viewer. On first load, Page_Load checks access, applies localized labels, fills both
 * date editors from the filter dates kept in EmployeeDetails, and prepares the page through
 * InitData. The button handler checks the date order, then calls GenerateData and GenerateReport
 * in that order. GenerateData stores the selected dates back into EmployeeDetails and keeps the
 * extra-hours tables produced by ConsultData. GenerateReport binds those tables to
 * EmplDayResumeMovsXtraReport.
 */
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using time.track.logic;

public partial class EmployeeDayResumeExtraHours :BasePageExtended
{
    private void Page_Load(object sender, EventArgs e)
    {
        
        // When access is refused, the method returns before any labels, audit entry or default
        // dates are set.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportsExtraHours))
        {
            return; 
        }
   
        // Runs on every request, postbacks and callbacks included, because it sits outside the
        // first-load check below.
        loadLanguageResources();
        if (!IsCallback && !IsPostBack)
        {

            AddViewPageAudit("SummaryExtraHoursEmployee");
            // The defaults come from the filter dates that GenerateData writes back, so the range
            // picked on the last run is shown again.
            ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters ;
            ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters ;

            InitData();
        }
    }
    #region Language
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Reports, time.track.logic.Resources.Localization.Resx.SummaryExtraHoursEmployee);
        SetActiveMenuItems("ParentReports", "SummaryExtraHoursEmployee");
        this.PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.SummaryExtraHoursEmployee;

        this.ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        this.ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate+":";
        this.ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate+":";
        this.ASPxCheckBoxShowJustification.Text = time.track.logic.Resources.Localization.Resx.JustifyAbsences; 
        this.ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
    }

    #endregion
    #region Init Data
    private void InitData()
    {
      
        // When the role's OnlyIsDataBool flag is set, the employee tree and its label are hidden.
        // GenerateData checks the same flag and reports only on the user's own employee id, so the
        // tree is never read in that case.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
        
            this.SelectionTree.TreeDeps.Enabled = false;
            this.SelectionTree.TreeDeps.Visible = false;
            this.SelectionTree.DdNodes.Visible = false;
            this.ASPxLabel1.Visible = false;
        }
       
        // Starts both tables empty, so GenerateReport finds zero rows and shows the no-data alert
        // rather than a report.
        resultResumeExtraHours = new DataTable();
        selectedEmployeesResumeExtraHours = new DataTable();


    }
    #endregion

    #region GenerateData/Report

    private void GenerateData()
    {

        try
        {

            // The dates are saved before the employee check, so they are kept even when the run
            // stops for lack of a selection.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

            ArrayList employeesList = new ArrayList();

            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                employeesList.Add(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());

            }
            else
            {
              
                List<Guid> idEmployeesL = this.SelectionTree.GetSelectedEmployees();
                // Warns and returns with no tables replaced. The click handler still calls
                // GenerateReport, which works from whatever tables are held at that moment.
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

            DataTable depencencies = new DataTable(), employeesTable = new DataTable(), constrainstEmp = new DataTable(), resultTable = new DataTable(), resultAbsenceSorting = new DataTable(),  resultAbsence = new DataTable(), resTableExpEl = new DataTable(), resResumeDelay = new DataTable(), resResumeEx = new DataTable(), resEmpResDelay = new DataTable(), resEmpResEx = new DataTable();
           

             


            // ConsultData fills eleven tables through ref parameters. Of these, this page keeps
            // only the extra-hours summary and the matching employee table. The ids are passed as
            // strings in an ArrayList.
            Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, employeesList, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
                 TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, ASPxCheckBoxShowJustification.Checked,
                false, false, false, ASPxCheckBoxShowMovementsDetailsInObservations.Checked, ref depencencies, ref constrainstEmp, ref resResumeDelay, ref resResumeEx, ref resultTable,
                ref employeesTable, ref resTableExpEl, ref resEmpResDelay, ref resEmpResEx, ref resultAbsence, ref resultAbsenceSorting,
                false, false, false, false, false, false, false, false);



            resultResumeExtraHours = resResumeEx;
            selectedEmployeesResumeExtraHours = resEmpResEx;

            //InfoAboutPortalBasicMode data
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged to both the portal log and the shared log, together with the
            // browser id and user agent. They are not rethrown, so the page goes on to
            // GenerateReport.
            TimeTrackLogic.Logic.LogPortal.WriteLine(Oids.msgError, Oids.msgTypeReport, "Error loading Report  : " + ex.Message +  "["+HttpContext.Current.Request.Browser.Id + "]" +HttpContext.Current.Request.UserAgent, Oids.SourceUI);
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    private void GenerateReport()

    { 
          
        // A null table and an empty table both hide the viewer and show the no-data alert.
        if (resultResumeExtraHours == null || resultResumeExtraHours.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");

            return;
        }

     
        
        var report = new time.track.EmplDayResumeMovsXtraReport(TimeTrackLogic.Logic);
        
        report.addData(selectedEmployeesResumeExtraHours, resultResumeExtraHours, ASPxDateEdit1.Date,
                ASPxDateEdit2.Date, time.track.logic.Resources.Localization.Resx.SummaryExtraHoursEmployee, TimeTrackLogic.BrandConfig );
        

        ASPxWebDocumentViewer1.Visible = true;

        // The report is wrapped in a cached source before the viewer opens it.
        var CachedReportSourceWeb = new CachedReportSourceWeb(report);
              
        ASPxWebDocumentViewer1.OpenReport(CachedReportSourceWeb);
  

    }

    #endregion


    #region public Void
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        
        // Equal dates pass. For example, a start of the 10th and an end of the 9th are rejected
        // before any data is loaded.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        
      
        // GenerateReport depends on the tables that GenerateData assigns, so the two calls must
        // stay in this order.
        GenerateData();
        GenerateReport();

       
    }

    #endregion
}
