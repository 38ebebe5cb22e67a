using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee, day and task: up to five start and stop times, the time spent and the task
    /// name in ExtraInfo.
    /// </summary>
    public class EmployeeTaskManagementReportRowsViewModel
    {
        public Guid IdEmployee { get; set; }
        public DateTime Date { get; set; }
        public string WeekDayName { get; set; } = string.Empty;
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
        public string EfectiveHours { get; set; } = string.Empty;
        public string ExtraInfo { get; set; } = string.Empty;
    }
}
