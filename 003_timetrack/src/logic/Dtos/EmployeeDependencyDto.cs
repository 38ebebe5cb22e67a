namespace time.track.logic.Dtos;

/// <summary>
/// One dependency record of an employee, read and written only through the generic repository.
/// </summary>
[TableName("EmployeesDependencies")]
public class EmployeeDependencyDto
{
    [Key]
    public Guid IdEmployeesDependencies { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
