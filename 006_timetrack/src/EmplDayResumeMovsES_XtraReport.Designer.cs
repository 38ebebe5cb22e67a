using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class EmplDayResumeMovsES_XtraReport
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
            xrTableCellCaptionDateStr = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionWeekDayName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovEntry1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovExit1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovEntry2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovExit2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovEntry3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovExit3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovEntry4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovExit4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovEntry5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionMovExit5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionEfectiveHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionAbsenceInfo = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellDateStr = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellWeekDayName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovEntry1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovExit1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovEntry2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovExit2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovEntry3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovExit3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovEntry4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovExit4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovEntry5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellMovExit5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellEfectiveHours = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellAbsenceInfo = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Empl Day Resume Movs ES_Xtra Report";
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
            xrLabelEmployee.Text = "[number] - [name]";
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
            xrLabelEmployeeDepartment.Text = "[depName]";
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionDateStr, xrTableCellCaptionWeekDayName, xrTableCellCaptionMovEntry1, xrTableCellCaptionMovExit1, xrTableCellCaptionMovEntry2, xrTableCellCaptionMovExit2, xrTableCellCaptionMovEntry3, xrTableCellCaptionMovExit3, xrTableCellCaptionMovEntry4, xrTableCellCaptionMovExit4, xrTableCellCaptionMovEntry5, xrTableCellCaptionMovExit5, xrTableCellCaptionEfectiveHours, xrTableCellCaptionAbsenceInfo });
            xrTableRowCaption.Name = "xrTableRowCaption";
            xrTableRowCaption.Weight = 1D;
            // 
            // xrTableCellCaptionDateStr
            // 
            xrTableCellCaptionDateStr.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionDateStr.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionDateStr.Name = "xrTableCellCaptionDateStr";
            xrTableCellCaptionDateStr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionDateStr.StylePriority.UseBackColor = false;
            xrTableCellCaptionDateStr.StylePriority.UseFont = false;
            xrTableCellCaptionDateStr.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionDateStr.Text = "Date Str";
            xrTableCellCaptionDateStr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionDateStr.Weight = 1D;
            // 
            // xrTableCellCaptionWeekDayName
            // 
            xrTableCellCaptionWeekDayName.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionWeekDayName.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionWeekDayName.Name = "xrTableCellCaptionWeekDayName";
            xrTableCellCaptionWeekDayName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionWeekDayName.StylePriority.UseBackColor = false;
            xrTableCellCaptionWeekDayName.StylePriority.UseFont = false;
            xrTableCellCaptionWeekDayName.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionWeekDayName.Text = "Week Day Name";
            xrTableCellCaptionWeekDayName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionWeekDayName.Weight = 1D;
            // 
            // xrTableCellCaptionMovEntry1
            // 
            xrTableCellCaptionMovEntry1.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovEntry1.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovEntry1.Name = "xrTableCellCaptionMovEntry1";
            xrTableCellCaptionMovEntry1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovEntry1.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovEntry1.StylePriority.UseFont = false;
            xrTableCellCaptionMovEntry1.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovEntry1.Text = "Mov Entry1";
            xrTableCellCaptionMovEntry1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovEntry1.Weight = 0.7D;
            // 
            // xrTableCellCaptionMovExit1
            // 
            xrTableCellCaptionMovExit1.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovExit1.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovExit1.Name = "xrTableCellCaptionMovExit1";
            xrTableCellCaptionMovExit1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovExit1.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovExit1.StylePriority.UseFont = false;
            xrTableCellCaptionMovExit1.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovExit1.Text = "Mov Exit1";
            xrTableCellCaptionMovExit1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovExit1.Weight = 0.7D;
            // 
            // xrTableCellCaptionMovEntry2
            // 
            xrTableCellCaptionMovEntry2.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovEntry2.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovEntry2.Name = "xrTableCellCaptionMovEntry2";
            xrTableCellCaptionMovEntry2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovEntry2.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovEntry2.StylePriority.UseFont = false;
            xrTableCellCaptionMovEntry2.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovEntry2.Text = "Mov Entry2";
            xrTableCellCaptionMovEntry2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovEntry2.Weight = 0.7D;
            // 
            // xrTableCellCaptionMovExit2
            // 
            xrTableCellCaptionMovExit2.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovExit2.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovExit2.Name = "xrTableCellCaptionMovExit2";
            xrTableCellCaptionMovExit2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovExit2.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovExit2.StylePriority.UseFont = false;
            xrTableCellCaptionMovExit2.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovExit2.Text = "Mov Exit2";
            xrTableCellCaptionMovExit2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovExit2.Weight = 0.7D;
            // 
            // xrTableCellCaptionMovEntry3
            // 
            xrTableCellCaptionMovEntry3.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovEntry3.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovEntry3.Name = "xrTableCellCaptionMovEntry3";
            xrTableCellCaptionMovEntry3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovEntry3.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovEntry3.StylePriority.UseFont = false;
            xrTableCellCaptionMovEntry3.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovEntry3.Text = "Mov Entry3";
            xrTableCellCaptionMovEntry3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovEntry3.Weight = 0.7D;
            // 
            // xrTableCellCaptionMovExit3
            // 
            xrTableCellCaptionMovExit3.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovExit3.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovExit3.Name = "xrTableCellCaptionMovExit3";
            xrTableCellCaptionMovExit3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovExit3.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovExit3.StylePriority.UseFont = false;
            xrTableCellCaptionMovExit3.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovExit3.Text = "Mov Exit3";
            xrTableCellCaptionMovExit3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovExit3.Weight = 0.7D;
            // 
            // xrTableCellCaptionMovEntry4
            // 
            xrTableCellCaptionMovEntry4.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovEntry4.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovEntry4.Name = "xrTableCellCaptionMovEntry4";
            xrTableCellCaptionMovEntry4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovEntry4.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovEntry4.StylePriority.UseFont = false;
            xrTableCellCaptionMovEntry4.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovEntry4.Text = "Mov Entry4";
            xrTableCellCaptionMovEntry4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovEntry4.Weight = 0.7D;
            // 
            // xrTableCellCaptionMovExit4
            // 
            xrTableCellCaptionMovExit4.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovExit4.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovExit4.Name = "xrTableCellCaptionMovExit4";
            xrTableCellCaptionMovExit4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovExit4.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovExit4.StylePriority.UseFont = false;
            xrTableCellCaptionMovExit4.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovExit4.Text = "Mov Exit4";
            xrTableCellCaptionMovExit4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovExit4.Weight = 0.7D;
            // 
            // xrTableCellCaptionMovEntry5
            // 
            xrTableCellCaptionMovEntry5.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovEntry5.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovEntry5.Name = "xrTableCellCaptionMovEntry5";
            xrTableCellCaptionMovEntry5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovEntry5.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovEntry5.StylePriority.UseFont = false;
            xrTableCellCaptionMovEntry5.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovEntry5.Text = "Mov Entry5";
            xrTableCellCaptionMovEntry5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovEntry5.Weight = 0.7D;
            // 
            // xrTableCellCaptionMovExit5
            // 
            xrTableCellCaptionMovExit5.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionMovExit5.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionMovExit5.Name = "xrTableCellCaptionMovExit5";
            xrTableCellCaptionMovExit5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionMovExit5.StylePriority.UseBackColor = false;
            xrTableCellCaptionMovExit5.StylePriority.UseFont = false;
            xrTableCellCaptionMovExit5.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionMovExit5.Text = "Mov Exit5";
            xrTableCellCaptionMovExit5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionMovExit5.Weight = 0.7D;
            // 
            // xrTableCellCaptionEfectiveHours
            // 
            xrTableCellCaptionEfectiveHours.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionEfectiveHours.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionEfectiveHours.Name = "xrTableCellCaptionEfectiveHours";
            xrTableCellCaptionEfectiveHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionEfectiveHours.StylePriority.UseBackColor = false;
            xrTableCellCaptionEfectiveHours.StylePriority.UseFont = false;
            xrTableCellCaptionEfectiveHours.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionEfectiveHours.Text = "Efective Hours";
            xrTableCellCaptionEfectiveHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionEfectiveHours.Weight = 1D;
            // 
            // xrTableCellCaptionAbsenceInfo
            // 
            xrTableCellCaptionAbsenceInfo.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionAbsenceInfo.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionAbsenceInfo.Name = "xrTableCellCaptionAbsenceInfo";
            xrTableCellCaptionAbsenceInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionAbsenceInfo.StylePriority.UseBackColor = false;
            xrTableCellCaptionAbsenceInfo.StylePriority.UseFont = false;
            xrTableCellCaptionAbsenceInfo.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionAbsenceInfo.Text = "Absence Info";
            xrTableCellCaptionAbsenceInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionAbsenceInfo.Weight = 2D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellDateStr, xrTableCellWeekDayName, xrTableCellMovEntry1, xrTableCellMovExit1, xrTableCellMovEntry2, xrTableCellMovExit2, xrTableCellMovEntry3, xrTableCellMovExit3, xrTableCellMovEntry4, xrTableCellMovExit4, xrTableCellMovEntry5, xrTableCellMovExit5, xrTableCellEfectiveHours, xrTableCellAbsenceInfo });
            xrTableRowDetail.Name = "xrTableRowDetail";
            xrTableRowDetail.Weight = 1D;
            // 
            // xrTableCellDateStr
            // 
            xrTableCellDateStr.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellDateStr.Font = new DXFont("Arial", 8F);
            xrTableCellDateStr.Name = "xrTableCellDateStr";
            xrTableCellDateStr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDateStr.StylePriority.UseBorders = false;
            xrTableCellDateStr.StylePriority.UseFont = false;
            xrTableCellDateStr.StylePriority.UseTextAlignment = false;
            xrTableCellDateStr.Text = "[dateStr]";
            xrTableCellDateStr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDateStr.Weight = 1D;
            // 
            // xrTableCellWeekDayName
            // 
            xrTableCellWeekDayName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellWeekDayName.Font = new DXFont("Arial", 8F);
            xrTableCellWeekDayName.Name = "xrTableCellWeekDayName";
            xrTableCellWeekDayName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellWeekDayName.StylePriority.UseBorders = false;
            xrTableCellWeekDayName.StylePriority.UseFont = false;
            xrTableCellWeekDayName.StylePriority.UseTextAlignment = false;
            xrTableCellWeekDayName.Text = "[weekDayName]";
            xrTableCellWeekDayName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellWeekDayName.Weight = 1D;
            // 
            // xrTableCellMovEntry1
            // 
            xrTableCellMovEntry1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovEntry1.Font = new DXFont("Arial", 8F);
            xrTableCellMovEntry1.Name = "xrTableCellMovEntry1";
            xrTableCellMovEntry1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovEntry1.StylePriority.UseBorders = false;
            xrTableCellMovEntry1.StylePriority.UseFont = false;
            xrTableCellMovEntry1.StylePriority.UseTextAlignment = false;
            xrTableCellMovEntry1.Text = "[movEntry1]";
            xrTableCellMovEntry1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovEntry1.Weight = 0.7D;
            // 
            // xrTableCellMovExit1
            // 
            xrTableCellMovExit1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovExit1.Font = new DXFont("Arial", 8F);
            xrTableCellMovExit1.Name = "xrTableCellMovExit1";
            xrTableCellMovExit1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovExit1.StylePriority.UseBorders = false;
            xrTableCellMovExit1.StylePriority.UseFont = false;
            xrTableCellMovExit1.StylePriority.UseTextAlignment = false;
            xrTableCellMovExit1.Text = "[movExit1]";
            xrTableCellMovExit1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovExit1.Weight = 0.7D;
            // 
            // xrTableCellMovEntry2
            // 
            xrTableCellMovEntry2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovEntry2.Font = new DXFont("Arial", 8F);
            xrTableCellMovEntry2.Name = "xrTableCellMovEntry2";
            xrTableCellMovEntry2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovEntry2.StylePriority.UseBorders = false;
            xrTableCellMovEntry2.StylePriority.UseFont = false;
            xrTableCellMovEntry2.StylePriority.UseTextAlignment = false;
            xrTableCellMovEntry2.Text = "[movEntry2]";
            xrTableCellMovEntry2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovEntry2.Weight = 0.7D;
            // 
            // xrTableCellMovExit2
            // 
            xrTableCellMovExit2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovExit2.Font = new DXFont("Arial", 8F);
            xrTableCellMovExit2.Name = "xrTableCellMovExit2";
            xrTableCellMovExit2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovExit2.StylePriority.UseBorders = false;
            xrTableCellMovExit2.StylePriority.UseFont = false;
            xrTableCellMovExit2.StylePriority.UseTextAlignment = false;
            xrTableCellMovExit2.Text = "[movExit2]";
            xrTableCellMovExit2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovExit2.Weight = 0.7D;
            // 
            // xrTableCellMovEntry3
            // 
            xrTableCellMovEntry3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovEntry3.Font = new DXFont("Arial", 8F);
            xrTableCellMovEntry3.Name = "xrTableCellMovEntry3";
            xrTableCellMovEntry3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovEntry3.StylePriority.UseBorders = false;
            xrTableCellMovEntry3.StylePriority.UseFont = false;
            xrTableCellMovEntry3.StylePriority.UseTextAlignment = false;
            xrTableCellMovEntry3.Text = "[movEntry3]";
            xrTableCellMovEntry3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovEntry3.Weight = 0.7D;
            // 
            // xrTableCellMovExit3
            // 
            xrTableCellMovExit3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovExit3.Font = new DXFont("Arial", 8F);
            xrTableCellMovExit3.Name = "xrTableCellMovExit3";
            xrTableCellMovExit3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovExit3.StylePriority.UseBorders = false;
            xrTableCellMovExit3.StylePriority.UseFont = false;
            xrTableCellMovExit3.StylePriority.UseTextAlignment = false;
            xrTableCellMovExit3.Text = "[movExit3]";
            xrTableCellMovExit3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovExit3.Weight = 0.7D;
            // 
            // xrTableCellMovEntry4
            // 
            xrTableCellMovEntry4.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovEntry4.Font = new DXFont("Arial", 8F);
            xrTableCellMovEntry4.Name = "xrTableCellMovEntry4";
            xrTableCellMovEntry4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovEntry4.StylePriority.UseBorders = false;
            xrTableCellMovEntry4.StylePriority.UseFont = false;
            xrTableCellMovEntry4.StylePriority.UseTextAlignment = false;
            xrTableCellMovEntry4.Text = "[movEntry4]";
            xrTableCellMovEntry4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovEntry4.Weight = 0.7D;
            // 
            // xrTableCellMovExit4
            // 
            xrTableCellMovExit4.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovExit4.Font = new DXFont("Arial", 8F);
            xrTableCellMovExit4.Name = "xrTableCellMovExit4";
            xrTableCellMovExit4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovExit4.StylePriority.UseBorders = false;
            xrTableCellMovExit4.StylePriority.UseFont = false;
            xrTableCellMovExit4.StylePriority.UseTextAlignment = false;
            xrTableCellMovExit4.Text = "[movExit4]";
            xrTableCellMovExit4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovExit4.Weight = 0.7D;
            // 
            // xrTableCellMovEntry5
            // 
            xrTableCellMovEntry5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovEntry5.Font = new DXFont("Arial", 8F);
            xrTableCellMovEntry5.Name = "xrTableCellMovEntry5";
            xrTableCellMovEntry5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovEntry5.StylePriority.UseBorders = false;
            xrTableCellMovEntry5.StylePriority.UseFont = false;
            xrTableCellMovEntry5.StylePriority.UseTextAlignment = false;
            xrTableCellMovEntry5.Text = "[movEntry5]";
            xrTableCellMovEntry5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovEntry5.Weight = 0.7D;
            // 
            // xrTableCellMovExit5
            // 
            xrTableCellMovExit5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellMovExit5.Font = new DXFont("Arial", 8F);
            xrTableCellMovExit5.Name = "xrTableCellMovExit5";
            xrTableCellMovExit5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellMovExit5.StylePriority.UseBorders = false;
            xrTableCellMovExit5.StylePriority.UseFont = false;
            xrTableCellMovExit5.StylePriority.UseTextAlignment = false;
            xrTableCellMovExit5.Text = "[movExit5]";
            xrTableCellMovExit5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellMovExit5.Weight = 0.7D;
            // 
            // xrTableCellEfectiveHours
            // 
            xrTableCellEfectiveHours.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellEfectiveHours.Font = new DXFont("Arial", 8F);
            xrTableCellEfectiveHours.Name = "xrTableCellEfectiveHours";
            xrTableCellEfectiveHours.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellEfectiveHours.StylePriority.UseBorders = false;
            xrTableCellEfectiveHours.StylePriority.UseFont = false;
            xrTableCellEfectiveHours.StylePriority.UseTextAlignment = false;
            xrTableCellEfectiveHours.Text = "[efectiveHours]";
            xrTableCellEfectiveHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellEfectiveHours.Weight = 1D;
            // 
            // xrTableCellAbsenceInfo
            // 
            xrTableCellAbsenceInfo.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellAbsenceInfo.Font = new DXFont("Arial", 8F);
            xrTableCellAbsenceInfo.Name = "xrTableCellAbsenceInfo";
            xrTableCellAbsenceInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellAbsenceInfo.StylePriority.UseBorders = false;
            xrTableCellAbsenceInfo.StylePriority.UseFont = false;
            xrTableCellAbsenceInfo.StylePriority.UseTextAlignment = false;
            xrTableCellAbsenceInfo.Text = "[absenceInfo]";
            xrTableCellAbsenceInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellAbsenceInfo.Weight = 2D;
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
            // EmplDayResumeMovsES_XtraReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, ReportHeader, Detail, DetailReport, ReportFooter, BottomMargin });
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(40F, 30F, 20F, 20F);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "24.2";
            DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(EmplDayResumeMovsES_XtraReport_DataSourceRowChanged);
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
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionDateStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionWeekDayName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovEntry1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovExit1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovEntry2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovExit2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovEntry3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovExit3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovEntry4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovExit4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovEntry5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionMovExit5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionEfectiveHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionAbsenceInfo;
        private DevExpress.XtraReports.UI.ReportHeaderBand DetailReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDateStr;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellWeekDayName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovEntry1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovExit1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovEntry2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovExit2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovEntry3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovExit3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovEntry4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovExit4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovEntry5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellMovExit5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellEfectiveHours;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellAbsenceInfo;
        private DevExpress.XtraReports.UI.DetailBand DetailReportDetail;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
