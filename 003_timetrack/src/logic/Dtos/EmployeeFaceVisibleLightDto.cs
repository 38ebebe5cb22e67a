namespace time.track.logic.Dtos;

/// <summary>
/// One visible-light face photo of an employee.
/// </summary>
[TableName("EmployeesFaceVisibleLight")]
public class EmployeeFaceVisibleLightDto
{
    [Key]
    public Guid IdEmployeesFaceVisibleLight { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
