
namespace time.track.portal.Schedules
{
    public partial class PanelAddMonthScale
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBox1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBox2;

        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxAtive;

        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxAvailable;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBox3;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelDepartamento;

        protected SelectionTree SelectionTree;

        protected global::DevExpress.Web.ASPxButton ButtonBack;

        protected global::DevExpress.Web.ASPxButton ButtonSave;
    }
}
