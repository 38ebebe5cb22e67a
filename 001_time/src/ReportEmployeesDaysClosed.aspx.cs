/*
 * Lists employees' validated days over a date range in a grid, optionally limited to closed days.
 * As on the custom export page, the result list lives in session, and every postback or callback
 * rebinds the grid from it. The first load hides the employee tree for OnlyIsDataBool roles and
 * seeds the date editors from the user's saved filter dates. Each consult saves the chosen dates
 * back, queries with the checkbox flag and stores the list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;


using DevExpress.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.Web;

using time.track.utils.ReportViewModel;
using static time.track.utils.Shared;
using System.Security.Cryptography;

public partial class ReportEmployeesDaysClosed : BasePageExtended
{
    /// <summary>
    /// Session-backed result list, null until the first consult.
    /// </summary>
    public List<EmployeesDaysClosedReportViewModel> ReportEmployeesDaysClosedList
    {
        get
        {
            return GetSessionValue<List<EmployeesDaysClosedReportViewModel>>("ReportEmployeesDaysClosedList");
        }
        set
        {
            SetSessionValue("ReportEmployeesDaysClosedList", value);
        }
    }

    #region Page_Load
    private void Page_Load(object sender, System.EventArgs e)
    {
        if (!ValidateUserAccess()) return;

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("DaysClosed");
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.DdNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
            }
            this.ASPxDateEditStartDate.Date = this.EmployeeDetails.StartDateFilters;
            this.ASPxDateEditEndDate.Date = this.EmployeeDetails.EndDateFilters;
        }
        else
        {
            // Runs before click handlers, so a consult's own BindGridView replaces this binding.
            BindGridView();
        }
    }
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Employees, time.track.logic.Resources.Localization.Resx.Days + " " + time.track.logic.Resources.Localization.Resx.Validated.ToLower());
        SetActiveMenuItems("ParentEmployees", "DaysClosed");

        ConfigureGridResources(ASPxGridView1);

        this.PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.Days + " " + time.track.logic.Resources.Localization.Resx.Validated.ToLower();

        this.ASPxLabelDepartamento.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";

        this.ASPxButton2.Text = time.track.logic.Resources.Localization.Resx.Consult;
    }

    public void BindGridView()
    {
        ASPxGridView1.DataSource = ReportEmployeesDaysClosedList;
        ASPxGridView1.DataBind();

    }
    #endregion

    #region Buttons

    protected void ASPxButtonConsult_Click(object sender, System.EventArgs e)
    {
        // Saves the chosen range into the filter dates, so a later first load starts from it.
        TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = this.ASPxDateEditStartDate.Date;
        TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = this.ASPxDateEditEndDate.Date;
        ReportEmployeesDaysClosedList = ReportsManager.Employee.GetEmployeesDaysClosedReport(TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool ? this.EmployeeDetails.IdEmployeeList : this.SelectionTree.GetSelectedEmployees(), ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, this.ASPxCheckBoxOnlyDaysClosed.Checked);

        if (ReportEmployeesDaysClosedList == null || ReportEmployeesDaysClosedList.Count == 0)
        {
            // Binding before the alert clears the grid on an empty or null result instead of
            // leaving the rows Page_Load bound.
            BindGridView();
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }
        BindGridView();
    }

    #endregion
}
