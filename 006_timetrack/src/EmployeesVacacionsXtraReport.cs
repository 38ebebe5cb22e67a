using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// Vacation days per employee and month of the year with the year's balances.
    /// </summary>
    public partial class EmployeesVacacionsXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public EmployeesVacacionsXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the employees' vacations of the year. An empty title keeps the default one.
        /// </summary>
        public void AddData(List<VacationReportViewModel> reportVacacionsList, int year, string username, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = year.ToString();
            xrLabelUsername.Text = username;
            DataSource = reportVacacionsList;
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
            xrLabelReportTitle.Text = Resx.ReportVacation;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionGridColumnEmployee1.Text = Resx.January;
            xrTableCellCaptionGridColumnEmployee2.Text = Resx.February;
            xrTableCellCaptionGridColumnEmployee3.Text = Resx.March;
            xrTableCellCaptionGridColumnEmployee4.Text = Resx.April;
            xrTableCellCaptionGridColumnEmployee5.Text = Resx.May;
            xrTableCellCaptionGridColumnEmployee6.Text = Resx.June;
            xrTableCellCaptionGridColumnEmployee7.Text = Resx.July;
            xrTableCellCaptionGridColumnEmployee8.Text = Resx.August;
            xrTableCellCaptionGridColumnEmployee9.Text = Resx.September;
            xrTableCellCaptionGridColumnEmployee10.Text = Resx.October;
            xrTableCellCaptionGridColumnEmployee11.Text = Resx.November;
            xrTableCellCaptionGridColumnEmployee12.Text = Resx.December;
            xrTableCellCaptionVacancies.Text = Resx.Vacations;
            xrTableCellCaptionTotVacancies.Text = Resx.TotalDays;
            xrTableCellCaptionEnjoyed.Text = Resx.UsedDays;
            xrTableCellCaptionNotApproved.Text = Resx.Pending;
            xrTableCellCaptionSaldo.Text = Resx.Balance;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
