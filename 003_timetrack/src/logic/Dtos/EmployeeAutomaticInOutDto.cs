namespace time.track.logic.Dtos;

/// <summary>
/// Rule that adds movements for an employee automatically between BeginDate and EndDate.
/// LastRun is the last day already processed.
/// </summary>
[TableName("EmployeesAutomaticInsOuts")]
public class EmployeeAutomaticInOutDto
{
    [Key]
    public Guid IdEmployeesAutomaticInsOuts { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public bool Active { get; set; } = false;
    public DateTime BeginDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EndDate { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime LastRun { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// Digits of the week days to run on, Sunday = 1 to Saturday = 7, e.g. "23456".
    /// </summary>
    public string DaysToRepeat { get; set; } = string.Empty;
    public bool OnlyAddIfHaveMovements { get; set; } = false;
    /// <summary>
    /// 1 adds the movements from the day's schedule; otherwise one movement of MovimentType is
    /// added at Time ("HH:mm" or "HH:mm:ss").
    /// </summary>
    public int AccordingToSchedule { get; set; } = 0;
    public bool AddEntryExitMovements { get; set; } = false;
    public bool AddBreakMovements { get; set; } = false;
    public DateTime RandomTime { get; set; } = SharedUtils.GetMinimunDate();
    public string Time { get; set; } = string.Empty;
    public Guid MovimentType { get; set; } = Guid.Empty;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
