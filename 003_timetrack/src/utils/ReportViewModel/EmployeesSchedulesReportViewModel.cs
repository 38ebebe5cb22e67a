using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One row per employee and schedule worked in the range, with the schedule's hours and the
    /// number of days on it, as text.
    /// </summary>
    public class EmployeesSchedulesReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string ScheduleName { get; set; } = string.Empty;
        public string ScheduleHours { get; set; } = string.Empty;
        public string ScheduleBreakHours { get; set; } = string.Empty;
        public string ScheduleWorkHours { get; set; } = string.Empty;
        public string ScheduleEfectiveDays { get; set; } = string.Empty;
    }
}
