using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class XtraReportAccessZonesCapacity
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
            xrTableCellCaptionName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionStatusText = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionActualCapacity = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionActualMaxCapacity = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionCreatedAt = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionUpdatedAt = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellStatusText = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellActualCapacity = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellActualMaxCapacity = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCreatedAt = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellUpdatedAt = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Xtra Report Access Zones Capacity";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionName, xrTableCellCaptionStatusText, xrTableCellCaptionActualCapacity, xrTableCellCaptionActualMaxCapacity, xrTableCellCaptionCreatedAt, xrTableCellCaptionUpdatedAt });
            xrTableRowCaption.Name = "xrTableRowCaption";
            xrTableRowCaption.Weight = 1D;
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
            // xrTableCellCaptionStatusText
            // 
            xrTableCellCaptionStatusText.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionStatusText.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionStatusText.Name = "xrTableCellCaptionStatusText";
            xrTableCellCaptionStatusText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionStatusText.StylePriority.UseBackColor = false;
            xrTableCellCaptionStatusText.StylePriority.UseFont = false;
            xrTableCellCaptionStatusText.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionStatusText.Text = "Status Text";
            xrTableCellCaptionStatusText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionStatusText.Weight = 2D;
            // 
            // xrTableCellCaptionActualCapacity
            // 
            xrTableCellCaptionActualCapacity.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionActualCapacity.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionActualCapacity.Name = "xrTableCellCaptionActualCapacity";
            xrTableCellCaptionActualCapacity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionActualCapacity.StylePriority.UseBackColor = false;
            xrTableCellCaptionActualCapacity.StylePriority.UseFont = false;
            xrTableCellCaptionActualCapacity.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionActualCapacity.Text = "Actual Capacity";
            xrTableCellCaptionActualCapacity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionActualCapacity.Weight = 1D;
            // 
            // xrTableCellCaptionActualMaxCapacity
            // 
            xrTableCellCaptionActualMaxCapacity.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionActualMaxCapacity.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionActualMaxCapacity.Name = "xrTableCellCaptionActualMaxCapacity";
            xrTableCellCaptionActualMaxCapacity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionActualMaxCapacity.StylePriority.UseBackColor = false;
            xrTableCellCaptionActualMaxCapacity.StylePriority.UseFont = false;
            xrTableCellCaptionActualMaxCapacity.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionActualMaxCapacity.Text = "Actual Max Capacity";
            xrTableCellCaptionActualMaxCapacity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionActualMaxCapacity.Weight = 1D;
            // 
            // xrTableCellCaptionCreatedAt
            // 
            xrTableCellCaptionCreatedAt.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionCreatedAt.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionCreatedAt.Name = "xrTableCellCaptionCreatedAt";
            xrTableCellCaptionCreatedAt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionCreatedAt.StylePriority.UseBackColor = false;
            xrTableCellCaptionCreatedAt.StylePriority.UseFont = false;
            xrTableCellCaptionCreatedAt.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionCreatedAt.Text = "Created At";
            xrTableCellCaptionCreatedAt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionCreatedAt.Weight = 1.5D;
            // 
            // xrTableCellCaptionUpdatedAt
            // 
            xrTableCellCaptionUpdatedAt.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionUpdatedAt.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionUpdatedAt.Name = "xrTableCellCaptionUpdatedAt";
            xrTableCellCaptionUpdatedAt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionUpdatedAt.StylePriority.UseBackColor = false;
            xrTableCellCaptionUpdatedAt.StylePriority.UseFont = false;
            xrTableCellCaptionUpdatedAt.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionUpdatedAt.Text = "Updated At";
            xrTableCellCaptionUpdatedAt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionUpdatedAt.Weight = 1.5D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellName, xrTableCellStatusText, xrTableCellActualCapacity, xrTableCellActualMaxCapacity, xrTableCellCreatedAt, xrTableCellUpdatedAt });
            xrTableRowDetail.Name = "xrTableRowDetail";
            xrTableRowDetail.Weight = 1D;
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
            // xrTableCellStatusText
            // 
            xrTableCellStatusText.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellStatusText.Font = new DXFont("Arial", 8F);
            xrTableCellStatusText.Name = "xrTableCellStatusText";
            xrTableCellStatusText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellStatusText.StylePriority.UseBorders = false;
            xrTableCellStatusText.StylePriority.UseFont = false;
            xrTableCellStatusText.StylePriority.UseTextAlignment = false;
            xrTableCellStatusText.Text = "[StatusText]";
            xrTableCellStatusText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellStatusText.Weight = 2D;
            // 
            // xrTableCellActualCapacity
            // 
            xrTableCellActualCapacity.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellActualCapacity.Font = new DXFont("Arial", 8F);
            xrTableCellActualCapacity.Name = "xrTableCellActualCapacity";
            xrTableCellActualCapacity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellActualCapacity.StylePriority.UseBorders = false;
            xrTableCellActualCapacity.StylePriority.UseFont = false;
            xrTableCellActualCapacity.StylePriority.UseTextAlignment = false;
            xrTableCellActualCapacity.Text = "[ActualCapacity]";
            xrTableCellActualCapacity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellActualCapacity.Weight = 1D;
            // 
            // xrTableCellActualMaxCapacity
            // 
            xrTableCellActualMaxCapacity.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellActualMaxCapacity.Font = new DXFont("Arial", 8F);
            xrTableCellActualMaxCapacity.Name = "xrTableCellActualMaxCapacity";
            xrTableCellActualMaxCapacity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellActualMaxCapacity.StylePriority.UseBorders = false;
            xrTableCellActualMaxCapacity.StylePriority.UseFont = false;
            xrTableCellActualMaxCapacity.StylePriority.UseTextAlignment = false;
            xrTableCellActualMaxCapacity.Text = "[ActualMaxCapacity]";
            xrTableCellActualMaxCapacity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellActualMaxCapacity.Weight = 1D;
            // 
            // xrTableCellCreatedAt
            // 
            xrTableCellCreatedAt.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellCreatedAt.Font = new DXFont("Arial", 8F);
            xrTableCellCreatedAt.Name = "xrTableCellCreatedAt";
            xrTableCellCreatedAt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCreatedAt.StylePriority.UseBorders = false;
            xrTableCellCreatedAt.StylePriority.UseFont = false;
            xrTableCellCreatedAt.StylePriority.UseTextAlignment = false;
            xrTableCellCreatedAt.Text = "[CreatedAt]";
            xrTableCellCreatedAt.TextFormatString = "{0:dd-MM-yyyy HH:mm:ss}";
            xrTableCellCreatedAt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCreatedAt.Weight = 1.5D;
            // 
            // xrTableCellUpdatedAt
            // 
            xrTableCellUpdatedAt.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellUpdatedAt.Font = new DXFont("Arial", 8F);
            xrTableCellUpdatedAt.Name = "xrTableCellUpdatedAt";
            xrTableCellUpdatedAt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellUpdatedAt.StylePriority.UseBorders = false;
            xrTableCellUpdatedAt.StylePriority.UseFont = false;
            xrTableCellUpdatedAt.StylePriority.UseTextAlignment = false;
            xrTableCellUpdatedAt.Text = "[UpdatedAt]";
            xrTableCellUpdatedAt.TextFormatString = "{0:dd-MM-yyyy HH:mm:ss}";
            xrTableCellUpdatedAt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellUpdatedAt.Weight = 1.5D;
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
            // XtraReportAccessZonesCapacity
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionStatusText;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionActualCapacity;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionActualMaxCapacity;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionCreatedAt;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionUpdatedAt;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellStatusText;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellActualCapacity;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellActualMaxCapacity;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCreatedAt;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellUpdatedAt;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
