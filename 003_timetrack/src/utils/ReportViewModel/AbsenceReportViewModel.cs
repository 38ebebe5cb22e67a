using System;
using System.Collections.Generic;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee row of the absence report: a cell per calendar day of the range and the period
    /// totals as text.
    /// </summary>
    public class AbsenceReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public List<AbsenceReportDaysViewModel> Days { get; set; } = new List<AbsenceReportDaysViewModel>();
        public string Vacancies { get; set; } = string.Empty;
        public string JustAbsences { get; set; } = string.Empty;
        public string InjustAbsences { get; set; } = string.Empty;
    }
}
