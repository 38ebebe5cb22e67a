using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The access movements of the visitors in the period.
    /// </summary>
    public partial class XtraReportAccessVisitorsMovements : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportAccessVisitorsMovements(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the movements; period is shown as given.
        /// </summary>
        public void addReportData(List<ReportAccessVisitorsMovementsDto> reportAccessVisitorsMovementsList, string period, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelPeriod.Text = period;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportAccessVisitorsMovementsList;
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
            xrLabelReportTitle.Text = Resx.GuestAccess;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionCompany.Text = Resx.Company;
            xrTableCellCaptionMovimentsType.Text = Resx.MovementType;
            xrTableCellCaptionMovimentDirection.Text = Resx.MovementDirection;
            xrTableCellCaptionDeviceName.Text = Resx.Device;
            xrTableCellCaptionLocation.Text = Resx.Localization;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
