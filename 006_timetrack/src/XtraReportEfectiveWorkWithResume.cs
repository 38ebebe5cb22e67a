using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Effective work per employee and day followed by the employee's totals.
    /// </summary>
    public partial class XtraReportEfectiveWorkWithResume : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        private DataTable _days;
        private DataTable _totals;

        public XtraReportEfectiveWorkWithResume(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Under each employee of selectedEmployees come the employee's days in result and totals in resume
        /// (matched on idEmployee). An empty title keeps the default one.
        /// </summary>
        public void addData(DataTable selectedEmployees, DataTable result, DataTable resume, DateTime startDate, DateTime endDate, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(startDate) + " - " + logic.Utils.DateTimeToStringToShowToUser(endDate);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            _days = result;
            _totals = resume;
            DataSource = selectedEmployees;
        }

        /// <summary>
        /// The master rows are the employees; each block lists only the current employee's rows.
        /// </summary>
        private void XtraReportEfectiveWorkWithResume_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {
            string idEmployee = (GetCurrentRow() as DataRowView)?["idEmployee"].ToString();
            DetailReport.DataSource = new DataView(_days, "idEmployee = '" + idEmployee + "'", "", DataViewRowState.CurrentRows);
            DetailReportTotals.DataSource = new DataView(_totals, "idEmployee = '" + idEmployee + "'", "", DataViewRowState.CurrentRows);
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
            xrTableCellCaptionDateStr.Text = Resx.Date;
            xrTableCellCaptionWeekDayName.Text = Resx.Weekday;
            xrTableCellCaptionExpectedHours.Text = Resx.ExpectedHours;
            xrTableCellCaptionEfectiveHours.Text = Resx.EffectiveHours;
            xrTableCellCaptionExtraHours.Text = Resx.ExtraHours;
            xrTableCellCaptionLate.Text = Resx.Delay;
            xrTableCellCaptionAbsenceInfo.Text = Resx.AbsenceInfo;
            xrTableCellCaptionTotalsExpected.Text = Resx.ExpectedHours;
            xrTableCellCaptionTotalsEfective.Text = Resx.EffectiveHours;
            xrTableCellCaptionTotalsExtra.Text = Resx.ExtraHours;
            xrTableCellCaptionTotalsTotalExtraHoursSunday.Text = Resx.Sunday;
            xrTableCellCaptionTotalsTotalExtraHoursHoliday.Text = Resx.Holiday;
            xrTableCellCaptionTotalsTotalInjustified.Text = Resx.UnjustifiedAbsences;
            xrTableCellCaptionTotalsTotalLate.Text = Resx.Delay;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
