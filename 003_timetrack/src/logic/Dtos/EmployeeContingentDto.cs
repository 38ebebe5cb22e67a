namespace time.track.logic.Dtos;

/// <summary>
/// A contingent assigned to an employee between StartDate and EndDate, with the rules used to
/// calculate its balance per period.
/// </summary>
[TableName("EmployeesContingent")]
public class EmployeeContingentDto
{
    [Key]
    public Guid IdEmployeesContingent { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public Guid IdContingent { get; set; } = Guid.Empty;
    public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// Calculation mode: 1 fixed value, 2 Sundays, 3 weekdays and holidays, 4 all days,
    /// 5 surplus of the previous month, 6 fixed value by cost-center absence.
    /// </summary>
    public int CalcValues { get; set; } = 0;
    public float FixedValue { get; set; } = 0;
    /// <summary>
    /// 1 monthly, 2 bimonthly, 3 quarterly, 4 half-yearly, 5 yearly, 6 custom, 7 whole range.
    /// </summary>
    public int Period { get; set; } = 0;
    /// <summary>
    /// 1 days, 2 hours.
    /// </summary>
    public int DaysOrHours { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
