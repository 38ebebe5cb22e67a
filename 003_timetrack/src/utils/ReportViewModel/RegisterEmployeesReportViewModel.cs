using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Which credentials an employee has registered; each credential column is 1 when at least one
    /// exists and 0 otherwise.
    /// </summary>
    public class RegisterEmployeesReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string NameDepartment { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public int Password { get; set; }
        public int Card { get; set; }
        public int FingerPrint { get; set; }
        public int Face { get; set; }
        public int FaceVisibleLight { get; set; }
        public int BioPhoto { get; set; }
        public int Palm { get; set; }
    }
}
