/*
 * Holds the company-wide settings as plain data, with no logic of its own: every member is a
 * public auto-property with a getter and setter, and there is no constructor. An instance is
 * filled through its setters or an object initializer and then read by whatever holds it. Any
 * holder can change any value later. Nothing here checks one setting against another, so
 * combinations that contradict each other are stored exactly as they are set. A new instance has
 * every switch false, every number zero and every text empty.
 */
namespace time.track.logic
{
    /// <summary>
    /// Company-wide settings (the Parameters table) as the calculation, reports and portal read
    /// them through Parameters.ParametersDto.
    /// </summary>
    public class ParameterSettings
    {
        // Switches
        public bool AbsenceInNotApprove { get; set; }
        /// <summary>
        /// The switches have no initializers, so each starts as false in a new instance. A switch
        /// stays off until a caller sets it, and a reader cannot tell an unset switch from one
        /// deliberately turned off.
        /// </summary>
        public bool AbsenceInNotFullWork { get; set; }
        public bool AccessTimeMovimentWithWorkCode { get; set; }
        public bool AddAbsenceIfBreakLongerThanDuration { get; set; }
        public bool AddAbsenceIfNoBreakMovements { get; set; }
        public bool AddAbsencesAndExtraHoursInExemptSchedules { get; set; }
        public bool AddFullDayAbsenceOnMaxLate { get; set; }
        public bool AddMonthlyAbsence { get; set; }
        public bool AllDaysInReports { get; set; }
        public bool AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours { get; set; }
        public bool AllowMultipleTasksSimultaneously { get; set; }
        public bool AllowToSendWarningsToAll { get; set; }
        public bool AlwaysDiscountLateTime { get; set; }
        public bool ApprovalAbsencesRequired { get; set; }
        /// <summary>
        /// This switch and the four per-kind ByLevels switches below are separate fields. No code
        /// in the class derives one from the others, so setting this switch does not change any of
        /// the per-kind ones.
        /// </summary>
        public bool ApprovalByLevels { get; set; }
        public bool ApprovalByLevelsAbsences { get; set; }
        public bool ApprovalByLevelsExtraHours { get; set; }
        public bool ApprovalByLevelsMoviments { get; set; }
        public bool ApprovalByLevelsVacations { get; set; }
        public bool ApprovalDeleteEmployeesRequired { get; set; }
        public bool ApprovalEditEmployeesRequired { get; set; }
        public bool ApprovalExtraHoursRequired { get; set; }
        /// <summary>
        /// Approval switches are only stored here. Requiring an approval through one of the
        /// Required switches does not set or check the matching ByLevels switch.
        /// </summary>
        public bool ApprovalLevelUp { get; set; }
        public bool ApprovalMovimentsRequired { get; set; }
        public bool ApprovalNewEmployeesRequired { get; set; }
        public bool ApprovalOlderVacationsRequired { get; set; }
        public bool ApprovalVacationsRequired { get; set; }
        public bool AutomaticApproveSystemFaults { get; set; }
        public bool AutomaticCloseTask { get; set; }
        public bool AutomaticOutOnDayEnd { get; set; }
        public bool AutomaticRecalcData { get; set; }
        public bool AutomaticStartAssiduity { get; set; }
        public bool BreakCountToLateTime { get; set; }
        public bool CompensatoryBreakCalculatedThroughRestHoursBetweenShifts { get; set; }
        public bool DiscountOneHourDinnerAfter20h { get; set; }
        public bool DiscountVacationsIfWork { get; set; }
        public bool EmployeesOnlyEditWarningsCreatedByThem { get; set; }
        public bool ExtraHoursDiscountTolerancePeriod { get; set; }
        public bool ExtraHoursOnHolidaysGoesNormal { get; set; }
        public bool ExtraHoursOnSaturdayGoesNormal { get; set; }
        public bool ExtraHoursOnSundayGoesNormal { get; set; }
        public bool FaultInCaseOfLateEntryOrEarlyExit { get; set; }
        public bool FaultInCaseOfLateEntryOrEarlyExitBreaks { get; set; }
        public bool FaultInCaseOfMissingFixedSchedule { get; set; }
        public bool FullEffectiveHours { get; set; }
        public bool HiddeExtraHoursOnDayWithSchedule { get; set; }
        public bool HolidayAsNormalDayIfEmployeeHasSchedule { get; set; }
        public bool HourPackageDifferentValueSunday { get; set; }
        public bool HourPackageFixedValueSunday { get; set; }
        public bool HourPackageFullDaySunday { get; set; }
        public bool HourPackageHalfDaySunday { get; set; }
        public bool HourPackageNeedEmployeeJustification { get; set; }
        /// <summary>
        /// The rounding switches for the hour package are independent booleans. Nothing prevents
        /// more than one of HigherLower, RoundUp and RoundValues from being true at once, so any
        /// reader has to decide which one wins.
        /// </summary>
        public bool HourPackageRoundHigher { get; set; }
        public bool HourPackageRoundLower { get; set; }
        public bool HourPackageRoundUp { get; set; }
        public bool HourPackageRoundValues { get; set; }
        public bool HourPackageShowExtraHours { get; set; }
        public bool HoursOnSaturdayCountDouble { get; set; }
        public bool HoursPackageAutomaticallyApproved { get; set; }
        public bool IgnoreExtraHours { get; set; }
        public bool IgnoreHolidays { get; set; }
        public bool IgnoreSecondsOfMovements { get; set; }
        public bool MovementsInBreakToleranceCountToWork { get; set; }
        public bool MovementsInToleranceCountToWork { get; set; }
        public bool NeedApprovedBySuperior { get; set; }
        public bool NeedMobileTaskManagementMovementsApproval { get; set; }
        public bool OnlyAppearWarningsCreatedAndSentToEmployee { get; set; }
        public bool OnlyShowToRolesOnlyIsDataDaysWithErrors { get; set; }
        public bool PortalHideExtraHours { get; set; }
        public bool PortalUseDemo { get; set; }
        public bool RejectedMovementsOutsideScheduleCreateMovementOnSchedule { get; set; }
        public bool RemoveToleranceTimeFromExtraHours { get; set; }
        public bool RequiredApprovalMovementsOutsideSchedule { get; set; }
        /// <summary>
        /// This switch is a bool while NumberOfApprovals further down is an int. The class does not
        /// link the two, so a count can be stored while this switch is off, and the reverse.
        /// </summary>
        public bool RequiredNumberOfApprovals { get; set; }
        public bool RoundExtraHours { get; set; }
        public bool RoundExtraHoursUp { get; set; }
        public bool RoundParamExtraHours { get; set; }
        public bool ScheduleEntryAndExitHourFixed { get; set; }
        public bool ShowAbsencesColor { get; set; }
        public bool ShowBlankSpacesInOddMovements { get; set; }
        public bool ShowEmployeesDepartmentInAllReports { get; set; }
        public bool ShowExpectedHoursInAllReportDays { get; set; }
        public bool ShowRhNumberInsteadNumberOnReports { get; set; }
        public bool TasksAreExportedAsEmployees { get; set; }
        public bool TimeBeforeOrAfterScheduleAsDayOff { get; set; }
        public bool ToleranceCountToEarlyExit { get; set; }
        public bool ToleranceCountToLateEntry { get; set; }
        public bool ToleranceTimeDoesNotCountToEffectiveHours { get; set; }
        public bool TypologyExtraHoursOnlyOnDaysWithoutSchedule { get; set; }
        public bool UseHourPackage { get; set; }
        public bool UseLocalTime { get; set; }
        public bool UseScheduleTimeIfMovementsInTolerancePeriod { get; set; }
        public bool VacationsDifferentColorsWhenMovements { get; set; }
        public bool VacationsWithoutSchedule { get; set; }
        public bool ValidateEmployeeA1 { get; set; }
        public bool ValidateEmployeeAptitudeExams { get; set; }
        public bool ValidateEmployeeEnable { get; set; }
        public bool ValidateEmployeeIdentityTicketDate { get; set; }
        public bool WorkHoursOnlyInScheduleTime { get; set; }

