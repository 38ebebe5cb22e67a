using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// An employee's training time in a year, as "hh:mm" text in TotalStr.
    /// </summary>
    public class TrainingReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string DepName { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string TotalStr { get; set; } = string.Empty;
    }
}
