namespace time.track.logic.Dtos;

/// <summary>
/// Manual correction of an employee's hour-package balance for one month.
/// </summary>
[TableName("HoursPackageManualAdjustments")]
public class HourPackageManualAdjustmentDto
{
    [Key]
    public Guid IdHoursPackageManualAdjustments { get; set; } = Guid.NewGuid();

    public Guid IdEmployees { get; set; } = Guid.Empty;
    public int Month { get; set; } = 0;
    public int Year { get; set; } = 0;
    /// <summary>
    /// Minutes added to (or taken from) the month balance.
    /// </summary>
    public int Balance { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
