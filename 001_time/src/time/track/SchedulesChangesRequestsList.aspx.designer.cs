namespace time.track
{
    public partial class SchedulesChangesRequestsList
    {
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
        protected global::SelectionTree SelectionTree;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel000;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
        protected global::DevExpress.Web.ASPxButton ASPxButtonConsult;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    }
}
