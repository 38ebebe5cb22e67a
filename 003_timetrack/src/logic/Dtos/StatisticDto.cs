/*
 * Maps a Statistics row keyed by a generated Guid, with Date naming the snapshot day and one text
 * column per employee state.
 */
namespace time.track.logic.Dtos;

/// <summary>
/// Daily snapshot of employee states. Each Employees... field holds a ";"-separated list.
/// </summary>
[TableName("Statistics")]
public class StatisticDto
{
    [Key]
    public Guid IdStatistics { get; set; } = Guid.NewGuid();

    /// <summary>
    /// Defaults to the SharedUtils.GetMinimunDate value, so a row saved without setting Date
    /// carries that value.
    /// </summary>
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();

    /// <summary>
    /// Each list starts as an empty string, so a state with no employees is stored as empty text,
    /// not null.
    /// </summary>
    public string EmployeesIn { get; set; } = string.Empty;
    public string EmployeesLate { get; set; } = string.Empty;
    public string EmployeesLateOut { get; set; } = string.Empty;
    public string EmployeesFault { get; set; } = string.Empty;
    public string EmployeesOnBreak { get; set; } = string.Empty;
    public string EmployeesVacation { get; set; } = string.Empty;
    public string EmployeesAbsences { get; set; } = string.Empty;
    public string EmployeesExtraHours { get; set; } = string.Empty;
    public string EmployeesOthers { get; set; } = string.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
