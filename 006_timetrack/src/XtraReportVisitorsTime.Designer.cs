namespace time.track;

using System;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

public partial class XtraReportVisitorsTime
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	#region Designer generated code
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
	#region Designer fields
	private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
	private DevExpress.XtraReports.UI.DetailBand Detail;
	private DevExpress.XtraReports.UI.XRTable xrTable1;
	private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
	private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
	private DevExpress.XtraReports.UI.XRLabel xrLabel_report;
	private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
	private DevExpress.XtraReports.UI.XRTable xrTable2;
	private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
	private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
	private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
	private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
	private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
	private DevExpress.XtraReports.UI.XRLine xrLine3;
	private DevExpress.XtraReports.UI.XRLine xrLine2;
	private DevExpress.XtraReports.UI.XRLabel xrLabel2;
	private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
	private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
	private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
	private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
	private DevExpress.XtraReports.UI.XRLabel xrLabelReportTitle;
	private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
	private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle3;
	private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle4;
	private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
	private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;

	#endregion
	#endregion
	private void InitializeComponent()
	{
		xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
		Detail = new DevExpress.XtraReports.UI.DetailBand();
		xrTable1 = new DevExpress.XtraReports.UI.XRTable();
		xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
		xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
		BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
		xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
		PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
		xrTable2 = new DevExpress.XtraReports.UI.XRTable();
		xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
		xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
		xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
		TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
		xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
		PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
		xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
		xrLine3 = new DevExpress.XtraReports.UI.XRLine();
		xrLine2 = new DevExpress.XtraReports.UI.XRLine();
		xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
		xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
		xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
		xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
		ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
		xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
		xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
		xrControlStyle3 = new DevExpress.XtraReports.UI.XRControlStyle();
		xrControlStyle4 = new DevExpress.XtraReports.UI.XRControlStyle();
		xrControlStyle2 = new DevExpress.XtraReports.UI.XRControlStyle();
			((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			//
			// xrPageInfo1
			//
			xrPageInfo1.Font = new DXFont("Arial", 9.75F);
			xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
			xrPageInfo1.Name = "xrPageInfo1";
			xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
			xrPageInfo1.SizeF = new System.Drawing.SizeF(275.3106F, 23.0F);
			xrPageInfo1.StylePriority.UseFont = false;
			xrPageInfo1.StylePriority.UseTextAlignment = false;
			xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
			//
			// Detail
			//
			Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable1 });
			Detail.HeightF = 25F;
			Detail.Name = "Detail";
			Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
			Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			//
			// xrTable1
			//
			xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrTable1.Name = "xrTable1";
			xrTable1.OddStyleName = "xrControlStyle4";
			xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow1 });
			xrTable1.SizeF = new System.Drawing.SizeF(1099.0F, 25.0F);
			//
			// xrTableRow1
			//
			xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell5, xrTableCell12, xrTableCell7, xrTableCell13, xrTableCell8, xrTableCell14 });
			xrTableRow1.Name = "xrTableRow1";
			xrTableRow1.Weight = 1.0D;
			//
			// xrTableCell5
			//
			xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell5.Font = new DXFont("Arial", 8F);
			xrTableCell5.Name = "xrTableCell5";
			xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCell5.StylePriority.UseBorders = false;
			xrTableCell5.StylePriority.UseFont = false;
			xrTableCell5.StylePriority.UseTextAlignment = false;
			xrTableCell5.Text = "[number]";
			xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell5.Weight = 0.06473923334078752D;
			//
			// xrTableCell12
			//
			xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell12.Font = new DXFont("Arial", 8F);
			xrTableCell12.Name = "xrTableCell12";
			xrTableCell12.StylePriority.UseBorders = false;
			xrTableCell12.StylePriority.UseFont = false;
			xrTableCell12.StylePriority.UseTextAlignment = false;
			xrTableCell12.Text = "[name]";
			xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell12.Weight = 0.3003304893441479D;
			//
			// xrTableCell7
			//
			xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell7.Font = new DXFont("Arial", 8F);
			xrTableCell7.Name = "xrTableCell7";
			xrTableCell7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCell7.StylePriority.UseBorders = false;
			xrTableCell7.StylePriority.UseFont = false;
			xrTableCell7.StylePriority.UseTextAlignment = false;
			xrTableCell7.Text = "[DeviceName]";
			xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell7.Weight = 0.34637205305160945D;
			//
			// xrTableCell13
			//
			xrTableCell13.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell13.Font = new DXFont("Arial", 8F);
			xrTableCell13.Name = "xrTableCell13";
			xrTableCell13.StylePriority.UseBorders = false;
			xrTableCell13.StylePriority.UseFont = false;
			xrTableCell13.StylePriority.UseTextAlignment = false;
			xrTableCell13.Text = "[EntryMovement]";
			xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell13.Weight = 0.10317328726742522D;
			//
			// xrTableCell8
			//
			xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell8.Font = new DXFont("Arial", 8F);
			xrTableCell8.Name = "xrTableCell8";
			xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCell8.StylePriority.UseBorders = false;
			xrTableCell8.StylePriority.UseFont = false;
			xrTableCell8.StylePriority.UseTextAlignment = false;
			xrTableCell8.Text = "[ExitMovement]";
			xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell8.Weight = 0.10687088046637971D;
			//
			// xrTableCell14
			//
			xrTableCell14.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell14.Font = new DXFont("Arial", 8F);
			xrTableCell14.Name = "xrTableCell14";
			xrTableCell14.StylePriority.UseBorders = false;
			xrTableCell14.StylePriority.UseFont = false;
			xrTableCell14.StylePriority.UseTextAlignment = false;
			xrTableCell14.Text = "[totalTime]";
			xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell14.Weight = 0.06840270964359098D;
			//
			// BottomMargin
			//
			BottomMargin.HeightF = 0F;
			BottomMargin.Name = "BottomMargin";
			//
			// xrLabel_report
			//
			xrLabel_report.Font = new DXFont("Arial", 14.25F, DXFontStyle.Italic, DXGraphicsUnit.Point, new DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
			xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(608.3750F, 0F);
			xrLabel_report.Name = "xrLabel_report";
			xrLabel_report.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.08333F);
			xrLabel_report.StylePriority.UseFont = false;
			xrLabel_report.StylePriority.UseTextAlignment = false;
			xrLabel_report.Text = "Relatório";
			xrLabel_report.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			//
			// PageHeader
			//
			PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable2 });
			PageHeader.HeightF = 42F;
			PageHeader.Name = "PageHeader";
			PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
			PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			//
			// xrTable2
			//
			xrTable2.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			xrTable2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.All;
			xrTable2.Font = new DXFont("Arial", 9.75F);
			xrTable2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrTable2.Name = "xrTable2";
			xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
			xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow2 });
			xrTable2.SizeF = new System.Drawing.SizeF(1099.0F, 42.0F);
			xrTable2.StylePriority.UseBackColor = false;
			xrTable2.StylePriority.UseBorderColor = false;
			xrTable2.StylePriority.UseFont = false;
			xrTable2.StylePriority.UseForeColor = false;
			xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			//
			// xrTableRow2
			//
			xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell10, xrTableCell1, xrTableCell2, xrTableCell11, xrTableCell3, xrTableCell6 });
			xrTableRow2.Name = "xrTableRow2";
			xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
			xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			xrTableRow2.Weight = 1.0D;
			//
			// xrTableCell10
			//
			xrTableCell10.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			xrTableCell10.Borders = DevExpress.XtraPrinting.BorderSide.All;
			xrTableCell10.Font = new DXFont("Arial", 9F, DXFontStyle.Bold);
			xrTableCell10.Name = "xrTableCell10";
			xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCell10.StylePriority.UseBackColor = false;
			xrTableCell10.StylePriority.UseBorders = false;
			xrTableCell10.StylePriority.UseFont = false;
			xrTableCell10.Text = "Número";
			xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell10.Weight = 0.06473924988452684D;
			//
			// xrTableCell1
			//
			xrTableCell1.Font = new DXFont("Arial", 9F, DXFontStyle.Bold);
			xrTableCell1.Name = "xrTableCell1";
			xrTableCell1.StylePriority.UseFont = false;
			xrTableCell1.StylePriority.UseTextAlignment = false;
			xrTableCell1.Text = "Nome";
			xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell1.Weight = 0.3003305496542497D;
			//
			// xrTableCell2
			//
			xrTableCell2.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			xrTableCell2.Font = new DXFont("Arial", 9F, DXFontStyle.Bold);
			xrTableCell2.Name = "xrTableCell2";
			xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCell2.StylePriority.UseBackColor = false;
			xrTableCell2.StylePriority.UseFont = false;
			xrTableCell2.StylePriority.UseTextAlignment = false;
			xrTableCell2.Text = "Terminal";
			xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell2.Weight = 0.3463721591283478D;
			//
			// xrTableCell11
			//
			xrTableCell11.Font = new DXFont("Arial", 9F, DXFontStyle.Bold);
			xrTableCell11.Name = "xrTableCell11";
			xrTableCell11.StylePriority.UseFont = false;
			xrTableCell11.StylePriority.UseTextAlignment = false;
			xrTableCell11.Text = "Entrada";
			xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell11.Weight = 0.10317330860207392D;
			//
			// xrTableCell3
			//
			xrTableCell3.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			xrTableCell3.Font = new DXFont("Arial", 9F, DXFontStyle.Bold);
			xrTableCell3.Name = "xrTableCell3";
			xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCell3.StylePriority.UseBackColor = false;
			xrTableCell3.StylePriority.UseFont = false;
			xrTableCell3.StylePriority.UseTextAlignment = false;
			xrTableCell3.Text = "Saída";
			xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell3.Weight = 0.10687084293025297D;
			//
			// xrTableCell6
			//
			xrTableCell6.Font = new DXFont("Arial", 9F, DXFontStyle.Bold);
			xrTableCell6.Name = "xrTableCell6";
			xrTableCell6.StylePriority.UseFont = false;
			xrTableCell6.StylePriority.UseTextAlignment = false;
			xrTableCell6.Text = "Tempo";
			xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			xrTableCell6.Weight = 0.06840272680851983D;
			//
			// TopMargin
			//
			TopMargin.HeightF = 20F;
			TopMargin.Name = "TopMargin";
			//
			// xrPictureBox1
			//
			xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(time.track.logic.Properties.Resources.report_logo, true);
			xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrPictureBox1.Name = "xrPictureBox1";
			xrPictureBox1.SizeF = new System.Drawing.SizeF(225F, 75F);
			xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			//
			// PageFooter
			//
			PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPageInfo1, xrLabel_DateHour, xrLine3, xrLine2, xrLabel2, xrPageInfo, xrLabelUsername });
			PageFooter.HeightF = 30.99999F;
			PageFooter.Name = "PageFooter";
			//
			// xrLabel_DateHour
			//
			xrLabel_DateHour.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
			xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
			xrLabel_DateHour.Name = "xrLabel_DateHour";
			xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel_DateHour.SizeF = new System.Drawing.SizeF(88.54187F, 23.0F);
			xrLabel_DateHour.StylePriority.UseFont = false;
			xrLabel_DateHour.StylePriority.UseTextAlignment = false;
			xrLabel_DateHour.Text = "Data / Hora:";
			//
			// xrLine3
			//
			xrLine3.BorderColor = System.Drawing.Color.Black;
			xrLine3.ForeColor = System.Drawing.Color.FromArgb(120, 30, 76);
			xrLine3.LineStyle = DevExpress.Drawing.DXDashStyle.Dash;
			xrLine3.LineWidth = 2F;
			xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrLine3.Name = "xrLine3";
			xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
			xrLine3.SizeF = new System.Drawing.SizeF(1099.0F, 8.0F);
			xrLine3.StylePriority.UseBorderColor = false;
			xrLine3.StylePriority.UseForeColor = false;
			//
			// xrLine2
			//
			xrLine2.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
			xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(542.7498F, 7.999992F);
			xrLine2.Name = "xrLine2";
			xrLine2.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
			//
			// xrLabel2
			//
			xrLabel2.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
			xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(576.0831F, 7.999992F);
			xrLabel2.Name = "xrLabel2";
			xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel2.SizeF = new System.Drawing.SizeF(88.54187F, 23.0F);
			xrLabel2.StylePriority.UseFont = false;
			xrLabel2.StylePriority.UseTextAlignment = false;
			xrLabel2.Text = "Utilizador:";
			//
			// xrPageInfo
			//
			xrPageInfo.Font = new DXFont("Arial", 9.75F);
			xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(976.0831F, 7.999992F);
			xrPageInfo.Name = "xrPageInfo";
			xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrPageInfo.SizeF = new System.Drawing.SizeF(122.9168F, 23.0F);
			xrPageInfo.StylePriority.UseFont = false;
			xrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			xrPageInfo.TextFormatString = "Página {0 } de {1}";
			//
			// xrLabelUsername
			//
			xrLabelUsername.Font = new DXFont("Arial", 9.75F);
			xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(664.6251F, 7.999992F);
			xrLabelUsername.Name = "xrLabelUsername";
			xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23.0F);
			xrLabelUsername.StylePriority.UseFont = false;
			xrLabelUsername.Text = "xrLabelUsername";
			//
			// xrControlStyle1
			//
			xrControlStyle1.BackColor = System.Drawing.Color.FromArgb(220, 220, 220);
			xrControlStyle1.Name = "xrControlStyle1";
			xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
			//
			// ReportHeader
			//
			ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabelReportTitle, xrLabel_report, xrPictureBox3, xrPictureBox1 });
			ReportHeader.HeightF = 79.50004F;
			ReportHeader.Name = "ReportHeader";
			//
			// xrLabelReportTitle
			//
			xrLabelReportTitle.Font = new DXFont("Arial", 14.25F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
			xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(608.3750F, 27.08335F);
			xrLabelReportTitle.Name = "xrLabelReportTitle";
			xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.49997F);
			xrLabelReportTitle.StylePriority.UseFont = false;
			xrLabelReportTitle.StylePriority.UsePadding = false;
			xrLabelReportTitle.StylePriority.UseTextAlignment = false;
			xrLabelReportTitle.Text = "Tempos de acesso";
			xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			//
			// xrPictureBox3
			//
			xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(time.track.logic.Properties.Resources.r_tempos_de_acesso_xl, true);
			xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1035F, 0.5833308F);
			xrPictureBox3.Name = "xrPictureBox3";
			xrPictureBox3.SizeF = new System.Drawing.SizeF(64F, 64F);
			xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
			//
			// xrControlStyle3
			//
			xrControlStyle3.Name = "xrControlStyle3";
			xrControlStyle3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
			//
			// xrControlStyle4
			//
			xrControlStyle4.BackColor = System.Drawing.Color.FromArgb(220, 220, 220);
			xrControlStyle4.Name = "xrControlStyle4";
			xrControlStyle4.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
			//
			// xrControlStyle2
			//
			xrControlStyle2.Name = "xrControlStyle2";
			xrControlStyle2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
			//
			// XtraReportVisitorsTime
			//
			Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, PageHeader, TopMargin, ReportHeader, BottomMargin, PageFooter });
			Landscape = true;
			Margins = new DXMargins(40F, 30F, 20F, 0F);
			PageHeight = 827;
			PageWidth = 1169;
			PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
			StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] { xrControlStyle1, xrControlStyle2, xrControlStyle3, xrControlStyle4 });
			Version = "24.2";
			((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
	}
}
