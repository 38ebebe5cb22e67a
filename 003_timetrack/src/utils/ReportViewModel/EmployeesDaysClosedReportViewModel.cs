using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee day and whether it is closed (validated).
    /// </summary>
    public class EmployeesDaysClosedReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public bool Closed { get; set; }
        public DateTime Date { get; set; }
    }
}
