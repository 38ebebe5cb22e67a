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
