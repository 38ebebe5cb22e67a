namespace time.track.logic.Dtos;

/// <summary>
/// Salary amount of one salary type paid to an employee on Date.
/// </summary>
[TableName("EmployeesSalary")]
public class EmployeeSalaryDto
{
    [Key]
    public Guid IdEmployeesSalary { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdSalaryType { get; set; } = Guid.Empty;
    public decimal Value { get; set; } = 0;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
