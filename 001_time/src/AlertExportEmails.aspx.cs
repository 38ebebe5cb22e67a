/*
 * Lists alert email records for a chosen date range and set of employees. On first load it hides
 * the department tree for data-only roles and restores the saved date filters. On every postback
 * or callback it rebinds the grid from the list held under the "AlertExportEmailsList" key, so
 * paging and sorting work without querying again. The consult button queries, merges employee
 * display info into that list and rebinds. Any exception in Page_Load is logged with an empty
 * message and the page renders without it.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic;
using time.track.utils;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils.ViewModels;
using Shared = time.track.logic.Shared;

public partial class AlertExportEmails : BasePageExtended
{
    /// <summary>
    /// Values are read and written through GetSessionValue/SetSessionValue under the
    /// "AlertExportEmailsList" key. The value stays null until the consult button has run once, so
    /// the grid is bound to null before that.
    /// </summary>
    public List<AlertEmailViewModel> AlertExportEmailsList
    {
        get => GetSessionValue<List<AlertEmailViewModel>>("AlertExportEmailsList");
        set => SetSessionValue("AlertExportEmailsList", value);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // If access is denied, nothing below runs: no resources, no audit and no grid binding.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsAlertsRead))
                return;


            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Alerts");
                // Roles flagged OnlyIsDataBool get no department tree or label. The employee set
                // then comes only from what SelectionTree.GetSelectedEmployeesByRole returns.
                if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool == true)
                { 
                    SelectionTree.DdNodes.Visible = false;
                    ASPxLabelDepartamento.Visible = false;
                }

                ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
            }
            else
            {
                // The grid is rebound from the stored list on each postback and callback, so grid
                // callbacks still have data.
                BindGridView();
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }

    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Settings,Resx.Alerts);
        SetActiveMenuItems("ParentSettings", "Alerts");
        ConfigureGridResources(ASPxGridView1);
        PageHeaderLabel.Text = Resx.Alerts;
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = AlertExportEmailsList;
        ASPxGridView1.DataBind();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // The chosen dates are written back to EmployeeDetails, which is where the first-load
        // branch above reads its defaults from.
        TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEditStartDate.Date;
        TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEditEndDate.Date;

        // The start date is cut to its date part and the end date goes through GetEndDay(), so
        // both bounds cover whole days.
        AlertExportEmailsList = Database.GetAlertEmailViewModelList(SelectionTree.GetSelectedEmployeesByRole(), ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.GetEndDay());
        AlertExportEmailsList.MergeEmployeeDisplayInfo(TimeTrackLogic.Logic.EmployeeDetails.EmployeeList);
        BindGridView();
    }
}
