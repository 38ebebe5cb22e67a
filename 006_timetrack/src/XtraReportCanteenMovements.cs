/*
 * Builds a landscape A4 report of canteen movements. The constructor lays out the designer
 * controls and fills the captions from the localized resources. addData then sets the header logo,
 * user and date range, binds the rows and sorts them by date, newest first.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    public partial class XtraReportCanteenMovements : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        public XtraReportCanteenMovements(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        public void addData(DataTable movData, DateTime start, DateTime stop, bool brandConfig)
        {
            try
            {
                // && binds tighter than ||, so the logo is replaced when brandConfig is true, or
                // when CompanyLogo is neither "logologic.png" nor "report_logo.jpg".
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") &&
                    !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg"))
                {
                    // Tries the fixed-id lookup first and falls back to getEmployeePicture when
                    // that yields null; any exception is only logged and the designer's built-in
                    // logo stays.
                    var img = Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(
                        _logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBox1.Image = img ?? Utils.SafeImageFromBytes(
                        _logic.DbMethods.getEmployeePicture(
                            _logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception ex)
            {
                utils.Shared.Log.Error("addData: " + ex.Message, ex);
            }

            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            xrLabelStartDate.Text = start.ToShortDateString();
            xrLabelStopDate.Text = stop.ToShortDateString();

            setLanguage();
            
            // The detail cells bind to [number], [name], [depName], [date] and
            // [typeMovementDescription], so movData needs columns with those names.
            DataSource = movData;

            CreateDataGroupingReport(movData);
        }


        #region Private methods

        private Bitmap Bytes2Bitmap(byte[] bytes)
        {
            return new Bitmap(new MemoryStream(bytes));
        }

        private void CreateDataGroupingReport(DataTable movData)
        {
            // Clearing first stops repeated addData calls from stacking duplicate sort fields.
            Detail.SortFields.Clear();

            var grp1 = new DevExpress.XtraReports.UI.GroupField("date",
                DevExpress.XtraReports.UI.XRColumnSortOrder.Descending);

            Detail.SortFields.Add(grp1);
        }

        private void setLanguage()
        {
            xrTableCell1.Text = Resx.Number;
            xrTableCell2.Text = Resx.Name;
            xrTableCell3.Text = Resx.Department;
            xrTableCell4.Text = Resx.Date;
            xrTableCell6.Text = Resx.Description;
            xrLabel2.Text = Resx.To;
            xrLabel4.Text = Resx.Of.ToLower();
            xrLabel1.Text = Resx.Username + ":";
            xrLabel_report.Text = Resx.Report;
            xrLabelReportTitle.Text = Resx.Canteen;
            xrLabel_DateHour.Text = Resx.DateHour + ":";
            // Used as a format string, so the resource must hold the {0} and {1} placeholders for
            // the current page and page count.
            xrPageInfo.TextFormatString = Resx.Page0Of1;
        }
        #endregion
    }
}
