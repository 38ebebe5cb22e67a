using System;
using System.Collections.Generic;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Absenteeism report: one row per employee with work records, plus the overall totals.
    /// </summary>
    public class AbsenteeismReportResult
    {
        public List<AbsenteeismReportViewModel> Items { get; set; } = new List<AbsenteeismReportViewModel>();
        public AbsenteeismReportTotalsViewModel Totals { get; set; } = new AbsenteeismReportTotalsViewModel();
    }
}
