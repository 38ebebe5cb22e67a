using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class XtraReportEfectiveWorkOnlyResume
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
            xrTableCellCaptionNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionDepName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionExpected = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionEfective = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionExtra = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotalExtraHours1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotalExtraHours2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotalExtraHoursSunday = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotalExtraHoursHoliday = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotalNocturnal = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotalInjustified = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotalLate = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDepName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellExpected = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellEfective = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellExtra = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalExtraHours1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalExtraHours2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalExtraHoursSunday = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalExtraHoursHoliday = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalNocturnal = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalInjustified = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalLate = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Xtra Report Efective Work Only Resume";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionNumber, xrTableCellCaptionName, xrTableCellCaptionDepName, xrTableCellCaptionExpected, xrTableCellCaptionEfective, xrTableCellCaptionExtra, xrTableCellCaptionTotalExtraHours1, xrTableCellCaptionTotalExtraHours2, xrTableCellCaptionTotalExtraHoursSunday, xrTableCellCaptionTotalExtraHoursHoliday, xrTableCellCaptionTotalNocturnal, xrTableCellCaptionTotalInjustified, xrTableCellCaptionTotalLate });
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
            // xrTableCellCaptionDepName
            // 
            xrTableCellCaptionDepName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDepName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionDepName.Name = "xrTableCellCaptionDepName";
            xrTableCellCaptionDepName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDepName.StylePriority.UseBackColor = false;
            xrTableCellCaptionDepName.StylePriority.UseFont = false;
            xrTableCellCaptionDepName.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDepName.Text = "Dep Name";
            xrTableCellCaptionDepName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionDepName.Weight = 2D;
            // 
            // xrTableCellCaptionExpected
            // 
            xrTableCellCaptionExpected.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionExpected.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionExpected.Name = "xrTableCellCaptionExpected";
            xrTableCellCaptionExpected.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionExpected.StylePriority.UseBackColor = false;
            xrTableCellCaptionExpected.StylePriority.UseFont = false;
            xrTableCellCaptionExpected.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionExpected.Text = "Expected";
            xrTableCellCaptionExpected.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionExpected.Weight = 1D;
            // 
            // xrTableCellCaptionEfective
            // 
            xrTableCellCaptionEfective.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionEfective.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionEfective.Name = "xrTableCellCaptionEfective";
            xrTableCellCaptionEfective.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionEfective.StylePriority.UseBackColor = false;
            xrTableCellCaptionEfective.StylePriority.UseFont = false;
            xrTableCellCaptionEfective.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionEfective.Text = "Efective";
            xrTableCellCaptionEfective.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionEfective.Weight = 1D;
            // 
            // xrTableCellCaptionExtra
            // 
            xrTableCellCaptionExtra.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionExtra.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionExtra.Name = "xrTableCellCaptionExtra";
            xrTableCellCaptionExtra.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionExtra.StylePriority.UseBackColor = false;
            xrTableCellCaptionExtra.StylePriority.UseFont = false;
            xrTableCellCaptionExtra.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionExtra.Text = "Extra";
            xrTableCellCaptionExtra.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionExtra.Weight = 1D;
            // 
            // xrTableCellCaptionTotalExtraHours1
            // 
            xrTableCellCaptionTotalExtraHours1.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotalExtraHours1.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionTotalExtraHours1.Name = "xrTableCellCaptionTotalExtraHours1";
            xrTableCellCaptionTotalExtraHours1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotalExtraHours1.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotalExtraHours1.StylePriority.UseFont = false;
            xrTableCellCaptionTotalExtraHours1.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotalExtraHours1.Text = "Total Extra Hours1";
            xrTableCellCaptionTotalExtraHours1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotalExtraHours1.Weight = 1D;
            // 
            // xrTableCellCaptionTotalExtraHours2
            // 
            xrTableCellCaptionTotalExtraHours2.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotalExtraHours2.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionTotalExtraHours2.Name = "xrTableCellCaptionTotalExtraHours2";
            xrTableCellCaptionTotalExtraHours2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotalExtraHours2.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotalExtraHours2.StylePriority.UseFont = false;
            xrTableCellCaptionTotalExtraHours2.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotalExtraHours2.Text = "Total Extra Hours2";
            xrTableCellCaptionTotalExtraHours2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotalExtraHours2.Weight = 1D;
            // 
            // xrTableCellCaptionTotalExtraHoursSunday
            // 
            xrTableCellCaptionTotalExtraHoursSunday.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotalExtraHoursSunday.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionTotalExtraHoursSunday.Name = "xrTableCellCaptionTotalExtraHoursSunday";
            xrTableCellCaptionTotalExtraHoursSunday.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotalExtraHoursSunday.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotalExtraHoursSunday.StylePriority.UseFont = false;
            xrTableCellCaptionTotalExtraHoursSunday.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotalExtraHoursSunday.Text = "Total Extra Hours Sunday";
            xrTableCellCaptionTotalExtraHoursSunday.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotalExtraHoursSunday.Weight = 1D;
            // 
            // xrTableCellCaptionTotalExtraHoursHoliday
            // 
            xrTableCellCaptionTotalExtraHoursHoliday.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotalExtraHoursHoliday.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionTotalExtraHoursHoliday.Name = "xrTableCellCaptionTotalExtraHoursHoliday";
            xrTableCellCaptionTotalExtraHoursHoliday.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotalExtraHoursHoliday.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotalExtraHoursHoliday.StylePriority.UseFont = false;
            xrTableCellCaptionTotalExtraHoursHoliday.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotalExtraHoursHoliday.Text = "Total Extra Hours Holiday";
            xrTableCellCaptionTotalExtraHoursHoliday.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotalExtraHoursHoliday.Weight = 1D;
            // 
            // xrTableCellCaptionTotalNocturnal
            // 
            xrTableCellCaptionTotalNocturnal.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotalNocturnal.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionTotalNocturnal.Name = "xrTableCellCaptionTotalNocturnal";
            xrTableCellCaptionTotalNocturnal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotalNocturnal.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotalNocturnal.StylePriority.UseFont = false;
            xrTableCellCaptionTotalNocturnal.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotalNocturnal.Text = "Total Nocturnal";
            xrTableCellCaptionTotalNocturnal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotalNocturnal.Weight = 1D;
            // 
            // xrTableCellCaptionTotalInjustified
            // 
            xrTableCellCaptionTotalInjustified.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotalInjustified.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionTotalInjustified.Name = "xrTableCellCaptionTotalInjustified";
            xrTableCellCaptionTotalInjustified.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotalInjustified.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotalInjustified.StylePriority.UseFont = false;
            xrTableCellCaptionTotalInjustified.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotalInjustified.Text = "Total Injustified";
            xrTableCellCaptionTotalInjustified.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotalInjustified.Weight = 1D;
            // 
            // xrTableCellCaptionTotalLate
            // 
            xrTableCellCaptionTotalLate.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotalLate.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionTotalLate.Name = "xrTableCellCaptionTotalLate";
            xrTableCellCaptionTotalLate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotalLate.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotalLate.StylePriority.UseFont = false;
            xrTableCellCaptionTotalLate.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotalLate.Text = "Total Late";
            xrTableCellCaptionTotalLate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotalLate.Weight = 1D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumber, xrTableCellName, xrTableCellDepName, xrTableCellExpected, xrTableCellEfective, xrTableCellExtra, xrTableCellTotalExtraHours1, xrTableCellTotalExtraHours2, xrTableCellTotalExtraHoursSunday, xrTableCellTotalExtraHoursHoliday, xrTableCellTotalNocturnal, xrTableCellTotalInjustified, xrTableCellTotalLate });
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
            xrTableCellNumber.Text = "[number]";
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
            xrTableCellName.Text = "[name]";
            xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellName.Weight = 3D;
            // 
            // xrTableCellDepName
            // 
            xrTableCellDepName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDepName.Font = new DXFont("Arial", 8F);
            xrTableCellDepName.Name = "xrTableCellDepName";
            xrTableCellDepName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDepName.StylePriority.UseBorders = false;
            xrTableCellDepName.StylePriority.UseFont = false;
            xrTableCellDepName.StylePriority.UseTextAlignment = false;
            xrTableCellDepName.Text = "[depName]";
            xrTableCellDepName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellDepName.Weight = 2D;
            // 
            // xrTableCellExpected
            // 
            xrTableCellExpected.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellExpected.Font = new DXFont("Arial", 8F);
            xrTableCellExpected.Name = "xrTableCellExpected";
            xrTableCellExpected.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellExpected.StylePriority.UseBorders = false;
            xrTableCellExpected.StylePriority.UseFont = false;
            xrTableCellExpected.StylePriority.UseTextAlignment = false;
            xrTableCellExpected.Text = "[expected]";
            xrTableCellExpected.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellExpected.Weight = 1D;
            // 
            // xrTableCellEfective
            // 
            xrTableCellEfective.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellEfective.Font = new DXFont("Arial", 8F);
            xrTableCellEfective.Name = "xrTableCellEfective";
            xrTableCellEfective.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellEfective.StylePriority.UseBorders = false;
            xrTableCellEfective.StylePriority.UseFont = false;
            xrTableCellEfective.StylePriority.UseTextAlignment = false;
            xrTableCellEfective.Text = "[efective]";
            xrTableCellEfective.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellEfective.Weight = 1D;
            // 
            // xrTableCellExtra
            // 
            xrTableCellExtra.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellExtra.Font = new DXFont("Arial", 8F);
            xrTableCellExtra.Name = "xrTableCellExtra";
            xrTableCellExtra.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellExtra.StylePriority.UseBorders = false;
            xrTableCellExtra.StylePriority.UseFont = false;
            xrTableCellExtra.StylePriority.UseTextAlignment = false;
            xrTableCellExtra.Text = "[extra]";
            xrTableCellExtra.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellExtra.Weight = 1D;
            // 
            // xrTableCellTotalExtraHours1
            // 
            xrTableCellTotalExtraHours1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotalExtraHours1.Font = new DXFont("Arial", 8F);
            xrTableCellTotalExtraHours1.Name = "xrTableCellTotalExtraHours1";
            xrTableCellTotalExtraHours1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalExtraHours1.StylePriority.UseBorders = false;
            xrTableCellTotalExtraHours1.StylePriority.UseFont = false;
            xrTableCellTotalExtraHours1.StylePriority.UseTextAlignment = false;
            xrTableCellTotalExtraHours1.Text = "[totalExtraHours1]";
            xrTableCellTotalExtraHours1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalExtraHours1.Weight = 1D;
            // 
            // xrTableCellTotalExtraHours2
            // 
            xrTableCellTotalExtraHours2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotalExtraHours2.Font = new DXFont("Arial", 8F);
            xrTableCellTotalExtraHours2.Name = "xrTableCellTotalExtraHours2";
            xrTableCellTotalExtraHours2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalExtraHours2.StylePriority.UseBorders = false;
            xrTableCellTotalExtraHours2.StylePriority.UseFont = false;
            xrTableCellTotalExtraHours2.StylePriority.UseTextAlignment = false;
            xrTableCellTotalExtraHours2.Text = "[totalExtraHours2]";
            xrTableCellTotalExtraHours2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalExtraHours2.Weight = 1D;
            // 
            // xrTableCellTotalExtraHoursSunday
            // 
            xrTableCellTotalExtraHoursSunday.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotalExtraHoursSunday.Font = new DXFont("Arial", 8F);
            xrTableCellTotalExtraHoursSunday.Name = "xrTableCellTotalExtraHoursSunday";
            xrTableCellTotalExtraHoursSunday.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalExtraHoursSunday.StylePriority.UseBorders = false;
            xrTableCellTotalExtraHoursSunday.StylePriority.UseFont = false;
            xrTableCellTotalExtraHoursSunday.StylePriority.UseTextAlignment = false;
            xrTableCellTotalExtraHoursSunday.Text = "[totalExtraHoursSunday]";
            xrTableCellTotalExtraHoursSunday.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalExtraHoursSunday.Weight = 1D;
            // 
            // xrTableCellTotalExtraHoursHoliday
            // 
            xrTableCellTotalExtraHoursHoliday.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotalExtraHoursHoliday.Font = new DXFont("Arial", 8F);
            xrTableCellTotalExtraHoursHoliday.Name = "xrTableCellTotalExtraHoursHoliday";
            xrTableCellTotalExtraHoursHoliday.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalExtraHoursHoliday.StylePriority.UseBorders = false;
            xrTableCellTotalExtraHoursHoliday.StylePriority.UseFont = false;
            xrTableCellTotalExtraHoursHoliday.StylePriority.UseTextAlignment = false;
            xrTableCellTotalExtraHoursHoliday.Text = "[totalExtraHoursHoliday]";
            xrTableCellTotalExtraHoursHoliday.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalExtraHoursHoliday.Weight = 1D;
            // 
            // xrTableCellTotalNocturnal
            // 
            xrTableCellTotalNocturnal.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotalNocturnal.Font = new DXFont("Arial", 8F);
            xrTableCellTotalNocturnal.Name = "xrTableCellTotalNocturnal";
            xrTableCellTotalNocturnal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalNocturnal.StylePriority.UseBorders = false;
            xrTableCellTotalNocturnal.StylePriority.UseFont = false;
            xrTableCellTotalNocturnal.StylePriority.UseTextAlignment = false;
            xrTableCellTotalNocturnal.Text = "[totalNocturnal]";
            xrTableCellTotalNocturnal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalNocturnal.Weight = 1D;
            // 
            // xrTableCellTotalInjustified
            // 
            xrTableCellTotalInjustified.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotalInjustified.Font = new DXFont("Arial", 8F);
            xrTableCellTotalInjustified.Name = "xrTableCellTotalInjustified";
            xrTableCellTotalInjustified.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalInjustified.StylePriority.UseBorders = false;
            xrTableCellTotalInjustified.StylePriority.UseFont = false;
            xrTableCellTotalInjustified.StylePriority.UseTextAlignment = false;
            xrTableCellTotalInjustified.Text = "[totalInjustified]";
            xrTableCellTotalInjustified.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalInjustified.Weight = 1D;
            // 
            // xrTableCellTotalLate
            // 
            xrTableCellTotalLate.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotalLate.Font = new DXFont("Arial", 8F);
            xrTableCellTotalLate.Name = "xrTableCellTotalLate";
            xrTableCellTotalLate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalLate.StylePriority.UseBorders = false;
            xrTableCellTotalLate.StylePriority.UseFont = false;
            xrTableCellTotalLate.StylePriority.UseTextAlignment = false;
            xrTableCellTotalLate.Text = "[totalLate]";
            xrTableCellTotalLate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalLate.Weight = 1D;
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
            // XtraReportEfectiveWorkOnlyResume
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDepName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionExpected;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionEfective;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionExtra;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotalExtraHours1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotalExtraHours2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotalExtraHoursSunday;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotalExtraHoursHoliday;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotalNocturnal;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotalInjustified;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotalLate;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDepName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellExpected;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellEfective;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellExtra;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalExtraHours1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalExtraHours2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalExtraHoursSunday;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalExtraHoursHoliday;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalNocturnal;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalInjustified;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalLate;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
