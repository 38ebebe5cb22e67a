/*
 * Assigns a chosen time-zone schedule over a date range to selected employees, groups or visitors
 * on selected devices, and can push the affected users to those devices. Page_Load mirrors the
 * group page: the "option" query value picks the access function, license flag, breadcrumb and
 * menu, and options "1" and "2" limit the rows to visitors. The first request fills the date
 * pickers, device list, schedule combo, groups and visitors and caches them through
 * SetSessionValue; later requests rebind the cached rows. Save validates devices, rows, dates and
 * schedule, then for each selected row clears matching schedule records and adds one record per
 * device entry.
 */
using System;
using System.Linq;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.Enums;
using static time.track.utils.Shared;


public class AssignScheduleToEmployeesGroupsVisitors : BasePageExtended
{
    /// <summary>
    /// Set from the query string at the start of every Page_Load and read by loadLanguageResources
    /// and LoadInitialData.
    /// </summary>
    private string option;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxImage PageHeaderImage;
    protected DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected DevExpress.Web.ASPxButton ButtonSaveAndSync;
    protected DevExpress.Web.ASPxLabel ASPxLabelFilter;
    protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
    protected DevExpress.Web.ASPxLabel ASPxLabelDepartments;
    protected SelectionTree SelectionTree;
    protected DevExpress.Web.ASPxLabel ASPxLabelSchedule;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxSchedule;
    protected DevExpress.Web.ASPxLabel ASPxLabelDevices;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabelStartDate;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;
    protected DevExpress.Web.ASPxLabel ASPxLabelEndDate;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxWithoutEndDate;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected GenericExport btnExport;

    public System.Collections.Generic.List<GridRowDto> AssignScheduleToEmployeesGroupsVisitorsList
    {
        get
        {
            return GetSessionValue<System.Collections.Generic.List<GridRowDto>>("AssignScheduleToEmployeesGroupsVisitorsList");
        }

        set
        {
            SetSessionValue("AssignScheduleToEmployeesGroupsVisitorsList", value);
        }
    }

    /// <summary>
    /// Devices offered in the drop-down list box. Save maps the selected list items back to these
    /// entries by Id, so the list must be loaded first.
    /// </summary>
    public System.Collections.Generic.List<DeviceWithInbioDto> DeviceWithInbioList
    {
        get
        {
            return GetSessionValue<System.Collections.Generic.List<DeviceWithInbioDto>>("DeviceWithInbioList");
        }

        set
        {
            SetSessionValue("DeviceWithInbioList", value);
        }
    }

    /// <summary>
    /// Shares its session key with the VisitorList of the group page, so either page's first load
    /// replaces it.
    /// </summary>
    public System.Collections.Generic.List<VisitorDto> VisitorList
    {
        get
        {
            return GetSessionValue<System.Collections.Generic.List<VisitorDto>>("VisitorList");
        }

        set
        {
            SetSessionValue("VisitorList", value);
        }
    }

    public System.Collections.Generic.List<GroupDto> GroupList
    {
        get
        {
            return GetSessionValue<System.Collections.Generic.List<GroupDto>>("GroupList");
        }

        set
        {
            SetSessionValue("GroupList", value);
        }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "0";
        var idFunctionsPortalAccessAssignSchedule = option == "1" ? Oids.idFunctionsPortalAccessVisitorsAssignSchedules : option == "2" ? Oids.idFunctionsPortalAccessSportAssignSchedule : Oids.idFunctionsPortalAccessAccessControlAssignSchedules;
        // Option "1" needs ModuleVisitors and "2" needs ModuleSport; a missing license or flag
        // counts as false, and any other option passes true. Nothing loads unless access is
        // granted.
        if (ValidateUserAccess(idFunctionsPortalAccessAssignSchedule, option == "1" ? TimeTrackLogic?.fLicence?.ModuleVisitors ?? false : option == "2" ? TimeTrackLogic?.fLicence?.ModuleSport ?? false : true))
        {
            //permission
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("DeviceSynchronization");
                LoadInitialData();
                RefreshGridView();
            }
            else
            {
                // Postbacks and callbacks only rebind the cached rows, so the selection read in
                // Save refers to the rows that were shown.
                BindGridView();
            }
        }
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = AssignScheduleToEmployeesGroupsVisitorsList;
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        PageHeaderLabel.Text = Resx.ScheduleAttribs;

