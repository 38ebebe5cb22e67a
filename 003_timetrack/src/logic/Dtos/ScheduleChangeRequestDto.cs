namespace time.track.logic.Dtos;

/// <summary>
/// A schedule swap between two employees on one day: each takes the other's schedule.
/// </summary>
[TableName("SchedulesChangesRequests")]
public class ScheduleChangeRequestDto
{
    [Key]
    public Guid IdSchedulesChangesRequests { get; set; } = Guid.NewGuid();

    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public Guid IdEmployeesTarget1 { get; set; } = Guid.Empty;
    public Guid IdSchedulesEmployee1 { get; set; } = Guid.Empty;
    public Guid IdEmployeesTarget2 { get; set; } = Guid.Empty;
    public Guid IdSchedulesEmployee2 { get; set; } = Guid.Empty;
    /// <summary>
    /// The swap applies when both are 1 (accepted and approved by the superior).
    /// </summary>
    public int Status { get; set; } = 0;
    public int StatusSuperior { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
