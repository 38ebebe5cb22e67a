using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One row per employee and absence reason, with the reason's totals and the covered dates as
    /// text.
    /// </summary>
    public class AbsenceTypeReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string EmployeeName { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string Reason { get; set; } = string.Empty;
        public string EntireDays { get; set; } = string.Empty;
        public string AbsenceDays { get; set; } = string.Empty;
        public string AbsenceTime { get; set; } = string.Empty;
        public string Days { get; set; } = string.Empty;
    }
}
