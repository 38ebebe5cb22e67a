/*
 * Flat, fully settable row for the detailed employee report. Dates are real DateTime values, while
 * derived figures such as Age and CompanyWorkYears are plain ints that nothing in the class
 * computes. Whoever builds the row must set them consistently with DateBirth and JoinDate. Strings
 * default to string.Empty.
 */
using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee row of the detailed employee report, with personal fields already decrypted and
    /// lookup ids replaced by names.
    /// </summary>
    public class EmployeesDetailReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        /// <summary>
        /// Enable defaults to false when it is not set.
        /// </summary>
        public bool Enable { get; set; }
        /// <summary>
        /// JoinDate and DateBirth default to DateTime.MinValue when never assigned, so a row built
        /// without them shows that value rather than a blank.
        /// </summary>
        public DateTime JoinDate { get; set; }
        /// <summary>
        /// CompanyWorkYears is stored, not derived from JoinDate, so changing JoinDate alone leaves
        /// it stale.
        /// </summary>
        public int CompanyWorkYears { get; set; }
        public string CompanyEmail { get; set; } = string.Empty;
        public string CompanyPhone { get; set; } = string.Empty;
        public string CompanyMobilePhone { get; set; } = string.Empty;
        public string Gender { get; set; } = string.Empty;
        public DateTime DateBirth { get; set; }
        /// <summary>
        /// Age is likewise a stored int and does not follow changes to DateBirth.
        /// </summary>
        public int Age { get; set; }
        public string NationalityName { get; set; } = string.Empty;
        public string Address { get; set; } = string.Empty;
        public string PostalCode { get; set; } = string.Empty;
        public string CityName { get; set; } = string.Empty;
        public string CountryName { get; set; } = string.Empty;
        public string PersonalHousePhone { get; set; } = string.Empty;
        public string PersonalMobilePhone { get; set; } = string.Empty;
        public string PersonalEmail { get; set; } = string.Empty;
        public string FiscalNumber { get; set; } = string.Empty;
        public string IdentityTicket { get; set; } = string.Empty;
        /// <summary>
        /// IdentityTicketDate is a DateTime here, unlike the text date in the custom export row.
        /// </summary>
        public DateTime IdentityTicketDate { get; set; }
        public string IdentityTicketCityName { get; set; } = string.Empty;
        public string PassportNumber { get; set; } = string.Empty;
        public string PassportCountryName { get; set; } = string.Empty;
        /// <summary>
        /// Password, RfidCard and FingerPrint are carried as plain strings, so the report receives
        /// exactly what the builder put in them.
        /// </summary>
        public string Password { get; set; } = string.Empty;
        public string RfidCard { get; set; } = string.Empty;
        public string FingerPrint { get; set; } = string.Empty;
        public string BloodType { get; set; } = string.Empty;
        public string EmergencyName1 { get; set; } = string.Empty;
        public string EmergencyPhone1 { get; set; } = string.Empty;
        public string EmergencyName2 { get; set; } = string.Empty;
        public string EmergencyPhone2 { get; set; } = string.Empty;
        public string Notes { get; set; } = string.Empty;
    }
}
