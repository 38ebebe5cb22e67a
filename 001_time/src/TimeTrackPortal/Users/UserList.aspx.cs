/*
 * Lists portal users in a DevExpress grid with inline edit and delete. GetData loads users with
 * roles and drops the two accounts identified by Oids.idUsers and Oids.idUsersLP. It also drops
 * any user whose employee is not in the enabled employee list, then merges employee display info,
 * sorts by Number and binds. The list lives in session, so postbacks and callbacks rebind from it
 * without querying again. The update and delete handlers write through the database layer, cancel
 * the grid's own operation and rebuild the list with GetData. The client reads alert text and icon
 * from the grid's JS properties.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using time.track.logic;
using System.Data;
using DevExpress.Web;
using time.track.logic.Dtos;
using DevExpress.Utils;
using System.Data.Odbc;
using time.track.logic.Resources.Localization;
using time.track.utils.ViewModels;
using System.Net.Mail;
using static time.track.logic.Resources.Localization.Resx;
using System.Collections.Concurrent;
using Newtonsoft.Json;
using DevExpress.Web.Data;

using System.Security.Policy;

using TableRow = System.Web.UI.WebControls.TableRow;
using System.Xml.XPath;

namespace TimeTrackPortal.Users
{
    public partial class UserList : BasePageExtended
    {
        /// <summary>
        /// Session-backed under "UserDtoList"; GetData replaces it and BindGridView reads it.
        /// </summary>
        public List<UserListViewModel> UserDtoList
        {
            get => GetSessionValue<List<UserListViewModel>>("UserDtoList");
            set => this.SetSessionValue("UserDtoList", value);
        }
        #region Events and methods
        private void Page_Load(object sender, EventArgs e)
        {
            // A refused access check ends the load before any labels or data are set.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationUsers))
                return;

            loadLanguageResources();

            // The first request loads from the database. Postbacks and callbacks take the else
            // branch, because the grid needs its data source on every request, and it is rebound
            // from the session list. The edit URL prefix is then sent on every request so the
            // client edit button can append a user id.
            if (!this.IsCallback && !this.IsPostBack)
            {
                AddViewPageAudit("UserList");
                // The New button is hidden when the create function is absent for the current
                // user.
                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationUsersCreate))
                    this.ButtonNew.Visible = false;

                GetData();
            }
            else
                this.BindGridView();

            // Editar
            this.ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "UserDetails.aspx?id="; // idUsers

        }

        private void GetData()
        {
            // Filtering runs before merging employee info, and sorting comes last so the grid
            // shows Number order. Users whose IdEmployee matches no enabled employee are removed,
            // including those linked to no employee.
            UserDtoList = ViewModelFactory.CreateMany(TimeTrackLogic.Logic.Database.GetUserWithRoleListDto());

            // Remover o admin
            UserDtoList.RemoveAll(x => x.IdUsers == Oids.idUsers || x.IdUsers == Oids.idUsersLP);

            //remoer o q nao estao no EmployeeListEnabled
            UserDtoList.RemoveAll(x => !TimeTrackLogic.Logic.EmployeeDetails.EmployeeEnabledList.Any(emp => emp.Employee.IdEmployees == x.IdEmployee));

            // Display info is merged from the full employee list, not only the enabled one.
            EmployeeInfoMerger.MergeEmployeeDisplayInfo(UserDtoList, TimeTrackLogic.Logic.EmployeeDetails.EmployeeList);

            //ordenar por Number
            UserDtoList.Sort((x, y) => x.Number.CompareTo(y.Number));


            BindGridView();
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Settings, Resx.Users);
            SetActiveMenuItems("ParentSettings", "UserList");

            PageHeaderLabel.Text = Resx.Users;
            ButtonNew.Text = Resx.New;

            ConfigureGridResources(ASPxGridView1, editOid: Oids.idFunctionstimetrackPortalConfigurationUsersUpdate, deleteOid: Oids.idFunctionstimetrackPortalConfigurationUsersDelete);
        }

        private void BindGridView()
        {

            // When a combo column bound to "IdRoles" exists, it gets the role table as its items
            // so stored role ids map to role entries. Without such a column this step is skipped.
            GridViewDataComboBoxColumn columnMachineType = this.ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>().FirstOrDefault(c => c.FieldName == "IdRoles");
            if (columnMachineType != null)
                columnMachineType.PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.Roles;

            this.ASPxGridView1.DataSource = UserDtoList;
            this.ASPxGridView1.DataBind();
        }

        protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Cancelled up front so the grid never runs its own delete; DeleteUserDto does the
            // work and GetData refreshes the list.
            e.Cancel = true;
            try
            {
                // A key that is not a GUID gives the error alert, and a null key throws and is
                // reported through the catch.
                if (Guid.TryParse(e.Keys["IdUsers"].ToString(), out Guid id))
                {
                    // The same two accounts hidden by GetData are refused here with the warning
                    // icon.
                    if (id == Oids.idUsers || id == Oids.idUsersLP)
                    {
                        this.ASPxGridView1.JSProperties["cpAlertIcon"] = "w";
                        this.ASPxGridView1.JSProperties["cpAlertMessage"] = "Não é possível eliminar o administrador de sistema!";
                        return;
                    }
                    TimeTrackLogic.Logic.Database.DeleteUserDto(id);
                    // Icon codes read by the client through cpAlertIcon: "s" for success, "w" for
                    // warning, "e" for error.
                    this.ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                    this.ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.SuccessfullyDeleted;
                    GetData();
                }
                else
                {
                    this.ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                    this.ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleting;
                }
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error($"Error delete: {ex.Message}", ex);
                this.ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                this.ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleting;
            }
        }
        #endregion
        #region Buttons
        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            // Opens the details page with no id query value, unlike the edit prefix, which appends
            // one.
            Response.Redirect("~/Users/UserDetails.aspx");
        }
        #endregion
        #region Grid Events

        protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {

            // The key is cast straight to Guid. A fresh UserDto is loaded so fields missing from
            // the edit form keep their stored values.
            Guid idUsers = (Guid)e.Keys["IdUsers"];
            UserDto userDto = TimeTrackLogic.Logic.Database.GetUserDto(idUsers);

            if (userDto != null)
            {
                // Username is always written, and RowValidating requires it. The fields below
                // change only when the form posted a value.
                userDto.Username = e.NewValues["Username"].ToString();

                if (e.NewValues["UsernameAD"] != null)
                    userDto.UsernameAD = e.NewValues["UsernameAD"].ToString();

                if (e.NewValues["Active"] != null)
                    userDto.Active = SharedUtils.GetBool(e.NewValues["Active"]);

                if (e.NewValues["AutomaticApproval"] != null)
                    userDto.AutomaticApproval = SharedUtils.GetBool(e.NewValues["AutomaticApproval"]);

                // AdminApproval is stored as 1 or 0 rather than as a bool.
                if (e.NewValues["AdminApproval"] != null)
                    userDto.AdminApproval = SharedUtils.GetBool(e.NewValues["AdminApproval"]) ? 1 : 0;

                if (e.NewValues["ChangePasswordNextLogin"] != null)
                    userDto.ChangePasswordNextLogin = SharedUtils.GetBool(e.NewValues["ChangePasswordNextLogin"]);

                if (e.NewValues["Need2FA"] != null)
                    userDto.Need2FA = SharedUtils.GetBool(e.NewValues["Need2FA"]);

                if (e.NewValues["AllReasonsAvailable"] != null)
                    userDto.AllReasonsAvailable = SharedUtils.GetBool(e.NewValues["AllReasonsAvailable"]);

                if (e.NewValues["AllScalesAvailable"] != null)
                    userDto.AllScalesAvailable = SharedUtils.GetBool(e.NewValues["AllScalesAvailable"]);

                // User fields are saved first, and the role link is handled separately afterwards.
                TimeTrackLogic.Logic.Database.UpdateUserDto(userDto);

                // The role step runs only when a role value was posted and parses as a GUID.
                if (e.NewValues["IdRoles"] != null && Guid.TryParse(e.NewValues["IdRoles"].ToString(), out Guid idRole))
                {
                    var roleDto = TimeTrackLogic.Logic.AuxiliarTables.Roles.FirstOrDefault(x => x.IdRoles == idRole);

                    var userRoleDto = TimeTrackLogic.Logic.Database.GetUserRoleByUserDto(userDto.IdUsers);

                    // The role link is written only when the chosen role differs from the stored
                    // one, which avoids a needless update.
                    if(userRoleDto.IdRoles != idRole)
                    {
                        userRoleDto.IdRoles = idRole;
                        TimeTrackLogic.Logic.Database.UpdateUserRoleDto(userRoleDto);
                    }
                }
            }

            // The grid's own update is cancelled, the edit form closed and the list rebuilt,
            // whether or not the user was found.
            e.Cancel = true;
            this.ASPxGridView1.CancelEdit();
            this.GetData();
        }

        protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            // Username and IdRoles must be filled in before RowUpdating runs, which lets it write
            // Username unconditionally.
            ValidateRequiredFields((ASPxGridView)sender, e, new[] { "Username", "IdRoles" }, "Campo obrigatório");
        }


        #endregion
    }
}
