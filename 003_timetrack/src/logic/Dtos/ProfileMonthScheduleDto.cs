namespace time.track.logic.Dtos;

/// <summary>
/// Links a profile to the month schedule it follows in one month of one year.
/// </summary>
[TableName("ProfileMonthSchedules")]
public class ProfileMonthScheduleDto
{
    [Key]
    public Guid IdProfileMonthSchedules { get; set; } = Guid.NewGuid();

    public Guid IdProfile { get; set; } = Guid.Empty;
    public int Year { get; set; } = 0;
    public int Month { get; set; } = 0;
    public Guid IdMonthSchedules { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
