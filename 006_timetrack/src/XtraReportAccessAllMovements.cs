using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The access movements of the employees in the period.
    /// </summary>
    public partial class XtraReportAccessAllMovements : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportAccessAllMovements(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the movements.
        /// </summary>
        public void addData(List<ReportAccessMovementsDto> reportAccessMovementsList, DateTime startDate, DateTime endDate, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(startDate) + " - " + logic.Utils.DateTimeToStringToShowToUser(endDate);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportAccessMovementsList;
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
            xrLabelReportTitle.Text = Resx.AccessMovements;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepartmentName.Text = Resx.Department;
            xrTableCellCaptionDeviceName.Text = Resx.Device;
            xrTableCellCaptionMovimentDirection.Text = Resx.MovementDirection;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
