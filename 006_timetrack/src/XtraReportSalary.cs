using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// The employees' accumulated salary per month.
    /// </summary>
    public partial class XtraReportSalary : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportSalary(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the salaries up to date. An empty title keeps the default one.
        /// </summary>
        public void AddData(List<EmployeeSalaryReportViewModel> reportEmployeeSalaryList, DateTime date, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(date);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportEmployeeSalaryList;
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
            xrLabelReportTitle.Text = Resx.AccumulatedSalaryPerMonth;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepName.Text = Resx.Department;
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionTotal.Text = Resx.Total;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
