using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// The year's vacation summary per employee.
    /// </summary>
    public partial class EmployeesVacacionsResumeXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public EmployeesVacacionsResumeXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the employees' vacation summary of the year. An empty title keeps the default one.
        /// </summary>
        public void AddData(List<VacationResumeReportViewModel> reportVacationsResumeList, int year, string username, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = year.ToString();
            xrLabelUsername.Text = username;
            DataSource = reportVacationsResumeList;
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
            xrLabelReportTitle.Text = Resx.ReportVacationsResume;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionTotal.Text = Resx.Total;
            xrTableCellCaptionApproved.Text = Resx.Approved;
            xrTableCellCaptionEnjoyed.Text = Resx.UsedDays;
            xrTableCellCaptionBalance.Text = Resx.Balance;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
