namespace time.track.logic.Dtos;

[TableName("WorkResumeExtraHours")]
public class WorkResumeExtraHourDto
{
    [Key]
    public Guid IdWorkResumeExtraHours { get; set; } = Guid.NewGuid();

    public Guid IdWorkResume { get; set; } = Guid.Empty;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