        // Numbers: minutes, hours, days or counts, as each setting is read
        public int FirstDayOfProcessingExtraHoursUntilAndAfterLimit { get; set; }
        /// <summary>
        /// Numbers have no initializers, so each starts at 0, and there is no range check. Negative
        /// values and int.MaxValue are accepted as they are. The unit (minutes, hours, days or
        /// count) is not recorded with the value, so every reader must agree on it.
        /// </summary>
        public int HourPackageFixedValueSundayMinutes { get; set; }
        public int HourPackageRoundValuesBlock { get; set; }
        public int LimitDepartmentVacations { get; set; }
        public int MaxAbsencesWorkDays { get; set; }
        /// <summary>
        /// The extra-hours limits for work days, non-work days, week, month and year are stored
        /// separately. Nothing requires, for example, the weekly limit to be at least the work-day
        /// limit, or the yearly limit to cover the monthly one.
        /// </summary>
        public int MaxExtraHoursMonth { get; set; }
        public int MaxExtraHoursNotWorkDays { get; set; }
        public int MaxExtraHoursWeek { get; set; }
        public int MaxExtraHoursWorkDays { get; set; }
        public int MaxExtraHoursYear { get; set; }
        public int MaxLateMonth { get; set; }
        public int MinExtraHoursWorkDays { get; set; }
        public int MinIntervalVisitors { get; set; }
        public int MinTimeForExtraHours { get; set; }
        public int MinWorkTimeOnDayWithoutScheduleToRemoveTime { get; set; }
        public int MinimumWokTimeOnDayOffToCountMeal { get; set; }
        public int MinimumWokTimeToCountMeal { get; set; }
        /// <summary>
        /// A value of 0 here is indistinguishable from a count that was never set. A count can also
        /// be stored while RequiredNumberOfApprovals is false.
        /// </summary>
        public int NumberOfApprovals { get; set; }
        public int NumberOfDaysToCalcCapacity { get; set; }
        public int TimeBetweenAccessMovs { get; set; }
        public int TimeBetweenMovs { get; set; }
        public int TimeIgnoreTaskMovs { get; set; }
        public int TimeToRemoveOnDayWithoutSchedule { get; set; }
        public int ToleranceForAssigningTasksToEmployees { get; set; }
        public int ToleranceNightWork { get; set; }
        public int VacationsDays { get; set; }
        /// <summary>
        /// This is stored as a bare number like the other numeric settings. Whether it is taken
        /// away in minutes or in another unit is not decided in this class.
        /// </summary>
        public int ValueToDiscountFromExtraHours { get; set; }

