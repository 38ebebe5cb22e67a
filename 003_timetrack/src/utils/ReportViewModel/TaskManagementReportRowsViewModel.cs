using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// A day row of the hours-per-task report: the task's total for the day, or one employee's time
    /// on it when Code holds the employee number.
    /// </summary>
    public class TaskManagementReportRowsViewModel
    {
        public Guid IdTaskManagement { get; set; }
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public DateTime Date { get; set; }
        public string EfectiveHours { get; set; } = string.Empty;
        public string EfectiveMinutes { get; set; } = string.Empty;
        public string ExtraInfo { get; set; } = string.Empty;
    }
}
