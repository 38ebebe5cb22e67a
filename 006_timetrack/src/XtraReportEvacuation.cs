/*
 * Builds a landscape DevExpress report that lists evacuation access records. The constructor lays
 * out the bands and applies localized captions. addReportData then swaps in a company logo when
 * one is configured, shows the current username, binds the record list as the data source and
 * writes the record count. Each detail row binds its six cells to fields of one record, and the
 * report footer prints the total at the bottom of the last page.
 */
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

namespace time.track
{
  public class XtraReportEvacuation : XtraReport
  {
    /// <summary>
    /// Supplies the parameters, database access and current user that addReportData reads.
    /// </summary>
    private readonly Logic _logic;
    private IContainer components = null;
    private XRPageInfo xrPageInfo1;
    private DetailBand Detail;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell5;
    private XRTableCell xrTableCell9;
    private XRTableCell xrTableCell7;
    private XRTableCell xrTableCell8;
    private BottomMarginBand BottomMargin;
    private XRLabel xrLabel_report;
    private PageHeaderBand PageHeader;
    private XRTable xrTable2;
    private XRTableRow xrTableRow2;
    private XRTableCell xrTableCell10;
    private XRTableCell xrTableCell4;
    private XRTableCell xrTableCell2;
    private XRTableCell xrTableCell3;
    private TopMarginBand TopMargin;
    private XRPictureBox xrPictureBox1;
    private PageFooterBand PageFooter;
    private XRLabel xrLabel_DateHour;
    private XRLine xrLine3;
    private XRLine xrLine2;
    private XRLabel xrLabel2;
    private XRPageInfo xrPageInfo;
    private XRLabel xrLabelUsername;
    private XRControlStyle xrControlStyle1;
    private ReportHeaderBand ReportHeader;
    private XRLabel xrLabelReportTitle;
    private XRPictureBox xrPictureBox3;
    private XRControlStyle xrControlStyle3;
    private XRControlStyle xrControlStyle4;
    private XRControlStyle xrControlStyle2;
    private XRTableCell xrTableCell12;
    private XRTableCell xrTableCell11;
    private XRLabel xrLabelTotalValue;
    private ReportFooterBand ReportFooter;
    private XRTableCell xrTableCell6;
    private XRTableCell xrTableCellDepartment;

    public XtraReportEvacuation(Logic logic)
    {
      this.InitializeComponent();
      this._logic = logic;
      // Overwrites the design-time captions set by InitializeComponent with localized resource
      // strings.
      this.setLanguage();
    }

