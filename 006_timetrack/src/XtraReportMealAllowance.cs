using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// Meal allowance per employee: the totals, then the days with movements, schedule and discounts.
    /// </summary>
    public partial class XtraReportMealAllowance : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        private List<MealAllowanceRowsReportViewModel> _rows;

        public XtraReportMealAllowance(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists each employee of report.Employees with the employee's rows. An empty title keeps the default one.
        /// </summary>
        public void AddData(MealAllowanceReportViewModel report, DateTime startDate, DateTime endDate, string companyName, string title, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelCompany.Text = companyName;
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
            xrLabelPeriod.Text = logic.Utils.DateTimeToStringToShowToUser(startDate) + " - " + logic.Utils.DateTimeToStringToShowToUser(endDate);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            _rows = report.Rows;
            DataSource = report.Employees;
        }

        /// <summary>
        /// The master rows are the employees; each block lists only the current employee's rows.
        /// </summary>
        private void XtraReportMealAllowance_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {
            var employee = GetCurrentRow() as MealAllowanceEmployeesReportViewModel;
            DetailReport.DataSource = _rows.Where(r => r.IdEmployee == employee?.IdEmployee).ToList();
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
            xrLabelReportTitle.Text = Resx.MealAllowance;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionDate.Text = Resx.Date;
            xrTableCellCaptionM1.Text = Resx.Entry;
            xrTableCellCaptionM2.Text = Resx.Exit;
            xrTableCellCaptionM3.Text = Resx.Entry;
            xrTableCellCaptionM4.Text = Resx.Exit;
            xrTableCellCaptionSchedule.Text = Resx.Schedule;
            xrTableCellCaptionEffective.Text = Resx.EffectiveHours;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
