using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The occupation of the access zones.
    /// </summary>
    public partial class XtraReportAccessZonesCapacity : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportAccessZonesCapacity(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the zones; period is shown as given.
        /// </summary>
        public void addReportData(List<ReportAccessZonesCapacityDto> reportAccessZonesCapacityList, string period, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelPeriod.Text = period;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportAccessZonesCapacityList;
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
            xrLabelReportTitle.Text = Resx.LotationControl;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionName.Text = Resx.Zone;
            xrTableCellCaptionStatusText.Text = Resx.Status;
            xrTableCellCaptionActualMaxCapacity.Text = Resx.MaxCustomers;
            xrTableCellCaptionCreatedAt.Text = Resx.Date;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
