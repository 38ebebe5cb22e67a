namespace time.track.logic.Dtos;

/// <summary>
/// Assigns a time zone to one visitor on one device for StartDate..EndDate. DoorsInBio holds the
/// doors as the integer the door filters use.
/// </summary>
[TableName("TimeZonesVisitorsSchedules")]
public class TimeZoneVisitorScheduleDto
{
    [Key]
    public Guid IdTimeZonesVisitorsSchedules { get; set; } = Guid.NewGuid();

    public Guid IdTimeZones { get; set; } = Guid.Empty;
    public Guid IdVisitors { get; set; } = Guid.Empty;
    public Guid IdDevices { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public int DoorsInBio { get; set; } = 0;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
