using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The employees' proofs of life in the period (DbMethods.GetProofOfLifeReportEmployees).
    /// </summary>
    public partial class XtraReportProofOfLifeReportEmployees : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportProofOfLifeReportEmployees(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the proofs of life.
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
            xrLabelReportTitle.Text = Resx.PensionersReport;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionRhEmployeeNumber.Text = Resx.ErpCode;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepartment.Text = Resx.Department;
            xrTableCellCaptionDateProofOfLife.Text = Resx.Date;
            xrTableCellCaptionStatus.Text = Resx.Status;
            xrTableCellCaptionNotes.Text = Resx.Notes;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
