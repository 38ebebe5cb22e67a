/*
 * Sets zone access for a batch of employees. On the first GET the page records an audit entry and
 * fills a zone list box nested inside a dropdown editor. On save, each employee in idsValues gets
 * the allowAllZones flag. When that flag is off, any selected zones the employee lacks are also
 * added. Assignments are only added; existing zone links are never removed here. The checkbox
 * handler disables the dropdown while "all zones" is checked.
 */
using time.track.logic;
using System;
using DevExpress.Web;
using DataLayer;
using System.Data;
using Resources = time.track.logic.Resources;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelZones : BasePageExtended
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess())
                return;

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                string textPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ZonesPanel", "PT"));
                string textEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ZonesPanel", "EN"));
                string textFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ZonesPanel", "FR"));
                string textES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ZonesPanel", "ES"));

                Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", textPT, textEN, textFR, textES, EmployeeDetails.User.IdUsers.ToString(), "Portal");

                // The list box sits inside the dropdown and is found by its ID. If it is missing,
                // binding is skipped.
                ASPxListBox zonesList = (ASPxListBox)ASPxDropDownEditZones.FindControl("listBoxZones");
                if (zonesList != null)
                {
                    zonesList.DataSource = DbMethods.GetZones("", true);
                    zonesList.ValueField = "idZones";
                    zonesList.TextField = "name";
                    zonesList.DataBind();
                }
            }
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            ASPxListBox zonesList = (ASPxListBox)ASPxDropDownEditZones.FindControl("listBoxZones");

            // The empty-selection check runs only when all zones is off and the list box was
            // found. If the list box is missing, the flag is still written for each employee.
            if (!ASPxCheckBoxAllZones.Checked && zonesList != null && zonesList.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.SelectZone, "Error");
                return;
            }

            foreach (string idEmployee in idsValues)
            {
                // The flag is stored as the string "1" or "0", and it is written before any zone
                // rows.
                DbMethods.UpdateEmployeeParameter(idEmployee, "allowAllZones", ASPxCheckBoxAllZones.Checked ? "1" : "0");

                if (zonesList != null && !ASPxCheckBoxAllZones.Checked)
                {
                    // Reads the employee's current zone links once, so zones already assigned are
                    // skipped instead of inserted twice.
                    DataTable tableZonesEmployees = DbMethods.GetEmployeesZones(idEmployee);

                    foreach (ListEditItem item in zonesList.SelectedItems)
                    {
                        // Builds a filter such as idZones = 'z1' for each selected item. An empty
                        // result means the zone is not linked yet, so it is added.
                        DataRow[] rowsFound = tableZonesEmployees.Select(string.Format("idZones = '{0}'", item.Value));
                        if (rowsFound != null && rowsFound.Length == 0)
                        {
                            DbMethods.AddEmployeesZones(idEmployee, item.Value.ToString());
                        }
                    }
                }
            }

            // Shows a different success message when all zones were allowed, since no zone rows
            // were written in that case.
            if (!ASPxCheckBoxAllZones.Checked)
                ShowAlertBox(Resources.Localization.Resx.ZonesSuccess, "Success");
            else
                ShowAlertBox(Resources.Localization.Resx.ZonesSuccess2, "Success");
        }

        /// <summary>
        /// Disables the zone picker while all zones is checked, which matches the save handler
        /// ignoring selected zones in that mode.
        /// </summary>
        protected void ASPxCheckBoxAllZones_CheckedChanged(object sender, EventArgs e)
        {
            if (ASPxCheckBoxAllZones.Checked)
            {
                ASPxDropDownEditZones.Enabled = false;
            }
            else
            {
                ASPxDropDownEditZones.Enabled = true;
            }
        }

        private void loadLanguageResources()
        {
            this.ASPxLabelNumberText.Text = Resources.Localization.Resx.Zones + ":";
            this.ASPxCheckBoxAllZones.Text = Resources.Localization.Resx.AllowMovementsInAllZones;
            this.ButtonSave.Text = Resources.Localization.Resx.Confirm;
        }

    }
}
