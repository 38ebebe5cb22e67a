/*
 * Describes one work schedule, stored in the Schedules table and serializable to JSON. Times,
 * durations and tolerances are DateTime values seeded from SharedUtils.GetMinimunDate, and colors
 * are strings with Color-typed views that convert through SharedUtils. NotMapped members, such as
 * BreaksList, the *Date copies and the employee and date context, exist only in memory.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [Serializable]
    [TableName("Schedules")]
    public class ScheduleDto
    {
        /// <summary>
        /// Each instance gets a fresh random key, so a schedule built in code has an identity
        /// before it is saved.
        /// </summary>
        [Key]
        public Guid IdSchedules { get; set; } = Guid.NewGuid();

        public String Name { get; set; } = string.Empty;

        public Boolean Isento { get; set; } = false;

        /// <summary>
        /// Non-nullable DateTime fields start from the shared SharedUtils base value rather than
        /// from default(DateTime).
        /// </summary>
        public DateTime MinWorkHours { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime EntryHour { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime ExitHour { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime StartEntryHour { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime StopEntryHour { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime StartExitHour { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime StopExitHour { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// Holds the stored background color as text; BackColorAsColor reads and writes this same
        /// value.
        /// </summary>
        public String Color { get; set; } = "White";

        public Int32 MinEmpQuant { get; set; } = 1;

        public Int32 MaxEmpQuant { get; set; } = 1;

        public String Abbreviation { get; set; } = string.Empty;

        public Boolean ScaleSchedule { get; set; } = false;

        /// <summary>
        /// Converts Color through SharedUtils.ConvertToColor on read and
        /// SharedUtils.ConvertToString on write, and keeps no copy of its own, so both views always
        /// agree. NotMapped and JsonIgnore leave only the string in the table and in JSON.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public Color BackColorAsColor
        {
            get
            {
                return SharedUtils.ConvertToColor(Color);
            }
            set
            {
                Color = SharedUtils.ConvertToString(value);
            }
        }

        public String TextColor { get; set; } = "Black";

        /// <summary>
        /// Does the same round trip as BackColorAsColor, but over TextColor.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public Color TextColorAsColor
        {
            get
            {
                return SharedUtils.ConvertToColor(TextColor);
            }
            set
            {
                TextColor = SharedUtils.ConvertToString(value);
            }
        }

        public DateTime MinWeekWorkHours { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// Reads MinWeekWorkHours as a duration that may pass 24 hours: each day of the month after
        /// the first adds 1440 minutes, then the time of day is added, and month and year are
        /// ignored. Example: day 2 at 16:30 gives 1 * 1440 + 990 = 2430 minutes, or 40.5 hours.
        /// </summary>
        [NotMapped]
        public double MinutesMinWeekWorkHours
        {
            get
            {
                return (((MinWeekWorkHours.Day - 1) * 24 * 60) + MinWeekWorkHours.TimeOfDay.TotalMinutes);
            }
        }

        public Boolean IgnoreBreakHours { get; set; } = false;

        public Boolean WeekSchedule { get; set; } = false;

        public DateTime HourToChangeDay { get; set; } = SharedUtils.GetMinimunDate();

        public String Code { get; set; } = string.Empty;

        public Boolean StartPreviousDay { get; set; } = false;

        public DateTime IsentoBreakTime { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime FixedStart1 { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime FixedStop1 { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime FixedStart2 { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime FixedStop2 { get; set; } = SharedUtils.GetMinimunDate();

        public Boolean Fixed1 { get; set; } = false;

        public Boolean Fixed2 { get; set; } = false;

        public Boolean WeeklyComplementaryBreak { get; set; } = false;

        public Boolean WeeklyRequiredBreak { get; set; } = false;

        /// <summary>
        /// Kept only in memory; the stored counterpart is NotDiscountBreakIfWorkLessThan, and
        /// nothing here converts between the two.
        /// </summary>
        [NotMapped]
        public Int32 NotDiscountBreakIfWorkLessThanMinutes { get; set; } = 0;

        public DateTime NotDiscountBreakIfWorkLessThan { get; set; } = SharedUtils.GetMinimunDate();

        public Boolean AvailableToAllDepartments { get; set; } = true;

        public Boolean Enabled { get; set; } = true;

        public DateTime ToleranceWeekIsento { get; set; } = SharedUtils.GetMinimunDate();

        public Boolean MonthIsento { get; set; } = false;

        public DateTime MinMonthWorkHours { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime ToleranceMonthIsento { get; set; } = SharedUtils.GetMinimunDate();


        /// <summary>
        /// Has no initializer, so it is null until filled; check it before iterating.
        /// </summary>
        [NotMapped]
        public List<BreakDto> BreaksList { get; set; }

        public Boolean CountAsNightHours { get; set; } = false;

        public int ScheduleOrder { get; set; } = 0;

        /// <summary>
        /// Set to local time when the object is built; UpdatedAt and DeletedAt stay null until
        /// assigned.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;

        public DateTime? UpdatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        [NotMapped]
        public DateTime StartOfDay { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// Seeds the end-of-day bound from SharedUtils.GetMinimunDateEndDay, unlike the other
        /// DateTime defaults.
        /// </summary>
        [NotMapped]
        public DateTime EndOfDay { get; set; } = SharedUtils.GetMinimunDateEndDay();

        /// <summary>
        /// These *Date fields have no initializer, so they hold default(DateTime) until set, and
        /// none of them is stored.
        /// </summary>
        [NotMapped]
        public DateTime EntryHourDate { get; set; }

        [NotMapped]
        public DateTime ExitHourDate { get; set; }

        [NotMapped]
        public DateTime StartEntryHourDate { get; set; }

        [NotMapped]
        public DateTime StopEntryHourDate { get; set; }

        [NotMapped]
        public DateTime StartExitHourDate { get; set; }

        [NotMapped]
        public DateTime StopExitHourDate { get; set; }

        [NotMapped]
        public DateTime FixedStart1Date { get; set; }

        [NotMapped]
        public DateTime FixedStop1Date { get; set; }

        [NotMapped]
        public DateTime FixedStart2Date { get; set; }

        [NotMapped]
        public DateTime FixedStop2Date { get; set; }

        /// <summary>
        /// Employee, date and state flags travel with a schedule in memory only; IsEmpty starts
        /// false.
        /// </summary>
        [NotMapped]
        public Guid IdEmployees { get; set; }

        [NotMapped]
        public DateTime Date { get; set; }

        [NotMapped]
        public Boolean IsEmpty { get; set; }

        [NotMapped]
        public Boolean EmployeeHasSchedule { get; set; } = false;

        [NotMapped]
        public Boolean ChangedSchedule { get; set; } = false;

        [NotMapped]
        public TimeSpan TsExpectedWorkHours { get; set; }

        [NotMapped]
        public TimeSpan TsIsentoBreakTime { get; set; }

        [NotMapped]
        public Boolean SchoolSchedule { get; set; } = false;
    }
}
