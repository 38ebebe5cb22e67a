/*
 * Maps a UsersPasswordRequestChange row; each new instance gets a fresh Guid key and local
 * CreatedAt.
 */
namespace time.track.logic.Dtos;

[TableName("UsersPasswordRequestChange")]
public class UserPasswordRequestChangeDto
{
    [Key]
    public Guid IdUsersPasswordRequestChange { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
