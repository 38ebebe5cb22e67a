public partial class AuxiliaryTables_Countries
{
    protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected global::DevExpress.Web.ASPxButton ASPxButtonDelete;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
