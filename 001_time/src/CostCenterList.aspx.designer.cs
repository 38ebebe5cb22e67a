public partial class AuxiliaryTables_CostCenterList
{
    protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected global::DevExpress.Web.ASPxButton ButtonNew;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