        // Texts and colours (HTML colour strings)
        public string ApprovalsBackColor { get; set; } = string.Empty;
        /// <summary>
        /// Every text property starts as string.Empty rather than null, so a reader of a new
        /// instance gets "" and not null. A caller can still set any of them to null through the
        /// setter.
        /// </summary>
        public string ApprovalsTextColor { get; set; } = string.Empty;
        public string CompanyLogo { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
        public string DescriptionToAppearInDaysWithoutSchedule { get; set; } = string.Empty;
        public string ExceptionsBackColor { get; set; } = string.Empty;
        public string ExceptionsTextColor { get; set; } = string.Empty;
        /// <summary>
        /// This is kept as text and is not parsed here. An empty or badly formed value is only
        /// discovered by whatever code reads and interprets it.
        /// </summary>
        public string GmtTime { get; set; } = string.Empty;
        public string HolidaysBackColor { get; set; } = string.Empty;
        public string HolidaysTextColor { get; set; } = string.Empty;
        /// <summary>
        /// The pattern is held as text and is neither compiled nor validated in this class. An
        /// invalid pattern is only caught when it is used, and the empty default is the value a
        /// reader sees until one is set.
        /// </summary>
        public string PortalPasswordRegex { get; set; } = string.Empty;
        public string VacationsBackColor { get; set; } = string.Empty;
        public string VacationsBackColorWhenMovements { get; set; } = string.Empty;
        public string VacationsCode { get; set; } = string.Empty;
        public string VacationsTextColor { get; set; } = string.Empty;
        /// <summary>
        /// The colour strings are stored exactly as set. None is checked to be a valid HTML colour,
        /// and each one defaults to "".
        /// </summary>
        public string VacationsTextColorWhenMovements { get; set; } = string.Empty;
        public string WeekendsBackColor { get; set; } = string.Empty;
        /// <summary>
        /// This is the last colour pair. Background and text colours are set separately, so nothing
        /// here ensures the two differ or contrast with each other.
        /// </summary>
        public string WeekendsTextColor { get; set; } = string.Empty;
    }
}
