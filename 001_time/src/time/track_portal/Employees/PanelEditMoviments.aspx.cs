/*
 * Lets a user review the stored movement records of one employee for one day and edit them. The
 * editable parts are each record's type, zone and time, access and ignore-to-break-time flags; a
 * single record can also be flagged as ignored. Page_Load checks access and localizes texts on
 * every request. On the first request only, it also writes a view audit, disables flag editing
 * without permission, binds the type and zone lists through loadInitialData and fills the form
 * through refreshData. refreshData loads the day's rows into dtMoviments and shows rows 0 to 11 in
 * the twelve fixed slots divMov1 to divMov12. The save and delete handlers read dtMoviments by
 * those same positions, so its row order must match what the slots display.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using time.track.logic;
using Resources = time.track.logic.Resources;
using Dtos = time.track.logic.Dtos;

namespace time.track_portal.Employees
{
    /// <summary>
    /// Page class on BasePageExtended. idEmployeeEdit, dateEmployeeEdit, EditTask, dtMoviments,
    /// idMovimentsEdit, idExceptionTrated and ParametersDto are used but not declared in this
    /// non-partial class, so they are inherited. The layout has exactly twelve slot groups, each
    /// written out by index. Adding a thirteenth slot therefore means extending Page_Load,
    /// refreshData, loadInitialData, loadLanguageResources and ButtonSave_Click, plus adding a new
    /// delete handler, all together.
    /// </summary>
    public class PanelEditMoviments : BasePageExtended
    {
        /// <summary>
        /// Starts as the Portuguese word. loadLanguageResources replaces it with the localized
        /// Movements resource on every request, because that method runs before the postback test
        /// in Page_Load.
        /// </summary>
        protected string textMoviments = "Movimentos";

        protected UpdatePanel UpdatePanel1;
        /// <summary>
        /// Employee number label filled by loadInitialData from the first row returned by
        /// getEmployee; ASPxLabelNumberText is its localized caption.
        /// </summary>
        protected ASPxLabel ASPxLabelNumberText;
        protected ASPxLabel ASPxLabelNumber;
        protected ASPxLabel ASPxLabelNameText;
        /// <summary>
        /// Employee name label, filled together with the number label and left as it was when
        /// getEmployee returns no row.
        /// </summary>
        protected ASPxLabel ASPxLabelName;
        protected ASPxLabel ASPxLabelDateText;
        /// <summary>
        /// Date picker for the listed day. loadInitialData copies dateEmployeeEdit into it, and
        /// ASPxDateEdit_DateChanged copies it back before reloading. refreshData itself reads
        /// dateEmployeeEdit, not this control.
        /// </summary>
        protected ASPxDateEdit ASPxDateEdit;
        /// <summary>
        /// Last argument of the non-task movements query in refreshData, so it matters only when
        /// EditTask is false; loadInitialData hides it when EditTask is true. Toggling it changes
        /// nothing until refreshData runs again, for example through Consult or a date change.
        /// </summary>
        protected ASPxCheckBox ASPxCheckBoxAccessMovements;
        /// <summary>
        /// Opens the client-side new-movement panel through ASPxButtonNew_Click; it does not add a
        /// slot or write data on the server.
        /// </summary>
        protected ASPxButton ASPxButtonNew;
        /// <summary>
        /// Triggers ButtonSave_Click, which writes the type, zone and flag state of every slot that
        /// has a loaded row.
        /// </summary>
        protected ASPxButton ButtonSave;
        /// <summary>
        /// Triggers ASPxButtonConsult_Click, which reloads the slots from storage with the current
        /// date and access checkbox without saving.
        /// </summary>
        protected ASPxButton ASPxButtonConsult;

        /// <summary>
        /// Slot 1 shows row 0 of dtMoviments. Slot n always maps to row n - 1 in refreshData,
        /// ButtonSave_Click and the delete handlers. refreshData hides every div first and shows
        /// slot n only when at least n rows came back; with 3 rows, slots 1 to 3 are shown and 4 to
        /// 12 stay hidden.
        /// </summary>
        protected HtmlGenericControl divMov1;
        protected ASPxLabel ASPxLabelTime1;
        /// <summary>
        /// Filled from the row's date column and disabled by refreshData. ButtonSave_Click takes
        /// the date from dtMoviments, so the stored time is not changed from this slot.
        /// </summary>
        protected ASPxTimeEdit ASPxTimeEdit1;
        protected ASPxLabel ASPxLabelType1;
        /// <summary>
        /// Bound in loadInitialData to the fixed type list, with idMovimentsType as value. On save
        /// its Value becomes the new type id, except for the two stored type ids that refreshData
        /// leaves unmapped.
        /// </summary>
        protected ASPxComboBox ASPxComboBoxType1;
        protected ASPxLabel ASPxLabelJustification1;
        /// <summary>
        /// Justification text, shown from the row and disabled by refreshData; ButtonSave_Click
        /// passes no justification to either update call.
        /// </summary>
        protected ASPxTextBox ASPxTextBoxJustification1;
        protected ASPxLabel ASPxLabelZones1;
        /// <summary>
        /// Zone list bound to the idZones column of GetZones. A null Value is saved as an empty
        /// idZones string.
        /// </summary>
        protected ASPxComboBox ASPxComboBoxZones1;
        /// <summary>
        /// The is-time, is-access and ignore-to-break-time boxes are read on save and passed to
        /// both update calls. Page_Load disables these three on the first load when the
        /// change-parameters function is missing.
        /// </summary>
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment1;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment1;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified1;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime1;
        /// <summary>
        /// Calls deleteMoviment(0). loadLanguageResources hides all twelve delete buttons when the
        /// delete-movement function is missing.
        /// </summary>
        protected ASPxButton ASPxButtonDelete1;

        /// <summary>
        /// Slot 2, bound to row index 1, with the same controls and rules as slot 1.
        /// </summary>
        protected HtmlGenericControl divMov2;
        protected ASPxLabel ASPxLabelTime2;
        protected ASPxTimeEdit ASPxTimeEdit2;
        protected ASPxLabel ASPxLabelType2;
        protected ASPxComboBox ASPxComboBoxType2;
        protected ASPxLabel ASPxLabelJustification2;
        protected ASPxTextBox ASPxTextBoxJustification2;
        protected ASPxLabel ASPxLabelZones2;
        protected ASPxComboBox ASPxComboBoxZones2;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment2;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment2;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified2;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime2;
        protected ASPxButton ASPxButtonDelete2;

        /// <summary>
        /// Slot 3, bound to row index 2.
        /// </summary>
        protected HtmlGenericControl divMov3;
        protected ASPxLabel ASPxLabelTime3;
        protected ASPxTimeEdit ASPxTimeEdit3;
        protected ASPxLabel ASPxLabelType3;
        protected ASPxComboBox ASPxComboBoxType3;
        protected ASPxLabel ASPxLabelJustification3;
        protected ASPxTextBox ASPxTextBoxJustification3;
        protected ASPxLabel ASPxLabelZones3;
        protected ASPxComboBox ASPxComboBoxZones3;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment3;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment3;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified3;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime3;
        protected ASPxButton ASPxButtonDelete3;

        /// <summary>
        /// Slot 4, bound to row index 3.
        /// </summary>
        protected HtmlGenericControl divMov4;
        protected ASPxLabel ASPxLabelTime4;
        protected ASPxTimeEdit ASPxTimeEdit4;
        protected ASPxLabel ASPxLabelType4;
        protected ASPxComboBox ASPxComboBoxType4;
        protected ASPxLabel ASPxLabelJustification4;
        protected ASPxTextBox ASPxTextBoxJustification4;
        protected ASPxLabel ASPxLabelZones4;
        protected ASPxComboBox ASPxComboBoxZones4;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment4;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment4;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified4;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime4;
        protected ASPxButton ASPxButtonDelete4;

        /// <summary>
        /// Slot 5, bound to row index 4.
        /// </summary>
        protected HtmlGenericControl divMov5;
        protected ASPxLabel ASPxLabelTime5;
        protected ASPxTimeEdit ASPxTimeEdit5;
        protected ASPxLabel ASPxLabelType5;
        protected ASPxComboBox ASPxComboBoxType5;
        protected ASPxLabel ASPxLabelJustification5;
        protected ASPxTextBox ASPxTextBoxJustification5;
        protected ASPxLabel ASPxLabelZones5;
        protected ASPxComboBox ASPxComboBoxZones5;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment5;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment5;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified5;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime5;
        protected ASPxButton ASPxButtonDelete5;

        /// <summary>
        /// Slot 6, bound to row index 5.
        /// </summary>
        protected HtmlGenericControl divMov6;
        protected ASPxLabel ASPxLabelTime6;
        protected ASPxTimeEdit ASPxTimeEdit6;
        protected ASPxLabel ASPxLabelType6;
        protected ASPxComboBox ASPxComboBoxType6;
        protected ASPxLabel ASPxLabelJustification6;
        protected ASPxTextBox ASPxTextBoxJustification6;
        protected ASPxLabel ASPxLabelZones6;
        protected ASPxComboBox ASPxComboBoxZones6;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment6;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment6;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified6;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime6;
        protected ASPxButton ASPxButtonDelete6;

        /// <summary>
        /// Slot 7, bound to row index 6.
        /// </summary>
        protected HtmlGenericControl divMov7;
        protected ASPxLabel ASPxLabelTime7;
        protected ASPxTimeEdit ASPxTimeEdit7;
        protected ASPxLabel ASPxLabelType7;
        protected ASPxComboBox ASPxComboBoxType7;
        protected ASPxLabel ASPxLabelJustification7;
        protected ASPxTextBox ASPxTextBoxJustification7;
        protected ASPxLabel ASPxLabelZones7;
        protected ASPxComboBox ASPxComboBoxZones7;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment7;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment7;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified7;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime7;
        protected ASPxButton ASPxButtonDelete7;

        /// <summary>
        /// Slot 8, bound to row index 7.
        /// </summary>
        protected HtmlGenericControl divMov8;
        protected ASPxLabel ASPxLabelTime8;
        protected ASPxTimeEdit ASPxTimeEdit8;
        protected ASPxLabel ASPxLabelType8;
        protected ASPxComboBox ASPxComboBoxType8;
        protected ASPxLabel ASPxLabelJustification8;
        protected ASPxTextBox ASPxTextBoxJustification8;
        protected ASPxLabel ASPxLabelZones8;
        protected ASPxComboBox ASPxComboBoxZones8;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment8;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment8;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified8;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime8;
        protected ASPxButton ASPxButtonDelete8;

        /// <summary>
        /// Slot 9, bound to row index 8.
        /// </summary>
        protected HtmlGenericControl divMov9;
        protected ASPxLabel ASPxLabelTime9;
        protected ASPxTimeEdit ASPxTimeEdit9;
        protected ASPxLabel ASPxLabelType9;
        protected ASPxComboBox ASPxComboBoxType9;
        protected ASPxLabel ASPxLabelJustification9;
        protected ASPxTextBox ASPxTextBoxJustification9;
        protected ASPxLabel ASPxLabelZones9;
        protected ASPxComboBox ASPxComboBoxZones9;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment9;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment9;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified9;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime9;
        protected ASPxButton ASPxButtonDelete9;

        /// <summary>
        /// Slot 10, bound to row index 9.
        /// </summary>
        protected HtmlGenericControl divMov10;
        protected ASPxLabel ASPxLabelTime10;
        protected ASPxTimeEdit ASPxTimeEdit10;
        protected ASPxLabel ASPxLabelType10;
        protected ASPxComboBox ASPxComboBoxType10;
        protected ASPxLabel ASPxLabelJustification10;
        protected ASPxTextBox ASPxTextBoxJustification10;
        protected ASPxLabel ASPxLabelZones10;
        protected ASPxComboBox ASPxComboBoxZones10;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment10;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment10;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified10;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime10;
        protected ASPxButton ASPxButtonDelete10;

        /// <summary>
        /// Slot 11, bound to row index 10.
        /// </summary>
        protected HtmlGenericControl divMov11;
        protected ASPxLabel ASPxLabelTime11;
        protected ASPxTimeEdit ASPxTimeEdit11;
        protected ASPxLabel ASPxLabelType11;
        protected ASPxComboBox ASPxComboBoxType11;
        protected ASPxLabel ASPxLabelJustification11;
        protected ASPxTextBox ASPxTextBoxJustification11;
        protected ASPxLabel ASPxLabelZones11;
        protected ASPxComboBox ASPxComboBoxZones11;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment11;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment11;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified11;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime11;
        protected ASPxButton ASPxButtonDelete11;

        /// <summary>
        /// Slot 12, bound to row index 11; no slot exists for row 12 or later.
        /// </summary>
        protected HtmlGenericControl divMov12;
        protected ASPxLabel ASPxLabelTime12;
        protected ASPxTimeEdit ASPxTimeEdit12;
        protected ASPxLabel ASPxLabelType12;
        protected ASPxComboBox ASPxComboBoxType12;
        protected ASPxLabel ASPxLabelJustification12;
        protected ASPxTextBox ASPxTextBoxJustification12;
        protected ASPxLabel ASPxLabelZones12;
        protected ASPxComboBox ASPxComboBoxZones12;
        protected ASPxCheckBox ASPxCheckBoxIsTimeMoviment12;
        protected ASPxCheckBox ASPxCheckBoxIsAccessMoviment12;
        protected ASPxCheckBox ASPxCheckBoxManualyClassified12;
        protected ASPxCheckBox ASPxCheckBoxIgnoreToBreakTime12;
        protected ASPxButton ASPxButtonDelete12;

        /// <summary>
        /// Runs on every request, including the postbacks raised by the save, delete, consult and
        /// date controls. The access check and localization run each time. The audit, the
        /// permission-based disabling, list binding and the first data load happen only on a plain
        /// first request. Later requests therefore rely on the controls keeping their state between
        /// requests, unless a handler calls refreshData.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // When ValidateUserAccess returns false, Page_Load returns before setting any text,
            // writing an audit or loading data.
            if (!ValidateUserAccess())
            {
                return;
            }

            // Placed before the IsPostBack test, so labels, button texts and delete button
            // visibility are applied again on every request, not only the first.
            loadLanguageResources();

            // IsCallback is true for callbacks and IsPostBack for postbacks. Only a request that
            // is neither enters this block.
            if (!IsCallback && !IsPostBack)
            {
                // Builds the audit text in four languages: each language's ViewPage format is
                // filled with that language's MoveEditPanel name, so the entry stores PT, EN, FR
                // and ES side by side.
                string PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("MoveEditPanel", "PT"));
                string EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("MoveEditPanel", "EN"));
                string FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("MoveEditPanel", "FR"));
                string ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("MoveEditPanel", "ES"));

                // Records the page view under a fixed audit id with the logged-in user's id and
                // the Portal source. It runs once per first load, not on postbacks.
                Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", PT, EN, FR, ES, EmployeeDetails.User.IdUsers.ToString(), "Portal");

                // Without the change-parameters function, the is-time, is-access and
                // ignore-to-break-time boxes of all twelve slots are disabled. The type combos,
                // zone combos and ManualyClassified boxes are not touched here.
                if (!Logic.FunctionExists(Oids.idFunctionstimetrackPortalMovimentsUpdateEditMovimentChangeParameters))
                {
                    ASPxCheckBoxIsTimeMoviment1.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment1.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime1.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment2.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment2.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime2.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment3.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment3.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime3.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment4.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment4.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime4.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment5.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment5.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime5.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment6.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment6.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime6.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment7.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment7.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime7.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment8.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment8.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime8.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment9.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment9.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime9.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment10.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment10.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime10.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment11.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment11.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime11.Enabled = false;

                    ASPxCheckBoxIsTimeMoviment12.Enabled = false;
                    ASPxCheckBoxIsAccessMoviment12.Enabled = false;
                    ASPxCheckBoxIgnoreToBreakTime12.Enabled = false;
                }

                // loadInitialData must come first: it binds the type combos that refreshData sets
                // by SelectedIndex and the zone combos whose Value refreshData assigns. In the
                // reverse order, those selections would target lists with no items.
                loadInitialData();
                // First fill of the slots for the employee and day in idEmployeeEdit and
                // dateEmployeeEdit.
                refreshData();
            }
        }

        /// <summary>
        /// Reloads dtMoviments and repaints the twelve slots. It first finds the day's time window:
        /// the work resume's start and end when a resume row exists, else the employee's schedule
        /// for the date, else the calendar default set at the top. It then queries task or non-task
        /// movements for that window depending on EditTask and copies rows 0 to 11 into the slots.
        /// Rows past the twelfth stay in dtMoviments but get no slot.
        /// </summary>
        private void refreshData()
        {
            // All slots are hidden before filling, so slots used by an earlier, longer result do
            // not stay visible; going from 7 rows to 4 hides slots 5 to 7 again.
            divMov1.Visible = false;
            divMov2.Visible = false;
            divMov3.Visible = false;
            divMov4.Visible = false;
            divMov5.Visible = false;
            divMov6.Visible = false;
            divMov7.Visible = false;
            divMov8.Visible = false;
            divMov9.Visible = false;
            divMov10.Visible = false;
            divMov11.Visible = false;
            divMov12.Visible = false;

            // Default window when neither the resume nor the schedule yields one: start is the
            // date part of dateEmployeeEdit and end is whatever SharedUtils.GetEndDay returns for
            // that start.
            DateTime start = dateEmployeeEdit.Date;
            DateTime end = SharedUtils.GetEndDay(start);

            // The resume is requested for exactly the calendar day, 00:00:00 to 23:59:59 via
            // AddDays(1).AddSeconds(-1), and only its first row is read. The empty string and six
            // false values are fixed arguments.
            DataTable dtResults = Logic.DbMethods.GetWorkResume(dateEmployeeEdit.Date, dateEmployeeEdit.Date.AddDays(1).AddSeconds(-1), idEmployeeEdit, "", false, false, false, false, false, false);
            // A null table or zero rows falls through to the schedule lookup instead.
            if (dtResults != null && dtResults.Rows.Count > 0)
            {
                // startOfDay and endOfDay from the resume replace the calendar window. If endOfDay
                // lies after midnight, movements from the next calendar day are loaded too; those
                // rows keep their own date, which deleteMoviment uses for its lock check.
                start = Convert.ToDateTime(dtResults.Rows[0]["startOfDay"]);
                end = Convert.ToDateTime(dtResults.Rows[0]["endOfDay"]);
            }
            else
            {
                //Independentemente do horario do colaborador, e feito o resume, por isso e para verificar as entradas nas branchs
                //Por isso em calculos de datas temos de verificar sempre o colaborador e nao o horario
                Dtos.ScheduleDto schedule = Core.GetScheduleFromDate(idEmployeeEdit, dateEmployeeEdit);
                // A null schedule keeps the calendar default from the top of the method.
                if (schedule != null)
                {
                    start = schedule.StartOfDay;
                    end = schedule.EndOfDay;
                }
            }

            // EditTask selects the mode. Task movements come from the work-code query; all others
            // come from the query without a work code, which also takes the access-movements
            // checkbox. loadInitialData fills the type combos from the same flag, so the positions
            // set below depend on both agreeing.
            if (EditTask)
            {
                // Task mode: movements with a work code for the employee inside start to end.
                dtMoviments = Logic.DbMethods.GetAllEmployeeMovimentsWorkCodeFrominterval(idEmployeeEdit, start, end);
            }
            else
            {
                // Non-task mode: movements without a work code inside start to end, with the
                // access checkbox deciding the last argument.
                dtMoviments = Logic.DbMethods.GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployeeEdit, start, end, ASPxCheckBoxAccessMovements.Checked);
            }

            // Walks every returned row, but only indexes 0 to 11 match a branch. With 15 rows, the
            // last three are skipped here and also in ButtonSave_Click.
            for (int i = 0; i < dtMoviments.Rows.Count; i++)
            {
                // Row 0 goes to slot 1; each later branch repeats the same steps for its own slot.
                if (i == 0)
                {
                    divMov1.Visible = true;

                    // Date and justification are shown read-only; a slot's editable fields are its
                    // type, zone and flag checkboxes.
                    ASPxTimeEdit1.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification1.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit1.Enabled = false;
                    ASPxTextBoxJustification1.Enabled = false;

                    // For the two ids tested here the type combo is not set, so it keeps what it
                    // held: position 0 after loadInitialData, or this slot's previous selection on
                    // a later refresh. ButtonSave_Click also skips the type update for these two
                    // ids, so the combo choice has no effect on them.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        // The remaining ids are mapped to list positions, not values. Position 0
                        // is the first row bound in loadInitialData, 1 the second, and so on.
                        // Several stored ids can share a position: any of the three ids here
                        // selects position 0, whose value on save is the first id of the bound
                        // list.
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            // Position 0 of the non-task list carries the 47dbbf47 id, one of the
                            // three tested above. A row stored as efbee471 or 5ff956ea is shown as
                            // that entry and saved as 47dbbf47.
                            ASPxComboBoxType1.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            // Position 3 is the fourth entry of the non-task list, bound to the
                            // ExitWork resource and to the id 15fdeb65, the first of the two
                            // tested.
                            ASPxComboBoxType1.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            // Position 2 holds the same id that is tested here, so the mapping
                            // round-trips: saving unchanged sends this id back and
                            // updateTimeAccessMoviment is used.
                            ASPxComboBoxType1.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            // Position 1 of the non-task list carries this same id, so this case
                            // also round-trips without a type update.
                            ASPxComboBoxType1.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            // Task ids use the two-row list built when EditTask is true. 84d060d0
                            // selects its own entry, while 9143b070 selects that entry too and is
                            // saved as 84d060d0.
                            ASPxComboBoxType1.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            // 414bd01e selects its own entry at position 1, while 85c61383 selects
                            // it too and is saved as 414bd01e. An id matching none of the branches
                            // leaves the combo as it was.
                            ASPxComboBoxType1.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    // The four flag columns are shown as stored; save sends back the three time,
                    // access and break flags, unchanged unless the user edits them.
                    ASPxCheckBoxManualyClassified1.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment1.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment1.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime1.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // ToString on a DBNull value yields an empty string, so a missing idZones
                    // shows as no selected zone (Value null). Save turns that null back into an
                    // empty idZones string.
                    ASPxComboBoxZones1.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                } 
                else if (i == 1)
                {
                    // Row index 1 fills slot 2 with the same read-only date and justification,
                    // type mapping, flag and zone steps as slot 1.
                    divMov2.Visible = true;

                    ASPxTimeEdit2.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification2.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit2.Enabled = false;
                    ASPxTextBoxJustification2.Enabled = false;

                    // The two kept ids leave ASPxComboBoxType2 unchanged; ButtonSave_Click does
                    // not update their type either.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            // A row stored with 5ff956ea, for example, selects position 0 here, as
                            // in slot 1.
                            ASPxComboBoxType2.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType2.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType2.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType2.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType2.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType2.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified2.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment2.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment2.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime2.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Empty idZones leaves ASPxComboBoxZones2 without a selection.
                    ASPxComboBoxZones2.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 2)
                {
                    // Row index 2 fills slot 3, following the slot 1 steps.
                    divMov3.Visible = true;

                    ASPxTimeEdit3.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification3.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit3.Enabled = false;
                    ASPxTextBoxJustification3.Enabled = false;

                    // Kept ids leave ASPxComboBoxType3 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType3.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType3.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType3.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType3.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType3.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType3.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified3.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment3.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment3.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime3.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 2, or no selection when the column is empty.
                    ASPxComboBoxZones3.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 3)
                {
                    // Row index 3 fills slot 4, following the slot 1 steps.
                    divMov4.Visible = true;

                    ASPxTimeEdit4.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification4.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit4.Enabled = false;
                    ASPxTextBoxJustification4.Enabled = false;

                    // Kept ids leave ASPxComboBoxType4 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType4.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType4.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType4.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType4.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType4.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType4.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified4.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment4.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment4.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime4.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 3, or no selection when the column is empty.
                    ASPxComboBoxZones4.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 4)
                {
                    // Row index 4 fills slot 5, following the slot 1 steps.
                    divMov5.Visible = true;

                    ASPxTimeEdit5.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification5.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit5.Enabled = false;
                    ASPxTextBoxJustification5.Enabled = false;

                    // Kept ids leave ASPxComboBoxType5 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType5.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType5.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType5.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType5.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType5.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType5.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified5.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment5.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment5.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime5.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 4, or no selection when the column is empty.
                    ASPxComboBoxZones5.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 5)
                {
                    // Row index 5 fills slot 6, following the slot 1 steps.
                    divMov6.Visible = true;

                    ASPxTimeEdit6.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification6.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit6.Enabled = false;
                    ASPxTextBoxJustification6.Enabled = false;

                    // Kept ids leave ASPxComboBoxType6 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                    )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType6.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType6.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType6.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType6.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType6.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType6.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified6.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment6.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment6.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime6.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 5, or no selection when the column is empty.
                    ASPxComboBoxZones6.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 6)
                {
                    // Row index 6 fills slot 7, following the slot 1 steps.
                    divMov7.Visible = true;

                    ASPxTimeEdit7.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification7.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit7.Enabled = false;
                    ASPxTextBoxJustification7.Enabled = false;

                    // Kept ids leave ASPxComboBoxType7 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType7.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType7.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType7.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType7.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType7.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType7.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified7.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment7.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment7.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime7.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 6, or no selection when the column is empty.
                    ASPxComboBoxZones7.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 7)
                {
                    // Row index 7 fills slot 8, following the slot 1 steps.
                    divMov8.Visible = true;

                    ASPxTimeEdit8.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification8.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit8.Enabled = false;
                    ASPxTextBoxJustification8.Enabled = false;

                    // Kept ids leave ASPxComboBoxType8 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType8.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType8.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType8.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType8.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType8.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType8.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified8.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment8.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment8.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime8.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 7, or no selection when the column is empty.
                    ASPxComboBoxZones8.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 8)
                {
                    // Row index 8 fills slot 9, following the slot 1 steps.
                    divMov9.Visible = true;

                    ASPxTimeEdit9.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification9.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit9.Enabled = false;
                    ASPxTextBoxJustification9.Enabled = false;

                    // Kept ids leave ASPxComboBoxType9 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType9.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType9.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType9.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType9.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType9.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType9.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified9.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment9.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment9.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime9.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 8, or no selection when the column is empty.
                    ASPxComboBoxZones9.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 9)
                {
                    // Row index 9 fills slot 10, following the slot 1 steps.
                    divMov10.Visible = true;

                    ASPxTimeEdit10.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification10.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit10.Enabled = false;
                    ASPxTextBoxJustification10.Enabled = false;

                    // Kept ids leave ASPxComboBoxType10 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType10.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType10.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType10.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType10.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType10.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType10.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified10.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment10.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment10.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime10.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 9, or no selection when the column is empty.
                    ASPxComboBoxZones10.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 10)
                {
                    // Row index 10 fills slot 11, following the slot 1 steps.
                    divMov11.Visible = true;

                    ASPxTimeEdit11.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification11.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit11.Enabled = false;
                    ASPxTextBoxJustification11.Enabled = false;

                    // Kept ids leave ASPxComboBoxType11 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType11.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType11.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType11.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType11.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType11.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType11.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified11.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment11.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment11.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime11.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 10, or no selection when the column is empty.
                    ASPxComboBoxZones11.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
                else if (i == 11)
                {
                    // Row index 11 fills slot 12, the last slot; any row after this one gets no
                    // controls.
                    divMov12.Visible = true;

                    ASPxTimeEdit12.DateTime = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    ASPxTextBoxJustification12.Text = dtMoviments.Rows[i]["justification"].ToString();

                    ASPxTimeEdit12.Enabled = false;
                    ASPxTextBoxJustification12.Enabled = false;

                    // Kept ids leave ASPxComboBoxType12 at its previous selection.
                    if (
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "1915450a-6903-4e24-9bfc-ef107adb1c11") ||
                        (dtMoviments.Rows[i]["movimentType"].ToString() == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                        )
                    {
                        //Manter no que esta
                    }
                    else
                    {
                        if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "efbee471-0088-4938-b963-2d3ef7b63a55") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                            )
                        {
                            ASPxComboBoxType12.SelectedIndex = 0; //ENTRADA
                        }
                        else if (
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "15fdeb65-f005-4af2-bce3-b65007b2044a") ||
                            (dtMoviments.Rows[i]["movimentType"].ToString() == "537680e4-965b-4464-a75d-9571fca36bb5")
                            )
                        {
                            ASPxComboBoxType12.SelectedIndex = 3; //SAIDA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            ASPxComboBoxType12.SelectedIndex = 2; //INICIO DE PAUSA
                        }
                        else if (dtMoviments.Rows[i]["movimentType"].ToString() == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            ASPxComboBoxType12.SelectedIndex = 1; //FIM DE PAUSA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "84d060d0-e5a8-45f9-b867-5f3553d9418c") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                            )
                        {
                            ASPxComboBoxType12.SelectedIndex = 0; //INICIO DE TAREFA
                        }
                        else if (
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "414bd01e-d4f4-4873-a2f2-30b748b36440") ||
                                (dtMoviments.Rows[i]["movimentType"].ToString() == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                            )
                        {
                            ASPxComboBoxType12.SelectedIndex = 1; //FIM DE TAREFA
                        }
                    }

                    ASPxCheckBoxManualyClassified12.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["manualyClassified"]);
                    ASPxCheckBoxIsTimeMoviment12.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isTimeMoviment"]);
                    ASPxCheckBoxIsAccessMoviment12.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["isAccessMoviment"]);
                    ASPxCheckBoxIgnoreToBreakTime12.Checked = Convert.ToBoolean(dtMoviments.Rows[i]["ignoreToBreakTime"]);

                    // Zone id of row 11, or no selection when the column is empty.
                    ASPxComboBoxZones12.Value = (string.IsNullOrEmpty(dtMoviments.Rows[i]["idZones"].ToString()) ? null : dtMoviments.Rows[i]["idZones"].ToString());
                }
            }
        }

        /// <summary>
        /// Prepares the parts of the form that do not depend on the movements: the type list, the
        /// zone list, the employee's name and number, and the date picker. It also hides all twelve
        /// slots, so on its own it leaves an empty form until refreshData runs.
        /// </summary>
        private void loadInitialData()
        {
            // In-memory list of selectable types: idMovimentsType is the value each type combo
            // returns on save, and name is the localized text shown.
            DataTable dtMoves = new DataTable();

            dtMoves.Columns.Add("idMovimentsType", typeof(string));
            dtMoves.Columns.Add("name", typeof(string));

            // Task mode offers two entries, positions 0 and 1, and hides the access checkbox,
            // which only feeds the non-task query. The order of these Add calls defines the
            // positions refreshData selects, so reordering them changes which type a stored
            // movement is shown and saved as.
            if (EditTask)
            {
                dtMoves.Rows.Add("84d060d0-e5a8-45f9-b867-5f3553d9418c", Resources.Localization.Resx.TaskStart);
                dtMoves.Rows.Add("414bd01e-d4f4-4873-a2f2-30b748b36440", Resources.Localization.Resx.EndTask);

                ASPxCheckBoxAccessMovements.Visible = false;
            }
            else
            {
                // Non-task order, by resource name: position 0 EntryWork, 1 ExitToPause, 2
                // EntryBreak, 3 ExitWork. refreshData's position numbers depend on exactly this
                // order.
                dtMoves.Rows.Add("47dbbf47-5a16-4c7b-85eb-f85f88e83cce", Resources.Localization.Resx.EntryWork);
                dtMoves.Rows.Add("0570cc01-35b1-4060-a64b-dc047fcb5276", Resources.Localization.Resx.ExitToPause);
                dtMoves.Rows.Add("e1129b5a-e175-4e50-8a4c-01a4f89d5a53", Resources.Localization.Resx.EntryBreak);
                dtMoves.Rows.Add("15fdeb65-f005-4af2-bce3-b65007b2044a", Resources.Localization.Resx.ExitWork);
            }
            
            // TextField and ValueField name the two dtMoves columns, so Value returns the id and
            // the text shows the localized name.
            ASPxComboBoxType1.TextField = "name";
            ASPxComboBoxType1.ValueField = "idMovimentsType";
            // Each combo binds its own Copy of dtMoves instead of sharing one table instance; all
            // twelve lists hold the same rows.
            ASPxComboBoxType1.DataSource = dtMoves.Copy();
            ASPxComboBoxType1.DataBind();
            // Default selection for every slot. refreshData overwrites it for every mapped type
            // id, but not for the two kept ids or for unmatched ids.
            ASPxComboBoxType1.SelectedIndex = 0;

            ASPxComboBoxType2.TextField = "name";
            ASPxComboBoxType2.ValueField = "idMovimentsType";
            // Same binding for slot 2, from its own copy.
            ASPxComboBoxType2.DataSource = dtMoves.Copy();
            ASPxComboBoxType2.DataBind();
            ASPxComboBoxType2.SelectedIndex = 0;

            ASPxComboBoxType3.TextField = "name";
            ASPxComboBoxType3.ValueField = "idMovimentsType";
            // Same binding for slot 3.
            ASPxComboBoxType3.DataSource = dtMoves.Copy();
            ASPxComboBoxType3.DataBind();
            ASPxComboBoxType3.SelectedIndex = 0;

            ASPxComboBoxType4.TextField = "name";
            ASPxComboBoxType4.ValueField = "idMovimentsType";
            // Same binding for slot 4.
            ASPxComboBoxType4.DataSource = dtMoves.Copy();
            ASPxComboBoxType4.DataBind();
            ASPxComboBoxType4.SelectedIndex = 0;

            ASPxComboBoxType5.TextField = "name";
            ASPxComboBoxType5.ValueField = "idMovimentsType";
            // Same binding for slot 5.
            ASPxComboBoxType5.DataSource = dtMoves.Copy();
            ASPxComboBoxType5.DataBind();
            ASPxComboBoxType5.SelectedIndex = 0;

            ASPxComboBoxType6.TextField = "name";
            ASPxComboBoxType6.ValueField = "idMovimentsType";
            // Same binding for slot 6.
            ASPxComboBoxType6.DataSource = dtMoves.Copy();
            ASPxComboBoxType6.DataBind();
            ASPxComboBoxType6.SelectedIndex = 0;

            ASPxComboBoxType7.TextField = "name";
            ASPxComboBoxType7.ValueField = "idMovimentsType";
            // Same binding for slot 7.
            ASPxComboBoxType7.DataSource = dtMoves.Copy();
            ASPxComboBoxType7.DataBind();
            ASPxComboBoxType7.SelectedIndex = 0;

            ASPxComboBoxType8.TextField = "name";
            ASPxComboBoxType8.ValueField = "idMovimentsType";
            // Same binding for slot 8.
            ASPxComboBoxType8.DataSource = dtMoves.Copy();
            ASPxComboBoxType8.DataBind();
            ASPxComboBoxType8.SelectedIndex = 0;

            ASPxComboBoxType9.TextField = "name";
            ASPxComboBoxType9.ValueField = "idMovimentsType";
            // Same binding for slot 9.
            ASPxComboBoxType9.DataSource = dtMoves.Copy();
            ASPxComboBoxType9.DataBind();
            ASPxComboBoxType9.SelectedIndex = 0;

            ASPxComboBoxType10.TextField = "name";
            ASPxComboBoxType10.ValueField = "idMovimentsType";
            // Same binding for slot 10.
            ASPxComboBoxType10.DataSource = dtMoves.Copy();
            ASPxComboBoxType10.DataBind();
            ASPxComboBoxType10.SelectedIndex = 0;

            ASPxComboBoxType11.TextField = "name";
            ASPxComboBoxType11.ValueField = "idMovimentsType";
            // Same binding for slot 11.
            ASPxComboBoxType11.DataSource = dtMoves.Copy();
            ASPxComboBoxType11.DataBind();
            ASPxComboBoxType11.SelectedIndex = 0;

            ASPxComboBoxType12.TextField = "name";
            ASPxComboBoxType12.ValueField = "idMovimentsType";
            // Same binding for slot 12.
            ASPxComboBoxType12.DataSource = dtMoves.Copy();
            ASPxComboBoxType12.DataBind();
            ASPxComboBoxType12.SelectedIndex = 0;

            // One zone query serves all twelve zone combos, which bind the same table without
            // copying. The empty string and true are fixed arguments.
            DataTable dtZones = Logic.DbMethods.GetZones("", true);

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones1.Items.Clear();

            // ValueField idZones makes the combo Value match the idZones column that refreshData
            // assigns and that save passes on; name is the shown text.
            ASPxComboBoxZones1.DataSource = dtZones;
            ASPxComboBoxZones1.ValueField = "idZones";
            ASPxComboBoxZones1.TextField = "name";
            ASPxComboBoxZones1.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones2.Items.Clear();

            // Slot 2 zone list, cleared and bound the same way.
            ASPxComboBoxZones2.DataSource = dtZones;
            ASPxComboBoxZones2.ValueField = "idZones";
            ASPxComboBoxZones2.TextField = "name";
            ASPxComboBoxZones2.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones3.Items.Clear();

            // Slot 3 zone list.
            ASPxComboBoxZones3.DataSource = dtZones;
            ASPxComboBoxZones3.ValueField = "idZones";
            ASPxComboBoxZones3.TextField = "name";
            ASPxComboBoxZones3.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones4.Items.Clear();

            // Slot 4 zone list.
            ASPxComboBoxZones4.DataSource = dtZones;
            ASPxComboBoxZones4.ValueField = "idZones";
            ASPxComboBoxZones4.TextField = "name";
            ASPxComboBoxZones4.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones5.Items.Clear();

            // Slot 5 zone list.
            ASPxComboBoxZones5.DataSource = dtZones;
            ASPxComboBoxZones5.ValueField = "idZones";
            ASPxComboBoxZones5.TextField = "name";
            ASPxComboBoxZones5.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones6.Items.Clear();

            // Slot 6 zone list.
            ASPxComboBoxZones6.DataSource = dtZones;
            ASPxComboBoxZones6.ValueField = "idZones";
            ASPxComboBoxZones6.TextField = "name";
            ASPxComboBoxZones6.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones7.Items.Clear();

            // Slot 7 zone list.
            ASPxComboBoxZones7.DataSource = dtZones;
            ASPxComboBoxZones7.ValueField = "idZones";
            ASPxComboBoxZones7.TextField = "name";
            ASPxComboBoxZones7.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones8.Items.Clear();

            // Slot 8 zone list.
            ASPxComboBoxZones8.DataSource = dtZones;
            ASPxComboBoxZones8.ValueField = "idZones";
            ASPxComboBoxZones8.TextField = "name";
            ASPxComboBoxZones8.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones9.Items.Clear();

            // Slot 9 zone list.
            ASPxComboBoxZones9.DataSource = dtZones;
            ASPxComboBoxZones9.ValueField = "idZones";
            ASPxComboBoxZones9.TextField = "name";
            ASPxComboBoxZones9.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones10.Items.Clear();

            // Slot 10 zone list.
            ASPxComboBoxZones10.DataSource = dtZones;
            ASPxComboBoxZones10.ValueField = "idZones";
            ASPxComboBoxZones10.TextField = "name";
            ASPxComboBoxZones10.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones11.Items.Clear();

            // Slot 11 zone list.
            ASPxComboBoxZones11.DataSource = dtZones;
            ASPxComboBoxZones11.ValueField = "idZones";
            ASPxComboBoxZones11.TextField = "name";
            ASPxComboBoxZones11.DataBind();

            //Coloquei aqui para validar quando e uma chamada callback
            ASPxComboBoxZones12.Items.Clear();

            // Slot 12 zone list.
            ASPxComboBoxZones12.DataSource = dtZones;
            ASPxComboBoxZones12.ValueField = "idZones";
            ASPxComboBoxZones12.TextField = "name";
            ASPxComboBoxZones12.DataBind();            

            // Hidden here and again at the start of refreshData. Page_Load calls refreshData right
            // after, so only slots with a loaded row end up visible.
            divMov1.Visible = false;
            divMov2.Visible = false;
            divMov3.Visible = false;
            divMov4.Visible = false;
            divMov5.Visible = false;
            divMov6.Visible = false;
            divMov7.Visible = false;
            divMov8.Visible = false;
            divMov9.Visible = false;
            divMov10.Visible = false;
            divMov11.Visible = false;
            divMov12.Visible = false;

            // Name and number come from the first employee row. A null table or no rows leaves
            // both labels unchanged.
            DataTable dtEmployee = Logic.DbMethods.getEmployee(idEmployeeEdit, false);
            if (dtEmployee != null && dtEmployee.Rows.Count > 0)
            {
                ASPxLabelName.Text = dtEmployee.Rows[0]["name"].ToString();
                ASPxLabelNumber.Text = dtEmployee.Rows[0]["number"].ToString();
            }

            // Syncs the picker with dateEmployeeEdit, the value refreshData reads, so the picker
            // shows the listed day on the first load.
            ASPxDateEdit.Date = dateEmployeeEdit;
        }

        /// <summary>
        /// Sets every static text from the localization resources and hides the delete buttons when
        /// the delete-movement function is missing. Page_Load calls it on every request, before the
        /// postback test, so both are reapplied on postbacks as well. Labels get a trailing colon;
        /// button texts do not.
        /// </summary>
        private void loadLanguageResources()
        {
            // Replaces the Portuguese default in textMoviments with the localized text for the
            // current request.
            textMoviments = Resources.Localization.Resx.Movements;

            ASPxLabelNumberText.Text = Resources.Localization.Resx.Number + ":";
            ASPxLabelNameText.Text = Resources.Localization.Resx.Name + ":";
            ASPxLabelDateText.Text = Resources.Localization.Resx.Date + ":";

            // Only the type, hour and justification labels and the delete button of each slot are
            // set here; the zone label and checkbox captions are not.
            ASPxLabelType1.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime1.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification1.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete1.Text = Resources.Localization.Resx.Delete;

            // Slot 2 texts, same pattern as slot 1.
            ASPxLabelType2.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime2.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification2.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete2.Text = Resources.Localization.Resx.Delete;

            // Slot 3 texts.
            ASPxLabelType3.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime3.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification3.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete3.Text = Resources.Localization.Resx.Delete;

            // Slot 4 texts.
            ASPxLabelType4.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime4.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification4.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete4.Text = Resources.Localization.Resx.Delete;

            // Slot 5 texts.
            ASPxLabelType5.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime5.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification5.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete5.Text = Resources.Localization.Resx.Delete;

            // Slot 6 texts.
            ASPxLabelType6.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime6.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification6.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete6.Text = Resources.Localization.Resx.Delete;

            // Slot 7 texts.
            ASPxLabelType7.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime7.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification7.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete7.Text = Resources.Localization.Resx.Delete;

            // Slot 8 texts.
            ASPxLabelType8.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime8.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification8.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete8.Text = Resources.Localization.Resx.Delete;

            // Slot 9 texts.
            ASPxLabelType9.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime9.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification9.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete9.Text = Resources.Localization.Resx.Delete;

            // Slot 10 texts.
            ASPxLabelType10.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime10.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification10.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete10.Text = Resources.Localization.Resx.Delete;

            // Slot 11 texts.
            ASPxLabelType11.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime11.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification11.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete11.Text = Resources.Localization.Resx.Delete;

            // Slot 12 texts.
            ASPxLabelType12.Text = Resources.Localization.Resx.Type + ":";
            ASPxLabelTime12.Text = Resources.Localization.Resx.Hour + ":";
            ASPxLabelJustification12.Text = Resources.Localization.Resx.Justification + ":";
            ASPxButtonDelete12.Text = Resources.Localization.Resx.Delete;

            // Texts of the three page-level buttons: new, consult and save.
            ASPxButtonNew.Text = Resources.Localization.Resx.New;
            ASPxButtonConsult.Text = Resources.Localization.Resx.Consult;
            ButtonSave.Text = Resources.Localization.Resx.Save;

            // Without the delete-movement function, all twelve delete buttons are hidden. The
            // check is repeated on each request because this method runs every time.
            if (!Logic.FunctionExists(Oids.idFunctionstimetrackPortalMovimentsUpdateDeleteMoviment))
            {
                ASPxButtonDelete1.Visible = false;
                ASPxButtonDelete2.Visible = false;
                ASPxButtonDelete3.Visible = false;
                ASPxButtonDelete4.Visible = false;
                ASPxButtonDelete5.Visible = false;
                ASPxButtonDelete6.Visible = false;
                ASPxButtonDelete7.Visible = false;
                ASPxButtonDelete8.Visible = false;
                ASPxButtonDelete9.Visible = false;
                ASPxButtonDelete10.Visible = false;
                ASPxButtonDelete11.Visible = false;
                ASPxButtonDelete12.Visible = false;
            }
        }

        /// <summary>
        /// Applies the current slot state to each displayed movement. After the lock check, it
        /// walks dtMoviments, reads the type, flags and zone of slot i + 1 for row i, writes an
        /// audit entry, and then calls one of two updates. updateMovimentType is used when the
        /// chosen type differs from a stored type that is not one of the two kept ids; otherwise
        /// updateTimeAccessMoviment is used. It then marks a pending exception as treated, reports
        /// success, optionally recalculates and reloads.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            //Validar se o dia e editado, e so permite que nao haja por validar
            if (Database.CheckIfDayIsLocked(Guid.Parse(idEmployeeEdit), dateEmployeeEdit) || (idEmployeeEdit == EmployeeDetails.Employee.IdEmployees.ToString() && Database.CheckIfDayIsLockedToEmployees(Guid.Parse(idEmployeeEdit), dateEmployeeEdit)))
            {
                // The day counts as locked when CheckIfDayIsLocked is true, or when the edited
                // employee is the logged-in one and CheckIfDayIsLockedToEmployees is true; either
                // way nothing is written and the slots are not reloaded. The check uses
                // dateEmployeeEdit for all rows, including rows from a window that runs into the
                // next calendar day.
                ShowAlertBox(Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                return;
            }

            // Row i is paired with slot i + 1 through the chain below. With 14 rows, only the
            // first 12 are audited and updated; rows 12 and 13 keep idNewMoviment at -1.
            for (int i = 0; i < dtMoviments.Rows.Count; i++)
            {
                // -1 marks a row with no slot; every row from 0 to 11 replaces it with the type
                // combo's value.
                string idNewMoviment = "-1";
                string idZones = "";

                // The id and date come from the loaded rows, not from the disabled controls, so
                // the audit text shows the stored time.
                string idMoviment = dtMoviments.Rows[i]["idMoviments"].ToString();
                DateTime date = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);

                // Defaults apply only to rows with no slot, which are skipped anyway.
                bool isTimeMoviment = true;
                bool isAccessMoviment = false;
                bool ignoreToBreakTime = false;

                if (i == 0)
                {
                    // Value is the idMovimentsType of the selected entry in the list from
                    // loadInitialData, and ToString is called on it directly, so the combo must
                    // have a selection.
                    idNewMoviment = ASPxComboBoxType1.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment1.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment1.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime1.Checked;
                    
                    // A combo with no selection yields an empty idZones string, the value both
                    // update calls receive for no zone.
                    idZones = (ASPxComboBoxZones1.Value != null ? ASPxComboBoxZones1.Value.ToString() : "");
                }
                else if (i == 1)
                {
                    // Slot 2 state for row 1, read the same way as slot 1.
                    idNewMoviment = ASPxComboBoxType2.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment2.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment2.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime2.Checked;

                    idZones = (ASPxComboBoxZones2.Value != null ? ASPxComboBoxZones2.Value.ToString() : "");
                }
                else if (i == 2)
                {
                    // Slot 3 state for row 2.
                    idNewMoviment = ASPxComboBoxType3.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment3.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment3.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime3.Checked;

                    idZones = (ASPxComboBoxZones3.Value != null ? ASPxComboBoxZones3.Value.ToString() : "");
                }
                else if (i == 3)
                {
                    // Slot 4 state for row 3.
                    idNewMoviment = ASPxComboBoxType4.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment4.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment4.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime4.Checked;

                    idZones = (ASPxComboBoxZones4.Value != null ? ASPxComboBoxZones4.Value.ToString() : "");
                }
                else if (i == 4)
                {
                    // Slot 5 state for row 4.
                    idNewMoviment = ASPxComboBoxType5.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment5.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment5.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime5.Checked;

                    idZones = (ASPxComboBoxZones5.Value != null ? ASPxComboBoxZones5.Value.ToString() : "");
                }
                else if (i == 5)
                {
                    // Slot 6 state for row 5.
                    idNewMoviment = ASPxComboBoxType6.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment6.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment6.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime6.Checked;

                    idZones = (ASPxComboBoxZones6.Value != null ? ASPxComboBoxZones6.Value.ToString() : "");
                }
                else if (i == 6)
                {
                    // Slot 7 state for row 6.
                    idNewMoviment = ASPxComboBoxType7.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment7.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment7.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime7.Checked;

                    idZones = (ASPxComboBoxZones7.Value != null ? ASPxComboBoxZones7.Value.ToString() : "");
                }
                else if (i == 7)
                {
                    // Slot 8 state for row 7.
                    idNewMoviment = ASPxComboBoxType8.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment8.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment8.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime8.Checked;

                    idZones = (ASPxComboBoxZones8.Value != null ? ASPxComboBoxZones8.Value.ToString() : "");
                }
                else if (i == 8)
                {
                    // Slot 9 state for row 8.
                    idNewMoviment = ASPxComboBoxType9.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment9.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment9.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime9.Checked;

                    idZones = (ASPxComboBoxZones9.Value != null ? ASPxComboBoxZones9.Value.ToString() : "");
                }
                else if (i == 9)
                {
                    // Slot 10 state for row 9.
                    idNewMoviment = ASPxComboBoxType10.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment10.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment10.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime10.Checked;

                    idZones = (ASPxComboBoxZones10.Value != null ? ASPxComboBoxZones10.Value.ToString() : "");
                }
                else if (i == 10)
                {
                    // Slot 11 state for row 10.
                    idNewMoviment = ASPxComboBoxType11.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment11.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment11.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime11.Checked;

                    idZones = (ASPxComboBoxZones11.Value != null ? ASPxComboBoxZones11.Value.ToString() : "");
                }
                else if (i == 11)
                {
                    // Slot 12 state for row 11.
                    idNewMoviment = ASPxComboBoxType12.Value.ToString();
                    isTimeMoviment = ASPxCheckBoxIsTimeMoviment12.Checked;
                    isAccessMoviment = ASPxCheckBoxIsAccessMoviment12.Checked;
                    ignoreToBreakTime = ASPxCheckBoxIgnoreToBreakTime12.Checked;

                    idZones = (ASPxComboBoxZones12.Value != null ? ASPxComboBoxZones12.Value.ToString() : "");
                }

                // Every row with a slot reaches this block whether or not the user changed it, so
                // a save writes an audit entry and an update for each displayed row.
                if (idNewMoviment != "-1")
                {
                    // Fills each language's MovementForEmployee0WithDate1 format with the row's
                    // name column and the date in yyyy-MM-dd HH:mm:ss; a movement at half past
                    // eight is written with 08:30:00.
                    string PT = string.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "PT"), dtMoviments.Rows[i]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
                    string EN = string.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "EN"), dtMoviments.Rows[i]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
                    string FR = string.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "FR"), dtMoviments.Rows[i]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
                    string ES = string.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "ES"), dtMoviments.Rows[i]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));

                    // Logged under a fixed audit id distinct from the view and delete entries. It
                    // is written before the update call, so the entry exists even if the update
                    // throws.
                    Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", PT, EN, FR, ES, EmployeeDetails.User.IdUsers.ToString(), "Portal");

                    // A stored efbee471 row is shown at position 0 and saves as 47dbbf47 in the
                    // non-task list, so updateMovimentType runs for it even without a user change.
                    // Stored ids that round-trip, such as e1129b5a, and the two kept ids go to
                    // updateTimeAccessMoviment instead.
                    if (idNewMoviment != dtMoviments.Rows[i]["movimentType"].ToString() &&
                        dtMoviments.Rows[i]["movimentType"].ToString() != "1915450a-6903-4e24-9bfc-ef107adb1c11" &&
                        dtMoviments.Rows[i]["movimentType"].ToString() != "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                    {
                        // Writes the new type together with the three flags and the zone.
                        Logic.DbMethods.updateMovimentType(idMoviment, idNewMoviment, isTimeMoviment, isAccessMoviment, ignoreToBreakTime, idZones);
                    }
                    else
                    {
                        // Writes only the three flags and the zone; the stored type stays as it
                        // is.
                        Logic.DbMethods.updateTimeAccessMoviment(idMoviment, isTimeMoviment, isAccessMoviment, ignoreToBreakTime, idZones);
                    }
                }
            }

            // When idExceptionTrated is set, it is marked treated once and then cleared, so a
            // second save on the page does not mark it again.
            if (idExceptionTrated != null)
            {
                Logic.DbMethods.setExceptionTrated(idExceptionTrated, true);
                idExceptionTrated = null;
            }

            // The success message is shown before any recalculation and before the reload.
            ShowAlertBox(Resources.Localization.Resx.MovesSavedSuccessfully, "Success", "");

            // Runs only when AutomaticRecalcData is on, for idEmployeeEdit with dateEmployeeEdit
            // as both start and end.
            if (ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, null, null);
            }

            // Reloads dtMoviments and the slots, so types and flags now show as stored, including
            // any remapped ids.
            refreshData();
        }

        /// <summary>
        /// Stores the picked day in dateEmployeeEdit before reloading, because refreshData reads
        /// that value, not the picker. The type and zone lists are not rebound.
        /// </summary>
        protected void ASPxDateEdit_DateChanged(object sender, EventArgs e)
        {
            dateEmployeeEdit = ASPxDateEdit.Date;
            refreshData();
        }

        /// <summary>
        /// Clears idMovimentsEdit, then registers a startup script that calls the client function
        /// showPanelNew after the response loads. The showPanelNew key makes a second registration
        /// with the same type and key in one request a no-op. Nothing is written here.
        /// </summary>
        protected void ASPxButtonNew_Click(object sender, EventArgs e)
        {
            idMovimentsEdit = "";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelNew", "showPanelNew();", true);
        }

        /// <summary>
        /// Re-reads the movements without saving, so unsaved slot edits are replaced by the stored
        /// values and the current access checkbox takes effect.
        /// </summary>
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            refreshData();
        }

        /// <summary>
        /// Each delete button passes its zero-based row index, the slot number minus one;
        /// ASPxButtonDelete7 deletes row 6, for example.
        /// </summary>
        protected void ASPxButtonDelete1_Click(object sender, EventArgs e)
        {
            deleteMoviment(0);
        }

        protected void ASPxButtonDelete2_Click(object sender, EventArgs e)
        {
            // Slot 2 deletes row 1.
            deleteMoviment(1);
        }

        protected void ASPxButtonDelete3_Click(object sender, EventArgs e)
        {
            // Slot 3 deletes row 2.
            deleteMoviment(2);
        }

        protected void ASPxButtonDelete4_Click(object sender, EventArgs e)
        {
            // Slot 4 deletes row 3.
            deleteMoviment(3);
        }

        protected void ASPxButtonDelete5_Click(object sender, EventArgs e)
        {
            // Slot 5 deletes row 4.
            deleteMoviment(4);
        }

        protected void ASPxButtonDelete6_Click(object sender, EventArgs e)
        {
            // Slot 6 deletes row 5.
            deleteMoviment(5);
        }

        protected void ASPxButtonDelete7_Click(object sender, EventArgs e)
        {
            // Slot 7 deletes row 6.
            deleteMoviment(6);
        }

        protected void ASPxButtonDelete8_Click(object sender, EventArgs e)
        {
            // Slot 8 deletes row 7.
            deleteMoviment(7);
        }

        protected void ASPxButtonDelete9_Click(object sender, EventArgs e)
        {
            // Slot 9 deletes row 8.
            deleteMoviment(8);
        }

        protected void ASPxButtonDelete10_Click(object sender, EventArgs e)
        {
            // Slot 10 deletes row 9.
            deleteMoviment(9);
        }

        protected void ASPxButtonDelete11_Click(object sender, EventArgs e)
        {
            // Slot 11 deletes row 10.
            deleteMoviment(10);
        }

        protected void ASPxButtonDelete12_Click(object sender, EventArgs e)
        {
            // Slot 12 deletes row 11. No button maps to rows from 12 on, so they cannot be deleted
            // from this page.
            deleteMoviment(11);
        }

        /// <summary>
        /// Flags one loaded movement as ignored. It reads the row at movimentPos and checks the
        /// lock for that row's own employee and date. It then writes a delete audit, calls
        /// setMovimentIgnored with true, passes the change to CheckTrackingRequests, reports
        /// success, optionally recalculates and reloads. movimentPos must index a row of
        /// dtMoviments as last loaded by refreshData.
        /// </summary>
        private void deleteMoviment(int movimentPos)
        {
            // Values come from dtMoviments rather than the slot controls, so this depends on
            // dtMoviments still holding the rows shown when the button was rendered.
            string idMoviment = dtMoviments.Rows[movimentPos]["idMoviments"].ToString();
            string idEmployee = dtMoviments.Rows[movimentPos]["idEmployees"].ToString();
            DateTime date = Convert.ToDateTime(dtMoviments.Rows[movimentPos]["date"]);

            //Validar se o dia e editado, e so permite que nao haja por validar
            if (Database.CheckIfDayIsLocked(Guid.Parse(idEmployee), date) || (idEmployee == EmployeeDetails.Employee.IdEmployees.ToString() && Database.CheckIfDayIsLockedToEmployees(Guid.Parse(idEmployee), date)))
            {
                // Unlike ButtonSave_Click, the lock test here uses the row's idEmployees and date,
                // so a row after midnight in an extended window is checked against its own
                // calendar day. When locked, nothing is written and the slots are not reloaded.
                ShowAlertBox(Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                return;
            }

            // Same four-language pattern as the save audit, using the
            // DeletedMoveForEmployee0WithDate1 format with the row's name and stored date.
            string PT = string.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "PT"), dtMoviments.Rows[movimentPos]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
            string EN = string.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "EN"), dtMoviments.Rows[movimentPos]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
            string FR = string.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "FR"), dtMoviments.Rows[movimentPos]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
            string ES = string.Format(Shared.Rm_GetString("DeletedMoveForEmployee0WithDate1", "ES"), dtMoviments.Rows[movimentPos]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));

            // Logged under the delete audit id with the current user's id, before the movement is
            // changed.
            Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b858", PT, EN, FR, ES, EmployeeDetails.User.IdUsers.ToString(), "Portal");

            // The movement is flagged through setMovimentIgnored with true instead of a delete
            // call, so its id stays the same.
            Logic.DbMethods.setMovimentIgnored(idMoviment, true);

            // Passes the movement id, the table name moviments, the edited employee and the
            // logged-in employee to CheckTrackingRequests; the two booleans are fixed at false and
            // true here.
            Logic.Core.CheckTrackingRequests(idMoviment, "moviments", idEmployeeEdit, false, true, EmployeeDetails.Employee.IdEmployees.ToString());

            // Success is reported before any recalculation and the reload.
            ShowAlertBox(Resources.Localization.Resx.MovesDeletedSuccessfully, "Success", "");

            if (ParametersDto.AutomaticRecalcData)
            {
                // Recalculates with idEmployeeEdit and dateEmployeeEdit, not with the row's own
                // idEmployees and date read above.
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, null, null);
            }

            // Reloads dtMoviments and the slots, so positions and delete buttons match the stored
            // rows again.
            refreshData();
        }
    }
}
