namespace time.track_portal.ImportExport
{
    public partial class IntegrationExcelReasons
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxImage PageHeaderImage;
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxButton ASPxButtonConsult;
        protected global::DevExpress.Web.ASPxButton ASPxButtonExportTemplate;
        protected global::DevExpress.Web.ASPxButton ButtonImport;
        protected global::DevExpress.Web.ASPxUploadControl UploadControl;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    }
}
