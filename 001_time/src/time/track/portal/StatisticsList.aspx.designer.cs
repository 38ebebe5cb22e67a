namespace time.track.portal
{
    public partial class StatisticsList
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxImage PageHeaderImage;
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxButton ASPxButtonRecalc;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelFilter;
        protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
        protected GenericExport btnExport;
    }
}
