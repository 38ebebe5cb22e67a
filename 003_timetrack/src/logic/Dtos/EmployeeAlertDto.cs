namespace time.track.logic.Dtos;

/// <summary>
/// Links one employee to one alert; LastProcess is when the alert is next due for that employee.
/// </summary>
[TableName("EmployeesAlerts")]
public class EmployeeAlertDto
{
    [Key]
    public Guid IdEmployeesAlerts { get; set; } = Guid.NewGuid();

    public Guid IdAlerts { get; set; } = Guid.Empty;
    public Guid IdEmployees { get; set; } = Guid.Empty;
    public DateTime LastProcess { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
