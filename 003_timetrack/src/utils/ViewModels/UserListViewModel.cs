/*
 * Presents one user and its role as a list row. Every property except the four display columns
 * reads and writes straight through to the wrapped user or role object, so the row keeps no values
 * of its own for them. The display columns are plain properties that stay empty or zero until
 * EmployeeInfoMerger fills them by matching on IdEmployee.
 */
using System;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    /// <summary>
    /// Wraps a UserWithRoleDto for the user list; UserWithRole, with its User and Role, must be set
    /// before any wrapped property is used. The list does not save through this object: edits are
    /// written to a freshly read UserDto.
    /// </summary>
    public class UserListViewModel : IHasEmployeeDisplayInfo
    {
        public UserWithRoleDto UserWithRole { get; set; }

        public Guid IdUsers
        {
            get { return UserWithRole.User.IdUsers; }
            set { UserWithRole.User.IdUsers = value; }
        }
        /// <summary>
        /// IdEmployee exposes the user's IdEmployees under the name EmployeeInfoMerger looks up by
        /// reflection. Renaming it would leave the display columns unfilled.
        /// </summary>
        public Guid IdEmployee
        {
            get { return UserWithRole.User.IdEmployees; }
            set { UserWithRole.User.IdEmployees = value; }
        }
        /// <summary>
        /// Setting this overwrites the id on the wrapped role object instead of swapping in another
        /// role, so the role's other fields stay as they were.
        /// </summary>
        public Guid IdRoles
        {
            get { return UserWithRole.Role.IdRoles; }
            set { UserWithRole.Role.IdRoles = value; }
        }
        public string Username
        {
            get { return UserWithRole.User.Username; }
            set { UserWithRole.User.Username = value; }
        }
        public string UsernameAD
        {
            get { return UserWithRole.User.UsernameAD; }
            set { UserWithRole.User.UsernameAD = value; }
        }
        public bool Active
        {
            get { return UserWithRole.User.Active; }
            set { UserWithRole.User.Active = value; }
        }
        public bool AutomaticApproval
        {
            get { return UserWithRole.User.AutomaticApproval; }
            set { UserWithRole.User.AutomaticApproval = value; }
        }
        /// <summary>
        /// Stored as 1 or 0.
        /// </summary>
        public int AdminApproval
        {
            get { return UserWithRole.User.AdminApproval; }
            set { UserWithRole.User.AdminApproval = value; }
        }
        public bool ChangePasswordNextLogin
        {
            get { return UserWithRole.User.ChangePasswordNextLogin; }
            set { UserWithRole.User.ChangePasswordNextLogin = value; }
        }
        public bool Need2FA
        {
            get { return UserWithRole.User.Need2FA; }
            set { UserWithRole.User.Need2FA = value; }
        }
        public bool AllReasonsAvailable
        {
            get { return UserWithRole.User.AllReasonsAvailable; }
            set { UserWithRole.User.AllReasonsAvailable = value; }
        }
        public bool AllScalesAvailable
        {
            get { return UserWithRole.User.AllScalesAvailable; }
            set { UserWithRole.User.AllScalesAvailable = value; }
        }
        /// <summary>
        /// These are settable so that EmployeeInfoMerger can write them. It skips a read-only one,
        /// which would then keep its default value.
        /// </summary>
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
    }
}
