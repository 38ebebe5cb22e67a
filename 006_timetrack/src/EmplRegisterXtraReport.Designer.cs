using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    partial class EmplRegisterXtraReport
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
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTableCaption = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowCaption = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellCaptionNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionNameDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionPassword = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionCard = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionFingerPrint = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionFace = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionFaceVisibleLight = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionBioPhoto = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCaptionPalm = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTableDetail = new DevExpress.XtraReports.UI.XRTable();
            xrTableRowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellNameDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellPassword = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCard = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellFingerPrint = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellFace = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellFaceVisibleLight = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellBioPhoto = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellPalm = new DevExpress.XtraReports.UI.XRTableCell();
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
            xrLabelReportTitle.Text = "Empl Register Xtra Report";
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPictureBoxLogo, xrLabelReportTitle });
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
            xrTableRowCaption.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellCaptionNumber, xrTableCellCaptionName, xrTableCellCaptionNameDepartment, xrTableCellCaptionPassword, xrTableCellCaptionCard, xrTableCellCaptionFingerPrint, xrTableCellCaptionFace, xrTableCellCaptionFaceVisibleLight, xrTableCellCaptionBioPhoto, xrTableCellCaptionPalm });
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
            // xrTableCellCaptionNameDepartment
            // 
            xrTableCellCaptionNameDepartment.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionNameDepartment.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionNameDepartment.Name = "xrTableCellCaptionNameDepartment";
            xrTableCellCaptionNameDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionNameDepartment.StylePriority.UseBackColor = false;
            xrTableCellCaptionNameDepartment.StylePriority.UseFont = false;
            xrTableCellCaptionNameDepartment.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionNameDepartment.Text = "Name Department";
            xrTableCellCaptionNameDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCaptionNameDepartment.Weight = 2D;
            // 
            // xrTableCellCaptionPassword
            // 
            xrTableCellCaptionPassword.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionPassword.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionPassword.Name = "xrTableCellCaptionPassword";
            xrTableCellCaptionPassword.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionPassword.StylePriority.UseBackColor = false;
            xrTableCellCaptionPassword.StylePriority.UseFont = false;
            xrTableCellCaptionPassword.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionPassword.Text = "Password";
            xrTableCellCaptionPassword.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionPassword.Weight = 1D;
            // 
            // xrTableCellCaptionCard
            // 
            xrTableCellCaptionCard.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionCard.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionCard.Name = "xrTableCellCaptionCard";
            xrTableCellCaptionCard.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionCard.StylePriority.UseBackColor = false;
            xrTableCellCaptionCard.StylePriority.UseFont = false;
            xrTableCellCaptionCard.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionCard.Text = "Card";
            xrTableCellCaptionCard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionCard.Weight = 1D;
            // 
            // xrTableCellCaptionFingerPrint
            // 
            xrTableCellCaptionFingerPrint.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionFingerPrint.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionFingerPrint.Name = "xrTableCellCaptionFingerPrint";
            xrTableCellCaptionFingerPrint.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionFingerPrint.StylePriority.UseBackColor = false;
            xrTableCellCaptionFingerPrint.StylePriority.UseFont = false;
            xrTableCellCaptionFingerPrint.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionFingerPrint.Text = "Finger Print";
            xrTableCellCaptionFingerPrint.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionFingerPrint.Weight = 1D;
            // 
            // xrTableCellCaptionFace
            // 
            xrTableCellCaptionFace.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionFace.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionFace.Name = "xrTableCellCaptionFace";
            xrTableCellCaptionFace.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionFace.StylePriority.UseBackColor = false;
            xrTableCellCaptionFace.StylePriority.UseFont = false;
            xrTableCellCaptionFace.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionFace.Text = "Face";
            xrTableCellCaptionFace.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionFace.Weight = 1D;
            // 
            // xrTableCellCaptionFaceVisibleLight
            // 
            xrTableCellCaptionFaceVisibleLight.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionFaceVisibleLight.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionFaceVisibleLight.Name = "xrTableCellCaptionFaceVisibleLight";
            xrTableCellCaptionFaceVisibleLight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionFaceVisibleLight.StylePriority.UseBackColor = false;
            xrTableCellCaptionFaceVisibleLight.StylePriority.UseFont = false;
            xrTableCellCaptionFaceVisibleLight.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionFaceVisibleLight.Text = "Face Visible Light";
            xrTableCellCaptionFaceVisibleLight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionFaceVisibleLight.Weight = 1D;
            // 
            // xrTableCellCaptionBioPhoto
            // 
            xrTableCellCaptionBioPhoto.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionBioPhoto.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionBioPhoto.Name = "xrTableCellCaptionBioPhoto";
            xrTableCellCaptionBioPhoto.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionBioPhoto.StylePriority.UseBackColor = false;
            xrTableCellCaptionBioPhoto.StylePriority.UseFont = false;
            xrTableCellCaptionBioPhoto.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionBioPhoto.Text = "Bio Photo";
            xrTableCellCaptionBioPhoto.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionBioPhoto.Weight = 1D;
            // 
            // xrTableCellCaptionPalm
            // 
            xrTableCellCaptionPalm.BackColor = Color.FromArgb(245, 245, 245);
            xrTableCellCaptionPalm.Font = new DXFont("Arial", 8F, DXFontStyle.Bold);
            xrTableCellCaptionPalm.Name = "xrTableCellCaptionPalm";
            xrTableCellCaptionPalm.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCaptionPalm.StylePriority.UseBackColor = false;
            xrTableCellCaptionPalm.StylePriority.UseFont = false;
            xrTableCellCaptionPalm.StylePriority.UseTextAlignment = false;
            xrTableCellCaptionPalm.Text = "Palm";
            xrTableCellCaptionPalm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCaptionPalm.Weight = 1D;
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
            xrTableRowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCellNumber, xrTableCellName, xrTableCellNameDepartment, xrTableCellPassword, xrTableCellCard, xrTableCellFingerPrint, xrTableCellFace, xrTableCellFaceVisibleLight, xrTableCellBioPhoto, xrTableCellPalm });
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
            // xrTableCellNameDepartment
            // 
            xrTableCellNameDepartment.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellNameDepartment.Font = new DXFont("Arial", 8F);
            xrTableCellNameDepartment.Name = "xrTableCellNameDepartment";
            xrTableCellNameDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellNameDepartment.StylePriority.UseBorders = false;
            xrTableCellNameDepartment.StylePriority.UseFont = false;
            xrTableCellNameDepartment.StylePriority.UseTextAlignment = false;
            xrTableCellNameDepartment.Text = "[NameDepartment]";
            xrTableCellNameDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellNameDepartment.Weight = 2D;
            // 
            // xrTableCellPassword
            // 
            xrTableCellPassword.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellPassword.Font = new DXFont("Arial", 8F);
            xrTableCellPassword.Name = "xrTableCellPassword";
            xrTableCellPassword.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellPassword.StylePriority.UseBorders = false;
            xrTableCellPassword.StylePriority.UseFont = false;
            xrTableCellPassword.StylePriority.UseTextAlignment = false;
            xrTableCellPassword.Text = "[Password]";
            xrTableCellPassword.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellPassword.Weight = 1D;
            // 
            // xrTableCellCard
            // 
            xrTableCellCard.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellCard.Font = new DXFont("Arial", 8F);
            xrTableCellCard.Name = "xrTableCellCard";
            xrTableCellCard.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCard.StylePriority.UseBorders = false;
            xrTableCellCard.StylePriority.UseFont = false;
            xrTableCellCard.StylePriority.UseTextAlignment = false;
            xrTableCellCard.Text = "[Card]";
            xrTableCellCard.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellCard.Weight = 1D;
            // 
            // xrTableCellFingerPrint
            // 
            xrTableCellFingerPrint.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellFingerPrint.Font = new DXFont("Arial", 8F);
            xrTableCellFingerPrint.Name = "xrTableCellFingerPrint";
            xrTableCellFingerPrint.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellFingerPrint.StylePriority.UseBorders = false;
            xrTableCellFingerPrint.StylePriority.UseFont = false;
            xrTableCellFingerPrint.StylePriority.UseTextAlignment = false;
            xrTableCellFingerPrint.Text = "[FingerPrint]";
            xrTableCellFingerPrint.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellFingerPrint.Weight = 1D;
            // 
            // xrTableCellFace
            // 
            xrTableCellFace.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellFace.Font = new DXFont("Arial", 8F);
            xrTableCellFace.Name = "xrTableCellFace";
            xrTableCellFace.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellFace.StylePriority.UseBorders = false;
            xrTableCellFace.StylePriority.UseFont = false;
            xrTableCellFace.StylePriority.UseTextAlignment = false;
            xrTableCellFace.Text = "[Face]";
            xrTableCellFace.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellFace.Weight = 1D;
            // 
            // xrTableCellFaceVisibleLight
            // 
            xrTableCellFaceVisibleLight.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellFaceVisibleLight.Font = new DXFont("Arial", 8F);
            xrTableCellFaceVisibleLight.Name = "xrTableCellFaceVisibleLight";
            xrTableCellFaceVisibleLight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellFaceVisibleLight.StylePriority.UseBorders = false;
            xrTableCellFaceVisibleLight.StylePriority.UseFont = false;
            xrTableCellFaceVisibleLight.StylePriority.UseTextAlignment = false;
            xrTableCellFaceVisibleLight.Text = "[FaceVisibleLight]";
            xrTableCellFaceVisibleLight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellFaceVisibleLight.Weight = 1D;
            // 
            // xrTableCellBioPhoto
            // 
            xrTableCellBioPhoto.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellBioPhoto.Font = new DXFont("Arial", 8F);
            xrTableCellBioPhoto.Name = "xrTableCellBioPhoto";
            xrTableCellBioPhoto.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellBioPhoto.StylePriority.UseBorders = false;
            xrTableCellBioPhoto.StylePriority.UseFont = false;
            xrTableCellBioPhoto.StylePriority.UseTextAlignment = false;
            xrTableCellBioPhoto.Text = "[BioPhoto]";
            xrTableCellBioPhoto.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellBioPhoto.Weight = 1D;
            // 
            // xrTableCellPalm
            // 
            xrTableCellPalm.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCellPalm.Font = new DXFont("Arial", 8F);
            xrTableCellPalm.Name = "xrTableCellPalm";
            xrTableCellPalm.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellPalm.StylePriority.UseBorders = false;
            xrTableCellPalm.StylePriority.UseFont = false;
            xrTableCellPalm.StylePriority.UseTextAlignment = false;
            xrTableCellPalm.Text = "[Palm]";
            xrTableCellPalm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCellPalm.Weight = 1D;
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
            // EmplRegisterXtraReport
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
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableCaption;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowCaption;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionNameDepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionPassword;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionCard;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionFingerPrint;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionFace;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionFaceVisibleLight;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionBioPhoto;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCaptionPalm;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRTable xrTableDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowDetail;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNameDepartment;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPassword;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCard;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellFingerPrint;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellFace;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellFaceVisibleLight;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellBioPhoto;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPalm;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDateTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUserCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    }
}
