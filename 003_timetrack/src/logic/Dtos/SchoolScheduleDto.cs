/*
 * Maps a SchoolSchedules row that carries only a generated Guid key and its three timestamps.
 */
namespace time.track.logic.Dtos;

[TableName("SchoolSchedules")]
public class SchoolScheduleDto
{
    [Key]
    public Guid IdSchoolSchedules { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
