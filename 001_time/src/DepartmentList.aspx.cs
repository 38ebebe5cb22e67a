/*
 * Shows the session's cached department list in a grid, with a New button that leads to the
 * department details page. The button is hidden when the user lacks the create function. The grid
 * is bound on every request, and any error is only logged.
 */
using System;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;

public partial class DepartmentList : BasePageExtended
{
    /// <summary>
    /// The list DepartmentDetails returns to: the cached departments of the session, each linking
    /// to its details. Access is checked as DepartmentDetails checks it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Stops here when ValidateUserAccess returns false, leaving the grid unbound.
            if (!ValidateUserAccess()) return;

            loadLanguageResources();

            // The view audit and the button check run only on the first view, not on postbacks or
            // grid callbacks.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Departments");

                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsDepartmentsCreate))
                    ButtonNew.Visible = false;
            }

            // Bound on every request, callbacks included, so the grid has its source when it
            // handles paging or sorting.
            ASPxGridView1.DataSource = TimeTrackLogic.Logic.EmployeeDetails.DepartmentList;
            ASPxGridView1.DataBind();
        }
        catch (Exception exception)
        {
            // A failure is only logged, and the page renders with whatever was set before it.
            Shared.Log.Error(exception.Message, exception);
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Settings, Resx.Departments);
        SetActiveMenuItems("ParentSettings", "Departments");

        PageHeaderLabel.Text = Resx.Departments;
        ButtonNew.Text = Resx.New;

        ConfigureGridResources(ASPxGridView1);
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/DepartmentDetails.aspx");
    }
}
