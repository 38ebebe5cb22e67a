/*
 * Builds a landscape A4 DevExpress report with one row per DataTable record: a day, a terminal
 * name, 24 hourly counts and a total, followed by a group footer that shows an overall total. The
 * constructor lays out the bands in InitializeComponent and then replaces the designer's
 * Portuguese texts with Resx strings. Callers then call addReportData, which may swap the logo,
 * fills the period, user and totals labels, and binds the data last. The bracketed texts in the
 * detail cells are the DataTable column names that each cell shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.logic.Resources.Localization;

namespace time.track
{
    public class SportReportCountAccessHour : XtraReport
    {
        /// <summary>
        /// Supplies the company-logo parameter, database access and the current user's name to
        /// addReportData.
        /// </summary>
        private readonly logic.Logic _logic;
        /// <summary>
        /// Only disposed when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCellScheduleHours;
        private XRTableCell xrTableCellBreaksTime;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private GroupFooterBand GroupFooter1;
        private ReportHeaderBand ReportHeader;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCell41;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell45;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCell48;
        /// <summary>
        /// Gainsboro background used as the detail table's OddStyleName, so alternate rows are
        /// shaded.
        /// </summary>
        private XRControlStyle xrControlStyle1;
        private XRTable xrTable5;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell102;
        /// <summary>
        /// Receives the caller's preformatted totals string in the footer.
        /// </summary>
        private XRTableCell xrTableCell103;
        private XRTableCell xrTableCell52;
        private XRPictureBox xrPictureBox1;
        private XRPictureBox xrPictureBox3;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRLabel xrLabelTimePeriod;
        private XRLabel xrLabel3;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell51;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell31;
        private PageFooterBand PageFooter;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabel2;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;

        /// <summary>
        /// setLanguage has to run after InitializeComponent, because the controls it writes to do
        /// not exist before that call.
        /// </summary>
        public SportReportCountAccessHour(logic.Logic logic)
        {
            InitializeComponent();
            _logic = logic;
            setLanguage();
        }
        /// <summary>
        /// The timePeriod, totals and user name values all land in fixed labels, while the rows
        /// themselves come only from the DataTable.
        /// </summary>
        public void addReportData(DataTable data, string timePeriod, string totals, string labelType, bool brandConfig)
        {
            try
            {
                // The stored logo is loaded when brandConfig is true or when the configured logo
                // name matches neither of the two listed file names; otherwise the designer's
                // embedded logo stays.
                if (brandConfig || (!_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png") && !_logic.Parameters.ParametersDto.CompanyLogo.Equals("report_logo.jpg")))
                {
                    var db = _logic.DbMethods;
                    // Tenta carregar com tratamento de erros (usa helper Utils.SafeImageFromBytes existente)
                    Image img = logic.Utils.SafeImageFromBytes(
                        db.getEmployeeProfilePicture(_logic.Parameters.ParametersDto.CompanyLogo, "99999999-9999-9999-9999-999999999999", true)
                    );
                    // Se o logo específico falhar, usa o logo geral como fallback
                    xrPictureBox1.Image = img ??
                                         logic.Utils.SafeImageFromBytes(db.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception e)
            {
                // Any failure while loading the logo is logged and swallowed, so the report still
                // renders with the remaining fields.
                utils.Shared.Log.Error("addData: " + e.Message, e);
            }
            xrLabelTimePeriod.Text = timePeriod;
            xrLabelUsername.Text = _logic.EmployeeDetails.User.Username;
            xrTableCell103.Text = totals;
            // Re-reads the Resx strings, so the texts follow the resource culture that is in
            // effect at this call.
            setLanguage();
            // Set last; the report prints one detail row per table row.
            DataSource = data;
        }
        private Bitmap Bytes2Bitmap(byte[] bytes)
        {
            return (new Bitmap((new System.IO.MemoryStream(bytes))));
        }
        /// <summary>
        /// Only the day, terminal, total and label captions are localized; the hour headers are
        /// literal text.
        /// </summary>
        private void setLanguage()
        {
            xrLabel2.Text = Resx.User + ":";

            xrTableCell51.Text = Resx.Day;
            xrTableCell4.Text = Resx.Terminal3;

            // The bound hour columns are named one to twentyfour, so column "one" sits under "0h"
            // and "twentyfour" sits under "23h".
            xrTableCell8.Text = "0h";
            xrTableCell5.Text = "1h";
            xrTableCell10.Text = "2h";
            xrTableCell1.Text = "3h";
            xrTableCell2.Text = "4h";
            xrTableCell3.Text = "5h";
            xrTableCell28.Text = "6h";
            xrTableCell29.Text = "7h";
            xrTableCell30.Text = "8h";
            xrTableCell19.Text = "9h";
            xrTableCell20.Text = "10h";
            xrTableCell17.Text = "11h";
            xrTableCell21.Text = "12h";
            xrTableCell18.Text = "13h";
            xrTableCell22.Text = "14h";
            xrTableCell14.Text = "15h";
            xrTableCell23.Text = "16h";
            xrTableCell16.Text = "17h";
            xrTableCell24.Text = "18h";
            xrTableCell15.Text = "19h";
            xrTableCell27.Text = "20h";
            xrTableCell25.Text = "21h";
            xrTableCell26.Text = "22h";
            xrTableCell13.Text = "23h";
            xrTableCell31.Text = Resx.Total;

            xrLabelReportTitle.Text = Resx.ViewsHour;
            xrTableCell102.Text = Resx.TotalAccessTerminals;
            xrLabel3.Text = Resx.Day + ":";
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour + ":";
            // The resource string must keep {0} for the current page and {1} for the page count.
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
        /// Header and detail cells pair up column by column with equal weights, so a width change
        /// to one must be matched in the other. Tables are 1099 wide, which is the 1169 page width
        /// minus the 40 and 30 side margins, and the footer totals table starts at 848.6722 so
        /// that, with width 250.3278, it ends at 1099 too.
        /// </summary>
        private void InitializeComponent()
        {
            Detail = new DetailBand();
            xrTable3 = new XRTable();
            xrTableRow3 = new XRTableRow();
            xrTableCell52 = new XRTableCell();
            xrTableCell12 = new XRTableCell();
            xrTableCell9 = new XRTableCell();
            xrTableCell11 = new XRTableCell();
            xrTableCellScheduleHours = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableCell37 = new XRTableCell();
            xrTableCell38 = new XRTableCell();
            xrTableCell35 = new XRTableCell();
            xrTableCell36 = new XRTableCell();
            xrTableCell33 = new XRTableCell();
            xrTableCell34 = new XRTableCell();
            xrTableCell32 = new XRTableCell();
            xrTableCell39 = new XRTableCell();
            xrTableCell43 = new XRTableCell();
            xrTableCell41 = new XRTableCell();
            xrTableCell42 = new XRTableCell();
            xrTableCell40 = new XRTableCell();
            xrTableCell44 = new XRTableCell();
            xrTableCell46 = new XRTableCell();
            xrTableCell45 = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            xrTableCell47 = new XRTableCell();
            xrTableCellBreaksTime = new XRTableCell();
            xrTableCell50 = new XRTableCell();
            xrTableCell49 = new XRTableCell();
            xrTableCell48 = new XRTableCell();
            PageHeader = new PageHeaderBand();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            xrTableCell51 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            xrTableCell28 = new XRTableCell();
            xrTableCell29 = new XRTableCell();
            xrTableCell30 = new XRTableCell();
            xrTableCell19 = new XRTableCell();
            xrTableCell20 = new XRTableCell();
            xrTableCell17 = new XRTableCell();
            xrTableCell21 = new XRTableCell();
            xrTableCell18 = new XRTableCell();
            xrTableCell22 = new XRTableCell();
            xrTableCell14 = new XRTableCell();
            xrTableCell23 = new XRTableCell();
            xrTableCell16 = new XRTableCell();
            xrTableCell24 = new XRTableCell();
            xrTableCell15 = new XRTableCell();
            xrTableCell27 = new XRTableCell();
            xrTableCell25 = new XRTableCell();
            xrTableCell26 = new XRTableCell();
            xrTableCell13 = new XRTableCell();
            xrTableCell31 = new XRTableCell();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            GroupFooter1 = new GroupFooterBand();
            xrTable5 = new XRTable();
            xrTableRow5 = new XRTableRow();
            xrTableCell102 = new XRTableCell();
            xrTableCell103 = new XRTableCell();
            ReportHeader = new ReportHeaderBand();
            xrPictureBox1 = new XRPictureBox();
            xrPictureBox3 = new XRPictureBox();
            xrLabel_report = new XRLabel();
            xrLabelReportTitle = new XRLabel();
            xrLabelTimePeriod = new XRLabel();
            xrLabel3 = new XRLabel();
            xrControlStyle1 = new XRControlStyle();
            PageFooter = new PageFooterBand();
            xrLabelUsername = new XRLabel();
            xrPageInfo = new XRPageInfo();
            xrLabel2 = new XRLabel();
            xrLine2 = new XRLine();
            xrLine3 = new XRLine();
            xrLabel_DateHour = new XRLabel();
            xrPageInfo1 = new XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)xrTable3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Borders = BorderSide.Left | BorderSide.Right;
            Detail.Controls.AddRange(new XRControl[] { xrTable3 });
            Detail.HeightF = 25F;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            Detail.StylePriority.UseBorders = false;
            Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable3
            // 
            xrTable3.Borders = BorderSide.All;
            xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable3.Name = "xrTable3";
            xrTable3.OddStyleName = "xrControlStyle1";
            xrTable3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow3 });
            xrTable3.SizeF = new SizeF(1099F, 25F);
            xrTable3.StylePriority.UseBorders = false;
            xrTable3.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new XRTableCell[] {
                xrTableCell52, xrTableCell12, xrTableCell9, xrTableCell11, xrTableCellScheduleHours, xrTableCell6,
                xrTableCell37, xrTableCell38, xrTableCell35, xrTableCell36, xrTableCell33, xrTableCell34,
                xrTableCell32, xrTableCell39, xrTableCell43, xrTableCell41, xrTableCell42, xrTableCell40,
                xrTableCell44, xrTableCell46, xrTableCell45, xrTableCell7, xrTableCell47, xrTableCellBreaksTime,
                xrTableCell50, xrTableCell49, xrTableCell48 });
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow3.TextAlignment = TextAlignment.TopLeft;
            xrTableRow3.Weight = 1D;
            // 
            // xrTableCell52
            // 
            xrTableCell52.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell52.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell52.Name = "xrTableCell52";
            xrTableCell52.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell52.StylePriority.UseBorders = false;
            xrTableCell52.StylePriority.UseFont = false;
            xrTableCell52.StylePriority.UseTextAlignment = false;
            xrTableCell52.Text = "[Dia]";
            xrTableCell52.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell52.Weight = 0.04666666666666667D;
            // 
            // xrTableCell12
            // 
            xrTableCell12.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell12.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell12.StylePriority.UseBorders = false;
            xrTableCell12.StylePriority.UseFont = false;
            xrTableCell12.StylePriority.UseTextAlignment = false;
            xrTableCell12.Text = "[name]";
            xrTableCell12.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell12.Weight = 0.07333333463750333D;
            // 
            // xrTableCell9
            // 
            xrTableCell9.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell9.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell9.Name = "xrTableCell9";
            xrTableCell9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell9.StylePriority.UseBorders = false;
            xrTableCell9.StylePriority.UseFont = false;
            xrTableCell9.StylePriority.UseTextAlignment = false;
            xrTableCell9.Text = "[one]";
            xrTableCell9.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell9.Weight = 0.027777781690287794D;
            // 
            // xrTableCell11
            // 
            xrTableCell11.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell11.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell11.StylePriority.UseBorders = false;
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.StylePriority.UseTextAlignment = false;
            xrTableCell11.Text = "[two]";
            xrTableCell11.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell11.Weight = 0.027777772561097758D;
            // 
            // xrTableCellScheduleHours
            // 
            xrTableCellScheduleHours.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCellScheduleHours.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCellScheduleHours.Name = "xrTableCellScheduleHours";
            xrTableCellScheduleHours.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellScheduleHours.StylePriority.UseBorders = false;
            xrTableCellScheduleHours.StylePriority.UseFont = false;
            xrTableCellScheduleHours.Text = "[three]";
            xrTableCellScheduleHours.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCellScheduleHours.Weight = 0.03666666666666667D;
            // 
            // xrTableCell6
            // 
            xrTableCell6.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell6.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell6.StylePriority.UseBorders = false;
            xrTableCell6.StylePriority.UseFont = false;
            xrTableCell6.StylePriority.UseTextAlignment = false;
            xrTableCell6.Text = "[four]";
            xrTableCell6.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell6.Weight = 0.03666666666666667D;
            // 
            // xrTableCell37
            // 
            xrTableCell37.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell37.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell37.Name = "xrTableCell37";
            xrTableCell37.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell37.StylePriority.UseBorders = false;
            xrTableCell37.StylePriority.UseFont = false;
            xrTableCell37.StylePriority.UseTextAlignment = false;
            xrTableCell37.Text = "[five]";
            xrTableCell37.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell37.Weight = 0.03666666666666667D;
            // 
            // xrTableCell38
            // 
            xrTableCell38.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell38.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell38.StylePriority.UseBorders = false;
            xrTableCell38.StylePriority.UseFont = false;
            xrTableCell38.StylePriority.UseTextAlignment = false;
            xrTableCell38.Text = "[six]";
            xrTableCell38.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell38.Weight = 0.03666666666666667D;
            // 
            // xrTableCell35
            // 
            xrTableCell35.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell35.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell35.StylePriority.UseBorders = false;
            xrTableCell35.StylePriority.UseFont = false;
            xrTableCell35.StylePriority.UseTextAlignment = false;
            xrTableCell35.Text = "[seven]";
            xrTableCell35.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell35.Weight = 0.03666666666666667D;
            // 
            // xrTableCell36
            // 
            xrTableCell36.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell36.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell36.Name = "xrTableCell36";
            xrTableCell36.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell36.StylePriority.UseBorders = false;
            xrTableCell36.StylePriority.UseFont = false;
            xrTableCell36.StylePriority.UseTextAlignment = false;
            xrTableCell36.Text = "[eight]";
            xrTableCell36.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell36.Weight = 0.03666666666666667D;
            // 
            // xrTableCell33
            // 
            xrTableCell33.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell33.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell33.StylePriority.UseBorders = false;
            xrTableCell33.StylePriority.UseFont = false;
            xrTableCell33.StylePriority.UseTextAlignment = false;
            xrTableCell33.Text = "[nine]";
            xrTableCell33.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell33.Weight = 0.03666666666666667D;
            // 
            // xrTableCell34
            // 
            xrTableCell34.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell34.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell34.StylePriority.UseBorders = false;
            xrTableCell34.StylePriority.UseFont = false;
            xrTableCell34.StylePriority.UseTextAlignment = false;
            xrTableCell34.Text = "[ten]";
            xrTableCell34.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell34.Weight = 0.03666666666666667D;
            // 
            // xrTableCell32
            // 
            xrTableCell32.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell32.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell32.StylePriority.UseBorders = false;
            xrTableCell32.StylePriority.UseFont = false;
            xrTableCell32.StylePriority.UseTextAlignment = false;
            xrTableCell32.Text = "[eleven]";
            xrTableCell32.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell32.Weight = 0.03666666666666667D;
            // 
            // xrTableCell39
            // 
            xrTableCell39.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell39.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell39.Name = "xrTableCell39";
            xrTableCell39.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell39.StylePriority.UseBorders = false;
            xrTableCell39.StylePriority.UseFont = false;
            xrTableCell39.StylePriority.UseTextAlignment = false;
            xrTableCell39.Text = "[twelve]";
            xrTableCell39.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell39.Weight = 0.035555555555555556D;
            // 
            // xrTableCell43
            // 
            xrTableCell43.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell43.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell43.Name = "xrTableCell43";
            xrTableCell43.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell43.StylePriority.UseBorders = false;
            xrTableCell43.StylePriority.UseFont = false;
            xrTableCell43.StylePriority.UseTextAlignment = false;
            xrTableCell43.Text = "[thirteen]";
            xrTableCell43.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell43.Weight = 0.03111111111111111D;
            // 
            // xrTableCell41
            // 
            xrTableCell41.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell41.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell41.Name = "xrTableCell41";
            xrTableCell41.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell41.StylePriority.UseBorders = false;
            xrTableCell41.StylePriority.UseFont = false;
            xrTableCell41.StylePriority.UseTextAlignment = false;
            xrTableCell41.Text = "[fourteen]";
            xrTableCell41.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell41.Weight = 0.03333333333333333D;
            // 
            // xrTableCell42
            // 
            xrTableCell42.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell42.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell42.Name = "xrTableCell42";
            xrTableCell42.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell42.StylePriority.UseBorders = false;
            xrTableCell42.StylePriority.UseFont = false;
            xrTableCell42.StylePriority.UseTextAlignment = false;
            xrTableCell42.Text = "[fifteen]";
            xrTableCell42.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell42.Weight = 0.03333333333333333D;
            // 
            // xrTableCell40
            // 
            xrTableCell40.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell40.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell40.Name = "xrTableCell40";
            xrTableCell40.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell40.StylePriority.UseBorders = false;
            xrTableCell40.StylePriority.UseFont = false;
            xrTableCell40.StylePriority.UseTextAlignment = false;
            xrTableCell40.Text = "[sixteen]";
            xrTableCell40.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell40.Weight = 0.034444444444444444D;
            // 
            // xrTableCell44
            // 
            xrTableCell44.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell44.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell44.Name = "xrTableCell44";
            xrTableCell44.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell44.StylePriority.UseBorders = false;
            xrTableCell44.StylePriority.UseFont = false;
            xrTableCell44.StylePriority.UseTextAlignment = false;
            xrTableCell44.Text = "[seventeen]";
            xrTableCell44.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell44.Weight = 0.03333333333333333D;
            // 
            // xrTableCell46
            // 
            xrTableCell46.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell46.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell46.Name = "xrTableCell46";
            xrTableCell46.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell46.StylePriority.UseBorders = false;
            xrTableCell46.StylePriority.UseFont = false;
            xrTableCell46.StylePriority.UseTextAlignment = false;
            xrTableCell46.Text = "[eighteen]";
            xrTableCell46.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell46.Weight = 0.03D;
            // 
            // xrTableCell45
            // 
            xrTableCell45.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell45.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell45.Name = "xrTableCell45";
            xrTableCell45.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell45.StylePriority.UseBorders = false;
            xrTableCell45.StylePriority.UseFont = false;
            xrTableCell45.StylePriority.UseTextAlignment = false;
            xrTableCell45.Text = "[nineteen]";
            xrTableCell45.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell45.Weight = 0.035555555555555556D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell7.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell7.StylePriority.UseBorders = false;
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UseTextAlignment = false;
            xrTableCell7.Text = "[twenty]";
            xrTableCell7.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell7.Weight = 0.03666666666666667D;
            // 
            // xrTableCell47
            // 
            xrTableCell47.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell47.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell47.Name = "xrTableCell47";
            xrTableCell47.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell47.StylePriority.UseBorders = false;
            xrTableCell47.StylePriority.UseFont = false;
            xrTableCell47.StylePriority.UseTextAlignment = false;
            xrTableCell47.Text = "[twentyone]";
            xrTableCell47.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell47.Weight = 0.03666666666666667D;
            // 
            // xrTableCellBreaksTime
            // 
            xrTableCellBreaksTime.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCellBreaksTime.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCellBreaksTime.Name = "xrTableCellBreaksTime";
            xrTableCellBreaksTime.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellBreaksTime.StylePriority.UseBorders = false;
            xrTableCellBreaksTime.StylePriority.UseFont = false;
            xrTableCellBreaksTime.Text = "[twentytwo]";
            xrTableCellBreaksTime.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCellBreaksTime.Weight = 0.03666666666666667D;
            // 
            // xrTableCell50
            // 
            xrTableCell50.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell50.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell50.Name = "xrTableCell50";
            xrTableCell50.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell50.StylePriority.UseBorders = false;
            xrTableCell50.StylePriority.UseFont = false;
            xrTableCell50.StylePriority.UseTextAlignment = false;
            xrTableCell50.Text = "[twentytree]";
            xrTableCell50.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell50.Weight = 0.03666666666666667D;
            // 
            // xrTableCell49
            // 
            xrTableCell49.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell49.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell49.Name = "xrTableCell49";
            xrTableCell49.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell49.StylePriority.UseBorders = false;
            xrTableCell49.StylePriority.UseFont = false;
            xrTableCell49.StylePriority.UseTextAlignment = false;
            xrTableCell49.Text = "[twentyfour]";
            xrTableCell49.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell49.Weight = 0.03666666666666667D;
            // 
            // xrTableCell48
            // 
            xrTableCell48.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell48.Font = new DevExpress.Drawing.DXFont("Arial", 7.5F);
            xrTableCell48.Name = "xrTableCell48";
            xrTableCell48.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell48.StylePriority.UseBorders = false;
            xrTableCell48.StylePriority.UseFont = false;
            xrTableCell48.StylePriority.UseTextAlignment = false;
            xrTableCell48.Text = "[total]";
            xrTableCell48.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell48.Weight = 0.044444444444444446D;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] { xrTable2 });
            PageHeader.HeightF = 42F;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            PageHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            xrTable2.BackColor = Color.WhiteSmoke;
            xrTable2.BorderColor = Color.FromArgb(64, 64, 64);
            xrTable2.Borders = BorderSide.All;
            xrTable2.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
            xrTable2.ForeColor = Color.FromArgb(64, 64, 64);
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable2.Name = "xrTable2";
            xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
            xrTable2.SizeF = new SizeF(1099F, 42F);
            xrTable2.StylePriority.UseBackColor = false;
            xrTable2.StylePriority.UseBorderColor = false;
            xrTable2.StylePriority.UseFont = false;
            xrTable2.StylePriority.UseForeColor = false;
            xrTable2.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] {
                xrTableCell51, xrTableCell4, xrTableCell8, xrTableCell5, xrTableCell10, xrTableCell1,
                xrTableCell2, xrTableCell3, xrTableCell28, xrTableCell29, xrTableCell30, xrTableCell19,
                xrTableCell20, xrTableCell17, xrTableCell21, xrTableCell18, xrTableCell22, xrTableCell14,
                xrTableCell23, xrTableCell16, xrTableCell24, xrTableCell15, xrTableCell27, xrTableCell25,
                xrTableCell26, xrTableCell13, xrTableCell31 });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow2.TextAlignment = TextAlignment.TopLeft;
            xrTableRow2.Weight = 1D;
            // 
            // xrTableCell51
            // 
            xrTableCell51.BackColor = Color.WhiteSmoke;
            xrTableCell51.Borders = BorderSide.All;
            xrTableCell51.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell51.Name = "xrTableCell51";
            xrTableCell51.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell51.StylePriority.UseBackColor = false;
            xrTableCell51.StylePriority.UseBorders = false;
            xrTableCell51.StylePriority.UseFont = false;
            xrTableCell51.StylePriority.UseTextAlignment = false;
            xrTableCell51.Text = "Dia";
            xrTableCell51.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell51.Weight = 0.046666670579176686D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.BackColor = Color.WhiteSmoke;
            xrTableCell4.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell4.StylePriority.UseBackColor = false;
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.StylePriority.UseTextAlignment = false;
            xrTableCell4.Text = "Terminal";
            xrTableCell4.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell4.Weight = 0.07333332942082331D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.BackColor = Color.WhiteSmoke;
            xrTableCell8.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell8.StylePriority.UseBackColor = false;
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.StylePriority.UseTextAlignment = false;
            xrTableCell8.Text = "0h";
            xrTableCell8.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell8.Weight = 0.027777777777777776D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.BackColor = Color.WhiteSmoke;
            xrTableCell5.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell5.StylePriority.UseBackColor = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            xrTableCell5.Text = "1h";
            xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell5.Weight = 0.027777777777777776D;
            // 
            // xrTableCell10
            // 
            xrTableCell10.BackColor = Color.WhiteSmoke;
            xrTableCell10.Borders = BorderSide.All;
            xrTableCell10.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell10.StylePriority.UseBackColor = false;
            xrTableCell10.StylePriority.UseBorders = false;
            xrTableCell10.StylePriority.UseFont = false;
            xrTableCell10.Text = "2h";
            xrTableCell10.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell10.Weight = 0.03666666666666667D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.BackColor = Color.WhiteSmoke;
            xrTableCell1.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1.StylePriority.UseBackColor = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UseTextAlignment = false;
            xrTableCell1.Text = "3h";
            xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell1.Weight = 0.03666666666666667D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.BackColor = Color.WhiteSmoke;
            xrTableCell2.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell2.StylePriority.UseBackColor = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            xrTableCell2.Text = "4h";
            xrTableCell2.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell2.Weight = 0.03666666666666667D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.BackColor = Color.WhiteSmoke;
            xrTableCell3.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell3.StylePriority.UseBackColor = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            xrTableCell3.Text = "5h";
            xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell3.Weight = 0.03666666666666667D;
            // 
            // xrTableCell28
            // 
            xrTableCell28.BackColor = Color.WhiteSmoke;
            xrTableCell28.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell28.Name = "xrTableCell28";
            xrTableCell28.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell28.StylePriority.UseBackColor = false;
            xrTableCell28.StylePriority.UseFont = false;
            xrTableCell28.StylePriority.UseTextAlignment = false;
            xrTableCell28.Text = "6h";
            xrTableCell28.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell28.Weight = 0.03666666666666667D;
            // 
            // xrTableCell29
            // 
            xrTableCell29.BackColor = Color.WhiteSmoke;
            xrTableCell29.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell29.Name = "xrTableCell29";
            xrTableCell29.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell29.StylePriority.UseBackColor = false;
            xrTableCell29.StylePriority.UseFont = false;
            xrTableCell29.StylePriority.UseTextAlignment = false;
            xrTableCell29.Text = "7h";
            xrTableCell29.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell29.Weight = 0.03666666666666667D;
            // 
            // xrTableCell30
            // 
            xrTableCell30.BackColor = Color.WhiteSmoke;
            xrTableCell30.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell30.Name = "xrTableCell30";
            xrTableCell30.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell30.StylePriority.UseBackColor = false;
            xrTableCell30.StylePriority.UseFont = false;
            xrTableCell30.StylePriority.UseTextAlignment = false;
            xrTableCell30.Text = "8h";
            xrTableCell30.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell30.Weight = 0.03666666666666667D;
            // 
            // xrTableCell19
            // 
            xrTableCell19.BackColor = Color.WhiteSmoke;
            xrTableCell19.Font = new DevExpress.Drawing.DXFont("Arial", 8.5F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell19.Name = "xrTableCell19";
            xrTableCell19.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell19.StylePriority.UseBackColor = false;
            xrTableCell19.StylePriority.UseFont = false;
            xrTableCell19.StylePriority.UseTextAlignment = false;
            xrTableCell19.Text = "9h";
            xrTableCell19.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell19.Weight = 0.03666666666666667D;
            // 
            // xrTableCell20
            // 
            xrTableCell20.BackColor = Color.WhiteSmoke;
            xrTableCell20.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell20.StylePriority.UseBackColor = false;
            xrTableCell20.StylePriority.UseFont = false;
            xrTableCell20.StylePriority.UseTextAlignment = false;
            xrTableCell20.Text = "10h";
            xrTableCell20.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell20.Weight = 0.03666666666666667D;
            // 
            // xrTableCell17
            // 
            xrTableCell17.BackColor = Color.WhiteSmoke;
            xrTableCell17.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell17.StylePriority.UseBackColor = false;
            xrTableCell17.StylePriority.UseFont = false;
            xrTableCell17.StylePriority.UseTextAlignment = false;
            xrTableCell17.Text = "11h";
            xrTableCell17.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell17.Weight = 0.035555555555555556D;
            // 
            // xrTableCell21
            // 
            xrTableCell21.BackColor = Color.WhiteSmoke;
            xrTableCell21.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell21.Name = "xrTableCell21";
            xrTableCell21.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell21.StylePriority.UseBackColor = false;
            xrTableCell21.StylePriority.UseFont = false;
            xrTableCell21.StylePriority.UseTextAlignment = false;
            xrTableCell21.Text = "12h";
            xrTableCell21.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell21.Weight = 0.03111111111111111D;
            // 
            // xrTableCell18
            // 
            xrTableCell18.BackColor = Color.WhiteSmoke;
            xrTableCell18.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell18.Name = "xrTableCell18";
            xrTableCell18.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell18.StylePriority.UseBackColor = false;
            xrTableCell18.StylePriority.UseFont = false;
            xrTableCell18.StylePriority.UseTextAlignment = false;
            xrTableCell18.Text = "13h";
            xrTableCell18.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell18.Weight = 0.03333333333333333D;
            // 
            // xrTableCell22
            // 
            xrTableCell22.BackColor = Color.WhiteSmoke;
            xrTableCell22.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell22.Name = "xrTableCell22";
            xrTableCell22.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell22.StylePriority.UseBackColor = false;
            xrTableCell22.StylePriority.UseFont = false;
            xrTableCell22.StylePriority.UseTextAlignment = false;
            xrTableCell22.Text = "14h";
            xrTableCell22.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell22.Weight = 0.03333333333333333D;
            // 
            // xrTableCell14
            // 
            xrTableCell14.BackColor = Color.WhiteSmoke;
            xrTableCell14.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell14.Name = "xrTableCell14";
            xrTableCell14.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell14.StylePriority.UseBackColor = false;
            xrTableCell14.StylePriority.UseFont = false;
            xrTableCell14.StylePriority.UseTextAlignment = false;
            xrTableCell14.Text = "15h";
            xrTableCell14.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell14.Weight = 0.034444444444444444D;
            // 
            // xrTableCell23
            // 
            xrTableCell23.BackColor = Color.WhiteSmoke;
            xrTableCell23.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell23.Name = "xrTableCell23";
            xrTableCell23.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell23.StylePriority.UseBackColor = false;
            xrTableCell23.StylePriority.UseFont = false;
            xrTableCell23.StylePriority.UseTextAlignment = false;
            xrTableCell23.Text = "16h";
            xrTableCell23.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell23.Weight = 0.03333333333333333D;
            // 
            // xrTableCell16
            // 
            xrTableCell16.BackColor = Color.WhiteSmoke;
            xrTableCell16.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell16.StylePriority.UseBackColor = false;
            xrTableCell16.StylePriority.UseFont = false;
            xrTableCell16.StylePriority.UseTextAlignment = false;
            xrTableCell16.Text = "17h";
            xrTableCell16.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell16.Weight = 0.03D;
            // 
            // xrTableCell24
            // 
            xrTableCell24.BackColor = Color.WhiteSmoke;
            xrTableCell24.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell24.Name = "xrTableCell24";
            xrTableCell24.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell24.StylePriority.UseBackColor = false;
            xrTableCell24.StylePriority.UseFont = false;
            xrTableCell24.StylePriority.UseTextAlignment = false;
            xrTableCell24.Text = "18h";
            xrTableCell24.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell24.Weight = 0.035555555555555556D;
            // 
            // xrTableCell15
            // 
            xrTableCell15.BackColor = Color.WhiteSmoke;
            xrTableCell15.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell15.Name = "xrTableCell15";
            xrTableCell15.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell15.StylePriority.UseBackColor = false;
            xrTableCell15.StylePriority.UseFont = false;
            xrTableCell15.StylePriority.UseTextAlignment = false;
            xrTableCell15.Text = "19h";
            xrTableCell15.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell15.Weight = 0.03666666666666667D;
            // 
            // xrTableCell27
            // 
            xrTableCell27.BackColor = Color.WhiteSmoke;
            xrTableCell27.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell27.Name = "xrTableCell27";
            xrTableCell27.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell27.StylePriority.UseBackColor = false;
            xrTableCell27.StylePriority.UseFont = false;
            xrTableCell27.StylePriority.UseTextAlignment = false;
            xrTableCell27.Text = "20h";
            xrTableCell27.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell27.Weight = 0.03666666666666667D;
            // 
            // xrTableCell25
            // 
            xrTableCell25.BackColor = Color.WhiteSmoke;
            xrTableCell25.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell25.Name = "xrTableCell25";
            xrTableCell25.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell25.StylePriority.UseBackColor = false;
            xrTableCell25.StylePriority.UseFont = false;
            xrTableCell25.StylePriority.UseTextAlignment = false;
            xrTableCell25.Text = "21h";
            xrTableCell25.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell25.Weight = 0.03666666666666667D;
            // 
            // xrTableCell26
            // 
            xrTableCell26.BackColor = Color.WhiteSmoke;
            xrTableCell26.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell26.StylePriority.UseBackColor = false;
            xrTableCell26.StylePriority.UseFont = false;
            xrTableCell26.StylePriority.UseTextAlignment = false;
            xrTableCell26.Text = "22h";
            xrTableCell26.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell26.Weight = 0.03666666666666667D;
            // 
            // xrTableCell13
            // 
            xrTableCell13.BackColor = Color.WhiteSmoke;
            xrTableCell13.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell13.StylePriority.UseBackColor = false;
            xrTableCell13.StylePriority.UseFont = false;
            xrTableCell13.StylePriority.UseTextAlignment = false;
            xrTableCell13.Text = "23h";
            xrTableCell13.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell13.Weight = 0.03666666666666667D;
            // 
            // xrTableCell31
            // 
            xrTableCell31.BackColor = Color.WhiteSmoke;
            xrTableCell31.Font = new DevExpress.Drawing.DXFont("Arial", 8.2F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell31.StylePriority.UseBackColor = false;
            xrTableCell31.StylePriority.UseFont = false;
            xrTableCell31.StylePriority.UseTextAlignment = false;
            xrTableCell31.Text = "Total";
            xrTableCell31.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell31.Weight = 0.044444444444444446D;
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
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new XRControl[] { xrTable5 });
            GroupFooter1.HeightF = 31F;
            GroupFooter1.Name = "GroupFooter1";
            // 
            // xrTable5
            // 
            xrTable5.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(848.6722F, 0F);
            xrTable5.Name = "xrTable5";
            xrTable5.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTable5.Rows.AddRange(new XRTableRow[] { xrTableRow5 });
            xrTable5.SizeF = new SizeF(250.3278F, 25F);
            xrTable5.StylePriority.UseBorders = false;
            xrTable5.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTableRow5
            // 
            xrTableRow5.Cells.AddRange(new XRTableCell[] { xrTableCell102, xrTableCell103 });
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrTableRow5.TextAlignment = TextAlignment.TopLeft;
            xrTableRow5.Weight = 1D;
            // 
            // xrTableCell102
            // 
            xrTableCell102.BackColor = Color.WhiteSmoke;
            xrTableCell102.Font = new DevExpress.Drawing.DXFont("Arial", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell102.Name = "xrTableCell102";
            xrTableCell102.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell102.StylePriority.UseBackColor = false;
            xrTableCell102.StylePriority.UseFont = false;
            xrTableCell102.StylePriority.UseTextAlignment = false;
            xrTableCell102.Text = "Total de acessos nos terminais";
            xrTableCell102.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell102.Weight = 0.7126024326613261D;
            // 
            // xrTableCell103
            // 
            xrTableCell103.BackColor = Color.White;
            xrTableCell103.Font = new DevExpress.Drawing.DXFont("Arial", 8F);
            xrTableCell103.Name = "xrTableCell103";
            xrTableCell103.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell103.StylePriority.UseBackColor = false;
            xrTableCell103.StylePriority.UseFont = false;
            xrTableCell103.StylePriority.UseTextAlignment = false;
            xrTableCell103.Text = "[totals]";
            xrTableCell103.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell103.Weight = 0.17194859876811291D;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { xrPictureBox1, xrPictureBox3, xrLabel_report, xrLabelReportTitle, xrLabelTimePeriod, xrLabel3 });
            ReportHeader.HeightF = 97.45836F;
            ReportHeader.Name = "ReportHeader";
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(logic.Properties.Resources.report_logo, true);
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new SizeF(225F, 75F);
            xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            // 
            // xrPictureBox3
            // 
            xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(logic.Properties.Resources.r_acessos_hora_xl, true);
            xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1035F, 0F);
            xrPictureBox3.Name = "xrPictureBox3";
            xrPictureBox3.SizeF = new SizeF(64F, 64F);
            xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;
            // 
            // xrLabel_report
            // 
            xrLabel_report.Font = new DevExpress.Drawing.DXFont("Arial", 14.25F, DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(686.6669F, 0F);
            xrLabel_report.Name = "xrLabel_report";
            xrLabel_report.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_report.SizeF = new SizeF(348.3331F, 27.08333F);
            xrLabel_report.StylePriority.UseFont = false;
            xrLabel_report.StylePriority.UseTextAlignment = false;
            xrLabel_report.Text = "Relatório";
            xrLabel_report.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabelReportTitle
            // 
            xrLabelReportTitle.Font = new DevExpress.Drawing.DXFont("Arial", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(687.6399F, 27.08333F);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelReportTitle.SizeF = new SizeF(347.3601F, 37.49996F);
            xrLabelReportTitle.StylePriority.UseFont = false;
            xrLabelReportTitle.StylePriority.UsePadding = false;
            xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            xrLabelReportTitle.Text = "Acessos Diários aos Terminais";
            xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabelTimePeriod
            // 
            xrLabelTimePeriod.BackColor = Color.WhiteSmoke;
            xrLabelTimePeriod.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
            xrLabelTimePeriod.LocationFloat = new DevExpress.Utils.PointFloat(35.41668F, 76.04162F);
            xrLabelTimePeriod.Name = "xrLabelTimePeriod";
            xrLabelTimePeriod.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelTimePeriod.SizeF = new SizeF(1063.583F, 17.04166F);
            xrLabelTimePeriod.StylePriority.UseBackColor = false;
            xrLabelTimePeriod.StylePriority.UseFont = false;
            xrLabelTimePeriod.Text = "xrLabelTimePeriod";
            xrLabelTimePeriod.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            xrLabel3.BackColor = Color.WhiteSmoke;
            xrLabel3.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 76.04163F);
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.SizeF = new SizeF(35.41666F, 17.04166F);
            xrLabel3.StylePriority.UseBackColor = false;
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            xrLabel3.Text = "Dia:";
            xrLabel3.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.BackColor = Color.Gainsboro;
            xrControlStyle1.Name = "xrControlStyle1";
            xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] { xrLabelUsername, xrPageInfo, xrLabel2, xrLine2, xrLine3, xrLabel_DateHour, xrPageInfo1 });
            PageFooter.HeightF = 30.99999F;
            PageFooter.Name = "PageFooter";
            // 
            // xrLabelUsername
            // 
            xrLabelUsername.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
            xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(644.6528F, 7.999992F);
            xrLabelUsername.Name = "xrLabelUsername";
            xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelUsername.SizeF = new SizeF(311.4582F, 23F);
            xrLabelUsername.StylePriority.UseFont = false;
            xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrPageInfo
            // 
            xrPageInfo.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
            xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(976.0832F, 7.999992F);
            xrPageInfo.Name = "xrPageInfo";
            xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo.SizeF = new SizeF(122.9168F, 23F);
            xrPageInfo.StylePriority.UseFont = false;
            xrPageInfo.TextAlignment = TextAlignment.TopRight;
            xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // xrLabel2
            // 
            xrLabel2.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(556.111F, 7.999992F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new SizeF(88.54187F, 23F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "Utilizador:";
            // 
            // xrLine2
            // 
            xrLine2.LineDirection = LineDirection.BackSlant;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(522.7776F, 7.999992F);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new SizeF(33.33337F, 23F);
            // 
            // xrLine3
            // 
            xrLine3.BorderColor = Color.Black;
            xrLine3.ForeColor = Color.FromArgb(120, 30, 76);
            xrLine3.LineStyle = DevExpress.Drawing.DXDashStyle.Dash;
            xrLine3.LineWidth = 2F;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLine3.Name = "xrLine3";
            xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            xrLine3.SizeF = new SizeF(1099F, 8F);
            xrLine3.StylePriority.UseBorderColor = false;
            xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLabel_DateHour
            // 
            xrLabel_DateHour.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
            xrLabel_DateHour.Name = "xrLabel_DateHour";
            xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel_DateHour.SizeF = new SizeF(88.54187F, 23F);
            xrLabel_DateHour.StylePriority.UseFont = false;
            xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            xrLabel_DateHour.Text = "Data / Hora:";
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = PageInfo.DateTime;
            xrPageInfo1.SizeF = new SizeF(275.3106F, 23F);
            xrPageInfo1.StylePriority.UseFont = false;
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = TextAlignment.TopLeft;
            xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // SportReportCountAccessHour
            // 
            Bands.AddRange(new Band[] { Detail, PageHeader, TopMargin, BottomMargin, GroupFooter1, ReportHeader, PageFooter });
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(40F, 30F, 20F, 0F);
            PageHeight = 827;
            PageWidth = 1169;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            StyleSheet.AddRange(new XRControlStyle[] { xrControlStyle1 });
            Version = "20.1";
            ((System.ComponentModel.ISupportInitialize)xrTable3).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable2).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable5).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
