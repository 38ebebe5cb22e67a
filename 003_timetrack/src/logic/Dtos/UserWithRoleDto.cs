/*
 * Pairs a user record with its role record; neither has a default.
 */
namespace time.track.logic.Dtos {
    public class UserWithRoleDto {
        public UserDto User { get; set; }
        public RoleDto Role { get; set; }
    }
}
