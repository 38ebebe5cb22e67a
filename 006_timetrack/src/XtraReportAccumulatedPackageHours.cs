using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The monthly hour-package balances of the employees (DbMethods.GetAllHoursPackageFiltrerByAllEmployeesMonth).
    /// </summary>
    public partial class XtraReportAccumulatedPackageHours : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportAccumulatedPackageHours(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists one line per employee and month; period is shown as given. An empty title keeps the default one.
        /// </summary>
        public void addData(DataTable result, string period, string companyName, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelCompany.Text = companyName;
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = period;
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
            xrLabelReportTitle.Text = Resx.AccumulatedPackageHours;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionYear.Text = Resx.Year;
            xrTableCellCaptionMonth.Text = Resx.Month;
            xrTableCellCaptionBalance.Text = Resx.Balance;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
