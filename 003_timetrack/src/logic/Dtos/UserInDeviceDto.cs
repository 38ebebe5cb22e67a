/*
 * Maps a UsersInDevice row with a generated key and created, updated, deleted times only.
 */
namespace time.track.logic.Dtos;

[TableName("UsersInDevice")]
public class UserInDeviceDto
{
    [Key]
    public Guid IdUsersInDevice { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
