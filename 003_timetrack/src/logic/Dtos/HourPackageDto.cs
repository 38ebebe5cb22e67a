namespace time.track.logic.Dtos;

/// <summary>
/// Hour-package balance of one employee for one month, dated on the first day of that month.
/// </summary>
[TableName("HoursPackage")]
public class HourPackageDto
{
    [Key]
    public Guid IdHoursPackage { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public int Month { get; set; } = 0;
    public int Year { get; set; } = 0;
    /// <summary>
    /// Balance in minutes.
    /// </summary>
    public float Balance { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
