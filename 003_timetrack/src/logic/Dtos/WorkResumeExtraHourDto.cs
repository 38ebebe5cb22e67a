/*
 * Stores one extra-hours entry of an employee's day in WorkResumeExtraHours, linked by
 * IdWorkResume; ExtraHours defaults to the minimum date, the same base WorkResumeDto counts
 * durations from.
 */
namespace time.track.logic.Dtos;

[TableName("WorkResumeExtraHours")]
public class WorkResumeExtraHourDto
{
    [Key]
    public Guid IdWorkResumeExtraHours { get; set; } = Guid.NewGuid();

    public Guid IdWorkResume { get; set; } = Guid.Empty;
    public Guid IdEmployee { get; set; } = Guid.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExtraHours { get; set; } = SharedUtils.GetMinimunDate();
    public bool ExtraHoursApproved { get; set; } = false;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
