namespace time.track.logic.Dtos;

/// <summary>
/// Row of the access zones capacity report: one capacity log entry of a zone.
/// </summary>
public class ReportAccessZonesCapacityDto
{
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// 0 when the zone has free capacity; StatusText says the same in words.
    /// </summary>
    public int Status { get; set; } = 0;
    public string StatusText { get; set; } = string.Empty;
    public int ActualCapacity { get; set; } = 0;
    public int ActualMaxCapacity { get; set; } = 0;
    public DateTime? CreatedAt { get; set; }
    public DateTime? UpdatedAt { get; set; }
}
