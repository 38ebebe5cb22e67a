using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The per-employee totals of the effective-work report, one line each.
    /// </summary>
    public partial class XtraReportEfectiveWorkOnlyResume : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportEfectiveWorkOnlyResume(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the totals table (one row per employee). An empty title keeps the default one.
        /// </summary>
        public void addData(DataTable resume, DateTime startDate, DateTime endDate, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(startDate) + " - " + logic.Utils.DateTimeToStringToShowToUser(endDate);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = resume;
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
            xrLabelReportTitle.Text = Resx.ActualWork;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepName.Text = Resx.Department;
            xrTableCellCaptionExpected.Text = Resx.ExpectedHours;
            xrTableCellCaptionEfective.Text = Resx.EffectiveHours;
            xrTableCellCaptionExtra.Text = Resx.ExtraHours;
            xrTableCellCaptionTotalExtraHoursSunday.Text = Resx.Sunday;
            xrTableCellCaptionTotalExtraHoursHoliday.Text = Resx.Holiday;
            xrTableCellCaptionTotalInjustified.Text = Resx.UnjustifiedAbsences;
            xrTableCellCaptionTotalLate.Text = Resx.Delay;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
