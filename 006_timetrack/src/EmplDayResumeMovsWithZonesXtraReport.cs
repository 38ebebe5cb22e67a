using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Daily summary per employee with the zones of the day's movements.
    /// </summary>
    public partial class EmplDayResumeMovsWithZonesXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        private DataTable _days;

        public EmplDayResumeMovsWithZonesXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// The days of each employee in result are listed under the employee's line of selectedEmployees
        /// (both matched on idEmployee). An empty title keeps the default one.
        /// </summary>
        public void addData(DataTable selectedEmployees, DataTable result, DateTime startDate, DateTime endDate, string companyName, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelCompany.Text = companyName;
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(startDate) + " - " + logic.Utils.DateTimeToStringToShowToUser(endDate);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            _days = result;
            DataSource = selectedEmployees;
        }

        /// <summary>
        /// The master rows are the employees; each block lists only the current employee's rows.
        /// </summary>
        private void EmplDayResumeMovsWithZonesXtraReport_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {
            string idEmployee = (GetCurrentRow() as DataRowView)?["idEmployee"].ToString();
            DetailReport.DataSource = new DataView(_days, "idEmployee = '" + idEmployee + "'", "", DataViewRowState.CurrentRows);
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
            xrLabelReportTitle.Text = Resx.DailySummaryWithZones;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDateStr.Text = Resx.Date;
            xrTableCellCaptionWeekDayName.Text = Resx.Weekday;
            xrTableCellCaptionMovEntry1.Text = Resx.Entry;
            xrTableCellCaptionMovExit1.Text = Resx.Exit;
            xrTableCellCaptionMovEntry2.Text = Resx.Entry;
            xrTableCellCaptionMovExit2.Text = Resx.Exit;
            xrTableCellCaptionMovEntry3.Text = Resx.Entry;
            xrTableCellCaptionMovExit3.Text = Resx.Exit;
            xrTableCellCaptionExpectedHours.Text = Resx.ExpectedHours;
            xrTableCellCaptionEfectiveHours.Text = Resx.EffectiveHours;
            xrTableCellCaptionZones.Text = Resx.Zones;
            xrTableCellCaptionAbsenceInfo.Text = Resx.AbsenceInfo;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
