/*
 * Builds a printable report with one block of personal and company details per employee. The
 * constructor sets up the designer layout, keeps the Logic, and then fills every caption from the
 * localized resources. A caller then passes the employee list and the current user name to
 * AddData. The list becomes the report's data source, so the layout is repeated for each item when
 * the report is generated.
 */
using System;
using System.Collections.Generic;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// The personal and company details of each employee, one block each.
    /// </summary>
    public partial class Report_EmployeesDetail : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public Report_EmployeesDetail(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            // The captions are written onto labels that InitializeComponent builds, so this call
            // must stay after it.
            setLanguage();
        }

        /// <summary>
        /// One block per employee; username is shown in the footer.
        /// </summary>
        public void AddData(List<EmployeesDetailReportViewModel> reportEmployeesDetailList, string username)
        {
            // The user name is set as fixed text rather than bound to the data, so it is the same
            // on every block.
            xrLabelUsername.Text = username;
            // Each assignment replaces any list given before. An empty list gives a report with no
            // employee blocks.
            DataSource = reportEmployeesDetailList;
        }

        private void setLanguage()
        {
            xrLabelReportTitle.Text = Resx.ReportDetailsEmployee;
            // Each caption is the resource text plus a colon. For example, a resource value of
            // "No." makes the label read "No.:".
            xrLabelCaptionNumber.Text = Resx.Number + ":";
            xrLabelCaptionName.Text = Resx.Name + ":";
            xrLabelCaptionDepartment.Text = Resx.Department + ":";
            xrLabelCaptionRhEmployeeNumber.Text = Resx.ErpCode + ":";
            xrLabelCaptionEnable.Text = Resx.Active + ":";
            xrLabelCaptionJoinDate.Text = Resx.AdmissionDate + ":";
            xrLabelCaptionCompanyEmail.Text = Resx.CompanyEmail + ":";
            xrLabelCaptionCompanyPhone.Text = Resx.CompanyPhone + ":";
            xrLabelCaptionCompanyMobilePhone.Text = Resx.CompanyMobilePhone + ":";
            xrLabelCaptionGender.Text = Resx.Gender + ":";
            xrLabelCaptionDateBirth.Text = Resx.Birthdate + ":";
            xrLabelCaptionAge.Text = Resx.Age + ":";
            xrLabelCaptionAddress.Text = Resx.Address + ":";
            xrLabelCaptionPostalCode.Text = Resx.PostalCode + ":";
            xrLabelCaptionCityName.Text = Resx.City + ":";
            xrLabelCaptionCountryName.Text = Resx.Country + ":";
            xrLabelCaptionPersonalHousePhone.Text = Resx.PersonalPhone + ":";
            xrLabelCaptionPersonalMobilePhone.Text = Resx.PersonalMobilePhone + ":";
            xrLabelCaptionPersonalEmail.Text = Resx.PersonalEmail + ":";
            xrLabelCaptionFiscalNumber.Text = Resx.FiscalNumber + ":";
            xrLabelCaptionIdentityTicket.Text = Resx.IdentityTicket + ":";
            xrLabelCaptionIdentityTicketDate.Text = Resx.DateOfIssue + ":";
            xrLabelCaptionIdentityTicketCityName.Text = Resx.PlaceOfEmission + ":";
            xrLabelCaptionPassportNumber.Text = Resx.Passport + ":";
            xrLabelCaptionPassportCountryName.Text = Resx.PassportCountry + ":";
            xrLabelCaptionRfidCard.Text = Resx.RfidCard + ":";
            xrLabelCaptionFingerPrint.Text = Resx.Fingerprint + ":";
            xrLabelCaptionBloodType.Text = Resx.BloodType + ":";
            xrLabelCaptionEmergencyName1.Text = Resx.EmergencyContactName + ":";
            xrLabelCaptionEmergencyPhone1.Text = Resx.EmergencyContactNumber + ":";
            // Both emergency contacts use the same caption texts, so only their position on the
            // layout tells contact 1 from contact 2.
            xrLabelCaptionEmergencyName2.Text = Resx.EmergencyContactName + ":";
            xrLabelCaptionEmergencyPhone2.Text = Resx.EmergencyContactNumber + ":";
            xrLabelCaptionNotes.Text = Resx.Notes + ":";
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
