using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class XtraReportEmployeesSchedules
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
            xrLabelSubtitle = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPeriodCaption = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPeriod = new DevExpress.XtraReports.UI.XRLabel();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTableCaption = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowCaption = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellCaptionNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionScheduleName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionScheduleHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionScheduleBreakHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionScheduleWorkHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionScheduleEfectiveDays = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellScheduleName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellScheduleHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellScheduleBreakHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellScheduleWorkHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellScheduleEfectiveDays = new DevExpress.XtraReports.UI.XRTableCell();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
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
            xrLabelReportTitle.Text = "Xtra Report Employees Schedules";
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelSubtitle
            // 
            xrLabelSubtitle.Font = new DXFont("Arial", 9.75F);
            xrLabelSubtitle.LocationFloat = new DevExpress.Utils.PointFloat(500F, 45F);
            xrLabelSubtitle.Name = "xrLabelSubtitle";
            xrLabelSubtitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelSubtitle.SizeF = new System.Drawing.SizeF(599F, 20F);
            xrLabelSubtitle.StylePriority.UseFont = false;
            xrLabelSubtitle.StylePriority.UseTextAlignment = false;
            xrLabelSubtitle.Text = "";
            xrLabelSubtitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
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
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPictureBoxLogo, xrLabelReportTitle, xrLabelSubtitle, xrLabelPeriodCaption, xrLabelPeriod });
            ReportHeader.HeightF = 100F;
            ReportHeader.Name = "ReportHeader";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionNumber, xrTableCellCaptionName, xrTableCellCaptionDepartment, xrTableCellCaptionScheduleName, xrTableCellCaptionScheduleHours, xrTableCellCaptionScheduleBreakHours, xrTableCellCaptionScheduleWorkHours, xrTableCellCaptionScheduleEfectiveDays });
            xrTableRowCaption.Name = "xrTableRowCaption";
            xrTableRowCaption.Weight = 1D;
            // 
            // xrTableCellCaptionNumber
            // 
            xrTableCellCaptionNumber.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionNumber.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionNumber.Name = "xrTableCellCaptionNumber";
            xrTableCellCaptionNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionNumber.StylePriority.UseBackColor = false;
            xrTableCellCaptionNumber.StylePriority.UseFont = false;
            xrTableCellCaptionNumber.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionNumber.Text = "Number";
            xrTableCellCaptionNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionNumber.Weight = 1D;
            // 
            // xrTableCellCaptionName
            // 
            xrTableCellCaptionName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionName.Name = "xrTableCellCaptionName";
            xrTableCellCaptionName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionName.StylePriority.UseBackColor = false;
            xrTableCellCaptionName.StylePriority.UseFont = false;
            xrTableCellCaptionName.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionName.Text = "Name";
            xrTableCellCaptionName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionName.Weight = 3D;
            // 
            // xrTableCellCaptionDepartment
            // 
            xrTableCellCaptionDepartment.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDepartment.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionDepartment.Name = "xrTableCellCaptionDepartment";
            xrTableCellCaptionDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDepartment.StylePriority.UseBackColor = false;
            xrTableCellCaptionDepartment.StylePriority.UseFont = false;
            xrTableCellCaptionDepartment.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDepartment.Text = "Department";
            xrTableCellCaptionDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionDepartment.Weight = 2D;
            // 
            // xrTableCellCaptionScheduleName
            // 
            xrTableCellCaptionScheduleName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionScheduleName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionScheduleName.Name = "xrTableCellCaptionScheduleName";
            xrTableCellCaptionScheduleName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionScheduleName.StylePriority.UseBackColor = false;
            xrTableCellCaptionScheduleName.StylePriority.UseFont = false;
            xrTableCellCaptionScheduleName.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionScheduleName.Text = "Schedule Name";
            xrTableCellCaptionScheduleName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionScheduleName.Weight = 2D;
            // 
            // xrTableCellCaptionScheduleHours
            // 
            xrTableCellCaptionScheduleHours.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionScheduleHours.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionScheduleHours.Name = "xrTableCellCaptionScheduleHours";
            xrTableCellCaptionScheduleHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionScheduleHours.StylePriority.UseBackColor = false;
            xrTableCellCaptionScheduleHours.StylePriority.UseFont = false;
            xrTableCellCaptionScheduleHours.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionScheduleHours.Text = "Schedule Hours";
            xrTableCellCaptionScheduleHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionScheduleHours.Weight = 1.5D;
            // 
            // xrTableCellCaptionScheduleBreakHours
            // 
            xrTableCellCaptionScheduleBreakHours.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionScheduleBreakHours.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionScheduleBreakHours.Name = "xrTableCellCaptionScheduleBreakHours";
            xrTableCellCaptionScheduleBreakHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionScheduleBreakHours.StylePriority.UseBackColor = false;
            xrTableCellCaptionScheduleBreakHours.StylePriority.UseFont = false;
            xrTableCellCaptionScheduleBreakHours.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionScheduleBreakHours.Text = "Schedule Break Hours";
            xrTableCellCaptionScheduleBreakHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionScheduleBreakHours.Weight = 1.5D;
            // 
            // xrTableCellCaptionScheduleWorkHours
            // 
            xrTableCellCaptionScheduleWorkHours.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionScheduleWorkHours.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionScheduleWorkHours.Name = "xrTableCellCaptionScheduleWorkHours";
            xrTableCellCaptionScheduleWorkHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionScheduleWorkHours.StylePriority.UseBackColor = false;
            xrTableCellCaptionScheduleWorkHours.StylePriority.UseFont = false;
            xrTableCellCaptionScheduleWorkHours.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionScheduleWorkHours.Text = "Schedule Work Hours";
            xrTableCellCaptionScheduleWorkHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionScheduleWorkHours.Weight = 1D;
            // 
            // xrTableCellCaptionScheduleEfectiveDays
            // 
            xrTableCellCaptionScheduleEfectiveDays.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionScheduleEfectiveDays.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionScheduleEfectiveDays.Name = "xrTableCellCaptionScheduleEfectiveDays";
            xrTableCellCaptionScheduleEfectiveDays.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionScheduleEfectiveDays.StylePriority.UseBackColor = false;
            xrTableCellCaptionScheduleEfectiveDays.StylePriority.UseFont = false;
            xrTableCellCaptionScheduleEfectiveDays.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionScheduleEfectiveDays.Text = "Schedule Efective Days";
            xrTableCellCaptionScheduleEfectiveDays.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionScheduleEfectiveDays.Weight = 1.5D;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTableCaption });
            PageHeader.HeightF = 25F;
            PageHeader.Name = "PageHeader";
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumber, xrTableCellName, xrTableCellDepartment, xrTableCellScheduleName, xrTableCellScheduleHours, xrTableCellScheduleBreakHours, xrTableCellScheduleWorkHours, xrTableCellScheduleEfectiveDays });
            xrTableRowDetail.Name = "xrTableRowDetail";
            xrTableRowDetail.Weight = 1D;
            // 
            // xrTableCellNumber
            // 
            xrTableCellNumber.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellNumber.Font = new DXFont("Arial", 8F);
            xrTableCellNumber.Name = "xrTableCellNumber";
            xrTableCellNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNumber.StylePriority.UseBorders = false;
            xrTableCellNumber.StylePriority.UseFont = false;
            xrTableCellNumber.StylePriority.UseTextAlignment = false;
            xrTableCellNumber.Text = "[Number]";
            xrTableCellNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNumber.Weight = 1D;
            // 
            // xrTableCellName
            // 
            xrTableCellName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellName.Font = new DXFont("Arial", 8F);
            xrTableCellName.Name = "xrTableCellName";
            xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellName.StylePriority.UseBorders = false;
            xrTableCellName.StylePriority.UseFont = false;
            xrTableCellName.StylePriority.UseTextAlignment = false;
            xrTableCellName.Text = "[Name]";
            xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellName.Weight = 3D;
            // 
            // xrTableCellDepartment
            // 
            xrTableCellDepartment.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDepartment.Font = new DXFont("Arial", 8F);
            xrTableCellDepartment.Name = "xrTableCellDepartment";
            xrTableCellDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDepartment.StylePriority.UseBorders = false;
            xrTableCellDepartment.StylePriority.UseFont = false;
            xrTableCellDepartment.StylePriority.UseTextAlignment = false;
            xrTableCellDepartment.Text = "[Department]";
            xrTableCellDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellDepartment.Weight = 2D;
            // 
            // xrTableCellScheduleName
            // 
            xrTableCellScheduleName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellScheduleName.Font = new DXFont("Arial", 8F);
            xrTableCellScheduleName.Name = "xrTableCellScheduleName";
            xrTableCellScheduleName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellScheduleName.StylePriority.UseBorders = false;
            xrTableCellScheduleName.StylePriority.UseFont = false;
            xrTableCellScheduleName.StylePriority.UseTextAlignment = false;
            xrTableCellScheduleName.Text = "[ScheduleName]";
            xrTableCellScheduleName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellScheduleName.Weight = 2D;
            // 
            // xrTableCellScheduleHours
            // 
            xrTableCellScheduleHours.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellScheduleHours.Font = new DXFont("Arial", 8F);
            xrTableCellScheduleHours.Name = "xrTableCellScheduleHours";
            xrTableCellScheduleHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellScheduleHours.StylePriority.UseBorders = false;
            xrTableCellScheduleHours.StylePriority.UseFont = false;
            xrTableCellScheduleHours.StylePriority.UseTextAlignment = false;
            xrTableCellScheduleHours.Text = "[ScheduleHours]";
            xrTableCellScheduleHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellScheduleHours.Weight = 1.5D;
            // 
            // xrTableCellScheduleBreakHours
            // 
            xrTableCellScheduleBreakHours.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellScheduleBreakHours.Font = new DXFont("Arial", 8F);
            xrTableCellScheduleBreakHours.Name = "xrTableCellScheduleBreakHours";
            xrTableCellScheduleBreakHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellScheduleBreakHours.StylePriority.UseBorders = false;
            xrTableCellScheduleBreakHours.StylePriority.UseFont = false;
            xrTableCellScheduleBreakHours.StylePriority.UseTextAlignment = false;
            xrTableCellScheduleBreakHours.Text = "[ScheduleBreakHours]";
            xrTableCellScheduleBreakHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellScheduleBreakHours.Weight = 1.5D;
            // 
            // xrTableCellScheduleWorkHours
            // 
            xrTableCellScheduleWorkHours.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellScheduleWorkHours.Font = new DXFont("Arial", 8F);
            xrTableCellScheduleWorkHours.Name = "xrTableCellScheduleWorkHours";
            xrTableCellScheduleWorkHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellScheduleWorkHours.StylePriority.UseBorders = false;
            xrTableCellScheduleWorkHours.StylePriority.UseFont = false;
            xrTableCellScheduleWorkHours.StylePriority.UseTextAlignment = false;
            xrTableCellScheduleWorkHours.Text = "[ScheduleWorkHours]";
            xrTableCellScheduleWorkHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellScheduleWorkHours.Weight = 1D;
            // 
            // xrTableCellScheduleEfectiveDays
            // 
            xrTableCellScheduleEfectiveDays.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellScheduleEfectiveDays.Font = new DXFont("Arial", 8F);
            xrTableCellScheduleEfectiveDays.Name = "xrTableCellScheduleEfectiveDays";
            xrTableCellScheduleEfectiveDays.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellScheduleEfectiveDays.StylePriority.UseBorders = false;
            xrTableCellScheduleEfectiveDays.StylePriority.UseFont = false;
            xrTableCellScheduleEfectiveDays.StylePriority.UseTextAlignment = false;
            xrTableCellScheduleEfectiveDays.Text = "[ScheduleEfectiveDays]";
            xrTableCellScheduleEfectiveDays.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellScheduleEfectiveDays.Weight = 1.5D;
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTableDetail });
            Detail.HeightF = 25F;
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
            // XtraReportEmployeesSchedules
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, ReportHeader, PageHeader, Detail, ReportFooter, BottomMargin });
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(40F, 30F, 20F, 20F);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "24.2";
            ((System.ComponentModel.ISupportInitialize)(xrTableCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxLogo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSubtitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriodCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriod;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableCaption;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowCaption;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionScheduleName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionScheduleHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionScheduleBreakHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionScheduleWorkHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionScheduleEfectiveDays;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellScheduleName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellScheduleHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellScheduleBreakHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellScheduleWorkHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellScheduleEfectiveDays;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
