/*
 * Holds one employee's record as a mutable set of public properties for a report, with no logic of
 * its own. Every string starts as an empty string, the Guid as Guid.Empty, the two ints as 0 and
 * the image as null, so a new instance has no null strings before any field is set. Callers fill
 * the properties directly through the setters, in any order.
 */
using System;
using System.Drawing;

namespace time.track
{
    public sealed class XtraReportAccessEmployeesDetailDto
    {
        public Guid IdEmployees { get; set; } = Guid.Empty;

        public string Name { get; set; } = "";

        public string Number { get; set; } = "";

        public string Department { get; set; } = "";

        public int Gender { get; set; } = 0;

        public string Nationality { get; set; } = "";

        public string City { get; set; } = "";

        public string Country { get; set; } = "";

        public string IdentityTicketCity { get; set; } = "";

        public string PassportCountry { get; set; } = "";

        public string Notes { get; set; } = "";

        public string BloodType { get; set; } = "";

        public string EmergencyPhone2 { get; set; } = "";

        public string EmergencyName2 { get; set; } = "";

        public string EmergencyPhone1 { get; set; } = "";

        public string EmergencyName1 { get; set; } = "";

        public string CompanyEmail { get; set; } = "";

        public string CompanyMobilePhone { get; set; } = "";

        public string CompanyPhone { get; set; } = "";

        public string PersonalEmail { get; set; } = "";

        public string PersonalMobilePhone { get; set; } = "";

        public string PersonalHousePhone { get; set; } = "";

        public string PostalCode { get; set; } = "";

        public string Address { get; set; } = "";

        /// <summary>
        /// Dates here are held as strings, not DateTime, so no parsing or format check happens when
        /// a value is assigned.
        /// </summary>
        public string JoinDate { get; set; } = "";

        public string PassportNumber { get; set; } = "";

        public string IdentityTicketDate { get; set; } = "";

        public string IdentityTicket { get; set; } = "";

        public string FiscalNumber { get; set; } = "";

        public string DateBirth { get; set; } = "";

        public int Enable { get; set; } = 0;

        /// <summary>
        /// Image implements IDisposable and this class does not dispose it, so whoever creates or
        /// replaces the image must release it. Readers must also allow for the null default.
        /// </summary>
        public Image Photo1 { get; set; } = null;

        public string Photo { get; set; } = "";

        /// <summary>
        /// The string properties ending in 1 sit beside properties with the same base name, and no
        /// code links them, so each must be set on its own.
        /// </summary>
        public string Gender1 { get; set; } = "";

        public string DateBirth1  { get; set; } = "";

        public string Age  { get; set; } = "";

        public string IdentityTicketDate1  { get; set; } = "";

        public string JoinDate1  { get; set; } = "";

        public string CompanyWorkYears  { get; set; } = "";

        public string Enable1  { get; set; } = "";

        public string IdentityTicket1  { get; set; } = "";

        public string FiscalNumber1  { get; set; } = "";

        public string PassportNumber1  { get; set; } = "";

        public string RfidCard1 { get; set; } = "";

        public string Password1  { get; set; } = "";

        public string FingerPrint1  { get; set; } = "";


    }
}
