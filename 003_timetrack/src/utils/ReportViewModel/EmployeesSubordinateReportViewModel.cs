using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One subordinate (the employee fields) of a superior (NumberSup, NameSup).
    /// </summary>
    public class EmployeesSubordinateReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public int NumberSup { get; set; }
        public string NameSup { get; set; } = string.Empty;
    }
}
