/*
 * Carries one employee's settings as plain properties: on/off switches, integer limits and
 * percentages, two night-period times, a time zone id and day-code strings. It does no checking or
 * conversion. Unset values keep their defaults, so bools read false, ints 0, the two DateTimes the
 * minimum date and the strings empty, which makes a setting that was never read look switched off
 * or zero. The utils namespace supplies SharedUtils for those DateTime defaults.
 */
using System;
using time.track.logic.utils;

namespace time.track.logic
{
    /// <summary>
    /// Settings of one employee (hour bank, night period, movement rules), as EmployeeParameters
    /// reads and saves them.
    /// </summary>
    public class EmployeeParameterSettings
    {
        // Switches
        public bool AllowMobileMovement { get; set; }
        /// <summary>
        /// Each switch is independent; nothing here stops two switches from being true together.
        /// </summary>
        public bool AllowOfflineMovements { get; set; }
        public bool AllowPortalMovement { get; set; }
        public bool DifferentParameters { get; set; }
        public bool DifferentTypeExtraHours { get; set; }
        public bool HourPackageFullDayHoliday { get; set; }
        public bool HourPackageNeedEmployeeJustification { get; set; }
        public bool HourPackageNotCountNightWork { get; set; }
        public bool HourPackageOnlyUnroundedTimeOfExtraHoursCounts { get; set; }
        public bool HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork { get; set; }
        public bool HourPackagePermitDiscountFullDayOfAbsence { get; set; }
        public bool HourPackageUseAutomaticallyAbsences { get; set; }
        public bool HourPackageUseAutomaticallyDelays { get; set; }
        public bool HoursPackage { get; set; }
        public bool HoursPackageAutomaticallyApproved { get; set; }
        public bool HoursPackageNegativeValues { get; set; }
        /// <summary>
        /// MandatoryToMake2Movements and MandatoryToMake4Movements can both be true at once; no
        /// rule here picks between them.
        /// </summary>
        public bool MandatoryToMake2Movements { get; set; }
        public bool MandatoryToMake4Movements { get; set; }
        public bool NeedToBeInZoneForMovimentsBeAccepted { get; set; }
        public bool OneMoveADay { get; set; }
        public bool PackageHourDay { get; set; }
        public bool RejectedMovementsOutsideScheduleCreateMovementOnSchedule { get; set; }
        public bool RequiredApprovalMovementsOutsideSchedule { get; set; }

        // Numbers: minutes or percentages, as each setting is read
        public int HourPackageFirstHourPercentage { get; set; }
        /// <summary>
        /// Positive limits and their ...Negative twins are separate ints; their signs are not
        /// checked, so a negative value in a positive limit is kept as given.
        /// </summary>
        public int HourPackageFirstToExtraHours { get; set; }
        public int HourPackageFirstToPackageHours { get; set; }
        public int HourPackageHolidayFixedValue { get; set; }
        public int HourPackageHolidayMinTimeToUseFixedValue { get; set; }
        public int HourPackageHolidayPercentage { get; set; }
        public int HourPackageMaxDayMinutes { get; set; }
        public int HourPackageMaxDayMinutesNegative { get; set; }
        public int HourPackageMaxMonthMinutes { get; set; }
        public int HourPackageMaxMonthMinutesNegative { get; set; }
        public int HourPackageMaxMonthPass { get; set; }
        public int HourPackageMaxQuarterPass { get; set; }
        public int HourPackageMinDayMinutes { get; set; }
        public int HourPackageNumberOfMinutesToAccumulateForEachExtraHours { get; set; }
        /// <summary>
        /// Percentages are whole numbers, so 50 and 100 are the only forms of half and full;
        /// fractions cannot be stored.
        /// </summary>
        public int HourPackageSaturdayPercentage { get; set; }
        public int HourPackageSecondHourPercentage { get; set; }
        public int HourPackageSundayPercentage { get; set; }
        public int HourPackageThirdHourPercentage { get; set; }
        public int HoursPackagePercent { get; set; }

        // Night period; only the time of day is used
        public DateTime ExtraHourNightShift { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Both night times default to the same minimum date, so start and end are equal until the
        /// settings are read.
        /// </summary>
        public DateTime ExtraHourNightShiftEnd { get; set; } = SharedUtils.GetMinimunDate();

        // Time zone id, and week-day codes ("1" Sunday to "7" Saturday, "8" holiday) separated by ';'
        public string GmtTime { get; set; } = string.Empty;
        /// <summary>
        /// Codes match WeekDayDto.Id, which is (int)DayOfWeek + 1: Sunday 0 gives 1, Monday 1 gives
        /// 2, Saturday 6 gives 7; "8" has no WeekDayDto. So "1;7;8" names Sunday, Saturday and
        /// holiday.
        /// </summary>
        public string HourPackageDayToUse { get; set; } = string.Empty;
        public string HourPackageDayToUseNegative { get; set; } = string.Empty;
        public string HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours { get; set; } = string.Empty;
    }
}
