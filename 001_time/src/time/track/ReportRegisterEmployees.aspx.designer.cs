
namespace time.track
{
    public partial class ReportRegisterEmployees
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxImage PageHeaderImage;
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxButton ASPxButtonReport;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected SelectionTree SelectionTree;
        protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    }
}
