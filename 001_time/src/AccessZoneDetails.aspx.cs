/*
 * Shows and edits a single access zone, reading it from and writing it back through
 * TimeTrackLogic.Logic.Database. Page_Load reads the "option" query value before anything else. It
 * picks the function id, the licence flag, the breadcrumb and menu, and the list page that alerts
 * and the Back button return to, and the save and back handlers reuse it. On the first request
 * LoadInitialData fills the pickers and then BindDetails selects the stored values in them. On
 * save the form values are copied onto a new or reloaded DTO and stored. If that succeeds, the
 * zone's device links are brought in line with the devices ticked in the multi-select list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

public partial class AccessZoneDetails : BasePageExtended
{
    private string option;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing option becomes "0", and any value other than "1" or "2" takes the access
        // control branch in every later choice.
        option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "0";
        var idFunctionId = option == "1" ? Oids.idFunctionsPortalAccessVisitorAccessZone : option == "2" ? Oids.idFunctionsPortalAccessSportAccessZone : Oids.idFunctionsPortalAccessAccessControlAccessZone;
        // Options "1" and "2" depend on the matching licence module flag, which is false when the
        // licence object is null; every other option passes true.
        var moduleId = option == "1" ? TimeTrackLogic?.fLicence?.ModuleVisitors ?? false : option == "2" ? TimeTrackLogic?.fLicence?.ModuleSport ?? false : true;
        if (!ValidateUserAccess(idFunctionId, moduleId))
            return;

        loadLanguageResources();

        // Data is loaded only on the first request, so postbacks keep the user's unsaved edits
        // instead of reloading the stored record.
        if (!IsCallback && !IsPostBack)
        {
            // A missing id means create mode; ButtonSave_Click makes the same test on its own.
            bool isNew = Request.QueryString["id"] == null;

            AddViewPageAudit("AccessZone");

            // This must run before BindDetails, because setting a combo value or selecting a list
            // item only matches items that are already bound.
            LoadInitialData();

            if (!isNew)
            {
                Guid id;
                // A value that is not a Guid, such as "abc", shows a warning and sends the user
                // back to the list for the same option.
                if (Guid.TryParse(Request.QueryString["id"], out id))
                {
                    var it = TimeTrackLogic.Logic.Database.GetAccessZoneDto(id);
                    if (it == null)
                    {
                        ShowAlertBox(Resx.AccessZone + " " + Resx.NotFoundM, "Warning", "AccessZoneList.aspx?option=" + option);
                        return;
                    }

                    BindDetails(it);
                }
                else
                {
                    ShowAlertBox(Resx.TheIdIsNotValid, "Warning", "AccessZoneList.aspx?option=" + option);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The enabled device list feeds both relay device combos and the multi-select, so all three
    /// offer the same devices.
    /// </summary>
    private void LoadInitialData()
    {
        // Devices multi-seleção
        var devicesListBox = (ASPxListBox)ASPxDropDownEditDevices.FindControl("listBoxDevices");
        devicesListBox.Items.Clear();
        devicesListBox.DataSource = EmployeeDetails.DeviceEnabledWithoutSystemList;
        devicesListBox.DataBind();

        ASPxComboBoxSchedule.DataSource = TimeTrackLogic.Logic.Database.GetAllTimeZoneDto(true);
        ASPxComboBoxSchedule.DataBind();

        // Devices relay control
        ASPxComboBoxDevicesRelayControl.DataSource = EmployeeDetails.DeviceEnabledWithoutSystemList;
        ASPxComboBoxDevicesRelayControl.DataBind();

        ASPxComboBoxDevicesRelayControl2.DataSource = EmployeeDetails.DeviceEnabledWithoutSystemList;
        ASPxComboBoxDevicesRelayControl2.DataBind();

        // Relay numbers
        var relayNumberSource = new List<GenericDto>
        {
            new GenericDto { Number = 1, Name = Resx.Relay + " 1" },
            new GenericDto { Number = 2, Name = Resx.Relay + " 2" },
            new GenericDto { Number = 3, Name = Resx.Relay + " 3" },
            new GenericDto { Number = 4, Name = Resx.Relay + " 4" },
        };

        // Both relay-number combos share this fixed four-entry list, so each relay number can only
        // be 1 to 4.
        ASPxComboBoxRelayNumber.DataSource = relayNumberSource;
        ASPxComboBoxRelayNumber.DataBind();

        ASPxComboBoxRelayNumber2.DataSource = relayNumberSource;
        ASPxComboBoxRelayNumber2.DataBind();
    }

    /// <summary>
    /// Runs on every request that passes the access check, postbacks included, so the header,
    /// breadcrumb and active menu always match the option.
    /// </summary>
    private void loadLanguageResources()
    {
        PageHeaderLabel.Text = Resx.AccessZone;

        if (option == "1")
        {
            UpdateBreadcrumbText(Resx.Visitors, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentVisitors", "VisitorsAccessZone");
        }
        else if (option == "2")
        {
            UpdateBreadcrumbText(Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportAccessZone");
        }
        else
        {
            UpdateBreadcrumbText(Resx.AccessManagement, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentAccessControl", "AccessZone");
        }

        ButtonBack.Text = Resx.Back;
        ButtonSave.Text = Resx.Save;

        ASPxLabelName.Text = Resx.Name;
    }

    /// <summary>
    /// Copies the DTO into the controls and then ticks the zone's linked devices, which are loaded
    /// separately by the zone id.
    /// </summary>
    private void BindDetails(AccessZoneDto AccessZoneDetailsDto)
    {
        ASPxTextBoxName.Text = AccessZoneDetailsDto.Name;
        ASPxTextBoxCode.Text = AccessZoneDetailsDto.Code;
        ASPxTextBoxDescription.Text = AccessZoneDetailsDto.Description;
        ASPxCheckBoxEnable.Checked = AccessZoneDetailsDto.Enable;
        ASPxCheckBoxIgnoreAutomaticClose.Checked = AccessZoneDetailsDto.IgnoreAutomaticClose;
        ASPxComboBoxSchedule.Value = AccessZoneDetailsDto.IdTimeZones;
        ASPxSpinEditMaxCapacity.Value = AccessZoneDetailsDto.MaxCapacity;

        // Relay
        ASPxComboBoxDevicesRelayControl.Value = AccessZoneDetailsDto.IdDevicesRelayControl;
        ASPxComboBoxRelayNumber.Value = AccessZoneDetailsDto.RelayNumber;
        ASPxCheckBoxInverse.Checked = AccessZoneDetailsDto.Inverse;

        // Relay 2
        ASPxComboBoxDevicesRelayControl2.Value = AccessZoneDetailsDto.IdDevicesRelayControl2;
        ASPxComboBoxRelayNumber2.Value = AccessZoneDetailsDto.RelayNumber2;
        ASPxCheckBoxInverse2.Checked = AccessZoneDetailsDto.Inverse2;

        // Carregar AccessZoneDevice e marcar na multi-seleção
        var accessZoneDevices = TimeTrackLogic.Logic.Database.GetAccessZoneDeviceListDtoByAccessZone(AccessZoneDetailsDto.IdAccessZones);
        var devicesListBox = (ASPxListBox)ASPxDropDownEditDevices.FindControl("listBoxDevices");

        // Clearing first leaves only the stored links ticked; a linked device that is not in the
        // bound list gives FindByValue null and is skipped.
        devicesListBox.UnselectAll();
        foreach (var azDevice in accessZoneDevices)
        {
            var item = devicesListBox.Items.FindByValue(azDevice.IdDevices);
            if (item != null)
                item.Selected = true;
        }
    }

    /// <summary>
    /// Saves the zone first and updates device links only after the zone save reports success.
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // Name is the only field checked here; an empty name stops the save with a warning and no
        // redirect.
        if (string.IsNullOrEmpty(ASPxTextBoxName.Text))
        {
            ShowAlertBox(Resx.TheNameIsNotFilled, "Warning", "");
            return;
        }

        var isNew = Request.QueryString["id"] == null;
        // Guid.Empty stands in only for create mode, where a fresh DTO is used instead of a
        // reload.
        Guid id = isNew ? Guid.Empty : Guid.Parse(Request.QueryString["id"]);
        var accessZoneDetailsDto = isNew ? new AccessZoneDto() : TimeTrackLogic.Logic.Database.GetAccessZoneDto(id);

        accessZoneDetailsDto.Name = ASPxTextBoxName.Text;
        accessZoneDetailsDto.Code = ASPxTextBoxCode.Text;
        accessZoneDetailsDto.Description = ASPxTextBoxDescription.Text;
        accessZoneDetailsDto.Enable = ASPxCheckBoxEnable.Checked;
        accessZoneDetailsDto.IgnoreAutomaticClose = ASPxCheckBoxIgnoreAutomaticClose.Checked;
        // An empty picker is stored as Guid.Empty or 0, so clearing the schedule saves IdTimeZones
        // as Guid.Empty.
        accessZoneDetailsDto.IdTimeZones = ASPxComboBoxSchedule.Value != null
            ? Guid.Parse(ASPxComboBoxSchedule.Value.ToString()) : Guid.Empty;
        accessZoneDetailsDto.MaxCapacity = ASPxSpinEditMaxCapacity.Value != null
            ? Convert.ToInt32(ASPxSpinEditMaxCapacity.Value) : 0;
        accessZoneDetailsDto.IdDevicesRelayControl = ASPxComboBoxDevicesRelayControl.Value != null
            ? Guid.Parse(ASPxComboBoxDevicesRelayControl.Value.ToString()) : Guid.Empty;
        accessZoneDetailsDto.RelayNumber = ASPxComboBoxRelayNumber.Value != null
            ? Convert.ToInt32(ASPxComboBoxRelayNumber.Value) : 0;
        accessZoneDetailsDto.Inverse = ASPxCheckBoxInverse.Checked;

        // Relay 2
        accessZoneDetailsDto.IdDevicesRelayControl2 = ASPxComboBoxDevicesRelayControl2.Value != null
            ? Guid.Parse(ASPxComboBoxDevicesRelayControl2.Value.ToString()) : Guid.Empty;
        accessZoneDetailsDto.RelayNumber2 = ASPxComboBoxRelayNumber2.Value != null
            ? Convert.ToInt32(ASPxComboBoxRelayNumber2.Value) : 0;
        accessZoneDetailsDto.Inverse2 = ASPxCheckBoxInverse2.Checked;

        bool success;
        if (isNew)
        {
            success = TimeTrackLogic.Logic.Database.AddAccessZoneDto(accessZoneDetailsDto);
        }
        else
        {
            success = TimeTrackLogic.Logic.Database.UpdateAccessZoneDto(accessZoneDetailsDto);
        }

        // The links use accessZoneDetailsDto.IdAccessZones as it stands after the add or update
        // call.
        if (success)
        {
            // Gerir AccessZoneDevice: sincronizar seleção da multi-seleção
            var devicesListBox = (ASPxListBox)ASPxDropDownEditDevices.FindControl("listBoxDevices");
            var selectedDeviceIds = devicesListBox.SelectedValues.Cast<object>()
                .Select(x => Guid.Parse(x.ToString()))
                .ToList();

            // A new zone cannot have links yet, so the existing set starts empty and every ticked
            // device is added.
            var existingAzDevices = isNew
                ? new List<AccessZoneDeviceDto>()
                : TimeTrackLogic.Logic.Database.GetAccessZoneDeviceListDtoByAccessZone(accessZoneDetailsDto.IdAccessZones);

            var selectedIds = new HashSet<Guid>(selectedDeviceIds);
            var existingIds = new HashSet<Guid>(existingAzDevices.Select(d => d.IdDevices));

            // For example, with A and B ticked and links to B and C stored, A is added, C's link
            // is deleted and B is left alone.
            var toAdd = selectedIds.Except(existingIds).ToList();

            // Remover os que foram desmarcados
            foreach (var existing in existingAzDevices.Where(d => !selectedIds.Contains(d.IdDevices)).ToList())
            {
                // Deletion goes by the link's own id, not by the device id.
                TimeTrackLogic.Logic.Database.DeleteAccessZoneDeviceDto(existing.IdAccessZonesDevices);
            }

            // Adicionar os novos
            foreach (var deviceId in toAdd)
            {
                TimeTrackLogic.Logic.Database.AddAccessZoneDeviceDto(new AccessZoneDeviceDto
                {
                    IdDevices = deviceId,
                    IdAccessZones = accessZoneDetailsDto.IdAccessZones
                });
            }

            // Success alerts lead back to the list for the same option, while error alerts pass an
            // empty target and leave the user on the form.
            if (isNew) ShowAlertBox(Resx.SuccessfullyAdded, "Success", "AccessZoneList.aspx?option=" + option);
            else ShowAlertBox(Resx.UpdateSuccessfullyM, "Success", "AccessZoneList.aspx?option=" + option);
        }
        else
        {
            if (isNew) ShowAlertBox(Resx.ErrorAddingData, "Error", "");
            else ShowAlertBox(Resx.ErrorUpdatingData, "Error", "");
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Carries the option so the list opens in the same section.
        Page.Response.Redirect("AccessZoneList.aspx?option=" + option);
    }
}
