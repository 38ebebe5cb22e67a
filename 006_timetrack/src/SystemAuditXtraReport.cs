using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The system audit records of the period.
    /// </summary>
    public partial class SystemAuditXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public SystemAuditXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the audit table (date, description, name, app); period is shown as given.
        /// </summary>
        public void addReportData(DataTable systemAudit, string period, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelPeriod.Text = period;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = systemAudit;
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
            xrLabelReportTitle.Text = Resx.Audit;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionDescription.Text = Resx.Description;
            xrTableCellCaptionName.Text = Resx.User;
            xrTableCellCaptionApp.Text = Resx.Application;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
