/*
 * Summary row whose day figures are stored as preformatted text, so the report prints them exactly
 * as given. Any arithmetic on them needs parsing back into numbers. Strings default to empty.
 */
using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee row of the yearly vacation summary; all figures are days formatted as text.
    /// </summary>
    public class VacationResumeReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string Expected { get; set; } = string.Empty;
        public string Older { get; set; } = string.Empty;
        /// <summary>
        /// Total, Approved, Balance and the other figures are separate properties; none is derived
        /// from the others in this class.
        /// </summary>
        public string Total { get; set; } = string.Empty;
        public string Approved { get; set; } = string.Empty;
        public string AbsencesYear { get; set; } = string.Empty;
        public string Balance { get; set; } = string.Empty;
        public string Enjoyed { get; set; } = string.Empty;
        public string AbsencesNextYear { get; set; } = string.Empty;
    }
}
