/*
 * Maps a UsersVerificationCodes row holding only its generated key and created, updated and
 * deleted times.
 */
namespace time.track.logic.Dtos;

[TableName("UsersVerificationCodes")]
public class UserVerificationCodeDto
{
    [Key]
    public Guid IdUsersVerificationCodes { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
