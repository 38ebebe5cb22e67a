/*
 * Builds a landscape A4 report of vehicle and visitor movements. The report header holds a logo, a
 * title and a period, the page header holds column captions, each detail row is bound to one data
 * row, and the footer shows the print time, the user and the page count. The constructor lays out
 * every control and then sets the localized captions. The caller then calls addReportData, which
 * may swap the logo, fills in the period and username, reapplies the captions and binds the
 * DataTable.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;

namespace time.track
{
    public class XtraReportEntryControlExternal : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Provides the parameters, database access and current user. Only addReportData reads it.
        /// </summary>
        private readonly Logic _logic;

        private IContainer components;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabelP;
        private DetailBand Detail;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell12;
        private BottomMarginBand BottomMargin;
        private XRLabel xrLabel_report;
        private PageHeaderBand PageHeader;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell4;
        private TopMarginBand TopMargin;
        private XRPictureBox xrPictureBox1;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel_DateHour;
        private XRLine xrLine3;
        private XRLine xrLine2;
        private XRLabel xrLabel2;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabelUsername;
        private XRLabel xrLabelTimePeriod;
        private XRControlStyle xrControlStyle1;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrLabelReportTitle;
        private XRPictureBox xrPictureBox3;
        private XRControlStyle xrControlStyle3;
        private XRControlStyle xrControlStyle4;
        private XRControlStyle xrControlStyle2;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell11;

        public XtraReportEntryControlExternal(Logic logic)
        {
            // Must run before setLanguage, because setLanguage writes to cells that
            // InitializeComponent creates.
            InitializeComponent();          
            _logic = logic;
            setLanguage();
        }

        public void addReportData(System.Data.DataTable data, string timePeriod, bool brandConfig)
        {
            try
            {
                // Because && binds tighter than ||, brandConfig alone is enough to load a logo.
                // Without it, a logo loads only when the configured name is neither of the two
                // built-in files. Otherwise the embedded report_logo resource stays in place.
                if(brandConfig || 
                    !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") 
                    && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg"))
                {
                    var profilePicture = _logic.DbMethods.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true);
                    // Tries the profile-picture lookup first. When that conversion yields null, ??
                    // falls back to the employee-picture lookup for the same logo name.
                    xrPictureBox1.Image = Utils.SafeImageFromBytes(profilePicture) ?? Utils.SafeImageFromBytes(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (System.Exception e)
            {
                // A logo failure is logged and swallowed, so the period, user and data are still
                // set below.
                Shared.Log.Error("addData: " + e.Message, e);
            }

            xrLabelTimePeriod.Text = timePeriod;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            
            // The Resx values are read again at call time, so the captions reflect the culture
            // that is active now rather than at construction.
            setLanguage();

            // Binding comes last. Expressions such as [date] and [vehicle] in the detail cells
            // resolve against columns of this table, giving one detail row per DataRow.
            this.DataSource = data;
        }

        private Bitmap Bytes2Bitmap(byte[] bytes) { return new Bitmap(new MemoryStream(bytes)); }

        private void setLanguage()
        {
            xrTableCell10.Text = Resx.Date;
            xrTableCell1.Text = Resx.Truck;
            xrTableCell4.Text = Resx.Trailer;

            xrTableCell35.Text = Resx.Company;
            xrTableCell33.Text = Resx.Employees;
            xrTableCell36.Text = Resx.Visitors;
            xrTableCell32.Text = Resx.Entry;
            xrTableCell37.Text = Resx.Exit;
            xrTableCell34.Text = Resx.Service;
            xrTableCell38.Text = Resx.Description;
            xrTableCell31.Text = Resx.Notes;
            // The neighbouring caption xrTableCell9 is not assigned here and keeps the text set in
            // InitializeComponent.
            xrTableCell11.Text = Resx.QtyWeight;
            xrTableCell40.Text = Resx.UserEntry;
            xrTableCell3.Text = Resx.UserExit;

            xrLabelReportTitle.Text = Resx.Movements;
            xrLabelP.Text = Resx.FilterDateRangePicker + ":";
            xrLabel2.Text = Resx.User + ":";
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour + ":";
            // {0} is the current page number and {1} is the total page count.
            xrPageInfo.TextFormatString = Resx.Page0Of1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both tables have 15 cells in the same column order with matching weights, so each
        /// caption sits above its data column. Their width of 1149 equals the page width of 1169
        /// minus the left and right margins of 11 and 9.
        /// </summary>
        private void InitializeComponent()
        {
            xrPageInfo1 = new XRPageInfo();
            xrLabelP = new XRLabel();
            Detail = new DetailBand();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell5 = new XRTableCell();
            xrTableCell12 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell23 = new XRTableCell();
            xrTableCell15 = new XRTableCell();
            xrTableCell24 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            xrTableCell25 = new XRTableCell();
            xrTableCell16 = new XRTableCell();
            xrTableCell26 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableCell13 = new XRTableCell();
            xrTableCell14 = new XRTableCell();
            xrTableCell27 = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            BottomMargin = new BottomMarginBand();
            xrLabel_report = new XRLabel();
            PageHeader = new PageHeaderBand();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            xrTableCell10 = new XRTableCell();
            xrTableCell1 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCell35 = new XRTableCell();
            xrTableCell33 = new XRTableCell();
            xrTableCell36 = new XRTableCell();
            xrTableCell32 = new XRTableCell();
            xrTableCell37 = new XRTableCell();
            xrTableCell34 = new XRTableCell();
            xrTableCell38 = new XRTableCell();
            xrTableCell31 = new XRTableCell();
            xrTableCell9 = new XRTableCell();
            xrTableCell11 = new XRTableCell();
            xrTableCell40 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            TopMargin = new TopMarginBand();
            xrPictureBox1 = new XRPictureBox();
            PageFooter = new PageFooterBand();
            xrLabel_DateHour = new XRLabel();
            xrLine3 = new XRLine();
            xrLine2 = new XRLine();
            xrLabel2 = new XRLabel();
            xrPageInfo = new XRPageInfo();
            xrLabelUsername = new XRLabel();
            xrLabelTimePeriod = new XRLabel();
            xrControlStyle1 = new XRControlStyle();
            ReportHeader = new ReportHeaderBand();
            xrLabelReportTitle = new XRLabel();
            xrPictureBox3 = new XRPictureBox();
            xrControlStyle3 = new XRControlStyle();
            xrControlStyle4 = new XRControlStyle();
            xrControlStyle2 = new XRControlStyle();
            ((ISupportInitialize)xrTable1).BeginInit();
            ((ISupportInitialize)xrTable2).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new DXFont("Arial", 9.75f);
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192f, 7.999992f);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrPageInfo1.PageInfo = PageInfo.DateTime;
            xrPageInfo1.SizeF = new SizeF(275.3106f, 23f);
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = TextAlignment.TopLeft;
            xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLabelP
            // 
            xrLabelP.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelP.Font = new DXFont("Arial", 9.75f, DXFontStyle.Bold);
            xrLabelP.LocationFloat = new DevExpress.Utils.PointFloat(0f, 77.10419f);
            xrLabelP.Name = "xrLabelP";
            xrLabelP.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelP.SizeF = new SizeF(59.375f, 17.04166f);
            xrLabelP.StylePriority.UseBackColor = false;
            xrLabelP.StylePriority.UseFont = false;
            xrLabelP.StylePriority.UseTextAlignment = false;
            xrLabelP.Text = "Período:";
            xrLabelP.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrTable1 });
            Detail.HeightF = 25f;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            xrTable1.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTable1.Font = new DXFont("Arial", 8f);
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrTable1.Name = "xrTable1";
            xrTable1.OddStyleName = "xrControlStyle4";
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            xrTable1.SizeF = new SizeF(1149f, 25f);
            xrTable1.StylePriority.UseBorders = false;
            xrTable1.StylePriority.UseFont = false;
            xrTable1.StylePriority.UseTextAlignment = false;
            xrTable1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell5, xrTableCell12, xrTableCell2, xrTableCell23, xrTableCell15, xrTableCell24, xrTableCell8, xrTableCell25, xrTableCell16, xrTableCell26, xrTableCell6, xrTableCell13, xrTableCell14, xrTableCell27, xrTableCell7 });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 1d;
            // 
            // xrTableCell5
            // 
            xrTableCell5.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell5.Font = new DXFont("Arial", 8f);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell5.StylePriority.UseBorders = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            xrTableCell5.Text = "[date]";
            xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell5.Weight = 0.060306525229310785;
            // 
            // xrTableCell12
            // 
            xrTableCell12.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell12.Font = new DXFont("Arial", 8f);
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell12.StylePriority.UseBorders = false;
            xrTableCell12.StylePriority.UseFont = false;
            xrTableCell12.StylePriority.UseTextAlignment = false;
            xrTableCell12.Text = "[vehicle]";
            xrTableCell12.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell12.Weight = 0.06030652710027548;
            // 
            // xrTableCell2
            // 
            xrTableCell2.Font = new DXFont("Arial", 8f);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.Text = "[trailer]";
            xrTableCell2.Weight = 0.06030655370553611;
            // 
            // xrTableCell23
            // 
            xrTableCell23.Font = new DXFont("Arial", 8f);
            xrTableCell23.Name = "xrTableCell23";
            xrTableCell23.StylePriority.UseFont = false;
            xrTableCell23.Text = "[company]";
            xrTableCell23.Weight = 0.060306548310861754;
            // 
            // xrTableCell15
            // 
            xrTableCell15.Font = new DXFont("Arial", 8f);
            xrTableCell15.Name = "xrTableCell15";
            xrTableCell15.StylePriority.UseFont = false;
            xrTableCell15.Text = "[employees]";
            xrTableCell15.Weight = 0.08615221849494956;
            // 
            // xrTableCell24
            // 
            xrTableCell24.Name = "xrTableCell24";
            xrTableCell24.Text = "[visitors]";
            xrTableCell24.Weight = 0.08615215605249066;
            // 
            // xrTableCell8
            // 
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Text = "[entryTime]";
            xrTableCell8.Weight = 0.0516913214522904;
            // 
            // xrTableCell25
            // 
            xrTableCell25.Name = "xrTableCell25";
            xrTableCell25.Text = "[exitTime]";
            xrTableCell25.Weight = 0.05169133848259561;
            // 
            // xrTableCell16
            // 
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.Text = "[service]";
            xrTableCell16.Weight = 0.08615211990159338;
            // 
            // xrTableCell26
            // 
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.Text = "[description]";
            xrTableCell26.Weight = 0.08615221431437593;
            // 
            // xrTableCell6
            // 
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Text = "[notes]";
            xrTableCell6.Weight = 0.0861521894709812;
            // 
            // xrTableCell13
            // 
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.Text = "[qtdDoc]";
            xrTableCell13.Weight = 0.05169127421123729;
            // 
            // xrTableCell14
            // 
            xrTableCell14.Name = "xrTableCell14";
            xrTableCell14.Text = "[qtdWeighbridge]";
            xrTableCell14.Weight = 0.05169127421123729;
            // 
            // xrTableCell27
            // 
            xrTableCell27.Name = "xrTableCell27";
            xrTableCell27.Text = "[userEntry]";
            xrTableCell27.Weight = 0.05599907911966402;
            // 
            // xrTableCell7
            // 
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Text = "[userExit]";
            xrTableCell7.Weight = 0.055137313056541085;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 0f;
            BottomMargin.Name = "BottomMargin";
            // 
            // xrLabel_report
            // 
            xrLabel_report.Font = new DXFont("Arial", 14.25f, DXFontStyle.Italic, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)0) });
            xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(682.3334f, 0f);
            xrLabel_report.Name = "xrLabel_report";
            xrLabel_report.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel_report.SizeF = new SizeF(397.9167f, 27.08333f);
            xrLabel_report.StylePriority.UseFont = false;
            xrLabel_report.StylePriority.UseTextAlignment = false;
            xrLabel_report.Text = "Relatório";
            xrLabel_report.TextAlignment = TextAlignment.TopRight;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] { xrTable2 });
            PageHeader.HeightF = 42f;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            PageHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            xrTable2.BackColor = Color.FromArgb(245, 245, 245);
            xrTable2.BorderColor = Color.FromArgb(64, 64, 64);
            xrTable2.Borders = BorderSide.All;
            xrTable2.Font = new DXFont("Arial", 9f, DXFontStyle.Bold);
            xrTable2.ForeColor = Color.FromArgb(64, 64, 64);
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrTable2.Name = "xrTable2";
            xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
            xrTable2.SizeF = new SizeF(1149f, 42f);
            xrTable2.StylePriority.UseBackColor = false;
            xrTable2.StylePriority.UseBorderColor = false;
            xrTable2.StylePriority.UseFont = false;
            xrTable2.StylePriority.UseForeColor = false;
            xrTable2.StylePriority.UseTextAlignment = false;
            xrTable2.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell10, xrTableCell1, xrTableCell4, xrTableCell35, xrTableCell33, xrTableCell36, xrTableCell32, xrTableCell37, xrTableCell34, xrTableCell38, xrTableCell31, xrTableCell9, xrTableCell11, xrTableCell40, xrTableCell3 });
            xrTableRow2.Font = new DXFont("Arial", 8.25f, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)0) });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrTableRow2.StylePriority.UseFont = false;
            xrTableRow2.StylePriority.UseTextAlignment = false;
            xrTableRow2.TextAlignment = TextAlignment.MiddleCenter;
            xrTableRow2.Weight = 1d;
            // 
            // xrTableCell10
            // 
            xrTableCell10.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell10.Borders = BorderSide.All;
            xrTableCell10.Font = new DXFont("Arial", 8.25f, DXFontStyle.Bold);
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell10.StylePriority.UseBackColor = false;
            xrTableCell10.StylePriority.UseBorders = false;
            xrTableCell10.StylePriority.UseFont = false;
            xrTableCell10.Text = "Data";
            xrTableCell10.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell10.Weight = 0.06030654516750947;
            // 
            // xrTableCell1
            // 
            xrTableCell1.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell1.Font = new DXFont("Arial", 8.25f, DXFontStyle.Bold);
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell1.StylePriority.UseBackColor = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UseTextAlignment = false;
            xrTableCell1.Text = "Camião";
            xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell1.Weight = 0.06030654240169012;
            // 
            // xrTableCell4
            // 
            xrTableCell4.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCell4.Font = new DXFont("Arial", 8.25f, DXFontStyle.Bold);
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrTableCell4.StylePriority.UseBackColor = false;
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.StylePriority.UseTextAlignment = false;
            xrTableCell4.Text = "Reboque";
            xrTableCell4.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell4.Weight = 0.060306542354553155;
            // 
            // xrTableCell35
            // 
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.Text = "Empresa";
            xrTableCell35.Weight = 0.06030654353276941;
            // 
            // xrTableCell33
            // 
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Text = "Funcionários";
            xrTableCell33.Weight = 0.08615220507344752;
            // 
            // xrTableCell36
            // 
            xrTableCell36.Name = "xrTableCell36";
            xrTableCell36.Text = "Visitantes";
            xrTableCell36.Weight = 0.08615220821037348;
            // 
            // xrTableCell32
            // 
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.Text = "Entrada";
            xrTableCell32.Weight = 0.05169132239421718;
            // 
            // xrTableCell37
            // 
            xrTableCell37.Name = "xrTableCell37";
            xrTableCell37.Text = "Saída";
            xrTableCell37.Weight = 0.051691322394217136;
            // 
            // xrTableCell34
            // 
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.Text = "Serviço";
            xrTableCell34.Weight = 0.08615220163748183;
            // 
            // xrTableCell38
            // 
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.Text = "Descrição";
            xrTableCell38.Weight = 0.08615220163748184;
            // 
            // xrTableCell31
            // 
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.Text = "Notas";
            xrTableCell31.Weight = 0.08615220338653777;
            // 
            // xrTableCell9
            // 
            xrTableCell9.Name = "xrTableCell9";
            xrTableCell9.Text = "Qtd Doc";
            xrTableCell9.Weight = 0.05169132220682825;
            // 
            // xrTableCell11
            // 
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Text = "Qtd Báscula";
            xrTableCell11.Weight = 0.051691322206828254;
            // 
            // xrTableCell40
            // 
            xrTableCell40.Name = "xrTableCell40";
            xrTableCell40.Text = "Utilizador entrada";
            xrTableCell40.Weight = 0.0559989354286846;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Text = "Utilizador saída";
            xrTableCell3.Weight = 0.05513741897535107;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 20f;
            TopMargin.Name = "TopMargin";
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ImageSource = new ImageSource(time.track.logic.Properties.Resources.report_logo, true);
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new SizeF(225f, 75f);
            xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] { xrPageInfo1, xrLabel_DateHour, xrLine3, xrLine2, xrLabel2, xrPageInfo, xrLabelUsername });
            PageFooter.HeightF = 30.99999f;
            PageFooter.Name = "PageFooter";
            // 
            // xrLabel_DateHour
            // 
            xrLabel_DateHour.Font = new DXFont("Arial", 9.75f, DXFontStyle.Bold);
            xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0f, 7.999992f);
            xrLabel_DateHour.Name = "xrLabel_DateHour";
            xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel_DateHour.SizeF = new SizeF(88.54187f, 23f);
            xrLabel_DateHour.StylePriority.UseFont = false;
            xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            xrLabel_DateHour.Text = "Data / Hora:";
            // 
            // xrLine3
            // 
            xrLine3.BorderColor = Color.Black;
            xrLine3.ForeColor = Color.FromArgb(120, 30, 76);
            xrLine3.LineStyle = DXDashStyle.Dash;
            xrLine3.LineWidth = 2f;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f);
            xrLine3.Name = "xrLine3";
            xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            xrLine3.SizeF = new SizeF(1149f, 8f);
            xrLine3.StylePriority.UseBorderColor = false;
            xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLine2
            // 
            xrLine2.LineDirection = LineDirection.BackSlant;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(542.7498f, 7.999992f);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new SizeF(33.33331f, 23f);
            // 
            // xrLabel2
            // 
            xrLabel2.Font = new DXFont("Arial", 9.75f, DXFontStyle.Bold);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(576.0831f, 7.999992f);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabel2.SizeF = new SizeF(88.54187f, 23f);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "Utilizador:";
            // 
            // xrPageInfo
            // 
            xrPageInfo.Font = new DXFont("Arial", 9.75f);
            xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1026.083f, 7.999992f);
            xrPageInfo.Name = "xrPageInfo";
            xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrPageInfo.SizeF = new SizeF(122.9168f, 23f);
            xrPageInfo.StylePriority.UseFont = false;
            xrPageInfo.TextAlignment = TextAlignment.TopRight;
            xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // xrLabelUsername
            // 
            xrLabelUsername.Font = new DXFont("Arial", 9.75f);
            xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(664.6251f, 7.999992f);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelUsername.SizeF = new SizeF(311.4582f, 23f);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrLabelTimePeriod
            // 
            xrLabelTimePeriod.BackColor = Color.FromArgb(245, 245, 245);
            xrLabelTimePeriod.Font = new DXFont("Arial", 9.75f);
            xrLabelTimePeriod.LocationFloat = new DevExpress.Utils.PointFloat(59.375f, 77.10419f);
            xrLabelTimePeriod.Name = "xrLabelTimePeriod";
            xrLabelTimePeriod.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelTimePeriod.SizeF = new SizeF(1089.625f, 17.04167f);
            xrLabelTimePeriod.StylePriority.UseBackColor = false;
            xrLabelTimePeriod.StylePriority.UseFont = false;
            xrLabelTimePeriod.Text = "xrLabelTimePeriod";
            xrLabelTimePeriod.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.BackColor = Color.FromArgb(220, 220, 220);
            xrControlStyle1.Name = "xrControlStyle1";
            xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { xrLabelP, xrLabelTimePeriod, xrLabelReportTitle, xrLabel_report, xrPictureBox3, xrPictureBox1 });
            ReportHeader.HeightF = 97.20837f;
            ReportHeader.Name = "ReportHeader";
            // 
            // xrLabelReportTitle
            // 
            xrLabelReportTitle.Font = new DXFont("Arial", 14.25f, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)0) });
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(682.3334f, 27.08333f);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            xrLabelReportTitle.SizeF = new SizeF(397.9166f, 37.49997f);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UsePadding = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "Movimentos";
            xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            // 
            // xrPictureBox3
            // 
            xrPictureBox3.ImageSource = new ImageSource(time.track.logic.Properties.Resources.r_registo_movimentos_xl, true);
            xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1085f, 0f);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new SizeF(64f, 64f);
            xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;
            // 
            // xrControlStyle3
            // 
            xrControlStyle3.Name = "xrControlStyle3";
            xrControlStyle3.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            // 
            // xrControlStyle4
            // 
            xrControlStyle4.BackColor = Color.FromArgb(220, 220, 220);
            xrControlStyle4.Name = "xrControlStyle4";
            xrControlStyle4.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            // 
            // xrControlStyle2
            // 
            xrControlStyle2.Name = "xrControlStyle2";
            xrControlStyle2.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            // 
            // XtraReportEntryControlExternal
            // 
            this.Bands.AddRange(new Band[] { Detail, PageHeader, TopMargin, ReportHeader, BottomMargin, PageFooter });
            this.Landscape = true;
            this.Margins = new DXMargins(11f, 9f, 20f, 0f);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = DXPaperKind.A4;
            this.StyleSheet.AddRange(new XRControlStyle[] { xrControlStyle1, xrControlStyle2, xrControlStyle3, xrControlStyle4 });
            this.Version = "20.1";
            ((ISupportInitialize)xrTable1).EndInit();
            ((ISupportInitialize)xrTable2).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
