public partial class AuxiliaryTables_DocumentsTypeList
{
    protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
