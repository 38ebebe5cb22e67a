/*
 * Lets an employee record a clock movement from the portal and adjusts the form to that employee's
 * settings. On the first visit, Page_Load fills the task combo and always puts a code "0" entry in
 * it, binds the movement reasons, and reads per-employee parameters that can set allowDrag to
 * "false" or lock the send-position checkbox. The four static web methods each create a page
 * instance and pass a fixed movement type to addMoviment. addMoviment turns the task code and
 * coordinates into a request for Core.CheckMovementToAdd. It returns either that call's error
 * message or a fixed success token.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Web.UI.HtmlControls;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Enums;
using static time.track.utils.Shared;
using Resources = time.track.logic.Resources;

namespace time.track_portal.Employees
{
    public partial class PanelMakeMovement : BasePageExtended
    {
        protected UpdatePanel UpdatePanel1;
        protected HtmlInputHidden Hidden1;
        protected HtmlInputHidden Hidden2;
        protected HtmlInputHidden Hidden3;
        protected HtmlInputHidden Hidden4;
        protected ASPxCheckBox ASPxCheckBoxSendPosition;

        protected ASPxLabel ASPxLabelWorkCode;
        protected ASPxComboBox ASPxComboBoxWorkCode;

        protected ASPxLabel ASPxLabelJustification;
        protected ASPxComboBox ASPxComboBoxMovimentsReasons;

        protected ASPxLabel ASPxLabelObservations;
        protected ASPxMemo ASPxMemoJustification;

        /// <summary>
        /// These strings are filled by loadLanguageResources on every request so the markup can
        /// read them. allowDrag holds the text "true" or "false" rather than a bool.
        /// </summary>
        protected string stringSuccessAddMoviment = "";
        protected string stringErrorAddMoviment = "";
        protected string stringActualPosition = "";
        protected String allowDrag = "true";

        protected void Page_Load(object sender, EventArgs e)
        {
            // If access validation fails the method stops here, so no labels, data binding or
            // audit entry happen for that request.
            if (!ValidateUserAccess())
                return;

            // This runs before the first-visit check, so labels and message strings are set on
            // postbacks and callbacks as well.
            loadLanguageResources();

            // Binding, the audit entry and the parameter reads happen only on the first plain
            // request, not on each round trip.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("AddMovementPanel");
                // An AllowAllTasks of 0 limits the list to the employee's own tasks. Any other
                // value loads the full task list through getAllTaskManagement with fixed
                // arguments.
                if (TimeTrackLogic.Logic.EmployeeDetails.Employee.AllowAllTasks == 0)
                {
                    dtTasks = TimeTrackLogic.Logic.DbMethods.GetEmployeesTaskManagement(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
                }
                else
                {
                    dtTasks = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, "4a4ba34f-3395-4544-843c-db227dd9c1fb", true, false, false);
                }
                // Code "0" means no task in addMoviment, so it must always be selectable. For
                // example, with tasks 12 and 15 a row "0 - <Time text>" is inserted at index 0 and
                // selected. If a code "0" row already exists it stays where it is, and index 0
                // selects whatever row comes first.
                if (dtTasks.Select("code = '0'").Length== 0)
                {
                    DataRow row = dtTasks.NewRow();
                    row["codeName"] = "0 - "+Resources.Localization.Resx.Time;
                    row["code"] = "0";
                    dtTasks.Rows.InsertAt(row, 0);
                }

                ASPxComboBoxWorkCode.TextField = "codeName";
                ASPxComboBoxWorkCode.ValueField = "code";

                // The combo is bound to a copy of the table, so later changes to dtTasks do not
                // reach the combo's data source.
                ASPxComboBoxWorkCode.DataSource = dtTasks.Copy();
                ASPxComboBoxWorkCode.DataBind();
                ASPxComboBoxWorkCode.SelectedIndex = 0;

                ASPxComboBoxMovimentsReasons.TextField = "Name";
                // Text and value both use Name, so the value the combo posts is the reason's
                // display text.
                ASPxComboBoxMovimentsReasons.ValueField = "Name";
                ASPxComboBoxMovimentsReasons.DataSource = TimeTrackLogic.Logic.AuxiliarTables.MovimentReasons;
                ASPxComboBoxMovimentsReasons.DataBind();

                // If the parameter read fails, the error is only logged and the defaults stay:
                // allowDrag "true" and the checkbox as declared.
                try
                {
                    
                    dtEmployeesParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
                    if (dtEmployeesParameters.Rows.Count > 0)
                    {
                        for (var ix = 0; ix < dtEmployeesParameters.Rows.Count; ix+=1)

                        {
                            // Each row is a name/value pair, and names other than the two below
                            // are ignored. A "0" for allowDrag switches it off, and no later row
                            // turns it back on.
                            switch (dtEmployeesParameters.Rows[ix]["name"].ToString())

                            {

                                case "allowDrag":
                                    if (dtEmployeesParameters.Rows[ix]["value"].ToString() == "0")

                                    {
                                        allowDrag = "false";
                                    }

                                    break;

                                // A value of "1" forces position sending on and disables the
                                // checkbox so the employee cannot clear it.
                                case "notAllowRemoveSendPosition":
                                    if (dtEmployeesParameters.Rows[ix]["value"].ToString() == "1")
                                    {
                                        ASPxCheckBoxSendPosition.Checked = true;
                                        ASPxCheckBoxSendPosition.Enabled = false;
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    Log.Error("", ex);
                }

            }
        }

        private void loadLanguageResources()
        {
            ASPxCheckBoxSendPosition.Text = Resources.Localization.Resx.SendPosition;
            stringSuccessAddMoviment = Resources.Localization.Resx.SuccessfullyAddedMovement;
            stringErrorAddMoviment = Resources.Localization.Resx.ErrorAddingMovement;
            stringActualPosition = Resources.Localization.Resx.ActualPosition;

            ASPxLabelWorkCode.Text = Resources.Localization.Resx.TaskCode + ":";
            ASPxLabelJustification.Text = Resources.Localization.Resx.Justification + ":";
            ASPxLabelObservations.Text = Resources.Localization.Resx.Observations + ":";
        }

        /// <summary>
        /// Page web methods are static, so each one builds a new page instance to reach
        /// addMoviment. The four methods differ only in the movement type they pass.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string BreakExit(string latitude, string longitude,
            string checkedValue, string workCodeIndex, string justification)
        {
            var panel = new PanelMakeMovement();
            return panel.addMoviment(Oids.idMovimentsTypeExitForBreak, latitude, longitude, checkedValue, workCodeIndex, justification);
        }

        [System.Web.Services.WebMethod]
        public static string BreakEntry(string latitude, string longitude,
            string checkedValue, string workCodeIndex, string justification)
        {
             var panel = new PanelMakeMovement();
            return panel.addMoviment(Oids.idMovimentsTypeEntryAfterBreak, latitude, longitude, checkedValue, workCodeIndex, justification);
        }

        [System.Web.Services.WebMethod]
        public static string ExitWork(string latitude, string longitude,
            string checkedValue, string workCodeIndex, string justification)
        {
            var panel = new PanelMakeMovement();
            return panel.addMoviment(Oids.idMovimentsTypeExitWork, latitude, longitude, checkedValue, workCodeIndex, justification);
        }

        [System.Web.Services.WebMethod]
        public static string EntryWork(string latitude, string longitude,
            string checkedValue, string workCodeIndex, string justification)
        {
            Log.Debug("Entry Work");
            var panel = new PanelMakeMovement();
            return panel.addMoviment(Oids.idMovimentsTypeEntryWork, latitude, longitude, checkedValue, workCodeIndex, justification);
        }

        /// <summary>
        /// Takes the client's string inputs, keeps coordinates only when position sending is on,
        /// may swap the movement type for a task type, and then submits through
        /// Core.CheckMovementToAdd.
        /// </summary>
        public string addMoviment(Guid idMovimentType, string latitudeFrom, string longitudeFrom, string checkedValue, string workCodeIndex, string justificationText = "")
        {
            double latitude = 0;
            double longitude = 0;

          // Convert.ToBoolean accepts "true" or "false" in any case and returns false for null.
          // Any other text throws, and nothing in this method catches it. When the box is off,
          // both coordinates stay 0.
          if (Convert.ToBoolean(checkedValue))
          {
            latitude = SharedUtils.GetDouble(latitudeFrom, 0);
            longitude = SharedUtils.GetDouble(longitudeFrom, 0);
          }

          // Despite its name, workCodeIndex carries the task code value. "0" keeps the original
          // movement type and sends work code "0". Any other code, such as "12", is sent as task
          // 12: a type that IsEntryMovement accepts becomes a task start, and any other type
          // becomes a task stop.
          var idTask = "0";
          if (workCodeIndex != "0")
            {
                idTask = workCodeIndex;

                if (SharedUtils.IsEntryMovement(idMovimentType, false))
                {
                    idMovimentType = Oids.idMovimentsTypeTaskStart;
                }
                else
                {
                    idMovimentType = Oids.idMovimentsTypeTaskStop;
                }
            }

            // The employee id comes from TimeTrackLogic.Logic.EmployeeDetails and the user id from
            // EmployeeDetails.User. The source is always marked as Portal.
            ResultDto<MovementDto> objResult = Core.CheckMovementToAdd(
                TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees,
                MovementSource.Portal,
                movimentType: idMovimentType,
                justification: justificationText,
                idUser: EmployeeDetails.User.IdUsers,
                workCode: idTask,
                latitude: latitude,
                longitude: longitude);

            // On failure the client receives the error message text. On success it receives the
            // fixed token "SuccessAddMoviment", not a localized message, so client code must
            // compare against that literal.
            if (objResult.Success == false)
            {
                return objResult.ErrorMessage;
            }

            return  "SuccessAddMoviment";

        }

    }

}
