public partial class EmployeesDataAssignment
{
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected global::SelectionTree SelectionTree;
    protected global::DevExpress.Web.ASPxButton ButtonWorkCity;
    protected global::DevExpress.Web.ASPxButton ButtonZones;
}
