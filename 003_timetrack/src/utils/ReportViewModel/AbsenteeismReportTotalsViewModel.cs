using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Totals of the absenteeism report. The times are summed over all employees; TotalAbsenteeism
    /// is the plain mean of the employee percentages, as text.
    /// </summary>
    public class AbsenteeismReportTotalsViewModel
    {
        public TimeSpan TotalMinHours { get; set; }
        public TimeSpan TotalAbsences { get; set; }
        public TimeSpan TotalFault { get; set; }
        public string TotalAbsenteeism { get; set; } = string.Empty;
    }
}
