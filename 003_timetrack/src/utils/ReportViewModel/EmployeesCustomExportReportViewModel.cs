/*
 * Row of the custom export that keeps three date columns as the encrypted text read from the query
 * and exposes computed properties that decrypt and parse them. Each ...Decrypt getter calls
 * CryptorEngine.Decrypt and then SharedUtils.GetDateTime on every read, with no caching. Code that
 * reads a date several times repeats that work each time. All other members are plain settable
 * values.
 */
using System;
using time.track.logic.utils;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee row of the custom export, read by column alias from the export query.
    /// DateBirth, JoinDate and ExitDate hold the stored encrypted text; the ...Decrypt properties
    /// read the dates. Age and YearsService are filled by the report.
    /// </summary>
    public class EmployeesCustomExportReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Gender { get; set; } = string.Empty;
        public string MaritalStatus { get; set; } = string.Empty;
        public string DateBirth { get; set; } = string.Empty;
        /// <summary>
        /// Expression-bodied, so nothing is stored and decryption runs on each access. Whatever
        /// DateBirth holds is passed straight to Decrypt, so an empty or unreadable value yields
        /// whatever Decrypt and GetDateTime return for it.
        /// </summary>
        public DateTime DateBirthDecrypt => SharedUtils.GetDateTime(CryptorEngine.Decrypt(DateBirth));
        public string JoinDate { get; set; } = string.Empty;
        public DateTime JoinDateDecrypt => SharedUtils.GetDateTime(CryptorEngine.Decrypt(JoinDate));
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string IdentityTicket { get; set; } = string.Empty;
        /// <summary>
        /// IdentityTicketDate is plain text with no decrypting counterpart, unlike DateBirth,
        /// JoinDate and ExitDate.
        /// </summary>
        public string IdentityTicketDate { get; set; } = string.Empty;
        public string FiscalNumber { get; set; } = string.Empty;
        public string SocialSecurity { get; set; } = string.Empty;
        public string AcademicDegreeName { get; set; } = string.Empty;
        public string NationalityName { get; set; } = string.Empty;
        public string Address { get; set; } = string.Empty;
        public string PostalCode { get; set; } = string.Empty;
        public string CityName { get; set; } = string.Empty;
        public string CompanyMobilePhone { get; set; } = string.Empty;
        public string CompanyEmail { get; set; } = string.Empty;
        /// <summary>
        /// Vacations is a double and HoursPackage a float, so fractional amounts survive the read.
        /// </summary>
        public double Vacations { get; set; }
        public float HoursPackage { get; set; }
        public string Training { get; set; } = string.Empty;
        public string ContractName { get; set; } = string.Empty;
        /// <summary>
        /// ContractDate is read directly as a DateTime, not as encrypted text.
        /// </summary>
        public DateTime ContractDate { get; set; }
        public string Category { get; set; } = string.Empty;
        public decimal Salary { get; set; }
        public string ExitDate { get; set; } = string.Empty;
        public DateTime ExitDateDecrypt => SharedUtils.GetDateTime(CryptorEngine.Decrypt(ExitDate));
        /// <summary>
        /// Age and YearsService have no getter logic and stay 0 until they are assigned.
        /// </summary>
        public int Age { get; set; }
        public int YearsService { get; set; }
    }
}
