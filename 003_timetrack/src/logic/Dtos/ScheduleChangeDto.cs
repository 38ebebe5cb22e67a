namespace time.track.logic.Dtos;

/// <summary>
/// A change of an employee's schedule on one day.
/// </summary>
[TableName("SchedulesChanges")]
public class ScheduleChangeDto
{
    [Key]
    public Guid IdSchedulesChanges { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public Guid IdScheduleAfter { get; set; } = Guid.Empty;
    /// <summary>
    /// 1 when approved; only those changes apply.
    /// </summary>
    public int Status { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
