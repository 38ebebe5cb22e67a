/*
 * Builds a DevExpress vacation report that groups rows by month, with a detail band of per-day
 * cells and rows of approved and not-approved totals. The constructor must run first: it builds
 * the layout, sets the localized captions and may switch the employee-number binding. Then the
 * caller fills the report through one of two entry points. addData takes separate DataTables, and
 * AddData takes a VacationByGroupReportResult and marks the report as portal output. Each entry
 * point may replace the logo, shows the current username, binds the report to the selected months
 * and binds the nested DetailReport band to the rows of the first month found in the data.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.UI;

using System.Data;
using time.track.logic;
using static time.track.utils.Shared;
using System.Drawing;
using time.track.utils.ReportViewModel;

namespace time.track
{
    public partial class XtraReportVacationsOverall : XtraReport
    {
        /// <summary>
        /// Gives access to parameters, database methods and the current user; it is set once in the
        /// constructor and read by both data-filling methods.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Holds every detail row passed to addData; the constructor starts it as an empty table so
        /// it is never null before addData runs.
        /// </summary>
        DataTable dtResult;
        /// <summary>
        /// Holds the totals table passed to addData; it is replaced by reference and not copied.
        /// </summary>
        DataTable dtResultTotals;
        /// <summary>
        /// Holds the selected months, which addData makes the report's own DataSource.
        /// </summary>
        DataTable dtMonths;
        /// <summary>
        /// Only AddData sets this to true; addData leaves it unchanged, so it shows which entry
        /// point filled the report.
        /// </summary>
        public bool isPortal = false;

        /// <summary>
        /// Holds the typed result passed to AddData; it stays null when only addData is used.
        /// </summary>
        VacationByGroupReportResult vacationByGroupResult;

        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCell3;
        private BottomMarginBand BottomMargin;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell7;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        /// <summary>
        /// The constructor may overwrite this cell's Text with a field expression, so its designed
        /// binding is not always the one used.
        /// </summary>
        private XRTableCell xrTableCellNumberValue;
        private XRTableCell xrTableCellDayValue11;
        private XRTableCell xrTableCellDayValue12;
        private XRTableCell xrTableCellDayValue13;
        private XRTableCell xrTableCellDayValue14;
        private XRLabel xrLabelMonth;
        private XRLabel xrLabel8;
        private XRTableCell xrTableCellDayValue10;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCellName;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell22;
        /// <summary>
        /// The xrTableCellDayValue cells carry the suffixes 1 to 31, and the TotalApproved and
        /// TotalNotApproved cells below use the same 1 to 31 suffixes next to an unnumbered first
        /// cell.
        /// </summary>
        private XRTableCell xrTableCellDayValue1;
        private XRTableCell xrTableCellDayValue2;
        private XRTableCell xrTableCellDayValue3;
        private XRTableCell xrTableCellDayValue4;
        private XRTableCell xrTableCellDayValue5;
        private XRTableCell xrTableCellDayValue6;
        private XRTableCell xrTableCellDayValue7;
        private XRTableCell xrTableCellDayValue8;
        private XRTableCell xrTableCellDayValue9;
        /// <summary>
        /// Nested band whose DataSource both data methods set to the rows of a single month.
        /// </summary>
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        private XRControlStyle xrControlStyle1;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCellTotalApproved;
        private XRTableCell xrTableCellTotalApproved1;
        private XRTableCell xrTableCellTotalApproved3;
        private XRTableCell xrTableCellTotalApproved4;
        private XRTableCell xrTableCellTotalApproved5;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCellDayValue15;
        private PageFooterBand PageFooter;
        private XRPictureBox xrPictureBox1;
        private XRPictureBox xrPictureBox3;
        /// <summary>
        /// Public, so callers can change the caption; InitializeLanguageResource sets its localized
        /// text.
        /// </summary>
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        /// <summary>
        /// Both data methods fill this label with the username of the current employee.
        /// </summary>
        private XRLabel xrLabelUsername;
        /// <summary>
        /// Its Format is replaced by a localized page pattern in InitializeLanguageResource.
        /// </summary>
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabel2;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;
        private XRTableCell xrTableCellTotalApproved31;
        private XRTableCell xrTableCellNameValue;
        private XRTableCell xrTableCellDayValue16;
        private XRTableCell xrTableCellDayValue17;
        private XRTableCell xrTableCellDayValue18;
        private XRTableCell xrTableCellDayValue19;
        private XRTableCell xrTableCellDayValue20;
        private XRTableCell xrTableCellDayValue21;
        private XRTableCell xrTableCellDayValue22;
        private XRTableCell xrTableCellDayValue23;
        private XRTableCell xrTableCellDayValue24;
        private XRTableCell xrTableCellDayValue25;
        private XRTableCell xrTableCellDayValue26;
        private XRTableCell xrTableCellDayValue27;
        private XRTableCell xrTableCellDayValue28;
        private XRTableCell xrTableCellDayValue29;
        private XRTableCell xrTableCellDayValue30;
        private XRTableCell xrTableCellDayValue31;
        private XRTableCell xrTableCell63;
        private XRTableCell xrTableCell65;
        private XRTableCell xrTableCell59;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell64;
        private XRTableCell xrTableCell67;
        private XRTableCell xrTableCell60;
        private XRTableCell xrTableCell69;
        private XRTableCell xrTableCell70;
        private XRTableCell xrTableCell71;
        private XRTableCell xrTableCell68;
        private XRTableCell xrTableCell61;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCell57;
        private XRTableCell xrTableCell56;
        private XRLabel xrLabel3;
        private XRLabel xrLabel1;
        private XRTableCell xrTableCellTotalApproved2;
        private XRTableCell xrTableCellTotalApproved6;
        private XRTableCell xrTableCellTotalApproved7;
        private XRTableCell xrTableCellTotalApproved8;
        private XRTableCell xrTableCellTotalApproved9;
        private XRTableCell xrTableCellTotalApproved10;
        private XRTableCell xrTableCellTotalApproved11;
        private XRTableCell xrTableCellTotalApproved12;
        private XRTableCell xrTableCellTotalApproved13;
        private XRTableCell xrTableCellTotalApproved14;
        private XRTableCell xrTableCellTotalApproved15;
        private XRTableCell xrTableCellTotalApproved16;
        private XRTableCell xrTableCellTotalApproved17;
        private XRTableCell xrTableCellTotalApproved18;
        private XRTableCell xrTableCellTotalApproved19;
        private XRTableCell xrTableCellTotalApproved20;
        private XRTableCell xrTableCellTotalApproved21;
        private XRTableCell xrTableCellTotalApproved22;
        private XRTableCell xrTableCellTotalApproved23;
        private XRTableCell xrTableCellTotalApproved24;
        private XRTableCell xrTableCellTotalApproved25;
        private XRTableCell xrTableCellTotalApproved26;
        private XRTableCell xrTableCellTotalApproved27;
        private XRTableCell xrTableCellTotalApproved28;
        private XRTableCell xrTableCellTotalApproved29;
        private XRTableCell xrTableCellTotalApproved30;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCellTotalNotApproved;
        private XRTableCell xrTableCellTotalNotApproved1;
        private XRTableCell xrTableCellTotalNotApproved2;
        private XRTableCell xrTableCellTotalNotApproved3;
        private XRTableCell xrTableCellTotalNotApproved4;
        private XRTableCell xrTableCellTotalNotApproved5;
        private XRTableCell xrTableCellTotalNotApproved6;
        private XRTableCell xrTableCellTotalNotApproved7;
        private XRTableCell xrTableCellTotalNotApproved8;
        private XRTableCell xrTableCellTotalNotApproved9;
        private XRTableCell xrTableCellTotalNotApproved10;
        private XRTableCell xrTableCellTotalNotApproved11;
        private XRTableCell xrTableCellTotalNotApproved12;
        private XRTableCell xrTableCellTotalNotApproved13;
        private XRTableCell xrTableCellTotalNotApproved14;
        private XRTableCell xrTableCellTotalNotApproved15;
        private XRTableCell xrTableCellTotalNotApproved16;
        private XRTableCell xrTableCellTotalNotApproved17;
        private XRTableCell xrTableCellTotalNotApproved18;
        private XRTableCell xrTableCellTotalNotApproved19;
        private XRTableCell xrTableCellTotalNotApproved20;
        private XRTableCell xrTableCellTotalNotApproved21;
        private XRTableCell xrTableCellTotalNotApproved22;
        private XRTableCell xrTableCellTotalNotApproved23;
        private XRTableCell xrTableCellTotalNotApproved24;
        private XRTableCell xrTableCellTotalNotApproved25;
        private XRTableCell xrTableCellTotalNotApproved26;
        private XRTableCell xrTableCellTotalNotApproved27;
        private XRTableCell xrTableCellTotalNotApproved28;
        private XRTableCell xrTableCellTotalNotApproved29;
        private XRTableCell xrTableCellTotalNotApproved30;
        private XRTableCell xrTableCellTotalNotApproved31;

        /// <summary>
        /// InitializeComponent has to run before InitializeLanguageResource, because the captions
        /// it writes belong to controls that InitializeComponent creates.
        /// </summary>
        public XtraReportVacationsOverall(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();
            dtResult = new DataTable();
            dtResultTotals = new DataTable();
            dtMonths = new DataTable();
            _logic = logic;

            // When the parameter is on, the bracketed field expression makes the number cell show
            // the rhEmployeeNumber column.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumberValue.Text = "[rhEmployeeNumber]";
            }
        }

        public void InitializeLanguageResource()
        {
            #pragma warning disable CS8602 // Dereference of a possibly null reference.
            xrLabelReportTitle.Text = logic.Resources.Localization.Resx.VacationByGroup;
            xrLabel_report.Text = logic.Resources.Localization.Resx.Report;
            xrLabel_DateHour.Text = logic.Resources.Localization.Resx.DateHour;
            xrLabel2.Text = logic.Resources.Localization.Resx.User + ":";
            xrPageInfo.Format = logic.Resources.Localization.Resx.Page0Of1;
            #pragma warning restore CS8602 // Dereference of a possibly null reference.
        }

        /// <summary>
        /// DataTable entry point: sets up the logo, stores the three tables, binds the months to
        /// the report and binds the first month's rows to DetailReport.
        /// </summary>
        public void addData(DataTable selectedMonths, DataTable data, DataTable resultTotals, bool brandConfig)
        {
            // Wraps all logo work so that a failure in the database lookup or in image decoding is
            // only logged and the report still renders with its designed image.
            try
            {
                // The logo is replaced when brandConfig is true or when CompanyLogo matches
                // neither default file name. For example, "logologic.png" with brandConfig false
                // keeps the designed image. A null CompanyLogo with brandConfig false throws here
                // and the catch below logs it.
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    // Tries the profile-picture lookup with the fixed identifier first; if
                    // SafeImageFromBytes returns null, the next line falls back to
                    // getEmployeePicture.
                    Image? image = Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBox1.Image = image ?? Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception e)
            {
                Log.Error("addData: " + e.Message, e);
            }

            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            // The caller's tables are kept by reference, so later changes to them show up in the
            // report.
            dtResult = data;
            dtResultTotals = resultTotals;
            dtMonths = selectedMonths;

            // The report iterates over the rows of the selected months.
            DataSource = dtMonths;
            // With no data rows, DetailReport keeps whatever DataSource it already had.
            if (dtResult.Rows.Count > 0)
            {
                // The filter uses the month of the first row only. For example, if row 0 has month
                // 3, the filter "month = '3'" keeps just the March rows for DetailReport.
                string filter = string.Format("month = '{0}'", dtResult.Rows[0]["month"].ToString());
                DataTable result = Utils.FilterTable(dtResult, filter);
                DetailReport.DataSource = result;
            }
        }

        /// <summary>
        /// Typed entry point: it follows the same steps as addData, but takes its months and rows
        /// from the result object and sets isPortal.
        /// </summary>
        public void AddData(VacationByGroupReportResult data, bool brandConfig) {
            isPortal = true;
            try
            {
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    Image? image = Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBox1.Image = image ?? Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception e)
            {
                // The log prefix names this overload, which keeps its errors apart from those of
                // addData.
                Log.Error("AddData: " + e.Message, e);
            }

            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            vacationByGroupResult = data;
            // The report iterates over SelectedMonths from the result object.
            DataSource = data.SelectedMonths;

            // An empty Rows collection leaves DetailReport's DataSource unchanged, just as in
            // addData.
            if (data.Rows.Count > 0) {
                // The month is compared as an int. For example, rows with months 3, 3 and 4 give
                // firstMonth 3, and DetailReport gets the two March rows; ToList turns the query
                // into a list before binding.
                int firstMonth = data.Rows.First().Month;
                var result = data.Rows.Where(x => x.Month == firstMonth).ToList();
                DetailReport.DataSource = result;
            }
        }
    }
}
