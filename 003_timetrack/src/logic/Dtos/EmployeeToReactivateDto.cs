namespace time.track.logic.Dtos;

/// <summary>
/// One employee queued for reactivation, read and written only through the generic repository.
/// </summary>
[TableName("EmployeesToReactivate")]
public class EmployeeToReactivateDto
{
    [Key]
    public Guid IdEmployeesToReactivate { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
