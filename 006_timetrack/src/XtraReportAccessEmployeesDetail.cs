/*
 * Builds a landscape A4 employee detail report from a list of employee aggregates, with one detail
 * band per employee. The constructor lays out the four tables and sets the localized labels.
 * addData then loads the company logo and a default photo, removes the rows the caller left
 * unchecked, and hides any table reduced to its header row. Last, it maps each employee to a flat
 * DTO list, which becomes the DataSource that the bracketed field names in the cell texts bind to.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DevExpress.XtraReports.UI;
using time.track.logic.Dtos;
using System.Drawing;
using time.track.logic.Resources.Localization;
using System.Linq;
using DevExpress.Drawing;

namespace time.track
{
    public class XtraReportAccessEmployeesDetail : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Gives access to parameters, database image lookups and the current user; addData reads
        /// all three.
        /// </summary>
        private readonly logic.Logic _logic;
        /// <summary>
        /// Built fresh on every addData call and used both as the report DataSource and as the
        /// source of the photo binding.
        /// </summary>
        List<XtraReportAccessEmployeesDetailDto> xtraReportAccessEmployeesDetailDto;
        /// <summary>
        /// Holds the four detail tables so deleteRow and the hiding loop in addData can search them
        /// by row Name without naming each table.
        /// </summary>
        System.Collections.ArrayList allTables;
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private XRTable xrTable3;
        private XRTableRow xrTableRow36;
        private XRTableCell xrTableCell60;
        private XRTableCell xrTableCell61;
        /// <summary>
        /// deleteRow matches a row by its Name, and the selection keys passed to addData are
        /// compared against those names. Renaming a row in InitializeComponent therefore stops its
        /// checkbox from removing it.
        /// </summary>
        private XRTableRow password;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCell63;
        private XRTableRow idrfidcard;
        private XRTableCell xrTableCell64;
        private XRTableCell xrTableCell65;
        private XRTableRow idprofile;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell67;
        private XRTable xrTable2;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell13;
        private XRTableRow gender;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell21;
        private XRTableRow dateBirth;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell23;
        private XRTableRow nationality;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell25;
        private XRTableRow address;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell27;
        private XRTableRow postalCode;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell29;
        private XRTableRow city;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell31;
        private XRTableRow country;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableRow personalHousePhone;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableRow personalMobilePhone;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell37;
        private XRTableRow personalEmail;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell17;
        private XRTableRow fiscalNumber;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell39;
        private XRTableRow identityTicket;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell41;
        private XRTableRow identityTicketDate;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell45;
        private XRTableRow identityTicketCity;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCell43;
        private XRTableRow passportNumber;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell8;
        private XRTableRow passportCountry;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRTable xrTable4;
        private XRTableRow xrTableRow30;
        private XRTableCell xrTableCell48;
        private XRTableCell xrTableCell49;
        private XRTableRow bloodType;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCell51;
        private XRTableRow emergencyName1;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCell53;
        private XRTableRow emergencyPhone1;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCell55;
        private XRTableRow emergencyName2;
        private XRTableCell xrTableCell56;
        private XRTableCell xrTableCell57;
        private XRTableRow emergencyPhone2;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCell59;
        private XRLine xrLine1;
        private XRPictureBox xrPictureBoxPhoto;
        private XRTable xrTable1;
        private XRTableRow name;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCellName;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell6;
        private XRTableRow number;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCellNumber;
        private XRTableRow department;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCellDepartment;
        private XRTableRow joinDate;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCellJoinDate;
        private XRTableRow enable;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell1Active;
        private XRTableRow companyEmail;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCellCompanyEmail;
        private XRTableRow companyPhone;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCellCompanyPhone;
        private XRTableRow companyMobilePhone;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCellCompanyMobilePhone;
        private ReportHeaderBand ReportHeader1;
        private BottomMarginBand BottomMargin;
        private XRLabel xrLabel2;
        private XRLabel xrLabel4;
        private PageFooterBand PageFooter;
        public XRLabel xrLabelReportTitle;
        public XRLabel xrLabel_report;
        private XRPictureBox xrPictureBox1;
        private XRPictureBox xrPictureBox3;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel_DateHour;
        private XRLine xrLine3;
        private XRLine xrLine2;
        private XRLabel xrLabel1;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabelUsername;

        /// <summary>
        /// InitializeComponent must run before LoadInitialData, because the tables it adds to
        /// allTables are created there. allTables must be allocated first, or the Add calls throw.
        /// </summary>
        public XtraReportAccessEmployeesDetail(logic.Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            allTables = new System.Collections.ArrayList();
            LoadInitialData();
            setLanguage();
        }

        /// <summary>
        /// The order decides search order in deleteRow: if two tables held rows with the same Name,
        /// only the one in the earlier table would be removed.
        /// </summary>
        private void LoadInitialData()
        {
            allTables.Add(xrTable1);
            allTables.Add(xrTable2);
            allTables.Add(xrTable3);
            allTables.Add(xrTable4);
        }
        
        /// <summary>
        /// checkedListBoxControlDetails and listofParametro are read by the same index i, so
        /// listofParametro needs at least as many entries as the dictionary, in the dictionary's
        /// enumeration order. Rows are removed from the shared tables for good, so a second call on
        /// the same instance can only remove more rows.
        /// </summary>
        public void addData(List<EmployeeAggregateDto> employeesData, Dictionary<string, Boolean> checkedListBoxControlDetails, System.Collections.ArrayList listofParametro, bool brandConfig)
        {
            Image photo;
            try
            {
                // Replaces the logo only when brandConfig is set or the configured logo is neither
                // of the two listed file names. Otherwise the designer image in xrPictureBox1
                // stays.
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    // Tries the profile-picture lookup first; when that yields no image, the ??
                    // falls back to the plain picture lookup by file name. An exception is logged
                    // and leaves xrPictureBox1 as it was.
                    var companyLogo = logic.Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBox1.Image = companyLogo ?? logic.Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception ex)
            {
                utils.Shared.Log.Error("addData: " + ex.Message, ex);
            }
            // photo stays null if loading the default image throws, so every row then binds a null
            // image.
            photo = null;
            try
            {
                photo = logic.Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture("defaultMen.gif"));
            }
            catch (System.Exception)
            {
                //Img is already null, since default men image wasn't found
            }
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            // Each dictionary entry's position picks its key from listofParametro; the dictionary
            // key itself is never read. Only entries with a false value trigger a removal.
            for (int i = 0; i < checkedListBoxControlDetails.Count; i++)
            {
                var cntr = checkedListBoxControlDetails.ElementAt(i);
                Boolean value = cntr.Value;
                if (value == false)
                {
                    string value_selected = listofParametro[i].ToString();
                    switch (value_selected)
                    {
                        // "notes" hides the two notes labels, which are not table rows, and still
                        // passes through deleteRow.
                        case "notes":
                            xrLabel2.Visible = false;
                            xrLabel4.Visible = false;
                            deleteRow(value_selected);
                            break;
                        // The photo is a picture box rather than a row, so it is only hidden and
                        // deleteRow is not called.
                        case "photo":
                            xrPictureBoxPhoto.Visible = false;
                            break;
                        default:
                            deleteRow(value_selected);
                            break;
                    }
                }
            }
            // A table left with exactly one row keeps only its heading row. It is shrunk to zero
            // and hidden so no empty section prints. Example: xrTable3 starts with 4 rows;
            // unchecking password, idrfidcard and idprofile leaves 1, so the table disappears.
            for (int i = 0; i < allTables.Count; i++)
            {
                XRTable table = (XRTable)allTables[i];
                if (table.Rows.Count == 1)
                {
                    table.Width = 0;
                    table.Height = 0;
                    table.Visible = false;
                }
            }
            // One DTO per employee. Several values appear twice: the plain field keeps the raw
            // value or full ToString, and the "1" field holds the display form that the cells bind
            // to, such as [dateBirth1], [joinDate1] and [enable1].
            xtraReportAccessEmployeesDetailDto = new List<XtraReportAccessEmployeesDetailDto>();
            foreach (var row in employeesData)
            {
                // City, Country, Nationality, PassportCountry and IdentityTicketCity are all
                // filled from CityName. Photo1 gets the same default image object for every
                // employee.
                xtraReportAccessEmployeesDetailDto.Add(new XtraReportAccessEmployeesDetailDto
                    {
                        Notes = row.Employee.NotesDecrypt,
                        BloodType = row.Employee.BloodTypeDecrypt,
                        EmergencyName2 = row.Employee.EmergencyName2Decrypt,
                        EmergencyPhone2 = row.Employee.EmergencyPhone2Decrypt,
                        EmergencyPhone1 = row.Employee.EmergencyPhone1Decrypt,
                        EmergencyName1 = row.Employee.EmergencyName1Decrypt,
                        CompanyEmail = row.Employee.CompanyEmailDecrypt,
                        CompanyMobilePhone = row.Employee.CompanyMobilePhoneDecrypt,
                        CompanyPhone = row.Employee.CompanyPhoneDecrypt,
                        PersonalEmail = row.Employee.PersonalEmailDecrypt,
                        PersonalMobilePhone = row.Employee.PersonalMobilePhoneDecrypt,
                        PersonalHousePhone = row.Employee.PersonalHousePhoneDecrypt,
                        PostalCode = row.Employee.PostalCodeDecrypt,
                        Address = row.Employee.AddressDecrypt,
                        JoinDate = row.Employee.JoinDateDecrypt.ToString(),
                        JoinDate1 = row.Employee.JoinDateDecrypt.ToShortDateString(),
                        PassportNumber = row.Employee.PassportNumberDecrypt,
                        PassportNumber1 = row.Employee.PassportNumberDecrypt,
                        IdentityTicketDate = row.Employee.IdentityTicketDateDecrypt.ToString(),
                        IdentityTicketDate1 = row.Employee.IdentityTicketDateDecrypt.ToShortDateString(),
                        IdentityTicket = row.Employee.IdentityTicketDecrypt,
                        IdentityTicket1 = row.Employee.IdentityTicketDecrypt,
                        FiscalNumber = row.Employee.FiscalNumberDecrypt,
                        FiscalNumber1 = row.Employee.FiscalNumberDecrypt,
                        DateBirth = row.Employee.DateBirthDecrypt.ToString(),
                        DateBirth1 = row.Employee.DateBirthDecrypt.ToShortDateString(),
                        Gender = row.Employee.Gender,
                        Gender1 = row.Employee.Gender == 0 ? Resx.Male : Resx.Female,
                        Age = CalculateYearsToDate(row.Employee.DateBirthDecrypt).ToString(),
                        CompanyWorkYears = CalculateYearsToDate(row.Employee.JoinDateDecrypt).ToString(),
                        Photo = row.Employee.Photo,
                        Photo1 = photo,
                        Enable = row.Employee.Enable == true ? 1 : 0,
                        Enable1 = row.Employee.Enable == true ? Resx.Year : Resx.No,
                        Password1 = string.IsNullOrEmpty(row.Employee.Password) ? Resx.Unavailable : Resx.Available,
                        RfidCard1 = Resx.Unavailable,
                        IdEmployees = row.Employee.IdEmployees,
                        FingerPrint1 = Resx.Unavailable,
                        PassportCountry = row.CityName,
                        City = row.CityName,
                        Country = row.CityName,
                        Department = row.DepartmentName,
                        IdentityTicketCity = row.CityName,
                        Name = row.Name,
                        Number = row.Number.ToString(),
                        Nationality = row.CityName
                    });
            }
            // Labels are set again here, after the rows have been trimmed, with the same Resx
            // values as in the constructor.
            setLanguage();
            // Setting DataSource makes the Detail band repeat once per DTO, and the bracketed cell
            // texts bind to its properties.
            DataSource = xtraReportAccessEmployeesDetailDto;
            // The picture box is bound to the same list by field name "photo1", so each detail
            // band shows that row's Photo1 image.
            xrPictureBoxPhoto.DataBindings.Add("Image", xtraReportAccessEmployeesDetailDto, "photo1");
        }

        /// <summary>
        /// Scans the tables in allTables order and removes the first row whose Name equals name. An
        /// unknown name removes nothing. The "notes" labels are hidden here too, so the switch in
        /// addData and this method agree.
        /// </summary>
        private void deleteRow(string name)
        {
            if(name == "notes")
            {
                xrLabel2.Visible = false;
                xrLabel4.Visible = false;
            }
            for (int i = 0; i < allTables.Count; i++)
            {
                XRTable table = (XRTable)allTables[i];
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    if(table.Rows[j].Name == name)
                    {
                        // The method returns right after RemoveAt. Only one row per call is
                        // removed, and the scan never continues over indexes shifted by the
                        // removal.
                        table.Rows.RemoveAt(j);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Counts full years between date and today: the raw year difference, minus one if this
        /// year's anniversary has not yet come. Example: a date of 15 June, checked on 10 June with
        /// a year difference of 30, gives 29.
        /// </summary>
        private int CalculateYearsToDate(DateTime date)
        {
            int age = DateTime.Now.Year - date.Year;
            // Same month with an earlier day, or an earlier month, means the anniversary is still
            // ahead. A date later than today gives zero or a negative number.
            if (DateTime.Now.Month < date.Month || (DateTime.Now.Month == date.Month && DateTime.Now.Day < date.Day))
            {
                age--;
            }
            return age;
        }

        /// <summary>
        /// Sets every static caption and the footer texts from Resx, overwriting the literal texts
        /// assigned in InitializeComponent. Data-bound value cells are not touched.
        /// </summary>
        private void setLanguage()
        {
            xrLabel2.Text = Resx.Notes;
            xrTableCell11.Text = Resx.EmployeeInfo;
            xrTableCell19.Text = Resx.Gender + ":";
            xrTableCell22.Text = Resx.Birthdate + ":";
            xrTableCell24.Text = Resx.Nationality + ":";
            xrTableCell26.Text = Resx.Address + ":";
            xrTableCell28.Text = Resx.PostalCode + ":";
            xrTableCell30.Text = Resx.City + ":";
            xrTableCell32.Text = Resx.Country + ":";
            xrTableCell34.Text = Resx.PersonalPhone + ":";
            xrTableCell36.Text = Resx.PersonalMobilePhone + ":";
            xrTableCell15.Text = Resx.PersonalEmail + ":";
            xrTableCell38.Text = Resx.TaxNumber + ":";
            xrTableCell40.Text = Resx.IdentityTicket + ":";
            xrTableCell44.Text = Resx.DateOfIssue + ":";
            xrTableCell42.Text = Resx.PlaceOfEmission + ":";
            xrTableCell2.Text = Resx.Passport + ":";
            xrTableCell46.Text = Resx.PassportCountry + ":";

            xrTableCell60.Text = Resx.AccessMethods;
            xrTableCell62.Text = Resx.Password + ":";
            xrTableCell64.Text = Resx.RfidCard + ":";
            xrTableCell66.Text = Resx.Fingerprint + ":";

            xrTableCell48.Text = Resx.Emergencies;
            xrTableCell50.Text = Resx.BloodType + ":";
            xrTableCell52.Text = Resx.Name + " 1:";
            xrTableCell54.Text = Resx.Contact + " 1:";
            xrTableCell56.Text = Resx.Name + " 2:";
            xrTableCell58.Text = Resx.Contact + " 2:";
            xrTableCell1.Text = Resx.Employee + ":";
            xrTableCell4.Text = Resx.EmployeeNo + ":";
            xrTableCell7.Text = Resx.Department + ":";
            xrTableCell5.Text = Resx.EntryDate + ":";
            xrTableCell12.Text = Resx.ActiveM + ":";
            xrTableCell16.Text = Resx.CompanyEmail + ":";
            xrTableCell18.Text = Resx.CompanyPhone + ":";
            xrTableCell20.Text = Resx.CompanyMobilePhone + ":";
            xrLabelReportTitle.Text = Resx.IndividualDetails;
            xrLabel1.Text = Resx.User + ":";
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour + ":";
            // The Resx text keeps the same placeholders, {0} for the current page and {1} for the
            // page count.
            xrPageInfo.TextFormatString = Resx.Page0Of1;//{0 } de {1}
        }

        /// <summary>
        /// components is never assigned in this class, so the guard usually skips straight to the
        /// base Dispose, which releases the report controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions every band and control. The Detail band holds xrTable1 (identity
        /// and company contacts), xrTable2 (personal data), xrTable3 (access methods), xrTable4
        /// (emergencies), the notes labels and the photo box. The report header has the title and
        /// logos, and the page footer has the date, user and page number. Each table's first row is
        /// its heading, which the hiding loop in addData relies on. Each value cell's bracketed
        /// text names a field of the DTO list bound in addData.
        /// </summary>
        private void InitializeComponent()
        {
            Detail = new DetailBand();
            xrLabel4 = new XRLabel();
            xrLabel2 = new XRLabel();
            xrTable2 = new XRTable();
            xrTableRow14 = new XRTableRow();
            xrTableCell11 = new XRTableCell();
            xrTableCell13 = new XRTableCell();
            gender = new XRTableRow();
            xrTableCell19 = new XRTableCell();
            xrTableCell21 = new XRTableCell();
            dateBirth = new XRTableRow();
            xrTableCell22 = new XRTableCell();
            xrTableCell23 = new XRTableCell();
            nationality = new XRTableRow();
            xrTableCell24 = new XRTableCell();
            xrTableCell25 = new XRTableCell();
            address = new XRTableRow();
            xrTableCell26 = new XRTableCell();
            xrTableCell27 = new XRTableCell();
            postalCode = new XRTableRow();
            xrTableCell28 = new XRTableCell();
            xrTableCell29 = new XRTableCell();
            city = new XRTableRow();
            xrTableCell30 = new XRTableCell();
            xrTableCell31 = new XRTableCell();
            country = new XRTableRow();
            xrTableCell32 = new XRTableCell();
            xrTableCell33 = new XRTableCell();
            personalHousePhone = new XRTableRow();
            xrTableCell34 = new XRTableCell();
            xrTableCell35 = new XRTableCell();
            personalMobilePhone = new XRTableRow();
            xrTableCell36 = new XRTableCell();
            xrTableCell37 = new XRTableCell();
            personalEmail = new XRTableRow();
            xrTableCell15 = new XRTableCell();
            xrTableCell17 = new XRTableCell();
            fiscalNumber = new XRTableRow();
            xrTableCell38 = new XRTableCell();
            xrTableCell39 = new XRTableCell();
            identityTicket = new XRTableRow();
            xrTableCell40 = new XRTableCell();
            xrTableCell41 = new XRTableCell();
            identityTicketDate = new XRTableRow();
            xrTableCell44 = new XRTableCell();
            xrTableCell45 = new XRTableCell();
            identityTicketCity = new XRTableRow();
            xrTableCell42 = new XRTableCell();
            xrTableCell43 = new XRTableCell();
            passportNumber = new XRTableRow();
            xrTableCell2 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            passportCountry = new XRTableRow();
            xrTableCell46 = new XRTableCell();
            xrTableCell47 = new XRTableCell();
            xrLine1 = new XRLine();
            xrTable3 = new XRTable();
            xrTableRow36 = new XRTableRow();
            xrTableCell60 = new XRTableCell();
            xrTableCell61 = new XRTableCell();
            password = new XRTableRow();
            xrTableCell62 = new XRTableCell();
            xrTableCell63 = new XRTableCell();
            idrfidcard = new XRTableRow();
            xrTableCell64 = new XRTableCell();
            xrTableCell65 = new XRTableCell();
            idprofile = new XRTableRow();
            xrTableCell66 = new XRTableCell();
            xrTableCell67 = new XRTableCell();
            xrTable4 = new XRTable();
            xrTableRow30 = new XRTableRow();
            xrTableCell48 = new XRTableCell();
            xrTableCell49 = new XRTableCell();
            bloodType = new XRTableRow();
            xrTableCell50 = new XRTableCell();
            xrTableCell51 = new XRTableCell();
            emergencyName1 = new XRTableRow();
            xrTableCell52 = new XRTableCell();
            xrTableCell53 = new XRTableCell();
            emergencyPhone1 = new XRTableRow();
            xrTableCell54 = new XRTableCell();
            xrTableCell55 = new XRTableCell();
            emergencyName2 = new XRTableRow();
            xrTableCell56 = new XRTableCell();
            xrTableCell57 = new XRTableCell();
            emergencyPhone2 = new XRTableRow();
            xrTableCell58 = new XRTableCell();
            xrTableCell59 = new XRTableCell();
            xrPictureBoxPhoto = new XRPictureBox();
            xrTable1 = new XRTable();
            name = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCellName = new XRTableCell();
            xrTableRow3 = new XRTableRow();
            xrTableCell3 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            number = new XRTableRow();
            xrTableCell4 = new XRTableCell();
            xrTableCellNumber = new XRTableCell();
            department = new XRTableRow();
            xrTableCell7 = new XRTableCell();
            xrTableCellDepartment = new XRTableCell();
            joinDate = new XRTableRow();
            xrTableCell5 = new XRTableCell();
            xrTableCellJoinDate = new XRTableCell();
            enable = new XRTableRow();
            xrTableCell12 = new XRTableCell();
            xrTableCell1Active = new XRTableCell();
            companyEmail = new XRTableRow();
            xrTableCell16 = new XRTableCell();
            xrTableCellCompanyEmail = new XRTableCell();
            companyPhone = new XRTableRow();
            xrTableCell18 = new XRTableCell();
            xrTableCellCompanyPhone = new XRTableCell();
            companyMobilePhone = new XRTableRow();
            xrTableCell20 = new XRTableCell();
            xrTableCellCompanyMobilePhone = new XRTableCell();
            TopMargin = new TopMarginBand();
            ReportHeader1 = new ReportHeaderBand();
            xrLabelReportTitle = new XRLabel();
            xrLabel_report = new XRLabel();
            xrPictureBox1 = new XRPictureBox();
            xrPictureBox3 = new XRPictureBox();
            BottomMargin = new BottomMarginBand();
            PageFooter = new PageFooterBand();
            xrPageInfo1 = new XRPageInfo();
            xrLabel_DateHour = new XRLabel();
            xrLine3 = new XRLine();
            xrLine2 = new XRLine();
            xrLabel1 = new XRLabel();
            xrPageInfo = new XRPageInfo();
            xrLabelUsername = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] {
            xrLabel4,
            xrLabel2,
            xrTable2,
            xrLine1,
            xrTable3,
            xrTable4,
            xrPictureBoxPhoto,
            xrTable1});
            Detail.HeightF = 556.9167F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel4
            // 
            xrLabel4.Font = new DXFont("Arial", 9F);
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(459.375F, 467.0147F);
            xrLabel4.Multiline = true;
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.SizeF = new System.Drawing.SizeF(535.6249F, 84.73523F);
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.Text = "[notes]";
            // 
            // xrLabel2
            // 
            xrLabel2.BackColor = System.Drawing.Color.WhiteSmoke;
            xrLabel2.BorderColor = System.Drawing.Color.White;
            xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrLabel2.Font = new DXFont("Arial", 9.75F);
            xrLabel2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(459.375F, 442.8897F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(201.7289F, 24.125F);
            xrLabel2.StylePriority.UseBackColor = false;
            xrLabel2.StylePriority.UseBorderColor = false;
            xrLabel2.StylePriority.UseBorders = false;
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseForeColor = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "Notas";
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTable2
            // 
            xrTable2.KeepTogether = true;
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 191.625F);
            xrTable2.Name = "xrTable2";
            xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTable2.Rows.AddRange(new XRTableRow[] {
            xrTableRow14,
            gender,
            dateBirth,
            nationality,
            address,
            postalCode,
            city,
            country,
            personalHousePhone,
            personalMobilePhone,
            personalEmail,
            fiscalNumber,
            identityTicket,
            identityTicketDate,
            identityTicketCity,
            passportNumber,
            passportCountry});
            xrTable2.SizeF = new System.Drawing.SizeF(445.3333F, 360.125F);
            xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTableRow14
            // 
            xrTableRow14.Cells.AddRange(new XRTableCell[] {
            xrTableCell11,
            xrTableCell13});
            xrTableRow14.Name = "xrTableRow14";
            xrTableRow14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow14.Weight = 0.058823529411764705D;
            // 
            // xrTableCell11
            // 
            xrTableCell11.Font = new DXFont("Arial", 12F, DXFontStyle.Bold);
            xrTableCell11.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.StylePriority.UseForeColor = false;
            xrTableCell11.Text = "Dados Pessoais";
            xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell11.Weight = 0.6213333333333333D;
            // 
            // xrTableCell13
            // 
            xrTableCell13.Font = new DXFont("Tahoma", 12F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrTableCell13.KeepTogether = true;
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell13.Weight = 1.2106665062414208D;
            // 
            // gender
            // 
            gender.Cells.AddRange(new XRTableCell[] {
            xrTableCell19,
            xrTableCell21});
            gender.Name = "gender";
            gender.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            gender.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            gender.Weight = 0.058823529411764705D;
            // 
            // xrTableCell19
            // 
            xrTableCell19.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell19.BorderColor = System.Drawing.Color.White;
            xrTableCell19.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell19.Font = new DXFont("Arial", 9.75F);
            xrTableCell19.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell19.Name = "xrTableCell19";
            xrTableCell19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell19.StylePriority.UseBackColor = false;
            xrTableCell19.StylePriority.UseBorderColor = false;
            xrTableCell19.StylePriority.UseFont = false;
            xrTableCell19.StylePriority.UseForeColor = false;
            xrTableCell19.Text = "Sexo:";
            xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell19.Weight = 0.621333485914805D;
            // 
            // xrTableCell21
            // 
            xrTableCell21.Font = new DXFont("Arial", 9F);
            xrTableCell21.Name = "xrTableCell21";
            xrTableCell21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell21.StylePriority.UseFont = false;
            xrTableCell21.Text = "[gender1]";
            xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell21.Weight = 1.210666353659949D;
            // 
            // dateBirth
            // 
            dateBirth.Cells.AddRange(new XRTableCell[] {
            xrTableCell22,
            xrTableCell23});
            dateBirth.Name = "dateBirth";
            dateBirth.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            dateBirth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            dateBirth.Weight = 0.058823529411764705D;
            // 
            // xrTableCell22
            // 
            xrTableCell22.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell22.BorderColor = System.Drawing.Color.White;
            xrTableCell22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell22.Font = new DXFont("Arial", 9.75F);
            xrTableCell22.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell22.Name = "xrTableCell22";
            xrTableCell22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell22.StylePriority.UseBackColor = false;
            xrTableCell22.StylePriority.UseBorderColor = false;
            xrTableCell22.StylePriority.UseFont = false;
            xrTableCell22.StylePriority.UseForeColor = false;
            xrTableCell22.Text = "Data de Nascimento:";
            xrTableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell22.Weight = 0.6213333603724466D;
            // 
            // xrTableCell23
            // 
            xrTableCell23.Font = new DXFont("Arial", 9F);
            xrTableCell23.Name = "xrTableCell23";
            xrTableCell23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell23.StylePriority.UseFont = false;
            xrTableCell23.Text = "[dateBirth1]    - [age] Anos";
            xrTableCell23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell23.Weight = 1.2106664792023074D;
            // 
            // nationality
            // 
            nationality.Cells.AddRange(new XRTableCell[] {
            xrTableCell24,
            xrTableCell25});
            nationality.Name = "nationality";
            nationality.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            nationality.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            nationality.Weight = 0.058823529411764705D;
            // 
            // xrTableCell24
            // 
            xrTableCell24.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell24.BorderColor = System.Drawing.Color.White;
            xrTableCell24.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell24.Font = new DXFont("Arial", 9.75F);
            xrTableCell24.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell24.Name = "xrTableCell24";
            xrTableCell24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell24.StylePriority.UseBackColor = false;
            xrTableCell24.StylePriority.UseBorderColor = false;
            xrTableCell24.StylePriority.UseFont = false;
            xrTableCell24.StylePriority.UseForeColor = false;
            xrTableCell24.Text = "Nacionalidade:";
            xrTableCell24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell24.Weight = 0.6213335486859842D;
            // 
            // xrTableCell25
            // 
            xrTableCell25.Font = new DXFont("Arial", 9F);
            xrTableCell25.Name = "xrTableCell25";
            xrTableCell25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell25.StylePriority.UseFont = false;
            xrTableCell25.Text = "[nationality]";
            xrTableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell25.Weight = 1.2106662908887698D;
            // 
            // address
            // 
            address.Cells.AddRange(new XRTableCell[] {
            xrTableCell26,
            xrTableCell27});
            address.Name = "address";
            address.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            address.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            address.Weight = 0.058823529411764705D;
            // 
            // xrTableCell26
            // 
            xrTableCell26.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell26.BorderColor = System.Drawing.Color.White;
            xrTableCell26.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell26.Font = new DXFont("Arial", 9.75F);
            xrTableCell26.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell26.StylePriority.UseBackColor = false;
            xrTableCell26.StylePriority.UseBorderColor = false;
            xrTableCell26.StylePriority.UseFont = false;
            xrTableCell26.StylePriority.UseForeColor = false;
            xrTableCell26.Text = "Morada:";
            xrTableCell26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell26.Weight = 0.6213333603724467D;
            // 
            // xrTableCell27
            // 
            xrTableCell27.Font = new DXFont("Arial", 9F);
            xrTableCell27.Name = "xrTableCell27";
            xrTableCell27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell27.StylePriority.UseFont = false;
            xrTableCell27.Text = "[address]";
            xrTableCell27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell27.Weight = 1.2106664792023074D;
            // 
            // postalCode
            // 
            postalCode.Cells.AddRange(new XRTableCell[] {
            xrTableCell28,
            xrTableCell29});
            postalCode.Name = "postalCode";
            postalCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            postalCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            postalCode.Weight = 0.058823529411764705D;
            // 
            // xrTableCell28
            // 
            xrTableCell28.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell28.BorderColor = System.Drawing.Color.White;
            xrTableCell28.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell28.Font = new DXFont("Arial", 9.75F);
            xrTableCell28.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell28.Name = "xrTableCell28";
            xrTableCell28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell28.StylePriority.UseBackColor = false;
            xrTableCell28.StylePriority.UseBorderColor = false;
            xrTableCell28.StylePriority.UseFont = false;
            xrTableCell28.StylePriority.UseForeColor = false;
            xrTableCell28.Text = "Código-Postal:";
            xrTableCell28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell28.Weight = 0.6213336114571635D;
            // 
            // xrTableCell29
            // 
            xrTableCell29.Font = new DXFont("Arial", 9F);
            xrTableCell29.Name = "xrTableCell29";
            xrTableCell29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell29.StylePriority.UseFont = false;
            xrTableCell29.Text = "[postalCode]";
            xrTableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell29.Weight = 1.2106662281175906D;
            // 
            // city
            // 
            city.Cells.AddRange(new XRTableCell[] {
            xrTableCell30,
            xrTableCell31});
            city.Name = "city";
            city.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            city.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            city.Weight = 0.058823529411764705D;
            // 
            // xrTableCell30
            // 
            xrTableCell30.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell30.BorderColor = System.Drawing.Color.White;
            xrTableCell30.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell30.Font = new DXFont("Arial", 9.75F);
            xrTableCell30.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell30.Name = "xrTableCell30";
            xrTableCell30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell30.StylePriority.UseBackColor = false;
            xrTableCell30.StylePriority.UseBorderColor = false;
            xrTableCell30.StylePriority.UseFont = false;
            xrTableCell30.StylePriority.UseForeColor = false;
            xrTableCell30.Text = "Cidade:";
            xrTableCell30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell30.Weight = 0.6213333603724467D;
            // 
            // xrTableCell31
            // 
            xrTableCell31.Font = new DXFont("Arial", 9F);
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell31.StylePriority.UseFont = false;
            xrTableCell31.Text = "[city]";
            xrTableCell31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell31.Weight = 1.2106664792023074D;
            // 
            // country
            // 
            country.Cells.AddRange(new XRTableCell[] {
            xrTableCell32,
            xrTableCell33});
            country.Name = "country";
            country.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            country.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            country.Weight = 0.058823529411764705D;
            // 
            // xrTableCell32
            // 
            xrTableCell32.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell32.BorderColor = System.Drawing.Color.White;
            xrTableCell32.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell32.Font = new DXFont("Arial", 9.75F);
            xrTableCell32.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell32.StylePriority.UseBackColor = false;
            xrTableCell32.StylePriority.UseBorderColor = false;
            xrTableCell32.StylePriority.UseFont = false;
            xrTableCell32.StylePriority.UseForeColor = false;
            xrTableCell32.Text = "País:";
            xrTableCell32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell32.Weight = 0.6213333603724467D;
            // 
            // xrTableCell33
            // 
            xrTableCell33.Font = new DXFont("Arial", 9F);
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell33.StylePriority.UseFont = false;
            xrTableCell33.Text = "[country]";
            xrTableCell33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell33.Weight = 1.2106664792023074D;
            // 
            // personalHousePhone
            // 
            personalHousePhone.Cells.AddRange(new XRTableCell[] {
            xrTableCell34,
            xrTableCell35});
            personalHousePhone.Name = "personalHousePhone";
            personalHousePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            personalHousePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            personalHousePhone.Weight = 0.058823529411764705D;
            // 
            // xrTableCell34
            // 
            xrTableCell34.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell34.BorderColor = System.Drawing.Color.White;
            xrTableCell34.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell34.Font = new DXFont("Arial", 9.75F);
            xrTableCell34.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell34.StylePriority.UseBackColor = false;
            xrTableCell34.StylePriority.UseBorderColor = false;
            xrTableCell34.StylePriority.UseFont = false;
            xrTableCell34.StylePriority.UseForeColor = false;
            xrTableCell34.Text = "Telefone Pessoal:";
            xrTableCell34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell34.Weight = 0.6213333603724467D;
            // 
            // xrTableCell35
            // 
            xrTableCell35.Font = new DXFont("Arial", 9F);
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell35.StylePriority.UseFont = false;
            xrTableCell35.Text = "[personalHousePhone]";
            xrTableCell35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell35.Weight = 1.2106664792023074D;
            // 
            // personalMobilePhone
            // 
            personalMobilePhone.Cells.AddRange(new XRTableCell[] {
            xrTableCell36,
            xrTableCell37});
            personalMobilePhone.Name = "personalMobilePhone";
            personalMobilePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            personalMobilePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            personalMobilePhone.Weight = 0.058823529411764705D;
            // 
            // xrTableCell36
            // 
            xrTableCell36.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell36.BorderColor = System.Drawing.Color.White;
            xrTableCell36.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell36.Font = new DXFont("Arial", 9.75F);
            xrTableCell36.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell36.Name = "xrTableCell36";
            xrTableCell36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell36.StylePriority.UseBackColor = false;
            xrTableCell36.StylePriority.UseBorderColor = false;
            xrTableCell36.StylePriority.UseFont = false;
            xrTableCell36.StylePriority.UseForeColor = false;
            xrTableCell36.Text = "Telemóvel Pessoal:";
            xrTableCell36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell36.Weight = 0.6213333603724467D;
            // 
            // xrTableCell37
            // 
            xrTableCell37.Font = new DXFont("Arial", 9F);
            xrTableCell37.Name = "xrTableCell37";
            xrTableCell37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell37.StylePriority.UseFont = false;
            xrTableCell37.Text = "[personalMobilePhone]";
            xrTableCell37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell37.Weight = 1.2106664792023074D;
            // 
            // personalEmail
            // 
            personalEmail.Cells.AddRange(new XRTableCell[] {
            xrTableCell15,
            xrTableCell17});
            personalEmail.Name = "personalEmail";
            personalEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            personalEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            personalEmail.Weight = 0.058823529411764705D;
            // 
            // xrTableCell15
            // 
            xrTableCell15.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell15.BorderColor = System.Drawing.Color.White;
            xrTableCell15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell15.Font = new DXFont("Arial", 9.75F);
            xrTableCell15.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell15.Name = "xrTableCell15";
            xrTableCell15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell15.StylePriority.UseBackColor = false;
            xrTableCell15.StylePriority.UseBorderColor = false;
            xrTableCell15.StylePriority.UseFont = false;
            xrTableCell15.StylePriority.UseForeColor = false;
            xrTableCell15.Text = "Email Pessoal:";
            xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell15.Weight = 0.6213333603724467D;
            // 
            // xrTableCell17
            // 
            xrTableCell17.Font = new DXFont("Arial", 9F);
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell17.StylePriority.UseFont = false;
            xrTableCell17.Text = "[personalEmail]";
            xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell17.Weight = 1.2106664792023074D;
            // 
            // fiscalNumber
            // 
            fiscalNumber.Cells.AddRange(new XRTableCell[] {
            xrTableCell38,
            xrTableCell39});
            fiscalNumber.Name = "fiscalNumber";
            fiscalNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            fiscalNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            fiscalNumber.Weight = 0.058823529411764705D;
            // 
            // xrTableCell38
            // 
            xrTableCell38.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell38.BorderColor = System.Drawing.Color.White;
            xrTableCell38.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell38.Font = new DXFont("Arial", 9.75F);
            xrTableCell38.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell38.StylePriority.UseBackColor = false;
            xrTableCell38.StylePriority.UseBorderColor = false;
            xrTableCell38.StylePriority.UseFont = false;
            xrTableCell38.StylePriority.UseForeColor = false;
            xrTableCell38.Text = "Número Fiscal:";
            xrTableCell38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell38.Weight = 0.6213333603724467D;
            // 
            // xrTableCell39
            // 
            xrTableCell39.Font = new DXFont("Arial", 9F);
            xrTableCell39.Name = "xrTableCell39";
            xrTableCell39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell39.StylePriority.UseFont = false;
            xrTableCell39.Text = "[fiscalNumber1]";
            xrTableCell39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell39.Weight = 1.2106664792023074D;
            // 
            // identityTicket
            // 
            identityTicket.Cells.AddRange(new XRTableCell[] {
            xrTableCell40,
            xrTableCell41});
            identityTicket.Name = "identityTicket";
            identityTicket.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            identityTicket.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            identityTicket.Weight = 0.058823529411764705D;
            // 
            // xrTableCell40
            // 
            xrTableCell40.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell40.BorderColor = System.Drawing.Color.White;
            xrTableCell40.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell40.Font = new DXFont("Arial", 9.75F);
            xrTableCell40.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell40.Name = "xrTableCell40";
            xrTableCell40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell40.StylePriority.UseBackColor = false;
            xrTableCell40.StylePriority.UseBorderColor = false;
            xrTableCell40.StylePriority.UseFont = false;
            xrTableCell40.StylePriority.UseForeColor = false;
            xrTableCell40.Text = "Bilhete de Identidada:";
            xrTableCell40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell40.Weight = 0.6213333603724467D;
            // 
            // xrTableCell41
            // 
            xrTableCell41.Font = new DXFont("Arial", 9F);
            xrTableCell41.Name = "xrTableCell41";
            xrTableCell41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell41.StylePriority.UseFont = false;
            xrTableCell41.Text = "[identityTicket1]";
            xrTableCell41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell41.Weight = 1.2106664792023074D;
            // 
            // identityTicketDate
            // 
            identityTicketDate.Cells.AddRange(new XRTableCell[] {
            xrTableCell44,
            xrTableCell45});
            identityTicketDate.Name = "identityTicketDate";
            identityTicketDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            identityTicketDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            identityTicketDate.Weight = 0.058823529411764705D;
            // 
            // xrTableCell44
            // 
            xrTableCell44.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell44.BorderColor = System.Drawing.Color.White;
            xrTableCell44.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell44.Font = new DXFont("Arial", 9.75F);
            xrTableCell44.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell44.Name = "xrTableCell44";
            xrTableCell44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell44.StylePriority.UseBackColor = false;
            xrTableCell44.StylePriority.UseBorderColor = false;
            xrTableCell44.StylePriority.UseFont = false;
            xrTableCell44.StylePriority.UseForeColor = false;
            xrTableCell44.Text = "Data de Emissão:";
            xrTableCell44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell44.Weight = 0.6213333603724467D;
            // 
            // xrTableCell45
            // 
            xrTableCell45.Font = new DXFont("Arial", 9F);
            xrTableCell45.Name = "xrTableCell45";
            xrTableCell45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell45.StylePriority.UseFont = false;
            xrTableCell45.Text = "[identityTicketDate1]";
            xrTableCell45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell45.Weight = 1.2106664792023074D;
            // 
            // identityTicketCity
            // 
            identityTicketCity.Cells.AddRange(new XRTableCell[] {
            xrTableCell42,
            xrTableCell43});
            identityTicketCity.Name = "identityTicketCity";
            identityTicketCity.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            identityTicketCity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            identityTicketCity.Weight = 0.058823529411764705D;
            // 
            // xrTableCell42
            // 
            xrTableCell42.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell42.BorderColor = System.Drawing.Color.White;
            xrTableCell42.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell42.Font = new DXFont("Arial", 9.75F);
            xrTableCell42.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell42.Name = "xrTableCell42";
            xrTableCell42.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell42.StylePriority.UseBackColor = false;
            xrTableCell42.StylePriority.UseBorderColor = false;
            xrTableCell42.StylePriority.UseFont = false;
            xrTableCell42.StylePriority.UseForeColor = false;
            xrTableCell42.Text = "Local de Emissão:";
            xrTableCell42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell42.Weight = 0.6213333603724467D;
            // 
            // xrTableCell43
            // 
            xrTableCell43.Font = new DXFont("Arial", 9F);
            xrTableCell43.Name = "xrTableCell43";
            xrTableCell43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell43.StylePriority.UseFont = false;
            xrTableCell43.Text = "[identityTicketCity]";
            xrTableCell43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell43.Weight = 1.2106664792023074D;
            // 
            // passportNumber
            // 
            passportNumber.Cells.AddRange(new XRTableCell[] {
            xrTableCell2,
            xrTableCell8});
            passportNumber.Name = "passportNumber";
            passportNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            passportNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            passportNumber.Weight = 0.058823529411764705D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell2.BorderColor = System.Drawing.Color.White;
            xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell2.Font = new DXFont("Arial", 9.75F);
            xrTableCell2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell2.StylePriority.UseBackColor = false;
            xrTableCell2.StylePriority.UseBorderColor = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UseForeColor = false;
            xrTableCell2.Text = "Passaporte:";
            xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell2.Weight = 0.6213336742283426D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.Font = new DXFont("Arial", 9F);
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.Text = "[passportNumber1]";
            xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell8.Weight = 1.2106661653464115D;
            // 
            // passportCountry
            // 
            passportCountry.Cells.AddRange(new XRTableCell[] {
            xrTableCell46,
            xrTableCell47});
            passportCountry.Name = "passportCountry";
            passportCountry.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            passportCountry.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            passportCountry.Weight = 0.058823529411764705D;
            // 
            // xrTableCell46
            // 
            xrTableCell46.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell46.BorderColor = System.Drawing.Color.White;
            xrTableCell46.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell46.Font = new DXFont("Arial", 9.75F);
            xrTableCell46.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell46.Name = "xrTableCell46";
            xrTableCell46.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell46.StylePriority.UseBackColor = false;
            xrTableCell46.StylePriority.UseBorderColor = false;
            xrTableCell46.StylePriority.UseFont = false;
            xrTableCell46.StylePriority.UseForeColor = false;
            xrTableCell46.Text = "Passaporte País:";
            xrTableCell46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell46.Weight = 0.6213333603724467D;
            // 
            // xrTableCell47
            // 
            xrTableCell47.Font = new DXFont("Arial", 9F);
            xrTableCell47.Name = "xrTableCell47";
            xrTableCell47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell47.StylePriority.UseFont = false;
            xrTableCell47.Text = "[passportCountry]";
            xrTableCell47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell47.Weight = 1.2106664792023074D;
            // 
            // xrLine1
            // 
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 179.5F);
            xrLine1.Name = "xrLine1";
            xrLine1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLine1.SizeF = new System.Drawing.SizeF(995F, 12.125F);
            // 
            // xrTable3
            // 
            xrTable3.KeepTogether = true;
            xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(459.375F, 191.625F);
            xrTable3.Name = "xrTable3";
            xrTable3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTable3.Rows.AddRange(new XRTableRow[] {
            xrTableRow36,
            password,
            idrfidcard,
            idprofile});
            xrTable3.SizeF = new System.Drawing.SizeF(535.6249F, 87.125F);
            xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTableRow36
            // 
            xrTableRow36.Cells.AddRange(new XRTableCell[] {
            xrTableCell60,
            xrTableCell61});
            xrTableRow36.Name = "xrTableRow36";
            xrTableRow36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow36.Weight = 0.25D;
            // 
            // xrTableCell60
            // 
            xrTableCell60.Font = new DXFont("Arial", 12F, DXFontStyle.Bold);
            xrTableCell60.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell60.Name = "xrTableCell60";
            xrTableCell60.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell60.StylePriority.UseFont = false;
            xrTableCell60.StylePriority.UseForeColor = false;
            xrTableCell60.Text = "Métodos de Acesso";
            xrTableCell60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell60.Weight = 0.7435064935064936D;
            // 
            // xrTableCell61
            // 
            xrTableCell61.Font = new DXFont("Tahoma", 12F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrTableCell61.KeepTogether = true;
            xrTableCell61.Name = "xrTableCell61";
            xrTableCell61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell61.Weight = 0.2564935064935065D;
            // 
            // password
            // 
            password.Cells.AddRange(new XRTableCell[] {
            xrTableCell62,
            xrTableCell63});
            password.Name = "password";
            password.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            password.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            password.Weight = 0.25D;
            // 
            // xrTableCell62
            // 
            xrTableCell62.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell62.BorderColor = System.Drawing.Color.White;
            xrTableCell62.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell62.Font = new DXFont("Arial", 9.75F);
            xrTableCell62.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell62.Name = "xrTableCell62";
            xrTableCell62.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell62.StylePriority.UseBackColor = false;
            xrTableCell62.StylePriority.UseBorderColor = false;
            xrTableCell62.StylePriority.UseFont = false;
            xrTableCell62.StylePriority.UseForeColor = false;
            xrTableCell62.Text = "Password:";
            xrTableCell62.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell62.Weight = 0.37662337662337664D;
            // 
            // xrTableCell63
            // 
            xrTableCell63.Font = new DXFont("Arial", 9F);
            xrTableCell63.Name = "xrTableCell63";
            xrTableCell63.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell63.StylePriority.UseFont = false;
            xrTableCell63.Text = "[password1]";
            xrTableCell63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell63.Weight = 0.6233766233766234D;
            // 
            // idrfidcard
            // 
            idrfidcard.Cells.AddRange(new XRTableCell[] {
            xrTableCell64,
            xrTableCell65});
            idrfidcard.Name = "idrfidcard";
            idrfidcard.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            idrfidcard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            idrfidcard.Weight = 0.25D;
            // 
            // xrTableCell64
            // 
            xrTableCell64.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell64.BorderColor = System.Drawing.Color.White;
            xrTableCell64.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell64.Font = new DXFont("Arial", 9.75F);
            xrTableCell64.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell64.Name = "xrTableCell64";
            xrTableCell64.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell64.StylePriority.UseBackColor = false;
            xrTableCell64.StylePriority.UseBorderColor = false;
            xrTableCell64.StylePriority.UseFont = false;
            xrTableCell64.StylePriority.UseForeColor = false;
            xrTableCell64.Text = "Cartão RFID:";
            xrTableCell64.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell64.Weight = 0.37662337662337664D;
            // 
            // xrTableCell65
            // 
            xrTableCell65.Font = new DXFont("Arial", 9F);
            xrTableCell65.Name = "xrTableCell65";
            xrTableCell65.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell65.StylePriority.UseFont = false;
            xrTableCell65.Text = "[rfidCard1]";
            xrTableCell65.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell65.Weight = 0.6233766233766234D;
            // 
            // idprofile
            // 
            idprofile.Cells.AddRange(new XRTableCell[] {
            xrTableCell66,
            xrTableCell67});
            idprofile.Name = "idprofile";
            idprofile.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            idprofile.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            idprofile.Weight = 0.25D;
            // 
            // xrTableCell66
            // 
            xrTableCell66.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell66.BorderColor = System.Drawing.Color.White;
            xrTableCell66.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell66.Font = new DXFont("Arial", 9.75F);
            xrTableCell66.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell66.Name = "xrTableCell66";
            xrTableCell66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell66.StylePriority.UseBackColor = false;
            xrTableCell66.StylePriority.UseBorderColor = false;
            xrTableCell66.StylePriority.UseFont = false;
            xrTableCell66.StylePriority.UseForeColor = false;
            xrTableCell66.Text = "Impressão Digital:";
            xrTableCell66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell66.Weight = 0.37662337662337664D;
            // 
            // xrTableCell67
            // 
            xrTableCell67.Font = new DXFont("Arial", 9F);
            xrTableCell67.Name = "xrTableCell67";
            xrTableCell67.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell67.StylePriority.UseFont = false;
            xrTableCell67.Text = "[fingerPrint1]";
            xrTableCell67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell67.Weight = 0.6233766233766234D;
            // 
            // xrTable4
            // 
            xrTable4.KeepTogether = true;
            xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(459.375F, 295.522F);
            xrTable4.Name = "xrTable4";
            xrTable4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTable4.Rows.AddRange(new XRTableRow[] {
            xrTableRow30,
            bloodType,
            emergencyName1,
            emergencyPhone1,
            emergencyName2,
            emergencyPhone2});
            xrTable4.SizeF = new System.Drawing.SizeF(535.6249F, 129.125F);
            xrTable4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTableRow30
            // 
            xrTableRow30.Cells.AddRange(new XRTableCell[] {
            xrTableCell48,
            xrTableCell49});
            xrTableRow30.Name = "xrTableRow30";
            xrTableRow30.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow30.Weight = 0.16666666666666666D;
            // 
            // xrTableCell48
            // 
            xrTableCell48.Font = new DXFont("Arial", 12F, DXFontStyle.Bold);
            xrTableCell48.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell48.Name = "xrTableCell48";
            xrTableCell48.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell48.StylePriority.UseFont = false;
            xrTableCell48.StylePriority.UseForeColor = false;
            xrTableCell48.Text = "Emergências";
            xrTableCell48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell48.Weight = 0.32536919267555825D;
            // 
            // xrTableCell49
            // 
            xrTableCell49.Font = new DXFont("Tahoma", 12F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrTableCell49.KeepTogether = true;
            xrTableCell49.Name = "xrTableCell49";
            xrTableCell49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell49.Weight = 0.5385420976470224D;
            // 
            // bloodType
            // 
            bloodType.Cells.AddRange(new XRTableCell[] {
            xrTableCell50,
            xrTableCell51});
            bloodType.Name = "bloodType";
            bloodType.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            bloodType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            bloodType.Weight = 0.16666666666666666D;
            // 
            // xrTableCell50
            // 
            xrTableCell50.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell50.BorderColor = System.Drawing.Color.White;
            xrTableCell50.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell50.Font = new DXFont("Arial", 9.75F);
            xrTableCell50.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell50.Name = "xrTableCell50";
            xrTableCell50.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell50.StylePriority.UseBackColor = false;
            xrTableCell50.StylePriority.UseBorderColor = false;
            xrTableCell50.StylePriority.UseFont = false;
            xrTableCell50.StylePriority.UseForeColor = false;
            xrTableCell50.Text = "Tipo de Sangue:";
            xrTableCell50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell50.Weight = 0.32536929111936985D;
            // 
            // xrTableCell51
            // 
            xrTableCell51.Font = new DXFont("Arial", 9F);
            xrTableCell51.Name = "xrTableCell51";
            xrTableCell51.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell51.StylePriority.UseFont = false;
            xrTableCell51.Text = "[bloodType]";
            xrTableCell51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell51.Weight = 0.5385419992032108D;
            // 
            // emergencyName1
            // 
            emergencyName1.Cells.AddRange(new XRTableCell[] {
            xrTableCell52,
            xrTableCell53});
            emergencyName1.Name = "emergencyName1";
            emergencyName1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            emergencyName1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            emergencyName1.Weight = 0.16666666666666666D;
            // 
            // xrTableCell52
            // 
            xrTableCell52.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell52.BorderColor = System.Drawing.Color.White;
            xrTableCell52.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell52.Font = new DXFont("Arial", 9.75F);
            xrTableCell52.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell52.Name = "xrTableCell52";
            xrTableCell52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell52.StylePriority.UseBackColor = false;
            xrTableCell52.StylePriority.UseBorderColor = false;
            xrTableCell52.StylePriority.UseFont = false;
            xrTableCell52.StylePriority.UseForeColor = false;
            xrTableCell52.Text = "Nome 1:";
            xrTableCell52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell52.Weight = 0.32536929111936985D;
            // 
            // xrTableCell53
            // 
            xrTableCell53.Font = new DXFont("Arial", 9F);
            xrTableCell53.Name = "xrTableCell53";
            xrTableCell53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell53.StylePriority.UseFont = false;
            xrTableCell53.Text = "[emergencyName1]";
            xrTableCell53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell53.Weight = 0.5385419992032108D;
            // 
            // emergencyPhone1
            // 
            emergencyPhone1.Cells.AddRange(new XRTableCell[] {
            xrTableCell54,
            xrTableCell55});
            emergencyPhone1.Name = "emergencyPhone1";
            emergencyPhone1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            emergencyPhone1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            emergencyPhone1.Weight = 0.16666666666666666D;
            // 
            // xrTableCell54
            // 
            xrTableCell54.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell54.BorderColor = System.Drawing.Color.White;
            xrTableCell54.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell54.Font = new DXFont("Arial", 9.75F);
            xrTableCell54.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell54.Name = "xrTableCell54";
            xrTableCell54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell54.StylePriority.UseBackColor = false;
            xrTableCell54.StylePriority.UseBorderColor = false;
            xrTableCell54.StylePriority.UseFont = false;
            xrTableCell54.StylePriority.UseForeColor = false;
            xrTableCell54.Text = "Contacto 1:";
            xrTableCell54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell54.Weight = 0.32536929111936985D;
            // 
            // xrTableCell55
            // 
            xrTableCell55.Font = new DXFont("Arial", 9F);
            xrTableCell55.Name = "xrTableCell55";
            xrTableCell55.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell55.StylePriority.UseFont = false;
            xrTableCell55.Text = "[emergencyPhone1]";
            xrTableCell55.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell55.Weight = 0.5385419992032108D;
            // 
            // emergencyName2
            // 
            emergencyName2.Cells.AddRange(new XRTableCell[] {
            xrTableCell56,
            xrTableCell57});
            emergencyName2.Name = "emergencyName2";
            emergencyName2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            emergencyName2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            emergencyName2.Weight = 0.16666666666666666D;
            // 
            // xrTableCell56
            // 
            xrTableCell56.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell56.BorderColor = System.Drawing.Color.White;
            xrTableCell56.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell56.Font = new DXFont("Arial", 9.75F);
            xrTableCell56.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell56.Name = "xrTableCell56";
            xrTableCell56.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell56.StylePriority.UseBackColor = false;
            xrTableCell56.StylePriority.UseBorderColor = false;
            xrTableCell56.StylePriority.UseFont = false;
            xrTableCell56.StylePriority.UseForeColor = false;
            xrTableCell56.Text = "Nome 2:";
            xrTableCell56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell56.Weight = 0.32536929111936985D;
            // 
            // xrTableCell57
            // 
            xrTableCell57.Font = new DXFont("Arial", 9F);
            xrTableCell57.Name = "xrTableCell57";
            xrTableCell57.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell57.StylePriority.UseFont = false;
            xrTableCell57.Text = "[emergencyName2]";
            xrTableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell57.Weight = 0.5385419992032108D;
            // 
            // emergencyPhone2
            // 
            emergencyPhone2.Cells.AddRange(new XRTableCell[] {
            xrTableCell58,
            xrTableCell59});
            emergencyPhone2.Name = "emergencyPhone2";
            emergencyPhone2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            emergencyPhone2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            emergencyPhone2.Weight = 0.16666666666666666D;
            // 
            // xrTableCell58
            // 
            xrTableCell58.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell58.BorderColor = System.Drawing.Color.White;
            xrTableCell58.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell58.Font = new DXFont("Arial", 9.75F);
            xrTableCell58.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell58.Name = "xrTableCell58";
            xrTableCell58.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell58.StylePriority.UseBackColor = false;
            xrTableCell58.StylePriority.UseBorderColor = false;
            xrTableCell58.StylePriority.UseFont = false;
            xrTableCell58.StylePriority.UseForeColor = false;
            xrTableCell58.Text = "Contacto 2:";
            xrTableCell58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell58.Weight = 0.32536929111936985D;
            // 
            // xrTableCell59
            // 
            xrTableCell59.Font = new DXFont("Arial", 9F);
            xrTableCell59.Name = "xrTableCell59";
            xrTableCell59.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell59.StylePriority.UseFont = false;
            xrTableCell59.Text = "[emergencyPhone2]";
            xrTableCell59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell59.Weight = 0.5385419992032108D;
            // 
            // xrPictureBoxPhoto
            // 
            xrPictureBoxPhoto.LocationFloat = new DevExpress.Utils.PointFloat(852.9999F, 0F);
            xrPictureBoxPhoto.Name = "xrPictureBoxPhoto";
            xrPictureBoxPhoto.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrPictureBoxPhoto.SizeF = new System.Drawing.SizeF(142F, 167F);
            xrPictureBoxPhoto.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrTable1
            // 
            xrTable1.KeepTogether = true;
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTable1.Rows.AddRange(new XRTableRow[] {
            name,
            xrTableRow3,
            number,
            department,
            joinDate,
            enable,
            companyEmail,
            companyPhone,
            companyMobilePhone});
            xrTable1.SizeF = new System.Drawing.SizeF(827.7917F, 179.5F);
            xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // name
            // 
            name.Cells.AddRange(new XRTableCell[] {
            xrTableCell1,
            xrTableCellName});
            name.Name = "name";
            name.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            name.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            name.Weight = 0.1111111111111111D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Font = new DXFont("Arial", 14.25F, DXFontStyle.Bold);
            xrTableCell1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UseForeColor = false;
            xrTableCell1.Text = "Funcionário:";
            xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell1.Weight = 0.2795275590551181D;
            // 
            // xrTableCellName
            // 
            xrTableCellName.Font = new DXFont("Arial", 12F);
            xrTableCellName.KeepTogether = true;
            xrTableCellName.Name = "xrTableCellName";
            xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellName.StylePriority.UseFont = false;
            xrTableCellName.Text = "[name]";
            xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellName.Weight = 0.7204724409448819D;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new XRTableCell[] {
            xrTableCell3,
            xrTableCell6});
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow3.Weight = 0.1111111111111111D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell3.Weight = 0.2795275590551181D;
            // 
            // xrTableCell6
            // 
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell6.Weight = 0.7204724409448819D;
            // 
            // number
            // 
            number.Cells.AddRange(new XRTableCell[] {
            xrTableCell4,
            xrTableCellNumber});
            number.Name = "number";
            number.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            number.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            number.Weight = 0.1111111111111111D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell4.BorderColor = System.Drawing.Color.White;
            xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell4.Font = new DXFont("Arial", 9.75F);
            xrTableCell4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell4.StylePriority.UseBackColor = false;
            xrTableCell4.StylePriority.UseBorderColor = false;
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.StylePriority.UseForeColor = false;
            xrTableCell4.Text = "Nº de Empregado:";
            xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell4.Weight = 0.2795275590551181D;
            // 
            // xrTableCellNumber
            // 
            xrTableCellNumber.Font = new DXFont("Arial", 9F);
            xrTableCellNumber.Name = "xrTableCellNumber";
            xrTableCellNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNumber.StylePriority.UseFont = false;
            xrTableCellNumber.Text = "[number]";
            xrTableCellNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellNumber.Weight = 0.7204724409448819D;
            // 
            // department
            // 
            department.Cells.AddRange(new XRTableCell[] {
            xrTableCell7,
            xrTableCellDepartment});
            department.Name = "department";
            department.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            department.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            department.Weight = 0.1111111111111111D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell7.BorderColor = System.Drawing.Color.White;
            xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell7.Font = new DXFont("Arial", 9.75F);
            xrTableCell7.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell7.StylePriority.UseBackColor = false;
            xrTableCell7.StylePriority.UseBorderColor = false;
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UseForeColor = false;
            xrTableCell7.Text = "Departamento:";
            xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell7.Weight = 0.2795275590551181D;
            // 
            // xrTableCellDepartment
            // 
            xrTableCellDepartment.Font = new DXFont("Arial", 9F);
            xrTableCellDepartment.Name = "xrTableCellDepartment";
            xrTableCellDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDepartment.StylePriority.UseFont = false;
            xrTableCellDepartment.Text = "[department]";
            xrTableCellDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellDepartment.Weight = 0.7204724409448819D;
            // 
            // joinDate
            // 
            joinDate.Cells.AddRange(new XRTableCell[] {
            xrTableCell5,
            xrTableCellJoinDate});
            joinDate.Name = "joinDate";
            joinDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            joinDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            joinDate.Weight = 0.1111111111111111D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell5.BorderColor = System.Drawing.Color.White;
            xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell5.Font = new DXFont("Arial", 9.75F);
            xrTableCell5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell5.StylePriority.UseBackColor = false;
            xrTableCell5.StylePriority.UseBorderColor = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UseForeColor = false;
            xrTableCell5.Text = "Data de Entrada:";
            xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell5.Weight = 0.2795275590551181D;
            // 
            // xrTableCellJoinDate
            // 
            xrTableCellJoinDate.Font = new DXFont("Arial", 9F);
            xrTableCellJoinDate.Name = "xrTableCellJoinDate";
            xrTableCellJoinDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellJoinDate.StylePriority.UseFont = false;
            xrTableCellJoinDate.Text = "[joinDate1]   - [companyWorkYears] Anos de Serviço";
            xrTableCellJoinDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellJoinDate.Weight = 0.7204724409448819D;
            // 
            // enable
            // 
            enable.Cells.AddRange(new XRTableCell[] {
            xrTableCell12,
            xrTableCell1Active});
            enable.Name = "enable";
            enable.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            enable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            enable.Weight = 0.1111111111111111D;
            // 
            // xrTableCell12
            // 
            xrTableCell12.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell12.BorderColor = System.Drawing.Color.White;
            xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell12.Font = new DXFont("Arial", 9.75F);
            xrTableCell12.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell12.StylePriority.UseBackColor = false;
            xrTableCell12.StylePriority.UseBorderColor = false;
            xrTableCell12.StylePriority.UseFont = false;
            xrTableCell12.StylePriority.UseForeColor = false;
            xrTableCell12.Text = "Activo:";
            xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell12.Weight = 0.2795275590551181D;
            // 
            // xrTableCell1Active
            // 
            xrTableCell1Active.Font = new DXFont("Arial", 9F);
            xrTableCell1Active.Name = "xrTableCell1Active";
            xrTableCell1Active.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1Active.StylePriority.UseFont = false;
            xrTableCell1Active.Text = "[enable1]";
            xrTableCell1Active.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell1Active.Weight = 0.7204724409448819D;
            // 
            // companyEmail
            // 
            companyEmail.Cells.AddRange(new XRTableCell[] {
            xrTableCell16,
            xrTableCellCompanyEmail});
            companyEmail.Name = "companyEmail";
            companyEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            companyEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            companyEmail.Weight = 0.1111111111111111D;
            // 
            // xrTableCell16
            // 
            xrTableCell16.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell16.BorderColor = System.Drawing.Color.White;
            xrTableCell16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell16.Font = new DXFont("Arial", 9.75F);
            xrTableCell16.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell16.StylePriority.UseBackColor = false;
            xrTableCell16.StylePriority.UseBorderColor = false;
            xrTableCell16.StylePriority.UseFont = false;
            xrTableCell16.StylePriority.UseForeColor = false;
            xrTableCell16.Text = "Email empresa:";
            xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell16.Weight = 0.2795275590551181D;
            // 
            // xrTableCellCompanyEmail
            // 
            xrTableCellCompanyEmail.Font = new DXFont("Arial", 9F);
            xrTableCellCompanyEmail.Name = "xrTableCellCompanyEmail";
            xrTableCellCompanyEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCompanyEmail.StylePriority.UseFont = false;
            xrTableCellCompanyEmail.Text = "[companyEmail]";
            xrTableCellCompanyEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCompanyEmail.Weight = 0.7204724409448819D;
            // 
            // companyPhone
            // 
            companyPhone.Cells.AddRange(new XRTableCell[] {
            xrTableCell18,
            xrTableCellCompanyPhone});
            companyPhone.Name = "companyPhone";
            companyPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            companyPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            companyPhone.Weight = 0.1111111111111111D;
            // 
            // xrTableCell18
            // 
            xrTableCell18.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell18.BorderColor = System.Drawing.Color.White;
            xrTableCell18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell18.Font = new DXFont("Arial", 9.75F);
            xrTableCell18.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell18.Name = "xrTableCell18";
            xrTableCell18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell18.StylePriority.UseBackColor = false;
            xrTableCell18.StylePriority.UseBorderColor = false;
            xrTableCell18.StylePriority.UseFont = false;
            xrTableCell18.StylePriority.UseForeColor = false;
            xrTableCell18.Text = "Telefone Empresa:";
            xrTableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell18.Weight = 0.2795275590551181D;
            // 
            // xrTableCellCompanyPhone
            // 
            xrTableCellCompanyPhone.Font = new DXFont("Arial", 9F);
            xrTableCellCompanyPhone.Name = "xrTableCellCompanyPhone";
            xrTableCellCompanyPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCompanyPhone.StylePriority.UseFont = false;
            xrTableCellCompanyPhone.Text = "[companyPhone]";
            xrTableCellCompanyPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCompanyPhone.Weight = 0.7204724409448819D;
            // 
            // companyMobilePhone
            // 
            companyMobilePhone.Cells.AddRange(new XRTableCell[] {
            xrTableCell20,
            xrTableCellCompanyMobilePhone});
            companyMobilePhone.Name = "companyMobilePhone";
            companyMobilePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            companyMobilePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            companyMobilePhone.Weight = 0.1111111111111111D;
            // 
            // xrTableCell20
            // 
            xrTableCell20.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell20.BorderColor = System.Drawing.Color.White;
            xrTableCell20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell20.Font = new DXFont("Arial", 9.75F);
            xrTableCell20.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell20.StylePriority.UseBackColor = false;
            xrTableCell20.StylePriority.UseBorderColor = false;
            xrTableCell20.StylePriority.UseFont = false;
            xrTableCell20.StylePriority.UseForeColor = false;
            xrTableCell20.Text = "Telemóvel Empresa:";
            xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell20.Weight = 0.2795275590551181D;
            // 
            // xrTableCellCompanyMobilePhone
            // 
            xrTableCellCompanyMobilePhone.Font = new DXFont("Arial", 9F);
            xrTableCellCompanyMobilePhone.Name = "xrTableCellCompanyMobilePhone";
            xrTableCellCompanyMobilePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCompanyMobilePhone.StylePriority.UseFont = false;
            xrTableCellCompanyMobilePhone.Text = "[companyMobilePhone]";
            xrTableCellCompanyMobilePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCompanyMobilePhone.Weight = 0.7204724409448819D;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 20F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader1
            // 
            ReportHeader1.Controls.AddRange(new XRControl[] {
            xrLabelReportTitle,
            xrLabel_report,
            xrPictureBox1,
            xrPictureBox3});
            ReportHeader1.HeightF = 86.41666F;
            ReportHeader1.Name = "ReportHeader1";
            ReportHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            ReportHeader1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelReportTitle
            // 
            xrLabelReportTitle.Font = new DXFont("Arial", 14.25F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(632.3333F, 27.08333F);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.49997F);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UsePadding = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "Detalhes do funcionário";
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel_report
            // 
            xrLabel_report.Font = new DXFont("Arial", 14.25F, DXFontStyle.Italic, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(632.3333F, 0F);
            xrLabel_report.Name = "xrLabel_report";
            xrLabel_report.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.08333F);
            xrLabel_report.StylePriority.UseFont = false;
            xrLabel_report.StylePriority.UseTextAlignment = false;
            xrLabel_report.Text = "Relatório";
            xrLabel_report.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(logic.Properties.Resources.report_logo, true);
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new System.Drawing.SizeF(225F, 75F);
            xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrPictureBox3
            // 
            xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(logic.Properties.Resources.employees_details, true);
            xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1035F, 0F);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new System.Drawing.SizeF(64F, 64F);
            xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 0F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] {
            xrPageInfo1,
            xrLabel_DateHour,
            xrLine3,
            xrLine2,
            xrLabel1,
            xrPageInfo,
            xrLabelUsername});
            PageFooter.HeightF = 31F;
            PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new DXFont("Arial", 9.75F);
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo1.SizeF = new System.Drawing.SizeF(275.3106F, 23F);
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLabel_DateHour
            // 
            xrLabel_DateHour.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8F);
            xrLabel_DateHour.Name = "xrLabel_DateHour";
            xrLabel_DateHour.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_DateHour.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            xrLabel_DateHour.StylePriority.UseFont = false;
            xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            xrLabel_DateHour.Text = "Data / Hora:";
            // 
            // xrLine3
            // 
            xrLine3.BorderColor = System.Drawing.Color.Black;
            xrLine3.ForeColor = System.Drawing.Color.FromArgb(120, 30, 76);
            xrLine3.LineStyle = DXDashStyle.Dash;
            xrLine3.LineWidth = 2F;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLine3.Name = "xrLine3";
            xrLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLine3.SizeF = new System.Drawing.SizeF(1099F, 8F);
            xrLine3.StylePriority.UseBorderColor = false;
            xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLine2
            // 
            xrLine2.LineDirection = LineDirection.BackSlant;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(542.7498F, 7.999992F);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(576.0831F, 7.999992F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "Utilizador:";
            // 
            // xrPageInfo
            // 
            xrPageInfo.Font = new DXFont("Arial", 9.75F);
            xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(976.0834F, 8F);
            xrPageInfo.Name = "xrPageInfo";
            xrPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo.SizeF = new System.Drawing.SizeF(122.9168F, 23F);
            xrPageInfo.StylePriority.UseFont = false;
            xrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // xrLabelUsername
            // 
            xrLabelUsername.Font = new DXFont("Arial", 9.75F);
            xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(664.6251F, 7.999992F);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23F);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.Text = "xrLabelUsername";
            // 
            // XtraReportAccessEmployeesDetail
            // 
            Bands.AddRange(new Band[] {
            Detail,
            TopMargin,
            ReportHeader1,
            BottomMargin,
            PageFooter});
            Landscape = true;
            Margins = new DXMargins(40F, 30F, 20F, 0F);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "20.1";
            ((System.ComponentModel.ISupportInitialize)xrTable2).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable4).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
