/*
 * Maps a RegisterEntryControlUsers row that holds only a Guid key and the three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("RegisterEntryControlUsers")]
public class RegisterEntryControlUserDto
{
    [Key]
    public Guid IdRegisterEntryControlUsers { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
