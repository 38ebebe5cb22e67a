using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One career function of an employee active on the chosen date.
    /// </summary>
    public class CareerFunctionReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string DepName { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string CareerFunction { get; set; } = string.Empty;
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
