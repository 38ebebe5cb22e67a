namespace time.track.logic.Dtos;

/// <summary>
/// Makes IdEmployeesSuperior a superior of IdEmployees at the given approval level. TypeOfLevel
/// names the kinds of request the link applies to.
/// </summary>
[TableName("EmployeeSuperior")]
public class EmployeeSuperiorDto
{
    [Key]
    public Guid IdEmployeeSuperior { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdEmployeesSuperior { get; set; } = Guid.Empty;
    public int Level { get; set; } = 0;
    public string TypeOfLevel { get; set; } = string.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
