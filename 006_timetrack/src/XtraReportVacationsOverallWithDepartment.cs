/*
 * Builds a vacation report: it fills a header with localized labels, the company logo and the
 * current user's name. It then binds the report to a list of selected months and binds a detail
 * sub-report to the vacation rows of one month. Callers build the report with a Logic instance and
 * then call either addData, which takes DataTables, or AddData, which takes a
 * VacationByGroupReportResult and also sets isPortal. Both data methods share the same
 * logo-loading and username steps and differ only in how the month rows are picked out. The
 * constructor and both data methods read _logic.Parameters, so it must be fully loaded before the
 * report is built.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using time.track.logic;
using time.track.utils.ReportViewModel;

namespace time.track
{
    public partial class XtraReportVacationsOverallWithDepartment : DevExpress.XtraReports.UI.XtraReport
    {
       
        /// <summary>
        /// Supplies the parameters, database access and current user used by the constructor and
        /// both data methods; the constructor dereferences it at once, so a null Logic throws
        /// there.
        /// </summary>
        readonly Logic _logic;
        /// <summary>
        /// Vacation rows for all selected months from addData; the constructor sets it to an empty
        /// table so it is never null before addData runs.
        /// </summary>
        private DataTable dtResult;
        /// <summary>
        /// Totals table from addData, stored as the same reference the caller passed.
        /// </summary>
        private DataTable dtResultTotals;
        /// <summary>
        /// Months table from addData; it becomes the report's own DataSource, so the report body
        /// repeats once per row.
        /// </summary>
        private DataTable dtMonths;
        /// <summary>
        /// Stays false unless AddData is called, which sets it to true; addData never changes it.
        /// </summary>
        public bool isPortal = false;
        /// <summary>
        /// The model from AddData, kept so the report holds the same object whose month list and
        /// rows it is bound to.
        /// </summary>
        private VacationByGroupReportResult vacationByGroupResult;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        /// <summary>
        /// The employee-number cell of the detail row; the constructor may replace its binding
        /// expression, so designer changes to its Text can be overridden at run time.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumberValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue14;
        private DevExpress.XtraReports.UI.XRLabel xrLabelMonth;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue9;
        /// <summary>
        /// Sub-report whose DataSource each data method sets to the rows of the first month found.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell33;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue15;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        /// <summary>
        /// Receives the company logo from the data methods; if loading fails or the condition is
        /// false, it keeps whatever image it already had.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        /// <summary>
        /// Public together with the title label, so callers can override the texts that
        /// InitializeLanguageResource sets.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        public DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        /// <summary>
        /// Set from the logged-in user's name by both data methods.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNameValue;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell63;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell65;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell59;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell66;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell64;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell67;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell60;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell69;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell70;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell71;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell68;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell61;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell62;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell58;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell57;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell56;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalApproved30;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNotApproved31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;

        public XtraReportVacationsOverallWithDepartment(Logic logic)
        {
            // Must run first, because the later steps write into controls that this call creates.
            InitializeComponent();
            InitializeLanguageResource();
            // Empty placeholders, replaced by reference when addData runs.
            dtResult = new DataTable();
            dtResultTotals = new DataTable();
            dtMonths = new DataTable();
            _logic = logic;
            // When this parameter is set, the number column shows rhEmployeeNumber instead of the
            // designer's default. The bracketed text is a DevExpress field expression, so the
            // detail data source must expose a field with that name.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumberValue.Text = "[rhEmployeeNumber]";
            }
        }

        /// <summary>
        /// Copies the localized strings into the header and page controls. Calling it again just
        /// overwrites the same texts with the current resource values.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text = time.track.logic.Resources.Localization.Resx.VacationByGroup;
            xrLabel_report.Text = time.track.logic.Resources.Localization.Resx.Report;
            xrLabel_DateHour.Text = time.track.logic.Resources.Localization.Resx.DateHour;
            xrLabel2.Text = time.track.logic.Resources.Localization.Resx.User + ":";
            // The page-info format comes from resources, so its placeholders must match what
            // XRPageInfo expects for the page number and page count.
            xrPageInfo.Format = time.track.logic.Resources.Localization.Resx.Page0Of1;
        }

        /// <summary>
        /// Entry point for DataTable input. selectedMonths drives the report body, data feeds the
        /// detail sub-report, and resultTotals is stored. The brandConfig flag only decides whether
        /// a custom logo is loaded.
        /// </summary>
        public void addData(DataTable selectedMonths, DataTable data, DataTable resultTotals, bool brandConfig)
        {
            try
            {
                // A logo is loaded when brandConfig is true or when CompanyLogo names neither of
                // the two built-in file names. With brandConfig false and CompanyLogo
                // "report_logo.jpg", nothing is loaded. A null CompanyLogo throws here, and the
                // catch below handles it.
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    // The first lookup uses the profile-picture method with a fixed identifier and
                    // true. If that yields no image, the next line falls back to
                    // getEmployeePicture with the same logo name.
                    var companyImage = Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBox1.Image = companyImage ?? Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception ex)
            {
                // Logo failures are logged and swallowed, so the report still builds without the
                // custom image.
                utils.Shared.Log.Error("addData: " + ex.Message, ex);
            }

            // Runs outside the try, so a missing user or EmployeeDetails throws out of addData.
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;

            // These are reference assignments, so later changes the caller makes to these tables
            // also show up in the report.
            dtResult = data;
            dtResultTotals = resultTotals;
            dtMonths = selectedMonths;

            // Setting the master source to the months table makes the report produce one pass per
            // month row.
            this.DataSource = dtMonths;

            // If the data table is empty, the sub-report's DataSource is left as it was.
            if (dtResult.Rows.Count > 0)
            {
                // The filter keeps only rows whose month equals the first row's month. For
                // example, if the first row's month is "3", the filter is month = '3' and the
                // sub-report gets only those rows. The value is compared as quoted text.
                var filter = string.Format("month = '{0}'", dtResult.Rows[0]["month"].ToString());
                // The filtered result, not dtResult itself, becomes the detail source.
                var filteredTable = Utils.FilterTable(dtResult, filter);
                DetailReport.DataSource = filteredTable;
            }
        }

        /// <summary>
        /// Model-based version of addData that does the same logo and username steps but takes its
        /// months and rows from the VacationByGroupReportResult.
        /// </summary>
        public void AddData(VacationByGroupReportResult data, bool brandConfig)
        {
            // Set before anything else, so the flag is true even if a later step throws.
            isPortal = true;
            try
            {
                // Same logo rule as addData: a custom logo is loaded when brandConfig is true or
                // the logo name is neither default file.
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    var companyImage = Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBox1.Image = companyImage ?? Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception ex)
            {
                // The logged message is prefixed with "AddData" so it can be told apart from the
                // DataTable path's log entries.
                utils.Shared.Log.Error("AddData: " + ex.Message, ex);
            }

            // Like addData, this is outside the try, so a failure here propagates to the caller.
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;

            vacationByGroupResult = data;
            // The model's month list plays the same role as the months table in addData and drives
            // the repeated report body.
            this.DataSource = data.SelectedMonths;

            // An empty row list leaves the sub-report source unchanged and avoids calling First on
            // an empty sequence.
            if (data.Rows.Count > 0)
            {
                // The first row's month is the key. With rows for months 3, 3, 4, firstMonth is 3
                // and two rows are selected.
                var firstMonth = data.Rows.First().Month;
                var firstMonthRows = data.Rows.Where(x=>x.Month == firstMonth).ToList();
                // ToList fixes the matching rows at this moment, so changes to data.Rows after the
                // call are not seen by the sub-report.
                DetailReport.DataSource = firstMonthRows;
            }
        }
    }
}
