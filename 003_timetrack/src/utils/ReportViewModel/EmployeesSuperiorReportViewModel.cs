using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee and one of its superiors. With no superior, NumberSup is 0 and NameSup empty.
    /// </summary>
    public class EmployeesSuperiorReportViewModel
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
