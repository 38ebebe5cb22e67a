using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// The movements of each employee in the period.
    /// </summary>
    public partial class EmplTratedMovsXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public EmplTratedMovsXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the movements grouped by employee.
        /// </summary>
        public void AddData(List<EmployeeMovimentsReportViewModel> reportEmployeeMovimentsList, DateTime startDate, DateTime endDate, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(startDate) + " - " + logic.Utils.DateTimeToStringToShowToUser(endDate);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportEmployeeMovimentsList;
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
            xrLabelReportTitle.Text = Resx.ReportMoviments;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionMtName.Text = Resx.MovementType;
            xrTableCellCaptionJustification.Text = Resx.Justification;
            xrTableCellCaptionDeviceName.Text = Resx.Device;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
