namespace time.track.portal.Schedules
{
    public partial class PanelEditMonthPlane
    {
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxButton ButtonNew;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    }
}
