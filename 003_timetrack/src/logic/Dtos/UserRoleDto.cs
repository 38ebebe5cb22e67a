/*
 * Links a user to a role as a UsersRoles row; the link key is generated when the object is built.
 */
namespace time.track.logic.Dtos;

[TableName("UsersRoles")]
public class UserRoleDto
{
    [Key]
    public Guid IdUsersRoles { get; set; } = Guid.NewGuid();

    public Guid IdUsers { get; set; } = Guid.Empty;
    public Guid IdRoles { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
