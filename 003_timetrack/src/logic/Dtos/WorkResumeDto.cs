/*
 * Holds one employee's calculated working day as a row of the WorkResume table: links to employee,
 * schedule and classification, the date and its parts, the day's bounds, up to ten punches,
 * durations, minute totals, flags and display strings. Durations live in DateTime properties, and
 * the TimeSpan wrappers convert on every get and set, so a wrapper and its field always share one
 * stored value. NotMapped keeps a property out of the table and JsonIgnore keeps it out of
 * Newtonsoft output; BreakHoursToRemoveTimeSpan and IsNew carry only NotMapped, so Newtonsoft
 * still writes them. The class only holds values and keeps no field in step with another.
 */
using Newtonsoft.Json;

namespace time.track.logic.Dtos;

/// <summary>
/// The calculated day of one employee. Durations are stored as DateTime values counted from
/// SharedUtils.GetMinimunDate() (1h30 is the minimum date plus 1h30); each ...TimeSpan property
/// reads and writes the same stored value as a TimeSpan and is neither persisted nor serialized.
/// </summary>
[TableName("WorkResume")]
public class WorkResumeDto
{
    /// <summary>
    /// Guid.NewGuid() runs for every new instance, so two DTOs built for the same employee and date
    /// carry different keys unless one is assigned explicitly.
    /// </summary>
    [Key]
    public Guid IdWorkResume { get; set; } = Guid.NewGuid();

    public Guid IdEmployee { get; set; } = Guid.Empty;
    public Guid IdSchedule { get; set; } = Guid.Empty;
    /// <summary>
    /// These links start as Guid.Empty, which equals none of the Oids values, including the
    /// idWorkInformation ones, until a real id is set.
    /// </summary>
    public Guid IdWorkInformation { get; set; } = Guid.Empty;

    /// <summary>
    /// Date and the Day, Month and Year ints are separate stored values; setting Date leaves the
    /// other three at 0, so a day on the 5th of month 3 also needs Day 5 and Month 3 written.
    /// </summary>
    public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
    public int Day { get; set; } = 0;
    public int Month { get; set; } = 0;
    public int Year { get; set; } = 0;

