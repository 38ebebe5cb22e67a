/*
 * Lists machines in a DevExpress grid and lets the user delete, enable or disable them, or open
 * the details page. Page_Load checks module access and sets the localized texts. On the first
 * request it loads all machines into sessionDataTableMachines through LoadInitData, and later
 * postbacks and callbacks rebind that same table. LoadInitData adds a display column, activeText,
 * before binding. Each action handler calls DbMethods.deleteMachine and then reloads through
 * LoadInitData, so the shared table and the grid show the new state. Delete results reach the
 * browser through grid JSProperties, while enable and disable write a system audit text in four
 * languages.
 */
using System;
using static time.track.utils.Shared;
using time.track.logic.Resources.Localization;

namespace time.track
{
    public partial class TaskManagement_MachinesList : BasePageExtended
    {
        //Strings that are necessary to treat the localization
        public string delete;
        public string yes;
        public string no;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Any exception below is logged and swallowed, so the page still renders, possibly
            // with an unbound grid.
            try
            {
                var validModuleTaskManagement = this.TimeTrackLogic?.fLicence?.ModuleTaskManagement;
                // When access is refused nothing else runs: no texts, no data binding and no
                // redirect URL.
                if (!ValidateUserAccess(null, validModuleTaskManagement))
                    return;

                // Runs before the first-load branch, so labels, menu and grid texts are set on
                // every request, postbacks and callbacks included.
                loadLanguageResources();
                // Only the first plain request records the page view and queries the database;
                // callbacks and postbacks repeat neither.
                if (!IsCallback & !IsPostBack)
                {
                    AddViewPageAudit("Machines");
                    LoadInitData();
                }
                else
                {
                    // A postback or callback needs the grid's data again to handle its event, so
                    // the table loaded earlier is reused instead of querying again; if it is null
                    // the grid stays unbound.
                    if (sessionDataTableMachines != null)
                    {
                        ASPxGridView1.DataSource = sessionDataTableMachines;
                        ASPxGridView1.DataBind();
                    }
                }

                // Set on every request, so the client-side grid always receives the details URL
                // prefix, which ends with an empty idMachines query parameter.
                ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "MachinesDetails.aspx?idMachines=";
            }
            catch (Exception er)
            {
                Log.Error(er.Message, er);
            }
        }

