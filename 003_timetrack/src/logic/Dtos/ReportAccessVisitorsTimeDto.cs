namespace time.track.logic.Dtos;

/// <summary>
/// Row of the visitors time report: an entry paired with the following exit of the same day.
/// </summary>
public class ReportAccessVisitorsTimeDto
{
    public Guid IdVisitors { get; set; } = Guid.Empty;
    public int Number { get; set; } = 0;
    public string Name { get; set; } = string.Empty;
    public string DeviceName { get; set; } = string.Empty;
    public DateTime EntryMovement { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// Null when the entry has no exit on the same day.
    /// </summary>
    public DateTime? ExitMovement { get; set; }
    /// <summary>
    /// Time between entry and exit as hh:mm:ss.
    /// </summary>
    public string TotalTime { get; set; } = string.Empty;
}