    public void addReportData(
      List<ReportAccessEvacuationDto> reportAccessEvacuationList,
      bool brandConfig)
    {
      try
      {
        // && binds tighter than ||, so a custom logo is loaded when brandConfig is true, or when
        // CompanyLogo is neither default file name. With brandConfig false and CompanyLogo
        // "logologic.png", the embedded report_logo stays.
        if (brandConfig || !this._logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !this._logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg"))
        {
          Image image = Utils.SafeImageFromBytes(this._logic.DbMethods.getEmployeeProfilePicture(this._logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true));
          // A null profile-picture image falls back to the employee-picture lookup for the same
          // logo name.
          this.xrPictureBox1.Image = image ?? Utils.SafeImageFromBytes(this._logic.DbMethods.getEmployeePicture(this._logic.Parameters.ParametersDto.CompanyLogo));
        }
      }
      catch (Exception ex)
      {
        // A logo failure is only logged, so the report still binds its data.
        utils.Shared.Log.Error("addData: " + ex.Message, ex);
      }
      this.xrLabelUsername.Text = this._logic.EmployeeDetails.User.Username;
      this.setLanguage();
      this.DataSource = reportAccessEvacuationList;
      // With 12 records the label reads Resx.Total followed by ":  12".
      this.xrLabelTotalValue.Text = Resx.Total + ":  " + reportAccessEvacuationList.Count.ToString();
    }

    private Bitmap Bytes2Bitmap(byte[] bytes) => new Bitmap(new MemoryStream(bytes));

    private void setLanguage()
    {
      this.xrTableCell10.Text = Resx.Name;
      this.xrTableCell4.Text = Resx.Type;
      this.xrTableCell2.Text = Resx.Date;
      this.xrTableCell3.Text = Resx.Device;
      this.xrLabelReportTitle.Text = Resx.Evacuation;
      this.xrLabel_report.Text = Resx.Report;
      this.xrLabel2.Text = Resx.User + ":";
      this.xrLabel_DateHour.Text = Resx.DateHour + ":";
      // The localized format receives the page number as {0} and the page count as {1}.
      this.xrPageInfo.TextFormatString = Resx.Page0Of1;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The header table and the detail table are both 1099 wide with matching column weights, so
    /// each caption sits above its data column.
    /// </summary>
    private void InitializeComponent()
    {
      XRWatermark xrWatermark1 = new XRWatermark();
      this.xrPageInfo1 = new XRPageInfo();
      this.Detail = new DetailBand();
      this.xrTable1 = new XRTable();
      this.xrTableRow1 = new XRTableRow();
      this.xrTableCell12 = new XRTableCell();
      this.xrTableCell5 = new XRTableCell();
      this.xrTableCell6 = new XRTableCell();
      this.xrTableCell9 = new XRTableCell();
      this.xrTableCell7 = new XRTableCell();
      this.xrTableCell8 = new XRTableCell();
      this.BottomMargin = new BottomMarginBand();
      this.xrLabel_report = new XRLabel();
      this.PageHeader = new PageHeaderBand();
      this.xrTable2 = new XRTable();
      this.xrTableRow2 = new XRTableRow();
      this.xrTableCell11 = new XRTableCell();
      this.xrTableCell10 = new XRTableCell();
      this.xrTableCellDepartment = new XRTableCell();
      this.xrTableCell4 = new XRTableCell();
      this.xrTableCell2 = new XRTableCell();
      this.xrTableCell3 = new XRTableCell();
      this.TopMargin = new TopMarginBand();
      this.xrPictureBox1 = new XRPictureBox();
      this.PageFooter = new PageFooterBand();
      this.xrLabel_DateHour = new XRLabel();
      this.xrLine3 = new XRLine();
      this.xrLine2 = new XRLine();
      this.xrLabel2 = new XRLabel();
      this.xrPageInfo = new XRPageInfo();
      this.xrLabelUsername = new XRLabel();
      this.xrControlStyle1 = new XRControlStyle();
      this.ReportHeader = new ReportHeaderBand();
      this.xrLabelReportTitle = new XRLabel();
      this.xrPictureBox3 = new XRPictureBox();
      this.xrControlStyle3 = new XRControlStyle();
      this.xrControlStyle4 = new XRControlStyle();
      this.xrControlStyle2 = new XRControlStyle();
      this.xrLabelTotalValue = new XRLabel();
      this.ReportFooter = new ReportFooterBand();
      ((ISupportInitialize) this.xrTable1).BeginInit();
      ((ISupportInitialize) this.xrTable2).BeginInit();
      ((ISupportInitialize) this).BeginInit();
      this.xrPageInfo1.Font = new DXFont("Arial", 9.75f);
      this.xrPageInfo1.LocationFloat = new PointFloat(88.54192f, 7.999992f);
      this.xrPageInfo1.Name = "xrPageInfo1";
      this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrPageInfo1.PageInfo = (DevExpress.XtraPrinting.PageInfo) 16;
      this.xrPageInfo1.SizeF = new SizeF(275.3106f, 23f);
      this.xrPageInfo1.StylePriority.UseFont = false;
      this.xrPageInfo1.StylePriority.UseTextAlignment = false;
      this.xrPageInfo1.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 1;
      this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
      this.Detail.Controls.AddRange(new XRControl[1]
      {
        (XRControl) this.xrTable1
      });
      this.Detail.HeightF = 25f;
      this.Detail.Name = "Detail";
      this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
      this.Detail.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 1;
      this.xrTable1.LocationFloat = new PointFloat(0.0f, 0.0f);
      this.xrTable1.Name = "xrTable1";
      this.xrTable1.OddStyleName = "xrControlStyle4";
      this.xrTable1.Rows.AddRange(new XRTableRow[1]
      {
        this.xrTableRow1
      });
      this.xrTable1.SizeF = new SizeF(1099f, 25f);
      this.xrTableRow1.Cells.AddRange(new XRTableCell[6]
      {
        this.xrTableCell12,
        this.xrTableCell5,
        this.xrTableCell6,
        this.xrTableCell9,
        this.xrTableCell7,
        this.xrTableCell8
      });
      this.xrTableRow1.Name = "xrTableRow1";
      this.xrTableRow1.Weight = 1.0;
      this.xrTableCell12.Borders = (BorderSide) 13;
      this.xrTableCell12.Font = new DXFont("Arial", 8f);
      this.xrTableCell12.Multiline = true;
      this.xrTableCell12.Name = "xrTableCell12";
      this.xrTableCell12.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell12.StylePriority.UseBorders = false;
      this.xrTableCell12.StylePriority.UseFont = false;
      this.xrTableCell12.StylePriority.UseTextAlignment = false;
      this.xrTableCell12.Text = "[number]";
      this.xrTableCell12.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 16;
      this.xrTableCell12.Weight = 0.10984373046248408;
      this.xrTableCell5.Borders = (BorderSide) 13;
      this.xrTableCell5.Font = new DXFont("Arial", 8f);
      this.xrTableCell5.Name = "xrTableCell5";
      this.xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell5.StylePriority.UseBorders = false;
      this.xrTableCell5.StylePriority.UseFont = false;
      this.xrTableCell5.StylePriority.UseTextAlignment = false;
      this.xrTableCell5.Text = "[name]";
      this.xrTableCell5.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 16;
      this.xrTableCell5.Weight = 0.47173194346610237;
      this.xrTableCell6.Borders = (BorderSide) 13;
      this.xrTableCell6.Font = new DXFont("Arial", 8f);
      this.xrTableCell6.Multiline = true;
      this.xrTableCell6.Name = "xrTableCell6";
      this.xrTableCell6.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell6.StylePriority.UseBorders = false;
      this.xrTableCell6.StylePriority.UseFont = false;
      this.xrTableCell6.StylePriority.UseTextAlignment = false;
      this.xrTableCell6.Text = "[DepartmentName]";
      this.xrTableCell6.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 16;
      this.xrTableCell6.Weight = 0.47173194346610237;
      this.xrTableCell9.Borders = (BorderSide) 13;
      this.xrTableCell9.Font = new DXFont("Arial", 8f);
      this.xrTableCell9.Name = "xrTableCell9";
      this.xrTableCell9.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell9.StylePriority.UseBorders = false;
      this.xrTableCell9.StylePriority.UseFont = false;
      this.xrTableCell9.StylePriority.UseTextAlignment = false;
      this.xrTableCell9.Text = "[type]";
      this.xrTableCell9.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 16;
      this.xrTableCell9.Weight = 0.20878027872708312;
      this.xrTableCell7.Borders = (BorderSide) 13;
      this.xrTableCell7.Font = new DXFont("Arial", 8f);
      this.xrTableCell7.Name = "xrTableCell7";
      this.xrTableCell7.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell7.StylePriority.UseBorders = false;
      this.xrTableCell7.StylePriority.UseFont = false;
      this.xrTableCell7.StylePriority.UseTextAlignment = false;
      this.xrTableCell7.Text = "[date!yyyy-MM-dd]";
      this.xrTableCell7.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 32;
      this.xrTableCell7.TextFormatString = "{0:yyyy-MM-dd}";
      this.xrTableCell7.Weight = 0.15301578668999774;
      this.xrTableCell8.Borders = (BorderSide) 13;
      this.xrTableCell8.Font = new DXFont("Arial", 8f);
      this.xrTableCell8.Name = "xrTableCell8";
      this.xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell8.StylePriority.UseBorders = false;
      this.xrTableCell8.StylePriority.UseFont = false;
      this.xrTableCell8.StylePriority.UseTextAlignment = false;
      this.xrTableCell8.Text = "[DeviceName]";
      this.xrTableCell8.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 16;
      this.xrTableCell8.Weight = 0.29064219451696427;
      this.BottomMargin.HeightF = 0.0f;
      this.BottomMargin.Name = "BottomMargin";
      this.xrLabel_report.Font = new DXFont("Arial", 14.25f, DXFontStyle.Italic, DXGraphicsUnit.Point, new DXFontAdditionalProperty[1]
      {
        new DXFontAdditionalProperty("GdiCharSet", (object) (byte) 0)
      });
      this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(637.0834f, 0F);
      this.xrLabel_report.Name = "xrLabel_report";
      this.xrLabel_report.Padding = new DevExpress.XtraPrinting.PaddingInfo(2,2,0,0,100F);
      this.xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167f, 27.08333f);
      this.xrLabel_report.StylePriority.UseFont = false;
      this.xrLabel_report.StylePriority.UseTextAlignment = false;
      this.xrLabel_report.Text = "Relatório";
      this.xrLabel_report.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      this.PageHeader.Controls.AddRange(new XRControl[1]
      {
        (XRControl) this.xrTable2
      });
      this.PageHeader.HeightF = 42f;
      this.PageHeader.Name = "PageHeader";
      this.PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
      this.PageHeader.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 1;
      this.xrTable2.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
      this.xrTable2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.xrTable2.Borders = (BorderSide) 15;
      this.xrTable2.Font = new DXFont("Arial", 9.75f);
      this.xrTable2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.xrTable2.LocationFloat = new PointFloat(0.0f, 0.0f);
      this.xrTable2.Name = "xrTable2";
      this.xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
      this.xrTable2.Rows.AddRange(new XRTableRow[1]
      {
        this.xrTableRow2
      });
      this.xrTable2.SizeF = new SizeF(1099f, 42f);
      this.xrTable2.StylePriority.UseBackColor = false;
      this.xrTable2.StylePriority.UseBorderColor = false;
      this.xrTable2.StylePriority.UseFont = false;
      this.xrTable2.StylePriority.UseForeColor = false;
      this.xrTable2.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 1;
      this.xrTableRow2.Cells.AddRange(new XRTableCell[6]
      {
        this.xrTableCell11,
        this.xrTableCell10,
        this.xrTableCellDepartment,
        this.xrTableCell4,
        this.xrTableCell2,
        this.xrTableCell3
      });
      this.xrTableRow2.Name = "xrTableRow2";
      this.xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
      this.xrTableRow2.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 1;
      this.xrTableRow2.Weight = 1.0;
      this.xrTableCell11.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
      this.xrTableCell11.Borders = (BorderSide) 15;
      this.xrTableCell11.Font = new DXFont("Arial", 9f, DXFontStyle.Bold);
      this.xrTableCell11.Multiline = true;
      this.xrTableCell11.Name = "xrTableCell11";
      this.xrTableCell11.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell11.StylePriority.UseBackColor = false;
      this.xrTableCell11.StylePriority.UseBorders = false;
      this.xrTableCell11.StylePriority.UseFont = false;
      this.xrTableCell11.Text = "Número";
      this.xrTableCell11.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 32;
      this.xrTableCell11.Weight = 0.10984385740630376;
      this.xrTableCell10.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
      this.xrTableCell10.Borders = (BorderSide) 15;
      this.xrTableCell10.Font = new DXFont("Arial", 9f, DXFontStyle.Bold);
      this.xrTableCell10.Name = "xrTableCell10";
      this.xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell10.StylePriority.UseBackColor = false;
      this.xrTableCell10.StylePriority.UseBorders = false;
      this.xrTableCell10.StylePriority.UseFont = false;
      this.xrTableCell10.Text = "Nome";
      this.xrTableCell10.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 32;
      this.xrTableCell10.Weight = 0.471731864075002;
      // 
      // xrTableCellDepartment
      // 
      this.xrTableCellDepartment.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
      this.xrTableCellDepartment.Borders = ((DevExpress.XtraPrinting.BorderSide)(((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
                | DevExpress.XtraPrinting.BorderSide.Right) 
                | DevExpress.XtraPrinting.BorderSide.Bottom))));
      this.xrTableCellDepartment.Font = new DevExpress.Drawing.DXFont("Arial", 9F, DevExpress.Drawing.DXFontStyle.Bold);
      this.xrTableCellDepartment.Multiline = true;
      this.xrTableCellDepartment.Name = "xrTableCellDepartment";
      this.xrTableCellDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      this.xrTableCellDepartment.StylePriority.UseBackColor = false;
      this.xrTableCellDepartment.StylePriority.UseBorders = false;
      this.xrTableCellDepartment.StylePriority.UseFont = false;
      this.xrTableCellDepartment.Text = "Departamento";
      this.xrTableCellDepartment.TextAlignment = ((DevExpress.XtraPrinting.TextAlignment)(32));
      this.xrTableCellDepartment.Weight = 0.471731864075002D;
      this.xrTableCell4.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
      this.xrTableCell4.Font = new DXFont("Arial", 9f, DXFontStyle.Bold);
      this.xrTableCell4.Name = "xrTableCell4";
      this.xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell4.StylePriority.UseBackColor = false;
      this.xrTableCell4.StylePriority.UseFont = false;
      this.xrTableCell4.StylePriority.UseTextAlignment = false;
      this.xrTableCell4.Text = "Tipo";
      this.xrTableCell4.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 32;
      this.xrTableCell4.Weight = 0.20878027967729246;
      this.xrTableCell2.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
      this.xrTableCell2.Font = new DXFont("Arial", 9f, DXFontStyle.Bold);
      this.xrTableCell2.Name = "xrTableCell2";
      this.xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell2.StylePriority.UseBackColor = false;
      this.xrTableCell2.StylePriority.UseFont = false;
      this.xrTableCell2.StylePriority.UseTextAlignment = false;
      this.xrTableCell2.Text = "Data";
      this.xrTableCell2.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 32;
      this.xrTableCell2.Weight = 0.15301597031576658;
      this.xrTableCell3.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
      this.xrTableCell3.Font = new DXFont("Arial", 9f, DXFontStyle.Bold);
      this.xrTableCell3.Name = "xrTableCell3";
      this.xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrTableCell3.StylePriority.UseBackColor = false;
      this.xrTableCell3.StylePriority.UseFont = false;
      this.xrTableCell3.StylePriority.UseTextAlignment = false;
      this.xrTableCell3.Text = "Terminal";
      this.xrTableCell3.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 32;
      this.xrTableCell3.Weight = 0.2906421000033654;
      this.TopMargin.HeightF = 20f;
      this.TopMargin.Name = "TopMargin";
      this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource((Image) time.track.logic.Properties.Resources.report_logo, true);
      this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 0.0f);
      this.xrPictureBox1.Name = "xrPictureBox1";
      this.xrPictureBox1.SizeF = new System.Drawing.SizeF(225f, 75f);
      this.xrPictureBox1.Sizing = (ImageSizeMode) 1;
      this.PageFooter.Controls.AddRange(new XRControl[7]
      {
        (XRControl) this.xrPageInfo1,
        (XRControl) this.xrLabel_DateHour,
        (XRControl) this.xrLine3,
        (XRControl) this.xrLine2,
        (XRControl) this.xrLabel2,
        (XRControl) this.xrPageInfo,
        (XRControl) this.xrLabelUsername
      });
      this.PageFooter.HeightF = 30.99999f;
      this.PageFooter.Name = "PageFooter";
      this.xrLabel_DateHour.Font = new DXFont("Arial", 9.75f, DXFontStyle.Bold);
      this.xrLabel_DateHour.LocationFloat = new PointFloat(0.0f, 7.999992f);
      this.xrLabel_DateHour.Name = "xrLabel_DateHour";
      this.xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel_DateHour.SizeF = new SizeF(88.54187f, 23f);
      this.xrLabel_DateHour.StylePriority.UseFont = false;
      this.xrLabel_DateHour.StylePriority.UseTextAlignment = false;
      this.xrLabel_DateHour.Text = "Data / Hora:";
      this.xrLine3.BorderColor = System.Drawing.Color.Black;
      this.xrLine3.ForeColor = System.Drawing.Color.FromArgb(120, 30, 76);
      this.xrLine3.LineStyle = (DXDashStyle) 1;
      this.xrLine3.LineWidth = 2f;
      this.xrLine3.LocationFloat = new PointFloat(0.0f, 0.0f);
      this.xrLine3.Name = "xrLine3";
      this.xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
      this.xrLine3.SizeF = new SizeF(1099f, 8f);
      this.xrLine3.StylePriority.UseBorderColor = false;
      this.xrLine3.StylePriority.UseForeColor = false;
      this.xrLine2.LineDirection = (LineDirection) 3;
      this.xrLine2.LocationFloat = new PointFloat(542.7498f, 7.999992f);
      this.xrLine2.Name = "xrLine2";
      this.xrLine2.SizeF = new SizeF(33.33331f, 23f);
      this.xrLabel2.Font = new DXFont("Arial", 9.75f, DXFontStyle.Bold);
      this.xrLabel2.LocationFloat = new PointFloat(576.0831f, 7.999992f);
      this.xrLabel2.Name = "xrLabel2";
      this.xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel2.SizeF = new SizeF(88.54187f, 23f);
      this.xrLabel2.StylePriority.UseFont = false;
      this.xrLabel2.StylePriority.UseTextAlignment = false;
      this.xrLabel2.Text = "Utilizador:";
      this.xrPageInfo.Font = new DXFont("Arial", 9.75f);
      this.xrPageInfo.LocationFloat = new PointFloat(966.0832f, 7.999992f);
      this.xrPageInfo.Name = "xrPageInfo";
      this.xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrPageInfo.SizeF = new SizeF(122.9168f, 23f);
      this.xrPageInfo.StylePriority.UseFont = false;
      this.xrPageInfo.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 4;
      this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
      this.xrLabelUsername.Font = new DXFont("Arial", 9.75f);
      this.xrLabelUsername.LocationFloat = new PointFloat(664.6251f, 7.999992f);
      this.xrLabelUsername.Name = "xrLabelUsername";
      this.xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabelUsername.SizeF = new SizeF(301.458f, 23f);
      this.xrLabelUsername.StylePriority.UseFont = false;
      this.xrLabelUsername.Text = "xrLabelUsername";
      this.xrControlStyle1.BackColor = System.Drawing.Color.FromArgb(220, 220, 220);
      this.xrControlStyle1.Name = "xrControlStyle1";
      this.xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
      this.ReportHeader.Controls.AddRange(new XRControl[4]
      {
        (XRControl) this.xrLabelReportTitle,
        (XRControl) this.xrLabel_report,
        (XRControl) this.xrPictureBox3,
        (XRControl) this.xrPictureBox1
      });
      this.ReportHeader.HeightF = 79.50004f;
      this.ReportHeader.Name = "ReportHeader";
      this.xrLabelReportTitle.Font = new DXFont("Arial", 14.25f, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[1]
      {
        new DXFontAdditionalProperty("GdiCharSet", (object) (byte) 0)
      });
      this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(637.0834f, 27.08333f);
      this.xrLabelReportTitle.Name = "xrLabelReportTitle";
      this.xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166f, 37.49997F);
      this.xrLabelReportTitle.StylePriority.UseFont = false;
      this.xrLabelReportTitle.StylePriority.UsePadding = false;
      this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
      this.xrLabelReportTitle.Text = "Evacuação";
      this.xrLabelReportTitle.TextAlignment = ((DevExpress.XtraPrinting.TextAlignment)(4));
      this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(((System.Drawing.Image)(time.track.logic.Properties.Resources.r_evacuacao_xl)), true);
      this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1035F, 0F);
      this.xrPictureBox3.Name = "xrPictureBox3";
      this.xrPictureBox3.SizeF = new System.Drawing.SizeF(64F, 64F);
      this.xrPictureBox3.Sizing = (ImageSizeMode) 4;
      this.xrControlStyle3.Name = "xrControlStyle3";
      this.xrControlStyle3.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
      this.xrControlStyle4.BackColor = System.Drawing.Color.FromArgb(220, 220, 220);
      this.xrControlStyle4.Name = "xrControlStyle4";
      this.xrControlStyle4.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
      this.xrControlStyle2.Name = "xrControlStyle2";
      this.xrControlStyle2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
      this.xrLabelTotalValue.Font = new DXFont("Arial", 12f, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[1]
      {
        new DXFontAdditionalProperty("GdiCharSet", (object) (byte) 0)
      });
      this.xrLabelTotalValue.LocationFloat = new DevExpress.Utils.PointFloat(830.157F, 4.999987F);
      this.xrLabelTotalValue.Name = "xrLabelTotalValue";
      this.xrLabelTotalValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2,2,0,0,100F);
      this.xrLabelTotalValue.SizeF = new System.Drawing.SizeF(258.843F, 21.87497F);
      this.xrLabelTotalValue.StylePriority.UseFont = false;
      this.xrLabelTotalValue.StylePriority.UsePadding = false;
      this.xrLabelTotalValue.StylePriority.UseTextAlignment = false;
      this.xrLabelTotalValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      this.ReportFooter.Controls.AddRange(new XRControl[1]
      {
        this.xrLabelTotalValue
      });
      this.ReportFooter.HeightF = 31.87497f;
      this.ReportFooter.Name = "ReportFooter";
      this.ReportFooter.PrintAtBottom = true;
      this.ReportFooter.StylePriority.UseTextAlignment = false;
      this.ReportFooter.TextAlignment = (DevExpress.XtraPrinting.TextAlignment) 1024;
      this.Bands.AddRange(new Band[7]
      {
        this.Detail,
        this.PageHeader,
        this.TopMargin,
        this.ReportHeader,
        this.BottomMargin,
        this.PageFooter,
        this.ReportFooter
      });
      this.Landscape = true;
      this.Margins = new DXMargins(40f, 30f, 20f, 0.0f);
      this.PageHeight = 827;
      this.PageWidth = 1169;
      this.PaperKind = (DevExpress.Drawing.Printing.DXPaperKind) 9;
      this.StyleSheet.AddRange(new XRControlStyle[4]
      {
        this.xrControlStyle1,
        this.xrControlStyle2,
        this.xrControlStyle3,
        this.xrControlStyle4
      });
      this.Version = "24.2";
      xrWatermark1.Id = "Watermark1";
      this.Watermarks.AddRange(new DevExpress.XtraPrinting.Drawing.Watermark[1]
      {
        (DevExpress.XtraPrinting.Drawing.Watermark) xrWatermark1
      });
      ((ISupportInitialize) this.xrTable1).EndInit();
      ((ISupportInitialize) this.xrTable2).EndInit();
      ((ISupportInitialize) this).EndInit();
    }
  }
}
