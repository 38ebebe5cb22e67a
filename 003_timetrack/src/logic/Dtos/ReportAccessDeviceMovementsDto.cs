namespace time.track.logic.Dtos;

/// <summary>
/// Row of the device access movements report: one access movement at a device, with the employee
/// who made it.
/// </summary>
public class ReportAccessDeviceMovementsDto
{
    public Guid IdEmployees { get; set; } = Guid.Empty;
    public int Number { get; set; } = 0;
    public string Name { get; set; } = string.Empty;
    public string DepartmentName { get; set; } = string.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public string DeviceName { get; set; } = string.Empty;
    public string MovimentDirection { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;
    public string MovimentsType { get; set; } = string.Empty;
}
