/*
 * Stores the day and hour balance of one employee contingent for one calculation period, linking
 * it by Guid to the employee, the contingent and the specific employee-contingent assignment.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Balance of one employee contingent for one calculation period.
/// </summary>
[TableName("EmployeesContingentValues")]
public class EmployeeContingentValueDto
{
    [Key]
    public Guid IdEmployeesContingentValues { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdContingent { get; set; } = Guid.Empty;
    /// <summary>
    /// IdEmployeesContingent names the exact assignment, so two assignments of the same contingent
    /// to one employee keep separate balance rows.
    /// </summary>
    public Guid IdEmployeesContingent { get; set; } = Guid.Empty;
    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// Both balances are float and start at 0, so a new period row shows no balance in either unit.
    /// </summary>
    public float BalanceDays { get; set; } = 0;
    public float BalanceHours { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
