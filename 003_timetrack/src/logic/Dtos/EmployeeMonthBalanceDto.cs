namespace time.track.logic.Dtos;

/// <summary>
/// Balance carried by an employee at the end of one month.
/// </summary>
[TableName("EmployeesMonthBalance")]
public class EmployeeMonthBalanceDto
{
    [Key]
    public Guid IdEmployeesMonthBalance { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public int Month { get; set; } = 0;
    public int Year { get; set; } = 0;
    public int Balance { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
