using System.Drawing;
using Newtonsoft.Json;

namespace time.track.logic.Dtos;

/// <summary>
/// An absence reason with its colours and the rules for how its absences count.
/// </summary>
[Serializable]
[TableName("Reasons")]
public class ReasonDto
{
    [Key]
    public Guid IdReasons { get; set; } = Guid.NewGuid();

    public string Name { get; set; } = string.Empty;
    public string Abbreviation { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    /// <summary>
    /// Exactly one of WorkDays and CalendarDays is 1: it says how the days of an absence are counted.
    /// </summary>
    public int WorkDays { get; set; } = 1;
    public int CalendarDays { get; set; } = 0;
    public string BackColor { get; set; } = "White";
    public string TextColor { get; set; } = "Black";

    /// <summary>
    /// BackColor and TextColor stay the stored strings; these only convert them to and from
    /// System.Drawing.Color.
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    public Color BackColorAsColor
    {
        get { return SharedUtils.ConvertToColor(BackColor); }
        set { BackColor = SharedUtils.ConvertToString(value); }
    }

    [NotMapped]
    [JsonIgnore]
    public Color TextColorAsColor
    {
        get { return SharedUtils.ConvertToColor(TextColor); }
        set { TextColor = SharedUtils.ConvertToString(value); }
    }

    /// <summary>
    /// 1 uses BackColorWhenMovements and TextColorWhenMovements on days that also have movements.
    /// </summary>
    public int DifferentColorsWhenMovements { get; set; } = 0;
    public string BackColorWhenMovements { get; set; } = "White";
    public string TextColorWhenMovements { get; set; } = "Black";

    /// <summary>
    /// The 0/1 flags below are stored as int; 1 means yes.
    /// </summary>
    public int DiscountFromExpectedHours { get; set; } = 0;
    public int DiscountFromPackageHours { get; set; } = 0;
    public int DiscountFromVacations { get; set; } = 0;
    public int DiscountFromVacationsNextYear { get; set; } = 0;
    public int AddToEffectiveHours { get; set; } = 0;
    public int ShowInVacations { get; set; } = 0;
    public int CountAbsenteeism { get; set; } = 0;
    public int AdjustFixedPeriod { get; set; } = 0;
    public int SeparateFixedPeriod { get; set; } = 0;
    public int NeedContingent { get; set; } = 0;

    /// <summary>
    /// Limits of one absence, in days and in minutes; 0 means no limit.
    /// </summary>
    public int MinDuration { get; set; } = 0;
    public int MaxDuration { get; set; } = 0;
    public int MinDurationMinutes { get; set; } = 0;
    public int MaxDurationMinutes { get; set; } = 0;

    public bool CountToEffectiveHours { get; set; } = false;
    public bool AbsenceTimeIsAddedToTheEffectiveHoursColumn { get; set; } = false;
    public bool DiscountFromCompensatoryBreak { get; set; } = false;
    public bool CountAsDayOff { get; set; } = false;
    public bool ExportedInDays { get; set; } = false;
    public bool DeleteVacationDay { get; set; } = false;
    public bool AddAbsencesOnHolidaysIfHaveSchedule { get; set; } = false;

    /// <summary>
    /// Approval: every superior level, or only the comma-separated levels in CustomApprovalLevels.
    /// </summary>
    public bool AllSuperiorLevels { get; set; } = false;
    public string CustomApprovalLevels { get; set; } = string.Empty;
    public int NumberOfApprovalsRequired { get; set; } = 0;

    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
}
