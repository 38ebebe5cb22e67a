namespace time.track.logic.Dtos;

/// <summary>
/// A sports class: its time window, weekdays, capacity, instructor and access zone.
/// </summary>
[TableName("SportClasses")]
public class SportClassDto
{
    [Key]
    public Guid IdSportClasses { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public bool Enable { get; set; } = false;

    /// <summary>
    /// Only the time of day of Start and Stop is edited.
    /// </summary>
    public DateTime Start { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime Stop { get; set; } = SharedUtils.GetMinimunDate();

    public int MaxUsers { get; set; } = 0;

    /// <summary>
    /// Selected weekdays joined with ";".
    /// </summary>
    public string DaysWeek { get; set; } = string.Empty;

    /// <summary>
    /// Instructor; null when none is set.
    /// </summary>
    public Guid? IdEmployees { get; set; } = null;
    public Guid? IdAccessZones { get; set; } = null;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
