using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class EmployeesVacacionsXtraReport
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
            xrTableCellCaptionGridColumnEmployee1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionGridColumnEmployee12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionEnjoyed = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionNotApproved = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionOlder = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionSaldo = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionAbsencesNextYear = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellGridColumnEmployee12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellEnjoyed = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellNotApproved = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellOlder = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellSaldo = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellAbsencesNextYear = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Employees Vacacions Xtra Report";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionNumber, xrTableCellCaptionName, xrTableCellCaptionGridColumnEmployee1, xrTableCellCaptionGridColumnEmployee2, xrTableCellCaptionGridColumnEmployee3, xrTableCellCaptionGridColumnEmployee4, xrTableCellCaptionGridColumnEmployee5, xrTableCellCaptionGridColumnEmployee6, xrTableCellCaptionGridColumnEmployee7, xrTableCellCaptionGridColumnEmployee8, xrTableCellCaptionGridColumnEmployee9, xrTableCellCaptionGridColumnEmployee10, xrTableCellCaptionGridColumnEmployee11, xrTableCellCaptionGridColumnEmployee12, xrTableCellCaptionVacancies, xrTableCellCaptionTotVacancies, xrTableCellCaptionEnjoyed, xrTableCellCaptionNotApproved, xrTableCellCaptionOlder, xrTableCellCaptionSaldo, xrTableCellCaptionAbsencesNextYear });
            xrTableRowCaption.Name = "xrTableRowCaption";
            xrTableRowCaption.Weight = 1D;
            // 
            // xrTableCellCaptionNumber
            // 
            xrTableCellCaptionNumber.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionNumber.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionNumber.Name = "xrTableCellCaptionNumber";
            xrTableCellCaptionNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionNumber.StylePriority.UseBackColor = false;
            xrTableCellCaptionNumber.StylePriority.UseFont = false;
            xrTableCellCaptionNumber.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionNumber.Text = "Number";
            xrTableCellCaptionNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionNumber.Weight = 0.7D;
            // 
            // xrTableCellCaptionName
            // 
            xrTableCellCaptionName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionName.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionName.Name = "xrTableCellCaptionName";
            xrTableCellCaptionName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionName.StylePriority.UseBackColor = false;
            xrTableCellCaptionName.StylePriority.UseFont = false;
            xrTableCellCaptionName.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionName.Text = "Name";
            xrTableCellCaptionName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionName.Weight = 2.5D;
            // 
            // xrTableCellCaptionGridColumnEmployee1
            // 
            xrTableCellCaptionGridColumnEmployee1.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee1.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee1.Name = "xrTableCellCaptionGridColumnEmployee1";
            xrTableCellCaptionGridColumnEmployee1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee1.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee1.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee1.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee1.Text = "Grid Column Employee1";
            xrTableCellCaptionGridColumnEmployee1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee1.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee2
            // 
            xrTableCellCaptionGridColumnEmployee2.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee2.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee2.Name = "xrTableCellCaptionGridColumnEmployee2";
            xrTableCellCaptionGridColumnEmployee2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee2.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee2.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee2.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee2.Text = "Grid Column Employee2";
            xrTableCellCaptionGridColumnEmployee2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee2.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee3
            // 
            xrTableCellCaptionGridColumnEmployee3.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee3.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee3.Name = "xrTableCellCaptionGridColumnEmployee3";
            xrTableCellCaptionGridColumnEmployee3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee3.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee3.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee3.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee3.Text = "Grid Column Employee3";
            xrTableCellCaptionGridColumnEmployee3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee3.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee4
            // 
            xrTableCellCaptionGridColumnEmployee4.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee4.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee4.Name = "xrTableCellCaptionGridColumnEmployee4";
            xrTableCellCaptionGridColumnEmployee4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee4.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee4.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee4.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee4.Text = "Grid Column Employee4";
            xrTableCellCaptionGridColumnEmployee4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee4.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee5
            // 
            xrTableCellCaptionGridColumnEmployee5.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee5.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee5.Name = "xrTableCellCaptionGridColumnEmployee5";
            xrTableCellCaptionGridColumnEmployee5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee5.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee5.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee5.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee5.Text = "Grid Column Employee5";
            xrTableCellCaptionGridColumnEmployee5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee5.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee6
            // 
            xrTableCellCaptionGridColumnEmployee6.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee6.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee6.Name = "xrTableCellCaptionGridColumnEmployee6";
            xrTableCellCaptionGridColumnEmployee6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee6.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee6.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee6.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee6.Text = "Grid Column Employee6";
            xrTableCellCaptionGridColumnEmployee6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee6.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee7
            // 
            xrTableCellCaptionGridColumnEmployee7.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee7.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee7.Name = "xrTableCellCaptionGridColumnEmployee7";
            xrTableCellCaptionGridColumnEmployee7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee7.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee7.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee7.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee7.Text = "Grid Column Employee7";
            xrTableCellCaptionGridColumnEmployee7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee7.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee8
            // 
            xrTableCellCaptionGridColumnEmployee8.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee8.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee8.Name = "xrTableCellCaptionGridColumnEmployee8";
            xrTableCellCaptionGridColumnEmployee8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee8.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee8.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee8.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee8.Text = "Grid Column Employee8";
            xrTableCellCaptionGridColumnEmployee8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee8.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee9
            // 
            xrTableCellCaptionGridColumnEmployee9.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee9.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee9.Name = "xrTableCellCaptionGridColumnEmployee9";
            xrTableCellCaptionGridColumnEmployee9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee9.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee9.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee9.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee9.Text = "Grid Column Employee9";
            xrTableCellCaptionGridColumnEmployee9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee9.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee10
            // 
            xrTableCellCaptionGridColumnEmployee10.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee10.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee10.Name = "xrTableCellCaptionGridColumnEmployee10";
            xrTableCellCaptionGridColumnEmployee10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee10.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee10.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee10.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee10.Text = "Grid Column Employee10";
            xrTableCellCaptionGridColumnEmployee10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee10.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee11
            // 
            xrTableCellCaptionGridColumnEmployee11.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee11.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee11.Name = "xrTableCellCaptionGridColumnEmployee11";
            xrTableCellCaptionGridColumnEmployee11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee11.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee11.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee11.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee11.Text = "Grid Column Employee11";
            xrTableCellCaptionGridColumnEmployee11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee11.Weight = 0.8D;
            // 
            // xrTableCellCaptionGridColumnEmployee12
            // 
            xrTableCellCaptionGridColumnEmployee12.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionGridColumnEmployee12.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionGridColumnEmployee12.Name = "xrTableCellCaptionGridColumnEmployee12";
            xrTableCellCaptionGridColumnEmployee12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionGridColumnEmployee12.StylePriority.UseBackColor = false;
            xrTableCellCaptionGridColumnEmployee12.StylePriority.UseFont = false;
            xrTableCellCaptionGridColumnEmployee12.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionGridColumnEmployee12.Text = "Grid Column Employee12";
            xrTableCellCaptionGridColumnEmployee12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionGridColumnEmployee12.Weight = 0.8D;
            // 
            // xrTableCellCaptionVacancies
            // 
            xrTableCellCaptionVacancies.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionVacancies.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionVacancies.Name = "xrTableCellCaptionVacancies";
            xrTableCellCaptionVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionVacancies.StylePriority.UseBackColor = false;
            xrTableCellCaptionVacancies.StylePriority.UseFont = false;
            xrTableCellCaptionVacancies.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionVacancies.Text = "Vacancies";
            xrTableCellCaptionVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionVacancies.Weight = 0.8D;
            // 
            // xrTableCellCaptionTotVacancies
            // 
            xrTableCellCaptionTotVacancies.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotVacancies.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionTotVacancies.Name = "xrTableCellCaptionTotVacancies";
            xrTableCellCaptionTotVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotVacancies.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotVacancies.StylePriority.UseFont = false;
            xrTableCellCaptionTotVacancies.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotVacancies.Text = "Tot Vacancies";
            xrTableCellCaptionTotVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotVacancies.Weight = 0.8D;
            // 
            // xrTableCellCaptionEnjoyed
            // 
            xrTableCellCaptionEnjoyed.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionEnjoyed.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionEnjoyed.Name = "xrTableCellCaptionEnjoyed";
            xrTableCellCaptionEnjoyed.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionEnjoyed.StylePriority.UseBackColor = false;
            xrTableCellCaptionEnjoyed.StylePriority.UseFont = false;
            xrTableCellCaptionEnjoyed.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionEnjoyed.Text = "Enjoyed";
            xrTableCellCaptionEnjoyed.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionEnjoyed.Weight = 0.8D;
            // 
            // xrTableCellCaptionNotApproved
            // 
            xrTableCellCaptionNotApproved.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionNotApproved.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionNotApproved.Name = "xrTableCellCaptionNotApproved";
            xrTableCellCaptionNotApproved.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionNotApproved.StylePriority.UseBackColor = false;
            xrTableCellCaptionNotApproved.StylePriority.UseFont = false;
            xrTableCellCaptionNotApproved.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionNotApproved.Text = "Not Approved";
            xrTableCellCaptionNotApproved.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionNotApproved.Weight = 0.8D;
            // 
            // xrTableCellCaptionOlder
            // 
            xrTableCellCaptionOlder.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionOlder.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionOlder.Name = "xrTableCellCaptionOlder";
            xrTableCellCaptionOlder.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionOlder.StylePriority.UseBackColor = false;
            xrTableCellCaptionOlder.StylePriority.UseFont = false;
            xrTableCellCaptionOlder.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionOlder.Text = "Older";
            xrTableCellCaptionOlder.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionOlder.Weight = 0.8D;
            // 
            // xrTableCellCaptionSaldo
            // 
            xrTableCellCaptionSaldo.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionSaldo.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionSaldo.Name = "xrTableCellCaptionSaldo";
            xrTableCellCaptionSaldo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionSaldo.StylePriority.UseBackColor = false;
            xrTableCellCaptionSaldo.StylePriority.UseFont = false;
            xrTableCellCaptionSaldo.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionSaldo.Text = "Saldo";
            xrTableCellCaptionSaldo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionSaldo.Weight = 0.8D;
            // 
            // xrTableCellCaptionAbsencesNextYear
            // 
            xrTableCellCaptionAbsencesNextYear.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionAbsencesNextYear.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellCaptionAbsencesNextYear.Name = "xrTableCellCaptionAbsencesNextYear";
            xrTableCellCaptionAbsencesNextYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionAbsencesNextYear.StylePriority.UseBackColor = false;
            xrTableCellCaptionAbsencesNextYear.StylePriority.UseFont = false;
            xrTableCellCaptionAbsencesNextYear.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionAbsencesNextYear.Text = "Absences Next Year";
            xrTableCellCaptionAbsencesNextYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionAbsencesNextYear.Weight = 0.8D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumber, xrTableCellName, xrTableCellGridColumnEmployee1, xrTableCellGridColumnEmployee2, xrTableCellGridColumnEmployee3, xrTableCellGridColumnEmployee4, xrTableCellGridColumnEmployee5, xrTableCellGridColumnEmployee6, xrTableCellGridColumnEmployee7, xrTableCellGridColumnEmployee8, xrTableCellGridColumnEmployee9, xrTableCellGridColumnEmployee10, xrTableCellGridColumnEmployee11, xrTableCellGridColumnEmployee12, xrTableCellVacancies, xrTableCellTotVacancies, xrTableCellEnjoyed, xrTableCellNotApproved, xrTableCellOlder, xrTableCellSaldo, xrTableCellAbsencesNextYear });
            xrTableRowDetail.Name = "xrTableRowDetail";
            xrTableRowDetail.Weight = 1D;
            // 
            // xrTableCellNumber
            // 
            xrTableCellNumber.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellNumber.Font = new DXFont("Arial", 7F);
            xrTableCellNumber.Name = "xrTableCellNumber";
            xrTableCellNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNumber.StylePriority.UseBorders = false;
            xrTableCellNumber.StylePriority.UseFont = false;
            xrTableCellNumber.StylePriority.UseTextAlignment = false;
            xrTableCellNumber.Text = "[Number]";
            xrTableCellNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNumber.Weight = 0.7D;
            // 
            // xrTableCellName
            // 
            xrTableCellName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellName.Font = new DXFont("Arial", 7F);
            xrTableCellName.Name = "xrTableCellName";
            xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellName.StylePriority.UseBorders = false;
            xrTableCellName.StylePriority.UseFont = false;
            xrTableCellName.StylePriority.UseTextAlignment = false;
            xrTableCellName.Text = "[Name]";
            xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellName.Weight = 2.5D;
            // 
            // xrTableCellGridColumnEmployee1
            // 
            xrTableCellGridColumnEmployee1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee1.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee1.Name = "xrTableCellGridColumnEmployee1";
            xrTableCellGridColumnEmployee1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee1.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee1.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee1.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee1.Text = "[GridColumnEmployee1]";
            xrTableCellGridColumnEmployee1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee1.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee2
            // 
            xrTableCellGridColumnEmployee2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee2.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee2.Name = "xrTableCellGridColumnEmployee2";
            xrTableCellGridColumnEmployee2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee2.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee2.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee2.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee2.Text = "[GridColumnEmployee2]";
            xrTableCellGridColumnEmployee2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee2.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee3
            // 
            xrTableCellGridColumnEmployee3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee3.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee3.Name = "xrTableCellGridColumnEmployee3";
            xrTableCellGridColumnEmployee3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee3.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee3.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee3.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee3.Text = "[GridColumnEmployee3]";
            xrTableCellGridColumnEmployee3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee3.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee4
            // 
            xrTableCellGridColumnEmployee4.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee4.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee4.Name = "xrTableCellGridColumnEmployee4";
            xrTableCellGridColumnEmployee4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee4.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee4.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee4.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee4.Text = "[GridColumnEmployee4]";
            xrTableCellGridColumnEmployee4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee4.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee5
            // 
            xrTableCellGridColumnEmployee5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee5.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee5.Name = "xrTableCellGridColumnEmployee5";
            xrTableCellGridColumnEmployee5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee5.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee5.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee5.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee5.Text = "[GridColumnEmployee5]";
            xrTableCellGridColumnEmployee5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee5.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee6
            // 
            xrTableCellGridColumnEmployee6.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee6.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee6.Name = "xrTableCellGridColumnEmployee6";
            xrTableCellGridColumnEmployee6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee6.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee6.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee6.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee6.Text = "[GridColumnEmployee6]";
            xrTableCellGridColumnEmployee6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee6.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee7
            // 
            xrTableCellGridColumnEmployee7.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee7.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee7.Name = "xrTableCellGridColumnEmployee7";
            xrTableCellGridColumnEmployee7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee7.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee7.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee7.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee7.Text = "[GridColumnEmployee7]";
            xrTableCellGridColumnEmployee7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee7.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee8
            // 
            xrTableCellGridColumnEmployee8.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee8.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee8.Name = "xrTableCellGridColumnEmployee8";
            xrTableCellGridColumnEmployee8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee8.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee8.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee8.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee8.Text = "[GridColumnEmployee8]";
            xrTableCellGridColumnEmployee8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee8.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee9
            // 
            xrTableCellGridColumnEmployee9.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee9.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee9.Name = "xrTableCellGridColumnEmployee9";
            xrTableCellGridColumnEmployee9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee9.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee9.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee9.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee9.Text = "[GridColumnEmployee9]";
            xrTableCellGridColumnEmployee9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee9.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee10
            // 
            xrTableCellGridColumnEmployee10.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee10.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee10.Name = "xrTableCellGridColumnEmployee10";
            xrTableCellGridColumnEmployee10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee10.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee10.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee10.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee10.Text = "[GridColumnEmployee10]";
            xrTableCellGridColumnEmployee10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee10.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee11
            // 
            xrTableCellGridColumnEmployee11.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee11.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee11.Name = "xrTableCellGridColumnEmployee11";
            xrTableCellGridColumnEmployee11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee11.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee11.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee11.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee11.Text = "[GridColumnEmployee11]";
            xrTableCellGridColumnEmployee11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee11.Weight = 0.8D;
            // 
            // xrTableCellGridColumnEmployee12
            // 
            xrTableCellGridColumnEmployee12.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellGridColumnEmployee12.Font = new DXFont("Arial", 7F);
            xrTableCellGridColumnEmployee12.Name = "xrTableCellGridColumnEmployee12";
            xrTableCellGridColumnEmployee12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellGridColumnEmployee12.StylePriority.UseBorders = false;
            xrTableCellGridColumnEmployee12.StylePriority.UseFont = false;
            xrTableCellGridColumnEmployee12.StylePriority.UseTextAlignment = false;
            xrTableCellGridColumnEmployee12.Text = "[GridColumnEmployee12]";
            xrTableCellGridColumnEmployee12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellGridColumnEmployee12.Weight = 0.8D;
            // 
            // xrTableCellVacancies
            // 
            xrTableCellVacancies.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellVacancies.Font = new DXFont("Arial", 7F);
            xrTableCellVacancies.Name = "xrTableCellVacancies";
            xrTableCellVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellVacancies.StylePriority.UseBorders = false;
            xrTableCellVacancies.StylePriority.UseFont = false;
            xrTableCellVacancies.StylePriority.UseTextAlignment = false;
            xrTableCellVacancies.Text = "[Vacancies]";
            xrTableCellVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellVacancies.Weight = 0.8D;
            // 
            // xrTableCellTotVacancies
            // 
            xrTableCellTotVacancies.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotVacancies.Font = new DXFont("Arial", 7F);
            xrTableCellTotVacancies.Name = "xrTableCellTotVacancies";
            xrTableCellTotVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotVacancies.StylePriority.UseBorders = false;
            xrTableCellTotVacancies.StylePriority.UseFont = false;
            xrTableCellTotVacancies.StylePriority.UseTextAlignment = false;
            xrTableCellTotVacancies.Text = "[TotVacancies]";
            xrTableCellTotVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotVacancies.Weight = 0.8D;
            // 
            // xrTableCellEnjoyed
            // 
            xrTableCellEnjoyed.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellEnjoyed.Font = new DXFont("Arial", 7F);
            xrTableCellEnjoyed.Name = "xrTableCellEnjoyed";
            xrTableCellEnjoyed.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellEnjoyed.StylePriority.UseBorders = false;
            xrTableCellEnjoyed.StylePriority.UseFont = false;
            xrTableCellEnjoyed.StylePriority.UseTextAlignment = false;
            xrTableCellEnjoyed.Text = "[Enjoyed]";
            xrTableCellEnjoyed.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellEnjoyed.Weight = 0.8D;
            // 
            // xrTableCellNotApproved
            // 
            xrTableCellNotApproved.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellNotApproved.Font = new DXFont("Arial", 7F);
            xrTableCellNotApproved.Name = "xrTableCellNotApproved";
            xrTableCellNotApproved.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNotApproved.StylePriority.UseBorders = false;
            xrTableCellNotApproved.StylePriority.UseFont = false;
            xrTableCellNotApproved.StylePriority.UseTextAlignment = false;
            xrTableCellNotApproved.Text = "[NotApproved]";
            xrTableCellNotApproved.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNotApproved.Weight = 0.8D;
            // 
            // xrTableCellOlder
            // 
            xrTableCellOlder.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellOlder.Font = new DXFont("Arial", 7F);
            xrTableCellOlder.Name = "xrTableCellOlder";
            xrTableCellOlder.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellOlder.StylePriority.UseBorders = false;
            xrTableCellOlder.StylePriority.UseFont = false;
            xrTableCellOlder.StylePriority.UseTextAlignment = false;
            xrTableCellOlder.Text = "[Older]";
            xrTableCellOlder.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellOlder.Weight = 0.8D;
            // 
            // xrTableCellSaldo
            // 
            xrTableCellSaldo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellSaldo.Font = new DXFont("Arial", 7F);
            xrTableCellSaldo.Name = "xrTableCellSaldo";
            xrTableCellSaldo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellSaldo.StylePriority.UseBorders = false;
            xrTableCellSaldo.StylePriority.UseFont = false;
            xrTableCellSaldo.StylePriority.UseTextAlignment = false;
            xrTableCellSaldo.Text = "[Saldo]";
            xrTableCellSaldo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellSaldo.Weight = 0.8D;
            // 
            // xrTableCellAbsencesNextYear
            // 
            xrTableCellAbsencesNextYear.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellAbsencesNextYear.Font = new DXFont("Arial", 7F);
            xrTableCellAbsencesNextYear.Name = "xrTableCellAbsencesNextYear";
            xrTableCellAbsencesNextYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellAbsencesNextYear.StylePriority.UseBorders = false;
            xrTableCellAbsencesNextYear.StylePriority.UseFont = false;
            xrTableCellAbsencesNextYear.StylePriority.UseTextAlignment = false;
            xrTableCellAbsencesNextYear.Text = "[AbsencesNextYear]";
            xrTableCellAbsencesNextYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellAbsencesNextYear.Weight = 0.8D;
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
            // EmployeesVacacionsXtraReport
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionGridColumnEmployee12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionVacancies;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotVacancies;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionEnjoyed;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionNotApproved;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionOlder;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionSaldo;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionAbsencesNextYear;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellGridColumnEmployee12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellVacancies;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotVacancies;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellEnjoyed;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNotApproved;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellOlder;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellSaldo;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAbsencesNextYear;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
