namespace time.track.logic.Dtos;

/// <summary>
/// Assigns a time zone to one group on one device for StartDate..EndDate. DoorsInBio holds the
/// doors as the integer the door filters use.
/// </summary>
[TableName("TimeZonesGroupsSchedules")]
public class TimeZoneGroupScheduleDto
{
    [Key]
    public Guid IdTimeZonesGroupsSchedules { get; set; } = Guid.NewGuid();

    public Guid IdTimeZones { get; set; } = Guid.Empty;
    public Guid IdGroups { get; set; } = Guid.Empty;
    public Guid IdDevices { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public int DoorsInBio { get; set; } = 0;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
