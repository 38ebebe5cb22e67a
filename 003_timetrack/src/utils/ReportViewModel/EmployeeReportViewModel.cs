/*
 * Flat, settable row for the employee report in which every personal field, the birth date
 * included, is typed as string. The report therefore shows the text exactly as it was set, and
 * string.Empty when a field was never assigned.
 */
using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee row of the employee report, with personal fields already decrypted.
    /// </summary>
    public class EmployeeReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        /// <summary>
        /// DateBirth is text rather than DateTime, so any date formatting must be done before the
        /// value is stored here.
        /// </summary>
        public string DateBirth { get; set; } = string.Empty;
        public string IdentityTicket { get; set; } = string.Empty;
        public string FiscalNumber { get; set; } = string.Empty;
        public string SocialSecurity { get; set; } = string.Empty;
        public string PersonalHousePhone { get; set; } = string.Empty;
    }
}
