namespace time.track.logic.Dtos;

/// <summary>
/// One named parameter of an employee, stored as text. Names are matched case-insensitively.
/// </summary>
[TableName("EmployeesParameters")]
public class EmployeeParameterDto
{
    [Key]
    public Guid IdEmployeesParameters { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public string Name { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
