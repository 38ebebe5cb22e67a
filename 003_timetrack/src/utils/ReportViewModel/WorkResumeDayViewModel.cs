/*
 * Wide row for one employee day of the attendance statement, carrying both the display text and
 * the raw values behind it. The MovEntry/MovExit pairs, hour strings and colours are preformatted
 * text. The Hours... floats and the M1 to M10 DateTimes keep numeric data for totals and
 * recalculation. Nothing is derived inside the class, including the original and manual variants
 * of extra and package hours. The code that fills the row must keep the text and numeric forms in
 * step.
 */
using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee day of the attendance statement. Times are mostly preformatted text; the
    /// Hours... fields are numbers for totals.
    /// </summary>
    public class WorkResumeDayViewModel
    {
        /// <summary>
        /// IdWorkResume and IdHoursPackageResume default to Guid.Empty when never assigned.
        /// </summary>
        public Guid IdWorkResume { get; set; }
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        /// <summary>
        /// Date is the DateTime value and DateStr a separate display string; changing one does not
        /// update the other.
        /// </summary>
        public DateTime Date { get; set; }
        public string DateStr { get; set; } = string.Empty;
        public string WeekDayName { get; set; } = string.Empty;
        /// <summary>
        /// WeekCalc is a plain int set by the builder and defaults to 0.
        /// </summary>
        public int WeekCalc { get; set; }
        /// <summary>
        /// Ten text slots form five entry/exit pairs; the raw DateTime slots M1 to M10 below are
        /// equal in count.
        /// </summary>
        public string MovEntry1 { get; set; } = string.Empty;
        public string MovExit1 { get; set; } = string.Empty;
        public string MovEntry2 { get; set; } = string.Empty;
        public string MovExit2 { get; set; } = string.Empty;
        public string MovEntry3 { get; set; } = string.Empty;
        public string MovExit3 { get; set; } = string.Empty;
        public string MovEntry4 { get; set; } = string.Empty;
        public string MovExit4 { get; set; } = string.Empty;
        public string MovEntry5 { get; set; } = string.Empty;
        public string MovExit5 { get; set; } = string.Empty;
        /// <summary>
        /// ExpectedHours, EfectiveHoursOriginal, ExtraHours and Late are display text. The float
        /// Hours... fields further down carry the numbers used for totals.
        /// </summary>
        public string ExpectedHours { get; set; } = string.Empty;
        public string EfectiveHoursOriginal { get; set; } = string.Empty;
        public string ExtraHours { get; set; } = string.Empty;
        public string Late { get; set; } = string.Empty;
        public string ExtraInfo { get; set; } = string.Empty;
        public string AbsenceInfo { get; set; } = string.Empty;
        public bool HasErrors { get; set; }
        /// <summary>
        /// As floats, these can hold fractional hours and can be summed without parsing text.
        /// </summary>
        public float HoursExpectedWork { get; set; }
        public float HoursEfectiveWork { get; set; }
        public float HoursLateTime { get; set; }
        public float HoursExtra { get; set; }
        public string TextColor { get; set; } = string.Empty;
        public string BackColor { get; set; } = string.Empty;
        public string ScheduleInfo { get; set; } = string.Empty;
        public string PackageHoursMonthBefore { get; set; } = string.Empty;
        public string PackageHoursBalanceDay { get; set; } = string.Empty;
        public string PackageHoursBalanceMonth { get; set; } = string.Empty;
        public string PackageHoursBalanceMonthAccumulated { get; set; } = string.Empty;
        /// <summary>
        /// Raw punch times; an empty slot holds the shared minimum date or 2000-01-01.
        /// </summary>
        public DateTime M1 { get; set; }
        /// <summary>
        /// Because an empty slot may hold either marker, a test for emptiness must compare against
        /// both values.
        /// </summary>
        public DateTime M2 { get; set; }
        public DateTime M3 { get; set; }
        public DateTime M4 { get; set; }
        public DateTime M5 { get; set; }
        public DateTime M6 { get; set; }
        public DateTime M7 { get; set; }
        public DateTime M8 { get; set; }
        public DateTime M9 { get; set; }
        public DateTime M10 { get; set; }
        /// <summary>
        /// StartOfDay and EndOfDay are full DateTimes, so they can fall on different calendar
        /// dates.
        /// </summary>
        public DateTime StartOfDay { get; set; }
        public DateTime EndOfDay { get; set; }
        public string NightWork { get; set; } = string.Empty;
        /// <summary>
        /// ExtraHours, ExtraHoursOriginalValue and ExtraHoursManualValue are separate strings. The
        /// code that fills or reads the row decides which one is shown.
        /// </summary>
        public string ExtraHoursOriginalValue { get; set; } = string.Empty;
        public string ExtraHoursManualValue { get; set; } = string.Empty;
        /// <summary>
        /// PackageHoursBalanceDay, PackageHoursBalanceDayManual and PackageHoursBalanceDayOriginal
        /// are three independent strings; nothing here picks one over the others.
        /// </summary>
        public string PackageHoursBalanceDayManual { get; set; } = string.Empty;
        public Guid IdHoursPackageResume { get; set; }
        public string PackageHoursBalanceDayOriginal { get; set; } = string.Empty;
        /// <summary>
        /// Closed and ClosedToEmployees are independent flags with no rule linking them here, and
        /// both default to false.
        /// </summary>
        public bool Closed { get; set; }
        public string MovementsDetails { get; set; } = string.Empty;
        public bool Exists { get; set; }
        public bool Faults { get; set; }
        /// <summary>
        /// The ExtraHours... breakdown columns are independent text values, one per category;
        /// nothing here checks that they add up to ExtraHours.
        /// </summary>
        public string ExtraHoursDefault { get; set; } = string.Empty;
        public string ExtraHoursFirstExtraHour { get; set; } = string.Empty;
        public string ExtraHoursSecondExtraHour { get; set; } = string.Empty;
        public string ExtraHoursThirdExtraHour { get; set; } = string.Empty;
        public string ExtraHoursSaturdays { get; set; } = string.Empty;
        public string ExtraHoursSundays { get; set; } = string.Empty;
        public string ExtraHoursHolidays { get; set; } = string.Empty;
        public string ExtraHoursDay { get; set; } = string.Empty;
        public string ExtraHoursNight { get; set; } = string.Empty;
        public string ExtraHoursNocturnal { get; set; } = string.Empty;
        public string ExtraHoursUntilLimit { get; set; } = string.Empty;
        public string ExtraHoursAfterLimit { get; set; } = string.Empty;
        public string ExtraHoursOnDayOff { get; set; } = string.Empty;
        public string ExtraHoursWorkOnHolidays { get; set; } = string.Empty;
        public string ExtraHoursWorkOnSundays { get; set; } = string.Empty;
        public string ExtraHoursWorkOnSaturdays { get; set; } = string.Empty;
        public string ExtraHoursFirstExtraHourNight { get; set; } = string.Empty;
        public string ExtraHoursSecondExtraHourNight { get; set; } = string.Empty;
        public string ExtraHoursOnDayOffNight { get; set; } = string.Empty;
        public string Zones { get; set; } = string.Empty;
        /// <summary>
        /// EfectiveWorkHoursManual and EfectiveWorkHoursManualValue are set independently, and the
        /// class does not clear the value when the flag is false.
        /// </summary>
        public bool EfectiveWorkHoursManual { get; set; }
        public string EfectiveWorkHoursManualValue { get; set; } = string.Empty;
        public string EfectiveHours { get; set; } = string.Empty;
        public string FullEfectiveWorkHours { get; set; } = string.Empty;
        public bool ClosedToEmployees { get; set; }
        public string Observations { get; set; } = string.Empty;
        public string DiurnalWork { get; set; } = string.Empty;
        /// <summary>
        /// HasVacations, HasAbsences and IsDayOff hold "S" or "N".
        /// </summary>
        public string HasVacations { get; set; } = string.Empty;
        public string HasAbsences { get; set; } = string.Empty;
        /// <summary>
        /// An unset flag is string.Empty rather than "N", so compare against "S" to test for yes.
        /// </summary>
        public string IsDayOff { get; set; } = string.Empty;
    }
}
