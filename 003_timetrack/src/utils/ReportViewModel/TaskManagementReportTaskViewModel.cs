using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// A task and the total time spent on it in the range.
    /// </summary>
    public class TaskManagementReportTaskViewModel
    {
        public Guid IdTaskManagement { get; set; }
        public string Name { get; set; } = string.Empty;
        public TimeSpan TotalEfectiveHours { get; set; }
    }
}
