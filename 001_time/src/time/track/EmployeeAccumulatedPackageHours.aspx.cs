/*
 * Produces the accumulated package-hours report. On first load it sets both dates to today and,
 * when OnlyIsDataBool is set, hides the employee tree. On click it widens the dates to whole
 * months and loads result through DbMethods.GetAllHoursPackageFiltrerByAllEmployeesMonth. It then
 * renders XtraReportAccumulatedPackageHours in the document viewer.
 */
using System;
using time.track.framework;
using time.track.logic;
using static time.track.utils.Shared;
using DevExpress.XtraReports.Web;
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using System.Web.UI.WebControls;

namespace time.track
{
    public partial class EmployeeAccumulatedPackageHours : BasePageExtended
    {
        private void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalReportEmployeeAccumulatedPackageHours)) return;

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("AccumulatedPackageHours");
                ASPxDateEditStartDate.Date = DateTime.Now;
                ASPxDateEditEndDate.Date = DateTime.Now;

                InitData();
            }
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Time, Resx.AccumulatedPackageHours);
            SetActiveMenuItems("ParentTime", "AccumulatedPackageHours");
            PageHeaderLabel.Text = Resx.AccumulatedPackageHours;
            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabelStartDate.Text = Resx.StartDate + ":";
            ASPxLabelEndDate.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.GenerateReport;
        }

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
        }

        private void GenerateReport()
        {
            // An empty or null result hides the viewer and shows a no-data alert instead of a
            // report.
            if (result == null || result.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }


            XtraReportAccumulatedPackageHours xtraReport = new XtraReportAccumulatedPackageHours(TimeTrackLogic.Logic);
            // The subtitle is the two months in MM-yyyy form joined by " -> "; the empty string
            // fills the same slot that carries a title on the other report pages.
            xtraReport.addData(result,
                ASPxDateEditStartDate.Date.ToString("MM-yyyy") + " -> " + ASPxDateEditEndDate.Date.ToString("MM-yyyy"),
                TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName,
                "", TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;

            CachedReportSourceWeb cachedReportSource = new CachedReportSourceWeb(xtraReport);
            ASPxWebDocumentViewer1.OpenReport(cachedReportSource);
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Start snaps to midnight on the first of its month, and End to one second before
                // the first of the month after the end date. Example: a start anywhere in month 3
                // and an end anywhere in month 5 covers the first instant of month 3 up to
                // 23:59:59 on the last day of month 5.
                DateTime Start = new DateTime(ASPxDateEditStartDate.Date.Year, ASPxDateEditStartDate.Date.Month, 1);
                DateTime End = new DateTime(ASPxDateEditEndDate.Date.Year, ASPxDateEditEndDate.Date.Month, 1).AddMonths(1).AddSeconds(-1);

                //Si tiene del rol sin acceso a empleados mando el padre
                if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                {
                    // The user's own id is wrapped in single quotes to form the employees string.
                    // The other branch passes the string from GetSelectedIdEmployeesList in the
                    // same argument.
                    result = TimeTrackLogic.Logic.DbMethods.GetAllHoursPackageFiltrerByAllEmployeesMonth(
                            string.Format("'{0}'", TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString()), Start, End);
                }
                //en caso de que sea supervisor o admin mando los empleados seleccionados
                else
                {
                    string employees = SelectionTree.GetSelectedIdEmployeesList();
                    // An empty string means nothing is selected; returning here leaves result
                    // unchanged and builds no report.
                    if (employees == "")
                    {
                        ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                        return;
                    }
                    result = TimeTrackLogic.Logic.DbMethods.GetAllHoursPackageFiltrerByAllEmployeesMonth(employees, Start, End);
                }
                GenerateReport();
            }
            catch (Exception ex)
            {
                // Failures from the query or the report are logged with an empty message, and the
                // page stays as it was.
                Log.Error("", ex);
            }
        }
    }
}
