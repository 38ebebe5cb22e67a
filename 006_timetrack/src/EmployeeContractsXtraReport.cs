using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// The employees' contracts that end in the period.
    /// </summary>
    public partial class EmployeeContractsXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public EmployeeContractsXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the contracts; period is shown as given. An empty title keeps the default one.
        /// </summary>
        public void AddData(List<EmployeesContractsReportViewModel> reportEmployeesContractsList, string period, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = period;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportEmployeesContractsList;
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
            xrLabelReportTitle.Text = Resx.Contracts;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepartment.Text = Resx.Department;
            xrTableCellCaptionContractName.Text = Resx.Contract;
            xrTableCellCaptionEndDate.Text = Resx.EndDate;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
