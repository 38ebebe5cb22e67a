namespace time.track.logic.Dtos;

/// <summary>
/// One door link of an employee, read and written only through the generic repository.
/// </summary>
[TableName("EmployeesDoors")]
public class EmployeeDoorDto
{
    [Key]
    public Guid IdEmployeesDoors { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