        if (option == "1")
        {
            UpdateBreadcrumbText(Resx.Visitors, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentVisitors", "VisitorsAssignSchedule");
        }
        else if (option == "2")
        {
            UpdateBreadcrumbText(Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportAssignSchedule");
        }
        else
        {
            UpdateBreadcrumbText(Resx.AccessManagement, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentAccessControl", "AssignSchedule");
        }

        ConfigureGridResources(ASPxGridView1);
        ASPxLabelDepartments.Text = Resx.Department + ":";
        ButtonSave.Text = Resx.Save;
        ButtonSaveAndSync.Text = Resx.SaveAndSync;
        ASPxLabelDevices.Text = Resx.Devices + ":";
        ASPxLabelSchedule.Text = Resx.Schedule + ":";
        ASPxCheckBoxWithoutEndDate.Text = Resx.WithouEndDate;
        ASPxButtonConsult.Text = Resx.Consult;
    }

    private void LoadInitialData()
    {
        // Both pickers start at the current date, so saving without changing them covers a single
        // day starting today.
        ASPxDateEditStartDate.Date = DateTime.Now;
        ASPxDateEditEndDate.Date = DateTime.Now;

        DeviceWithInbioList = TimeTrackLogic.Logic.GetDeviceWithInbioDtos();
        // The list box sits inside the drop-down and is found by its "listBox" ID, here and in
        // Save.
        var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        listBox.Items.Clear();
        listBox.DataSource = DeviceWithInbioList;
        listBox.DataBind();

        ASPxComboBoxSchedule.DataSource = TimeTrackLogic.Logic.Database.GetAllTimeZoneDto(true);
        ASPxComboBoxSchedule.DataBind();

        // The only radio item then has value 2, the visitor type in RefreshGridView and Save.
        if (option == "1" || option == "2")
        {
            ASPxRadioButtonList.Items.Clear();
            ASPxRadioButtonList.Items.Add(option == "1" ? Resx.Visitors : Resx.Clients, 2);
            ASPxRadioButtonList.SelectedIndex = 0;
        }

        GroupList = TimeTrackLogic.Logic.Database.GetAllGroupDto(true);
        VisitorList = TimeTrackLogic.Logic.Database.GetAllVisitorDto(true);
    }

    private void RefreshGridView()
    {
        // Value 0 lists enabled employees, filtered by any ticked departments, and value 1 lists
        // cached groups. Any other value lists cached visitors.
        if (Convert.ToInt32(ASPxRadioButtonList.Value) == 0)
        {
            var employees = TimeTrackLogic.Logic.EmployeeDetails.EmployeeEnabledList;
            var selectedItems = GetSelectedItems(SelectionTree.TreeDeps, TreeChildType.Department);
            if (selectedItems.Count > 0)
            {
                var selectedDepartmentIds = selectedItems.Select(d => d.Id).ToHashSet();
                employees = employees.Where(x => x.Department != null && selectedDepartmentIds.Contains(x.Department.IdDepartment)).ToList();
            }
            AssignScheduleToEmployeesGroupsVisitorsList = GridRowDto.MapEmployeesAggregate(employees);
        }
        else if (Convert.ToInt32(ASPxRadioButtonList.Value) == 1)
        {
            AssignScheduleToEmployeesGroupsVisitorsList = GridRowDto.MapGroups(GroupList);
        }
        else
        {
            AssignScheduleToEmployeesGroupsVisitorsList = GridRowDto.MapVisitors(VisitorList);
        }

        BindGridView();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    /// <summary>
    /// Both save buttons call this method; sync only decides whether user commands go to devices
    /// after each record is added. Each check below shows a warning and stops before any write.
    /// There is no try/catch, so an exception from a parse or database call leaves the method after
    /// the writes issued so far, with no final alert.
    /// </summary>
    private void Save(bool sync)
    {
        var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (listBox.SelectedItems.Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectADevice, "Warning", "");
            return;
        }

        var selectedIds = ASPxGridView1.GetSelectedFieldValues("Id");
        if (selectedIds.Count == 0)
        {
            ShowAlertBox(Resx.PleaseSelectAtLeastOneLine, "Warning", "");
            return;
        }

        // Both dates are cut to midnight, so only the calendar day of each picker is stored.
        var startDate = new DateTime(ASPxDateEditStartDate.Date.Year, ASPxDateEditStartDate.Date.Month, ASPxDateEditStartDate.Date.Day);
        var endDate = new DateTime(ASPxDateEditEndDate.Date.Year, ASPxDateEditEndDate.Date.Month, ASPxDateEditEndDate.Date.Day);
        // Without an end date, the picked end day D becomes D plus 50 years. This happens before
        // the order check, so with the box ticked a start later than the picked end still passes
        // if it falls within those 50 years.
        if (ASPxCheckBoxWithoutEndDate.Checked)
        {
            endDate = endDate.AddYears(50);
        }

        if (startDate > endDate)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Warning", "");
            return;
        }
        // Starts before today are refused; today itself passes because both sides are compared as
        // dates only.
        if (startDate.Date < DateTime.Now.Date)
        {
            ShowAlertBox(Resx.StartingDateCannotBePriorThanCurrentDate, "Warning", "");
            return;
        }

        if (ASPxComboBoxSchedule.Value == null)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentType, "Warning", "");
            return;
        }

