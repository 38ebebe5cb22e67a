namespace time.track.logic.Dtos;

/// <summary>
/// Row of the access movements report: one access movement of an employee.
/// </summary>
public class ReportAccessMovementsDto
{
    public Guid IdEmployees { get; set; } = Guid.Empty;
    public int Number { get; set; } = 0;
    public string Name { get; set; } = string.Empty;
    public string DepartmentName { get; set; } = string.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public string DeviceName { get; set; } = string.Empty;
    public string MovimentDirection { get; set; } = string.Empty;
}
