using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// An employee and the total time spent on tasks in the range.
    /// </summary>
    public class EmployeeTaskManagementReportTaskViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string DepName { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public TimeSpan TotalEfectiveHours { get; set; }
    }
}
