/*
 * Builds a detail report for a set of employees and shows it in the DevExpress web document
 * viewer. The rows come from the employee list already held in EmployeeDetails, not from a
 * database query. When the role's OnlyIsDataBool flag is set, InitData hides the selection tree
 * and its label, and the report covers only the employee in EmployeeDetails.Employee. Otherwise
 * the employee ids checked in SelectionTree are matched against that list. The matched rows are
 * stored in session, checked for emptiness and passed to the report together with the brand
 * config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

using DevExpress.Web;
using DevExpress.XtraReports.Web;

using static time.track.utils.Shared;
using time.track.logic.utils;
using time.track.logic.Dtos;

using TimeLogic;

using DataLayer;

namespace time.track
{
    public class ReportAccessEmployeeDetails : BasePageExtended
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected ASPxImage PageHeaderImage;
        protected ASPxLabel PageHeaderLabel;
        protected ASPxButton ASPxButtonReport;
        protected ASPxLabel ASPxLabelEmployee;
        protected SelectionTree SelectionTree;
        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

        /// <summary>
        /// Employees of the last generated report, held through GetSessionValue and SetSessionValue
        /// under the key "ReportAccessEmployeeDetailsList".
        /// </summary>
        public List<EmployeeAggregateDto> ReportAccessEmployeeDetailsList { get => GetSessionValue<List<EmployeeAggregateDto>>("ReportAccessEmployeeDetailsList"); set => SetSessionValue("ReportAccessEmployeeDetailsList", value); }

        private void Page_Load(object sender, EventArgs e)
        {
            // This page is guarded by the employee-details function id, not by the access-report
            // ids used on the device pages.
            if (!ValidateUserAccess(logic.Oids.idFunctionsPortalAccessReportsEmployeesDetails))
            {
                return;
            }

            this.loadLanguageResources();
            // The role check in InitData runs only on the first non-callback, non-postback
            // request.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("IndividualDetails");

                this.InitData();
            }
        }

        private void loadLanguageResources()
        {
            this.PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.IndividualDetails;
            UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Reports, this.PageHeaderLabel.Text);
            SetActiveMenuItems("ParentReports", "ReportAccessEmployeeDetails");
            this.ASPxLabelEmployee.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
            this.ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
        }

        private void InitData()
        {
            // The report ignores the tree for such roles, so the tree, its node dropdown and the
            // employee label are hidden. The tree is also disabled.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                this.SelectionTree.TreeDeps.Enabled = false;
                this.SelectionTree.TreeDeps.Visible = false;
                this.SelectionTree.DdNodes.Visible = false;
                this.ASPxLabelEmployee.Visible = false;
            }
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // A new list is assigned at the start of each click, so employees from an earlier
                // report never carry over.
                this.ReportAccessEmployeeDetailsList = new List<EmployeeAggregateDto>();
                if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                {
                    // The lookup matches the employee list by the IdEmployees of
                    // EmployeeDetails.Employee.
                    this.ReportAccessEmployeeDetailsList.Add(TimeTrackLogic.Logic.EmployeeDetails.EmployeeList.FirstOrDefault(x => x.IdEmployees == TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees));
                }
                else
                {
                    // Each id from the tree is looked up in EmployeeList, and ids without a match
                    // are skipped. For example, three checked ids of which one is not in the list
                    // give two rows.
                    List<Guid> employeesSelectedList = this.SelectionTree.GetSelectedEmployees();
                    foreach (Guid id in employeesSelectedList)
                    {
                        EmployeeAggregateDto selected = TimeTrackLogic.Logic.EmployeeDetails.EmployeeList.FirstOrDefault(x => x.IdEmployees == id);
                        if (selected != null)
                        {
                            this.ReportAccessEmployeeDetailsList.Add(selected);
                        }
                    }
                }

                // Zero rows means nothing was selected or nothing matched. In both cases the user
                // is asked to pick at least one employee.
                if (this.ReportAccessEmployeeDetailsList.Count == 0)
                {
                    this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }

                XtraReportAccessEmployeesDetail xtraReportAccessEmployeesDetail = new XtraReportAccessEmployeesDetail(TimeTrackLogic.Logic);
                // addData receives the rows, an empty dictionary, an empty ArrayList and the brand
                // config.
                xtraReportAccessEmployeesDetail.addData(ReportAccessEmployeeDetailsList, new Dictionary<string, bool>(), new System.Collections.ArrayList(), TimeTrackLogic.BrandConfig);
                this.ASPxWebDocumentViewer1.Visible = true;
                CachedReportSourceWeb r = new CachedReportSourceWeb(xtraReportAccessEmployeesDetail);
                this.ASPxWebDocumentViewer1.OpenReport(r);
            }
            catch (Exception ex)
            {
                // Exceptions are logged with an empty message and no alert is shown.
                Log.Error("", ex);
            }
        }
    }
}
