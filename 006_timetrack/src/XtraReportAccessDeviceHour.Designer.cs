using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class XtraReportAccessDeviceHour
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
            xrTableCellCaptionDay = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionDeviceName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour00 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour01 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour02 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour03 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour04 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour05 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour06 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour07 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour08 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour09 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionHour23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotalDay = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellDay = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDeviceName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour00 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour01 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour02 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour03 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour04 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour05 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour06 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour07 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour08 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour09 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellHour23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalDay = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Xtra Report Access Device Hour";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionDay, xrTableCellCaptionDeviceName, xrTableCellCaptionHour00, xrTableCellCaptionHour01, xrTableCellCaptionHour02, xrTableCellCaptionHour03, xrTableCellCaptionHour04, xrTableCellCaptionHour05, xrTableCellCaptionHour06, xrTableCellCaptionHour07, xrTableCellCaptionHour08, xrTableCellCaptionHour09, xrTableCellCaptionHour10, xrTableCellCaptionHour11, xrTableCellCaptionHour12, xrTableCellCaptionHour13, xrTableCellCaptionHour14, xrTableCellCaptionHour15, xrTableCellCaptionHour16, xrTableCellCaptionHour17, xrTableCellCaptionHour18, xrTableCellCaptionHour19, xrTableCellCaptionHour20, xrTableCellCaptionHour21, xrTableCellCaptionHour22, xrTableCellCaptionHour23, xrTableCellCaptionTotalDay });
            xrTableRowCaption.Name = "xrTableRowCaption";
            xrTableRowCaption.Weight = 1D;
            // 
            // xrTableCellCaptionDay
            // 
            xrTableCellCaptionDay.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDay.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionDay.Name = "xrTableCellCaptionDay";
            xrTableCellCaptionDay.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDay.StylePriority.UseBackColor = false;
            xrTableCellCaptionDay.StylePriority.UseFont = false;
            xrTableCellCaptionDay.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDay.Text = "Day";
            xrTableCellCaptionDay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionDay.Weight = 1.6D;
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
            // xrTableCellCaptionHour00
            // 
            xrTableCellCaptionHour00.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour00.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour00.Name = "xrTableCellCaptionHour00";
            xrTableCellCaptionHour00.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour00.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour00.StylePriority.UseFont = false;
            xrTableCellCaptionHour00.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour00.Text = "00";
            xrTableCellCaptionHour00.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour00.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour01
            // 
            xrTableCellCaptionHour01.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour01.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour01.Name = "xrTableCellCaptionHour01";
            xrTableCellCaptionHour01.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour01.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour01.StylePriority.UseFont = false;
            xrTableCellCaptionHour01.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour01.Text = "01";
            xrTableCellCaptionHour01.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour01.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour02
            // 
            xrTableCellCaptionHour02.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour02.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour02.Name = "xrTableCellCaptionHour02";
            xrTableCellCaptionHour02.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour02.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour02.StylePriority.UseFont = false;
            xrTableCellCaptionHour02.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour02.Text = "02";
            xrTableCellCaptionHour02.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour02.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour03
            // 
            xrTableCellCaptionHour03.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour03.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour03.Name = "xrTableCellCaptionHour03";
            xrTableCellCaptionHour03.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour03.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour03.StylePriority.UseFont = false;
            xrTableCellCaptionHour03.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour03.Text = "03";
            xrTableCellCaptionHour03.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour03.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour04
            // 
            xrTableCellCaptionHour04.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour04.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour04.Name = "xrTableCellCaptionHour04";
            xrTableCellCaptionHour04.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour04.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour04.StylePriority.UseFont = false;
            xrTableCellCaptionHour04.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour04.Text = "04";
            xrTableCellCaptionHour04.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour04.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour05
            // 
            xrTableCellCaptionHour05.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour05.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour05.Name = "xrTableCellCaptionHour05";
            xrTableCellCaptionHour05.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour05.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour05.StylePriority.UseFont = false;
            xrTableCellCaptionHour05.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour05.Text = "05";
            xrTableCellCaptionHour05.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour05.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour06
            // 
            xrTableCellCaptionHour06.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour06.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour06.Name = "xrTableCellCaptionHour06";
            xrTableCellCaptionHour06.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour06.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour06.StylePriority.UseFont = false;
            xrTableCellCaptionHour06.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour06.Text = "06";
            xrTableCellCaptionHour06.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour06.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour07
            // 
            xrTableCellCaptionHour07.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour07.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour07.Name = "xrTableCellCaptionHour07";
            xrTableCellCaptionHour07.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour07.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour07.StylePriority.UseFont = false;
            xrTableCellCaptionHour07.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour07.Text = "07";
            xrTableCellCaptionHour07.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour07.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour08
            // 
            xrTableCellCaptionHour08.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour08.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour08.Name = "xrTableCellCaptionHour08";
            xrTableCellCaptionHour08.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour08.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour08.StylePriority.UseFont = false;
            xrTableCellCaptionHour08.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour08.Text = "08";
            xrTableCellCaptionHour08.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour08.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour09
            // 
            xrTableCellCaptionHour09.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour09.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour09.Name = "xrTableCellCaptionHour09";
            xrTableCellCaptionHour09.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour09.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour09.StylePriority.UseFont = false;
            xrTableCellCaptionHour09.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour09.Text = "09";
            xrTableCellCaptionHour09.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour09.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour10
            // 
            xrTableCellCaptionHour10.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour10.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour10.Name = "xrTableCellCaptionHour10";
            xrTableCellCaptionHour10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour10.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour10.StylePriority.UseFont = false;
            xrTableCellCaptionHour10.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour10.Text = "10";
            xrTableCellCaptionHour10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour10.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour11
            // 
            xrTableCellCaptionHour11.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour11.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour11.Name = "xrTableCellCaptionHour11";
            xrTableCellCaptionHour11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour11.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour11.StylePriority.UseFont = false;
            xrTableCellCaptionHour11.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour11.Text = "11";
            xrTableCellCaptionHour11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour11.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour12
            // 
            xrTableCellCaptionHour12.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour12.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour12.Name = "xrTableCellCaptionHour12";
            xrTableCellCaptionHour12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour12.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour12.StylePriority.UseFont = false;
            xrTableCellCaptionHour12.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour12.Text = "12";
            xrTableCellCaptionHour12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour12.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour13
            // 
            xrTableCellCaptionHour13.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour13.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour13.Name = "xrTableCellCaptionHour13";
            xrTableCellCaptionHour13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour13.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour13.StylePriority.UseFont = false;
            xrTableCellCaptionHour13.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour13.Text = "13";
            xrTableCellCaptionHour13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour13.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour14
            // 
            xrTableCellCaptionHour14.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour14.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour14.Name = "xrTableCellCaptionHour14";
            xrTableCellCaptionHour14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour14.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour14.StylePriority.UseFont = false;
            xrTableCellCaptionHour14.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour14.Text = "14";
            xrTableCellCaptionHour14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour14.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour15
            // 
            xrTableCellCaptionHour15.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour15.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour15.Name = "xrTableCellCaptionHour15";
            xrTableCellCaptionHour15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour15.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour15.StylePriority.UseFont = false;
            xrTableCellCaptionHour15.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour15.Text = "15";
            xrTableCellCaptionHour15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour15.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour16
            // 
            xrTableCellCaptionHour16.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour16.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour16.Name = "xrTableCellCaptionHour16";
            xrTableCellCaptionHour16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour16.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour16.StylePriority.UseFont = false;
            xrTableCellCaptionHour16.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour16.Text = "16";
            xrTableCellCaptionHour16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour16.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour17
            // 
            xrTableCellCaptionHour17.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour17.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour17.Name = "xrTableCellCaptionHour17";
            xrTableCellCaptionHour17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour17.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour17.StylePriority.UseFont = false;
            xrTableCellCaptionHour17.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour17.Text = "17";
            xrTableCellCaptionHour17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour17.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour18
            // 
            xrTableCellCaptionHour18.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour18.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour18.Name = "xrTableCellCaptionHour18";
            xrTableCellCaptionHour18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour18.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour18.StylePriority.UseFont = false;
            xrTableCellCaptionHour18.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour18.Text = "18";
            xrTableCellCaptionHour18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour18.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour19
            // 
            xrTableCellCaptionHour19.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour19.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour19.Name = "xrTableCellCaptionHour19";
            xrTableCellCaptionHour19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour19.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour19.StylePriority.UseFont = false;
            xrTableCellCaptionHour19.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour19.Text = "19";
            xrTableCellCaptionHour19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour19.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour20
            // 
            xrTableCellCaptionHour20.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour20.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour20.Name = "xrTableCellCaptionHour20";
            xrTableCellCaptionHour20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour20.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour20.StylePriority.UseFont = false;
            xrTableCellCaptionHour20.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour20.Text = "20";
            xrTableCellCaptionHour20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour20.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour21
            // 
            xrTableCellCaptionHour21.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour21.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour21.Name = "xrTableCellCaptionHour21";
            xrTableCellCaptionHour21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour21.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour21.StylePriority.UseFont = false;
            xrTableCellCaptionHour21.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour21.Text = "21";
            xrTableCellCaptionHour21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour21.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour22
            // 
            xrTableCellCaptionHour22.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour22.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour22.Name = "xrTableCellCaptionHour22";
            xrTableCellCaptionHour22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour22.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour22.StylePriority.UseFont = false;
            xrTableCellCaptionHour22.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour22.Text = "22";
            xrTableCellCaptionHour22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour22.Weight = 0.6D;
            // 
            // xrTableCellCaptionHour23
            // 
            xrTableCellCaptionHour23.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionHour23.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionHour23.Name = "xrTableCellCaptionHour23";
            xrTableCellCaptionHour23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionHour23.StylePriority.UseBackColor = false;
            xrTableCellCaptionHour23.StylePriority.UseFont = false;
            xrTableCellCaptionHour23.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionHour23.Text = "23";
            xrTableCellCaptionHour23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionHour23.Weight = 0.6D;
            // 
            // xrTableCellCaptionTotalDay
            // 
            xrTableCellCaptionTotalDay.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotalDay.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionTotalDay.Name = "xrTableCellCaptionTotalDay";
            xrTableCellCaptionTotalDay.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotalDay.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotalDay.StylePriority.UseFont = false;
            xrTableCellCaptionTotalDay.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotalDay.Text = "Total Day";
            xrTableCellCaptionTotalDay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotalDay.Weight = 0.8D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellDay, xrTableCellDeviceName, xrTableCellHour00, xrTableCellHour01, xrTableCellHour02, xrTableCellHour03, xrTableCellHour04, xrTableCellHour05, xrTableCellHour06, xrTableCellHour07, xrTableCellHour08, xrTableCellHour09, xrTableCellHour10, xrTableCellHour11, xrTableCellHour12, xrTableCellHour13, xrTableCellHour14, xrTableCellHour15, xrTableCellHour16, xrTableCellHour17, xrTableCellHour18, xrTableCellHour19, xrTableCellHour20, xrTableCellHour21, xrTableCellHour22, xrTableCellHour23, xrTableCellTotalDay });
            xrTableRowDetail.Name = "xrTableRowDetail";
            xrTableRowDetail.Weight = 1D;
            // 
            // xrTableCellDay
            // 
            xrTableCellDay.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDay.Font = new DXFont("Arial", 7F);
            xrTableCellDay.Name = "xrTableCellDay";
            xrTableCellDay.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay.StylePriority.UseBorders = false;
            xrTableCellDay.StylePriority.UseFont = false;
            xrTableCellDay.StylePriority.UseTextAlignment = false;
            xrTableCellDay.Text = "[Day]";
            xrTableCellDay.TextFormatString = "{0:dd-MM-yyyy}";
            xrTableCellDay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay.Weight = 1.6D;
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
            // xrTableCellHour00
            // 
            xrTableCellHour00.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour00.Font = new DXFont("Arial", 7F);
            xrTableCellHour00.Name = "xrTableCellHour00";
            xrTableCellHour00.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour00.StylePriority.UseBorders = false;
            xrTableCellHour00.StylePriority.UseFont = false;
            xrTableCellHour00.StylePriority.UseTextAlignment = false;
            xrTableCellHour00.Text = "[Hour00]";
            xrTableCellHour00.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour00.Weight = 0.6D;
            // 
            // xrTableCellHour01
            // 
            xrTableCellHour01.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour01.Font = new DXFont("Arial", 7F);
            xrTableCellHour01.Name = "xrTableCellHour01";
            xrTableCellHour01.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour01.StylePriority.UseBorders = false;
            xrTableCellHour01.StylePriority.UseFont = false;
            xrTableCellHour01.StylePriority.UseTextAlignment = false;
            xrTableCellHour01.Text = "[Hour01]";
            xrTableCellHour01.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour01.Weight = 0.6D;
            // 
            // xrTableCellHour02
            // 
            xrTableCellHour02.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour02.Font = new DXFont("Arial", 7F);
            xrTableCellHour02.Name = "xrTableCellHour02";
            xrTableCellHour02.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour02.StylePriority.UseBorders = false;
            xrTableCellHour02.StylePriority.UseFont = false;
            xrTableCellHour02.StylePriority.UseTextAlignment = false;
            xrTableCellHour02.Text = "[Hour02]";
            xrTableCellHour02.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour02.Weight = 0.6D;
            // 
            // xrTableCellHour03
            // 
            xrTableCellHour03.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour03.Font = new DXFont("Arial", 7F);
            xrTableCellHour03.Name = "xrTableCellHour03";
            xrTableCellHour03.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour03.StylePriority.UseBorders = false;
            xrTableCellHour03.StylePriority.UseFont = false;
            xrTableCellHour03.StylePriority.UseTextAlignment = false;
            xrTableCellHour03.Text = "[Hour03]";
            xrTableCellHour03.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour03.Weight = 0.6D;
            // 
            // xrTableCellHour04
            // 
            xrTableCellHour04.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour04.Font = new DXFont("Arial", 7F);
            xrTableCellHour04.Name = "xrTableCellHour04";
            xrTableCellHour04.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour04.StylePriority.UseBorders = false;
            xrTableCellHour04.StylePriority.UseFont = false;
            xrTableCellHour04.StylePriority.UseTextAlignment = false;
            xrTableCellHour04.Text = "[Hour04]";
            xrTableCellHour04.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour04.Weight = 0.6D;
            // 
            // xrTableCellHour05
            // 
            xrTableCellHour05.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour05.Font = new DXFont("Arial", 7F);
            xrTableCellHour05.Name = "xrTableCellHour05";
            xrTableCellHour05.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour05.StylePriority.UseBorders = false;
            xrTableCellHour05.StylePriority.UseFont = false;
            xrTableCellHour05.StylePriority.UseTextAlignment = false;
            xrTableCellHour05.Text = "[Hour05]";
            xrTableCellHour05.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour05.Weight = 0.6D;
            // 
            // xrTableCellHour06
            // 
            xrTableCellHour06.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour06.Font = new DXFont("Arial", 7F);
            xrTableCellHour06.Name = "xrTableCellHour06";
            xrTableCellHour06.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour06.StylePriority.UseBorders = false;
            xrTableCellHour06.StylePriority.UseFont = false;
            xrTableCellHour06.StylePriority.UseTextAlignment = false;
            xrTableCellHour06.Text = "[Hour06]";
            xrTableCellHour06.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour06.Weight = 0.6D;
            // 
            // xrTableCellHour07
            // 
            xrTableCellHour07.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour07.Font = new DXFont("Arial", 7F);
            xrTableCellHour07.Name = "xrTableCellHour07";
            xrTableCellHour07.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour07.StylePriority.UseBorders = false;
            xrTableCellHour07.StylePriority.UseFont = false;
            xrTableCellHour07.StylePriority.UseTextAlignment = false;
            xrTableCellHour07.Text = "[Hour07]";
            xrTableCellHour07.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour07.Weight = 0.6D;
            // 
            // xrTableCellHour08
            // 
            xrTableCellHour08.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour08.Font = new DXFont("Arial", 7F);
            xrTableCellHour08.Name = "xrTableCellHour08";
            xrTableCellHour08.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour08.StylePriority.UseBorders = false;
            xrTableCellHour08.StylePriority.UseFont = false;
            xrTableCellHour08.StylePriority.UseTextAlignment = false;
            xrTableCellHour08.Text = "[Hour08]";
            xrTableCellHour08.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour08.Weight = 0.6D;
            // 
            // xrTableCellHour09
            // 
            xrTableCellHour09.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour09.Font = new DXFont("Arial", 7F);
            xrTableCellHour09.Name = "xrTableCellHour09";
            xrTableCellHour09.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour09.StylePriority.UseBorders = false;
            xrTableCellHour09.StylePriority.UseFont = false;
            xrTableCellHour09.StylePriority.UseTextAlignment = false;
            xrTableCellHour09.Text = "[Hour09]";
            xrTableCellHour09.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour09.Weight = 0.6D;
            // 
            // xrTableCellHour10
            // 
            xrTableCellHour10.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour10.Font = new DXFont("Arial", 7F);
            xrTableCellHour10.Name = "xrTableCellHour10";
            xrTableCellHour10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour10.StylePriority.UseBorders = false;
            xrTableCellHour10.StylePriority.UseFont = false;
            xrTableCellHour10.StylePriority.UseTextAlignment = false;
            xrTableCellHour10.Text = "[Hour10]";
            xrTableCellHour10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour10.Weight = 0.6D;
            // 
            // xrTableCellHour11
            // 
            xrTableCellHour11.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour11.Font = new DXFont("Arial", 7F);
            xrTableCellHour11.Name = "xrTableCellHour11";
            xrTableCellHour11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour11.StylePriority.UseBorders = false;
            xrTableCellHour11.StylePriority.UseFont = false;
            xrTableCellHour11.StylePriority.UseTextAlignment = false;
            xrTableCellHour11.Text = "[Hour11]";
            xrTableCellHour11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour11.Weight = 0.6D;
            // 
            // xrTableCellHour12
            // 
            xrTableCellHour12.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour12.Font = new DXFont("Arial", 7F);
            xrTableCellHour12.Name = "xrTableCellHour12";
            xrTableCellHour12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour12.StylePriority.UseBorders = false;
            xrTableCellHour12.StylePriority.UseFont = false;
            xrTableCellHour12.StylePriority.UseTextAlignment = false;
            xrTableCellHour12.Text = "[Hour12]";
            xrTableCellHour12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour12.Weight = 0.6D;
            // 
            // xrTableCellHour13
            // 
            xrTableCellHour13.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour13.Font = new DXFont("Arial", 7F);
            xrTableCellHour13.Name = "xrTableCellHour13";
            xrTableCellHour13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour13.StylePriority.UseBorders = false;
            xrTableCellHour13.StylePriority.UseFont = false;
            xrTableCellHour13.StylePriority.UseTextAlignment = false;
            xrTableCellHour13.Text = "[Hour13]";
            xrTableCellHour13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour13.Weight = 0.6D;
            // 
            // xrTableCellHour14
            // 
            xrTableCellHour14.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour14.Font = new DXFont("Arial", 7F);
            xrTableCellHour14.Name = "xrTableCellHour14";
            xrTableCellHour14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour14.StylePriority.UseBorders = false;
            xrTableCellHour14.StylePriority.UseFont = false;
            xrTableCellHour14.StylePriority.UseTextAlignment = false;
            xrTableCellHour14.Text = "[Hour14]";
            xrTableCellHour14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour14.Weight = 0.6D;
            // 
            // xrTableCellHour15
            // 
            xrTableCellHour15.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour15.Font = new DXFont("Arial", 7F);
            xrTableCellHour15.Name = "xrTableCellHour15";
            xrTableCellHour15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour15.StylePriority.UseBorders = false;
            xrTableCellHour15.StylePriority.UseFont = false;
            xrTableCellHour15.StylePriority.UseTextAlignment = false;
            xrTableCellHour15.Text = "[Hour15]";
            xrTableCellHour15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour15.Weight = 0.6D;
            // 
            // xrTableCellHour16
            // 
            xrTableCellHour16.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour16.Font = new DXFont("Arial", 7F);
            xrTableCellHour16.Name = "xrTableCellHour16";
            xrTableCellHour16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour16.StylePriority.UseBorders = false;
            xrTableCellHour16.StylePriority.UseFont = false;
            xrTableCellHour16.StylePriority.UseTextAlignment = false;
            xrTableCellHour16.Text = "[Hour16]";
            xrTableCellHour16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour16.Weight = 0.6D;
            // 
            // xrTableCellHour17
            // 
            xrTableCellHour17.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour17.Font = new DXFont("Arial", 7F);
            xrTableCellHour17.Name = "xrTableCellHour17";
            xrTableCellHour17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour17.StylePriority.UseBorders = false;
            xrTableCellHour17.StylePriority.UseFont = false;
            xrTableCellHour17.StylePriority.UseTextAlignment = false;
            xrTableCellHour17.Text = "[Hour17]";
            xrTableCellHour17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour17.Weight = 0.6D;
            // 
            // xrTableCellHour18
            // 
            xrTableCellHour18.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour18.Font = new DXFont("Arial", 7F);
            xrTableCellHour18.Name = "xrTableCellHour18";
            xrTableCellHour18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour18.StylePriority.UseBorders = false;
            xrTableCellHour18.StylePriority.UseFont = false;
            xrTableCellHour18.StylePriority.UseTextAlignment = false;
            xrTableCellHour18.Text = "[Hour18]";
            xrTableCellHour18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour18.Weight = 0.6D;
            // 
            // xrTableCellHour19
            // 
            xrTableCellHour19.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour19.Font = new DXFont("Arial", 7F);
            xrTableCellHour19.Name = "xrTableCellHour19";
            xrTableCellHour19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour19.StylePriority.UseBorders = false;
            xrTableCellHour19.StylePriority.UseFont = false;
            xrTableCellHour19.StylePriority.UseTextAlignment = false;
            xrTableCellHour19.Text = "[Hour19]";
            xrTableCellHour19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour19.Weight = 0.6D;
            // 
            // xrTableCellHour20
            // 
            xrTableCellHour20.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour20.Font = new DXFont("Arial", 7F);
            xrTableCellHour20.Name = "xrTableCellHour20";
            xrTableCellHour20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour20.StylePriority.UseBorders = false;
            xrTableCellHour20.StylePriority.UseFont = false;
            xrTableCellHour20.StylePriority.UseTextAlignment = false;
            xrTableCellHour20.Text = "[Hour20]";
            xrTableCellHour20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour20.Weight = 0.6D;
            // 
            // xrTableCellHour21
            // 
            xrTableCellHour21.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour21.Font = new DXFont("Arial", 7F);
            xrTableCellHour21.Name = "xrTableCellHour21";
            xrTableCellHour21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour21.StylePriority.UseBorders = false;
            xrTableCellHour21.StylePriority.UseFont = false;
            xrTableCellHour21.StylePriority.UseTextAlignment = false;
            xrTableCellHour21.Text = "[Hour21]";
            xrTableCellHour21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour21.Weight = 0.6D;
            // 
            // xrTableCellHour22
            // 
            xrTableCellHour22.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour22.Font = new DXFont("Arial", 7F);
            xrTableCellHour22.Name = "xrTableCellHour22";
            xrTableCellHour22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour22.StylePriority.UseBorders = false;
            xrTableCellHour22.StylePriority.UseFont = false;
            xrTableCellHour22.StylePriority.UseTextAlignment = false;
            xrTableCellHour22.Text = "[Hour22]";
            xrTableCellHour22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour22.Weight = 0.6D;
            // 
            // xrTableCellHour23
            // 
            xrTableCellHour23.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellHour23.Font = new DXFont("Arial", 7F);
            xrTableCellHour23.Name = "xrTableCellHour23";
            xrTableCellHour23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellHour23.StylePriority.UseBorders = false;
            xrTableCellHour23.StylePriority.UseFont = false;
            xrTableCellHour23.StylePriority.UseTextAlignment = false;
            xrTableCellHour23.Text = "[Hour23]";
            xrTableCellHour23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellHour23.Weight = 0.6D;
            // 
            // xrTableCellTotalDay
            // 
            xrTableCellTotalDay.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotalDay.Font = new DXFont("Arial", 7F);
            xrTableCellTotalDay.Name = "xrTableCellTotalDay";
            xrTableCellTotalDay.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalDay.StylePriority.UseBorders = false;
            xrTableCellTotalDay.StylePriority.UseFont = false;
            xrTableCellTotalDay.StylePriority.UseTextAlignment = false;
            xrTableCellTotalDay.Text = "[TotalDay]";
            xrTableCellTotalDay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalDay.Weight = 0.8D;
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
            // XtraReportAccessDeviceHour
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDay;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDeviceName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour00;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour01;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour02;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour03;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour04;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour05;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour06;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour07;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour08;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour09;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionHour23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotalDay;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDeviceName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour00;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour01;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour02;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour03;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour04;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour05;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour06;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour07;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour08;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour09;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellHour23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalDay;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
