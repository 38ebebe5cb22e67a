namespace time.track.logic.Dtos;

/// <summary>
/// One proof-of-life record of an employee, read and written only through the generic repository.
/// </summary>
[TableName("EmployeesProofOfLife")]
public class EmployeeProofOfLifeDto
{
    [Key]
    public Guid IdEmployeesProofOfLife { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