        /// <summary>
        /// Loading names from the localization resources that are in TimeTrackLogic
        /// </summary>
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.TaskManagement, Resx.Machine);
            SetActiveMenuItems("ParentTaskManagement", "Machines");
            ConfigureGridResources(ASPxGridView1);
            PageHeaderLabel.Text = Resx.Machines;

            ButtonNew.Text = Resx.New;

            delete = Resx.DeleteQuestion;
            yes = Resx.Confirm;
            no = Resx.Cancel;
        }

        private void LoadInitData()
        {
            // Replaces the shared table with a fresh copy of all machines; the handlers below call
            // this after a successful change so the grid and the table agree.
            sessionDataTableMachines = TimeTrackLogic.Logic.DbMethods.getAllMachines();
            // The display column is added after the query, so the query result must not already
            // have a column named activeText, or Columns.Add throws.
            sessionDataTableMachines.Columns.Add("activeText", typeof(string));

            for (int i = 0; i < sessionDataTableMachines.Rows.Count; i++)
            {
                // The active value is compared as text, so only a value whose ToString is "1" gets
                // the first fixed text; 0, any other value, or DBNull (which gives an empty
                // string) gets the second. Neither text comes from Resx.
                if (sessionDataTableMachines.Rows[i]["active"].ToString() == "1")
                {
                    sessionDataTableMachines.Rows[i]["activeText"] = "Sim";
                }
                else
                {
                    sessionDataTableMachines.Rows[i]["activeText"] = "Não";
                }
            }

            ASPxGridView1.DataSource = sessionDataTableMachines;
            ASPxGridView1.DataBind();
        }

        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            this.Page.Response.Redirect("~/TaskManagement/MachinesDetails.aspx"); //Redirect to new machine
        }

        protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Cancels the grid's own delete so it does not try to remove the row from its data
            // source; the database call below does the delete, and a reload shows it.
            e.Cancel = true;

            //Get id
            string id = e.Keys["idMachines"].ToString();

            try
            {
                // Only a return of exactly 0 counts as success here; any other value shows the
                // error alert and leaves the grid as it was.
                if (TimeTrackLogic.Logic.DbMethods.deleteMachine(id, 0) == 0) //Delete machines
                {
                    // These JSProperties go back to the client with the callback response; icon
                    // "s" pairs with the success message and "e" with the error message.
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.MachineDeletedSuccessfully;
                    LoadInitData();
                }
                else
                {
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleting;
                }
            }
            catch (Exception er)
            {
                // The id is logged with the exception, and the user sees the same error alert as
                // for a non-zero return.
                Log.Error("Error delete machine: " + id, er);
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleting;
            }
        }

        protected void ImageButtonEnable_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            // CommandArgument must hold the id and the name separated by ';'. With no ';', index
            // [1] throws before the try block, and the exception is not caught here.
            string[] stringIds = e.CommandArgument.ToString().Split(';');
            string id = stringIds[0];
            string name = stringIds[1];

            try
            {
                // Flag 1 is passed here and flag 0 in the disable handler; unlike the row delete,
                // any return of 0 or more counts as success, and no alert is set.
                int done = TimeTrackLogic.Logic.DbMethods.deleteMachine(id, 1);

                if (done >= 0)
                {
                    LoadInitData();

                    // Each language's audit text is that language's Machine word, then the name
                    // from the argument, then its ActiveF word, joined by single spaces.
                    string txtChangeStatusPT = string.Format(logic.Shared.Rm_GetString("Machine", "PT") + " {0} {1}",stringIds[1], logic.Shared.Rm_GetString("ActiveF", "PT"));
                    string txtChangeStatusEN = string.Format(logic.Shared.Rm_GetString("Machine", "EN") + " {0} {1}", stringIds[1], logic.Shared.Rm_GetString("ActiveF", "EN"));
                    string txtChangeStatusFR = string.Format(logic.Shared.Rm_GetString("Machine", "FR") + " {0} {1}", stringIds[1], logic.Shared.Rm_GetString("ActiveF", "FR"));
                    string txtChangeStatusES = string.Format(logic.Shared.Rm_GetString("Machine", "ES") + " {0} {1}", stringIds[1], logic.Shared.Rm_GetString("ActiveF", "ES"));
                    // Stored under a fixed identifier, together with the current user's id and the
                    // source "Portal".
                    TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", txtChangeStatusPT, txtChangeStatusEN, txtChangeStatusFR, txtChangeStatusES,
                                TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");
                }
                else
                    Log.Error("Error enable Machine " + done.ToString());
            }
            catch (Exception er)
            {
                Log.Error("Error enable Machine: " + name, er);
            }
        }

        protected void ImageButtonDisable_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            string[] stringIds = e.CommandArgument.ToString().Split(';');
            string id = stringIds[0];
            string name = stringIds[1];

            try
            {
                // Same call and flag as the row-delete handler, but here any return of 0 or more
                // counts as success.
                int done = TimeTrackLogic.Logic.DbMethods.deleteMachine(id, 0);

                if (done >= 0)
                {
                    LoadInitData();

                    // Same audit pattern as enabling, with the DisableF word in place of ActiveF.
                    string txtChangeStatusPT = string.Format(logic.Shared.Rm_GetString("Machine", "PT") + " {0} {1}", stringIds[1], logic.Shared.Rm_GetString("DisableF", "PT"));
                    string txtChangeStatusEN = string.Format(logic.Shared.Rm_GetString("Machine", "EN") + " {0} {1}", stringIds[1], logic.Shared.Rm_GetString("DisableF", "EN"));
                    string txtChangeStatusFR = string.Format(logic.Shared.Rm_GetString("Machine", "FR") + " {0} {1}", stringIds[1], logic.Shared.Rm_GetString("DisableF", "FR"));
                    string txtChangeStatusES = string.Format(logic.Shared.Rm_GetString("Machine", "ES") + " {0} {1}", stringIds[1], logic.Shared.Rm_GetString("DisableF", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", txtChangeStatusPT, txtChangeStatusEN, txtChangeStatusFR, txtChangeStatusES,
                                TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");
                }
                else
                    Log.Error("Error disable Machine " + done.ToString());
            }
            catch (Exception er)
            {
                Log.Error("Error disable Machine: " + name, er);
            }
        }
    }
}
