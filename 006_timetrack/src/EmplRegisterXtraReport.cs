using System;
using System.Collections.Generic;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track
{
    /// <summary>
    /// The identification methods registered for each employee.
    /// </summary>
    public partial class EmplRegisterXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;

        public EmplRegisterXtraReport(Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }

        /// <summary>
        /// Lists the employees.
        /// </summary>
        public void AddData(List<RegisterEmployeesReportViewModel> reportRegisterEmployeesList, bool brandConfig)
        {
            setLogo(brandConfig);
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            DataSource = reportRegisterEmployeesList;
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
            xrLabelReportTitle.Text = Resx.EmployeeRegistration;
            xrTableCellCaptionNumber.Text = Resx.Number;
            xrTableCellCaptionName.Text = Resx.Name;
            xrTableCellCaptionNameDepartment.Text = Resx.Department;
            xrTableCellCaptionPassword.Text = Resx.Password;
            xrTableCellCaptionCard.Text = Resx.Card;
            xrTableCellCaptionFingerPrint.Text = Resx.Fingerprint;
            xrTableCellCaptionFace.Text = Resx.Face;
            xrTableCellCaptionBioPhoto.Text = Resx.Photo;
            xrTableCellCaptionPalm.Text = Resx.Palm;
            xrLabelUserCaption.Text = Resx.User + ":";
        }
    }
}
