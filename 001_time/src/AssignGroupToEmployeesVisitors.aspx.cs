/*
 * Lets a user pick employees or visitors in a grid and put each one into a single chosen group.
 * Page_Load reads the "option" query value, which picks the access function, the license check,
 * the breadcrumb and the menu; options "1" and "2" also limit the rows to visitors. The first
 * request loads the group combo and visitors and builds the grid rows; later postbacks and
 * callbacks rebind the rows kept through GetSessionValue. Saving adds a group link for rows that
 * have none and moves links that point at another group.
 */
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils.Enums;
using static time.track.utils.Shared;
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic.Resources.Localization;

public class AssignGroupToEmployeesVisitors : BasePageExtended
{
    /// <summary>
    /// Set from the query string at the start of every Page_Load and read by loadLanguageResources
    /// and LoadInitialData, so it must be assigned before either runs.
    /// </summary>
    private string option;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxImage PageHeaderImage;
    protected DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected DevExpress.Web.ASPxLabel ASPxLabelFilter;
    protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
    protected DevExpress.Web.ASPxLabel ASPxLabelDepartments;
    protected SelectionTree SelectionTree;
    protected DevExpress.Web.ASPxLabel ASPxLabelGroup;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxGroup;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected GenericExport btnExport;

    /// <summary>
    /// Rows currently shown in the grid, kept under a fixed key so BindGridView can rebind the same
    /// rows on postbacks and callbacks without querying again.
    /// </summary>
    public System.Collections.Generic.List<GridRowDto> AssignGroupToEmployeesVisitorsList
    {
        get
        {
            return GetSessionValue<System.Collections.Generic.List<GridRowDto>>("AssignGroupToEmployeesVisitorsList");
        }

        set
        {
            SetSessionValue("AssignGroupToEmployeesVisitorsList", value);
        }
    }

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

    private void Page_Load(object sender, EventArgs e)
    {
        // A missing "option" falls back to "0". Any value other than "1" or "2" selects the
        // access-control function and menu.
        option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "0";
        var idFunctionsPortalAccessAssignGroups = option == "1" ? Oids.idFunctionsPortalAccessVisitorsAssignGroups : option == "2" ? Oids.idFunctionsPortalAccessSportAssignGroups : Oids.idFunctionsPortalAccessAccessControlAssignGroups;
        // The second argument is the license flag for the chosen area: "1" uses ModuleVisitors and
        // "2" uses ModuleSport. A missing license object or flag yields false through the
        // null-conditional chain, and any other option passes true. Nothing below runs unless this
        // call returns true.
        if (ValidateUserAccess(idFunctionsPortalAccessAssignGroups, option=="1" ? TimeTrackLogic?.fLicence?.ModuleVisitors ?? false : option=="2" ? TimeTrackLogic?.fLicence?.ModuleSport ?? false : true))
        {
            //permission
            loadLanguageResources();

            // Only the first plain request loads data and writes the audit entry; postbacks and
            // callbacks reuse the rows held in session.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("AssignGroups");

                LoadInitialData();
                RefreshGridView();
            }
            else
            {
                // Rebinding here gives the grid its rows before postback handlers such as
                // ButtonSave_Click read the selection.
                BindGridView();
            }

        }
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = AssignGroupToEmployeesVisitorsList;
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        PageHeaderLabel.Text = Resx.AssignGroups;

