using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// People counted per day and hour, by device or by zone.
    /// </summary>
    public partial class XtraReportCountPeople : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportCountPeople(Logic logic, string sourceCaption)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
            xrTableCellCaptionDeviceName.Text = sourceCaption;
        }

        /// <summary>
        /// Lists one line per day and device or zone; period is shown as given. An empty title keeps the
        /// default one.
        /// </summary>
        public void addReportData(List<ReportCountPeopleDto> reportCountPeopleList, string period, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = period;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportCountPeopleList;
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
            xrLabelReportTitle.Text = Resx.PeopleCounting;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionDeviceName.Text = Resx.Device;
            xrTableCellCaptionTotal.Text = Resx.Total;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
