namespace time.track.logic.Dtos;

/// <summary>
/// Hour-package minutes of one employee on one day.
/// </summary>
[TableName("HoursPackageResume")]
public class HourPackageResumeDto
{
    [Key]
    public Guid IdHoursPackageResume { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public int Day { get; set; } = 0;
    public int Month { get; set; } = 0;
    public int Year { get; set; } = 0;
    /// <summary>
    /// Calculated minutes of the day.
    /// </summary>
    public float Total { get; set; } = 0;
    /// <summary>
    /// Minutes entered by hand; they count instead of Total while Manual is set.
    /// </summary>
    public float TotalManual { get; set; } = 0;
    public bool Manual { get; set; } = false;
    public bool Locked { get; set; } = false;
    public bool Approved { get; set; } = false;
    public bool JustificationByEmployee { get; set; } = false;
    public string NotesByEmployee { get; set; } = string.Empty;
    public Guid IdTypeHourPackageReal { get; set; } = Guid.Empty;

    /// <summary>
    /// Not persisted. It marks an entry built in memory and not stored yet.
    /// </summary>
    [NotMapped]
    public bool IsNew { get; set; } = false;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
