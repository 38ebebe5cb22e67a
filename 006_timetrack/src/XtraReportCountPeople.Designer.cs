using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class XtraReportCountPeople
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
            xrTableCaption = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowCaption = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellCaptionDate = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionDeviceName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH0 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionH23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotal = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellDate = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDeviceName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH0 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellH23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotal = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Xtra Report Count People";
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
            // xrTableCaption
            // 
            xrTableCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTableCaption.Name = "xrTableCaption";
            xrTableCaption.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRowCaption });
            xrTableCaption.SizeF = new System.Drawing.SizeF(1099F, 25F);
            // 
            // xrTableRowCaption
            // 
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionDate, xrTableCellCaptionDeviceName, xrTableCellCaptionH0, xrTableCellCaptionH1, xrTableCellCaptionH2, xrTableCellCaptionH3, xrTableCellCaptionH4, xrTableCellCaptionH5, xrTableCellCaptionH6, xrTableCellCaptionH7, xrTableCellCaptionH8, xrTableCellCaptionH9, xrTableCellCaptionH10, xrTableCellCaptionH11, xrTableCellCaptionH12, xrTableCellCaptionH13, xrTableCellCaptionH14, xrTableCellCaptionH15, xrTableCellCaptionH16, xrTableCellCaptionH17, xrTableCellCaptionH18, xrTableCellCaptionH19, xrTableCellCaptionH20, xrTableCellCaptionH21, xrTableCellCaptionH22, xrTableCellCaptionH23, xrTableCellCaptionTotal });
            xrTableRowCaption.Name = "xrTableRowCaption";
            xrTableRowCaption.Weight = 1D;
            // 
            // xrTableCellCaptionDate
            // 
            xrTableCellCaptionDate.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDate.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionDate.Name = "xrTableCellCaptionDate";
            xrTableCellCaptionDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDate.StylePriority.UseBackColor = false;
            xrTableCellCaptionDate.StylePriority.UseFont = false;
            xrTableCellCaptionDate.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDate.Text = "Date";
            xrTableCellCaptionDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionDate.Weight = 1.6D;
            // 
            // xrTableCellCaptionDeviceName
            // 
            xrTableCellCaptionDeviceName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDeviceName.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionDeviceName.Name = "xrTableCellCaptionDeviceName";
            xrTableCellCaptionDeviceName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDeviceName.StylePriority.UseBackColor = false;
            xrTableCellCaptionDeviceName.StylePriority.UseFont = false;
            xrTableCellCaptionDeviceName.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDeviceName.Text = "Device Name";
            xrTableCellCaptionDeviceName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionDeviceName.Weight = 2.5D;
            // 
            // xrTableCellCaptionH0
            // 
            xrTableCellCaptionH0.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH0.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH0.Name = "xrTableCellCaptionH0";
            xrTableCellCaptionH0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH0.StylePriority.UseBackColor = false;
            xrTableCellCaptionH0.StylePriority.UseFont = false;
            xrTableCellCaptionH0.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH0.Text = "00";
            xrTableCellCaptionH0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH0.Weight = 0.6D;
            // 
            // xrTableCellCaptionH1
            // 
            xrTableCellCaptionH1.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH1.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH1.Name = "xrTableCellCaptionH1";
            xrTableCellCaptionH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH1.StylePriority.UseBackColor = false;
            xrTableCellCaptionH1.StylePriority.UseFont = false;
            xrTableCellCaptionH1.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH1.Text = "01";
            xrTableCellCaptionH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH1.Weight = 0.6D;
            // 
            // xrTableCellCaptionH2
            // 
            xrTableCellCaptionH2.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH2.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH2.Name = "xrTableCellCaptionH2";
            xrTableCellCaptionH2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH2.StylePriority.UseBackColor = false;
            xrTableCellCaptionH2.StylePriority.UseFont = false;
            xrTableCellCaptionH2.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH2.Text = "02";
            xrTableCellCaptionH2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH2.Weight = 0.6D;
            // 
            // xrTableCellCaptionH3
            // 
            xrTableCellCaptionH3.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH3.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH3.Name = "xrTableCellCaptionH3";
            xrTableCellCaptionH3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH3.StylePriority.UseBackColor = false;
            xrTableCellCaptionH3.StylePriority.UseFont = false;
            xrTableCellCaptionH3.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH3.Text = "03";
            xrTableCellCaptionH3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH3.Weight = 0.6D;
            // 
            // xrTableCellCaptionH4
            // 
            xrTableCellCaptionH4.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH4.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH4.Name = "xrTableCellCaptionH4";
            xrTableCellCaptionH4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH4.StylePriority.UseBackColor = false;
            xrTableCellCaptionH4.StylePriority.UseFont = false;
            xrTableCellCaptionH4.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH4.Text = "04";
            xrTableCellCaptionH4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH4.Weight = 0.6D;
            // 
            // xrTableCellCaptionH5
            // 
            xrTableCellCaptionH5.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH5.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH5.Name = "xrTableCellCaptionH5";
            xrTableCellCaptionH5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH5.StylePriority.UseBackColor = false;
            xrTableCellCaptionH5.StylePriority.UseFont = false;
            xrTableCellCaptionH5.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH5.Text = "05";
            xrTableCellCaptionH5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH5.Weight = 0.6D;
            // 
            // xrTableCellCaptionH6
            // 
            xrTableCellCaptionH6.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH6.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH6.Name = "xrTableCellCaptionH6";
            xrTableCellCaptionH6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH6.StylePriority.UseBackColor = false;
            xrTableCellCaptionH6.StylePriority.UseFont = false;
            xrTableCellCaptionH6.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH6.Text = "06";
            xrTableCellCaptionH6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH6.Weight = 0.6D;
            // 
            // xrTableCellCaptionH7
            // 
            xrTableCellCaptionH7.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH7.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH7.Name = "xrTableCellCaptionH7";
            xrTableCellCaptionH7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH7.StylePriority.UseBackColor = false;
            xrTableCellCaptionH7.StylePriority.UseFont = false;
            xrTableCellCaptionH7.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH7.Text = "07";
            xrTableCellCaptionH7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH7.Weight = 0.6D;
            // 
            // xrTableCellCaptionH8
            // 
            xrTableCellCaptionH8.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH8.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH8.Name = "xrTableCellCaptionH8";
            xrTableCellCaptionH8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH8.StylePriority.UseBackColor = false;
            xrTableCellCaptionH8.StylePriority.UseFont = false;
            xrTableCellCaptionH8.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH8.Text = "08";
            xrTableCellCaptionH8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH8.Weight = 0.6D;
            // 
            // xrTableCellCaptionH9
            // 
            xrTableCellCaptionH9.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH9.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH9.Name = "xrTableCellCaptionH9";
            xrTableCellCaptionH9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH9.StylePriority.UseBackColor = false;
            xrTableCellCaptionH9.StylePriority.UseFont = false;
            xrTableCellCaptionH9.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH9.Text = "09";
            xrTableCellCaptionH9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH9.Weight = 0.6D;
            // 
            // xrTableCellCaptionH10
            // 
            xrTableCellCaptionH10.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH10.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH10.Name = "xrTableCellCaptionH10";
            xrTableCellCaptionH10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH10.StylePriority.UseBackColor = false;
            xrTableCellCaptionH10.StylePriority.UseFont = false;
            xrTableCellCaptionH10.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH10.Text = "10";
            xrTableCellCaptionH10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH10.Weight = 0.6D;
            // 
            // xrTableCellCaptionH11
            // 
            xrTableCellCaptionH11.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH11.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH11.Name = "xrTableCellCaptionH11";
            xrTableCellCaptionH11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH11.StylePriority.UseBackColor = false;
            xrTableCellCaptionH11.StylePriority.UseFont = false;
            xrTableCellCaptionH11.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH11.Text = "11";
            xrTableCellCaptionH11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH11.Weight = 0.6D;
            // 
            // xrTableCellCaptionH12
            // 
            xrTableCellCaptionH12.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH12.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH12.Name = "xrTableCellCaptionH12";
            xrTableCellCaptionH12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH12.StylePriority.UseBackColor = false;
            xrTableCellCaptionH12.StylePriority.UseFont = false;
            xrTableCellCaptionH12.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH12.Text = "12";
            xrTableCellCaptionH12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH12.Weight = 0.6D;
            // 
            // xrTableCellCaptionH13
            // 
            xrTableCellCaptionH13.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH13.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH13.Name = "xrTableCellCaptionH13";
            xrTableCellCaptionH13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH13.StylePriority.UseBackColor = false;
            xrTableCellCaptionH13.StylePriority.UseFont = false;
            xrTableCellCaptionH13.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH13.Text = "13";
            xrTableCellCaptionH13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH13.Weight = 0.6D;
            // 
            // xrTableCellCaptionH14
            // 
            xrTableCellCaptionH14.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH14.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH14.Name = "xrTableCellCaptionH14";
            xrTableCellCaptionH14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH14.StylePriority.UseBackColor = false;
            xrTableCellCaptionH14.StylePriority.UseFont = false;
            xrTableCellCaptionH14.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH14.Text = "14";
            xrTableCellCaptionH14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH14.Weight = 0.6D;
            // 
            // xrTableCellCaptionH15
            // 
            xrTableCellCaptionH15.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH15.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH15.Name = "xrTableCellCaptionH15";
            xrTableCellCaptionH15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH15.StylePriority.UseBackColor = false;
            xrTableCellCaptionH15.StylePriority.UseFont = false;
            xrTableCellCaptionH15.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH15.Text = "15";
            xrTableCellCaptionH15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH15.Weight = 0.6D;
            // 
            // xrTableCellCaptionH16
            // 
            xrTableCellCaptionH16.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH16.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH16.Name = "xrTableCellCaptionH16";
            xrTableCellCaptionH16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH16.StylePriority.UseBackColor = false;
            xrTableCellCaptionH16.StylePriority.UseFont = false;
            xrTableCellCaptionH16.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH16.Text = "16";
            xrTableCellCaptionH16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH16.Weight = 0.6D;
            // 
            // xrTableCellCaptionH17
            // 
            xrTableCellCaptionH17.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH17.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH17.Name = "xrTableCellCaptionH17";
            xrTableCellCaptionH17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH17.StylePriority.UseBackColor = false;
            xrTableCellCaptionH17.StylePriority.UseFont = false;
            xrTableCellCaptionH17.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH17.Text = "17";
            xrTableCellCaptionH17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH17.Weight = 0.6D;
            // 
            // xrTableCellCaptionH18
            // 
            xrTableCellCaptionH18.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH18.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH18.Name = "xrTableCellCaptionH18";
            xrTableCellCaptionH18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH18.StylePriority.UseBackColor = false;
            xrTableCellCaptionH18.StylePriority.UseFont = false;
            xrTableCellCaptionH18.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH18.Text = "18";
            xrTableCellCaptionH18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH18.Weight = 0.6D;
            // 
            // xrTableCellCaptionH19
            // 
            xrTableCellCaptionH19.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH19.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH19.Name = "xrTableCellCaptionH19";
            xrTableCellCaptionH19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH19.StylePriority.UseBackColor = false;
            xrTableCellCaptionH19.StylePriority.UseFont = false;
            xrTableCellCaptionH19.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH19.Text = "19";
            xrTableCellCaptionH19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH19.Weight = 0.6D;
            // 
            // xrTableCellCaptionH20
            // 
            xrTableCellCaptionH20.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH20.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH20.Name = "xrTableCellCaptionH20";
            xrTableCellCaptionH20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH20.StylePriority.UseBackColor = false;
            xrTableCellCaptionH20.StylePriority.UseFont = false;
            xrTableCellCaptionH20.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH20.Text = "20";
            xrTableCellCaptionH20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH20.Weight = 0.6D;
            // 
            // xrTableCellCaptionH21
            // 
            xrTableCellCaptionH21.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH21.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH21.Name = "xrTableCellCaptionH21";
            xrTableCellCaptionH21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH21.StylePriority.UseBackColor = false;
            xrTableCellCaptionH21.StylePriority.UseFont = false;
            xrTableCellCaptionH21.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH21.Text = "21";
            xrTableCellCaptionH21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH21.Weight = 0.6D;
            // 
            // xrTableCellCaptionH22
            // 
            xrTableCellCaptionH22.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH22.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH22.Name = "xrTableCellCaptionH22";
            xrTableCellCaptionH22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH22.StylePriority.UseBackColor = false;
            xrTableCellCaptionH22.StylePriority.UseFont = false;
            xrTableCellCaptionH22.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH22.Text = "22";
            xrTableCellCaptionH22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH22.Weight = 0.6D;
            // 
            // xrTableCellCaptionH23
            // 
            xrTableCellCaptionH23.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionH23.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionH23.Name = "xrTableCellCaptionH23";
            xrTableCellCaptionH23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionH23.StylePriority.UseBackColor = false;
            xrTableCellCaptionH23.StylePriority.UseFont = false;
            xrTableCellCaptionH23.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionH23.Text = "23";
            xrTableCellCaptionH23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionH23.Weight = 0.6D;
            // 
            // xrTableCellCaptionTotal
            // 
            xrTableCellCaptionTotal.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotal.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionTotal.Name = "xrTableCellCaptionTotal";
            xrTableCellCaptionTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotal.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotal.StylePriority.UseFont = false;
            xrTableCellCaptionTotal.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotal.Text = "Total";
            xrTableCellCaptionTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotal.Weight = 0.8D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellDate, xrTableCellDeviceName, xrTableCellH0, xrTableCellH1, xrTableCellH2, xrTableCellH3, xrTableCellH4, xrTableCellH5, xrTableCellH6, xrTableCellH7, xrTableCellH8, xrTableCellH9, xrTableCellH10, xrTableCellH11, xrTableCellH12, xrTableCellH13, xrTableCellH14, xrTableCellH15, xrTableCellH16, xrTableCellH17, xrTableCellH18, xrTableCellH19, xrTableCellH20, xrTableCellH21, xrTableCellH22, xrTableCellH23, xrTableCellTotal });
            xrTableRowDetail.Name = "xrTableRowDetail";
            xrTableRowDetail.Weight = 1D;
            // 
            // xrTableCellDate
            // 
            xrTableCellDate.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDate.Font = new DXFont("Arial", 7F);
            xrTableCellDate.Name = "xrTableCellDate";
            xrTableCellDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDate.StylePriority.UseBorders = false;
            xrTableCellDate.StylePriority.UseFont = false;
            xrTableCellDate.StylePriority.UseTextAlignment = false;
            xrTableCellDate.Text = "[Date]";
            xrTableCellDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDate.Weight = 1.6D;
            // 
            // xrTableCellDeviceName
            // 
            xrTableCellDeviceName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDeviceName.Font = new DXFont("Arial", 7F);
            xrTableCellDeviceName.Name = "xrTableCellDeviceName";
            xrTableCellDeviceName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDeviceName.StylePriority.UseBorders = false;
            xrTableCellDeviceName.StylePriority.UseFont = false;
            xrTableCellDeviceName.StylePriority.UseTextAlignment = false;
            xrTableCellDeviceName.Text = "[DeviceName]";
            xrTableCellDeviceName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellDeviceName.Weight = 2.5D;
            // 
            // xrTableCellH0
            // 
            xrTableCellH0.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH0.Font = new DXFont("Arial", 7F);
            xrTableCellH0.Name = "xrTableCellH0";
            xrTableCellH0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH0.StylePriority.UseBorders = false;
            xrTableCellH0.StylePriority.UseFont = false;
            xrTableCellH0.StylePriority.UseTextAlignment = false;
            xrTableCellH0.Text = "[H0]";
            xrTableCellH0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH0.Weight = 0.6D;
            // 
            // xrTableCellH1
            // 
            xrTableCellH1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH1.Font = new DXFont("Arial", 7F);
            xrTableCellH1.Name = "xrTableCellH1";
            xrTableCellH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH1.StylePriority.UseBorders = false;
            xrTableCellH1.StylePriority.UseFont = false;
            xrTableCellH1.StylePriority.UseTextAlignment = false;
            xrTableCellH1.Text = "[H1]";
            xrTableCellH1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH1.Weight = 0.6D;
            // 
            // xrTableCellH2
            // 
            xrTableCellH2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH2.Font = new DXFont("Arial", 7F);
            xrTableCellH2.Name = "xrTableCellH2";
            xrTableCellH2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH2.StylePriority.UseBorders = false;
            xrTableCellH2.StylePriority.UseFont = false;
            xrTableCellH2.StylePriority.UseTextAlignment = false;
            xrTableCellH2.Text = "[H2]";
            xrTableCellH2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH2.Weight = 0.6D;
            // 
            // xrTableCellH3
            // 
            xrTableCellH3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH3.Font = new DXFont("Arial", 7F);
            xrTableCellH3.Name = "xrTableCellH3";
            xrTableCellH3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH3.StylePriority.UseBorders = false;
            xrTableCellH3.StylePriority.UseFont = false;
            xrTableCellH3.StylePriority.UseTextAlignment = false;
            xrTableCellH3.Text = "[H3]";
            xrTableCellH3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH3.Weight = 0.6D;
            // 
            // xrTableCellH4
            // 
            xrTableCellH4.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH4.Font = new DXFont("Arial", 7F);
            xrTableCellH4.Name = "xrTableCellH4";
            xrTableCellH4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH4.StylePriority.UseBorders = false;
            xrTableCellH4.StylePriority.UseFont = false;
            xrTableCellH4.StylePriority.UseTextAlignment = false;
            xrTableCellH4.Text = "[H4]";
            xrTableCellH4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH4.Weight = 0.6D;
            // 
            // xrTableCellH5
            // 
            xrTableCellH5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH5.Font = new DXFont("Arial", 7F);
            xrTableCellH5.Name = "xrTableCellH5";
            xrTableCellH5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH5.StylePriority.UseBorders = false;
            xrTableCellH5.StylePriority.UseFont = false;
            xrTableCellH5.StylePriority.UseTextAlignment = false;
            xrTableCellH5.Text = "[H5]";
            xrTableCellH5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH5.Weight = 0.6D;
            // 
            // xrTableCellH6
            // 
            xrTableCellH6.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH6.Font = new DXFont("Arial", 7F);
            xrTableCellH6.Name = "xrTableCellH6";
            xrTableCellH6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH6.StylePriority.UseBorders = false;
            xrTableCellH6.StylePriority.UseFont = false;
            xrTableCellH6.StylePriority.UseTextAlignment = false;
            xrTableCellH6.Text = "[H6]";
            xrTableCellH6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH6.Weight = 0.6D;
            // 
            // xrTableCellH7
            // 
            xrTableCellH7.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH7.Font = new DXFont("Arial", 7F);
            xrTableCellH7.Name = "xrTableCellH7";
            xrTableCellH7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH7.StylePriority.UseBorders = false;
            xrTableCellH7.StylePriority.UseFont = false;
            xrTableCellH7.StylePriority.UseTextAlignment = false;
            xrTableCellH7.Text = "[H7]";
            xrTableCellH7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH7.Weight = 0.6D;
            // 
            // xrTableCellH8
            // 
            xrTableCellH8.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH8.Font = new DXFont("Arial", 7F);
            xrTableCellH8.Name = "xrTableCellH8";
            xrTableCellH8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH8.StylePriority.UseBorders = false;
            xrTableCellH8.StylePriority.UseFont = false;
            xrTableCellH8.StylePriority.UseTextAlignment = false;
            xrTableCellH8.Text = "[H8]";
            xrTableCellH8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH8.Weight = 0.6D;
            // 
            // xrTableCellH9
            // 
            xrTableCellH9.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH9.Font = new DXFont("Arial", 7F);
            xrTableCellH9.Name = "xrTableCellH9";
            xrTableCellH9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH9.StylePriority.UseBorders = false;
            xrTableCellH9.StylePriority.UseFont = false;
            xrTableCellH9.StylePriority.UseTextAlignment = false;
            xrTableCellH9.Text = "[H9]";
            xrTableCellH9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH9.Weight = 0.6D;
            // 
            // xrTableCellH10
            // 
            xrTableCellH10.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH10.Font = new DXFont("Arial", 7F);
            xrTableCellH10.Name = "xrTableCellH10";
            xrTableCellH10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH10.StylePriority.UseBorders = false;
            xrTableCellH10.StylePriority.UseFont = false;
            xrTableCellH10.StylePriority.UseTextAlignment = false;
            xrTableCellH10.Text = "[H10]";
            xrTableCellH10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH10.Weight = 0.6D;
            // 
            // xrTableCellH11
            // 
            xrTableCellH11.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH11.Font = new DXFont("Arial", 7F);
            xrTableCellH11.Name = "xrTableCellH11";
            xrTableCellH11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH11.StylePriority.UseBorders = false;
            xrTableCellH11.StylePriority.UseFont = false;
            xrTableCellH11.StylePriority.UseTextAlignment = false;
            xrTableCellH11.Text = "[H11]";
            xrTableCellH11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH11.Weight = 0.6D;
            // 
            // xrTableCellH12
            // 
            xrTableCellH12.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH12.Font = new DXFont("Arial", 7F);
            xrTableCellH12.Name = "xrTableCellH12";
            xrTableCellH12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH12.StylePriority.UseBorders = false;
            xrTableCellH12.StylePriority.UseFont = false;
            xrTableCellH12.StylePriority.UseTextAlignment = false;
            xrTableCellH12.Text = "[H12]";
            xrTableCellH12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH12.Weight = 0.6D;
            // 
            // xrTableCellH13
            // 
            xrTableCellH13.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH13.Font = new DXFont("Arial", 7F);
            xrTableCellH13.Name = "xrTableCellH13";
            xrTableCellH13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH13.StylePriority.UseBorders = false;
            xrTableCellH13.StylePriority.UseFont = false;
            xrTableCellH13.StylePriority.UseTextAlignment = false;
            xrTableCellH13.Text = "[H13]";
            xrTableCellH13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH13.Weight = 0.6D;
            // 
            // xrTableCellH14
            // 
            xrTableCellH14.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH14.Font = new DXFont("Arial", 7F);
            xrTableCellH14.Name = "xrTableCellH14";
            xrTableCellH14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH14.StylePriority.UseBorders = false;
            xrTableCellH14.StylePriority.UseFont = false;
            xrTableCellH14.StylePriority.UseTextAlignment = false;
            xrTableCellH14.Text = "[H14]";
            xrTableCellH14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH14.Weight = 0.6D;
            // 
            // xrTableCellH15
            // 
            xrTableCellH15.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH15.Font = new DXFont("Arial", 7F);
            xrTableCellH15.Name = "xrTableCellH15";
            xrTableCellH15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH15.StylePriority.UseBorders = false;
            xrTableCellH15.StylePriority.UseFont = false;
            xrTableCellH15.StylePriority.UseTextAlignment = false;
            xrTableCellH15.Text = "[H15]";
            xrTableCellH15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH15.Weight = 0.6D;
            // 
            // xrTableCellH16
            // 
            xrTableCellH16.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH16.Font = new DXFont("Arial", 7F);
            xrTableCellH16.Name = "xrTableCellH16";
            xrTableCellH16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH16.StylePriority.UseBorders = false;
            xrTableCellH16.StylePriority.UseFont = false;
            xrTableCellH16.StylePriority.UseTextAlignment = false;
            xrTableCellH16.Text = "[H16]";
            xrTableCellH16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH16.Weight = 0.6D;
            // 
            // xrTableCellH17
            // 
            xrTableCellH17.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH17.Font = new DXFont("Arial", 7F);
            xrTableCellH17.Name = "xrTableCellH17";
            xrTableCellH17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH17.StylePriority.UseBorders = false;
            xrTableCellH17.StylePriority.UseFont = false;
            xrTableCellH17.StylePriority.UseTextAlignment = false;
            xrTableCellH17.Text = "[H17]";
            xrTableCellH17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH17.Weight = 0.6D;
            // 
            // xrTableCellH18
            // 
            xrTableCellH18.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH18.Font = new DXFont("Arial", 7F);
            xrTableCellH18.Name = "xrTableCellH18";
            xrTableCellH18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH18.StylePriority.UseBorders = false;
            xrTableCellH18.StylePriority.UseFont = false;
            xrTableCellH18.StylePriority.UseTextAlignment = false;
            xrTableCellH18.Text = "[H18]";
            xrTableCellH18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH18.Weight = 0.6D;
            // 
            // xrTableCellH19
            // 
            xrTableCellH19.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH19.Font = new DXFont("Arial", 7F);
            xrTableCellH19.Name = "xrTableCellH19";
            xrTableCellH19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH19.StylePriority.UseBorders = false;
            xrTableCellH19.StylePriority.UseFont = false;
            xrTableCellH19.StylePriority.UseTextAlignment = false;
            xrTableCellH19.Text = "[H19]";
            xrTableCellH19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH19.Weight = 0.6D;
            // 
            // xrTableCellH20
            // 
            xrTableCellH20.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH20.Font = new DXFont("Arial", 7F);
            xrTableCellH20.Name = "xrTableCellH20";
            xrTableCellH20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH20.StylePriority.UseBorders = false;
            xrTableCellH20.StylePriority.UseFont = false;
            xrTableCellH20.StylePriority.UseTextAlignment = false;
            xrTableCellH20.Text = "[H20]";
            xrTableCellH20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH20.Weight = 0.6D;
            // 
            // xrTableCellH21
            // 
            xrTableCellH21.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH21.Font = new DXFont("Arial", 7F);
            xrTableCellH21.Name = "xrTableCellH21";
            xrTableCellH21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH21.StylePriority.UseBorders = false;
            xrTableCellH21.StylePriority.UseFont = false;
            xrTableCellH21.StylePriority.UseTextAlignment = false;
            xrTableCellH21.Text = "[H21]";
            xrTableCellH21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH21.Weight = 0.6D;
            // 
            // xrTableCellH22
            // 
            xrTableCellH22.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH22.Font = new DXFont("Arial", 7F);
            xrTableCellH22.Name = "xrTableCellH22";
            xrTableCellH22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH22.StylePriority.UseBorders = false;
            xrTableCellH22.StylePriority.UseFont = false;
            xrTableCellH22.StylePriority.UseTextAlignment = false;
            xrTableCellH22.Text = "[H22]";
            xrTableCellH22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH22.Weight = 0.6D;
            // 
            // xrTableCellH23
            // 
            xrTableCellH23.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellH23.Font = new DXFont("Arial", 7F);
            xrTableCellH23.Name = "xrTableCellH23";
            xrTableCellH23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellH23.StylePriority.UseBorders = false;
            xrTableCellH23.StylePriority.UseFont = false;
            xrTableCellH23.StylePriority.UseTextAlignment = false;
            xrTableCellH23.Text = "[H23]";
            xrTableCellH23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellH23.Weight = 0.6D;
            // 
            // xrTableCellTotal
            // 
            xrTableCellTotal.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotal.Font = new DXFont("Arial", 7F);
            xrTableCellTotal.Name = "xrTableCellTotal";
            xrTableCellTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotal.StylePriority.UseBorders = false;
            xrTableCellTotal.StylePriority.UseFont = false;
            xrTableCellTotal.StylePriority.UseTextAlignment = false;
            xrTableCellTotal.Text = "[Total]";
            xrTableCellTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotal.Weight = 0.8D;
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
            // XtraReportCountPeople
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
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriodCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPeriod;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableCaption;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowCaption;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDeviceName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH0;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionH23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotal;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDeviceName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH0;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellH23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotal;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
