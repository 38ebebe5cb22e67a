namespace time.track.logic.Dtos;

/// <summary>
/// Extra-hour type defined for one employee, used instead of the general list when the employee
/// has its own types.
/// </summary>
[TableName("EmployeesTypeExtraHours")]
public class EmployeeTypeExtraHourDto
{
    [Key]
    public Guid IdEmployeesTypeExtraHours { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public string Code { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
