/*
 * Maps a UsersFunctions row holding only its generated Guid key and the three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("UsersFunctions")]
public class UserFunctionDto
{
    [Key]
    public Guid IdUsersFunctions { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
