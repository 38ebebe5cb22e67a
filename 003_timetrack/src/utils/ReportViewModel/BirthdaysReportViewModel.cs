using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee whose birthday falls in the chosen month.
    /// </summary>
    public class BirthdaysReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string DepName { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public DateTime DateBirth { get; set; }
    }
}
