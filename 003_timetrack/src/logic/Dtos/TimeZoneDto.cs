/*
 * Maps a named time zone in TimeZones; Active starts false, so a new zone is inactive until set.
 */
namespace time.track.logic.Dtos;

[TableName("TimeZones")]
public class TimeZoneDto
{
    [Key]
    public Guid IdTimeZones { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public bool Active { get; set; } = false;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
