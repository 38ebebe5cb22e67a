using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class EmployeesVacacionsResumeWithDepartmentXtraReport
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
            xrTableCellCaptionDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionExpected = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionOlder = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionTotal = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionApproved = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionAbsencesYear = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionEnjoyed = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionBalance = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionAbsencesNextYear = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellExpected = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellOlder = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotal = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellApproved = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellAbsencesYear = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellEnjoyed = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellBalance = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Employees Vacacions Resume With Department Xtra Report";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionNumber, xrTableCellCaptionName, xrTableCellCaptionDepartment, xrTableCellCaptionExpected, xrTableCellCaptionOlder, xrTableCellCaptionTotal, xrTableCellCaptionApproved, xrTableCellCaptionAbsencesYear, xrTableCellCaptionEnjoyed, xrTableCellCaptionBalance, xrTableCellCaptionAbsencesNextYear });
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
            // xrTableCellCaptionOlder
            // 
            xrTableCellCaptionOlder.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionOlder.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionOlder.Name = "xrTableCellCaptionOlder";
            xrTableCellCaptionOlder.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionOlder.StylePriority.UseBackColor = false;
            xrTableCellCaptionOlder.StylePriority.UseFont = false;
            xrTableCellCaptionOlder.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionOlder.Text = "Older";
            xrTableCellCaptionOlder.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionOlder.Weight = 1D;
            // 
            // xrTableCellCaptionTotal
            // 
            xrTableCellCaptionTotal.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionTotal.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionTotal.Name = "xrTableCellCaptionTotal";
            xrTableCellCaptionTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionTotal.StylePriority.UseBackColor = false;
            xrTableCellCaptionTotal.StylePriority.UseFont = false;
            xrTableCellCaptionTotal.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionTotal.Text = "Total";
            xrTableCellCaptionTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionTotal.Weight = 1D;
            // 
            // xrTableCellCaptionApproved
            // 
            xrTableCellCaptionApproved.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionApproved.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionApproved.Name = "xrTableCellCaptionApproved";
            xrTableCellCaptionApproved.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionApproved.StylePriority.UseBackColor = false;
            xrTableCellCaptionApproved.StylePriority.UseFont = false;
            xrTableCellCaptionApproved.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionApproved.Text = "Approved";
            xrTableCellCaptionApproved.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionApproved.Weight = 1D;
            // 
            // xrTableCellCaptionAbsencesYear
            // 
            xrTableCellCaptionAbsencesYear.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionAbsencesYear.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionAbsencesYear.Name = "xrTableCellCaptionAbsencesYear";
            xrTableCellCaptionAbsencesYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionAbsencesYear.StylePriority.UseBackColor = false;
            xrTableCellCaptionAbsencesYear.StylePriority.UseFont = false;
            xrTableCellCaptionAbsencesYear.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionAbsencesYear.Text = "Absences Year";
            xrTableCellCaptionAbsencesYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionAbsencesYear.Weight = 1D;
            // 
            // xrTableCellCaptionEnjoyed
            // 
            xrTableCellCaptionEnjoyed.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionEnjoyed.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionEnjoyed.Name = "xrTableCellCaptionEnjoyed";
            xrTableCellCaptionEnjoyed.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionEnjoyed.StylePriority.UseBackColor = false;
            xrTableCellCaptionEnjoyed.StylePriority.UseFont = false;
            xrTableCellCaptionEnjoyed.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionEnjoyed.Text = "Enjoyed";
            xrTableCellCaptionEnjoyed.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionEnjoyed.Weight = 1D;
            // 
            // xrTableCellCaptionBalance
            // 
            xrTableCellCaptionBalance.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionBalance.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionBalance.Name = "xrTableCellCaptionBalance";
            xrTableCellCaptionBalance.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionBalance.StylePriority.UseBackColor = false;
            xrTableCellCaptionBalance.StylePriority.UseFont = false;
            xrTableCellCaptionBalance.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionBalance.Text = "Balance";
            xrTableCellCaptionBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionBalance.Weight = 1D;
            // 
            // xrTableCellCaptionAbsencesNextYear
            // 
            xrTableCellCaptionAbsencesNextYear.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionAbsencesNextYear.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionAbsencesNextYear.Name = "xrTableCellCaptionAbsencesNextYear";
            xrTableCellCaptionAbsencesNextYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionAbsencesNextYear.StylePriority.UseBackColor = false;
            xrTableCellCaptionAbsencesNextYear.StylePriority.UseFont = false;
            xrTableCellCaptionAbsencesNextYear.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionAbsencesNextYear.Text = "Absences Next Year";
            xrTableCellCaptionAbsencesNextYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionAbsencesNextYear.Weight = 1D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumber, xrTableCellName, xrTableCellDepartment, xrTableCellExpected, xrTableCellOlder, xrTableCellTotal, xrTableCellApproved, xrTableCellAbsencesYear, xrTableCellEnjoyed, xrTableCellBalance, xrTableCellAbsencesNextYear });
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
            // xrTableCellExpected
            // 
            xrTableCellExpected.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellExpected.Font = new DXFont("Arial", 8F);
            xrTableCellExpected.Name = "xrTableCellExpected";
            xrTableCellExpected.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellExpected.StylePriority.UseBorders = false;
            xrTableCellExpected.StylePriority.UseFont = false;
            xrTableCellExpected.StylePriority.UseTextAlignment = false;
            xrTableCellExpected.Text = "[Expected]";
            xrTableCellExpected.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellExpected.Weight = 1D;
            // 
            // xrTableCellOlder
            // 
            xrTableCellOlder.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellOlder.Font = new DXFont("Arial", 8F);
            xrTableCellOlder.Name = "xrTableCellOlder";
            xrTableCellOlder.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellOlder.StylePriority.UseBorders = false;
            xrTableCellOlder.StylePriority.UseFont = false;
            xrTableCellOlder.StylePriority.UseTextAlignment = false;
            xrTableCellOlder.Text = "[Older]";
            xrTableCellOlder.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellOlder.Weight = 1D;
            // 
            // xrTableCellTotal
            // 
            xrTableCellTotal.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellTotal.Font = new DXFont("Arial", 8F);
            xrTableCellTotal.Name = "xrTableCellTotal";
            xrTableCellTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotal.StylePriority.UseBorders = false;
            xrTableCellTotal.StylePriority.UseFont = false;
            xrTableCellTotal.StylePriority.UseTextAlignment = false;
            xrTableCellTotal.Text = "[Total]";
            xrTableCellTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotal.Weight = 1D;
            // 
            // xrTableCellApproved
            // 
            xrTableCellApproved.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellApproved.Font = new DXFont("Arial", 8F);
            xrTableCellApproved.Name = "xrTableCellApproved";
            xrTableCellApproved.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellApproved.StylePriority.UseBorders = false;
            xrTableCellApproved.StylePriority.UseFont = false;
            xrTableCellApproved.StylePriority.UseTextAlignment = false;
            xrTableCellApproved.Text = "[Approved]";
            xrTableCellApproved.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellApproved.Weight = 1D;
            // 
            // xrTableCellAbsencesYear
            // 
            xrTableCellAbsencesYear.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellAbsencesYear.Font = new DXFont("Arial", 8F);
            xrTableCellAbsencesYear.Name = "xrTableCellAbsencesYear";
            xrTableCellAbsencesYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellAbsencesYear.StylePriority.UseBorders = false;
            xrTableCellAbsencesYear.StylePriority.UseFont = false;
            xrTableCellAbsencesYear.StylePriority.UseTextAlignment = false;
            xrTableCellAbsencesYear.Text = "[AbsencesYear]";
            xrTableCellAbsencesYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellAbsencesYear.Weight = 1D;
            // 
            // xrTableCellEnjoyed
            // 
            xrTableCellEnjoyed.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellEnjoyed.Font = new DXFont("Arial", 8F);
            xrTableCellEnjoyed.Name = "xrTableCellEnjoyed";
            xrTableCellEnjoyed.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellEnjoyed.StylePriority.UseBorders = false;
            xrTableCellEnjoyed.StylePriority.UseFont = false;
            xrTableCellEnjoyed.StylePriority.UseTextAlignment = false;
            xrTableCellEnjoyed.Text = "[Enjoyed]";
            xrTableCellEnjoyed.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellEnjoyed.Weight = 1D;
            // 
            // xrTableCellBalance
            // 
            xrTableCellBalance.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellBalance.Font = new DXFont("Arial", 8F);
            xrTableCellBalance.Name = "xrTableCellBalance";
            xrTableCellBalance.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellBalance.StylePriority.UseBorders = false;
            xrTableCellBalance.StylePriority.UseFont = false;
            xrTableCellBalance.StylePriority.UseTextAlignment = false;
            xrTableCellBalance.Text = "[Balance]";
            xrTableCellBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellBalance.Weight = 1D;
            // 
            // xrTableCellAbsencesNextYear
            // 
            xrTableCellAbsencesNextYear.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellAbsencesNextYear.Font = new DXFont("Arial", 8F);
            xrTableCellAbsencesNextYear.Name = "xrTableCellAbsencesNextYear";
            xrTableCellAbsencesNextYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellAbsencesNextYear.StylePriority.UseBorders = false;
            xrTableCellAbsencesNextYear.StylePriority.UseFont = false;
            xrTableCellAbsencesNextYear.StylePriority.UseTextAlignment = false;
            xrTableCellAbsencesNextYear.Text = "[AbsencesNextYear]";
            xrTableCellAbsencesNextYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellAbsencesNextYear.Weight = 1D;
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
            // EmployeesVacacionsResumeWithDepartmentXtraReport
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionExpected;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionOlder;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionTotal;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionApproved;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionAbsencesYear;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionEnjoyed;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionBalance;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionAbsencesNextYear;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellExpected;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellOlder;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotal;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellApproved;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAbsencesYear;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellEnjoyed;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellBalance;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAbsencesNextYear;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
