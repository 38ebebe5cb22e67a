namespace time.track.logic.Dtos;

/// <summary>
/// Links an employee to a zone it may use.
/// </summary>
[TableName("EmployeesZones")]
public class EmployeeZoneDto
{
    [Key]
    public Guid IdEmployeesZones { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdZones { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
