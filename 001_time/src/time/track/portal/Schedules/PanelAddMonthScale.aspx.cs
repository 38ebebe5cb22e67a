/*
 * Creates or edits a monthly plan, held as a ProfileDto, along with the departments it is bound
 * to. Page_Load checks access, then either loads an existing plan into the form and department
 * tree through BindDetails or puts a fresh IsNew profile into session. Profile and
 * ProfileDepartmentList live in session so they survive postbacks until the save click.
 * ButtonAdd_Click copies the form fields onto Profile and inserts or updates it.
 * saveProfileDepartments then reconciles the tree selection with ProfileDepartmentList, and after
 * an insert the form and session are reset for another plan.
 */
using System;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using time.track.logic.Dtos;
using DevExpress.Web;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;

namespace time.track.portal.Schedules
{
    public partial class PanelAddMonthScale : BasePageExtended
    {

        /// <summary>
        /// On a first request Page_Load always sets this: to the profile BindDetails finds, to null
        /// if none is found, or to a new profile with IsNew set.
        /// </summary>
        public ProfileDto Profile
        {
            get { return GetSessionValue<ProfileDto>("Profile"); }
            set { SetSessionValue("Profile", value); }
        }

        /// <summary>
        /// Holds the bindings as loaded when the page opened, and saveProfileDepartments diffs the
        /// tree selection against it. Page_Load first resets it to empty, so a new plan, or one
        /// available to all departments, diffs against nothing.
        /// </summary>
        public List<ProfileDepartmentDto> ProfileDepartmentList
        {
            get { return GetSessionValue<List<ProfileDepartmentDto>>("ProfileDepartmentList"); }
            set { SetSessionValue("ProfileDepartmentList", value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateUserAccess())
                {
                    return;
                }
                loadLanguageResources();
                // Setup runs only on the first request, so callbacks and postbacks keep the
                // session values and the control state rather than reloading them.
                if (!IsCallback && !IsPostBack)
                {
                    AddViewPageAudit("MonthlyPlan");
                    // An IdProfile of "-1" means creating, which needs the create function; any
                    // other value is an edit and needs the update function.
                    if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalScalesCreate) && IdProfile == "-1") || (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalScalesUpdate) && IdProfile != "-1"))
                    {
                        ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                        return;
                    }

                    ProfileDepartmentList = new List<ProfileDepartmentDto>();