        // A combo value that does not parse as a GUID throws here, after all checks have passed.
        var selectedTimeZoneId = Guid.Parse(ASPxComboBoxSchedule.Value.ToString());
        // type follows the radio value: 0 employees, 1 groups, 2 visitors; any other value adds no
        // records and sends no commands.
        int type = Convert.ToInt32(ASPxRadioButtonList.Value);

        // Each selected item value is matched by string Id against DeviceWithInbioList, and
        // unmatched items are dropped. BuildDoorsInbioList then turns the rest into the device and
        // door entries of the loop below.
        var devicesDoors = SharedUtils.BuildDoorsInbioList(
            listBox.SelectedItems.Cast<DevExpress.Web.ListEditItem>()
                .Select(i => i.Value?.ToString() ?? "")
                .Select(id => DeviceWithInbioList.FirstOrDefault(x => x.Id == id))
                .Where(x => x != null)
                .ToList()
        );
        
        foreach (var idObj in selectedIds)
        {
            // Grid Id values are round-tripped through their text, so any value whose string form
            // is a GUID is accepted.
            var selectedId = Guid.Parse(idObj.ToString());

            // Before any device is handled, the delete call for this row's type runs with the
            // chosen time zone and the date range.
            if (type == 0)
            {
                TimeTrackLogic.Logic.Database.DeleteTimeZoneEmployeeScheduleByEmployeeAndTimeZone(selectedId, selectedTimeZoneId, startDate, endDate);
            }
            else if (type == 1)
            {
                TimeTrackLogic.Logic.Database.DeleteTimeZoneGroupScheduleByGroupAndTimeZones(selectedId, selectedTimeZoneId, startDate, endDate);
            }
            else if (type == 2)
            {
                TimeTrackLogic.Logic.Database.DeleteTimeZoneVisitorScheduleByVisitorAndTimeZone(selectedId, selectedTimeZoneId, startDate, endDate);
            }
            
            // Runs once for each selected row, whatever its type, with the chosen time zone and
            // the current time.
            TimeTrackLogic.Logic.Database.DeleteGroupAccessScheduleByTimeZone(selectedTimeZoneId, DateTime.Now);

            foreach (var item in devicesDoors)
            {
                var selectedDeviceId = item.IdDevices;
                var selectedDoors = item.DoorsInbio;

                if (type == 0)
                {
                    // Takes only the employee id, so it runs again for every device entry of the
                    // same employee.
                    TimeTrackLogic.Logic.Database.DeleteEmployeeAccessScheduleByTimeZone(selectedId);
                    // The device-and-doors delete runs just before the add, with the same device,
                    // doors and dates as the new record.
                    TimeTrackLogic.Logic.Database.DeleteTimeZoneEmployeeScheduleByEmployeeAndDevice(selectedId, selectedDeviceId, startDate, endDate, selectedDoors);
                    TimeTrackLogic.Logic.Database.AddTimeZoneEmployeeScheduleDto(new TimeZoneEmployeeScheduleDto
                    {
                        IdTimeZones = selectedTimeZoneId,
                        IdEmployees = selectedId,
                        IdDevices = selectedDeviceId,
                        StartDate = startDate,
                        EndDate = endDate,
                        DoorsInBio = selectedDoors
                    });

                    if (sync)
                    {
                        // Looks the employee up in EmployeeList rather than the enabled list used
                        // for the grid, and skips absent ones. Its Number and DevicePrivilege go
                        // to the device with this entry's doors.
                        var employee = TimeTrackLogic.Logic.EmployeeDetails.EmployeeList.FirstOrDefault(x => x.IdEmployees == selectedId);
                        if (employee != null)
                        {
                            TimeTrackLogic.Logic.Core.SendUsersCommand(
                                selectedDeviceId, employee.Number, true, true,
                                true, true, true,
                                employee.Employee.DevicePrivilege, selectedDoors,
                                true, true, true,
                                true, true, true, true, true
                            );
                        }
                    }
                }
                else if (type == 1)
                {
                    TimeTrackLogic.Logic.Database.DeleteTimeZoneGroupScheduleByGroupAndDevice(selectedId, selectedDeviceId, startDate, endDate, selectedDoors);

                    TimeTrackLogic.Logic.Database.AddTimeZoneGroupScheduleDto(new TimeZoneGroupScheduleDto
                    {
                        IdTimeZones = selectedTimeZoneId,
                        IdGroups = selectedId,
                        IdDevices = selectedDeviceId,
                        StartDate = startDate,
                        EndDate = endDate,
                        DoorsInBio = selectedDoors
                    });

                    if (sync)
                    {
                        // Sends one command per employee returned for the group; a null result
                        // sends nothing.
                        var employeesInGroup = TimeTrackLogic.Logic.Database.GetEmployeeDtoByGroup(selectedId);
                        if (employeesInGroup != null)
                        {
                            foreach (var employee in employeesInGroup)
                            {
                                TimeTrackLogic.Logic.Core.SendUsersCommand(
                                    selectedDeviceId, employee.Number, true, true,
                                    true, true, true,
                                    employee.DevicePrivilege, selectedDoors,
                                    true, true, true,
                                    true, true, true, true, true
                                );
                            }
                        }
                    }
                }
                else if (type == 2)
                {
                    TimeTrackLogic.Logic.Database.DeleteTimeZoneVisitorScheduleByVisitorAndDevice(selectedId, selectedDeviceId, startDate, endDate, selectedDoors);

                    TimeTrackLogic.Logic.Database.AddTimeZoneVisitorScheduleDto(new TimeZoneVisitorScheduleDto
                    {
                        IdTimeZones = selectedTimeZoneId,
                        IdVisitors = selectedId,
                        IdDevices = selectedDeviceId,
                        StartDate = startDate,
                        EndDate = endDate,
                        DoorsInBio = selectedDoors
                    });

                    if (sync)
                    {
                        // Visitors are looked up in the session-held VisitorList rather than
                        // reloaded and are skipped when absent. The command passes 99 where
                        // employees pass their DevicePrivilege.
                        var visitor = VisitorList.FirstOrDefault(x => x.IdVisitors == selectedId);
                        if (visitor != null)
                        {
                            TimeTrackLogic.Logic.Core.SendUsersCommand(
                                selectedDeviceId, visitor.Number, true, true,
                                true, true, true,
                                99, selectedDoors,
                                true, true, true,
                                true, true, true, true, true
                            );
                        }
                    }
                }
            }
        }

        // Reached only when every check passed and every row and device entry was processed
        // without an exception.
        ShowAlertBox(Resx.ProcessFinished, "Success", "");
    }

    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        Save(false);
    }

    /// <summary>
    /// Differs from ButtonSave_Click only in that each added record is followed by user commands to
    /// its device.
    /// </summary>
    protected void ButtonSaveAndSync_Click(object sender, EventArgs e)
    {
        Save(true);
    }

    protected void ASPxRadioButtonList_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshGridView();
    }
}
