using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class XtraReportMealAllowance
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
            xrLabelCompany = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPeriodCaption = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelPeriod = new DevExpress.XtraReports.UI.XRLabel();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrLabelEmployee = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelEmployeeDepartment = new DevExpress.XtraReports.UI.XRLabel();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrTableCaption = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowCaption = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellCaptionDate = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionM1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionM2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionM3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionM4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionSchedule = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionEffective = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionDiscounts = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellDate = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellM1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellM2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellM3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellM4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellSchedule = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellEffective = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDiscounts = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Xtra Report Meal Allowance";
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelCompany
            // 
            xrLabelCompany.Font = new DXFont("Arial", 9.75F);
            xrLabelCompany.LocationFloat = new DevExpress.Utils.PointFloat(500F, 45F);
            xrLabelCompany.Name = "xrLabelCompany";
            xrLabelCompany.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCompany.SizeF = new System.Drawing.SizeF(599F, 20F);
            xrLabelCompany.StylePriority.UseFont = false;
            xrLabelCompany.StylePriority.UseTextAlignment = false;
            xrLabelCompany.Text = "";
            xrLabelCompany.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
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
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPictureBoxLogo, xrLabelReportTitle, xrLabelCompany, xrLabelPeriodCaption, xrLabelPeriod });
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
            xrLabelEmployee.Text = "[Number] - [Name]   [DepName]";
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
            xrLabelEmployeeDepartment.Text = "[TotalCredit] / [TotalDiscounts]";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionDate, xrTableCellCaptionM1, xrTableCellCaptionM2, xrTableCellCaptionM3, xrTableCellCaptionM4, xrTableCellCaptionSchedule, xrTableCellCaptionEffective, xrTableCellCaptionDiscounts });
            xrTableRowCaption.Name = "xrTableRowCaption";
            xrTableRowCaption.Weight = 1D;
            // 
            // xrTableCellCaptionDate
            // 
            xrTableCellCaptionDate.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDate.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionDate.Name = "xrTableCellCaptionDate";
            xrTableCellCaptionDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDate.StylePriority.UseBackColor = false;
            xrTableCellCaptionDate.StylePriority.UseFont = false;
            xrTableCellCaptionDate.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDate.Text = "Date";
            xrTableCellCaptionDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionDate.Weight = 1D;
            // 
            // xrTableCellCaptionM1
            // 
            xrTableCellCaptionM1.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionM1.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionM1.Name = "xrTableCellCaptionM1";
            xrTableCellCaptionM1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionM1.StylePriority.UseBackColor = false;
            xrTableCellCaptionM1.StylePriority.UseFont = false;
            xrTableCellCaptionM1.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionM1.Text = "M1";
            xrTableCellCaptionM1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionM1.Weight = 0.8D;
            // 
            // xrTableCellCaptionM2
            // 
            xrTableCellCaptionM2.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionM2.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionM2.Name = "xrTableCellCaptionM2";
            xrTableCellCaptionM2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionM2.StylePriority.UseBackColor = false;
            xrTableCellCaptionM2.StylePriority.UseFont = false;
            xrTableCellCaptionM2.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionM2.Text = "M2";
            xrTableCellCaptionM2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionM2.Weight = 0.8D;
            // 
            // xrTableCellCaptionM3
            // 
            xrTableCellCaptionM3.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionM3.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionM3.Name = "xrTableCellCaptionM3";
            xrTableCellCaptionM3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionM3.StylePriority.UseBackColor = false;
            xrTableCellCaptionM3.StylePriority.UseFont = false;
            xrTableCellCaptionM3.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionM3.Text = "M3";
            xrTableCellCaptionM3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionM3.Weight = 0.8D;
            // 
            // xrTableCellCaptionM4
            // 
            xrTableCellCaptionM4.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionM4.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionM4.Name = "xrTableCellCaptionM4";
            xrTableCellCaptionM4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionM4.StylePriority.UseBackColor = false;
            xrTableCellCaptionM4.StylePriority.UseFont = false;
            xrTableCellCaptionM4.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionM4.Text = "M4";
            xrTableCellCaptionM4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionM4.Weight = 0.8D;
            // 
            // xrTableCellCaptionSchedule
            // 
            xrTableCellCaptionSchedule.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionSchedule.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionSchedule.Name = "xrTableCellCaptionSchedule";
            xrTableCellCaptionSchedule.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionSchedule.StylePriority.UseBackColor = false;
            xrTableCellCaptionSchedule.StylePriority.UseFont = false;
            xrTableCellCaptionSchedule.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionSchedule.Text = "Schedule";
            xrTableCellCaptionSchedule.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionSchedule.Weight = 2D;
            // 
            // xrTableCellCaptionEffective
            // 
            xrTableCellCaptionEffective.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionEffective.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionEffective.Name = "xrTableCellCaptionEffective";
            xrTableCellCaptionEffective.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionEffective.StylePriority.UseBackColor = false;
            xrTableCellCaptionEffective.StylePriority.UseFont = false;
            xrTableCellCaptionEffective.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionEffective.Text = "Effective";
            xrTableCellCaptionEffective.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionEffective.Weight = 1D;
            // 
            // xrTableCellCaptionDiscounts
            // 
            xrTableCellCaptionDiscounts.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDiscounts.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionDiscounts.Name = "xrTableCellCaptionDiscounts";
            xrTableCellCaptionDiscounts.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDiscounts.StylePriority.UseBackColor = false;
            xrTableCellCaptionDiscounts.StylePriority.UseFont = false;
            xrTableCellCaptionDiscounts.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDiscounts.Text = "Discounts";
            xrTableCellCaptionDiscounts.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionDiscounts.Weight = 1D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellDate, xrTableCellM1, xrTableCellM2, xrTableCellM3, xrTableCellM4, xrTableCellSchedule, xrTableCellEffective, xrTableCellDiscounts });
            xrTableRowDetail.Name = "xrTableRowDetail";
            xrTableRowDetail.Weight = 1D;
            // 
            // xrTableCellDate
            // 
            xrTableCellDate.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDate.Font = new DXFont("Arial", 8F);
            xrTableCellDate.Name = "xrTableCellDate";
            xrTableCellDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDate.StylePriority.UseBorders = false;
            xrTableCellDate.StylePriority.UseFont = false;
            xrTableCellDate.StylePriority.UseTextAlignment = false;
            xrTableCellDate.Text = "[Date]";
            xrTableCellDate.TextFormatString = "{0:dd-MM-yyyy}";
            xrTableCellDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDate.Weight = 1D;
            // 
            // xrTableCellM1
            // 
            xrTableCellM1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellM1.Font = new DXFont("Arial", 8F);
            xrTableCellM1.Name = "xrTableCellM1";
            xrTableCellM1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellM1.StylePriority.UseBorders = false;
            xrTableCellM1.StylePriority.UseFont = false;
            xrTableCellM1.StylePriority.UseTextAlignment = false;
            xrTableCellM1.Text = "[M1]";
            xrTableCellM1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellM1.Weight = 0.8D;
            // 
            // xrTableCellM2
            // 
            xrTableCellM2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellM2.Font = new DXFont("Arial", 8F);
            xrTableCellM2.Name = "xrTableCellM2";
            xrTableCellM2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellM2.StylePriority.UseBorders = false;
            xrTableCellM2.StylePriority.UseFont = false;
            xrTableCellM2.StylePriority.UseTextAlignment = false;
            xrTableCellM2.Text = "[M2]";
            xrTableCellM2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellM2.Weight = 0.8D;
            // 
            // xrTableCellM3
            // 
            xrTableCellM3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellM3.Font = new DXFont("Arial", 8F);
            xrTableCellM3.Name = "xrTableCellM3";
            xrTableCellM3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellM3.StylePriority.UseBorders = false;
            xrTableCellM3.StylePriority.UseFont = false;
            xrTableCellM3.StylePriority.UseTextAlignment = false;
            xrTableCellM3.Text = "[M3]";
            xrTableCellM3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellM3.Weight = 0.8D;
            // 
            // xrTableCellM4
            // 
            xrTableCellM4.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellM4.Font = new DXFont("Arial", 8F);
            xrTableCellM4.Name = "xrTableCellM4";
            xrTableCellM4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellM4.StylePriority.UseBorders = false;
            xrTableCellM4.StylePriority.UseFont = false;
            xrTableCellM4.StylePriority.UseTextAlignment = false;
            xrTableCellM4.Text = "[M4]";
            xrTableCellM4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellM4.Weight = 0.8D;
            // 
            // xrTableCellSchedule
            // 
            xrTableCellSchedule.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellSchedule.Font = new DXFont("Arial", 8F);
            xrTableCellSchedule.Name = "xrTableCellSchedule";
            xrTableCellSchedule.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellSchedule.StylePriority.UseBorders = false;
            xrTableCellSchedule.StylePriority.UseFont = false;
            xrTableCellSchedule.StylePriority.UseTextAlignment = false;
            xrTableCellSchedule.Text = "[Schedule]";
            xrTableCellSchedule.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellSchedule.Weight = 2D;
            // 
            // xrTableCellEffective
            // 
            xrTableCellEffective.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellEffective.Font = new DXFont("Arial", 8F);
            xrTableCellEffective.Name = "xrTableCellEffective";
            xrTableCellEffective.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellEffective.StylePriority.UseBorders = false;
            xrTableCellEffective.StylePriority.UseFont = false;
            xrTableCellEffective.StylePriority.UseTextAlignment = false;
            xrTableCellEffective.Text = "[Effective]";
            xrTableCellEffective.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellEffective.Weight = 1D;
            // 
            // xrTableCellDiscounts
            // 
            xrTableCellDiscounts.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDiscounts.Font = new DXFont("Arial", 8F);
            xrTableCellDiscounts.Name = "xrTableCellDiscounts";
            xrTableCellDiscounts.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDiscounts.StylePriority.UseBorders = false;
            xrTableCellDiscounts.StylePriority.UseFont = false;
            xrTableCellDiscounts.StylePriority.UseTextAlignment = false;
            xrTableCellDiscounts.Text = "[Discounts]";
            xrTableCellDiscounts.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDiscounts.Weight = 1D;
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
            // XtraReportMealAllowance
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, ReportHeader, Detail, DetailReport, ReportFooter, BottomMargin });
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(40F, 30F, 20F, 20F);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "24.2";
            DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(XtraReportMealAllowance_DataSourceRowChanged);
            ((System.ComponentModel.ISupportInitialize)(xrTableCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxLogo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCompany;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriodCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriod;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmployee;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEmployeeDepartment;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRTable xrTableCaption;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowCaption;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionM1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionM2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionM3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionM4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionSchedule;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionEffective;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDiscounts;
        private DevExpress.XtraReports.UI.ReportHeaderBand DetailReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellM1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellM2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellM3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellM4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSchedule;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellEffective;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDiscounts;
        private DevExpress.XtraReports.UI.DetailBand DetailReportDetail;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
