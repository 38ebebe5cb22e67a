using System;
using System.Collections.Generic;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Vacation-by-group report: the months shown, one row per employee and month, and the per-day
    /// totals of each month.
    /// </summary>
    public class VacationByGroupReportResult
    {
        public List<SelectedMonthViewModel> SelectedMonths { get; set; } = new List<SelectedMonthViewModel>();
        public List<VacationByGroupReportViewModel> Rows { get; set; } = new List<VacationByGroupReportViewModel>();
        public List<VacationByGroupTotalsRowViewModel> Totals { get; set; } = new List<VacationByGroupTotalsRowViewModel>();
    }
}
