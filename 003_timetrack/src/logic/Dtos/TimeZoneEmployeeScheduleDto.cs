namespace time.track.logic.Dtos;

/// <summary>
/// Assigns a time zone to one employee on one device for StartDate..EndDate. DoorsInBio holds the
/// doors as the integer the door filters use.
/// </summary>
[TableName("TimeZonesEmployeesSchedules")]
public class TimeZoneEmployeeScheduleDto
{
    [Key]
    public Guid IdTimeZonesEmployeesSchedules { get; set; } = Guid.NewGuid();

    public Guid IdTimeZones { get; set; } = Guid.Empty;
    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdDevices { get; set; } = Guid.Empty;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    public int DoorsInBio { get; set; } = 0;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
