namespace time.track_portal
{
    public partial class ScaleServiceList
    {
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxButton ASPxButtonNew;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    }
}
