namespace time.track.logic.Dtos;

/// <summary>
/// One employee queued for deletion, read and written only through the generic repository.
/// </summary>
[TableName("EmployeesToDelete")]
public class EmployeeToDeleteDto
{
    [Key]
    public Guid IdEmployeesToDelete { get; set; } = Guid.NewGuid();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
