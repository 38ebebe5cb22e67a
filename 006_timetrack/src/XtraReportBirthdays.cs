using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// The employees' birthdays of a month.
    /// </summary>
    public partial class XtraReportBirthdays : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportBirthdays(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the birthdays of date's month. An empty title keeps the default one.
        /// </summary>
        public void AddData(List<BirthdaysReportViewModel> reportBirthdaysList, DateTime date, string companyName, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelCompany.Text = companyName;
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = date.ToString("MM-yyyy");
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportBirthdaysList;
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
            xrLabelReportTitle.Text = Resx.Birthdays;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepName.Text = Resx.Department;
            xrTableCellCaptionDateBirth.Text = Resx.Birthdate;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
