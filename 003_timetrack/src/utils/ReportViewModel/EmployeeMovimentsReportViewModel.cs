/*
 * Plain data row: every property is settable and every string starts as string.Empty, so a
 * movement built without some text column shows a blank rather than null.
 */
using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One movement of an employee in the movements report.
    /// </summary>
    public class EmployeeMovimentsReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string DepName { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string MtName { get; set; } = string.Empty;
        /// <summary>
        /// Date is a full DateTime, so the time of day of the movement is kept along with the date.
        /// </summary>
        public DateTime Date { get; set; }
        public string Justification { get; set; } = string.Empty;
        public string DeviceName { get; set; } = string.Empty;
    }
}
