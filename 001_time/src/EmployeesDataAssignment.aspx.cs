/*
 * Lets the user tick employees in the selection tree and open one of two client-side panels for
 * them. Each button stores the ticked ids in idsValues and registers a startup script that calls
 * the panel's function. With nothing ticked, a warning is shown instead.
 */
using System;
using System.Linq;
using System.Web.UI;
using time.track.logic.Resources.Localization;

public partial class EmployeesDataAssignment : BasePageExtended
{
    /// <summary>
    /// Opens the city of work and zones panels for the ticked employees; the panels' saves read
    /// the selection from idsValues.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess()) return;

        PageHeaderLabel.Text = Resx.Employees;
        UpdateBreadcrumbText(Resx.Settings, Resx.Employees);
        SetActiveMenuItems("ParentSettings", "EmployeesDataAssignment");
        ButtonWorkCity.Text = Resx.CityOfWork;
        ButtonZones.Text = Resx.Zones;

        if (!IsCallback && !IsPostBack)
            AddViewPageAudit("Employees");
    }

    protected void ButtonWorkCity_Click(object sender, EventArgs e)
    {
        OpenPanel("showPanelWorkCity");
    }

    protected void ButtonZones_Click(object sender, EventArgs e)
    {
        OpenPanel("showPanelZones");
    }

    private void OpenPanel(string function)
    {
        // Assigned before the empty check, so an empty selection also clears the ids that an
        // earlier click stored.
        idsValues = SelectionTree.GetSelectedEmployees().Select(employee => employee.ToString()).ToList();
        if (idsValues.Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;
        }

        // The script key is the function name, so each panel's call is registered at most once per
        // response.
        ScriptManager.RegisterStartupScript(this, GetType(), function, function + "();", true);
    }
}
