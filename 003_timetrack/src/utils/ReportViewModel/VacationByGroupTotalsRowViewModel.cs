using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Per-day vacation counts of one month over all employees, approved and not approved. Day d is
    /// kept at index d - 1; half days count 0.5.
    /// </summary>
    public class VacationByGroupTotalsRowViewModel
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public string MonthText { get; set; } = string.Empty;
        public double[] ApprovedByDay { get; set; } = new double[31];
        public double[] NotApprovedByDay { get; set; } = new double[31];
    }
}
