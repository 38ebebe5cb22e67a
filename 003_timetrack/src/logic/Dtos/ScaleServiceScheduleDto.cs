namespace time.track.logic.Dtos;

/// <summary>
/// A schedule used by a service roster and the days it runs.
/// </summary>
[TableName("ScalesServicesSchedules")]
public class ScaleServiceScheduleDto
{
    [Key]
    public Guid IdScalesServicesSchedules { get; set; } = Guid.NewGuid();

    public Guid Id_ScalesServices { get; set; } = Guid.Empty;
    public Guid IdSchedules { get; set; } = Guid.Empty;
    /// <summary>
    /// Days the schedule runs: Monday (Seg) to Sunday (Dom), holidays (Fer), the day before (VFer)
    /// and the day after (AFer) a holiday.
    /// </summary>
    public bool Seg { get; set; } = false;
    public bool Ter { get; set; } = false;
    public bool Qua { get; set; } = false;
    public bool Qui { get; set; } = false;
    public bool Sex { get; set; } = false;
    public bool Sab { get; set; } = false;
    public bool Dom { get; set; } = false;
    public bool Fer { get; set; } = false;
    public bool VFer { get; set; } = false;
    public bool AFer { get; set; } = false;
    /// <summary>
    /// Employees needed on the schedule.
    /// </summary>
    public int NumberOfEmpl { get; set; } = 0;
    public int NumberOfHoursCompensation { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
