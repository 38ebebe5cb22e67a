/*
 * Edits one department, creating a new one when the query string has no idDepartment and editing
 * an existing one otherwise. Existing departments are read from the in-memory
 * EmployeeDetails.DepartmentList, not from the database, and the parent is chosen through
 * SelectionTree. On save the cached DTO is changed in place, and a snapshot lets those changes be
 * rolled back when the save is rejected or fails. A successful save updates both cached department
 * collections and then calls RefreshEmployeesDepartmentsData.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic.Dtos;
using time.track.logic;
using System.Linq;
using DevExpress.Web;
using static time.track.utils.Shared;
using Resources = time.track.logic.Resources;

public partial class DepartmentDetails : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Setup runs only on the first GET, and postbacks keep the entered values.
            if (!ValidateUserAccess()) { return; }
            else if (!IsCallback && !IsPostBack)
            {
                // A missing idDepartment means create mode. Any value means edit mode.
                bool isToCreateData = Request.QueryString["idDepartment"] == null;

                if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsDepartmentsCreate) && isToCreateData) ||
                    (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsDepartmentsUpdate) && !isToCreateData))
                {
                    ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl); return;
                }

                loadLanguageResources();

                AddViewPageAudit("Departments");

                if (!isToCreateData)
                {
                    Guid idDepartment;
                    // The id is looked up only in the cached list. If nothing matches, BindDetails
                    // gets null and the fields stay empty.
                    if (Guid.TryParse(Request.QueryString["idDepartment"], out Guid idDepartmentAux))
                    {
                        idDepartment = idDepartmentAux;
                        var departmentDto = TimeTrackLogic.Logic.EmployeeDetails.DepartmentList.Where(x => x.IdDepartment == idDepartment).FirstOrDefault();
                        BindDetails(departmentDto);
                    }
                    else
                    {
                        ShowAlertBox(Resources.Localization.Resx.TheIdIsNotValid, "Warning", "DepartmentList.aspx");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Errors during setup are logged and not rethrown.
            Log.Error(ex.Message, ex);
        }
    }

    /// <summary>
    /// Fills the text fields and focuses the parent in the tree. The label shows AllM unless the
    /// parent is a real department found in the cache. For example, IdFather equal to
    /// Oids.idDepartment shows AllM.
    /// </summary>
    private void BindDetails(DepartmentDto departmentDto)
    {
        if (departmentDto != null)
        {
            string parentName = Resources.Localization.Resx.AllM;
            ASPxTextBoxName.Text = departmentDto.Name;
            ASPxTextBoxDescription.Text = departmentDto.Description;
            ASPxTextBoxCode.Text = departmentDto.Code;
            ASPxTextBoxCss.Text = departmentDto.Css;

            if (departmentDto.IdFather != null && departmentDto.IdFather != Oids.idDepartment)
            {
                var department = TimeTrackLogic.Logic.EmployeeDetails.DepartmentList.Where(x => x.IdDepartment == departmentDto.IdFather).FirstOrDefault();
                if (department != null)
                {
                    parentName = department.Name;
                }
            }

            // The tree is focused on the parent id even when the label falls back to AllM.
            SelectionTree.SetFocusedNode((Guid)departmentDto.IdFather, parentName);
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resources.Localization.Resx.Settings, Resources.Localization.Resx.Departments);
        SetActiveMenuItems("ParentSettings", "Departments");

        PageHeaderLabel.Text = Resources.Localization.Resx.Departments;
        ASPxLabelName.Text = "*" + Resources.Localization.Resx.Name + ":";
        ASPxLabelDescription.Text = Resources.Localization.Resx.Description + ":";
        ASPxLabelCode.Text = Resources.Localization.Resx.Code + ":";
        ButtonSave.Text = Resources.Localization.Resx.Save;
        ASPxLabelDepartment.Text = Resources.Localization.Resx.Department + ":";
        ButtonBack.Text = Resources.Localization.Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is rejected.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", ""); return;
        }

        // Permissions are checked again because Page_Load's check ran only on the first request.
        bool isToCreateData = Request.QueryString["idDepartment"] == null;
        if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsDepartmentsCreate) && isToCreateData) ||
            (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsDepartmentsUpdate) && !isToCreateData))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl); return;
        }
        // In edit mode departmentDto is the cached list object itself, so every assignment below
        // changes the shared cache at once.
        DepartmentDto departmentDto = isToCreateData ? new DepartmentDto() : TimeTrackLogic.Logic.EmployeeDetails.DepartmentList.Where(x => x.IdDepartment == Guid.Parse(Request.QueryString["idDepartment"].ToString())).FirstOrDefault();
        if (departmentDto == null)
        {
            ShowAlertBox(Resources.Localization.Resx.TheIdIsNotValid, "Warning", "DepartmentList.aspx"); return;
        }
        // These five fields are saved before they are overwritten, because restoreCachedValues
        // must put them back into the shared object when the save is rejected or fails.
        var oldName = departmentDto.Name;
        var oldDescription = departmentDto.Description;
        var oldCode = departmentDto.Code;
        var oldCss = departmentDto.Css;
        var oldIdFather = departmentDto.IdFather;
        Action restoreCachedValues = () =>
        {
            departmentDto.Name = oldName;
            departmentDto.Description = oldDescription;
            departmentDto.Code = oldCode;
            departmentDto.Css = oldCss;
            departmentDto.IdFather = oldIdFather;
        };
        TreeDto dep = SelectionTree.GetFocusedNode();

        departmentDto.Name = ASPxTextBoxName.Text;
        departmentDto.Description = ASPxTextBoxDescription.Text;
        departmentDto.Code = ASPxTextBoxCode.Text;
        departmentDto.Css = ASPxTextBoxCss.Text;
        // With no node focused, the parent becomes Oids.idDepartment, which BindDetails treats as
        // having no named parent.
        departmentDto.IdFather = dep != null ? dep.Id : Oids.idDepartment;

        // A department whose chosen parent is its own id is refused, and the cache is restored
        // first.
        if (departmentDto.IdDepartment == departmentDto.IdFather)
        {
            restoreCachedValues();
            ShowAlertBox($"Não é possível um departamento ser pai de ele próprio!", "Warning", ""); return;
        }

        if (isToCreateData)
        {
            if (TimeTrackLogic.Logic.Database.AddDepartmentDto(departmentDto))
            {
                // A new department exists only after the database accepts it. It is then added to
                // both cached collections so other pages see it before a reload.
                TimeTrackLogic.Logic.EmployeeDetails.DepartmentList.Add(departmentDto);
                TimeTrackLogic.Logic.AuxiliarTables.Departments.Add(departmentDto);
                RefreshEmployeesDepartmentsData(false, true);

                ShowAlertBox(Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");
                // After a create the page stays open and the name, description and code are
                // cleared for the next entry.
                ASPxTextBoxName.Text = "";
                ASPxTextBoxDescription.Text = "";
                ASPxTextBoxCode.Text = "";
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorAddingDepartment, "Error", "");
            }
        }
        else
        {
            if (TimeTrackLogic.Logic.Database.UpdateDepartmentDto(departmentDto))
            {
                // The matching entry in AuxiliarTables.Departments, found by id, gets the same
                // five values.
                var department = TimeTrackLogic.Logic.AuxiliarTables.Departments.Where(x => x.IdDepartment == departmentDto.IdDepartment).FirstOrDefault();
                if (department != null)
                {
                    department.Name = departmentDto.Name;
                    department.Description = departmentDto.Description;
                    department.Code = departmentDto.Code;
                    department.Css = departmentDto.Css;
                    department.IdFather = departmentDto.IdFather;
                }
                RefreshEmployeesDepartmentsData(false, true);
                ShowAlertBox(Resources.Localization.Resx.DepartmentsChangedSuccessfully, "Success", "DepartmentList.aspx");
            }
            else
            {
                // The database rejected the update, so the shared cached object goes back to its
                // old values.
                restoreCachedValues();
                ShowAlertBox(Resources.Localization.Resx.ErrorChangingDepartment, "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/DepartmentList.aspx");
    }
}
