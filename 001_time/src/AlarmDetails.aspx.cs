/*
 * Edits a single buzzer alarm, creating a new one when the query string has no idAlarm and editing
 * the stored one otherwise. On the first request Page_Load checks access, fills the device and
 * weekday pickers, sets today's date and time as defaults, and then overlays the stored alarm
 * through BindDetails. ButtonAdd_Click checks the name and permissions again, copies every control
 * back into an AlarmDto, and adds or updates it through the database layer. Toggling the repeat
 * checkbox switches between picking weekdays and picking a single date.
 */
using static time.track.utils.Shared;
using time.track.logic.Dtos;
using System;
using System.Web.UI;
using time.track.logic;
using DevExpress.Web;
using System.Web.UI.WebControls;
using Resources = time.track.logic.Resources;

public partial class AlarmDetails : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Setup runs only on the first GET, because postbacks and callbacks keep control
            // state. Without this guard every save would rebind the lists and lose the user's
            // selections.
            if (!ValidateUserAccess()) { return; }
            else if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Buzzer");
                loadLanguageResources();

                // A missing idAlarm means create mode. Any value, even one that does not parse,
                // means edit mode.
                bool isToCreateData = Request.QueryString["idAlarm"] == null;
                // Create and update need different permissions, and the one checked depends on the
                // mode.
                if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsBuzzerCreate) && isToCreateData) ||
                    (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsBuzzerUpdate) && !isToCreateData))
                {
                    ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                    return;
                }

                // The device picker is an ASPxListBox with id "listBox" inside the drop-down. It
                // is cleared and rebound so it lists only enabled devices.
                ASPxListBox devicesDropDown = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
                devicesDropDown.Items.Clear();
                devicesDropDown.DataSource = TimeTrackLogic.Logic.EmployeeDetails.DeviceEnabledWithoutSystemList;
                devicesDropDown.DataBind();
                ASPxTimeEditTime.DateTime = DateTime.Now;
                ASPxDateEditDate.Date = DateTime.Now;
                // The defaults and the full weekday selection are applied before BindDetails, so
                // in edit mode the stored values replace them instead of being overwritten.
                GetDaysToRepeat();

                if (!isToCreateData)
                {
                    Guid alarmId;
                    // An unparsable id shows a warning and never reaches the database lookup.
                    if (Guid.TryParse(Request.QueryString["idAlarm"], out alarmId))
                    {
                        AlarmDto alarmDto = TimeTrackLogic.Logic.Database.GetAlarmDto(alarmId);
                        if (alarmDto == null)
                        {
                            ShowAlertBox(Resources.Localization.Resx.Buzzer + " " + Resources.Localization.Resx.NotFoundF, "Warning", "AlarmList.aspx");
                            return;
                        }
                        BindDetails(alarmDto);
                    }
                    else
                    {
                        ShowAlertBox(Resources.Localization.Resx.TheIdIsNotValid, "Warning", "AlarmList.aspx");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure during setup is logged and not rethrown, so the page still renders with
            // whatever was bound before the error.
            Log.Error("", ex);
        }
    }

    /// <summary>
    /// Rebinds the weekday list and selects every day, then copies the selection into the
    /// drop-down's text. The repeat toggle calls it too, so toggling always resets the choice to
    /// all seven days.
    /// </summary>
    private void GetDaysToRepeat()
    {
        ASPxListBox daysToRepeatListBox = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
        if (daysToRepeatListBox != null)
        {
            daysToRepeatListBox.Items.Clear();
            daysToRepeatListBox.DataSource = WeekDayDto.GetData();
            daysToRepeatListBox.DataBind();
            daysToRepeatListBox.SelectAll();
            SyncDropDownTextFromListBox(ASPxDropDownEditDaysToRepeat, "listBoxDaysToRepeat");
        }
    }

    /// <summary>
    /// Copies a stored alarm into the controls. Active and Repeat are integers, and only the value
    /// 1 counts as checked.
    /// </summary>
    private void BindDetails(AlarmDto alarmDto)
    {
        ASPxTextBoxName.Text = alarmDto.Name;
        ASPxTimeEditTime.DateTime = alarmDto.TimeDateTime;
        ASPxDateEditDate.Date = alarmDto.Date;
        ASPxCheckBoxEnable.Checked = alarmDto.Active == 1;
        ASPxCheckBoxRepeat.Checked = alarmDto.Repeat == 1;
        ASPxSpinEditSecondsToPlay.Value = alarmDto.SecondsToPlay;
        ASPxSpinEditRelay.Value = alarmDto.Relay;
        ASPxCheckBoxAllDevices.Checked = alarmDto.AllDevices;

        // Repeating alarms use weekdays and one-off alarms use a date, so only the picker that
        // applies stays enabled.
        ASPxDropDownEditDaysToRepeat.Enabled = ASPxCheckBoxRepeat.Checked;
        ASPxDateEditDate.Enabled = !ASPxCheckBoxRepeat.Checked;

        SetValuesToDevExpressListBox(ASPxDropDownEditDaysToRepeat, "listBoxDaysToRepeat", alarmDto.DaysToRepeat);
        SetValuesToDevExpressListBox(ASPxDropDownEdit1, "listBox", alarmDto.DevicesIds);
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resources.Localization.Resx.Settings, Resources.Localization.Resx.Buzzer);
        SetActiveMenuItems("ParentSettings", "Buzzer");

        PageHeaderLabel.Text = Resources.Localization.Resx.Buzzer;
        ASPxLabelName.Text = "*" + Resources.Localization.Resx.Name + ":";
        ASPxCheckBoxEnable.Text = Resources.Localization.Resx.ActiveF;
        ASPxLabelTime.Text = Resources.Localization.Resx.Hour;
        ASPxLabel6.Text = Resources.Localization.Resx.Date;
        ASPxCheckBoxRepeat.Text = Resources.Localization.Resx.Repeat;
        ASPxLabelDaysToRepeat.Text = Resources.Localization.Resx.DaysToRepeat;
        ASPxLabelRelay.Text = Resources.Localization.Resx.Relay;
        ASPxLabelDevices.Text = Resources.Localization.Resx.Devices;
        ASPxLabelSecondsToPlay.Text = Resources.Localization.Resx.RingingTimeS;

        ButtonSave.Text = Resources.Localization.Resx.Save;
        ButtonBack.Text = Resources.Localization.Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is rejected. Whitespace passes.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        // The permission check in Page_Load ran only on the first request, so it is repeated here
        // for the save postback.
        bool isToCreateData = Request.QueryString["idAlarm"] == null;
        if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsBuzzerCreate) && isToCreateData) ||
            (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsBuzzerUpdate) && !isToCreateData))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
            return;
        }
        Guid alarmId = SharedUtils.GetGuid(Request.QueryString["idAlarm"]);
        // In edit mode the stored record is loaded and overwritten field by field.
        AlarmDto alarmDto = isToCreateData ? new AlarmDto() : TimeTrackLogic.Logic.Database.GetAlarmDto(alarmId);

        alarmDto.Name = ASPxTextBoxName.Text;
        // The date editor's time part is dropped with .Date, because the hour comes separately
        // from the time editor.
        alarmDto.Date = ASPxDateEditDate.Date.Date;
        alarmDto.TimeDateTime = ASPxTimeEditTime.DateTime;
        // Stored as 1 or 0, the same encoding BindDetails reads.
        alarmDto.Active = ASPxCheckBoxEnable.Checked ? 1 : 0;
        alarmDto.Repeat = ASPxCheckBoxRepeat.Checked ? 1 : 0;
        // An empty spin editor is saved as 0 rather than failing conversion.
        alarmDto.SecondsToPlay = Convert.ToInt32(ASPxSpinEditSecondsToPlay.Value ?? 0);
        alarmDto.Relay = Convert.ToInt32(ASPxSpinEditRelay.Value ?? 0);
        alarmDto.AllDevices = ASPxCheckBoxAllDevices.Checked;
        // The selected days and devices are each saved as one string joined with ";".
        alarmDto.DaysToRepeat = GetDropDownSelectedValues(ASPxDropDownEditDaysToRepeat, "listBoxDaysToRepeat", ";");
        alarmDto.DevicesIds = GetDropDownSelectedValues(ASPxDropDownEdit1, "listBox", ";");

        bool success;
        if (isToCreateData)
        {
            success = TimeTrackLogic.Logic.Database.AddAlarmDto(alarmDto);
        }
        else
        {
            success = TimeTrackLogic.Logic.Database.UpdateAlarmDto(alarmDto);
        }

        // After a successful save the alert is shown with AlarmList.aspx. A failure passes an
        // empty third argument, so the form stays as it is.
        if (success)
        {
            if (isToCreateData)
            {
                ShowAlertBox(Resources.Localization.Resx.BuzzerAddedSuccessfully, "Success", "AlarmList.aspx");
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.BuzzerUpdateSuccessfully, "Success", "AlarmList.aspx");
            }
        }
        else
        {
            if (isToCreateData)
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorAddBuzzer, "Error", "");
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorUpdateBuzzer, "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/AlarmList.aspx");
    }

    /// <summary>
    /// Runs on a postback, so the enabled states must be set here. Page_Load skips all setup on
    /// postbacks.
    /// </summary>
    protected void ASPxCheckBoxRepeat_CheckedChanged(object sender, EventArgs e)
    {
        ASPxDropDownEditDaysToRepeat.Enabled = ASPxCheckBoxRepeat.Checked;
        ASPxDateEditDate.Enabled = !ASPxCheckBoxRepeat.Checked;
        this.GetDaysToRepeat();
    }
}
