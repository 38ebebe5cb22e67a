namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelWorkCity
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxButton ButtonSave;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelWorkCity;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxWorkCity;
    }
}
