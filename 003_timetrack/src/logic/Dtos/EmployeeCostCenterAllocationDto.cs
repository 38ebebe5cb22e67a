namespace time.track.logic.Dtos;

/// <summary>
/// Daily cost-center allocation row of an employee. The table's key column is named id.
/// </summary>
[TableName("EmployeesCostCenterAllocation")]
public class EmployeeCostCenterAllocationDto
{
    [Key]
    public Guid Id { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
