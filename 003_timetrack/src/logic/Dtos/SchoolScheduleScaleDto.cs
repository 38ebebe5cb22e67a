/*
 * Maps a SchoolSchedulesScales row; a new instance gets a fresh key and CreatedAt set to local
 * now.
 */
namespace time.track.logic.Dtos;

[TableName("SchoolSchedulesScales")]
public class SchoolScheduleScaleDto
{
    [Key]
    public Guid IdSchoolSchedulesScales { get; set; } = Guid.NewGuid();

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
