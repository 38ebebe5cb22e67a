/*
 * Sets one work city for a batch of employees. On the first GET the page records an audit entry
 * and binds the city combo box with a fixed city preselected. The save handler requires a
 * selection and then writes it to every employee ID in idsValues. Labels are localized on every
 * request, including postbacks.
 */
using time.track.logic;
using System;
using DevExpress.Web;
using DataLayer;
using Resources = time.track.logic.Resources;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelWorkCity : BasePageExtended
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess())
                return;

            loadLanguageResources();
            // The audit entry and data binding run only on the first GET. This keeps the user's
            // combo selection across postbacks and stops a save from logging another view.
            if (!IsCallback && !IsPostBack)
            {
                // Each audit text fills the "ViewPage" format with the "GenderPanel" resource in
                // one language, so the entry is stored in four languages.
                string textPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("GenderPanel", "PT"));
                string textEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("GenderPanel", "EN"));
                string textFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("GenderPanel", "FR"));
                string textES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("GenderPanel", "ES"));

                Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", textPT, textEN, textFR, textES, EmployeeDetails.User.IdUsers.ToString(), "Portal");

                this.ASPxComboBoxWorkCity.Items.Clear();
                this.ASPxComboBoxWorkCity.DataSource = AuxiliarTables.Cities;
                this.ASPxComboBoxWorkCity.ValueField = "IdCity";
                this.ASPxComboBoxWorkCity.TextField = "Name";
                this.ASPxComboBoxWorkCity.DataBind();
                this.ASPxComboBoxWorkCity.Value = "34e64f4f-07a3-4723-a660-27a1eef32f0d";
            }

        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Value is null when no city is chosen. Without this guard, the ToString call below
            // would throw.
            if (this.ASPxComboBoxWorkCity.Value == null)
            {
                ShowAlertBox(Resources.Localization.Resx.RequiredFields + ": " + Resources.Localization.Resx.CityOfWork, "Warning");
                return;
            }
            string value = this.ASPxComboBoxWorkCity.Value.ToString();

            // idsValues is inherited and holds the target employees. If it is empty, nothing is
            // updated but the success alert is still shown.
            foreach (string idEmployee in idsValues)
            {
                DbMethods.UpdateEmployeeWorkCity(idEmployee, value);
            }
            ShowAlertBox(Resources.Localization.Resx.ChangedWithASuccess, "Success");
        }

        private void loadLanguageResources()
        {
            this.ASPxLabelWorkCity.Text = Resources.Localization.Resx.CityOfWork + ":";
            this.ButtonSave.Text = Resources.Localization.Resx.Confirm;
        }
    }
}
