/*
 * Holds one report row rather than a mapped table, since it carries no TableName: a device, a day,
 * twenty-four hourly counts and a day total.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Row of the device hour report: movements of one device on one day, counted per hour.
/// </summary>
public class ReportAccessDeviceHourDto
{
    public Guid IdDevice { get; set; } = Guid.Empty;
    public string DeviceName { get; set; } = string.Empty;
    public DateTime Day { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// Hour00 to Hour23 stand for the hours 0 to 23 of Day; a movement at 14:37 falls in Hour14.
    /// </summary>
    public int Hour00 { get; set; } = 0;
    public int Hour01 { get; set; } = 0;
    public int Hour02 { get; set; } = 0;
    public int Hour03 { get; set; } = 0;
    public int Hour04 { get; set; } = 0;
    public int Hour05 { get; set; } = 0;
    public int Hour06 { get; set; } = 0;
    public int Hour07 { get; set; } = 0;
    public int Hour08 { get; set; } = 0;
    public int Hour09 { get; set; } = 0;
    public int Hour10 { get; set; } = 0;
    public int Hour11 { get; set; } = 0;
    public int Hour12 { get; set; } = 0;
    public int Hour13 { get; set; } = 0;
    public int Hour14 { get; set; } = 0;
    public int Hour15 { get; set; } = 0;
    public int Hour16 { get; set; } = 0;
    public int Hour17 { get; set; } = 0;
    public int Hour18 { get; set; } = 0;
    public int Hour19 { get; set; } = 0;
    public int Hour20 { get; set; } = 0;
    public int Hour21 { get; set; } = 0;
    public int Hour22 { get; set; } = 0;
    public int Hour23 { get; set; } = 0;
    /// <summary>
    /// Nothing here derives TotalDay from the hourly fields, so the code that fills the row sets
    /// it.
    /// </summary>
    public int TotalDay { get; set; } = 0;
}
