using System.Drawing;
using DevExpress.Drawing;
using time.track.logic.Resources.Localization;

namespace time.track
{
    partial class XtraReportVacationsOverall
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelMonth = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell63 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell65 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell66 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell69 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell70 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell71 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumberValue = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue26 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue28 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayValue31 = new DevExpress.XtraReports.UI.XRTableCell();
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellTotalApproved = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved26 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved28 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalApproved31 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellTotalNotApproved = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved26 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved28 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNotApproved31 = new DevExpress.XtraReports.UI.XRTableCell();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel8, xrLabelMonth, xrLabel1, xrLabel3 });
            Detail.HeightF = 30F;
            Detail.Name = "Detail";
            // 
            // xrLabel8
            // 
            xrLabel8.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new System.Drawing.SizeF(60F, 20F);
            xrLabel8.StylePriority.UseFont = false;
            xrLabel8.StylePriority.UseTextAlignment = false;
            xrLabel8.Text = Resx.Month + ":";
            xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelMonth
            // 
            xrLabelMonth.Font = new DXFont("Arial", 9.75F);
            xrLabelMonth.LocationFloat = new DevExpress.Utils.PointFloat(60F, 5F);
            xrLabelMonth.Name = "xrLabelMonth";
            xrLabelMonth.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelMonth.SizeF = new System.Drawing.SizeF(200F, 20F);
            xrLabelMonth.StylePriority.UseFont = false;
            xrLabelMonth.StylePriority.UseTextAlignment = false;
            xrLabelMonth.Text = "[MonthText]";
            xrLabelMonth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(260F, 5F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(60F, 20F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = Resx.Year + ":";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            xrLabel3.Font = new DXFont("Arial", 9.75F);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(320F, 5F);
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.SizeF = new System.Drawing.SizeF(100F, 20F);
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            xrLabel3.Text = "[Year]";
            xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 20F;
            TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 0F;
            BottomMargin.Name = "BottomMargin";
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(time.track.logic.Properties.Resources.report_logo, true);
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new System.Drawing.SizeF(225F, 75F);
            xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrLabel_report
            // 
            xrLabel_report.Font = new DXFont("Arial", 14.25F, DXFontStyle.Italic);
            xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(591.4692F, 0F);
            xrLabel_report.Name = "xrLabel_report";
            xrLabel_report.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.0833F);
            xrLabel_report.StylePriority.UseFont = false;
            xrLabel_report.StylePriority.UseTextAlignment = false;
            xrLabel_report.Text = "Relatório";
            xrLabel_report.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelReportTitle
            // 
            xrLabelReportTitle.Font = new DXFont("Arial", 14.25F, DXFontStyle.Bold);
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(591.4692F, 27.0833F);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.5F);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "xrLabelReportTitle";
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPictureBox3
            // 
            xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1035F, 0F);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new System.Drawing.SizeF(64F, 64F);
            xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabelReportTitle, xrLabel_report, xrPictureBox3, xrPictureBox1 });
            ReportHeader.HeightF = 80F;
            ReportHeader.Name = "ReportHeader";
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { GroupHeader1, Detail1, GroupFooter1 });
            DetailReport.Name = "DetailReport";
            DetailReport.DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(DetailReport_DataSourceRowChanged);
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable1 });
            GroupHeader1.HeightF = 25F;
            GroupHeader1.Name = "GroupHeader1";
            // 
            // xrTable1
            // 
            xrTable1.BackColor = Color.FromArgb(245, 245, 245);
            xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow1 });
            xrTable1.SizeF = new System.Drawing.SizeF(1099F, 25F);
            xrTable1.StylePriority.UseBackColor = false;
            xrTable1.StylePriority.UseBorders = false;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumber, xrTableCellName, xrTableCell3, xrTableCell4, xrTableCell5, xrTableCell7, xrTableCell2, xrTableCell8, xrTableCell16, xrTableCell13, xrTableCell15, xrTableCell18, xrTableCell17, xrTableCell21, xrTableCell20, xrTableCell22, xrTableCell33, xrTableCell63, xrTableCell65, xrTableCell59, xrTableCell66, xrTableCell64, xrTableCell67, xrTableCell60, xrTableCell69, xrTableCell70, xrTableCell71, xrTableCell68, xrTableCell61, xrTableCell62, xrTableCell58, xrTableCell57, xrTableCell56 });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 1D;
            // 
            // xrTableCellNumber
            // 
            xrTableCellNumber.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellNumber.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellNumber.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellNumber.Name = "xrTableCellNumber";
            xrTableCellNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNumber.StylePriority.UseBackColor = false;
            xrTableCellNumber.StylePriority.UseBorders = false;
            xrTableCellNumber.StylePriority.UseFont = false;
            xrTableCellNumber.StylePriority.UseTextAlignment = false;
            xrTableCellNumber.Text = Resx.Number;
            xrTableCellNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNumber.Weight = 0.5D;
            // 
            // xrTableCellName
            // 
            xrTableCellName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellName.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellName.Name = "xrTableCellName";
            xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellName.StylePriority.UseBackColor = false;
            xrTableCellName.StylePriority.UseBorders = false;
            xrTableCellName.StylePriority.UseFont = false;
            xrTableCellName.StylePriority.UseTextAlignment = false;
            xrTableCellName.Text = Resx.Name;
            xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellName.Weight = 1.9D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell3.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell3.StylePriority.UseBackColor = false;
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            xrTableCell3.Text = "1";
            xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell3.Weight = 0.277D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell4.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell4.StylePriority.UseBackColor = false;
            xrTableCell4.StylePriority.UseBorders = false;
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.StylePriority.UseTextAlignment = false;
            xrTableCell4.Text = "2";
            xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell4.Weight = 0.277D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell5.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell5.StylePriority.UseBackColor = false;
            xrTableCell5.StylePriority.UseBorders = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            xrTableCell5.Text = "3";
            xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell5.Weight = 0.277D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell7.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell7.StylePriority.UseBackColor = false;
            xrTableCell7.StylePriority.UseBorders = false;
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UseTextAlignment = false;
            xrTableCell7.Text = "4";
            xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell7.Weight = 0.277D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell2.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell2.StylePriority.UseBackColor = false;
            xrTableCell2.StylePriority.UseBorders = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            xrTableCell2.Text = "5";
            xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell2.Weight = 0.277D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell8.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell8.StylePriority.UseBackColor = false;
            xrTableCell8.StylePriority.UseBorders = false;
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.StylePriority.UseTextAlignment = false;
            xrTableCell8.Text = "6";
            xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell8.Weight = 0.277D;
            // 
            // xrTableCell16
            // 
            xrTableCell16.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell16.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell16.StylePriority.UseBackColor = false;
            xrTableCell16.StylePriority.UseBorders = false;
            xrTableCell16.StylePriority.UseFont = false;
            xrTableCell16.StylePriority.UseTextAlignment = false;
            xrTableCell16.Text = "7";
            xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell16.Weight = 0.277D;
            // 
            // xrTableCell13
            // 
            xrTableCell13.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell13.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell13.StylePriority.UseBackColor = false;
            xrTableCell13.StylePriority.UseBorders = false;
            xrTableCell13.StylePriority.UseFont = false;
            xrTableCell13.StylePriority.UseTextAlignment = false;
            xrTableCell13.Text = "8";
            xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell13.Weight = 0.277D;
            // 
            // xrTableCell15
            // 
            xrTableCell15.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell15.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell15.Name = "xrTableCell15";
            xrTableCell15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell15.StylePriority.UseBackColor = false;
            xrTableCell15.StylePriority.UseBorders = false;
            xrTableCell15.StylePriority.UseFont = false;
            xrTableCell15.StylePriority.UseTextAlignment = false;
            xrTableCell15.Text = "9";
            xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell15.Weight = 0.277D;
            // 
            // xrTableCell18
            // 
            xrTableCell18.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell18.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell18.Name = "xrTableCell18";
            xrTableCell18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell18.StylePriority.UseBackColor = false;
            xrTableCell18.StylePriority.UseBorders = false;
            xrTableCell18.StylePriority.UseFont = false;
            xrTableCell18.StylePriority.UseTextAlignment = false;
            xrTableCell18.Text = "10";
            xrTableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell18.Weight = 0.277D;
            // 
            // xrTableCell17
            // 
            xrTableCell17.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell17.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell17.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell17.StylePriority.UseBackColor = false;
            xrTableCell17.StylePriority.UseBorders = false;
            xrTableCell17.StylePriority.UseFont = false;
            xrTableCell17.StylePriority.UseTextAlignment = false;
            xrTableCell17.Text = "11";
            xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell17.Weight = 0.277D;
            // 
            // xrTableCell21
            // 
            xrTableCell21.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell21.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell21.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell21.Name = "xrTableCell21";
            xrTableCell21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell21.StylePriority.UseBackColor = false;
            xrTableCell21.StylePriority.UseBorders = false;
            xrTableCell21.StylePriority.UseFont = false;
            xrTableCell21.StylePriority.UseTextAlignment = false;
            xrTableCell21.Text = "12";
            xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell21.Weight = 0.277D;
            // 
            // xrTableCell20
            // 
            xrTableCell20.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell20.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell20.StylePriority.UseBackColor = false;
            xrTableCell20.StylePriority.UseBorders = false;
            xrTableCell20.StylePriority.UseFont = false;
            xrTableCell20.StylePriority.UseTextAlignment = false;
            xrTableCell20.Text = "13";
            xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell20.Weight = 0.277D;
            // 
            // xrTableCell22
            // 
            xrTableCell22.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell22.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell22.Name = "xrTableCell22";
            xrTableCell22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell22.StylePriority.UseBackColor = false;
            xrTableCell22.StylePriority.UseBorders = false;
            xrTableCell22.StylePriority.UseFont = false;
            xrTableCell22.StylePriority.UseTextAlignment = false;
            xrTableCell22.Text = "14";
            xrTableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell22.Weight = 0.277D;
            // 
            // xrTableCell33
            // 
            xrTableCell33.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell33.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell33.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell33.StylePriority.UseBackColor = false;
            xrTableCell33.StylePriority.UseBorders = false;
            xrTableCell33.StylePriority.UseFont = false;
            xrTableCell33.StylePriority.UseTextAlignment = false;
            xrTableCell33.Text = "15";
            xrTableCell33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell33.Weight = 0.277D;
            // 
            // xrTableCell63
            // 
            xrTableCell63.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell63.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell63.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell63.Name = "xrTableCell63";
            xrTableCell63.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell63.StylePriority.UseBackColor = false;
            xrTableCell63.StylePriority.UseBorders = false;
            xrTableCell63.StylePriority.UseFont = false;
            xrTableCell63.StylePriority.UseTextAlignment = false;
            xrTableCell63.Text = "16";
            xrTableCell63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell63.Weight = 0.277D;
            // 
            // xrTableCell65
            // 
            xrTableCell65.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell65.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell65.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell65.Name = "xrTableCell65";
            xrTableCell65.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell65.StylePriority.UseBackColor = false;
            xrTableCell65.StylePriority.UseBorders = false;
            xrTableCell65.StylePriority.UseFont = false;
            xrTableCell65.StylePriority.UseTextAlignment = false;
            xrTableCell65.Text = "17";
            xrTableCell65.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell65.Weight = 0.277D;
            // 
            // xrTableCell59
            // 
            xrTableCell59.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell59.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell59.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell59.Name = "xrTableCell59";
            xrTableCell59.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell59.StylePriority.UseBackColor = false;
            xrTableCell59.StylePriority.UseBorders = false;
            xrTableCell59.StylePriority.UseFont = false;
            xrTableCell59.StylePriority.UseTextAlignment = false;
            xrTableCell59.Text = "18";
            xrTableCell59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell59.Weight = 0.277D;
            // 
            // xrTableCell66
            // 
            xrTableCell66.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell66.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell66.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell66.Name = "xrTableCell66";
            xrTableCell66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell66.StylePriority.UseBackColor = false;
            xrTableCell66.StylePriority.UseBorders = false;
            xrTableCell66.StylePriority.UseFont = false;
            xrTableCell66.StylePriority.UseTextAlignment = false;
            xrTableCell66.Text = "19";
            xrTableCell66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell66.Weight = 0.277D;
            // 
            // xrTableCell64
            // 
            xrTableCell64.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell64.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell64.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell64.Name = "xrTableCell64";
            xrTableCell64.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell64.StylePriority.UseBackColor = false;
            xrTableCell64.StylePriority.UseBorders = false;
            xrTableCell64.StylePriority.UseFont = false;
            xrTableCell64.StylePriority.UseTextAlignment = false;
            xrTableCell64.Text = "20";
            xrTableCell64.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell64.Weight = 0.277D;
            // 
            // xrTableCell67
            // 
            xrTableCell67.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell67.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell67.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell67.Name = "xrTableCell67";
            xrTableCell67.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell67.StylePriority.UseBackColor = false;
            xrTableCell67.StylePriority.UseBorders = false;
            xrTableCell67.StylePriority.UseFont = false;
            xrTableCell67.StylePriority.UseTextAlignment = false;
            xrTableCell67.Text = "21";
            xrTableCell67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell67.Weight = 0.277D;
            // 
            // xrTableCell60
            // 
            xrTableCell60.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell60.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell60.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell60.Name = "xrTableCell60";
            xrTableCell60.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell60.StylePriority.UseBackColor = false;
            xrTableCell60.StylePriority.UseBorders = false;
            xrTableCell60.StylePriority.UseFont = false;
            xrTableCell60.StylePriority.UseTextAlignment = false;
            xrTableCell60.Text = "22";
            xrTableCell60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell60.Weight = 0.277D;
            // 
            // xrTableCell69
            // 
            xrTableCell69.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell69.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell69.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell69.Name = "xrTableCell69";
            xrTableCell69.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell69.StylePriority.UseBackColor = false;
            xrTableCell69.StylePriority.UseBorders = false;
            xrTableCell69.StylePriority.UseFont = false;
            xrTableCell69.StylePriority.UseTextAlignment = false;
            xrTableCell69.Text = "23";
            xrTableCell69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell69.Weight = 0.277D;
            // 
            // xrTableCell70
            // 
            xrTableCell70.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell70.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell70.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell70.Name = "xrTableCell70";
            xrTableCell70.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell70.StylePriority.UseBackColor = false;
            xrTableCell70.StylePriority.UseBorders = false;
            xrTableCell70.StylePriority.UseFont = false;
            xrTableCell70.StylePriority.UseTextAlignment = false;
            xrTableCell70.Text = "24";
            xrTableCell70.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell70.Weight = 0.277D;
            // 
            // xrTableCell71
            // 
            xrTableCell71.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell71.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell71.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell71.Name = "xrTableCell71";
            xrTableCell71.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell71.StylePriority.UseBackColor = false;
            xrTableCell71.StylePriority.UseBorders = false;
            xrTableCell71.StylePriority.UseFont = false;
            xrTableCell71.StylePriority.UseTextAlignment = false;
            xrTableCell71.Text = "25";
            xrTableCell71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell71.Weight = 0.277D;
            // 
            // xrTableCell68
            // 
            xrTableCell68.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell68.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell68.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell68.Name = "xrTableCell68";
            xrTableCell68.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell68.StylePriority.UseBackColor = false;
            xrTableCell68.StylePriority.UseBorders = false;
            xrTableCell68.StylePriority.UseFont = false;
            xrTableCell68.StylePriority.UseTextAlignment = false;
            xrTableCell68.Text = "26";
            xrTableCell68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell68.Weight = 0.277D;
            // 
            // xrTableCell61
            // 
            xrTableCell61.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell61.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell61.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell61.Name = "xrTableCell61";
            xrTableCell61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell61.StylePriority.UseBackColor = false;
            xrTableCell61.StylePriority.UseBorders = false;
            xrTableCell61.StylePriority.UseFont = false;
            xrTableCell61.StylePriority.UseTextAlignment = false;
            xrTableCell61.Text = "27";
            xrTableCell61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell61.Weight = 0.277D;
            // 
            // xrTableCell62
            // 
            xrTableCell62.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell62.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell62.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell62.Name = "xrTableCell62";
            xrTableCell62.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell62.StylePriority.UseBackColor = false;
            xrTableCell62.StylePriority.UseBorders = false;
            xrTableCell62.StylePriority.UseFont = false;
            xrTableCell62.StylePriority.UseTextAlignment = false;
            xrTableCell62.Text = "28";
            xrTableCell62.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell62.Weight = 0.277D;
            // 
            // xrTableCell58
            // 
            xrTableCell58.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell58.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell58.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell58.Name = "xrTableCell58";
            xrTableCell58.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell58.StylePriority.UseBackColor = false;
            xrTableCell58.StylePriority.UseBorders = false;
            xrTableCell58.StylePriority.UseFont = false;
            xrTableCell58.StylePriority.UseTextAlignment = false;
            xrTableCell58.Text = "29";
            xrTableCell58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell58.Weight = 0.277D;
            // 
            // xrTableCell57
            // 
            xrTableCell57.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell57.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell57.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell57.Name = "xrTableCell57";
            xrTableCell57.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell57.StylePriority.UseBackColor = false;
            xrTableCell57.StylePriority.UseBorders = false;
            xrTableCell57.StylePriority.UseFont = false;
            xrTableCell57.StylePriority.UseTextAlignment = false;
            xrTableCell57.Text = "30";
            xrTableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell57.Weight = 0.277D;
            // 
            // xrTableCell56
            // 
            xrTableCell56.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell56.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell56.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell56.Name = "xrTableCell56";
            xrTableCell56.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell56.StylePriority.UseBackColor = false;
            xrTableCell56.StylePriority.UseBorders = false;
            xrTableCell56.StylePriority.UseFont = false;
            xrTableCell56.StylePriority.UseTextAlignment = false;
            xrTableCell56.Text = "31";
            xrTableCell56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell56.Weight = 0.277D;
            // 
            // Detail1
            // 
            Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable2 });
            Detail1.HeightF = 25F;
            Detail1.Name = "Detail1";
            // 
            // xrTable2
            // 
            xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable2.Name = "xrTable2";
            xrTable2.OddStyleName = "xrControlStyle1";
            xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow2 });
            xrTable2.SizeF = new System.Drawing.SizeF(1099F, 25F);
            xrTable2.StylePriority.UseBorders = false;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumberValue, xrTableCellNameValue, xrTableCellDayValue1, xrTableCellDayValue2, xrTableCellDayValue3, xrTableCellDayValue4, xrTableCellDayValue5, xrTableCellDayValue6, xrTableCellDayValue7, xrTableCellDayValue8, xrTableCellDayValue9, xrTableCellDayValue10, xrTableCellDayValue11, xrTableCellDayValue12, xrTableCellDayValue13, xrTableCellDayValue14, xrTableCellDayValue15, xrTableCellDayValue16, xrTableCellDayValue17, xrTableCellDayValue18, xrTableCellDayValue19, xrTableCellDayValue20, xrTableCellDayValue21, xrTableCellDayValue22, xrTableCellDayValue23, xrTableCellDayValue24, xrTableCellDayValue25, xrTableCellDayValue26, xrTableCellDayValue27, xrTableCellDayValue28, xrTableCellDayValue29, xrTableCellDayValue30, xrTableCellDayValue31 });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 1D;
            // 
            // xrTableCellNumberValue
            // 
            xrTableCellNumberValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellNumberValue.Font = new DXFont("Arial", 7F);
            xrTableCellNumberValue.Name = "xrTableCellNumberValue";
            xrTableCellNumberValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNumberValue.StylePriority.UseBorders = false;
            xrTableCellNumberValue.StylePriority.UseFont = false;
            xrTableCellNumberValue.StylePriority.UseTextAlignment = false;
            xrTableCellNumberValue.Text = "[Number]";
            xrTableCellNumberValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNumberValue.Weight = 0.5D;
            // 
            // xrTableCellNameValue
            // 
            xrTableCellNameValue.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellNameValue.Font = new DXFont("Arial", 7F);
            xrTableCellNameValue.Name = "xrTableCellNameValue";
            xrTableCellNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNameValue.StylePriority.UseBorders = false;
            xrTableCellNameValue.StylePriority.UseFont = false;
            xrTableCellNameValue.StylePriority.UseTextAlignment = false;
            xrTableCellNameValue.Text = "[Name]";
            xrTableCellNameValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNameValue.Weight = 1.9D;
            // 
            // xrTableCellDayValue1
            // 
            xrTableCellDayValue1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue1_BeforePrint);
            xrTableCellDayValue1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue1.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue1.Name = "xrTableCellDayValue1";
            xrTableCellDayValue1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue1.StylePriority.UseBorders = false;
            xrTableCellDayValue1.StylePriority.UseFont = false;
            xrTableCellDayValue1.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue1.Text = "[day1]";
            xrTableCellDayValue1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue1.Weight = 0.277D;
            // 
            // xrTableCellDayValue2
            // 
            xrTableCellDayValue2.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue2_BeforePrint);
            xrTableCellDayValue2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue2.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue2.Name = "xrTableCellDayValue2";
            xrTableCellDayValue2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue2.StylePriority.UseBorders = false;
            xrTableCellDayValue2.StylePriority.UseFont = false;
            xrTableCellDayValue2.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue2.Text = "[day2]";
            xrTableCellDayValue2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue2.Weight = 0.277D;
            // 
            // xrTableCellDayValue3
            // 
            xrTableCellDayValue3.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue3_BeforePrint);
            xrTableCellDayValue3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue3.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue3.Name = "xrTableCellDayValue3";
            xrTableCellDayValue3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue3.StylePriority.UseBorders = false;
            xrTableCellDayValue3.StylePriority.UseFont = false;
            xrTableCellDayValue3.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue3.Text = "[day3]";
            xrTableCellDayValue3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue3.Weight = 0.277D;
            // 
            // xrTableCellDayValue4
            // 
            xrTableCellDayValue4.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue4_BeforePrint);
            xrTableCellDayValue4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue4.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue4.Name = "xrTableCellDayValue4";
            xrTableCellDayValue4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue4.StylePriority.UseBorders = false;
            xrTableCellDayValue4.StylePriority.UseFont = false;
            xrTableCellDayValue4.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue4.Text = "[day4]";
            xrTableCellDayValue4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue4.Weight = 0.277D;
            // 
            // xrTableCellDayValue5
            // 
            xrTableCellDayValue5.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue5_BeforePrint);
            xrTableCellDayValue5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue5.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue5.Name = "xrTableCellDayValue5";
            xrTableCellDayValue5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue5.StylePriority.UseBorders = false;
            xrTableCellDayValue5.StylePriority.UseFont = false;
            xrTableCellDayValue5.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue5.Text = "[day5]";
            xrTableCellDayValue5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue5.Weight = 0.277D;
            // 
            // xrTableCellDayValue6
            // 
            xrTableCellDayValue6.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue6_BeforePrint);
            xrTableCellDayValue6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue6.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue6.Name = "xrTableCellDayValue6";
            xrTableCellDayValue6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue6.StylePriority.UseBorders = false;
            xrTableCellDayValue6.StylePriority.UseFont = false;
            xrTableCellDayValue6.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue6.Text = "[day6]";
            xrTableCellDayValue6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue6.Weight = 0.277D;
            // 
            // xrTableCellDayValue7
            // 
            xrTableCellDayValue7.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue7_BeforePrint);
            xrTableCellDayValue7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue7.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue7.Name = "xrTableCellDayValue7";
            xrTableCellDayValue7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue7.StylePriority.UseBorders = false;
            xrTableCellDayValue7.StylePriority.UseFont = false;
            xrTableCellDayValue7.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue7.Text = "[day7]";
            xrTableCellDayValue7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue7.Weight = 0.277D;
            // 
            // xrTableCellDayValue8
            // 
            xrTableCellDayValue8.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue8_BeforePrint);
            xrTableCellDayValue8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue8.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue8.Name = "xrTableCellDayValue8";
            xrTableCellDayValue8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue8.StylePriority.UseBorders = false;
            xrTableCellDayValue8.StylePriority.UseFont = false;
            xrTableCellDayValue8.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue8.Text = "[day8]";
            xrTableCellDayValue8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue8.Weight = 0.277D;
            // 
            // xrTableCellDayValue9
            // 
            xrTableCellDayValue9.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue9_BeforePrint);
            xrTableCellDayValue9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue9.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue9.Name = "xrTableCellDayValue9";
            xrTableCellDayValue9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue9.StylePriority.UseBorders = false;
            xrTableCellDayValue9.StylePriority.UseFont = false;
            xrTableCellDayValue9.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue9.Text = "[day9]";
            xrTableCellDayValue9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue9.Weight = 0.277D;
            // 
            // xrTableCellDayValue10
            // 
            xrTableCellDayValue10.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue10_BeforePrint);
            xrTableCellDayValue10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue10.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue10.Name = "xrTableCellDayValue10";
            xrTableCellDayValue10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue10.StylePriority.UseBorders = false;
            xrTableCellDayValue10.StylePriority.UseFont = false;
            xrTableCellDayValue10.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue10.Text = "[day10]";
            xrTableCellDayValue10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue10.Weight = 0.277D;
            // 
            // xrTableCellDayValue11
            // 
            xrTableCellDayValue11.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue11_BeforePrint);
            xrTableCellDayValue11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue11.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue11.Name = "xrTableCellDayValue11";
            xrTableCellDayValue11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue11.StylePriority.UseBorders = false;
            xrTableCellDayValue11.StylePriority.UseFont = false;
            xrTableCellDayValue11.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue11.Text = "[day11]";
            xrTableCellDayValue11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue11.Weight = 0.277D;
            // 
            // xrTableCellDayValue12
            // 
            xrTableCellDayValue12.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue12_BeforePrint);
            xrTableCellDayValue12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue12.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue12.Name = "xrTableCellDayValue12";
            xrTableCellDayValue12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue12.StylePriority.UseBorders = false;
            xrTableCellDayValue12.StylePriority.UseFont = false;
            xrTableCellDayValue12.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue12.Text = "[day12]";
            xrTableCellDayValue12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue12.Weight = 0.277D;
            // 
            // xrTableCellDayValue13
            // 
            xrTableCellDayValue13.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue13_BeforePrint);
            xrTableCellDayValue13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue13.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue13.Name = "xrTableCellDayValue13";
            xrTableCellDayValue13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue13.StylePriority.UseBorders = false;
            xrTableCellDayValue13.StylePriority.UseFont = false;
            xrTableCellDayValue13.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue13.Text = "[day13]";
            xrTableCellDayValue13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue13.Weight = 0.277D;
            // 
            // xrTableCellDayValue14
            // 
            xrTableCellDayValue14.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue14_BeforePrint);
            xrTableCellDayValue14.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue14.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue14.Name = "xrTableCellDayValue14";
            xrTableCellDayValue14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue14.StylePriority.UseBorders = false;
            xrTableCellDayValue14.StylePriority.UseFont = false;
            xrTableCellDayValue14.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue14.Text = "[day14]";
            xrTableCellDayValue14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue14.Weight = 0.277D;
            // 
            // xrTableCellDayValue15
            // 
            xrTableCellDayValue15.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue15_BeforePrint);
            xrTableCellDayValue15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue15.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue15.Name = "xrTableCellDayValue15";
            xrTableCellDayValue15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue15.StylePriority.UseBorders = false;
            xrTableCellDayValue15.StylePriority.UseFont = false;
            xrTableCellDayValue15.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue15.Text = "[day15]";
            xrTableCellDayValue15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue15.Weight = 0.277D;
            // 
            // xrTableCellDayValue16
            // 
            xrTableCellDayValue16.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue16_BeforePrint);
            xrTableCellDayValue16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue16.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue16.Name = "xrTableCellDayValue16";
            xrTableCellDayValue16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue16.StylePriority.UseBorders = false;
            xrTableCellDayValue16.StylePriority.UseFont = false;
            xrTableCellDayValue16.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue16.Text = "[day16]";
            xrTableCellDayValue16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue16.Weight = 0.277D;
            // 
            // xrTableCellDayValue17
            // 
            xrTableCellDayValue17.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue17_BeforePrint);
            xrTableCellDayValue17.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue17.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue17.Name = "xrTableCellDayValue17";
            xrTableCellDayValue17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue17.StylePriority.UseBorders = false;
            xrTableCellDayValue17.StylePriority.UseFont = false;
            xrTableCellDayValue17.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue17.Text = "[day17]";
            xrTableCellDayValue17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue17.Weight = 0.277D;
            // 
            // xrTableCellDayValue18
            // 
            xrTableCellDayValue18.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue18_BeforePrint);
            xrTableCellDayValue18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue18.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue18.Name = "xrTableCellDayValue18";
            xrTableCellDayValue18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue18.StylePriority.UseBorders = false;
            xrTableCellDayValue18.StylePriority.UseFont = false;
            xrTableCellDayValue18.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue18.Text = "[day18]";
            xrTableCellDayValue18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue18.Weight = 0.277D;
            // 
            // xrTableCellDayValue19
            // 
            xrTableCellDayValue19.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue19_BeforePrint);
            xrTableCellDayValue19.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue19.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue19.Name = "xrTableCellDayValue19";
            xrTableCellDayValue19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue19.StylePriority.UseBorders = false;
            xrTableCellDayValue19.StylePriority.UseFont = false;
            xrTableCellDayValue19.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue19.Text = "[day19]";
            xrTableCellDayValue19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue19.Weight = 0.277D;
            // 
            // xrTableCellDayValue20
            // 
            xrTableCellDayValue20.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue20_BeforePrint);
            xrTableCellDayValue20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue20.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue20.Name = "xrTableCellDayValue20";
            xrTableCellDayValue20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue20.StylePriority.UseBorders = false;
            xrTableCellDayValue20.StylePriority.UseFont = false;
            xrTableCellDayValue20.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue20.Text = "[day20]";
            xrTableCellDayValue20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue20.Weight = 0.277D;
            // 
            // xrTableCellDayValue21
            // 
            xrTableCellDayValue21.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue21_BeforePrint);
            xrTableCellDayValue21.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue21.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue21.Name = "xrTableCellDayValue21";
            xrTableCellDayValue21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue21.StylePriority.UseBorders = false;
            xrTableCellDayValue21.StylePriority.UseFont = false;
            xrTableCellDayValue21.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue21.Text = "[day21]";
            xrTableCellDayValue21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue21.Weight = 0.277D;
            // 
            // xrTableCellDayValue22
            // 
            xrTableCellDayValue22.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue22_BeforePrint);
            xrTableCellDayValue22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue22.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue22.Name = "xrTableCellDayValue22";
            xrTableCellDayValue22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue22.StylePriority.UseBorders = false;
            xrTableCellDayValue22.StylePriority.UseFont = false;
            xrTableCellDayValue22.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue22.Text = "[day22]";
            xrTableCellDayValue22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue22.Weight = 0.277D;
            // 
            // xrTableCellDayValue23
            // 
            xrTableCellDayValue23.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue23_BeforePrint);
            xrTableCellDayValue23.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue23.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue23.Name = "xrTableCellDayValue23";
            xrTableCellDayValue23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue23.StylePriority.UseBorders = false;
            xrTableCellDayValue23.StylePriority.UseFont = false;
            xrTableCellDayValue23.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue23.Text = "[day23]";
            xrTableCellDayValue23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue23.Weight = 0.277D;
            // 
            // xrTableCellDayValue24
            // 
            xrTableCellDayValue24.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue24_BeforePrint);
            xrTableCellDayValue24.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue24.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue24.Name = "xrTableCellDayValue24";
            xrTableCellDayValue24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue24.StylePriority.UseBorders = false;
            xrTableCellDayValue24.StylePriority.UseFont = false;
            xrTableCellDayValue24.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue24.Text = "[day24]";
            xrTableCellDayValue24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue24.Weight = 0.277D;
            // 
            // xrTableCellDayValue25
            // 
            xrTableCellDayValue25.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue25_BeforePrint);
            xrTableCellDayValue25.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue25.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue25.Name = "xrTableCellDayValue25";
            xrTableCellDayValue25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue25.StylePriority.UseBorders = false;
            xrTableCellDayValue25.StylePriority.UseFont = false;
            xrTableCellDayValue25.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue25.Text = "[day25]";
            xrTableCellDayValue25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue25.Weight = 0.277D;
            // 
            // xrTableCellDayValue26
            // 
            xrTableCellDayValue26.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue26_BeforePrint);
            xrTableCellDayValue26.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue26.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue26.Name = "xrTableCellDayValue26";
            xrTableCellDayValue26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue26.StylePriority.UseBorders = false;
            xrTableCellDayValue26.StylePriority.UseFont = false;
            xrTableCellDayValue26.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue26.Text = "[day26]";
            xrTableCellDayValue26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue26.Weight = 0.277D;
            // 
            // xrTableCellDayValue27
            // 
            xrTableCellDayValue27.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue27_BeforePrint);
            xrTableCellDayValue27.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue27.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue27.Name = "xrTableCellDayValue27";
            xrTableCellDayValue27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue27.StylePriority.UseBorders = false;
            xrTableCellDayValue27.StylePriority.UseFont = false;
            xrTableCellDayValue27.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue27.Text = "[day27]";
            xrTableCellDayValue27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue27.Weight = 0.277D;
            // 
            // xrTableCellDayValue28
            // 
            xrTableCellDayValue28.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue28_BeforePrint);
            xrTableCellDayValue28.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue28.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue28.Name = "xrTableCellDayValue28";
            xrTableCellDayValue28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue28.StylePriority.UseBorders = false;
            xrTableCellDayValue28.StylePriority.UseFont = false;
            xrTableCellDayValue28.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue28.Text = "[day28]";
            xrTableCellDayValue28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue28.Weight = 0.277D;
            // 
            // xrTableCellDayValue29
            // 
            xrTableCellDayValue29.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue29_BeforePrint);
            xrTableCellDayValue29.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue29.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue29.Name = "xrTableCellDayValue29";
            xrTableCellDayValue29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue29.StylePriority.UseBorders = false;
            xrTableCellDayValue29.StylePriority.UseFont = false;
            xrTableCellDayValue29.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue29.Text = "[day29]";
            xrTableCellDayValue29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue29.Weight = 0.277D;
            // 
            // xrTableCellDayValue30
            // 
            xrTableCellDayValue30.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue30_BeforePrint);
            xrTableCellDayValue30.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue30.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue30.Name = "xrTableCellDayValue30";
            xrTableCellDayValue30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue30.StylePriority.UseBorders = false;
            xrTableCellDayValue30.StylePriority.UseFont = false;
            xrTableCellDayValue30.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue30.Text = "[day30]";
            xrTableCellDayValue30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue30.Weight = 0.277D;
            // 
            // xrTableCellDayValue31
            // 
            xrTableCellDayValue31.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrTableCellDayValue31_BeforePrint);
            xrTableCellDayValue31.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue31.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue31.Name = "xrTableCellDayValue31";
            xrTableCellDayValue31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue31.StylePriority.UseBorders = false;
            xrTableCellDayValue31.StylePriority.UseFont = false;
            xrTableCellDayValue31.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue31.Text = "[day31]";
            xrTableCellDayValue31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue31.Weight = 0.277D;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable3 });
            GroupFooter1.HeightF = 50F;
            GroupFooter1.Name = "GroupFooter1";
            // 
            // xrTable3
            // 
            xrTable3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable3.Name = "xrTable3";
            xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow3, xrTableRow4 });
            xrTable3.SizeF = new System.Drawing.SizeF(1099F, 50F);
            xrTable3.StylePriority.UseBorders = false;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellTotalApproved, xrTableCellTotalApproved1, xrTableCellTotalApproved2, xrTableCellTotalApproved3, xrTableCellTotalApproved4, xrTableCellTotalApproved5, xrTableCellTotalApproved6, xrTableCellTotalApproved7, xrTableCellTotalApproved8, xrTableCellTotalApproved9, xrTableCellTotalApproved10, xrTableCellTotalApproved11, xrTableCellTotalApproved12, xrTableCellTotalApproved13, xrTableCellTotalApproved14, xrTableCellTotalApproved15, xrTableCellTotalApproved16, xrTableCellTotalApproved17, xrTableCellTotalApproved18, xrTableCellTotalApproved19, xrTableCellTotalApproved20, xrTableCellTotalApproved21, xrTableCellTotalApproved22, xrTableCellTotalApproved23, xrTableCellTotalApproved24, xrTableCellTotalApproved25, xrTableCellTotalApproved26, xrTableCellTotalApproved27, xrTableCellTotalApproved28, xrTableCellTotalApproved29, xrTableCellTotalApproved30, xrTableCellTotalApproved31 });
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Weight = 1D;
            // 
            // xrTableCellTotalApproved
            // 
            xrTableCellTotalApproved.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellTotalApproved.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellTotalApproved.Name = "xrTableCellTotalApproved";
            xrTableCellTotalApproved.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved.StylePriority.UseBackColor = false;
            xrTableCellTotalApproved.StylePriority.UseBorders = false;
            xrTableCellTotalApproved.StylePriority.UseFont = false;
            xrTableCellTotalApproved.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved.Text = Resx.Approved;
            xrTableCellTotalApproved.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved.Weight = 2.4D;
            // 
            // xrTableCellTotalApproved1
            // 
            xrTableCellTotalApproved1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved1.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved1.Name = "xrTableCellTotalApproved1";
            xrTableCellTotalApproved1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved1.StylePriority.UseBorders = false;
            xrTableCellTotalApproved1.StylePriority.UseFont = false;
            xrTableCellTotalApproved1.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved1.Text = "";
            xrTableCellTotalApproved1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved1.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved2
            // 
            xrTableCellTotalApproved2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved2.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved2.Name = "xrTableCellTotalApproved2";
            xrTableCellTotalApproved2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved2.StylePriority.UseBorders = false;
            xrTableCellTotalApproved2.StylePriority.UseFont = false;
            xrTableCellTotalApproved2.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved2.Text = "";
            xrTableCellTotalApproved2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved2.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved3
            // 
            xrTableCellTotalApproved3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved3.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved3.Name = "xrTableCellTotalApproved3";
            xrTableCellTotalApproved3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved3.StylePriority.UseBorders = false;
            xrTableCellTotalApproved3.StylePriority.UseFont = false;
            xrTableCellTotalApproved3.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved3.Text = "";
            xrTableCellTotalApproved3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved3.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved4
            // 
            xrTableCellTotalApproved4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved4.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved4.Name = "xrTableCellTotalApproved4";
            xrTableCellTotalApproved4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved4.StylePriority.UseBorders = false;
            xrTableCellTotalApproved4.StylePriority.UseFont = false;
            xrTableCellTotalApproved4.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved4.Text = "";
            xrTableCellTotalApproved4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved4.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved5
            // 
            xrTableCellTotalApproved5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved5.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved5.Name = "xrTableCellTotalApproved5";
            xrTableCellTotalApproved5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved5.StylePriority.UseBorders = false;
            xrTableCellTotalApproved5.StylePriority.UseFont = false;
            xrTableCellTotalApproved5.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved5.Text = "";
            xrTableCellTotalApproved5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved5.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved6
            // 
            xrTableCellTotalApproved6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved6.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved6.Name = "xrTableCellTotalApproved6";
            xrTableCellTotalApproved6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved6.StylePriority.UseBorders = false;
            xrTableCellTotalApproved6.StylePriority.UseFont = false;
            xrTableCellTotalApproved6.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved6.Text = "";
            xrTableCellTotalApproved6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved6.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved7
            // 
            xrTableCellTotalApproved7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved7.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved7.Name = "xrTableCellTotalApproved7";
            xrTableCellTotalApproved7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved7.StylePriority.UseBorders = false;
            xrTableCellTotalApproved7.StylePriority.UseFont = false;
            xrTableCellTotalApproved7.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved7.Text = "";
            xrTableCellTotalApproved7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved7.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved8
            // 
            xrTableCellTotalApproved8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved8.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved8.Name = "xrTableCellTotalApproved8";
            xrTableCellTotalApproved8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved8.StylePriority.UseBorders = false;
            xrTableCellTotalApproved8.StylePriority.UseFont = false;
            xrTableCellTotalApproved8.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved8.Text = "";
            xrTableCellTotalApproved8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved8.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved9
            // 
            xrTableCellTotalApproved9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved9.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved9.Name = "xrTableCellTotalApproved9";
            xrTableCellTotalApproved9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved9.StylePriority.UseBorders = false;
            xrTableCellTotalApproved9.StylePriority.UseFont = false;
            xrTableCellTotalApproved9.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved9.Text = "";
            xrTableCellTotalApproved9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved9.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved10
            // 
            xrTableCellTotalApproved10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved10.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved10.Name = "xrTableCellTotalApproved10";
            xrTableCellTotalApproved10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved10.StylePriority.UseBorders = false;
            xrTableCellTotalApproved10.StylePriority.UseFont = false;
            xrTableCellTotalApproved10.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved10.Text = "";
            xrTableCellTotalApproved10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved10.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved11
            // 
            xrTableCellTotalApproved11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved11.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved11.Name = "xrTableCellTotalApproved11";
            xrTableCellTotalApproved11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved11.StylePriority.UseBorders = false;
            xrTableCellTotalApproved11.StylePriority.UseFont = false;
            xrTableCellTotalApproved11.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved11.Text = "";
            xrTableCellTotalApproved11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved11.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved12
            // 
            xrTableCellTotalApproved12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved12.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved12.Name = "xrTableCellTotalApproved12";
            xrTableCellTotalApproved12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved12.StylePriority.UseBorders = false;
            xrTableCellTotalApproved12.StylePriority.UseFont = false;
            xrTableCellTotalApproved12.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved12.Text = "";
            xrTableCellTotalApproved12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved12.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved13
            // 
            xrTableCellTotalApproved13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved13.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved13.Name = "xrTableCellTotalApproved13";
            xrTableCellTotalApproved13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved13.StylePriority.UseBorders = false;
            xrTableCellTotalApproved13.StylePriority.UseFont = false;
            xrTableCellTotalApproved13.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved13.Text = "";
            xrTableCellTotalApproved13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved13.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved14
            // 
            xrTableCellTotalApproved14.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved14.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved14.Name = "xrTableCellTotalApproved14";
            xrTableCellTotalApproved14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved14.StylePriority.UseBorders = false;
            xrTableCellTotalApproved14.StylePriority.UseFont = false;
            xrTableCellTotalApproved14.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved14.Text = "";
            xrTableCellTotalApproved14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved14.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved15
            // 
            xrTableCellTotalApproved15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved15.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved15.Name = "xrTableCellTotalApproved15";
            xrTableCellTotalApproved15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved15.StylePriority.UseBorders = false;
            xrTableCellTotalApproved15.StylePriority.UseFont = false;
            xrTableCellTotalApproved15.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved15.Text = "";
            xrTableCellTotalApproved15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved15.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved16
            // 
            xrTableCellTotalApproved16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved16.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved16.Name = "xrTableCellTotalApproved16";
            xrTableCellTotalApproved16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved16.StylePriority.UseBorders = false;
            xrTableCellTotalApproved16.StylePriority.UseFont = false;
            xrTableCellTotalApproved16.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved16.Text = "";
            xrTableCellTotalApproved16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved16.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved17
            // 
            xrTableCellTotalApproved17.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved17.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved17.Name = "xrTableCellTotalApproved17";
            xrTableCellTotalApproved17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved17.StylePriority.UseBorders = false;
            xrTableCellTotalApproved17.StylePriority.UseFont = false;
            xrTableCellTotalApproved17.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved17.Text = "";
            xrTableCellTotalApproved17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved17.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved18
            // 
            xrTableCellTotalApproved18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved18.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved18.Name = "xrTableCellTotalApproved18";
            xrTableCellTotalApproved18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved18.StylePriority.UseBorders = false;
            xrTableCellTotalApproved18.StylePriority.UseFont = false;
            xrTableCellTotalApproved18.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved18.Text = "";
            xrTableCellTotalApproved18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved18.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved19
            // 
            xrTableCellTotalApproved19.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved19.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved19.Name = "xrTableCellTotalApproved19";
            xrTableCellTotalApproved19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved19.StylePriority.UseBorders = false;
            xrTableCellTotalApproved19.StylePriority.UseFont = false;
            xrTableCellTotalApproved19.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved19.Text = "";
            xrTableCellTotalApproved19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved19.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved20
            // 
            xrTableCellTotalApproved20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved20.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved20.Name = "xrTableCellTotalApproved20";
            xrTableCellTotalApproved20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved20.StylePriority.UseBorders = false;
            xrTableCellTotalApproved20.StylePriority.UseFont = false;
            xrTableCellTotalApproved20.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved20.Text = "";
            xrTableCellTotalApproved20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved20.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved21
            // 
            xrTableCellTotalApproved21.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved21.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved21.Name = "xrTableCellTotalApproved21";
            xrTableCellTotalApproved21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved21.StylePriority.UseBorders = false;
            xrTableCellTotalApproved21.StylePriority.UseFont = false;
            xrTableCellTotalApproved21.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved21.Text = "";
            xrTableCellTotalApproved21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved21.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved22
            // 
            xrTableCellTotalApproved22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved22.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved22.Name = "xrTableCellTotalApproved22";
            xrTableCellTotalApproved22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved22.StylePriority.UseBorders = false;
            xrTableCellTotalApproved22.StylePriority.UseFont = false;
            xrTableCellTotalApproved22.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved22.Text = "";
            xrTableCellTotalApproved22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved22.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved23
            // 
            xrTableCellTotalApproved23.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved23.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved23.Name = "xrTableCellTotalApproved23";
            xrTableCellTotalApproved23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved23.StylePriority.UseBorders = false;
            xrTableCellTotalApproved23.StylePriority.UseFont = false;
            xrTableCellTotalApproved23.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved23.Text = "";
            xrTableCellTotalApproved23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved23.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved24
            // 
            xrTableCellTotalApproved24.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved24.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved24.Name = "xrTableCellTotalApproved24";
            xrTableCellTotalApproved24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved24.StylePriority.UseBorders = false;
            xrTableCellTotalApproved24.StylePriority.UseFont = false;
            xrTableCellTotalApproved24.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved24.Text = "";
            xrTableCellTotalApproved24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved24.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved25
            // 
            xrTableCellTotalApproved25.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved25.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved25.Name = "xrTableCellTotalApproved25";
            xrTableCellTotalApproved25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved25.StylePriority.UseBorders = false;
            xrTableCellTotalApproved25.StylePriority.UseFont = false;
            xrTableCellTotalApproved25.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved25.Text = "";
            xrTableCellTotalApproved25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved25.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved26
            // 
            xrTableCellTotalApproved26.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved26.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved26.Name = "xrTableCellTotalApproved26";
            xrTableCellTotalApproved26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved26.StylePriority.UseBorders = false;
            xrTableCellTotalApproved26.StylePriority.UseFont = false;
            xrTableCellTotalApproved26.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved26.Text = "";
            xrTableCellTotalApproved26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved26.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved27
            // 
            xrTableCellTotalApproved27.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved27.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved27.Name = "xrTableCellTotalApproved27";
            xrTableCellTotalApproved27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved27.StylePriority.UseBorders = false;
            xrTableCellTotalApproved27.StylePriority.UseFont = false;
            xrTableCellTotalApproved27.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved27.Text = "";
            xrTableCellTotalApproved27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved27.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved28
            // 
            xrTableCellTotalApproved28.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved28.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved28.Name = "xrTableCellTotalApproved28";
            xrTableCellTotalApproved28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved28.StylePriority.UseBorders = false;
            xrTableCellTotalApproved28.StylePriority.UseFont = false;
            xrTableCellTotalApproved28.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved28.Text = "";
            xrTableCellTotalApproved28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved28.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved29
            // 
            xrTableCellTotalApproved29.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved29.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved29.Name = "xrTableCellTotalApproved29";
            xrTableCellTotalApproved29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved29.StylePriority.UseBorders = false;
            xrTableCellTotalApproved29.StylePriority.UseFont = false;
            xrTableCellTotalApproved29.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved29.Text = "";
            xrTableCellTotalApproved29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved29.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved30
            // 
            xrTableCellTotalApproved30.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved30.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved30.Name = "xrTableCellTotalApproved30";
            xrTableCellTotalApproved30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved30.StylePriority.UseBorders = false;
            xrTableCellTotalApproved30.StylePriority.UseFont = false;
            xrTableCellTotalApproved30.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved30.Text = "";
            xrTableCellTotalApproved30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved30.Weight = 0.277D;
            // 
            // xrTableCellTotalApproved31
            // 
            xrTableCellTotalApproved31.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalApproved31.Font = new DXFont("Arial", 7F);
            xrTableCellTotalApproved31.Name = "xrTableCellTotalApproved31";
            xrTableCellTotalApproved31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalApproved31.StylePriority.UseBorders = false;
            xrTableCellTotalApproved31.StylePriority.UseFont = false;
            xrTableCellTotalApproved31.StylePriority.UseTextAlignment = false;
            xrTableCellTotalApproved31.Text = "";
            xrTableCellTotalApproved31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalApproved31.Weight = 0.277D;
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellTotalNotApproved, xrTableCellTotalNotApproved1, xrTableCellTotalNotApproved2, xrTableCellTotalNotApproved3, xrTableCellTotalNotApproved4, xrTableCellTotalNotApproved5, xrTableCellTotalNotApproved6, xrTableCellTotalNotApproved7, xrTableCellTotalNotApproved8, xrTableCellTotalNotApproved9, xrTableCellTotalNotApproved10, xrTableCellTotalNotApproved11, xrTableCellTotalNotApproved12, xrTableCellTotalNotApproved13, xrTableCellTotalNotApproved14, xrTableCellTotalNotApproved15, xrTableCellTotalNotApproved16, xrTableCellTotalNotApproved17, xrTableCellTotalNotApproved18, xrTableCellTotalNotApproved19, xrTableCellTotalNotApproved20, xrTableCellTotalNotApproved21, xrTableCellTotalNotApproved22, xrTableCellTotalNotApproved23, xrTableCellTotalNotApproved24, xrTableCellTotalNotApproved25, xrTableCellTotalNotApproved26, xrTableCellTotalNotApproved27, xrTableCellTotalNotApproved28, xrTableCellTotalNotApproved29, xrTableCellTotalNotApproved30, xrTableCellTotalNotApproved31 });
            xrTableRow4.Name = "xrTableRow4";
            xrTableRow4.Weight = 1D;
            // 
            // xrTableCellTotalNotApproved
            // 
            xrTableCellTotalNotApproved.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellTotalNotApproved.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellTotalNotApproved.Name = "xrTableCellTotalNotApproved";
            xrTableCellTotalNotApproved.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved.StylePriority.UseBackColor = false;
            xrTableCellTotalNotApproved.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved.Text = Resx.Pending;
            xrTableCellTotalNotApproved.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved.Weight = 2.4D;
            // 
            // xrTableCellTotalNotApproved1
            // 
            xrTableCellTotalNotApproved1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved1.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved1.Name = "xrTableCellTotalNotApproved1";
            xrTableCellTotalNotApproved1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved1.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved1.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved1.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved1.Text = "";
            xrTableCellTotalNotApproved1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved1.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved2
            // 
            xrTableCellTotalNotApproved2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved2.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved2.Name = "xrTableCellTotalNotApproved2";
            xrTableCellTotalNotApproved2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved2.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved2.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved2.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved2.Text = "";
            xrTableCellTotalNotApproved2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved2.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved3
            // 
            xrTableCellTotalNotApproved3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved3.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved3.Name = "xrTableCellTotalNotApproved3";
            xrTableCellTotalNotApproved3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved3.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved3.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved3.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved3.Text = "";
            xrTableCellTotalNotApproved3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved3.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved4
            // 
            xrTableCellTotalNotApproved4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved4.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved4.Name = "xrTableCellTotalNotApproved4";
            xrTableCellTotalNotApproved4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved4.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved4.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved4.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved4.Text = "";
            xrTableCellTotalNotApproved4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved4.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved5
            // 
            xrTableCellTotalNotApproved5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved5.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved5.Name = "xrTableCellTotalNotApproved5";
            xrTableCellTotalNotApproved5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved5.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved5.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved5.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved5.Text = "";
            xrTableCellTotalNotApproved5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved5.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved6
            // 
            xrTableCellTotalNotApproved6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved6.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved6.Name = "xrTableCellTotalNotApproved6";
            xrTableCellTotalNotApproved6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved6.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved6.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved6.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved6.Text = "";
            xrTableCellTotalNotApproved6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved6.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved7
            // 
            xrTableCellTotalNotApproved7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved7.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved7.Name = "xrTableCellTotalNotApproved7";
            xrTableCellTotalNotApproved7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved7.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved7.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved7.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved7.Text = "";
            xrTableCellTotalNotApproved7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved7.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved8
            // 
            xrTableCellTotalNotApproved8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved8.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved8.Name = "xrTableCellTotalNotApproved8";
            xrTableCellTotalNotApproved8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved8.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved8.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved8.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved8.Text = "";
            xrTableCellTotalNotApproved8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved8.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved9
            // 
            xrTableCellTotalNotApproved9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved9.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved9.Name = "xrTableCellTotalNotApproved9";
            xrTableCellTotalNotApproved9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved9.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved9.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved9.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved9.Text = "";
            xrTableCellTotalNotApproved9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved9.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved10
            // 
            xrTableCellTotalNotApproved10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved10.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved10.Name = "xrTableCellTotalNotApproved10";
            xrTableCellTotalNotApproved10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved10.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved10.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved10.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved10.Text = "";
            xrTableCellTotalNotApproved10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved10.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved11
            // 
            xrTableCellTotalNotApproved11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved11.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved11.Name = "xrTableCellTotalNotApproved11";
            xrTableCellTotalNotApproved11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved11.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved11.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved11.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved11.Text = "";
            xrTableCellTotalNotApproved11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved11.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved12
            // 
            xrTableCellTotalNotApproved12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved12.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved12.Name = "xrTableCellTotalNotApproved12";
            xrTableCellTotalNotApproved12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved12.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved12.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved12.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved12.Text = "";
            xrTableCellTotalNotApproved12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved12.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved13
            // 
            xrTableCellTotalNotApproved13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved13.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved13.Name = "xrTableCellTotalNotApproved13";
            xrTableCellTotalNotApproved13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved13.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved13.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved13.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved13.Text = "";
            xrTableCellTotalNotApproved13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved13.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved14
            // 
            xrTableCellTotalNotApproved14.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved14.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved14.Name = "xrTableCellTotalNotApproved14";
            xrTableCellTotalNotApproved14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved14.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved14.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved14.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved14.Text = "";
            xrTableCellTotalNotApproved14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved14.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved15
            // 
            xrTableCellTotalNotApproved15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved15.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved15.Name = "xrTableCellTotalNotApproved15";
            xrTableCellTotalNotApproved15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved15.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved15.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved15.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved15.Text = "";
            xrTableCellTotalNotApproved15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved15.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved16
            // 
            xrTableCellTotalNotApproved16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved16.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved16.Name = "xrTableCellTotalNotApproved16";
            xrTableCellTotalNotApproved16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved16.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved16.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved16.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved16.Text = "";
            xrTableCellTotalNotApproved16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved16.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved17
            // 
            xrTableCellTotalNotApproved17.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved17.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved17.Name = "xrTableCellTotalNotApproved17";
            xrTableCellTotalNotApproved17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved17.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved17.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved17.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved17.Text = "";
            xrTableCellTotalNotApproved17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved17.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved18
            // 
            xrTableCellTotalNotApproved18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved18.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved18.Name = "xrTableCellTotalNotApproved18";
            xrTableCellTotalNotApproved18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved18.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved18.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved18.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved18.Text = "";
            xrTableCellTotalNotApproved18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved18.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved19
            // 
            xrTableCellTotalNotApproved19.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved19.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved19.Name = "xrTableCellTotalNotApproved19";
            xrTableCellTotalNotApproved19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved19.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved19.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved19.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved19.Text = "";
            xrTableCellTotalNotApproved19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved19.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved20
            // 
            xrTableCellTotalNotApproved20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved20.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved20.Name = "xrTableCellTotalNotApproved20";
            xrTableCellTotalNotApproved20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved20.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved20.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved20.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved20.Text = "";
            xrTableCellTotalNotApproved20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved20.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved21
            // 
            xrTableCellTotalNotApproved21.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved21.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved21.Name = "xrTableCellTotalNotApproved21";
            xrTableCellTotalNotApproved21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved21.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved21.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved21.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved21.Text = "";
            xrTableCellTotalNotApproved21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved21.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved22
            // 
            xrTableCellTotalNotApproved22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved22.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved22.Name = "xrTableCellTotalNotApproved22";
            xrTableCellTotalNotApproved22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved22.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved22.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved22.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved22.Text = "";
            xrTableCellTotalNotApproved22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved22.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved23
            // 
            xrTableCellTotalNotApproved23.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved23.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved23.Name = "xrTableCellTotalNotApproved23";
            xrTableCellTotalNotApproved23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved23.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved23.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved23.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved23.Text = "";
            xrTableCellTotalNotApproved23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved23.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved24
            // 
            xrTableCellTotalNotApproved24.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved24.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved24.Name = "xrTableCellTotalNotApproved24";
            xrTableCellTotalNotApproved24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved24.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved24.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved24.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved24.Text = "";
            xrTableCellTotalNotApproved24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved24.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved25
            // 
            xrTableCellTotalNotApproved25.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved25.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved25.Name = "xrTableCellTotalNotApproved25";
            xrTableCellTotalNotApproved25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved25.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved25.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved25.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved25.Text = "";
            xrTableCellTotalNotApproved25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved25.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved26
            // 
            xrTableCellTotalNotApproved26.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved26.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved26.Name = "xrTableCellTotalNotApproved26";
            xrTableCellTotalNotApproved26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved26.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved26.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved26.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved26.Text = "";
            xrTableCellTotalNotApproved26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved26.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved27
            // 
            xrTableCellTotalNotApproved27.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved27.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved27.Name = "xrTableCellTotalNotApproved27";
            xrTableCellTotalNotApproved27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved27.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved27.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved27.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved27.Text = "";
            xrTableCellTotalNotApproved27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved27.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved28
            // 
            xrTableCellTotalNotApproved28.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved28.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved28.Name = "xrTableCellTotalNotApproved28";
            xrTableCellTotalNotApproved28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved28.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved28.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved28.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved28.Text = "";
            xrTableCellTotalNotApproved28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved28.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved29
            // 
            xrTableCellTotalNotApproved29.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved29.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved29.Name = "xrTableCellTotalNotApproved29";
            xrTableCellTotalNotApproved29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved29.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved29.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved29.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved29.Text = "";
            xrTableCellTotalNotApproved29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved29.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved30
            // 
            xrTableCellTotalNotApproved30.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved30.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved30.Name = "xrTableCellTotalNotApproved30";
            xrTableCellTotalNotApproved30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved30.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved30.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved30.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved30.Text = "";
            xrTableCellTotalNotApproved30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved30.Weight = 0.277D;
            // 
            // xrTableCellTotalNotApproved31
            // 
            xrTableCellTotalNotApproved31.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalNotApproved31.Font = new DXFont("Arial", 7F);
            xrTableCellTotalNotApproved31.Name = "xrTableCellTotalNotApproved31";
            xrTableCellTotalNotApproved31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNotApproved31.StylePriority.UseBorders = false;
            xrTableCellTotalNotApproved31.StylePriority.UseFont = false;
            xrTableCellTotalNotApproved31.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNotApproved31.Text = "";
            xrTableCellTotalNotApproved31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNotApproved31.Weight = 0.277D;
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new DXFont("Arial", 9.75F);
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 8F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo1.SizeF = new System.Drawing.SizeF(275.3106F, 23F);
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLabel_DateHour
            // 
            xrLabel_DateHour.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8F);
            xrLabel_DateHour.Name = "xrLabel_DateHour";
            xrLabel_DateHour.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_DateHour.SizeF = new System.Drawing.SizeF(88.5419F, 23F);
            xrLabel_DateHour.StylePriority.UseFont = false;
            xrLabel_DateHour.Text = "Data / Hora:";
            // 
            // xrLine3
            // 
            xrLine3.ForeColor = Color.FromArgb(120, 30, 76);
            xrLine3.LineStyle = DevExpress.Drawing.DXDashStyle.Dash;
            xrLine3.LineWidth = 2F;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLine3.Name = "xrLine3";
            xrLine3.SizeF = new System.Drawing.SizeF(1099F, 8F);
            xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLine2
            // 
            xrLine2.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(542.7498F, 8F);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
            // 
            // xrLabel2
            // 
            xrLabel2.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(576.0831F, 8F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(88.5419F, 23F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.Text = "Utilizador:";
            // 
            // xrPageInfo
            // 
            xrPageInfo.Font = new DXFont("Arial", 9.75F);
            xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(976.0831F, 8F);
            xrPageInfo.Name = "xrPageInfo";
            xrPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo.SizeF = new System.Drawing.SizeF(122.9168F, 23F);
            xrPageInfo.StylePriority.UseFont = false;
            xrPageInfo.StylePriority.UseTextAlignment = false;
            xrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrPageInfo.TextFormatString = "Página {0} de {1}";
            // 
            // xrLabelUsername
            // 
            xrLabelUsername.Font = new DXFont("Arial", 9.75F);
            xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(664.6251F, 8F);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23F);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.Text = "xrLabelUsername";
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPageInfo1, xrLabel_DateHour, xrLine3, xrLine2, xrLabel2, xrPageInfo, xrLabelUsername });
            PageFooter.HeightF = 31F;
            PageFooter.Name = "PageFooter";
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.BackColor = Color.FromArgb(220, 220, 220);
            xrControlStyle1.Name = "xrControlStyle1";
            xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // XtraReportVacationsOverall
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, ReportHeader, BottomMargin, DetailReport, PageFooter });
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(40F, 30F, 20F, 0F);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] { xrControlStyle1 });
            Version = "24.2";
            DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(XtraReportVacationsOverall_DataSourceRowChanged);
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
