namespace time.track.logic.Dtos;

/// <summary>
/// Row of the evacuation report: the last entry of a person still inside. For a visitor,
/// IdEmployees holds the visitor id and DepartmentName is empty.
/// </summary>
public class ReportAccessEvacuationDto
{
    public Guid IdEmployees { get; set; } = Guid.Empty;
    public int Number { get; set; } = 0;
    public string Name { get; set; } = string.Empty;
    public string DepartmentName { get; set; } = string.Empty;
    /// <summary>
    /// Name of the movement type.
    /// </summary>
    public string Type { get; set; } = string.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public string DeviceName { get; set; } = string.Empty;
}