                    // An IdProfile that does not parse as a Guid falls through to the new-plan
                    // branch.
                    if (IdProfile != "-1" & IdProfile != null && Guid.TryParse(IdProfile, out var idProfile))
                    {
                        BindDetails(idProfile);
                    }
                    else
                    {
                        Profile = new ProfileDto()
                        {
                            IsNew = true
                        };
                    }
                }
            }
            catch (Exception error)
            {
                Shared.Log.Error(error.Message, error);
            }
        }

        private void BindDetails(Guid idProfile)
        {
            // Only enabled profiles are searched. If nothing matches, Profile stays null, and the
            // save click then shows an error instead of writing.
            Profile = TimeTrackLogic.Logic.EmployeeDetails.ProfileEnabledList.Find(x => x.IdProfile == idProfile);
            if (Profile != null)
            {
                // A plan added in this session is cached with IsNew still set. Found here, it is
                // stored, so its save is an update.
                Profile.IsNew = false;
                ASPxTextBox1.Text = Profile.Name;
                ASPxTextBox2.Text = Profile.Description;
                ASPxTextBox3.Text = Profile.Code;
                ASPxCheckBoxAvailable.Checked = Profile.AvailableToAllDepartments;
                ASPxCheckBoxAtive.Checked = Profile.Enabled;

                // Bindings are loaded only for a restricted plan, so for a plan available to all
                // departments ProfileDepartmentList stays empty.
                if (!ASPxCheckBoxAvailable.Checked)
                {
                    ProfileDepartmentList = TimeTrackLogic.Logic.Database.GetProfileDepartmentListDtoByProfile(Profile.IdProfile);

                    if (ProfileDepartmentList != null && ProfileDepartmentList.Count > 0)
                    {
                        var selectedList = new List<TreeDto>();

                        var departmentNamesById = TimeTrackLogic.Logic.AuxiliarTables.Departments
                            .ToDictionary(d => d.IdDepartment, d => d.Name);

                        // A binding whose department is missing from the department table is left
                        // out of the tree selection, which also keeps the dictionary lookup in
                        // Select from failing.
                        selectedList = ProfileDepartmentList
                            .Where(pd => departmentNamesById.ContainsKey(pd.IdDepartment))
                            .Select(pd => new TreeDto { Id = pd.IdDepartment, Name = departmentNamesById[pd.IdDepartment] })
                            .ToList();
                        this.SelectionTree.SetCustomSelection(selectedList);

                    }
                }
            }
        }

        private void loadLanguageResources()
         {
             ASPxLabel1.Text = "*" + Resx.Name + ":";
             ASPxLabel2.Text = Resx.Description + ":";
             ASPxLabel3.Text = Resx.Code + ":";
             ASPxCheckBoxAtive.Text = Resx.ActiveM;
             ASPxCheckBoxAvailable.Text = Resx.availableToAllDepartments;
             ASPxLabelDepartamento.Text = Resx.Departments + ":";
             ButtonSave.Text = Resx.Save;
             ButtonBack.Text = Resx.Return;
         }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            // An empty name stops the save before anything is written. A name of only spaces is
            // not empty and passes.
            if(ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
            {
                ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
                return;
            }

            // Profile is null when BindDetails found no enabled profile with the requested id.
            if (Profile == null)
            {
                ShowAlertBox(Resx.ErrorChangingMonthlyPlan, "Error", "");
                return;
            }

            Profile.Name = ASPxTextBox1.Text;
            Profile.Description = ASPxTextBox2.Text;
            Profile.Code = ASPxTextBox3.Text;
            Profile.AvailableToAllDepartments = ASPxCheckBoxAvailable.Checked;
            Profile.Enabled = ASPxCheckBoxAtive.Checked;

            if (Profile.IsNew)
            {
                // Departments are written only after the profile insert succeeds. The plan is then
                // added to both cached lists.
                if (TimeTrackLogic.Logic.Database.AddProfileDto(Profile))
                {
                    saveProfileDepartments(Profile.IdProfile);
                    TimeTrackLogic.Logic.EmployeeDetails.ProfileList.Add(Profile);
                    TimeTrackLogic.Logic.AuxiliarTables.Profiles.Add(Profile);
                    // A blank IsNew profile and an empty binding list make the next click add
                    // another plan, rather than update this one or diff against its departments.
                    Profile = new ProfileDto()
                    {
                        IsNew = true
                    };
                    ProfileDepartmentList = new List<ProfileDepartmentDto>();
                    ASPxTextBox1.Text = "";
                    ASPxTextBox2.Text = "";
                    ASPxTextBox3.Text = "";
                    ShowAlertBox(Resx.MonthlyPlanSuccessfullyAdded, "Success", "");
                }
                else
                {
                    ShowAlertBox(Resx.ErrorAddingMonthlyPlan, "Error", "");
                }
            }
            else
            {
                if (TimeTrackLogic.Logic.Database.UpdateProfileDto(Profile))
                {
                    saveProfileDepartments(Profile.IdProfile);
                    // Only the cached entry is replaced. If the plan is not in that list, nothing
                    // is added to it.
                    var index = TimeTrackLogic.Logic.AuxiliarTables.Profiles.FindIndex(x => x.IdProfile == Profile.IdProfile);
                    if (index >= 0)
                    {
                        TimeTrackLogic.Logic.AuxiliarTables.Profiles[index] = Profile;
                    }
                    ShowAlertBox(Resx.MonthlyPlanSuccessfullyChanged, "Success", "PanelEditMonthPlane.aspx");
                }
                else
                {
                    ShowAlertBox(Resx.ErrorChangingMonthlyPlan, "Error", "");
                }
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            // Leaves without saving and discards whatever is in the form.
            this.Page.Response.Redirect("~/Schedules/PanelEditMonthPlane.aspx");
        }

        protected void ASPxCheckBoxAvailable_CheckedChanged(object sender, EventArgs e)
        {
            // This only enables or disables the dropdown; the tree selection is not cleared.
            // saveProfileDepartments reads the selection whatever the checkbox state.
            SelectionTree.DdNodes.Enabled = !ASPxCheckBoxAvailable.Checked;
        }

        private void saveProfileDepartments(Guid idProfile)
        {
            // Example: stored bindings for A and B, tree selection of B and C. C gets a new row,
            // A's row is deleted by its IdProfileDepartments, and B is left untouched.
            var selectedDepartmentIds = SelectionTree.TreeDeps.GetSelectedNodes().Select(node => new Guid(node.Key)).ToList();
            var departmentsToAdd = selectedDepartmentIds.Where(id => !ProfileDepartmentList.Any(binding => binding.IdDepartment == id)).ToList();
            var departmentsToRemove = ProfileDepartmentList.Where(db => !selectedDepartmentIds.Contains(db.IdDepartment)).ToList();

            foreach (var departmentId in departmentsToAdd)
            {
                var newProfileDepartment = new ProfileDepartmentDto
                {
                    IdDepartment = departmentId,
                    IdProfile = idProfile
                };
                TimeTrackLogic.Logic.Database.AddProfileDepartmentDto(newProfileDepartment);
            }

            foreach (var profileDepartment in departmentsToRemove)
            {
                TimeTrackLogic.Logic.Database.DeleteProfileDepartmentDto(profileDepartment.IdProfileDepartments); 
            }

            // Called once after all the adds and deletes, so the refresh sees the final set of
            // bindings.
            RefreshEmployeesDepartmentsData(true, false);
        }
    }
}
