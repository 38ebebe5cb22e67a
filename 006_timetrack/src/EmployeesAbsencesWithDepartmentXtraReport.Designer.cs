using System.Drawing;
using DevExpress.Drawing;
using time.track.logic.Resources.Localization;

namespace time.track
{
    partial class EmployeesAbsencesWithDepartmentXtraReport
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
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrTableCellTotalVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalInjustAbsences = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTotalJustAbsences = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableFixed = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell72 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay26 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay28 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDay31 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell199 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell205 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek17 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek26 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek28 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellDayWeek31 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell201 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell203 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell76 = new DevExpress.XtraReports.UI.XRTableCell();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelMonth = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelYear = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrLabelDepartment = new DevExpress.XtraReports.UI.XRLabel();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable1 });
            Detail.HeightF = 25F;
            Detail.Name = "Detail";
            // 
            // xrTable1
            // 
            xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow2 });
            xrTable1.SizeF = new System.Drawing.SizeF(1099F, 25F);
            xrTable1.StylePriority.UseBorders = false;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumber, xrTableCellName, xrTableCellDayValue1, xrTableCellDayValue2, xrTableCellDayValue3, xrTableCellDayValue4, xrTableCellDayValue5, xrTableCellDayValue6, xrTableCellDayValue7, xrTableCellDayValue8, xrTableCellDayValue9, xrTableCellDayValue10, xrTableCellDayValue11, xrTableCellDayValue12, xrTableCellDayValue13, xrTableCellDayValue14, xrTableCellDayValue15, xrTableCellDayValue16, xrTableCellDayValue17, xrTableCellDayValue18, xrTableCellDayValue19, xrTableCellDayValue20, xrTableCellDayValue21, xrTableCellDayValue22, xrTableCellDayValue23, xrTableCellDayValue24, xrTableCellDayValue25, xrTableCellDayValue26, xrTableCellDayValue27, xrTableCellDayValue28, xrTableCellDayValue29, xrTableCellDayValue30, xrTableCellDayValue31, xrTableCellTotalVacancies, xrTableCellTotalInjustAbsences, xrTableCellTotalJustAbsences });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 1D;
            // 
            // xrTableCellNumber
            // 
            xrTableCellNumber.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellNumber.Font = new DXFont("Arial", 7F);
            xrTableCellNumber.Name = "xrTableCellNumber";
            xrTableCellNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNumber.StylePriority.UseBorders = false;
            xrTableCellNumber.StylePriority.UseFont = false;
            xrTableCellNumber.StylePriority.UseTextAlignment = false;
            xrTableCellNumber.Text = "[Number]";
            xrTableCellNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellNumber.Weight = 0.45D;
            // 
            // xrTableCellName
            // 
            xrTableCellName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellName.Font = new DXFont("Arial", 7F);
            xrTableCellName.Name = "xrTableCellName";
            xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellName.StylePriority.UseBorders = false;
            xrTableCellName.StylePriority.UseFont = false;
            xrTableCellName.StylePriority.UseTextAlignment = false;
            xrTableCellName.Text = "[Name]";
            xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellName.Weight = 1.7D;
            // 
            // xrTableCellDayValue1
            // 
            xrTableCellDayValue1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue1.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue1.Name = "xrTableCellDayValue1";
            xrTableCellDayValue1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue1.StylePriority.UseBorders = false;
            xrTableCellDayValue1.StylePriority.UseFont = false;
            xrTableCellDayValue1.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue1.Text = "";
            xrTableCellDayValue1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue1.Weight = 0.22D;
            // 
            // xrTableCellDayValue2
            // 
            xrTableCellDayValue2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue2.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue2.Name = "xrTableCellDayValue2";
            xrTableCellDayValue2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue2.StylePriority.UseBorders = false;
            xrTableCellDayValue2.StylePriority.UseFont = false;
            xrTableCellDayValue2.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue2.Text = "";
            xrTableCellDayValue2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue2.Weight = 0.22D;
            // 
            // xrTableCellDayValue3
            // 
            xrTableCellDayValue3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue3.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue3.Name = "xrTableCellDayValue3";
            xrTableCellDayValue3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue3.StylePriority.UseBorders = false;
            xrTableCellDayValue3.StylePriority.UseFont = false;
            xrTableCellDayValue3.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue3.Text = "";
            xrTableCellDayValue3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue3.Weight = 0.22D;
            // 
            // xrTableCellDayValue4
            // 
            xrTableCellDayValue4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue4.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue4.Name = "xrTableCellDayValue4";
            xrTableCellDayValue4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue4.StylePriority.UseBorders = false;
            xrTableCellDayValue4.StylePriority.UseFont = false;
            xrTableCellDayValue4.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue4.Text = "";
            xrTableCellDayValue4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue4.Weight = 0.22D;
            // 
            // xrTableCellDayValue5
            // 
            xrTableCellDayValue5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue5.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue5.Name = "xrTableCellDayValue5";
            xrTableCellDayValue5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue5.StylePriority.UseBorders = false;
            xrTableCellDayValue5.StylePriority.UseFont = false;
            xrTableCellDayValue5.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue5.Text = "";
            xrTableCellDayValue5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue5.Weight = 0.22D;
            // 
            // xrTableCellDayValue6
            // 
            xrTableCellDayValue6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue6.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue6.Name = "xrTableCellDayValue6";
            xrTableCellDayValue6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue6.StylePriority.UseBorders = false;
            xrTableCellDayValue6.StylePriority.UseFont = false;
            xrTableCellDayValue6.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue6.Text = "";
            xrTableCellDayValue6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue6.Weight = 0.22D;
            // 
            // xrTableCellDayValue7
            // 
            xrTableCellDayValue7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue7.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue7.Name = "xrTableCellDayValue7";
            xrTableCellDayValue7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue7.StylePriority.UseBorders = false;
            xrTableCellDayValue7.StylePriority.UseFont = false;
            xrTableCellDayValue7.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue7.Text = "";
            xrTableCellDayValue7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue7.Weight = 0.22D;
            // 
            // xrTableCellDayValue8
            // 
            xrTableCellDayValue8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue8.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue8.Name = "xrTableCellDayValue8";
            xrTableCellDayValue8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue8.StylePriority.UseBorders = false;
            xrTableCellDayValue8.StylePriority.UseFont = false;
            xrTableCellDayValue8.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue8.Text = "";
            xrTableCellDayValue8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue8.Weight = 0.22D;
            // 
            // xrTableCellDayValue9
            // 
            xrTableCellDayValue9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue9.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue9.Name = "xrTableCellDayValue9";
            xrTableCellDayValue9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue9.StylePriority.UseBorders = false;
            xrTableCellDayValue9.StylePriority.UseFont = false;
            xrTableCellDayValue9.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue9.Text = "";
            xrTableCellDayValue9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue9.Weight = 0.22D;
            // 
            // xrTableCellDayValue10
            // 
            xrTableCellDayValue10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue10.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue10.Name = "xrTableCellDayValue10";
            xrTableCellDayValue10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue10.StylePriority.UseBorders = false;
            xrTableCellDayValue10.StylePriority.UseFont = false;
            xrTableCellDayValue10.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue10.Text = "";
            xrTableCellDayValue10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue10.Weight = 0.22D;
            // 
            // xrTableCellDayValue11
            // 
            xrTableCellDayValue11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue11.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue11.Name = "xrTableCellDayValue11";
            xrTableCellDayValue11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue11.StylePriority.UseBorders = false;
            xrTableCellDayValue11.StylePriority.UseFont = false;
            xrTableCellDayValue11.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue11.Text = "";
            xrTableCellDayValue11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue11.Weight = 0.22D;
            // 
            // xrTableCellDayValue12
            // 
            xrTableCellDayValue12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue12.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue12.Name = "xrTableCellDayValue12";
            xrTableCellDayValue12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue12.StylePriority.UseBorders = false;
            xrTableCellDayValue12.StylePriority.UseFont = false;
            xrTableCellDayValue12.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue12.Text = "";
            xrTableCellDayValue12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue12.Weight = 0.22D;
            // 
            // xrTableCellDayValue13
            // 
            xrTableCellDayValue13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue13.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue13.Name = "xrTableCellDayValue13";
            xrTableCellDayValue13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue13.StylePriority.UseBorders = false;
            xrTableCellDayValue13.StylePriority.UseFont = false;
            xrTableCellDayValue13.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue13.Text = "";
            xrTableCellDayValue13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue13.Weight = 0.22D;
            // 
            // xrTableCellDayValue14
            // 
            xrTableCellDayValue14.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue14.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue14.Name = "xrTableCellDayValue14";
            xrTableCellDayValue14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue14.StylePriority.UseBorders = false;
            xrTableCellDayValue14.StylePriority.UseFont = false;
            xrTableCellDayValue14.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue14.Text = "";
            xrTableCellDayValue14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue14.Weight = 0.22D;
            // 
            // xrTableCellDayValue15
            // 
            xrTableCellDayValue15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue15.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue15.Name = "xrTableCellDayValue15";
            xrTableCellDayValue15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue15.StylePriority.UseBorders = false;
            xrTableCellDayValue15.StylePriority.UseFont = false;
            xrTableCellDayValue15.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue15.Text = "";
            xrTableCellDayValue15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue15.Weight = 0.22D;
            // 
            // xrTableCellDayValue16
            // 
            xrTableCellDayValue16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue16.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue16.Name = "xrTableCellDayValue16";
            xrTableCellDayValue16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue16.StylePriority.UseBorders = false;
            xrTableCellDayValue16.StylePriority.UseFont = false;
            xrTableCellDayValue16.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue16.Text = "";
            xrTableCellDayValue16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue16.Weight = 0.22D;
            // 
            // xrTableCellDayValue17
            // 
            xrTableCellDayValue17.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue17.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue17.Name = "xrTableCellDayValue17";
            xrTableCellDayValue17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue17.StylePriority.UseBorders = false;
            xrTableCellDayValue17.StylePriority.UseFont = false;
            xrTableCellDayValue17.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue17.Text = "";
            xrTableCellDayValue17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue17.Weight = 0.22D;
            // 
            // xrTableCellDayValue18
            // 
            xrTableCellDayValue18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue18.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue18.Name = "xrTableCellDayValue18";
            xrTableCellDayValue18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue18.StylePriority.UseBorders = false;
            xrTableCellDayValue18.StylePriority.UseFont = false;
            xrTableCellDayValue18.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue18.Text = "";
            xrTableCellDayValue18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue18.Weight = 0.22D;
            // 
            // xrTableCellDayValue19
            // 
            xrTableCellDayValue19.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue19.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue19.Name = "xrTableCellDayValue19";
            xrTableCellDayValue19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue19.StylePriority.UseBorders = false;
            xrTableCellDayValue19.StylePriority.UseFont = false;
            xrTableCellDayValue19.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue19.Text = "";
            xrTableCellDayValue19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue19.Weight = 0.22D;
            // 
            // xrTableCellDayValue20
            // 
            xrTableCellDayValue20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue20.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue20.Name = "xrTableCellDayValue20";
            xrTableCellDayValue20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue20.StylePriority.UseBorders = false;
            xrTableCellDayValue20.StylePriority.UseFont = false;
            xrTableCellDayValue20.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue20.Text = "";
            xrTableCellDayValue20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue20.Weight = 0.22D;
            // 
            // xrTableCellDayValue21
            // 
            xrTableCellDayValue21.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue21.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue21.Name = "xrTableCellDayValue21";
            xrTableCellDayValue21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue21.StylePriority.UseBorders = false;
            xrTableCellDayValue21.StylePriority.UseFont = false;
            xrTableCellDayValue21.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue21.Text = "";
            xrTableCellDayValue21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue21.Weight = 0.22D;
            // 
            // xrTableCellDayValue22
            // 
            xrTableCellDayValue22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue22.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue22.Name = "xrTableCellDayValue22";
            xrTableCellDayValue22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue22.StylePriority.UseBorders = false;
            xrTableCellDayValue22.StylePriority.UseFont = false;
            xrTableCellDayValue22.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue22.Text = "";
            xrTableCellDayValue22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue22.Weight = 0.22D;
            // 
            // xrTableCellDayValue23
            // 
            xrTableCellDayValue23.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue23.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue23.Name = "xrTableCellDayValue23";
            xrTableCellDayValue23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue23.StylePriority.UseBorders = false;
            xrTableCellDayValue23.StylePriority.UseFont = false;
            xrTableCellDayValue23.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue23.Text = "";
            xrTableCellDayValue23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue23.Weight = 0.22D;
            // 
            // xrTableCellDayValue24
            // 
            xrTableCellDayValue24.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue24.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue24.Name = "xrTableCellDayValue24";
            xrTableCellDayValue24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue24.StylePriority.UseBorders = false;
            xrTableCellDayValue24.StylePriority.UseFont = false;
            xrTableCellDayValue24.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue24.Text = "";
            xrTableCellDayValue24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue24.Weight = 0.22D;
            // 
            // xrTableCellDayValue25
            // 
            xrTableCellDayValue25.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue25.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue25.Name = "xrTableCellDayValue25";
            xrTableCellDayValue25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue25.StylePriority.UseBorders = false;
            xrTableCellDayValue25.StylePriority.UseFont = false;
            xrTableCellDayValue25.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue25.Text = "";
            xrTableCellDayValue25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue25.Weight = 0.22D;
            // 
            // xrTableCellDayValue26
            // 
            xrTableCellDayValue26.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue26.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue26.Name = "xrTableCellDayValue26";
            xrTableCellDayValue26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue26.StylePriority.UseBorders = false;
            xrTableCellDayValue26.StylePriority.UseFont = false;
            xrTableCellDayValue26.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue26.Text = "";
            xrTableCellDayValue26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue26.Weight = 0.22D;
            // 
            // xrTableCellDayValue27
            // 
            xrTableCellDayValue27.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue27.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue27.Name = "xrTableCellDayValue27";
            xrTableCellDayValue27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue27.StylePriority.UseBorders = false;
            xrTableCellDayValue27.StylePriority.UseFont = false;
            xrTableCellDayValue27.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue27.Text = "";
            xrTableCellDayValue27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue27.Weight = 0.22D;
            // 
            // xrTableCellDayValue28
            // 
            xrTableCellDayValue28.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue28.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue28.Name = "xrTableCellDayValue28";
            xrTableCellDayValue28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue28.StylePriority.UseBorders = false;
            xrTableCellDayValue28.StylePriority.UseFont = false;
            xrTableCellDayValue28.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue28.Text = "";
            xrTableCellDayValue28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue28.Weight = 0.22D;
            // 
            // xrTableCellDayValue29
            // 
            xrTableCellDayValue29.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue29.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue29.Name = "xrTableCellDayValue29";
            xrTableCellDayValue29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue29.StylePriority.UseBorders = false;
            xrTableCellDayValue29.StylePriority.UseFont = false;
            xrTableCellDayValue29.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue29.Text = "";
            xrTableCellDayValue29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue29.Weight = 0.22D;
            // 
            // xrTableCellDayValue30
            // 
            xrTableCellDayValue30.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue30.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue30.Name = "xrTableCellDayValue30";
            xrTableCellDayValue30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue30.StylePriority.UseBorders = false;
            xrTableCellDayValue30.StylePriority.UseFont = false;
            xrTableCellDayValue30.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue30.Text = "";
            xrTableCellDayValue30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue30.Weight = 0.22D;
            // 
            // xrTableCellDayValue31
            // 
            xrTableCellDayValue31.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayValue31.Font = new DXFont("Arial", 6F);
            xrTableCellDayValue31.Name = "xrTableCellDayValue31";
            xrTableCellDayValue31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayValue31.StylePriority.UseBorders = false;
            xrTableCellDayValue31.StylePriority.UseFont = false;
            xrTableCellDayValue31.StylePriority.UseTextAlignment = false;
            xrTableCellDayValue31.Text = "";
            xrTableCellDayValue31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayValue31.Weight = 0.22D;
            // 
            // xrTableCellTotalVacancies
            // 
            xrTableCellTotalVacancies.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalVacancies.Font = new DXFont("Arial", 7F);
            xrTableCellTotalVacancies.Name = "xrTableCellTotalVacancies";
            xrTableCellTotalVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalVacancies.StylePriority.UseBorders = false;
            xrTableCellTotalVacancies.StylePriority.UseFont = false;
            xrTableCellTotalVacancies.StylePriority.UseTextAlignment = false;
            xrTableCellTotalVacancies.Text = "[Vacancies]";
            xrTableCellTotalVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalVacancies.Weight = 0.6733D;
            // 
            // xrTableCellTotalInjustAbsences
            // 
            xrTableCellTotalInjustAbsences.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalInjustAbsences.Font = new DXFont("Arial", 7F);
            xrTableCellTotalInjustAbsences.Name = "xrTableCellTotalInjustAbsences";
            xrTableCellTotalInjustAbsences.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalInjustAbsences.StylePriority.UseBorders = false;
            xrTableCellTotalInjustAbsences.StylePriority.UseFont = false;
            xrTableCellTotalInjustAbsences.StylePriority.UseTextAlignment = false;
            xrTableCellTotalInjustAbsences.Text = "[InjustAbsences]";
            xrTableCellTotalInjustAbsences.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalInjustAbsences.Weight = 0.6733D;
            // 
            // xrTableCellTotalJustAbsences
            // 
            xrTableCellTotalJustAbsences.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellTotalJustAbsences.Font = new DXFont("Arial", 7F);
            xrTableCellTotalJustAbsences.Name = "xrTableCellTotalJustAbsences";
            xrTableCellTotalJustAbsences.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTotalJustAbsences.StylePriority.UseBorders = false;
            xrTableCellTotalJustAbsences.StylePriority.UseFont = false;
            xrTableCellTotalJustAbsences.StylePriority.UseTextAlignment = false;
            xrTableCellTotalJustAbsences.Text = "[JustAbsences]";
            xrTableCellTotalJustAbsences.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellTotalJustAbsences.Weight = 0.6733D;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTableFixed });
            PageHeader.HeightF = 40F;
            PageHeader.Name = "PageHeader";
            // 
            // xrTableFixed
            // 
            xrTableFixed.BackColor = Color.FromArgb(245, 245, 245);
            xrTableFixed.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableFixed.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTableFixed.Name = "xrTableFixed";
            xrTableFixed.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow6, xrTableRow7 });
            xrTableFixed.SizeF = new System.Drawing.SizeF(1099F, 40F);
            xrTableFixed.StylePriority.UseBackColor = false;
            xrTableFixed.StylePriority.UseBorders = false;
            // 
            // xrTableRow6
            // 
            xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell72, xrTableCell74, xrTableCellDay1, xrTableCellDay2, xrTableCellDay3, xrTableCellDay4, xrTableCellDay5, xrTableCellDay6, xrTableCellDay7, xrTableCellDay8, xrTableCellDay9, xrTableCellDay10, xrTableCellDay11, xrTableCellDay12, xrTableCellDay13, xrTableCellDay14, xrTableCellDay15, xrTableCellDay16, xrTableCellDay17, xrTableCellDay18, xrTableCellDay19, xrTableCellDay20, xrTableCellDay21, xrTableCellDay22, xrTableCellDay23, xrTableCellDay24, xrTableCellDay25, xrTableCellDay26, xrTableCellDay27, xrTableCellDay28, xrTableCellDay29, xrTableCellDay30, xrTableCellDay31, xrTableCell199 });
            xrTableRow6.Name = "xrTableRow6";
            xrTableRow6.Weight = 1D;
            // 
            // xrTableCell72
            // 
            xrTableCell72.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell72.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell72.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell72.Name = "xrTableCell72";
            xrTableCell72.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell72.StylePriority.UseBackColor = false;
            xrTableCell72.StylePriority.UseBorders = false;
            xrTableCell72.StylePriority.UseFont = false;
            xrTableCell72.StylePriority.UseTextAlignment = false;
            xrTableCell72.Text = "";
            xrTableCell72.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell72.Weight = 0.45D;
            // 
            // xrTableCell74
            // 
            xrTableCell74.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell74.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell74.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell74.Name = "xrTableCell74";
            xrTableCell74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell74.StylePriority.UseBackColor = false;
            xrTableCell74.StylePriority.UseBorders = false;
            xrTableCell74.StylePriority.UseFont = false;
            xrTableCell74.StylePriority.UseTextAlignment = false;
            xrTableCell74.Text = "";
            xrTableCell74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell74.Weight = 1.7D;
            // 
            // xrTableCellDay1
            // 
            xrTableCellDay1.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay1.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay1.Name = "xrTableCellDay1";
            xrTableCellDay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay1.StylePriority.UseBackColor = false;
            xrTableCellDay1.StylePriority.UseBorders = false;
            xrTableCellDay1.StylePriority.UseFont = false;
            xrTableCellDay1.StylePriority.UseTextAlignment = false;
            xrTableCellDay1.Text = "1";
            xrTableCellDay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay1.Weight = 0.22D;
            // 
            // xrTableCellDay2
            // 
            xrTableCellDay2.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay2.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay2.Name = "xrTableCellDay2";
            xrTableCellDay2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay2.StylePriority.UseBackColor = false;
            xrTableCellDay2.StylePriority.UseBorders = false;
            xrTableCellDay2.StylePriority.UseFont = false;
            xrTableCellDay2.StylePriority.UseTextAlignment = false;
            xrTableCellDay2.Text = "2";
            xrTableCellDay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay2.Weight = 0.22D;
            // 
            // xrTableCellDay3
            // 
            xrTableCellDay3.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay3.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay3.Name = "xrTableCellDay3";
            xrTableCellDay3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay3.StylePriority.UseBackColor = false;
            xrTableCellDay3.StylePriority.UseBorders = false;
            xrTableCellDay3.StylePriority.UseFont = false;
            xrTableCellDay3.StylePriority.UseTextAlignment = false;
            xrTableCellDay3.Text = "3";
            xrTableCellDay3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay3.Weight = 0.22D;
            // 
            // xrTableCellDay4
            // 
            xrTableCellDay4.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay4.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay4.Name = "xrTableCellDay4";
            xrTableCellDay4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay4.StylePriority.UseBackColor = false;
            xrTableCellDay4.StylePriority.UseBorders = false;
            xrTableCellDay4.StylePriority.UseFont = false;
            xrTableCellDay4.StylePriority.UseTextAlignment = false;
            xrTableCellDay4.Text = "4";
            xrTableCellDay4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay4.Weight = 0.22D;
            // 
            // xrTableCellDay5
            // 
            xrTableCellDay5.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay5.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay5.Name = "xrTableCellDay5";
            xrTableCellDay5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay5.StylePriority.UseBackColor = false;
            xrTableCellDay5.StylePriority.UseBorders = false;
            xrTableCellDay5.StylePriority.UseFont = false;
            xrTableCellDay5.StylePriority.UseTextAlignment = false;
            xrTableCellDay5.Text = "5";
            xrTableCellDay5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay5.Weight = 0.22D;
            // 
            // xrTableCellDay6
            // 
            xrTableCellDay6.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay6.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay6.Name = "xrTableCellDay6";
            xrTableCellDay6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay6.StylePriority.UseBackColor = false;
            xrTableCellDay6.StylePriority.UseBorders = false;
            xrTableCellDay6.StylePriority.UseFont = false;
            xrTableCellDay6.StylePriority.UseTextAlignment = false;
            xrTableCellDay6.Text = "6";
            xrTableCellDay6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay6.Weight = 0.22D;
            // 
            // xrTableCellDay7
            // 
            xrTableCellDay7.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay7.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay7.Name = "xrTableCellDay7";
            xrTableCellDay7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay7.StylePriority.UseBackColor = false;
            xrTableCellDay7.StylePriority.UseBorders = false;
            xrTableCellDay7.StylePriority.UseFont = false;
            xrTableCellDay7.StylePriority.UseTextAlignment = false;
            xrTableCellDay7.Text = "7";
            xrTableCellDay7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay7.Weight = 0.22D;
            // 
            // xrTableCellDay8
            // 
            xrTableCellDay8.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay8.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay8.Name = "xrTableCellDay8";
            xrTableCellDay8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay8.StylePriority.UseBackColor = false;
            xrTableCellDay8.StylePriority.UseBorders = false;
            xrTableCellDay8.StylePriority.UseFont = false;
            xrTableCellDay8.StylePriority.UseTextAlignment = false;
            xrTableCellDay8.Text = "8";
            xrTableCellDay8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay8.Weight = 0.22D;
            // 
            // xrTableCellDay9
            // 
            xrTableCellDay9.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay9.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay9.Name = "xrTableCellDay9";
            xrTableCellDay9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay9.StylePriority.UseBackColor = false;
            xrTableCellDay9.StylePriority.UseBorders = false;
            xrTableCellDay9.StylePriority.UseFont = false;
            xrTableCellDay9.StylePriority.UseTextAlignment = false;
            xrTableCellDay9.Text = "9";
            xrTableCellDay9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay9.Weight = 0.22D;
            // 
            // xrTableCellDay10
            // 
            xrTableCellDay10.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay10.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay10.Name = "xrTableCellDay10";
            xrTableCellDay10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay10.StylePriority.UseBackColor = false;
            xrTableCellDay10.StylePriority.UseBorders = false;
            xrTableCellDay10.StylePriority.UseFont = false;
            xrTableCellDay10.StylePriority.UseTextAlignment = false;
            xrTableCellDay10.Text = "10";
            xrTableCellDay10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay10.Weight = 0.22D;
            // 
            // xrTableCellDay11
            // 
            xrTableCellDay11.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay11.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay11.Name = "xrTableCellDay11";
            xrTableCellDay11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay11.StylePriority.UseBackColor = false;
            xrTableCellDay11.StylePriority.UseBorders = false;
            xrTableCellDay11.StylePriority.UseFont = false;
            xrTableCellDay11.StylePriority.UseTextAlignment = false;
            xrTableCellDay11.Text = "11";
            xrTableCellDay11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay11.Weight = 0.22D;
            // 
            // xrTableCellDay12
            // 
            xrTableCellDay12.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay12.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay12.Name = "xrTableCellDay12";
            xrTableCellDay12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay12.StylePriority.UseBackColor = false;
            xrTableCellDay12.StylePriority.UseBorders = false;
            xrTableCellDay12.StylePriority.UseFont = false;
            xrTableCellDay12.StylePriority.UseTextAlignment = false;
            xrTableCellDay12.Text = "12";
            xrTableCellDay12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay12.Weight = 0.22D;
            // 
            // xrTableCellDay13
            // 
            xrTableCellDay13.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay13.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay13.Name = "xrTableCellDay13";
            xrTableCellDay13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay13.StylePriority.UseBackColor = false;
            xrTableCellDay13.StylePriority.UseBorders = false;
            xrTableCellDay13.StylePriority.UseFont = false;
            xrTableCellDay13.StylePriority.UseTextAlignment = false;
            xrTableCellDay13.Text = "13";
            xrTableCellDay13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay13.Weight = 0.22D;
            // 
            // xrTableCellDay14
            // 
            xrTableCellDay14.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay14.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay14.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay14.Name = "xrTableCellDay14";
            xrTableCellDay14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay14.StylePriority.UseBackColor = false;
            xrTableCellDay14.StylePriority.UseBorders = false;
            xrTableCellDay14.StylePriority.UseFont = false;
            xrTableCellDay14.StylePriority.UseTextAlignment = false;
            xrTableCellDay14.Text = "14";
            xrTableCellDay14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay14.Weight = 0.22D;
            // 
            // xrTableCellDay15
            // 
            xrTableCellDay15.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay15.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay15.Name = "xrTableCellDay15";
            xrTableCellDay15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay15.StylePriority.UseBackColor = false;
            xrTableCellDay15.StylePriority.UseBorders = false;
            xrTableCellDay15.StylePriority.UseFont = false;
            xrTableCellDay15.StylePriority.UseTextAlignment = false;
            xrTableCellDay15.Text = "15";
            xrTableCellDay15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay15.Weight = 0.22D;
            // 
            // xrTableCellDay16
            // 
            xrTableCellDay16.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay16.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay16.Name = "xrTableCellDay16";
            xrTableCellDay16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay16.StylePriority.UseBackColor = false;
            xrTableCellDay16.StylePriority.UseBorders = false;
            xrTableCellDay16.StylePriority.UseFont = false;
            xrTableCellDay16.StylePriority.UseTextAlignment = false;
            xrTableCellDay16.Text = "16";
            xrTableCellDay16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay16.Weight = 0.22D;
            // 
            // xrTableCellDay17
            // 
            xrTableCellDay17.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay17.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay17.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay17.Name = "xrTableCellDay17";
            xrTableCellDay17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay17.StylePriority.UseBackColor = false;
            xrTableCellDay17.StylePriority.UseBorders = false;
            xrTableCellDay17.StylePriority.UseFont = false;
            xrTableCellDay17.StylePriority.UseTextAlignment = false;
            xrTableCellDay17.Text = "17";
            xrTableCellDay17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay17.Weight = 0.22D;
            // 
            // xrTableCellDay18
            // 
            xrTableCellDay18.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay18.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay18.Name = "xrTableCellDay18";
            xrTableCellDay18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay18.StylePriority.UseBackColor = false;
            xrTableCellDay18.StylePriority.UseBorders = false;
            xrTableCellDay18.StylePriority.UseFont = false;
            xrTableCellDay18.StylePriority.UseTextAlignment = false;
            xrTableCellDay18.Text = "18";
            xrTableCellDay18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay18.Weight = 0.22D;
            // 
            // xrTableCellDay19
            // 
            xrTableCellDay19.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay19.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay19.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay19.Name = "xrTableCellDay19";
            xrTableCellDay19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay19.StylePriority.UseBackColor = false;
            xrTableCellDay19.StylePriority.UseBorders = false;
            xrTableCellDay19.StylePriority.UseFont = false;
            xrTableCellDay19.StylePriority.UseTextAlignment = false;
            xrTableCellDay19.Text = "19";
            xrTableCellDay19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay19.Weight = 0.22D;
            // 
            // xrTableCellDay20
            // 
            xrTableCellDay20.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay20.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay20.Name = "xrTableCellDay20";
            xrTableCellDay20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay20.StylePriority.UseBackColor = false;
            xrTableCellDay20.StylePriority.UseBorders = false;
            xrTableCellDay20.StylePriority.UseFont = false;
            xrTableCellDay20.StylePriority.UseTextAlignment = false;
            xrTableCellDay20.Text = "20";
            xrTableCellDay20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay20.Weight = 0.22D;
            // 
            // xrTableCellDay21
            // 
            xrTableCellDay21.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay21.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay21.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay21.Name = "xrTableCellDay21";
            xrTableCellDay21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay21.StylePriority.UseBackColor = false;
            xrTableCellDay21.StylePriority.UseBorders = false;
            xrTableCellDay21.StylePriority.UseFont = false;
            xrTableCellDay21.StylePriority.UseTextAlignment = false;
            xrTableCellDay21.Text = "21";
            xrTableCellDay21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay21.Weight = 0.22D;
            // 
            // xrTableCellDay22
            // 
            xrTableCellDay22.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay22.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay22.Name = "xrTableCellDay22";
            xrTableCellDay22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay22.StylePriority.UseBackColor = false;
            xrTableCellDay22.StylePriority.UseBorders = false;
            xrTableCellDay22.StylePriority.UseFont = false;
            xrTableCellDay22.StylePriority.UseTextAlignment = false;
            xrTableCellDay22.Text = "22";
            xrTableCellDay22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay22.Weight = 0.22D;
            // 
            // xrTableCellDay23
            // 
            xrTableCellDay23.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay23.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay23.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay23.Name = "xrTableCellDay23";
            xrTableCellDay23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay23.StylePriority.UseBackColor = false;
            xrTableCellDay23.StylePriority.UseBorders = false;
            xrTableCellDay23.StylePriority.UseFont = false;
            xrTableCellDay23.StylePriority.UseTextAlignment = false;
            xrTableCellDay23.Text = "23";
            xrTableCellDay23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay23.Weight = 0.22D;
            // 
            // xrTableCellDay24
            // 
            xrTableCellDay24.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay24.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay24.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay24.Name = "xrTableCellDay24";
            xrTableCellDay24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay24.StylePriority.UseBackColor = false;
            xrTableCellDay24.StylePriority.UseBorders = false;
            xrTableCellDay24.StylePriority.UseFont = false;
            xrTableCellDay24.StylePriority.UseTextAlignment = false;
            xrTableCellDay24.Text = "24";
            xrTableCellDay24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay24.Weight = 0.22D;
            // 
            // xrTableCellDay25
            // 
            xrTableCellDay25.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay25.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay25.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay25.Name = "xrTableCellDay25";
            xrTableCellDay25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay25.StylePriority.UseBackColor = false;
            xrTableCellDay25.StylePriority.UseBorders = false;
            xrTableCellDay25.StylePriority.UseFont = false;
            xrTableCellDay25.StylePriority.UseTextAlignment = false;
            xrTableCellDay25.Text = "25";
            xrTableCellDay25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay25.Weight = 0.22D;
            // 
            // xrTableCellDay26
            // 
            xrTableCellDay26.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay26.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay26.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay26.Name = "xrTableCellDay26";
            xrTableCellDay26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay26.StylePriority.UseBackColor = false;
            xrTableCellDay26.StylePriority.UseBorders = false;
            xrTableCellDay26.StylePriority.UseFont = false;
            xrTableCellDay26.StylePriority.UseTextAlignment = false;
            xrTableCellDay26.Text = "26";
            xrTableCellDay26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay26.Weight = 0.22D;
            // 
            // xrTableCellDay27
            // 
            xrTableCellDay27.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay27.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay27.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay27.Name = "xrTableCellDay27";
            xrTableCellDay27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay27.StylePriority.UseBackColor = false;
            xrTableCellDay27.StylePriority.UseBorders = false;
            xrTableCellDay27.StylePriority.UseFont = false;
            xrTableCellDay27.StylePriority.UseTextAlignment = false;
            xrTableCellDay27.Text = "27";
            xrTableCellDay27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay27.Weight = 0.22D;
            // 
            // xrTableCellDay28
            // 
            xrTableCellDay28.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay28.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay28.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay28.Name = "xrTableCellDay28";
            xrTableCellDay28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay28.StylePriority.UseBackColor = false;
            xrTableCellDay28.StylePriority.UseBorders = false;
            xrTableCellDay28.StylePriority.UseFont = false;
            xrTableCellDay28.StylePriority.UseTextAlignment = false;
            xrTableCellDay28.Text = "28";
            xrTableCellDay28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay28.Weight = 0.22D;
            // 
            // xrTableCellDay29
            // 
            xrTableCellDay29.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay29.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay29.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay29.Name = "xrTableCellDay29";
            xrTableCellDay29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay29.StylePriority.UseBackColor = false;
            xrTableCellDay29.StylePriority.UseBorders = false;
            xrTableCellDay29.StylePriority.UseFont = false;
            xrTableCellDay29.StylePriority.UseTextAlignment = false;
            xrTableCellDay29.Text = "29";
            xrTableCellDay29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay29.Weight = 0.22D;
            // 
            // xrTableCellDay30
            // 
            xrTableCellDay30.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay30.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay30.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay30.Name = "xrTableCellDay30";
            xrTableCellDay30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay30.StylePriority.UseBackColor = false;
            xrTableCellDay30.StylePriority.UseBorders = false;
            xrTableCellDay30.StylePriority.UseFont = false;
            xrTableCellDay30.StylePriority.UseTextAlignment = false;
            xrTableCellDay30.Text = "30";
            xrTableCellDay30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay30.Weight = 0.22D;
            // 
            // xrTableCellDay31
            // 
            xrTableCellDay31.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDay31.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDay31.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCellDay31.Name = "xrTableCellDay31";
            xrTableCellDay31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDay31.StylePriority.UseBackColor = false;
            xrTableCellDay31.StylePriority.UseBorders = false;
            xrTableCellDay31.StylePriority.UseFont = false;
            xrTableCellDay31.StylePriority.UseTextAlignment = false;
            xrTableCellDay31.Text = "31";
            xrTableCellDay31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDay31.Weight = 0.22D;
            // 
            // xrTableCell199
            // 
            xrTableCell199.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell199.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell199.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell199.Name = "xrTableCell199";
            xrTableCell199.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell199.StylePriority.UseBackColor = false;
            xrTableCell199.StylePriority.UseBorders = false;
            xrTableCell199.StylePriority.UseFont = false;
            xrTableCell199.StylePriority.UseTextAlignment = false;
            xrTableCell199.Text = Resx.TotalDays;
            xrTableCell199.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell199.Weight = 2.0199D;
            // 
            // xrTableRow7
            // 
            xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell205, xrTableCell75, xrTableCellDayWeek1, xrTableCellDayWeek2, xrTableCellDayWeek3, xrTableCellDayWeek4, xrTableCellDayWeek5, xrTableCellDayWeek6, xrTableCellDayWeek7, xrTableCellDayWeek8, xrTableCellDayWeek9, xrTableCellDayWeek10, xrTableCellDayWeek11, xrTableCellDayWeek12, xrTableCellDayWeek13, xrTableCellDayWeek14, xrTableCellDayWeek15, xrTableCellDayWeek16, xrTableCellDayWeek17, xrTableCellDayWeek18, xrTableCellDayWeek19, xrTableCellDayWeek20, xrTableCellDayWeek21, xrTableCellDayWeek22, xrTableCellDayWeek23, xrTableCellDayWeek24, xrTableCellDayWeek25, xrTableCellDayWeek26, xrTableCellDayWeek27, xrTableCellDayWeek28, xrTableCellDayWeek29, xrTableCellDayWeek30, xrTableCellDayWeek31, xrTableCell201, xrTableCell203, xrTableCell76 });
            xrTableRow7.Name = "xrTableRow7";
            xrTableRow7.Weight = 1D;
            // 
            // xrTableCell205
            // 
            xrTableCell205.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell205.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell205.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell205.Name = "xrTableCell205";
            xrTableCell205.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell205.StylePriority.UseBackColor = false;
            xrTableCell205.StylePriority.UseBorders = false;
            xrTableCell205.StylePriority.UseFont = false;
            xrTableCell205.StylePriority.UseTextAlignment = false;
            xrTableCell205.Text = Resx.Number;
            xrTableCell205.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell205.Weight = 0.45D;
            // 
            // xrTableCell75
            // 
            xrTableCell75.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell75.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell75.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell75.Name = "xrTableCell75";
            xrTableCell75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell75.StylePriority.UseBackColor = false;
            xrTableCell75.StylePriority.UseBorders = false;
            xrTableCell75.StylePriority.UseFont = false;
            xrTableCell75.StylePriority.UseTextAlignment = false;
            xrTableCell75.Text = Resx.Name;
            xrTableCell75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell75.Weight = 1.7D;
            // 
            // xrTableCellDayWeek1
            // 
            xrTableCellDayWeek1.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek1.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek1.Name = "xrTableCellDayWeek1";
            xrTableCellDayWeek1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek1.StylePriority.UseBackColor = false;
            xrTableCellDayWeek1.StylePriority.UseBorders = false;
            xrTableCellDayWeek1.StylePriority.UseFont = false;
            xrTableCellDayWeek1.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek1.Text = "";
            xrTableCellDayWeek1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek1.Weight = 0.22D;
            // 
            // xrTableCellDayWeek2
            // 
            xrTableCellDayWeek2.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek2.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek2.Name = "xrTableCellDayWeek2";
            xrTableCellDayWeek2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek2.StylePriority.UseBackColor = false;
            xrTableCellDayWeek2.StylePriority.UseBorders = false;
            xrTableCellDayWeek2.StylePriority.UseFont = false;
            xrTableCellDayWeek2.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek2.Text = "";
            xrTableCellDayWeek2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek2.Weight = 0.22D;
            // 
            // xrTableCellDayWeek3
            // 
            xrTableCellDayWeek3.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek3.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek3.Name = "xrTableCellDayWeek3";
            xrTableCellDayWeek3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek3.StylePriority.UseBackColor = false;
            xrTableCellDayWeek3.StylePriority.UseBorders = false;
            xrTableCellDayWeek3.StylePriority.UseFont = false;
            xrTableCellDayWeek3.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek3.Text = "";
            xrTableCellDayWeek3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek3.Weight = 0.22D;
            // 
            // xrTableCellDayWeek4
            // 
            xrTableCellDayWeek4.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek4.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek4.Name = "xrTableCellDayWeek4";
            xrTableCellDayWeek4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek4.StylePriority.UseBackColor = false;
            xrTableCellDayWeek4.StylePriority.UseBorders = false;
            xrTableCellDayWeek4.StylePriority.UseFont = false;
            xrTableCellDayWeek4.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek4.Text = "";
            xrTableCellDayWeek4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek4.Weight = 0.22D;
            // 
            // xrTableCellDayWeek5
            // 
            xrTableCellDayWeek5.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek5.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek5.Name = "xrTableCellDayWeek5";
            xrTableCellDayWeek5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek5.StylePriority.UseBackColor = false;
            xrTableCellDayWeek5.StylePriority.UseBorders = false;
            xrTableCellDayWeek5.StylePriority.UseFont = false;
            xrTableCellDayWeek5.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek5.Text = "";
            xrTableCellDayWeek5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek5.Weight = 0.22D;
            // 
            // xrTableCellDayWeek6
            // 
            xrTableCellDayWeek6.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek6.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek6.Name = "xrTableCellDayWeek6";
            xrTableCellDayWeek6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek6.StylePriority.UseBackColor = false;
            xrTableCellDayWeek6.StylePriority.UseBorders = false;
            xrTableCellDayWeek6.StylePriority.UseFont = false;
            xrTableCellDayWeek6.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek6.Text = "";
            xrTableCellDayWeek6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek6.Weight = 0.22D;
            // 
            // xrTableCellDayWeek7
            // 
            xrTableCellDayWeek7.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek7.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek7.Name = "xrTableCellDayWeek7";
            xrTableCellDayWeek7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek7.StylePriority.UseBackColor = false;
            xrTableCellDayWeek7.StylePriority.UseBorders = false;
            xrTableCellDayWeek7.StylePriority.UseFont = false;
            xrTableCellDayWeek7.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek7.Text = "";
            xrTableCellDayWeek7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek7.Weight = 0.22D;
            // 
            // xrTableCellDayWeek8
            // 
            xrTableCellDayWeek8.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek8.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek8.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek8.Name = "xrTableCellDayWeek8";
            xrTableCellDayWeek8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek8.StylePriority.UseBackColor = false;
            xrTableCellDayWeek8.StylePriority.UseBorders = false;
            xrTableCellDayWeek8.StylePriority.UseFont = false;
            xrTableCellDayWeek8.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek8.Text = "";
            xrTableCellDayWeek8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek8.Weight = 0.22D;
            // 
            // xrTableCellDayWeek9
            // 
            xrTableCellDayWeek9.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek9.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek9.Name = "xrTableCellDayWeek9";
            xrTableCellDayWeek9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek9.StylePriority.UseBackColor = false;
            xrTableCellDayWeek9.StylePriority.UseBorders = false;
            xrTableCellDayWeek9.StylePriority.UseFont = false;
            xrTableCellDayWeek9.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek9.Text = "";
            xrTableCellDayWeek9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek9.Weight = 0.22D;
            // 
            // xrTableCellDayWeek10
            // 
            xrTableCellDayWeek10.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek10.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek10.Name = "xrTableCellDayWeek10";
            xrTableCellDayWeek10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek10.StylePriority.UseBackColor = false;
            xrTableCellDayWeek10.StylePriority.UseBorders = false;
            xrTableCellDayWeek10.StylePriority.UseFont = false;
            xrTableCellDayWeek10.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek10.Text = "";
            xrTableCellDayWeek10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek10.Weight = 0.22D;
            // 
            // xrTableCellDayWeek11
            // 
            xrTableCellDayWeek11.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek11.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek11.Name = "xrTableCellDayWeek11";
            xrTableCellDayWeek11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek11.StylePriority.UseBackColor = false;
            xrTableCellDayWeek11.StylePriority.UseBorders = false;
            xrTableCellDayWeek11.StylePriority.UseFont = false;
            xrTableCellDayWeek11.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek11.Text = "";
            xrTableCellDayWeek11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek11.Weight = 0.22D;
            // 
            // xrTableCellDayWeek12
            // 
            xrTableCellDayWeek12.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek12.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek12.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek12.Name = "xrTableCellDayWeek12";
            xrTableCellDayWeek12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek12.StylePriority.UseBackColor = false;
            xrTableCellDayWeek12.StylePriority.UseBorders = false;
            xrTableCellDayWeek12.StylePriority.UseFont = false;
            xrTableCellDayWeek12.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek12.Text = "";
            xrTableCellDayWeek12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek12.Weight = 0.22D;
            // 
            // xrTableCellDayWeek13
            // 
            xrTableCellDayWeek13.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek13.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek13.Name = "xrTableCellDayWeek13";
            xrTableCellDayWeek13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek13.StylePriority.UseBackColor = false;
            xrTableCellDayWeek13.StylePriority.UseBorders = false;
            xrTableCellDayWeek13.StylePriority.UseFont = false;
            xrTableCellDayWeek13.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek13.Text = "";
            xrTableCellDayWeek13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek13.Weight = 0.22D;
            // 
            // xrTableCellDayWeek14
            // 
            xrTableCellDayWeek14.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek14.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek14.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek14.Name = "xrTableCellDayWeek14";
            xrTableCellDayWeek14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek14.StylePriority.UseBackColor = false;
            xrTableCellDayWeek14.StylePriority.UseBorders = false;
            xrTableCellDayWeek14.StylePriority.UseFont = false;
            xrTableCellDayWeek14.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek14.Text = "";
            xrTableCellDayWeek14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek14.Weight = 0.22D;
            // 
            // xrTableCellDayWeek15
            // 
            xrTableCellDayWeek15.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek15.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek15.Name = "xrTableCellDayWeek15";
            xrTableCellDayWeek15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek15.StylePriority.UseBackColor = false;
            xrTableCellDayWeek15.StylePriority.UseBorders = false;
            xrTableCellDayWeek15.StylePriority.UseFont = false;
            xrTableCellDayWeek15.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek15.Text = "";
            xrTableCellDayWeek15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek15.Weight = 0.22D;
            // 
            // xrTableCellDayWeek16
            // 
            xrTableCellDayWeek16.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek16.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek16.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek16.Name = "xrTableCellDayWeek16";
            xrTableCellDayWeek16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek16.StylePriority.UseBackColor = false;
            xrTableCellDayWeek16.StylePriority.UseBorders = false;
            xrTableCellDayWeek16.StylePriority.UseFont = false;
            xrTableCellDayWeek16.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek16.Text = "";
            xrTableCellDayWeek16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek16.Weight = 0.22D;
            // 
            // xrTableCellDayWeek17
            // 
            xrTableCellDayWeek17.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek17.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek17.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek17.Name = "xrTableCellDayWeek17";
            xrTableCellDayWeek17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek17.StylePriority.UseBackColor = false;
            xrTableCellDayWeek17.StylePriority.UseBorders = false;
            xrTableCellDayWeek17.StylePriority.UseFont = false;
            xrTableCellDayWeek17.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek17.Text = "";
            xrTableCellDayWeek17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek17.Weight = 0.22D;
            // 
            // xrTableCellDayWeek18
            // 
            xrTableCellDayWeek18.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek18.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek18.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek18.Name = "xrTableCellDayWeek18";
            xrTableCellDayWeek18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek18.StylePriority.UseBackColor = false;
            xrTableCellDayWeek18.StylePriority.UseBorders = false;
            xrTableCellDayWeek18.StylePriority.UseFont = false;
            xrTableCellDayWeek18.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek18.Text = "";
            xrTableCellDayWeek18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek18.Weight = 0.22D;
            // 
            // xrTableCellDayWeek19
            // 
            xrTableCellDayWeek19.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek19.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek19.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek19.Name = "xrTableCellDayWeek19";
            xrTableCellDayWeek19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek19.StylePriority.UseBackColor = false;
            xrTableCellDayWeek19.StylePriority.UseBorders = false;
            xrTableCellDayWeek19.StylePriority.UseFont = false;
            xrTableCellDayWeek19.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek19.Text = "";
            xrTableCellDayWeek19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek19.Weight = 0.22D;
            // 
            // xrTableCellDayWeek20
            // 
            xrTableCellDayWeek20.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek20.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek20.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek20.Name = "xrTableCellDayWeek20";
            xrTableCellDayWeek20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek20.StylePriority.UseBackColor = false;
            xrTableCellDayWeek20.StylePriority.UseBorders = false;
            xrTableCellDayWeek20.StylePriority.UseFont = false;
            xrTableCellDayWeek20.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek20.Text = "";
            xrTableCellDayWeek20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek20.Weight = 0.22D;
            // 
            // xrTableCellDayWeek21
            // 
            xrTableCellDayWeek21.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek21.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek21.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek21.Name = "xrTableCellDayWeek21";
            xrTableCellDayWeek21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek21.StylePriority.UseBackColor = false;
            xrTableCellDayWeek21.StylePriority.UseBorders = false;
            xrTableCellDayWeek21.StylePriority.UseFont = false;
            xrTableCellDayWeek21.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek21.Text = "";
            xrTableCellDayWeek21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek21.Weight = 0.22D;
            // 
            // xrTableCellDayWeek22
            // 
            xrTableCellDayWeek22.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek22.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek22.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek22.Name = "xrTableCellDayWeek22";
            xrTableCellDayWeek22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek22.StylePriority.UseBackColor = false;
            xrTableCellDayWeek22.StylePriority.UseBorders = false;
            xrTableCellDayWeek22.StylePriority.UseFont = false;
            xrTableCellDayWeek22.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek22.Text = "";
            xrTableCellDayWeek22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek22.Weight = 0.22D;
            // 
            // xrTableCellDayWeek23
            // 
            xrTableCellDayWeek23.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek23.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek23.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek23.Name = "xrTableCellDayWeek23";
            xrTableCellDayWeek23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek23.StylePriority.UseBackColor = false;
            xrTableCellDayWeek23.StylePriority.UseBorders = false;
            xrTableCellDayWeek23.StylePriority.UseFont = false;
            xrTableCellDayWeek23.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek23.Text = "";
            xrTableCellDayWeek23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek23.Weight = 0.22D;
            // 
            // xrTableCellDayWeek24
            // 
            xrTableCellDayWeek24.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek24.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek24.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek24.Name = "xrTableCellDayWeek24";
            xrTableCellDayWeek24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek24.StylePriority.UseBackColor = false;
            xrTableCellDayWeek24.StylePriority.UseBorders = false;
            xrTableCellDayWeek24.StylePriority.UseFont = false;
            xrTableCellDayWeek24.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek24.Text = "";
            xrTableCellDayWeek24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek24.Weight = 0.22D;
            // 
            // xrTableCellDayWeek25
            // 
            xrTableCellDayWeek25.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek25.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek25.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek25.Name = "xrTableCellDayWeek25";
            xrTableCellDayWeek25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek25.StylePriority.UseBackColor = false;
            xrTableCellDayWeek25.StylePriority.UseBorders = false;
            xrTableCellDayWeek25.StylePriority.UseFont = false;
            xrTableCellDayWeek25.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek25.Text = "";
            xrTableCellDayWeek25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek25.Weight = 0.22D;
            // 
            // xrTableCellDayWeek26
            // 
            xrTableCellDayWeek26.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek26.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek26.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek26.Name = "xrTableCellDayWeek26";
            xrTableCellDayWeek26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek26.StylePriority.UseBackColor = false;
            xrTableCellDayWeek26.StylePriority.UseBorders = false;
            xrTableCellDayWeek26.StylePriority.UseFont = false;
            xrTableCellDayWeek26.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek26.Text = "";
            xrTableCellDayWeek26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek26.Weight = 0.22D;
            // 
            // xrTableCellDayWeek27
            // 
            xrTableCellDayWeek27.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek27.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek27.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek27.Name = "xrTableCellDayWeek27";
            xrTableCellDayWeek27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek27.StylePriority.UseBackColor = false;
            xrTableCellDayWeek27.StylePriority.UseBorders = false;
            xrTableCellDayWeek27.StylePriority.UseFont = false;
            xrTableCellDayWeek27.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek27.Text = "";
            xrTableCellDayWeek27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek27.Weight = 0.22D;
            // 
            // xrTableCellDayWeek28
            // 
            xrTableCellDayWeek28.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek28.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek28.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek28.Name = "xrTableCellDayWeek28";
            xrTableCellDayWeek28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek28.StylePriority.UseBackColor = false;
            xrTableCellDayWeek28.StylePriority.UseBorders = false;
            xrTableCellDayWeek28.StylePriority.UseFont = false;
            xrTableCellDayWeek28.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek28.Text = "";
            xrTableCellDayWeek28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek28.Weight = 0.22D;
            // 
            // xrTableCellDayWeek29
            // 
            xrTableCellDayWeek29.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek29.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek29.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek29.Name = "xrTableCellDayWeek29";
            xrTableCellDayWeek29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek29.StylePriority.UseBackColor = false;
            xrTableCellDayWeek29.StylePriority.UseBorders = false;
            xrTableCellDayWeek29.StylePriority.UseFont = false;
            xrTableCellDayWeek29.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek29.Text = "";
            xrTableCellDayWeek29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek29.Weight = 0.22D;
            // 
            // xrTableCellDayWeek30
            // 
            xrTableCellDayWeek30.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek30.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek30.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek30.Name = "xrTableCellDayWeek30";
            xrTableCellDayWeek30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek30.StylePriority.UseBackColor = false;
            xrTableCellDayWeek30.StylePriority.UseBorders = false;
            xrTableCellDayWeek30.StylePriority.UseFont = false;
            xrTableCellDayWeek30.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek30.Text = "";
            xrTableCellDayWeek30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek30.Weight = 0.22D;
            // 
            // xrTableCellDayWeek31
            // 
            xrTableCellDayWeek31.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellDayWeek31.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCellDayWeek31.Font = new DXFont("Arial", 6F, DXFontStyle.Bold);
            xrTableCellDayWeek31.Name = "xrTableCellDayWeek31";
            xrTableCellDayWeek31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellDayWeek31.StylePriority.UseBackColor = false;
            xrTableCellDayWeek31.StylePriority.UseBorders = false;
            xrTableCellDayWeek31.StylePriority.UseFont = false;
            xrTableCellDayWeek31.StylePriority.UseTextAlignment = false;
            xrTableCellDayWeek31.Text = "";
            xrTableCellDayWeek31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellDayWeek31.Weight = 0.22D;
            // 
            // xrTableCell201
            // 
            xrTableCell201.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell201.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell201.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell201.Name = "xrTableCell201";
            xrTableCell201.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell201.StylePriority.UseBackColor = false;
            xrTableCell201.StylePriority.UseBorders = false;
            xrTableCell201.StylePriority.UseFont = false;
            xrTableCell201.StylePriority.UseTextAlignment = false;
            xrTableCell201.Text = Resx.Vacations;
            xrTableCell201.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell201.Weight = 0.6733D;
            // 
            // xrTableCell203
            // 
            xrTableCell203.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell203.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell203.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell203.Name = "xrTableCell203";
            xrTableCell203.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell203.StylePriority.UseBackColor = false;
            xrTableCell203.StylePriority.UseBorders = false;
            xrTableCell203.StylePriority.UseFont = false;
            xrTableCell203.StylePriority.UseTextAlignment = false;
            xrTableCell203.Text = Resx.UnjAbsence;
            xrTableCell203.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell203.Weight = 0.6733D;
            // 
            // xrTableCell76
            // 
            xrTableCell76.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell76.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTableCell76.Font = new DXFont("Arial", 7F, DXFontStyle.Bold);
            xrTableCell76.Name = "xrTableCell76";
            xrTableCell76.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell76.StylePriority.UseBackColor = false;
            xrTableCell76.StylePriority.UseBorders = false;
            xrTableCell76.StylePriority.UseFont = false;
            xrTableCell76.StylePriority.UseTextAlignment = false;
            xrTableCell76.Text = Resx.JustifiedAbsencesAbrev;
            xrTableCell76.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell76.Weight = 0.6733D;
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
            xrLabel_report.Text = Resx.Report;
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
            xrLabelReportTitle.Text = Resx.Faults;
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPictureBox3
            // 
            xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1035F, 0F);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new System.Drawing.SizeF(64F, 64F);
            xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabel3
            // 
            xrLabel3.BackColor = Color.FromArgb(245, 245, 245);
            xrLabel3.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 77.1042F);
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.SizeF = new System.Drawing.SizeF(70F, 17.0417F);
            xrLabel3.StylePriority.UseBackColor = false;
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            xrLabel3.Text = Resx.Period + ":";
            xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabelMonth
            // 
            xrLabelMonth.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelMonth.Font = new DXFont("Arial", 9.75F);
            xrLabelMonth.LocationFloat = new DevExpress.Utils.PointFloat(70F, 77.1042F);
            xrLabelMonth.Name = "xrLabelMonth";
            xrLabelMonth.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelMonth.SizeF = new System.Drawing.SizeF(90F, 17.0417F);
            xrLabelMonth.StylePriority.UseBackColor = false;
            xrLabelMonth.StylePriority.UseFont = false;
            xrLabelMonth.StylePriority.UseTextAlignment = false;
            xrLabelMonth.Text = "xrLabelMonth";
            xrLabelMonth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel12
            // 
            xrLabel12.BackColor = Color.FromArgb(245, 245, 245);
            xrLabel12.Font = new DXFont("Arial", 9.75F);
            xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(160F, 77.1042F);
            xrLabel12.Name = "xrLabel12";
            xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel12.SizeF = new System.Drawing.SizeF(15F, 17.0417F);
            xrLabel12.StylePriority.UseBackColor = false;
            xrLabel12.StylePriority.UseFont = false;
            xrLabel12.StylePriority.UseTextAlignment = false;
            xrLabel12.Text = "-";
            xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabelYear
            // 
            xrLabelYear.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelYear.Font = new DXFont("Arial", 9.75F);
            xrLabelYear.LocationFloat = new DevExpress.Utils.PointFloat(175F, 77.1042F);
            xrLabelYear.Name = "xrLabelYear";
            xrLabelYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelYear.SizeF = new System.Drawing.SizeF(924F, 17.0417F);
            xrLabelYear.StylePriority.UseBackColor = false;
            xrLabelYear.StylePriority.UseFont = false;
            xrLabelYear.StylePriority.UseTextAlignment = false;
            xrLabelYear.Text = "xrLabelYear";
            xrLabelYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel2
            // 
            xrLabel2.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 99F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(90F, 17F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.Text = Resx.Subtitle + ":";
            // 
            // xrLabel6
            // 
            xrLabel6.BackColor = Color.FromArgb(227, 227, 227);
            xrLabel6.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(90F, 99F);
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel6.SizeF = new System.Drawing.SizeF(20F, 17F);
            xrLabel6.StylePriority.UseBackColor = false;
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.Text = "F";
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel7
            // 
            xrLabel7.Font = new DXFont("Arial", 8F);
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(110F, 99F);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new System.Drawing.SizeF(150F, 17F);
            xrLabel7.StylePriority.UseFont = false;
            xrLabel7.Text = "- " + Resx.Vacations;
            // 
            // xrLabel8
            // 
            xrLabel8.BackColor = Color.FromArgb(227, 227, 227);
            xrLabel8.Font = new DXFont("Arial", 8F);
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(270F, 99F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new System.Drawing.SizeF(20F, 17F);
            xrLabel8.StylePriority.UseBackColor = false;
            xrLabel8.StylePriority.UseFont = false;
            xrLabel8.Text = "";
            // 
            // xrLabel9
            // 
            xrLabel9.Font = new DXFont("Arial", 8F);
            xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(290F, 99F);
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.SizeF = new System.Drawing.SizeF(180F, 17F);
            xrLabel9.StylePriority.UseFont = false;
            xrLabel9.Text = "- " + Resx.JustifiedFaults;
            // 
            // xrLabel10
            // 
            xrLabel10.Font = new DXFont("Arial", 8F);
            xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(480F, 99F);
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.SizeF = new System.Drawing.SizeF(200F, 17F);
            xrLabel10.StylePriority.UseFont = false;
            xrLabel10.Text = "- " + Resx.UnjustifiedAbsences;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabelReportTitle, xrLabel_report, xrPictureBox3, xrPictureBox1, xrLabel3, xrLabelMonth, xrLabel12, xrLabelYear, xrLabel2, xrLabel6, xrLabel7, xrLabel8, xrLabel9, xrLabel10 });
            ReportHeader.HeightF = 120F;
            ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelDepartment
            // 
            xrLabelDepartment.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelDepartment.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabelDepartment.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            xrLabelDepartment.Name = "xrLabelDepartment";
            xrLabelDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelDepartment.SizeF = new System.Drawing.SizeF(1099F, 20F);
            xrLabelDepartment.StylePriority.UseBackColor = false;
            xrLabelDepartment.StylePriority.UseFont = false;
            xrLabelDepartment.StylePriority.UseTextAlignment = false;
            xrLabelDepartment.Text = Resx.Department + ": [Department]";
            xrLabelDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabelDepartment });
            GroupHeader1.HeightF = 25F;
            GroupHeader1.Name = "GroupHeader1";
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
            xrLabel_DateHour.Text = Resx.DateHour + ":";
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
            // xrLine1
            // 
            xrLine1.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(542.7498F, 8F);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
            // 
            // xrLabel4
            // 
            xrLabel4.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(576.0831F, 8F);
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.SizeF = new System.Drawing.SizeF(88.5419F, 23F);
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.Text = Resx.User + ":";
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
            xrPageInfo.TextFormatString = Resx.Page0Of1;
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
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPageInfo1, xrLabel_DateHour, xrLine3, xrLine1, xrLabel4, xrPageInfo, xrLabelUsername });
            PageFooter.HeightF = 31F;
            PageFooter.Name = "PageFooter";
            // 
            // EmployeesAbsencesWithDepartmentXtraReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, GroupHeader1, PageHeader, TopMargin, BottomMargin, ReportHeader, PageFooter });
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(40F, 30F, 20F, 0F);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            Version = "24.2";
            DataSourceRowChanged += new DevExpress.XtraReports.UI.DataSourceRowEventHandler(EmployeesAbsencesWithDepartmentXtraReport_DataSourceRowChanged);
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTableFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalVacancies;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalInjustAbsences;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalJustAbsences;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableFixed;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell72;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell74;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell199;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell205;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell75;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell201;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell203;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell76;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel_report;
        public DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabelMonth;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabelYear;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDepartment;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        #endregion
    }
}
