namespace TimeTrackPortal.GuestAccess
{
    public partial class ReportAccessVisitorsTime
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected DevExpress.Web.ASPxImage PageHeaderImage;
        protected DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected DevExpress.Web.ASPxButton ASPxButtonReport;
        protected DevExpress.Web.ASPxLabel ASPxLabelVisitors;
        protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
        protected DevExpress.Web.ASPxLabel ASPxLabelStartDate;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;
        protected DevExpress.Web.ASPxLabel ASPxLabelEndDate;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;
        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    }
}
