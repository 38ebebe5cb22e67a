using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class Report_EmployeesDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrLabelCaptionNumber = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelNumber = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionDepartment = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDepartment = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionRhEmployeeNumber = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelRhEmployeeNumber = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionEnable = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEnable = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionJoinDate = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelJoinDate = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionCompanyWorkYears = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCompanyWorkYears = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionCompanyEmail = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCompanyEmail = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionCompanyPhone = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCompanyPhone = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionCompanyMobilePhone = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCompanyMobilePhone = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionGender = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelGender = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionDateBirth = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelDateBirth = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionAge = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelAge = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionNationalityName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelNationalityName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionAddress = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelAddress = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionPostalCode = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPostalCode = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionCityName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCityName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionCountryName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCountryName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionPersonalHousePhone = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPersonalHousePhone = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionPersonalMobilePhone = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPersonalMobilePhone = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionPersonalEmail = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPersonalEmail = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionFiscalNumber = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelFiscalNumber = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionIdentityTicket = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelIdentityTicket = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionIdentityTicketDate = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelIdentityTicketDate = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionIdentityTicketCityName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelIdentityTicketCityName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionPassportNumber = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPassportNumber = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionPassportCountryName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPassportCountryName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionRfidCard = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelRfidCard = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionFingerPrint = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelFingerPrint = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionBloodType = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelBloodType = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionEmergencyName1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmergencyName1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionEmergencyPhone1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmergencyPhone1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionEmergencyName2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmergencyName2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionEmergencyPhone2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmergencyPhone2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCaptionNotes = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelNotes = new DevExpress.XtraReports.UI.XRLabel();
            xrLineSeparator = new DevExpress.XtraReports.UI.XRLine();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrPageInfoDateTime = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabelUserCaption = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 20F;
            TopMargin.Name = "TopMargin";
            // 
            // xrLabelReportTitle
            // 
            xrLabelReportTitle.Font = new DXFont("Arial", 14.25F, DXFontStyle.Bold);
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(500F, 10F);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelReportTitle.SizeF = new System.Drawing.SizeF(599F, 35F);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "Report_Employees Detail";
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabelReportTitle });
            ReportHeader.HeightF = 100F;
            ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelCaptionNumber
            // 
            xrLabelCaptionNumber.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            xrLabelCaptionNumber.Name = "xrLabelCaptionNumber";
            xrLabelCaptionNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionNumber.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionNumber.StylePriority.UseFont = false;
            xrLabelCaptionNumber.StylePriority.UseTextAlignment = false;
            xrLabelCaptionNumber.Text = "Number:";
            xrLabelCaptionNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelNumber
            // 
            xrLabelNumber.Font = new DXFont("Arial", 8F);
            xrLabelNumber.LocationFloat = new DevExpress.Utils.PointFloat(200F, 5F);
            xrLabelNumber.Name = "xrLabelNumber";
            xrLabelNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelNumber.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelNumber.StylePriority.UseFont = false;
            xrLabelNumber.StylePriority.UseTextAlignment = false;
            xrLabelNumber.Text = "[Number]";
            xrLabelNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionName
            // 
            xrLabelCaptionName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionName.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 5F);
            xrLabelCaptionName.Name = "xrLabelCaptionName";
            xrLabelCaptionName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionName.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionName.StylePriority.UseFont = false;
            xrLabelCaptionName.StylePriority.UseTextAlignment = false;
            xrLabelCaptionName.Text = "Name:";
            xrLabelCaptionName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelName
            // 
            xrLabelName.Font = new DXFont("Arial", 8F);
            xrLabelName.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 5F);
            xrLabelName.Name = "xrLabelName";
            xrLabelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelName.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelName.StylePriority.UseFont = false;
            xrLabelName.StylePriority.UseTextAlignment = false;
            xrLabelName.Text = "[Name]";
            xrLabelName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionDepartment
            // 
            xrLabelCaptionDepartment.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionDepartment.LocationFloat = new DevExpress.Utils.PointFloat(0F, 23F);
            xrLabelCaptionDepartment.Name = "xrLabelCaptionDepartment";
            xrLabelCaptionDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionDepartment.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionDepartment.StylePriority.UseFont = false;
            xrLabelCaptionDepartment.StylePriority.UseTextAlignment = false;
            xrLabelCaptionDepartment.Text = "Department:";
            xrLabelCaptionDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelDepartment
            // 
            xrLabelDepartment.Font = new DXFont("Arial", 8F);
            xrLabelDepartment.LocationFloat = new DevExpress.Utils.PointFloat(200F, 23F);
            xrLabelDepartment.Name = "xrLabelDepartment";
            xrLabelDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelDepartment.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelDepartment.StylePriority.UseFont = false;
            xrLabelDepartment.StylePriority.UseTextAlignment = false;
            xrLabelDepartment.Text = "[Department]";
            xrLabelDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionRhEmployeeNumber
            // 
            xrLabelCaptionRhEmployeeNumber.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionRhEmployeeNumber.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 23F);
            xrLabelCaptionRhEmployeeNumber.Name = "xrLabelCaptionRhEmployeeNumber";
            xrLabelCaptionRhEmployeeNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionRhEmployeeNumber.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionRhEmployeeNumber.StylePriority.UseFont = false;
            xrLabelCaptionRhEmployeeNumber.StylePriority.UseTextAlignment = false;
            xrLabelCaptionRhEmployeeNumber.Text = "Rh Employee Number:";
            xrLabelCaptionRhEmployeeNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelRhEmployeeNumber
            // 
            xrLabelRhEmployeeNumber.Font = new DXFont("Arial", 8F);
            xrLabelRhEmployeeNumber.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 23F);
            xrLabelRhEmployeeNumber.Name = "xrLabelRhEmployeeNumber";
            xrLabelRhEmployeeNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelRhEmployeeNumber.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelRhEmployeeNumber.StylePriority.UseFont = false;
            xrLabelRhEmployeeNumber.StylePriority.UseTextAlignment = false;
            xrLabelRhEmployeeNumber.Text = "[RhEmployeeNumber]";
            xrLabelRhEmployeeNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionEnable
            // 
            xrLabelCaptionEnable.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionEnable.LocationFloat = new DevExpress.Utils.PointFloat(0F, 41F);
            xrLabelCaptionEnable.Name = "xrLabelCaptionEnable";
            xrLabelCaptionEnable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionEnable.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionEnable.StylePriority.UseFont = false;
            xrLabelCaptionEnable.StylePriority.UseTextAlignment = false;
            xrLabelCaptionEnable.Text = "Enable:";
            xrLabelCaptionEnable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEnable
            // 
            xrLabelEnable.Font = new DXFont("Arial", 8F);
            xrLabelEnable.LocationFloat = new DevExpress.Utils.PointFloat(200F, 41F);
            xrLabelEnable.Name = "xrLabelEnable";
            xrLabelEnable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelEnable.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelEnable.StylePriority.UseFont = false;
            xrLabelEnable.StylePriority.UseTextAlignment = false;
            xrLabelEnable.Text = "[Enable]";
            xrLabelEnable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionJoinDate
            // 
            xrLabelCaptionJoinDate.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionJoinDate.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 41F);
            xrLabelCaptionJoinDate.Name = "xrLabelCaptionJoinDate";
            xrLabelCaptionJoinDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionJoinDate.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionJoinDate.StylePriority.UseFont = false;
            xrLabelCaptionJoinDate.StylePriority.UseTextAlignment = false;
            xrLabelCaptionJoinDate.Text = "Join Date:";
            xrLabelCaptionJoinDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelJoinDate
            // 
            xrLabelJoinDate.Font = new DXFont("Arial", 8F);
            xrLabelJoinDate.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 41F);
            xrLabelJoinDate.Name = "xrLabelJoinDate";
            xrLabelJoinDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelJoinDate.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelJoinDate.StylePriority.UseFont = false;
            xrLabelJoinDate.StylePriority.UseTextAlignment = false;
            xrLabelJoinDate.Text = "[JoinDate]";
            xrLabelJoinDate.TextFormatString = "{0:dd-MM-yyyy}";
            xrLabelJoinDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionCompanyWorkYears
            // 
            xrLabelCaptionCompanyWorkYears.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionCompanyWorkYears.LocationFloat = new DevExpress.Utils.PointFloat(0F, 59F);
            xrLabelCaptionCompanyWorkYears.Name = "xrLabelCaptionCompanyWorkYears";
            xrLabelCaptionCompanyWorkYears.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionCompanyWorkYears.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionCompanyWorkYears.StylePriority.UseFont = false;
            xrLabelCaptionCompanyWorkYears.StylePriority.UseTextAlignment = false;
            xrLabelCaptionCompanyWorkYears.Text = "Company Work Years:";
            xrLabelCaptionCompanyWorkYears.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCompanyWorkYears
            // 
            xrLabelCompanyWorkYears.Font = new DXFont("Arial", 8F);
            xrLabelCompanyWorkYears.LocationFloat = new DevExpress.Utils.PointFloat(200F, 59F);
            xrLabelCompanyWorkYears.Name = "xrLabelCompanyWorkYears";
            xrLabelCompanyWorkYears.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCompanyWorkYears.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelCompanyWorkYears.StylePriority.UseFont = false;
            xrLabelCompanyWorkYears.StylePriority.UseTextAlignment = false;
            xrLabelCompanyWorkYears.Text = "[CompanyWorkYears]";
            xrLabelCompanyWorkYears.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionCompanyEmail
            // 
            xrLabelCaptionCompanyEmail.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionCompanyEmail.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 59F);
            xrLabelCaptionCompanyEmail.Name = "xrLabelCaptionCompanyEmail";
            xrLabelCaptionCompanyEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionCompanyEmail.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionCompanyEmail.StylePriority.UseFont = false;
            xrLabelCaptionCompanyEmail.StylePriority.UseTextAlignment = false;
            xrLabelCaptionCompanyEmail.Text = "Company Email:";
            xrLabelCaptionCompanyEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCompanyEmail
            // 
            xrLabelCompanyEmail.Font = new DXFont("Arial", 8F);
            xrLabelCompanyEmail.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 59F);
            xrLabelCompanyEmail.Name = "xrLabelCompanyEmail";
            xrLabelCompanyEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCompanyEmail.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelCompanyEmail.StylePriority.UseFont = false;
            xrLabelCompanyEmail.StylePriority.UseTextAlignment = false;
            xrLabelCompanyEmail.Text = "[CompanyEmail]";
            xrLabelCompanyEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionCompanyPhone
            // 
            xrLabelCaptionCompanyPhone.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionCompanyPhone.LocationFloat = new DevExpress.Utils.PointFloat(0F, 77F);
            xrLabelCaptionCompanyPhone.Name = "xrLabelCaptionCompanyPhone";
            xrLabelCaptionCompanyPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionCompanyPhone.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionCompanyPhone.StylePriority.UseFont = false;
            xrLabelCaptionCompanyPhone.StylePriority.UseTextAlignment = false;
            xrLabelCaptionCompanyPhone.Text = "Company Phone:";
            xrLabelCaptionCompanyPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCompanyPhone
            // 
            xrLabelCompanyPhone.Font = new DXFont("Arial", 8F);
            xrLabelCompanyPhone.LocationFloat = new DevExpress.Utils.PointFloat(200F, 77F);
            xrLabelCompanyPhone.Name = "xrLabelCompanyPhone";
            xrLabelCompanyPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCompanyPhone.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelCompanyPhone.StylePriority.UseFont = false;
            xrLabelCompanyPhone.StylePriority.UseTextAlignment = false;
            xrLabelCompanyPhone.Text = "[CompanyPhone]";
            xrLabelCompanyPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionCompanyMobilePhone
            // 
            xrLabelCaptionCompanyMobilePhone.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionCompanyMobilePhone.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 77F);
            xrLabelCaptionCompanyMobilePhone.Name = "xrLabelCaptionCompanyMobilePhone";
            xrLabelCaptionCompanyMobilePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionCompanyMobilePhone.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionCompanyMobilePhone.StylePriority.UseFont = false;
            xrLabelCaptionCompanyMobilePhone.StylePriority.UseTextAlignment = false;
            xrLabelCaptionCompanyMobilePhone.Text = "Company Mobile Phone:";
            xrLabelCaptionCompanyMobilePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCompanyMobilePhone
            // 
            xrLabelCompanyMobilePhone.Font = new DXFont("Arial", 8F);
            xrLabelCompanyMobilePhone.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 77F);
            xrLabelCompanyMobilePhone.Name = "xrLabelCompanyMobilePhone";
            xrLabelCompanyMobilePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCompanyMobilePhone.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelCompanyMobilePhone.StylePriority.UseFont = false;
            xrLabelCompanyMobilePhone.StylePriority.UseTextAlignment = false;
            xrLabelCompanyMobilePhone.Text = "[CompanyMobilePhone]";
            xrLabelCompanyMobilePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionGender
            // 
            xrLabelCaptionGender.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionGender.LocationFloat = new DevExpress.Utils.PointFloat(0F, 95F);
            xrLabelCaptionGender.Name = "xrLabelCaptionGender";
            xrLabelCaptionGender.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionGender.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionGender.StylePriority.UseFont = false;
            xrLabelCaptionGender.StylePriority.UseTextAlignment = false;
            xrLabelCaptionGender.Text = "Gender:";
            xrLabelCaptionGender.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelGender
            // 
            xrLabelGender.Font = new DXFont("Arial", 8F);
            xrLabelGender.LocationFloat = new DevExpress.Utils.PointFloat(200F, 95F);
            xrLabelGender.Name = "xrLabelGender";
            xrLabelGender.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelGender.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelGender.StylePriority.UseFont = false;
            xrLabelGender.StylePriority.UseTextAlignment = false;
            xrLabelGender.Text = "[Gender]";
            xrLabelGender.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionDateBirth
            // 
            xrLabelCaptionDateBirth.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionDateBirth.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 95F);
            xrLabelCaptionDateBirth.Name = "xrLabelCaptionDateBirth";
            xrLabelCaptionDateBirth.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionDateBirth.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionDateBirth.StylePriority.UseFont = false;
            xrLabelCaptionDateBirth.StylePriority.UseTextAlignment = false;
            xrLabelCaptionDateBirth.Text = "Date Birth:";
            xrLabelCaptionDateBirth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelDateBirth
            // 
            xrLabelDateBirth.Font = new DXFont("Arial", 8F);
            xrLabelDateBirth.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 95F);
            xrLabelDateBirth.Name = "xrLabelDateBirth";
            xrLabelDateBirth.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelDateBirth.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelDateBirth.StylePriority.UseFont = false;
            xrLabelDateBirth.StylePriority.UseTextAlignment = false;
            xrLabelDateBirth.Text = "[DateBirth]";
            xrLabelDateBirth.TextFormatString = "{0:dd-MM-yyyy}";
            xrLabelDateBirth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionAge
            // 
            xrLabelCaptionAge.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionAge.LocationFloat = new DevExpress.Utils.PointFloat(0F, 113F);
            xrLabelCaptionAge.Name = "xrLabelCaptionAge";
            xrLabelCaptionAge.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionAge.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionAge.StylePriority.UseFont = false;
            xrLabelCaptionAge.StylePriority.UseTextAlignment = false;
            xrLabelCaptionAge.Text = "Age:";
            xrLabelCaptionAge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelAge
            // 
            xrLabelAge.Font = new DXFont("Arial", 8F);
            xrLabelAge.LocationFloat = new DevExpress.Utils.PointFloat(200F, 113F);
            xrLabelAge.Name = "xrLabelAge";
            xrLabelAge.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelAge.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelAge.StylePriority.UseFont = false;
            xrLabelAge.StylePriority.UseTextAlignment = false;
            xrLabelAge.Text = "[Age]";
            xrLabelAge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionNationalityName
            // 
            xrLabelCaptionNationalityName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionNationalityName.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 113F);
            xrLabelCaptionNationalityName.Name = "xrLabelCaptionNationalityName";
            xrLabelCaptionNationalityName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionNationalityName.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionNationalityName.StylePriority.UseFont = false;
            xrLabelCaptionNationalityName.StylePriority.UseTextAlignment = false;
            xrLabelCaptionNationalityName.Text = "Nationality Name:";
            xrLabelCaptionNationalityName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelNationalityName
            // 
            xrLabelNationalityName.Font = new DXFont("Arial", 8F);
            xrLabelNationalityName.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 113F);
            xrLabelNationalityName.Name = "xrLabelNationalityName";
            xrLabelNationalityName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelNationalityName.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelNationalityName.StylePriority.UseFont = false;
            xrLabelNationalityName.StylePriority.UseTextAlignment = false;
            xrLabelNationalityName.Text = "[NationalityName]";
            xrLabelNationalityName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionAddress
            // 
            xrLabelCaptionAddress.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionAddress.LocationFloat = new DevExpress.Utils.PointFloat(0F, 131F);
            xrLabelCaptionAddress.Name = "xrLabelCaptionAddress";
            xrLabelCaptionAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionAddress.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionAddress.StylePriority.UseFont = false;
            xrLabelCaptionAddress.StylePriority.UseTextAlignment = false;
            xrLabelCaptionAddress.Text = "Address:";
            xrLabelCaptionAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelAddress
            // 
            xrLabelAddress.Font = new DXFont("Arial", 8F);
            xrLabelAddress.LocationFloat = new DevExpress.Utils.PointFloat(200F, 131F);
            xrLabelAddress.Name = "xrLabelAddress";
            xrLabelAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelAddress.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelAddress.StylePriority.UseFont = false;
            xrLabelAddress.StylePriority.UseTextAlignment = false;
            xrLabelAddress.Text = "[Address]";
            xrLabelAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionPostalCode
            // 
            xrLabelCaptionPostalCode.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionPostalCode.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 131F);
            xrLabelCaptionPostalCode.Name = "xrLabelCaptionPostalCode";
            xrLabelCaptionPostalCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionPostalCode.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionPostalCode.StylePriority.UseFont = false;
            xrLabelCaptionPostalCode.StylePriority.UseTextAlignment = false;
            xrLabelCaptionPostalCode.Text = "Postal Code:";
            xrLabelCaptionPostalCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelPostalCode
            // 
            xrLabelPostalCode.Font = new DXFont("Arial", 8F);
            xrLabelPostalCode.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 131F);
            xrLabelPostalCode.Name = "xrLabelPostalCode";
            xrLabelPostalCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelPostalCode.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelPostalCode.StylePriority.UseFont = false;
            xrLabelPostalCode.StylePriority.UseTextAlignment = false;
            xrLabelPostalCode.Text = "[PostalCode]";
            xrLabelPostalCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionCityName
            // 
            xrLabelCaptionCityName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionCityName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 149F);
            xrLabelCaptionCityName.Name = "xrLabelCaptionCityName";
            xrLabelCaptionCityName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionCityName.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionCityName.StylePriority.UseFont = false;
            xrLabelCaptionCityName.StylePriority.UseTextAlignment = false;
            xrLabelCaptionCityName.Text = "City Name:";
            xrLabelCaptionCityName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCityName
            // 
            xrLabelCityName.Font = new DXFont("Arial", 8F);
            xrLabelCityName.LocationFloat = new DevExpress.Utils.PointFloat(200F, 149F);
            xrLabelCityName.Name = "xrLabelCityName";
            xrLabelCityName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCityName.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelCityName.StylePriority.UseFont = false;
            xrLabelCityName.StylePriority.UseTextAlignment = false;
            xrLabelCityName.Text = "[CityName]";
            xrLabelCityName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionCountryName
            // 
            xrLabelCaptionCountryName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionCountryName.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 149F);
            xrLabelCaptionCountryName.Name = "xrLabelCaptionCountryName";
            xrLabelCaptionCountryName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionCountryName.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionCountryName.StylePriority.UseFont = false;
            xrLabelCaptionCountryName.StylePriority.UseTextAlignment = false;
            xrLabelCaptionCountryName.Text = "Country Name:";
            xrLabelCaptionCountryName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCountryName
            // 
            xrLabelCountryName.Font = new DXFont("Arial", 8F);
            xrLabelCountryName.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 149F);
            xrLabelCountryName.Name = "xrLabelCountryName";
            xrLabelCountryName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCountryName.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelCountryName.StylePriority.UseFont = false;
            xrLabelCountryName.StylePriority.UseTextAlignment = false;
            xrLabelCountryName.Text = "[CountryName]";
            xrLabelCountryName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionPersonalHousePhone
            // 
            xrLabelCaptionPersonalHousePhone.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionPersonalHousePhone.LocationFloat = new DevExpress.Utils.PointFloat(0F, 167F);
            xrLabelCaptionPersonalHousePhone.Name = "xrLabelCaptionPersonalHousePhone";
            xrLabelCaptionPersonalHousePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionPersonalHousePhone.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionPersonalHousePhone.StylePriority.UseFont = false;
            xrLabelCaptionPersonalHousePhone.StylePriority.UseTextAlignment = false;
            xrLabelCaptionPersonalHousePhone.Text = "Personal House Phone:";
            xrLabelCaptionPersonalHousePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelPersonalHousePhone
            // 
            xrLabelPersonalHousePhone.Font = new DXFont("Arial", 8F);
            xrLabelPersonalHousePhone.LocationFloat = new DevExpress.Utils.PointFloat(200F, 167F);
            xrLabelPersonalHousePhone.Name = "xrLabelPersonalHousePhone";
            xrLabelPersonalHousePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelPersonalHousePhone.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelPersonalHousePhone.StylePriority.UseFont = false;
            xrLabelPersonalHousePhone.StylePriority.UseTextAlignment = false;
            xrLabelPersonalHousePhone.Text = "[PersonalHousePhone]";
            xrLabelPersonalHousePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionPersonalMobilePhone
            // 
            xrLabelCaptionPersonalMobilePhone.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionPersonalMobilePhone.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 167F);
            xrLabelCaptionPersonalMobilePhone.Name = "xrLabelCaptionPersonalMobilePhone";
            xrLabelCaptionPersonalMobilePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionPersonalMobilePhone.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionPersonalMobilePhone.StylePriority.UseFont = false;
            xrLabelCaptionPersonalMobilePhone.StylePriority.UseTextAlignment = false;
            xrLabelCaptionPersonalMobilePhone.Text = "Personal Mobile Phone:";
            xrLabelCaptionPersonalMobilePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelPersonalMobilePhone
            // 
            xrLabelPersonalMobilePhone.Font = new DXFont("Arial", 8F);
            xrLabelPersonalMobilePhone.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 167F);
            xrLabelPersonalMobilePhone.Name = "xrLabelPersonalMobilePhone";
            xrLabelPersonalMobilePhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelPersonalMobilePhone.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelPersonalMobilePhone.StylePriority.UseFont = false;
            xrLabelPersonalMobilePhone.StylePriority.UseTextAlignment = false;
            xrLabelPersonalMobilePhone.Text = "[PersonalMobilePhone]";
            xrLabelPersonalMobilePhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionPersonalEmail
            // 
            xrLabelCaptionPersonalEmail.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionPersonalEmail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 185F);
            xrLabelCaptionPersonalEmail.Name = "xrLabelCaptionPersonalEmail";
            xrLabelCaptionPersonalEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionPersonalEmail.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionPersonalEmail.StylePriority.UseFont = false;
            xrLabelCaptionPersonalEmail.StylePriority.UseTextAlignment = false;
            xrLabelCaptionPersonalEmail.Text = "Personal Email:";
            xrLabelCaptionPersonalEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelPersonalEmail
            // 
            xrLabelPersonalEmail.Font = new DXFont("Arial", 8F);
            xrLabelPersonalEmail.LocationFloat = new DevExpress.Utils.PointFloat(200F, 185F);
            xrLabelPersonalEmail.Name = "xrLabelPersonalEmail";
            xrLabelPersonalEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelPersonalEmail.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelPersonalEmail.StylePriority.UseFont = false;
            xrLabelPersonalEmail.StylePriority.UseTextAlignment = false;
            xrLabelPersonalEmail.Text = "[PersonalEmail]";
            xrLabelPersonalEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionFiscalNumber
            // 
            xrLabelCaptionFiscalNumber.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionFiscalNumber.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 185F);
            xrLabelCaptionFiscalNumber.Name = "xrLabelCaptionFiscalNumber";
            xrLabelCaptionFiscalNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionFiscalNumber.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionFiscalNumber.StylePriority.UseFont = false;
            xrLabelCaptionFiscalNumber.StylePriority.UseTextAlignment = false;
            xrLabelCaptionFiscalNumber.Text = "Fiscal Number:";
            xrLabelCaptionFiscalNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelFiscalNumber
            // 
            xrLabelFiscalNumber.Font = new DXFont("Arial", 8F);
            xrLabelFiscalNumber.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 185F);
            xrLabelFiscalNumber.Name = "xrLabelFiscalNumber";
            xrLabelFiscalNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelFiscalNumber.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelFiscalNumber.StylePriority.UseFont = false;
            xrLabelFiscalNumber.StylePriority.UseTextAlignment = false;
            xrLabelFiscalNumber.Text = "[FiscalNumber]";
            xrLabelFiscalNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionIdentityTicket
            // 
            xrLabelCaptionIdentityTicket.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionIdentityTicket.LocationFloat = new DevExpress.Utils.PointFloat(0F, 203F);
            xrLabelCaptionIdentityTicket.Name = "xrLabelCaptionIdentityTicket";
            xrLabelCaptionIdentityTicket.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionIdentityTicket.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionIdentityTicket.StylePriority.UseFont = false;
            xrLabelCaptionIdentityTicket.StylePriority.UseTextAlignment = false;
            xrLabelCaptionIdentityTicket.Text = "Identity Ticket:";
            xrLabelCaptionIdentityTicket.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelIdentityTicket
            // 
            xrLabelIdentityTicket.Font = new DXFont("Arial", 8F);
            xrLabelIdentityTicket.LocationFloat = new DevExpress.Utils.PointFloat(200F, 203F);
            xrLabelIdentityTicket.Name = "xrLabelIdentityTicket";
            xrLabelIdentityTicket.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelIdentityTicket.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelIdentityTicket.StylePriority.UseFont = false;
            xrLabelIdentityTicket.StylePriority.UseTextAlignment = false;
            xrLabelIdentityTicket.Text = "[IdentityTicket]";
            xrLabelIdentityTicket.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionIdentityTicketDate
            // 
            xrLabelCaptionIdentityTicketDate.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionIdentityTicketDate.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 203F);
            xrLabelCaptionIdentityTicketDate.Name = "xrLabelCaptionIdentityTicketDate";
            xrLabelCaptionIdentityTicketDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionIdentityTicketDate.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionIdentityTicketDate.StylePriority.UseFont = false;
            xrLabelCaptionIdentityTicketDate.StylePriority.UseTextAlignment = false;
            xrLabelCaptionIdentityTicketDate.Text = "Identity Ticket Date:";
            xrLabelCaptionIdentityTicketDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelIdentityTicketDate
            // 
            xrLabelIdentityTicketDate.Font = new DXFont("Arial", 8F);
            xrLabelIdentityTicketDate.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 203F);
            xrLabelIdentityTicketDate.Name = "xrLabelIdentityTicketDate";
            xrLabelIdentityTicketDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelIdentityTicketDate.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelIdentityTicketDate.StylePriority.UseFont = false;
            xrLabelIdentityTicketDate.StylePriority.UseTextAlignment = false;
            xrLabelIdentityTicketDate.Text = "[IdentityTicketDate]";
            xrLabelIdentityTicketDate.TextFormatString = "{0:dd-MM-yyyy}";
            xrLabelIdentityTicketDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionIdentityTicketCityName
            // 
            xrLabelCaptionIdentityTicketCityName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionIdentityTicketCityName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 221F);
            xrLabelCaptionIdentityTicketCityName.Name = "xrLabelCaptionIdentityTicketCityName";
            xrLabelCaptionIdentityTicketCityName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionIdentityTicketCityName.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionIdentityTicketCityName.StylePriority.UseFont = false;
            xrLabelCaptionIdentityTicketCityName.StylePriority.UseTextAlignment = false;
            xrLabelCaptionIdentityTicketCityName.Text = "Identity Ticket City Name:";
            xrLabelCaptionIdentityTicketCityName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelIdentityTicketCityName
            // 
            xrLabelIdentityTicketCityName.Font = new DXFont("Arial", 8F);
            xrLabelIdentityTicketCityName.LocationFloat = new DevExpress.Utils.PointFloat(200F, 221F);
            xrLabelIdentityTicketCityName.Name = "xrLabelIdentityTicketCityName";
            xrLabelIdentityTicketCityName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelIdentityTicketCityName.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelIdentityTicketCityName.StylePriority.UseFont = false;
            xrLabelIdentityTicketCityName.StylePriority.UseTextAlignment = false;
            xrLabelIdentityTicketCityName.Text = "[IdentityTicketCityName]";
            xrLabelIdentityTicketCityName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionPassportNumber
            // 
            xrLabelCaptionPassportNumber.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionPassportNumber.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 221F);
            xrLabelCaptionPassportNumber.Name = "xrLabelCaptionPassportNumber";
            xrLabelCaptionPassportNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionPassportNumber.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionPassportNumber.StylePriority.UseFont = false;
            xrLabelCaptionPassportNumber.StylePriority.UseTextAlignment = false;
            xrLabelCaptionPassportNumber.Text = "Passport Number:";
            xrLabelCaptionPassportNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelPassportNumber
            // 
            xrLabelPassportNumber.Font = new DXFont("Arial", 8F);
            xrLabelPassportNumber.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 221F);
            xrLabelPassportNumber.Name = "xrLabelPassportNumber";
            xrLabelPassportNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelPassportNumber.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelPassportNumber.StylePriority.UseFont = false;
            xrLabelPassportNumber.StylePriority.UseTextAlignment = false;
            xrLabelPassportNumber.Text = "[PassportNumber]";
            xrLabelPassportNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionPassportCountryName
            // 
            xrLabelCaptionPassportCountryName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionPassportCountryName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 239F);
            xrLabelCaptionPassportCountryName.Name = "xrLabelCaptionPassportCountryName";
            xrLabelCaptionPassportCountryName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionPassportCountryName.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionPassportCountryName.StylePriority.UseFont = false;
            xrLabelCaptionPassportCountryName.StylePriority.UseTextAlignment = false;
            xrLabelCaptionPassportCountryName.Text = "Passport Country Name:";
            xrLabelCaptionPassportCountryName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelPassportCountryName
            // 
            xrLabelPassportCountryName.Font = new DXFont("Arial", 8F);
            xrLabelPassportCountryName.LocationFloat = new DevExpress.Utils.PointFloat(200F, 239F);
            xrLabelPassportCountryName.Name = "xrLabelPassportCountryName";
            xrLabelPassportCountryName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelPassportCountryName.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelPassportCountryName.StylePriority.UseFont = false;
            xrLabelPassportCountryName.StylePriority.UseTextAlignment = false;
            xrLabelPassportCountryName.Text = "[PassportCountryName]";
            xrLabelPassportCountryName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionRfidCard
            // 
            xrLabelCaptionRfidCard.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionRfidCard.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 239F);
            xrLabelCaptionRfidCard.Name = "xrLabelCaptionRfidCard";
            xrLabelCaptionRfidCard.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionRfidCard.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionRfidCard.StylePriority.UseFont = false;
            xrLabelCaptionRfidCard.StylePriority.UseTextAlignment = false;
            xrLabelCaptionRfidCard.Text = "Rfid Card:";
            xrLabelCaptionRfidCard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelRfidCard
            // 
            xrLabelRfidCard.Font = new DXFont("Arial", 8F);
            xrLabelRfidCard.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 239F);
            xrLabelRfidCard.Name = "xrLabelRfidCard";
            xrLabelRfidCard.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelRfidCard.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelRfidCard.StylePriority.UseFont = false;
            xrLabelRfidCard.StylePriority.UseTextAlignment = false;
            xrLabelRfidCard.Text = "[RfidCard]";
            xrLabelRfidCard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionFingerPrint
            // 
            xrLabelCaptionFingerPrint.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionFingerPrint.LocationFloat = new DevExpress.Utils.PointFloat(0F, 257F);
            xrLabelCaptionFingerPrint.Name = "xrLabelCaptionFingerPrint";
            xrLabelCaptionFingerPrint.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionFingerPrint.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionFingerPrint.StylePriority.UseFont = false;
            xrLabelCaptionFingerPrint.StylePriority.UseTextAlignment = false;
            xrLabelCaptionFingerPrint.Text = "Finger Print:";
            xrLabelCaptionFingerPrint.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelFingerPrint
            // 
            xrLabelFingerPrint.Font = new DXFont("Arial", 8F);
            xrLabelFingerPrint.LocationFloat = new DevExpress.Utils.PointFloat(200F, 257F);
            xrLabelFingerPrint.Name = "xrLabelFingerPrint";
            xrLabelFingerPrint.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelFingerPrint.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelFingerPrint.StylePriority.UseFont = false;
            xrLabelFingerPrint.StylePriority.UseTextAlignment = false;
            xrLabelFingerPrint.Text = "[FingerPrint]";
            xrLabelFingerPrint.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionBloodType
            // 
            xrLabelCaptionBloodType.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionBloodType.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 257F);
            xrLabelCaptionBloodType.Name = "xrLabelCaptionBloodType";
            xrLabelCaptionBloodType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionBloodType.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionBloodType.StylePriority.UseFont = false;
            xrLabelCaptionBloodType.StylePriority.UseTextAlignment = false;
            xrLabelCaptionBloodType.Text = "Blood Type:";
            xrLabelCaptionBloodType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelBloodType
            // 
            xrLabelBloodType.Font = new DXFont("Arial", 8F);
            xrLabelBloodType.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 257F);
            xrLabelBloodType.Name = "xrLabelBloodType";
            xrLabelBloodType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelBloodType.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelBloodType.StylePriority.UseFont = false;
            xrLabelBloodType.StylePriority.UseTextAlignment = false;
            xrLabelBloodType.Text = "[BloodType]";
            xrLabelBloodType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionEmergencyName1
            // 
            xrLabelCaptionEmergencyName1.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionEmergencyName1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 275F);
            xrLabelCaptionEmergencyName1.Name = "xrLabelCaptionEmergencyName1";
            xrLabelCaptionEmergencyName1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionEmergencyName1.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionEmergencyName1.StylePriority.UseFont = false;
            xrLabelCaptionEmergencyName1.StylePriority.UseTextAlignment = false;
            xrLabelCaptionEmergencyName1.Text = "Emergency Name1:";
            xrLabelCaptionEmergencyName1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEmergencyName1
            // 
            xrLabelEmergencyName1.Font = new DXFont("Arial", 8F);
            xrLabelEmergencyName1.LocationFloat = new DevExpress.Utils.PointFloat(200F, 275F);
            xrLabelEmergencyName1.Name = "xrLabelEmergencyName1";
            xrLabelEmergencyName1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelEmergencyName1.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelEmergencyName1.StylePriority.UseFont = false;
            xrLabelEmergencyName1.StylePriority.UseTextAlignment = false;
            xrLabelEmergencyName1.Text = "[EmergencyName1]";
            xrLabelEmergencyName1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionEmergencyPhone1
            // 
            xrLabelCaptionEmergencyPhone1.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionEmergencyPhone1.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 275F);
            xrLabelCaptionEmergencyPhone1.Name = "xrLabelCaptionEmergencyPhone1";
            xrLabelCaptionEmergencyPhone1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionEmergencyPhone1.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionEmergencyPhone1.StylePriority.UseFont = false;
            xrLabelCaptionEmergencyPhone1.StylePriority.UseTextAlignment = false;
            xrLabelCaptionEmergencyPhone1.Text = "Emergency Phone1:";
            xrLabelCaptionEmergencyPhone1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEmergencyPhone1
            // 
            xrLabelEmergencyPhone1.Font = new DXFont("Arial", 8F);
            xrLabelEmergencyPhone1.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 275F);
            xrLabelEmergencyPhone1.Name = "xrLabelEmergencyPhone1";
            xrLabelEmergencyPhone1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelEmergencyPhone1.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelEmergencyPhone1.StylePriority.UseFont = false;
            xrLabelEmergencyPhone1.StylePriority.UseTextAlignment = false;
            xrLabelEmergencyPhone1.Text = "[EmergencyPhone1]";
            xrLabelEmergencyPhone1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionEmergencyName2
            // 
            xrLabelCaptionEmergencyName2.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionEmergencyName2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 293F);
            xrLabelCaptionEmergencyName2.Name = "xrLabelCaptionEmergencyName2";
            xrLabelCaptionEmergencyName2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionEmergencyName2.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionEmergencyName2.StylePriority.UseFont = false;
            xrLabelCaptionEmergencyName2.StylePriority.UseTextAlignment = false;
            xrLabelCaptionEmergencyName2.Text = "Emergency Name2:";
            xrLabelCaptionEmergencyName2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEmergencyName2
            // 
            xrLabelEmergencyName2.Font = new DXFont("Arial", 8F);
            xrLabelEmergencyName2.LocationFloat = new DevExpress.Utils.PointFloat(200F, 293F);
            xrLabelEmergencyName2.Name = "xrLabelEmergencyName2";
            xrLabelEmergencyName2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelEmergencyName2.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelEmergencyName2.StylePriority.UseFont = false;
            xrLabelEmergencyName2.StylePriority.UseTextAlignment = false;
            xrLabelEmergencyName2.Text = "[EmergencyName2]";
            xrLabelEmergencyName2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionEmergencyPhone2
            // 
            xrLabelCaptionEmergencyPhone2.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionEmergencyPhone2.LocationFloat = new DevExpress.Utils.PointFloat(549.5F, 293F);
            xrLabelCaptionEmergencyPhone2.Name = "xrLabelCaptionEmergencyPhone2";
            xrLabelCaptionEmergencyPhone2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionEmergencyPhone2.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionEmergencyPhone2.StylePriority.UseFont = false;
            xrLabelCaptionEmergencyPhone2.StylePriority.UseTextAlignment = false;
            xrLabelCaptionEmergencyPhone2.Text = "Emergency Phone2:";
            xrLabelCaptionEmergencyPhone2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEmergencyPhone2
            // 
            xrLabelEmergencyPhone2.Font = new DXFont("Arial", 8F);
            xrLabelEmergencyPhone2.LocationFloat = new DevExpress.Utils.PointFloat(749.5F, 293F);
            xrLabelEmergencyPhone2.Name = "xrLabelEmergencyPhone2";
            xrLabelEmergencyPhone2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelEmergencyPhone2.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelEmergencyPhone2.StylePriority.UseFont = false;
            xrLabelEmergencyPhone2.StylePriority.UseTextAlignment = false;
            xrLabelEmergencyPhone2.Text = "[EmergencyPhone2]";
            xrLabelEmergencyPhone2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelCaptionNotes
            // 
            xrLabelCaptionNotes.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabelCaptionNotes.LocationFloat = new DevExpress.Utils.PointFloat(0F, 311F);
            xrLabelCaptionNotes.Name = "xrLabelCaptionNotes";
            xrLabelCaptionNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCaptionNotes.SizeF = new System.Drawing.SizeF(200F, 18F);
            xrLabelCaptionNotes.StylePriority.UseFont = false;
            xrLabelCaptionNotes.StylePriority.UseTextAlignment = false;
            xrLabelCaptionNotes.Text = "Notes:";
            xrLabelCaptionNotes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelNotes
            // 
            xrLabelNotes.Font = new DXFont("Arial", 8F);
            xrLabelNotes.LocationFloat = new DevExpress.Utils.PointFloat(200F, 311F);
            xrLabelNotes.Name = "xrLabelNotes";
            xrLabelNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelNotes.SizeF = new System.Drawing.SizeF(349.5F, 18F);
            xrLabelNotes.StylePriority.UseFont = false;
            xrLabelNotes.StylePriority.UseTextAlignment = false;
            xrLabelNotes.Text = "[Notes]";
            xrLabelNotes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLineSeparator
            // 
            xrLineSeparator.LocationFloat = new DevExpress.Utils.PointFloat(0F, 334F);
            xrLineSeparator.Name = "xrLineSeparator";
            xrLineSeparator.SizeF = new System.Drawing.SizeF(1099F, 8F);
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabelCaptionNumber, xrLabelNumber, xrLabelCaptionName, xrLabelName, xrLabelCaptionDepartment, xrLabelDepartment, xrLabelCaptionRhEmployeeNumber, xrLabelRhEmployeeNumber, xrLabelCaptionEnable, xrLabelEnable, xrLabelCaptionJoinDate, xrLabelJoinDate, xrLabelCaptionCompanyWorkYears, xrLabelCompanyWorkYears, xrLabelCaptionCompanyEmail, xrLabelCompanyEmail, xrLabelCaptionCompanyPhone, xrLabelCompanyPhone, xrLabelCaptionCompanyMobilePhone, xrLabelCompanyMobilePhone, xrLabelCaptionGender, xrLabelGender, xrLabelCaptionDateBirth, xrLabelDateBirth, xrLabelCaptionAge, xrLabelAge, xrLabelCaptionNationalityName, xrLabelNationalityName, xrLabelCaptionAddress, xrLabelAddress, xrLabelCaptionPostalCode, xrLabelPostalCode, xrLabelCaptionCityName, xrLabelCityName, xrLabelCaptionCountryName, xrLabelCountryName, xrLabelCaptionPersonalHousePhone, xrLabelPersonalHousePhone, xrLabelCaptionPersonalMobilePhone, xrLabelPersonalMobilePhone, xrLabelCaptionPersonalEmail, xrLabelPersonalEmail, xrLabelCaptionFiscalNumber, xrLabelFiscalNumber, xrLabelCaptionIdentityTicket, xrLabelIdentityTicket, xrLabelCaptionIdentityTicketDate, xrLabelIdentityTicketDate, xrLabelCaptionIdentityTicketCityName, xrLabelIdentityTicketCityName, xrLabelCaptionPassportNumber, xrLabelPassportNumber, xrLabelCaptionPassportCountryName, xrLabelPassportCountryName, xrLabelCaptionRfidCard, xrLabelRfidCard, xrLabelCaptionFingerPrint, xrLabelFingerPrint, xrLabelCaptionBloodType, xrLabelBloodType, xrLabelCaptionEmergencyName1, xrLabelEmergencyName1, xrLabelCaptionEmergencyPhone1, xrLabelEmergencyPhone1, xrLabelCaptionEmergencyName2, xrLabelEmergencyName2, xrLabelCaptionEmergencyPhone2, xrLabelEmergencyPhone2, xrLabelCaptionNotes, xrLabelNotes, xrLineSeparator });
            Detail.HeightF = 344F;
            Detail.Name = "Detail";
            // 
            // xrPageInfoDateTime
            // 
            xrPageInfoDateTime.Font = new DXFont("Arial", 9.75F);
            xrPageInfoDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10F);
            xrPageInfoDateTime.Name = "xrPageInfoDateTime";
            xrPageInfoDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfoDateTime.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfoDateTime.SizeF = new System.Drawing.SizeF(300F, 23F);
            xrPageInfoDateTime.StylePriority.UseFont = false;
            xrPageInfoDateTime.TextFormatString = "{0:dd-MM-yyyy HH:mm:ss}";
            // 
            // xrLabelUserCaption
            // 
            xrLabelUserCaption.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabelUserCaption.LocationFloat = new DevExpress.Utils.PointFloat(700F, 10F);
            xrLabelUserCaption.Name = "xrLabelUserCaption";
            xrLabelUserCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelUserCaption.SizeF = new System.Drawing.SizeF(90F, 23F);
            xrLabelUserCaption.StylePriority.UseFont = false;
            xrLabelUserCaption.StylePriority.UseTextAlignment = false;
            xrLabelUserCaption.Text = "User:";
            xrLabelUserCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelUsername
            // 
            xrLabelUsername.Font = new DXFont("Arial", 9.75F);
            xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(790F, 10F);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelUsername.SizeF = new System.Drawing.SizeF(309F, 23F);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.StylePriority.UseTextAlignment = false;
            xrLabelUsername.Text = "";
            xrLabelUsername.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReportFooter
            // 
            ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPageInfoDateTime, xrLabelUserCaption, xrLabelUsername });
            ReportFooter.HeightF = 40F;
            ReportFooter.Name = "ReportFooter";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 20F;
            BottomMargin.Name = "BottomMargin";
            // 
            // Report_EmployeesDetail
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, ReportHeader, Detail, ReportFooter, BottomMargin });
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(40F, 30F, 20F, 20F);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "24.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionDepartment;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDepartment;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionRhEmployeeNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRhEmployeeNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionEnable;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEnable;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionJoinDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabelJoinDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionCompanyWorkYears;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCompanyWorkYears;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionCompanyEmail;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCompanyEmail;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionCompanyPhone;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCompanyPhone;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionCompanyMobilePhone;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCompanyMobilePhone;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionGender;
        private DevExpress.XtraReports.UI.XRLabel xrLabelGender;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionDateBirth;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDateBirth;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionAge;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAge;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionNationalityName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNationalityName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionAddress;
        private DevExpress.XtraReports.UI.XRLabel xrLabelAddress;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionPostalCode;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPostalCode;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionCityName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCityName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionCountryName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCountryName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionPersonalHousePhone;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPersonalHousePhone;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionPersonalMobilePhone;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPersonalMobilePhone;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionPersonalEmail;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPersonalEmail;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionFiscalNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFiscalNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionIdentityTicket;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIdentityTicket;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionIdentityTicketDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIdentityTicketDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionIdentityTicketCityName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelIdentityTicketCityName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionPassportNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPassportNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionPassportCountryName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPassportCountryName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionRfidCard;
        private DevExpress.XtraReports.UI.XRLabel xrLabelRfidCard;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionFingerPrint;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFingerPrint;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionBloodType;
        private DevExpress.XtraReports.UI.XRLabel xrLabelBloodType;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionEmergencyName1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmergencyName1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionEmergencyPhone1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmergencyPhone1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionEmergencyName2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmergencyName2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionEmergencyPhone2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmergencyPhone2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCaptionNotes;
        private DevExpress.XtraReports.UI.XRLabel xrLabelNotes;
        private DevExpress.XtraReports.UI.XRLine xrLineSeparator;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
