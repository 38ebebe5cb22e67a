namespace time.track.logic.Dtos;

/// <summary>
/// Row of the visitor access movements report: one movement of a visitor.
/// </summary>
public class ReportAccessVisitorsMovementsDto
{
    public Guid IdVisitors { get; set; } = Guid.Empty;
    public int Number { get; set; } = 0;
    public string Name { get; set; } = string.Empty;
    public string Company { get; set; } = string.Empty;
    public string MovimentsType { get; set; } = string.Empty;
    public string MovimentDirection { get; set; } = string.Empty;
    public string InfoString { get; set; } = string.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public string DeviceName { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;
}