    /// <summary>
    /// Bounds of the working day, which may cross midnight.
    /// </summary>
    public DateTime StartOfDay { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// The two bounds get their defaults from different helpers, GetMinimunDate and
    /// GetMinimunDateEndDay, so a fresh instance's start and end already differ before any
    /// calculation.
    /// </summary>
    public DateTime EndOfDay { get; set; } = SharedUtils.GetMinimunDateEndDay();

    /// <summary>
    /// The day's punches in order; the minimum date means no punch.
    /// </summary>
    public DateTime M1 { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// Ten fixed slots hold the punches, so at most ten fit; unused slots keep the minimum date.
    /// </summary>
    public DateTime M2 { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime M3 { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime M4 { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime M5 { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime M6 { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime M7 { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime M8 { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime M9 { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime M10 { get; set; } = SharedUtils.GetMinimunDate();

    /// <summary>
    /// Each duration here reads as a length of time by subtracting SharedUtils.GetMinimunDate(), so
    /// a field still holding the minimum date means zero.
    /// </summary>
    public DateTime MinWorkHours { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EfectiveWorkHours { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime FullEfectiveWorkHours { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExtraHours { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// Fields without a TimeSpan wrapper below, such as this one, EfectiveWorkHoursManualValue, the
    /// Start and End fields, the WeeklyRequiredBreak pair and CompensatoryBreak, are converted by
    /// the caller with the same subtraction.
    /// </summary>
    public DateTime ExtraHoursOriginalValue { get; set; } = SharedUtils.GetMinimunDate();
    /// <summary>
    /// Manual values sit beside the calculated ones; the ExtraHoursManual and
    /// EfectiveWorkHoursManual flags are separate properties, and nothing in this class sets a flag
    /// when its value changes.
    /// </summary>
    public DateTime ExtraHoursManualValue { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime EfectiveWorkHoursManualValue { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime LateTime { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime BreakHours { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExpectedBreakHours { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExtraDiurnal { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExtraStart { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExtraEnd { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExtraNight { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExtraNightStart { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime ExtraNightEnd { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime WeeklyComplementaryBreakUntil8h { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime WeeklyComplementaryBreakAfter8h { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime WeeklyRequiredBreakUntil8h { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime WeeklyRequiredBreakAfter8h { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime HolidayUntil8h { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime HolidayAfter8h { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime CompensatoryBreak { get; set; } = SharedUtils.GetMinimunDate();
    public DateTime NightWork { get; set; } = SharedUtils.GetMinimunDate();

    // Day totals in minutes, as the monthly report prints them.
    public int HoursExpectedWork { get; set; } = 0;
    /// <summary>
    /// These ints are stored apart from the DateTime durations above; changing EfectiveWorkHours
    /// does not update HoursEfectiveWork, and neither is derived from the other here.
    /// </summary>
    public int HoursEfectiveWork { get; set; } = 0;
    public int HoursEfectiveWorkManualValue { get; set; } = 0;
    public int HoursLateTime { get; set; } = 0;
    public int HoursExtra { get; set; } = 0;

    /// <summary>
    /// The getter subtracts the base date and the setter adds the span to it: setting 1h30 stores
    /// base plus 1h30 and reads back 1h30. A span over 24 hours moves the stored value into the
    /// next day yet reads back whole, so 25h returns 25:00.
    /// </summary>
    [NotMapped, JsonIgnore] public TimeSpan MinWorkHoursTimeSpan { get => MinWorkHours - SharedUtils.GetMinimunDate(); set => MinWorkHours = SharedUtils.GetMinimunDate().Add(value); }
    /// <summary>
    /// Each wrapper calls SharedUtils.GetMinimunDate() on every get and set, so the round trip
    /// holds only while that call keeps returning the same value.
    /// </summary>
    [NotMapped, JsonIgnore] public TimeSpan EfectiveWorkHoursTimeSpan { get => EfectiveWorkHours - SharedUtils.GetMinimunDate(); set => EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(value); }
    /// <summary>
    /// With NotMapped and JsonIgnore the wrapper is neither a column nor a JSON property, so stored
    /// rows and serialized output carry only the DateTime form, and a JSON client must subtract the
    /// base date itself.
    /// </summary>
    [NotMapped, JsonIgnore] public TimeSpan FullEfectiveWorkHoursTimeSpan { get => FullEfectiveWorkHours - SharedUtils.GetMinimunDate(); set => FullEfectiveWorkHours = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan ExtraHoursTimeSpan { get => ExtraHours - SharedUtils.GetMinimunDate(); set => ExtraHours = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan ExtraHoursManualValueTimeSpan { get => ExtraHoursManualValue - SharedUtils.GetMinimunDate(); set => ExtraHoursManualValue = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan LateTimeTimeSpan { get => LateTime - SharedUtils.GetMinimunDate(); set => LateTime = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan BreakHoursTimeSpan { get => BreakHours - SharedUtils.GetMinimunDate(); set => BreakHours = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan ExpectedBreakHoursTimeSpan { get => ExpectedBreakHours - SharedUtils.GetMinimunDate(); set => ExpectedBreakHours = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan ExtraDiurnalTimeSpan { get => ExtraDiurnal - SharedUtils.GetMinimunDate(); set => ExtraDiurnal = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan ExtraNightTimeSpan { get => ExtraNight - SharedUtils.GetMinimunDate(); set => ExtraNight = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan HolidayUntil8hTimeSpan { get => HolidayUntil8h - SharedUtils.GetMinimunDate(); set => HolidayUntil8h = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan HolidayAfter8hTimeSpan { get => HolidayAfter8h - SharedUtils.GetMinimunDate(); set => HolidayAfter8h = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan WeeklyComplementaryBreakUntil8hTimeSpan { get => WeeklyComplementaryBreakUntil8h - SharedUtils.GetMinimunDate(); set => WeeklyComplementaryBreakUntil8h = SharedUtils.GetMinimunDate().Add(value); }
    [NotMapped, JsonIgnore] public TimeSpan NightWorkTimeSpan { get => NightWork - SharedUtils.GetMinimunDate(); set => NightWork = SharedUtils.GetMinimunDate().Add(value); }
    /// <summary>
    /// The wrappers do not follow the field order above; each is named after its stored field plus
    /// TimeSpan.
    /// </summary>
    [NotMapped, JsonIgnore] public TimeSpan WeeklyComplementaryBreakAfter8hTimeSpan { get => WeeklyComplementaryBreakAfter8h - SharedUtils.GetMinimunDate(); set => WeeklyComplementaryBreakAfter8h = SharedUtils.GetMinimunDate().Add(value); }

    /// <summary>
    /// Not persisted; only used while the day is calculated.
    /// </summary>
    [NotMapped]
    public TimeSpan BreakHoursToRemoveTimeSpan { get; set; } = TimeSpan.Zero;

    /// <summary>
    /// Counted in seconds, unlike the DateTime CompensatoryBreak above; the two are separate values
    /// and nothing here keeps them equal.
    /// </summary>
    public int CompensatoryBreakSeconds { get; set; } = 0;
    /// <summary>
    /// Hours and minutes are separate ints with no carry: 90 minutes stays AbsenceMinutes 90 unless
    /// the caller splits it into 1 and 30.
    /// </summary>
    public int AbsenceHours { get; set; } = 0;
    public int AbsenceMinutes { get; set; } = 0;
    /// <summary>
    /// Meal, HasExceptions and IsPackageHoursDay are ints that start at 0, not bools, so any
    /// integer can be stored in them.
    /// </summary>
    public int Meal { get; set; } = 0;
    public int HasExceptions { get; set; } = 0;
    public int IsPackageHoursDay { get; set; } = 0;

    /// <summary>
    /// Every flag starts false, so a day built but not calculated reads as not faulted, not late,
    /// not a holiday and not closed.
    /// </summary>
    public bool Fault { get; set; } = false;
    public bool Late { get; set; } = false;
    public bool IsHoliday { get; set; } = false;
    public bool IsOnAbsences { get; set; } = false;
    public bool IsOnVacancies { get; set; } = false;
    public bool NotTratedExceptions { get; set; } = false;
    /// <summary>
    /// Closed and ClosedToEmployees are independent; either can be true without the other.
    /// </summary>
    public bool Closed { get; set; } = false;
    public bool ClosedToEmployees { get; set; } = false;
    public bool ExtraHoursAproved { get; set; } = false;
    public bool ExtraHoursManual { get; set; } = false;
    public bool EfectiveWorkHoursManual { get; set; } = false;
    public bool HasMovementsToApprove { get; set; } = false;
    public bool HasAbsencesToApprove { get; set; } = false;
    public bool HasVacationsToApprove { get; set; } = false;
    public bool HasHoursPackageToApprove { get; set; } = false;
    public bool RemoveBreakHour { get; set; } = false;
    public bool Isento { get; set; } = false;
    public bool ChangedSchedule { get; set; } = false;
    public bool DriveHour { get; set; } = false;

    /// <summary>
    /// Strings start empty rather than null, so readers can test for text without a null check
    /// unless a caller assigns null.
    /// </summary>
    public string Observations { get; set; } = string.Empty;
    public string Comments { get; set; } = string.Empty;
    public string AbsenceDescription { get; set; } = string.Empty;
    public string AbsenceDescriptionDetails { get; set; } = string.Empty;
    public string AbsenceDescriptionCode { get; set; } = string.Empty;
    public string AbsenceDescriptionOnlyName { get; set; } = string.Empty;
    public string BackColor { get; set; } = string.Empty;
    public string TextColor { get; set; } = string.Empty;
    public string ExtraHoursToDisplay { get; set; } = string.Empty;

    /// <summary>
    /// Not persisted; marks a day that has no stored row yet.
    /// </summary>
    [NotMapped]
    public bool IsNew { get; set; }

    /// <summary>
    /// Taken from the local clock when the object is constructed, so a DTO built but never saved
    /// still shows a creation time; UpdatedAt and DeletedAt stay null until assigned.
    /// </summary>
    public DateTime? CreatedAt { get; set; } = DateTime.Now;
    public DateTime? UpdatedAt { get; set; }
    public DateTime? DeletedAt { get; set; }
}
