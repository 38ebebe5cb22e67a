/*
 * Maps a TimeZonesSchedules row tied to one time zone by IdTimeZones, which starts as Guid.Empty.
 */
namespace time.track.logic.Dtos;

[TableName("TimeZonesSchedules")]
public class TimeZoneScheduleDto
{
    [Key]
    public Guid IdTimeZonesSchedules { get; set; } = Guid.NewGuid();

    public Guid IdTimeZones { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
