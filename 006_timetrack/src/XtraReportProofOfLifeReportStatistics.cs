using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The proofs of life counted per department (and day) by status (DbMethods.GetProofOfLifeReportStatistics).
    /// </summary>
    public partial class XtraReportProofOfLifeReportStatistics : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportProofOfLifeReportStatistics(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the counts.
        /// </summary>
        public void addData(DataTable result, DateTime startDate, DateTime endDate, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(startDate) + " - " + logic.Utils.DateTimeToStringToShowToUser(endDate);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = result;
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
            xrLabelReportTitle.Text = Resx.LifeProofStatistics;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionDepartment.Text = Resx.Department;
            xrTableCellCaptionTotalSuccess.Text = Resx.Regular;
            xrTableCellCaptionTotalSuspended.Text = Resx.Suspended;
            xrTableCellCaptionTotalPendent.Text = Resx.Pending;
            xrTableCellCaptionTotal.Text = Resx.Total;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
