using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class EmplTratedMovsXtraReport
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
            xrTableCellCaptionMtName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionJustification = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionDeviceName = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrLabelGroupHeader1 = new DevExpress.XtraReports.UI.XRLabel();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellDate = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMtName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellJustification = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDeviceName = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Empl Trated Movs Xtra Report";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionDate, xrTableCellCaptionMtName, xrTableCellCaptionJustification, xrTableCellCaptionDeviceName });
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
            xrTableCellCaptionDate.Weight = 1.5D;
            // 
            // xrTableCellCaptionMtName
            // 
            xrTableCellCaptionMtName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMtName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMtName.Name = "xrTableCellCaptionMtName";
            xrTableCellCaptionMtName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMtName.StylePriority.UseBackColor = false;
            xrTableCellCaptionMtName.StylePriority.UseFont = false;
            xrTableCellCaptionMtName.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMtName.Text = "Mt Name";
            xrTableCellCaptionMtName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionMtName.Weight = 2D;
            // 
            // xrTableCellCaptionJustification
            // 
            xrTableCellCaptionJustification.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionJustification.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionJustification.Name = "xrTableCellCaptionJustification";
            xrTableCellCaptionJustification.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionJustification.StylePriority.UseBackColor = false;
            xrTableCellCaptionJustification.StylePriority.UseFont = false;
            xrTableCellCaptionJustification.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionJustification.Text = "Justification";
            xrTableCellCaptionJustification.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionJustification.Weight = 3D;
            // 
            // xrTableCellCaptionDeviceName
            // 
            xrTableCellCaptionDeviceName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDeviceName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionDeviceName.Name = "xrTableCellCaptionDeviceName";
            xrTableCellCaptionDeviceName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDeviceName.StylePriority.UseBackColor = false;
            xrTableCellCaptionDeviceName.StylePriority.UseFont = false;
            xrTableCellCaptionDeviceName.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDeviceName.Text = "Device Name";
            xrTableCellCaptionDeviceName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionDeviceName.Weight = 2D;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTableCaption });
            PageHeader.HeightF = 25F;
            PageHeader.Name = "PageHeader";
            // 
            // xrLabelGroupHeader1
            // 
            xrLabelGroupHeader1.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelGroupHeader1.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabelGroupHeader1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            xrLabelGroupHeader1.Name = "xrLabelGroupHeader1";
            xrLabelGroupHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelGroupHeader1.SizeF = new System.Drawing.SizeF(1099F, 20F);
            xrLabelGroupHeader1.StylePriority.UseBackColor = false;
            xrLabelGroupHeader1.StylePriority.UseFont = false;
            xrLabelGroupHeader1.StylePriority.UseTextAlignment = false;
            xrLabelGroupHeader1.Text = "[Number] - [Name]   [DepName]";
            xrLabelGroupHeader1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabelGroupHeader1 });
            GroupHeader1.HeightF = 30F;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("IdEmployee", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellDate, xrTableCellMtName, xrTableCellJustification, xrTableCellDeviceName });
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
            xrTableCellDate.TextFormatString = "{0:dd-MM-yyyy HH:mm:ss}";
            xrTableCellDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDate.Weight = 1.5D;
            // 
            // xrTableCellMtName
            // 
            xrTableCellMtName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMtName.Font = new DXFont("Arial", 8F);
            xrTableCellMtName.Name = "xrTableCellMtName";
            xrTableCellMtName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMtName.StylePriority.UseBorders = false;
            xrTableCellMtName.StylePriority.UseFont = false;
            xrTableCellMtName.StylePriority.UseTextAlignment = false;
            xrTableCellMtName.Text = "[MtName]";
            xrTableCellMtName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellMtName.Weight = 2D;
            // 
            // xrTableCellJustification
            // 
            xrTableCellJustification.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellJustification.Font = new DXFont("Arial", 8F);
            xrTableCellJustification.Name = "xrTableCellJustification";
            xrTableCellJustification.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellJustification.StylePriority.UseBorders = false;
            xrTableCellJustification.StylePriority.UseFont = false;
            xrTableCellJustification.StylePriority.UseTextAlignment = false;
            xrTableCellJustification.Text = "[Justification]";
            xrTableCellJustification.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellJustification.Weight = 3D;
            // 
            // xrTableCellDeviceName
            // 
            xrTableCellDeviceName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDeviceName.Font = new DXFont("Arial", 8F);
            xrTableCellDeviceName.Name = "xrTableCellDeviceName";
            xrTableCellDeviceName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDeviceName.StylePriority.UseBorders = false;
            xrTableCellDeviceName.StylePriority.UseFont = false;
            xrTableCellDeviceName.StylePriority.UseTextAlignment = false;
            xrTableCellDeviceName.Text = "[DeviceName]";
            xrTableCellDeviceName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellDeviceName.Weight = 2D;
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
            // EmplTratedMovsXtraReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, ReportHeader, PageHeader, GroupHeader1, Detail, ReportFooter, BottomMargin });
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMtName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionJustification;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDeviceName;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabelGroupHeader1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMtName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellJustification;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDeviceName;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
