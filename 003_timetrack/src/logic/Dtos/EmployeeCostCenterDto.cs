namespace time.track.logic.Dtos;

/// <summary>
/// Links an employee to one of the cost centers it works for.
/// </summary>
[TableName("EmployeesCostCenter")]
public class EmployeeCostCenterDto
{
    [Key]
    public Guid IdEmployeesCostCenter { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdCostCenter { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
