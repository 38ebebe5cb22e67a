/*
 * Maps a RegisterEntryControls row that holds only a Guid key and the three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("RegisterEntryControls")]
public class RegisterEntryControlDto
{
    [Key]
    public Guid IdRegisterEntryControls { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
