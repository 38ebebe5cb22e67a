using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Accesses per device and day, counted by hour.
    /// </summary>
    public partial class XtraReportAccessDeviceHour : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportAccessDeviceHour(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists one line per device and day; period is shown as given.
        /// </summary>
        public void addReportData(List<ReportAccessDeviceHourDto> reportAccessDeviceHourList, string period, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelPeriod.Text = period;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportAccessDeviceHourList;
        }

        /// <summary>
        /// The configured logo replaces the built-in one when branding is forced or a logo other
        /// than the two default file names is set. A failed load is only logged.
        /// </summary>
        private void setLogo(bool brandConfig)
        {
            try
            {
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    Image logo = logic.Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBoxLogo.Image = logo ?? logic.Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception e)
            {
                time.track.utils.Shared.Log.Error("setLogo: " + e.Message, e);
            }
        }

        private void setLanguage()
        {
            xrLabelReportTitle.Text = Resx.DailyAccesses;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDay.Text = Resx.Day;
            xrTableCellCaptionDeviceName.Text = Resx.Device;
            xrTableCellCaptionTotalDay.Text = Resx.Total;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
