/*
 * Maps a ScheduleSequence row holding only a generated key and the created, updated and deleted
 * times.
 */
namespace time.track.logic.Dtos;

[TableName("ScheduleSequence")]
public class ScheduleSequenceDto
{
    [Key]
    public Guid IdScheduleSequence { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