        if (option == "1")
        {
            UpdateBreadcrumbText(Resx.Visitors, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentVisitors", "VisitorsAssignGroup");
        }
        else if (option == "2")
        {
            UpdateBreadcrumbText(Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportAssignGroup");
        }
        else
        {
            UpdateBreadcrumbText(Resx.AccessManagement, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentAccessControl", "AssignGroup");
        }

        ConfigureGridResources(ASPxGridView1);
        ASPxLabelDepartments.Text = Resx.Department + ":";
        ButtonSave.Text = Resx.Save;
        ASPxLabelGroup.Text = Resx.Group + ":";
        ASPxButtonConsult.Text = Resx.Consult;
        
    }

    private void LoadInitialData()
    {
        ASPxComboBoxGroup.DataSource = TimeTrackLogic.Logic.Database.GetAllGroupDto(true);
        ASPxComboBoxGroup.DataBind();

        // The radio list is replaced by one selected item whose value is 2, so RefreshGridView and
        // ButtonSave_Click treat every row as a visitor.
        if (option == "1" || option == "2")
        {
            ASPxRadioButtonList.Items.Clear();
            ASPxRadioButtonList.Items.Add(option == "1" ? Resx.Visitors : Resx.Clients, 2);
            ASPxRadioButtonList.SelectedIndex = 0;
        }

        VisitorList = TimeTrackLogic.Logic.Database.GetAllVisitorDto(true);
    }

    private void RefreshGridView()
    {
        // Radio value 0 lists enabled employees; any other value lists the cached visitors.
        if (Convert.ToInt32(ASPxRadioButtonList.Value) == 0)
        {
            var employees = TimeTrackLogic.Logic.EmployeeDetails.EmployeeEnabledList;
            var selectedItems = GetSelectedItems(SelectionTree.TreeDeps, TreeChildType.Department);
            // With no department ticked, all enabled employees are listed. Once any are ticked,
            // employees whose Department is null are dropped too; ticking A and B keeps only
            // IdDepartment A or B.
            if (selectedItems.Count > 0)
            {
                var selectedDepartmentIds = selectedItems.Select(d => d.Id).ToHashSet();
                employees = employees.Where(x => x.Department != null && selectedDepartmentIds.Contains(x.Department.IdDepartment)).ToList();
            }
            AssignGroupToEmployeesVisitorsList = GridRowDto.MapEmployeesAggregate(employees);
        }
        else
        {
            AssignGroupToEmployeesVisitorsList = GridRowDto.MapVisitors(VisitorList);
        }

        BindGridView();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // Only values that are Guid instances are kept, so a row whose Id holds another type is
        // skipped without a warning.
        var selectedIds = ASPxGridView1.GetSelectedFieldValues("Id")
                            .OfType<System.Guid>()
                            .ToList();

        if (selectedIds.Count == 0)
        {
            ShowAlertBox(Resx.PleaseSelectAtLeastOneUser, "Warning", "");
            return;
        }

        if (ASPxComboBoxGroup.Value == null)
        {
            ShowAlertBox(Resx.YouMustSelectTheGroup, "Warning", "");
            return;
        }

        try
        {
            // A combo value that is not a GUID throws here and ends in the error alert of the
            // catch block.
            Guid selectedGroupId = Guid.Parse(ASPxComboBoxGroup.Value.ToString());

            if (Convert.ToInt32(ASPxRadioButtonList.Value) == 0)
            {
                // Existing links for all selected employees come back in one call and are matched
                // in memory; if an employee has several, FirstOrDefault uses the first.
                var groupEmployees = TimeTrackLogic.Logic.Database.GetGroupEmployeeListDto(selectedIds);

                foreach (var idObj in selectedIds)
                {
                    Guid idEmployees = Guid.Parse(idObj.ToString());
                    var existingGroup = groupEmployees.FirstOrDefault(x => x.IdEmployees == idEmployees);

                    // Three cases for each id: with no link one is added, a link to another group
                    // is moved to the chosen one, and a link already to the chosen group is left
                    // alone. Example: employee E in G1 saved with G2 is updated to G2, and saving
                    // G2 again writes nothing.
                    if (existingGroup == null || existingGroup.IdGroups != selectedGroupId)
                    {
                        if (existingGroup == null)
                        {
                            TimeTrackLogic.Logic.Database.AddGroupEmployeeDto(new GroupEmployeeDto
                            {
                                IdEmployees = idEmployees,
                                IdGroups = selectedGroupId
                            });
                        }
                        else
                        {
                            existingGroup.IdGroups = selectedGroupId;
                            TimeTrackLogic.Logic.Database.UpdateGroupEmployeeDto(existingGroup);
                        }
                    }
                }
            }

            // Value 2 is the visitor item added in LoadInitialData; this loop mirrors the employee
            // one using visitor links.
            if (Convert.ToInt32(ASPxRadioButtonList.Value) == 2)
            {
                var groupVisitors = TimeTrackLogic.Logic.Database.GetGroupVisitorListDto(selectedIds);

                foreach (var idObj in selectedIds)
                {
                    Guid idVisitors = Guid.Parse(idObj.ToString());
                    var existingGroup = groupVisitors.FirstOrDefault(x => x.IdVisitors == idVisitors);

                    if (existingGroup == null || existingGroup.IdGroups != selectedGroupId)
                    {
                        if (existingGroup == null)
                        {
                            TimeTrackLogic.Logic.Database.AddGroupVisitorDto(new GroupVisitorDto
                            {
                                IdVisitors = idVisitors,
                                IdGroups = selectedGroupId
                            });
                        }
                        else
                        {
                            existingGroup.IdGroups = selectedGroupId;
                            TimeTrackLogic.Logic.Database.UpdateGroupVisitorDto(existingGroup);
                        }
                    }
                }
            }

            ShowAlertBox(Resx.GroupSuccessfullyAdded, "Success", "");
        }
        catch (Exception ex)
        {
            // A failure in any lookup or write is logged and shown as an error; writes already
            // made for earlier ids are not undone here.
            Log.Error("", ex);
            ShowAlertBox(Resx.ErrorToChangeTheGroup, "Error", "");
        }

    }
    protected void ASPxRadioButtonList_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshGridView();
    }
}
