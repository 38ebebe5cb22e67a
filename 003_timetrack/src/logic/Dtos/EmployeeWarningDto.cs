namespace time.track.logic.Dtos;

/// <summary>
/// Links an employee to a warning (notice) addressed to it.
/// </summary>
[TableName("EmployeeWarnings")]
public class EmployeeWarningDto
{
    [Key]
    public Guid IdEmployeeWarnings { get; set; } = Guid.NewGuid();

    public Guid IdWarnings { get; set; } = Guid.Empty;
    public Guid IdEmployees { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
