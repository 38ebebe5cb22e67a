using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class EmplEfectiveWorkXtraReport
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
            xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPeriodCaption = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPeriod = new DevExpress.XtraReports.UI.XRLabel();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrLabelEmployee = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeDepartment = new DevExpress.XtraReports.UI.XRLabel();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrTableCaption = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowCaption = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellCaptionDateStr = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionWeekDayName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionScheduleInfo = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionExpectedHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionEfectiveHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionAbsenceInfo = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellDateStr = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellWeekDayName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellScheduleInfo = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellExpectedHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellEfectiveHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellAbsenceInfo = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReportDetail = new DevExpress.XtraReports.UI.DetailBand();
            DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            xrPageInfoDateTime = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabelUserCaption = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(xrTableCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 20F;
            TopMargin.Name = "TopMargin";
            // 
            // xrPictureBoxLogo
            // 
            xrPictureBoxLogo.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(time.track.logic.Properties.Resources.report_logo, true);
            xrPictureBoxLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            xrPictureBoxLogo.SizeF = new System.Drawing.SizeF(225F, 75F);
            xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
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
            xrLabelReportTitle.Text = "Empl Efective Work Xtra Report";
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelPeriodCaption
            // 
            xrLabelPeriodCaption.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelPeriodCaption.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabelPeriodCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 80F);
            xrLabelPeriodCaption.Name = "xrLabelPeriodCaption";
            xrLabelPeriodCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelPeriodCaption.SizeF = new System.Drawing.SizeF(80F, 17F);
            xrLabelPeriodCaption.StylePriority.UseBackColor = false;
            xrLabelPeriodCaption.StylePriority.UseFont = false;
            xrLabelPeriodCaption.StylePriority.UseTextAlignment = false;
            xrLabelPeriodCaption.Text = "Period:";
            xrLabelPeriodCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelPeriod
            // 
            xrLabelPeriod.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelPeriod.Font = new DXFont("Arial", 9.75F);
            xrLabelPeriod.LocationFloat = new DevExpress.Utils.PointFloat(80F, 80F);
            xrLabelPeriod.Name = "xrLabelPeriod";
            xrLabelPeriod.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelPeriod.SizeF = new System.Drawing.SizeF(1019F, 17F);
            xrLabelPeriod.StylePriority.UseBackColor = false;
            xrLabelPeriod.StylePriority.UseFont = false;
            xrLabelPeriod.StylePriority.UseTextAlignment = false;
            xrLabelPeriod.Text = "";
            xrLabelPeriod.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPictureBoxLogo, xrLabelReportTitle, xrLabelPeriodCaption, xrLabelPeriod });
            ReportHeader.HeightF = 100F;
            ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelEmployee
            // 
            xrLabelEmployee.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelEmployee.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabelEmployee.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10F);
            xrLabelEmployee.Name = "xrLabelEmployee";
            xrLabelEmployee.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelEmployee.SizeF = new System.Drawing.SizeF(700F, 20F);
            xrLabelEmployee.StylePriority.UseBackColor = false;
            xrLabelEmployee.StylePriority.UseFont = false;
            xrLabelEmployee.StylePriority.UseTextAlignment = false;
            xrLabelEmployee.Text = "[number] - [name]";
            xrLabelEmployee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelEmployeeDepartment
            // 
            xrLabelEmployeeDepartment.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelEmployeeDepartment.Font = new DXFont("Arial", 9.75F);
            xrLabelEmployeeDepartment.LocationFloat = new DevExpress.Utils.PointFloat(700F, 10F);
            xrLabelEmployeeDepartment.Name = "xrLabelEmployeeDepartment";
            xrLabelEmployeeDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelEmployeeDepartment.SizeF = new System.Drawing.SizeF(399F, 20F);
            xrLabelEmployeeDepartment.StylePriority.UseBackColor = false;
            xrLabelEmployeeDepartment.StylePriority.UseFont = false;
            xrLabelEmployeeDepartment.StylePriority.UseTextAlignment = false;
            xrLabelEmployeeDepartment.Text = "[depName]";
            xrLabelEmployeeDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabelEmployee, xrLabelEmployeeDepartment });
            Detail.HeightF = 35F;
            Detail.Name = "Detail";
            // 
            // xrTableCaption
            // 
            xrTableCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTableCaption.Name = "xrTableCaption";
            xrTableCaption.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRowCaption });
            xrTableCaption.SizeF = new System.Drawing.SizeF(1099F, 25F);
            // 
            // xrTableRowCaption
            // 
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionDateStr, xrTableCellCaptionWeekDayName, xrTableCellCaptionScheduleInfo, xrTableCellCaptionExpectedHours, xrTableCellCaptionEfectiveHours, xrTableCellCaptionAbsenceInfo });
            xrTableRowCaption.Name = "xrTableRowCaption";
            xrTableRowCaption.Weight = 1D;
            // 
            // xrTableCellCaptionDateStr
            // 
            xrTableCellCaptionDateStr.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDateStr.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionDateStr.Name = "xrTableCellCaptionDateStr";
            xrTableCellCaptionDateStr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDateStr.StylePriority.UseBackColor = false;
            xrTableCellCaptionDateStr.StylePriority.UseFont = false;
            xrTableCellCaptionDateStr.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDateStr.Text = "Date Str";
            xrTableCellCaptionDateStr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionDateStr.Weight = 1D;
            // 
            // xrTableCellCaptionWeekDayName
            // 
            xrTableCellCaptionWeekDayName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionWeekDayName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionWeekDayName.Name = "xrTableCellCaptionWeekDayName";
            xrTableCellCaptionWeekDayName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionWeekDayName.StylePriority.UseBackColor = false;
            xrTableCellCaptionWeekDayName.StylePriority.UseFont = false;
            xrTableCellCaptionWeekDayName.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionWeekDayName.Text = "Week Day Name";
            xrTableCellCaptionWeekDayName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionWeekDayName.Weight = 1D;
            // 
            // xrTableCellCaptionScheduleInfo
            // 
            xrTableCellCaptionScheduleInfo.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionScheduleInfo.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionScheduleInfo.Name = "xrTableCellCaptionScheduleInfo";
            xrTableCellCaptionScheduleInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionScheduleInfo.StylePriority.UseBackColor = false;
            xrTableCellCaptionScheduleInfo.StylePriority.UseFont = false;
            xrTableCellCaptionScheduleInfo.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionScheduleInfo.Text = "Schedule Info";
            xrTableCellCaptionScheduleInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionScheduleInfo.Weight = 2D;
            // 
            // xrTableCellCaptionExpectedHours
            // 
            xrTableCellCaptionExpectedHours.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionExpectedHours.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionExpectedHours.Name = "xrTableCellCaptionExpectedHours";
            xrTableCellCaptionExpectedHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionExpectedHours.StylePriority.UseBackColor = false;
            xrTableCellCaptionExpectedHours.StylePriority.UseFont = false;
            xrTableCellCaptionExpectedHours.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionExpectedHours.Text = "Expected Hours";
            xrTableCellCaptionExpectedHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionExpectedHours.Weight = 1D;
            // 
            // xrTableCellCaptionEfectiveHours
            // 
            xrTableCellCaptionEfectiveHours.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionEfectiveHours.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionEfectiveHours.Name = "xrTableCellCaptionEfectiveHours";
            xrTableCellCaptionEfectiveHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionEfectiveHours.StylePriority.UseBackColor = false;
            xrTableCellCaptionEfectiveHours.StylePriority.UseFont = false;
            xrTableCellCaptionEfectiveHours.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionEfectiveHours.Text = "Efective Hours";
            xrTableCellCaptionEfectiveHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionEfectiveHours.Weight = 1D;
            // 
            // xrTableCellCaptionAbsenceInfo
            // 
            xrTableCellCaptionAbsenceInfo.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionAbsenceInfo.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionAbsenceInfo.Name = "xrTableCellCaptionAbsenceInfo";
            xrTableCellCaptionAbsenceInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionAbsenceInfo.StylePriority.UseBackColor = false;
            xrTableCellCaptionAbsenceInfo.StylePriority.UseFont = false;
            xrTableCellCaptionAbsenceInfo.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionAbsenceInfo.Text = "Absence Info";
            xrTableCellCaptionAbsenceInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionAbsenceInfo.Weight = 2D;
            // 
            // DetailReportHeader
            // 
            DetailReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTableCaption });
            DetailReportHeader.HeightF = 25F;
            DetailReportHeader.Name = "DetailReportHeader";
            // 
            // xrTableDetail
            // 
            xrTableDetail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTableDetail.Name = "xrTableDetail";
            xrTableDetail.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRowDetail });
            xrTableDetail.SizeF = new System.Drawing.SizeF(1099F, 25F);
            // 
            // xrTableRowDetail
            // 
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellDateStr, xrTableCellWeekDayName, xrTableCellScheduleInfo, xrTableCellExpectedHours, xrTableCellEfectiveHours, xrTableCellAbsenceInfo });
            xrTableRowDetail.Name = "xrTableRowDetail";
            xrTableRowDetail.Weight = 1D;
            // 
            // xrTableCellDateStr
            // 
            xrTableCellDateStr.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDateStr.Font = new DXFont("Arial", 8F);
            xrTableCellDateStr.Name = "xrTableCellDateStr";
            xrTableCellDateStr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDateStr.StylePriority.UseBorders = false;
            xrTableCellDateStr.StylePriority.UseFont = false;
            xrTableCellDateStr.StylePriority.UseTextAlignment = false;
            xrTableCellDateStr.Text = "[dateStr]";
            xrTableCellDateStr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDateStr.Weight = 1D;
            // 
            // xrTableCellWeekDayName
            // 
            xrTableCellWeekDayName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellWeekDayName.Font = new DXFont("Arial", 8F);
            xrTableCellWeekDayName.Name = "xrTableCellWeekDayName";
            xrTableCellWeekDayName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellWeekDayName.StylePriority.UseBorders = false;
            xrTableCellWeekDayName.StylePriority.UseFont = false;
            xrTableCellWeekDayName.StylePriority.UseTextAlignment = false;
            xrTableCellWeekDayName.Text = "[weekDayName]";
            xrTableCellWeekDayName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellWeekDayName.Weight = 1D;
            // 
            // xrTableCellScheduleInfo
            // 
            xrTableCellScheduleInfo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellScheduleInfo.Font = new DXFont("Arial", 8F);
            xrTableCellScheduleInfo.Name = "xrTableCellScheduleInfo";
            xrTableCellScheduleInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellScheduleInfo.StylePriority.UseBorders = false;
            xrTableCellScheduleInfo.StylePriority.UseFont = false;
            xrTableCellScheduleInfo.StylePriority.UseTextAlignment = false;
            xrTableCellScheduleInfo.Text = "[scheduleInfo]";
            xrTableCellScheduleInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellScheduleInfo.Weight = 2D;
            // 
            // xrTableCellExpectedHours
            // 
            xrTableCellExpectedHours.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellExpectedHours.Font = new DXFont("Arial", 8F);
            xrTableCellExpectedHours.Name = "xrTableCellExpectedHours";
            xrTableCellExpectedHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellExpectedHours.StylePriority.UseBorders = false;
            xrTableCellExpectedHours.StylePriority.UseFont = false;
            xrTableCellExpectedHours.StylePriority.UseTextAlignment = false;
            xrTableCellExpectedHours.Text = "[expectedHours]";
            xrTableCellExpectedHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellExpectedHours.Weight = 1D;
            // 
            // xrTableCellEfectiveHours
            // 
            xrTableCellEfectiveHours.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellEfectiveHours.Font = new DXFont("Arial", 8F);
            xrTableCellEfectiveHours.Name = "xrTableCellEfectiveHours";
            xrTableCellEfectiveHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellEfectiveHours.StylePriority.UseBorders = false;
            xrTableCellEfectiveHours.StylePriority.UseFont = false;
            xrTableCellEfectiveHours.StylePriority.UseTextAlignment = false;
            xrTableCellEfectiveHours.Text = "[efectiveHours]";
            xrTableCellEfectiveHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellEfectiveHours.Weight = 1D;
            // 
            // xrTableCellAbsenceInfo
            // 
            xrTableCellAbsenceInfo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellAbsenceInfo.Font = new DXFont("Arial", 8F);
            xrTableCellAbsenceInfo.Name = "xrTableCellAbsenceInfo";
            xrTableCellAbsenceInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellAbsenceInfo.StylePriority.UseBorders = false;
            xrTableCellAbsenceInfo.StylePriority.UseFont = false;
            xrTableCellAbsenceInfo.StylePriority.UseTextAlignment = false;
            xrTableCellAbsenceInfo.Text = "[absenceInfo]";
            xrTableCellAbsenceInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellAbsenceInfo.Weight = 2D;
            // 
            // DetailReportDetail
            // 
            DetailReportDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTableDetail });
            DetailReportDetail.HeightF = 25F;
            DetailReportDetail.Name = "DetailReportDetail";
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { DetailReportHeader, DetailReportDetail });
            DetailReport.Name = "DetailReport";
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
            // EmplEfectiveWorkXtraReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, ReportHeader, Detail, DetailReport, ReportFooter, BottomMargin });
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(40F, 30F, 20F, 20F);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "24.2";
            DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(EmplEfectiveWorkXtraReport_DataSourceRowChanged);
            ((System.ComponentModel.ISupportInitialize)(xrTableCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxLogo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriodCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriod;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmployee;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmployeeDepartment;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRTable xrTableCaption;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowCaption;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDateStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionWeekDayName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionScheduleInfo;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionExpectedHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionEfectiveHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionAbsenceInfo;
        private DevExpress.XtraReports.UI.ReportHeaderBand DetailReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDateStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellWeekDayName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellScheduleInfo;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellExpectedHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellEfectiveHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAbsenceInfo;
        private DevExpress.XtraReports.UI.DetailBand DetailReportDetail;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
