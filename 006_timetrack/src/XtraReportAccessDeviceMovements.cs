/*
 * Fills an A4 landscape report of access-device movements. The constructor builds the designer
 * layout and swaps the fixed header texts for localized ones. addReportData then sets the logo,
 * period and username, and binds the list as the DataSource, so the detail row repeats once per
 * item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;

namespace time.track
{
    public partial class XtraReportAccessDeviceMovements : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportAccessDeviceMovements(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        public void addReportData(List<ReportAccessDeviceMovementsDto> reportAccessDeviceMovementsList, string timePeriod, bool brandConfig)
        {
            try
            {
                // The default embedded logo is replaced only when brandConfig is set or the
                // configured logo name is neither of these two file names.
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    // The first lookup may give null, and the next line then falls back to
                    // getEmployeePicture.
                    Image imgProfile = Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBox1.Image = imgProfile ?? Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception e)
            {
                // A failed logo lookup is only logged, so the report still gets its period, user
                // and data.
                Shared.Log.Error("addData: " + e.Message, e);
            }
            xrLabelTimePeriod.Text = timePeriod;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            // Re-applies the Resx texts so the headers match the current language when data is
            // bound.
            setLanguage();
            DataSource = reportAccessDeviceMovementsList;
        }

        private Bitmap Bytes2Bitmap(byte[] bytes)
        {
            return new Bitmap(new MemoryStream(bytes));
        }

        private void setLanguage()
        {
            xrTableCell10.Text = Resx.Date;
            xrTableCell1.Text = Resx.Access1;
            xrTableCell4.Text = Resx.User;
            xrTableCell11.Text = Resx.Department;
            xrTableCell2.Text = Resx.Device;
            xrTableCell13.Text = Resx.MovementDirection;
            xrTableCell3.Text = Resx.Localization;
            xrLabelP.Text = Resx.FilterDateRangePicker + ":";
            xrLabelReportTitle.Text = Resx.DevicesAccesses;
            xrLabel2.Text = Resx.User + ":";
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour + ":";
            xrPageInfo.TextFormatString = Resx.Page0Of1;
        }
    }
}
