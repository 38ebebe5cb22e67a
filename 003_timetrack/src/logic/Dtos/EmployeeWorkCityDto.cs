namespace time.track.logic.Dtos;

/// <summary>
/// City where an employee works from StartDate; its holidays apply to the employee.
/// </summary>
[TableName("EmployeeWorkCity")]
public class EmployeeWorkCityDto
{
    [Key]
    public Guid IdEmployeeWorkCity { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    /// <summary>
    /// Read-only alias of IdEmployees for callers that use the singular name; not persisted.
    /// </summary>
    [NotMapped] public Guid IdEmployee => IdEmployees;
    public Guid IdCity { get; set; } = Guid.Empty;
    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
