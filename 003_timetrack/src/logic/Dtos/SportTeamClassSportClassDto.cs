namespace time.track.logic.Dtos;

/// <summary>
/// One row of a team class timetable: at most one sport class per weekday, null where the day
/// has none.
/// </summary>
[TableName("SportTeamClassesSportClasses")]
public class SportTeamClassSportClassDto
{
    [Key]
    public Guid IdSportTeamClassesSportClasses { get; set; } = Guid.NewGuid();

    public Guid IdSportTeamClasses { get; set; } = Guid.Empty;

    public Guid? Sun { get; set; } = null;
    public Guid? Mon { get; set; } = null;
    public Guid? Tue { get; set; } = null;
    public Guid? Wed { get; set; } = null;
    public Guid? Thu { get; set; } = null;
    public Guid? Fri { get; set; } = null;
    public Guid? Sat { get; set; } = null;

    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
