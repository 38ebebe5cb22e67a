namespace time.track.logic.Dtos;

/// <summary>
/// Period starting at StartDate in which the employee may not take vacations.
/// </summary>
[TableName("EmployeesNotAllowVacations")]
public class EmployeeNotAllowVacationDto
{
    [Key]
    public Guid IdEmployeesNotAllowVacations { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
