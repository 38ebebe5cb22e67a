/*
 * Links a user to a reason as a UsersReasons row with its own key; both ids start empty.
 */
namespace time.track.logic.Dtos;

[TableName("UsersReasons")]
public class UserReasonDto
{
    [Key]
    public Guid IdUsersReasons { get; set; } = Guid.NewGuid();

    public Guid IdUsers { get; set; } = Guid.Empty;
    public Guid IdReasons { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
