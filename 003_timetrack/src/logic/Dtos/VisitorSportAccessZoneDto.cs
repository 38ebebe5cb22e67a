/*
 * Links a visitor to an access zone in VisitorsSportAccessZones for the span from StartDate to
 * EndDate. It also holds a balance and limits for classes and for daily, weekly and monthly
 * entries.
 */
namespace time.track.logic.Dtos;

[TableName("VisitorsSportAccessZones")]
public class VisitorSportAccessZoneDto
{
    [Key]
    public Guid IdVisitorsSportAccessZones { get; set; } = Guid.NewGuid();

    public Guid IdVisitors { get; set; } = Guid.Empty;

    public Guid IdAccessZones { get; set; } = Guid.Empty;

    public Guid IdType { get; set; } = Guid.Empty;

    /// <summary>
    /// The row stores both IdType, a Guid, and Type, an int.
    /// </summary>
    public int Type { get; set; } = 0;

    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();

    /// <summary>
    /// Balance is a string, so any arithmetic on it needs parsing first.
    /// </summary>
    public string Balance { get; set; } = "-999";

    public int ClassesLimit { get; set; } = 0;

    public int DailyEntries { get; set; } = 0;

    public int WeekEntries { get; set; } = 0;

    public int MonthEntries { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
