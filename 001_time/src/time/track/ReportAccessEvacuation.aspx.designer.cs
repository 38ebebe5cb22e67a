namespace time.track
{
    public partial class ReportAccessEvacuation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxImage PageHeaderImage;
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxButton ASPxButtonReport;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelEmployee;
        protected SelectionTree SelectionTree;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelDevices;
        protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxIncludeVisitors;
        protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    }
}
