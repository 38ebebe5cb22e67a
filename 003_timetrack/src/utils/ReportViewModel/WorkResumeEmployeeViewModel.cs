using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// An employee listed in the attendance statement, with the current career function.
    /// </summary>
    public class WorkResumeEmployeeViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string Function { get; set; } = string.Empty;
    }
}
