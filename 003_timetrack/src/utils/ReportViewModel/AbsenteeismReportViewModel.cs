/*
 * Holds one employee's absenteeism figures for display; AbsenteeismReportResult gathers these rows
 * in Items beside a totals object that keeps the matching times as TimeSpan values.
 */
using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee row of the absenteeism report; every figure is already formatted text.
    /// </summary>
    public class AbsenteeismReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string DaysWork { get; set; } = string.Empty;
        /// <summary>
        /// These are text here, while the report totals keep their sums as TimeSpan values in
        /// TotalMinHours, TotalAbsences and TotalFault.
        /// </summary>
        public string MinWorkHours { get; set; } = string.Empty;
        public string Absences { get; set; } = string.Empty;
        public string TotalFaults { get; set; } = string.Empty;
        public string Absenteeism { get; set; } = string.Empty;
    }
}
