namespace time.track.logic.Dtos;

/// <summary>
/// Profile assigned to an employee from DataInit to DataEnd, both inclusive.
/// </summary>
[TableName("EmployeeProfile")]
public class EmployeeProfileDto
{
    [Key]
    public Guid IdEmployeeProfile { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public Guid IdProfile { get; set; } = Guid.Empty;
    public DateTime DataInit { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime DataEnd { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
