/*
 * Creates or edits a scheduled cloud service record and chooses which employees it covers.
 * Page_Load checks module access and localizes labels on every request. On the first request only,
 * it also checks the create or update permission, fills the lists and time editors with defaults
 * and, in edit mode, loads the stored record into the controls. ButtonAdd_Click validates the
 * form, checks the permission again, copies the control values into a new or stored
 * CloudServiceDto, works out its next run, saves it, and then syncs the employee links against the
 * stored ones. In both handlers, whether the idService query value is present decides create
 * versus edit.
 */
using DataLayer;
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

public partial class ServiceDetails : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // In the cloud the module flag is always true; otherwise it is the licence's
            // ModuleService, and false when the logic or licence is null. When access is refused,
            // the method stops here.
            if (!ValidateUserAccess(module: !(TimeTrackLogic?.IsCloud() ?? false) ? (TimeTrackLogic?.fLicence?.ModuleService ?? false) : true)) return;

            loadLanguageResources();

            // Controls are filled only on the first GET, so postbacks keep the user's edits
            // instead of reloading them from the database.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Service");

                // Only a missing idService means create mode; any value, even an invalid one,
                // means edit mode and goes through TryParse below.
                bool isCreation = Request.QueryString["idService"] == null;

                // && binds tighter than ||, so this reads as (no create right and creating) or (no
                // update right and editing).
                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsServiceCreate) && isCreation ||
                    !TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsServiceUpdate) && !isCreation)
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);

                    return;
                }

                // Defaults are set before BindDetails so stored values overwrite them, and the
                // week-day list must exist before BindDetails selects items in it.
                LoadInitialData();

                if (!isCreation)
                {
                    if (Guid.TryParse(Request.QueryString["idService"], out var idService))
                    {
                        var cloudServiceDto = TimeTrackLogic.Logic.Database.GetCloudServiceDto(idService);
                        if (cloudServiceDto == null)
                        {
                            ShowAlertBox(Resx.Service + " " + Resx.NotFoundF, "Warning", "ServiceList.aspx");
                            return;
                        }

                        BindDetails(cloudServiceDto);
                    }
                    else
                    {
                        // A non-GUID idService shows a warning and sends the user back to the
                        // list.
                        ShowAlertBox(Resx.TheIdIsNotValid, "Warning", "ServiceList.aspx");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions are only logged, so the page may render with some controls unfilled.
            Shared.Log.Error(ex.Message, ex);
        }
    }

    #region LoadInitialData

    private void LoadInitialData()
    {
        BuildListBox();

        // The time editors start at today's midnight, which reads as a zero time; the date editor
        // starts at the current moment.
        ASPxTimeEditDuration.DateTime = DateTime.Now.Date;
        ASPxTimeEdit1.DateTime = DateTime.Now.Date;
        ASPxTimeEdit2.DateTime = DateTime.Now.Date;
        ASPxDateEditDate.Date = DateTime.Now;

        ASPxComboBoxType.DataSource = AuxiliarTables.CloudServiceTypes;
        ASPxComboBoxType.DataBind();
    }

    private void BuildListBox()
    {
        // The list box sits inside the drop-down's template, so it has to be found by ID; if it
        // isn't found, nothing is bound.
        var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        if (listBox != null)
        {
            listBox.Items.Clear();
            listBox.DataSource = WeekDayDto.GetData();
            listBox.DataBind();
        }
    }

    #endregion

    #region BindDetails

    private void BindDetails(CloudServiceDto serviceDto)
    {
        ASPxComboBoxType.Value = serviceDto.IdCloudServiceType;
        ASPxTextBox1.Text = serviceDto.Name;
        ASPxDateEditDate.Date = serviceDto.Date;
        ASPxTimeEditDuration.DateTime = serviceDto.TimeDateTime;

        // Active and Repeat are stored as integers: only 1 checks the box, and any other value
        // leaves it unchecked.
        ASPxCheckBoxAtive.Checked = serviceDto.Active == 1;
        ASPxCheckBoxRepeat.Checked = serviceDto.Repeat == 1;
        ASPxSpinEditNumberDays.Value = serviceDto.NumberDaysBack;
        ASPxCheckBoxRepeatX.Checked = serviceDto.RepeatTime;
        ASPxCheckBoxAllEmployees.Checked = serviceDto.AllEmployees;
        ASPxCheckBoxOnlyFromLastExport.Checked = serviceDto.OnlyFromLastExport;
        ASPxTextBoxCompanyNumber.Text = serviceDto.CompanyCode;
        ASPxTextBoxFileName.Text = serviceDto.FileName;
        ASPxTextBoxSqlInstance.Text = serviceDto.SqlInstance;
        ASPxTextBoxSqlDatabase.Text = serviceDto.SqlDatabase;
        ASPxTextBoxSqlLogin.Text = serviceDto.SqlLogin;
        ASPxTextBoxSqlPass.Text = serviceDto.SqlPass;
        ASPxTextBoxApiUrl.Text = serviceDto.ApiUrl;
        ASPxTimeEdit1.DateTime = serviceDto.TimeToRepeatDateTime;
        ASPxTimeEdit2.DateTime = serviceDto.RepeatDurationDateTime;

        // DaysToRepeat is the string that ButtonAdd_Click builds from the same list box, joined
        // with ";".
        SetValuesToDevExpressListBox(ASPxDropDownEdit1, "listBox", serviceDto.DaysToRepeat);

        // A null or empty link list leaves the employee tree with nothing preselected.
        var cloudServiceEmployees = Database.GetCloudServiceEmployeeListDtoByCloudService(serviceDto.IdCloudService);
        if (cloudServiceEmployees != null && cloudServiceEmployees.Count > 0)
        {
            var employeeGuids = cloudServiceEmployees.Select(x => x.IdEmployees).ToList();

            SelectionTree.SetSelectedNodesFromList(employeeGuids);
        }

        // The CheckedChanged handler runs only when the box changes, so the enabled state is set
        // here to match the loaded value.
        ASPxTimeEdit1.Enabled = ASPxCheckBoxRepeatX.Checked;
        ASPxTimeEdit2.Enabled = ASPxCheckBoxRepeatX.Checked;
    }

    #endregion

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Settings, Resx.Service);
        SetActiveMenuItems("ParentSettings", "Service");

        PageHeaderLabel.Text = Resx.Service;

        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabel2.Text = "*" + Resx.Type + ":";

        ASPxLabel3.Text = Resx.Hour + ":";
        ASPxLabel4.Text = Resx.DaysProcessing + ":";
        ASPxLabel5.Text = Resx.Date + ":";
        ASPxCheckBoxRepeat.Text = Resx.Repeat;
        ASPxCheckBoxAtive.Text = Resx.ActiveM;
        ASPxCheckBoxRepeatX.Text = Resx.RepeatX;
        ASPxLabelDaysToRepeat.Text = Resx.DaysToRepeat + ":";
        ASPxLabel9.Text = Resx.RepeatTime + ":";
        ASPxLabel10.Text = Resx.RepeatDuration + ":";
        ASPxLabelCompanyNumber.Text = Resx.NEnterprise + ":";
        ASPxCheckBoxAllEmployees.Text = Resx.AllEmployees;
        ASPxCheckBoxOnlyFromLastExport.Text = Resx.AfterLastExport;
        ASPxLabelFileName.Text = Resx.FileName + ":";
        ASPxLabelEmployees.Text = Resx.Employees + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
        ASPxLabelSqlInstance.Text = Resx.Instance + ":";
        ASPxLabelSqlDatabase.Text = Resx.Database + ":";
        ASPxLabelSqlLogin.Text = Resx.Login + ":";
        ASPxLabelSqlPass.Text = Resx.Password + ":";
    }

    #region ButtonAdd_Click

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // CompareTo returning 0 means the name is empty; a name of only spaces passes this check.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", string.Empty);
            return;
        }
        if (ASPxComboBoxType.Value == null)
        {
            ShowAlertBox(Resx.MustSelectTypeService, "Error", string.Empty);
            return;
        }
        if (ASPxCheckBoxRepeatX.Checked)
        {
            // With RepeatX on, each time editor must be non-empty and not show 00:00:00. For
            // example, a repeat time of 00:30:00 with a duration of 00:00:00 is rejected.
            if (ASPxTimeEdit1.Text == string.Empty || ASPxTimeEdit1.Text == "00:00:00" || ASPxTimeEdit2.Text == string.Empty || ASPxTimeEdit2.Text == "00:00:00")
            {
                ShowAlertBox(Resx.YouMustHaveAllTheFields + " " + Resx.RepeatTime + ", " + Resx.RepeatDuration, "Warning", string.Empty);
                return;
            }
        }

        // The permission is checked again on postback, because the first-load check in Page_Load
        // does not run for postbacks.
        var isCreation = Request.QueryString["idService"] == null;
        if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsServiceCreate) && isCreation ||
            !TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsServiceUpdate) && !isCreation)
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
            return;
        }
        Guid idService = SharedUtils.GetGuid(Request.QueryString["idService"]);

        // Edit mode reloads the stored DTO, so fields the form does not show keep their stored
        // values. A record deleted in the meantime yields null.
        var serviceDto = isCreation ? new CloudServiceDto() : TimeTrackLogic.Logic.Database.GetCloudServiceDto(idService);
        if (serviceDto == null)
        {
            ShowAlertBox(Resx.Service + " " + Resx.NotFoundF, "Warning", "ServiceList.aspx");
            return;
        }
        serviceDto.IdCloudServiceType = SharedUtils.GetGuid(ASPxComboBoxType.Value);
        serviceDto.Name = ASPxTextBox1.Text;
        // .Date drops the time of day, so only the calendar date is stored.
        serviceDto.Date = ASPxDateEditDate.Date.Date;
        serviceDto.TimeDateTime = ASPxTimeEditDuration.DateTime;
        serviceDto.Active = ASPxCheckBoxAtive.Checked ? 1 : 0;
        serviceDto.Repeat = ASPxCheckBoxRepeat.Checked ? 1 : 0;
        // An empty spin editor gives null, which is saved as 0 days.
        serviceDto.NumberDaysBack = Convert.ToInt32(ASPxSpinEditNumberDays.Value ?? 0);
        serviceDto.RepeatTime = ASPxCheckBoxRepeatX.Checked;
        serviceDto.AllEmployees = ASPxCheckBoxAllEmployees.Checked;
        serviceDto.OnlyFromLastExport = ASPxCheckBoxOnlyFromLastExport.Checked;
        serviceDto.CompanyCode = ASPxTextBoxCompanyNumber.Text;
        serviceDto.FileName = ASPxTextBoxFileName.Text;
        serviceDto.SqlInstance = ASPxTextBoxSqlInstance.Text;
        serviceDto.SqlDatabase = ASPxTextBoxSqlDatabase.Text;
        serviceDto.SqlLogin = ASPxTextBoxSqlLogin.Text;
        serviceDto.SqlPass = ASPxTextBoxSqlPass.Text;
        serviceDto.ApiUrl = ASPxTextBoxApiUrl.Text;
        serviceDto.TimeToRepeatDateTime = ASPxTimeEdit1.DateTime;
        serviceDto.RepeatDurationDateTime = ASPxTimeEdit2.DateTime;
        serviceDto.DaysToRepeat = GetDropDownSelectedValues(ASPxDropDownEdit1, "listBox", ";");
        // NextRun is derived from the DTO, so it must be computed after all the other fields above
        // are copied in.
        serviceDto.NextRun = SharedUtils.GetNextRunDate(serviceDto);

        var result = false;
        if (isCreation)
        {
            result = TimeTrackLogic.Logic.Database.AddCloudServiceDto(serviceDto);
        }
        else
        {
            result = TimeTrackLogic.Logic.Database.UpdateCloudServiceDto(serviceDto);
        }

        // The success alert is queued before the employee links are synced, and the results of the
        // link adds and deletes are not checked.
        if(result)
        {
            if (isCreation)
            {
                ShowAlertBox(Resx.ServiceAddedSuccessfully, "Success", "ServiceList.aspx");
            }
            else
            {
                ShowAlertBox(Resx.ServiceUpdatedSuccessfully, "Success", "ServiceList.aspx");
            }

            // In create mode there are no stored links, so every selected employee is added using
            // serviceDto.IdCloudService as it stands after AddCloudServiceDto.
            var cloudServiceEmployees = isCreation ? new List<CloudServiceEmployeeDto>() : Database.GetCloudServiceEmployeeListDtoByCloudService(serviceDto.IdCloudService);

            var guiSelectedEmployees = new HashSet<Guid>(SelectionTree.GetSelectedEmployees() ?? new List<Guid>());

            var dbEmployeeEmployees = new HashSet<Guid>(cloudServiceEmployees.Select(x => x.IdEmployees));

            // Set differences drive the sync. For example, with GUI {A,B} and stored {B,C}, A is
            // added, C is removed and B is left untouched.
            var employeesToAdd = guiSelectedEmployees.Except(dbEmployeeEmployees);
            var employeesToRemove = dbEmployeeEmployees.Except(guiSelectedEmployees);

            foreach (var idEmployeeToAdd in employeesToAdd)
            {
                TimeTrackLogic.Logic.Database.AddCloudServiceEmployeeDto(new CloudServiceEmployeeDto
                {
                    IdCloudService = serviceDto.IdCloudService,
                    IdEmployees = idEmployeeToAdd
                });
            }

            foreach (var idToRemove in employeesToRemove)
            {
                // A delete needs the link row's own id, so the stored link for that employee is
                // looked up.
                var employeeToRemoveDto = cloudServiceEmployees.FirstOrDefault(r => r.IdEmployees == idToRemove);
                if (employeeToRemoveDto != null)
                {
                    TimeTrackLogic.Logic.Database.DeleteCloudServiceEmployeeDto(employeeToRemoveDto.IdCloudServiceEmployees);
                }
            }
        }
        else
        {
            if (isCreation)
            {
                ShowAlertBox(Resx.ErrorAddingService, "Error", string.Empty);
            }
            else
            {
                ShowAlertBox(Resx.ErrorUpdatingService, "Error", string.Empty);
            }
        }
    }

    #endregion

    /// <summary>
    /// Leaves without saving and returns to the service list.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/ServiceList.aspx");
    }

    /// <summary>
    /// Repeat time and repeat duration are editable only while RepeatX is checked.
    /// </summary>
    protected void ASPxCheckBoxRepeatX_CheckedChanged(object sender, EventArgs e)
    {
        ASPxTimeEdit1.Enabled = ASPxCheckBoxRepeatX.Checked;
        ASPxTimeEdit2.Enabled = ASPxCheckBoxRepeatX.Checked;
    }

    /// <summary>
    /// The single date editor is editable only while Repeat is off.
    /// </summary>
    protected void ASPxCheckBoxRepeat_CheckedChanged(object sender, EventArgs e)
    {
        ASPxDateEditDate.Enabled = !ASPxCheckBoxRepeat.Checked;
    }

    /// <summary>
    /// The type's display text is copied into the name only when the name is empty, so a typed name
    /// is never overwritten.
    /// </summary>
    protected void ASPxComboBoxType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ASPxComboBoxType.SelectedItem != null && string.IsNullOrEmpty(ASPxTextBox1.Text))
            ASPxTextBox1.Text = ASPxComboBoxType.Text;
    }
}
