public partial class DashboardImportExport
{
    protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
}
