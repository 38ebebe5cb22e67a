using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The time between each entry and exit of the employees.
    /// </summary>
    public partial class XtraReportAccessEmployeesTime : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public XtraReportAccessEmployeesTime(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the entry/exit pairs; period is shown as given.
        /// </summary>
        public void addReportData(List<ReportAccessEmployeesTimeDto> reportAccessEmployeesTimeList, string period, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelPeriod.Text = period;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportAccessEmployeesTimeList;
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
            xrLabelReportTitle.Text = Resx.AccessTimes;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepartmentName.Text = Resx.Department;
            xrTableCellCaptionDeviceName.Text = Resx.Device;
            xrTableCellCaptionEntryMovement.Text = Resx.Entry;
            xrTableCellCaptionExitMovement.Text = Resx.Exit;
            xrTableCellCaptionTotalTime.Text = Resx.Time;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
