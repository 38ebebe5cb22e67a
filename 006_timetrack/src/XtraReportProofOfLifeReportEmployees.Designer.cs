using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class XtraReportProofOfLifeReportEmployees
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
            xrTableCellCaptionRhEmployeeNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionDateProofOfLife = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionDateNextProofOfLife = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionStatus = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionNotes = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellRhEmployeeNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDateProofOfLife = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDateNextProofOfLife = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellStatus = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellNotes = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Xtra Report Proof Of Life Report Employees";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionNumber, xrTableCellCaptionRhEmployeeNumber, xrTableCellCaptionName, xrTableCellCaptionDepartment, xrTableCellCaptionDateProofOfLife, xrTableCellCaptionDateNextProofOfLife, xrTableCellCaptionStatus, xrTableCellCaptionNotes });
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
            // xrTableCellCaptionRhEmployeeNumber
            // 
            xrTableCellCaptionRhEmployeeNumber.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionRhEmployeeNumber.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionRhEmployeeNumber.Name = "xrTableCellCaptionRhEmployeeNumber";
            xrTableCellCaptionRhEmployeeNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionRhEmployeeNumber.StylePriority.UseBackColor = false;
            xrTableCellCaptionRhEmployeeNumber.StylePriority.UseFont = false;
            xrTableCellCaptionRhEmployeeNumber.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionRhEmployeeNumber.Text = "Rh Employee Number";
            xrTableCellCaptionRhEmployeeNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionRhEmployeeNumber.Weight = 1D;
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
            // xrTableCellCaptionDateProofOfLife
            // 
            xrTableCellCaptionDateProofOfLife.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDateProofOfLife.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionDateProofOfLife.Name = "xrTableCellCaptionDateProofOfLife";
            xrTableCellCaptionDateProofOfLife.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDateProofOfLife.StylePriority.UseBackColor = false;
            xrTableCellCaptionDateProofOfLife.StylePriority.UseFont = false;
            xrTableCellCaptionDateProofOfLife.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDateProofOfLife.Text = "Date Proof Of Life";
            xrTableCellCaptionDateProofOfLife.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionDateProofOfLife.Weight = 1.2D;
            // 
            // xrTableCellCaptionDateNextProofOfLife
            // 
            xrTableCellCaptionDateNextProofOfLife.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDateNextProofOfLife.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionDateNextProofOfLife.Name = "xrTableCellCaptionDateNextProofOfLife";
            xrTableCellCaptionDateNextProofOfLife.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDateNextProofOfLife.StylePriority.UseBackColor = false;
            xrTableCellCaptionDateNextProofOfLife.StylePriority.UseFont = false;
            xrTableCellCaptionDateNextProofOfLife.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDateNextProofOfLife.Text = "Date Next Proof Of Life";
            xrTableCellCaptionDateNextProofOfLife.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionDateNextProofOfLife.Weight = 1.2D;
            // 
            // xrTableCellCaptionStatus
            // 
            xrTableCellCaptionStatus.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionStatus.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionStatus.Name = "xrTableCellCaptionStatus";
            xrTableCellCaptionStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionStatus.StylePriority.UseBackColor = false;
            xrTableCellCaptionStatus.StylePriority.UseFont = false;
            xrTableCellCaptionStatus.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionStatus.Text = "Status";
            xrTableCellCaptionStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionStatus.Weight = 1D;
            // 
            // xrTableCellCaptionNotes
            // 
            xrTableCellCaptionNotes.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionNotes.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionNotes.Name = "xrTableCellCaptionNotes";
            xrTableCellCaptionNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionNotes.StylePriority.UseBackColor = false;
            xrTableCellCaptionNotes.StylePriority.UseFont = false;
            xrTableCellCaptionNotes.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionNotes.Text = "Notes";
            xrTableCellCaptionNotes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionNotes.Weight = 2D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumber, xrTableCellRhEmployeeNumber, xrTableCellName, xrTableCellDepartment, xrTableCellDateProofOfLife, xrTableCellDateNextProofOfLife, xrTableCellStatus, xrTableCellNotes });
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
            // xrTableCellRhEmployeeNumber
            // 
            xrTableCellRhEmployeeNumber.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellRhEmployeeNumber.Font = new DXFont("Arial", 8F);
            xrTableCellRhEmployeeNumber.Name = "xrTableCellRhEmployeeNumber";
            xrTableCellRhEmployeeNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellRhEmployeeNumber.StylePriority.UseBorders = false;
            xrTableCellRhEmployeeNumber.StylePriority.UseFont = false;
            xrTableCellRhEmployeeNumber.StylePriority.UseTextAlignment = false;
            xrTableCellRhEmployeeNumber.Text = "[rhEmployeeNumber]";
            xrTableCellRhEmployeeNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellRhEmployeeNumber.Weight = 1D;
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
            // xrTableCellDepartment
            // 
            xrTableCellDepartment.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDepartment.Font = new DXFont("Arial", 8F);
            xrTableCellDepartment.Name = "xrTableCellDepartment";
            xrTableCellDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDepartment.StylePriority.UseBorders = false;
            xrTableCellDepartment.StylePriority.UseFont = false;
            xrTableCellDepartment.StylePriority.UseTextAlignment = false;
            xrTableCellDepartment.Text = "[department]";
            xrTableCellDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellDepartment.Weight = 2D;
            // 
            // xrTableCellDateProofOfLife
            // 
            xrTableCellDateProofOfLife.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDateProofOfLife.Font = new DXFont("Arial", 8F);
            xrTableCellDateProofOfLife.Name = "xrTableCellDateProofOfLife";
            xrTableCellDateProofOfLife.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDateProofOfLife.StylePriority.UseBorders = false;
            xrTableCellDateProofOfLife.StylePriority.UseFont = false;
            xrTableCellDateProofOfLife.StylePriority.UseTextAlignment = false;
            xrTableCellDateProofOfLife.Text = "[dateProofOfLife]";
            xrTableCellDateProofOfLife.TextFormatString = "{0:dd-MM-yyyy}";
            xrTableCellDateProofOfLife.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDateProofOfLife.Weight = 1.2D;
            // 
            // xrTableCellDateNextProofOfLife
            // 
            xrTableCellDateNextProofOfLife.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDateNextProofOfLife.Font = new DXFont("Arial", 8F);
            xrTableCellDateNextProofOfLife.Name = "xrTableCellDateNextProofOfLife";
            xrTableCellDateNextProofOfLife.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDateNextProofOfLife.StylePriority.UseBorders = false;
            xrTableCellDateNextProofOfLife.StylePriority.UseFont = false;
            xrTableCellDateNextProofOfLife.StylePriority.UseTextAlignment = false;
            xrTableCellDateNextProofOfLife.Text = "[dateNextProofOfLife]";
            xrTableCellDateNextProofOfLife.TextFormatString = "{0:dd-MM-yyyy}";
            xrTableCellDateNextProofOfLife.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDateNextProofOfLife.Weight = 1.2D;
            // 
            // xrTableCellStatus
            // 
            xrTableCellStatus.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellStatus.Font = new DXFont("Arial", 8F);
            xrTableCellStatus.Name = "xrTableCellStatus";
            xrTableCellStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellStatus.StylePriority.UseBorders = false;
            xrTableCellStatus.StylePriority.UseFont = false;
            xrTableCellStatus.StylePriority.UseTextAlignment = false;
            xrTableCellStatus.Text = "[status]";
            xrTableCellStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellStatus.Weight = 1D;
            // 
            // xrTableCellNotes
            // 
            xrTableCellNotes.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellNotes.Font = new DXFont("Arial", 8F);
            xrTableCellNotes.Name = "xrTableCellNotes";
            xrTableCellNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNotes.StylePriority.UseBorders = false;
            xrTableCellNotes.StylePriority.UseFont = false;
            xrTableCellNotes.StylePriority.UseTextAlignment = false;
            xrTableCellNotes.Text = "[notes]";
            xrTableCellNotes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellNotes.Weight = 2D;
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
            // XtraReportProofOfLifeReportEmployees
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionRhEmployeeNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDateProofOfLife;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDateNextProofOfLife;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionStatus;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionNotes;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellRhEmployeeNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDateProofOfLife;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDateNextProofOfLife;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellStatus;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNotes;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
