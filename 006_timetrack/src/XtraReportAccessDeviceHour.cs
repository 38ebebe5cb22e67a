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
            xrPictureBoxLogo.Image = logic.Utils.ReportLogo(_logic, brandConfig, xrPictureBoxLogo.Image);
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
