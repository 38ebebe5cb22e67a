using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// The year's vacation summary per employee with the department.
    /// </summary>
    public partial class EmployeesVacacionsResumeWithDepartmentXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public EmployeesVacacionsResumeWithDepartmentXtraReport(Logic logic)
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
            try
            {
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    Image logo = logic.Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
                    xrPictureBoxLogo.Image = logo ?? logic.Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception e)
            {
                time.track.utils.Shared.Log.Error("setLogo: " + e.Message, e);
            }
        }

        private void setLanguage()
        {
            xrLabelReportTitle.Text = Resx.ReportVacationsResume;
            xrLabelPeriodCaption.Text = Resx.Period + ":";
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionDepartment.Text = Resx.Department;
            xrTableCellCaptionTotal.Text = Resx.Total;
            xrTableCellCaptionApproved.Text = Resx.Approved;
            xrTableCellCaptionEnjoyed.Text = Resx.UsedDays;
            xrTableCellCaptionBalance.Text = Resx.Balance;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
