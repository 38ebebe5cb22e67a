namespace time.track
{
    public partial class ReportVacacions
    {
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::SelectionTree SelectionTree;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel6;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowPeriodTotal;
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxGroupConsecutivePeriods;
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxGroupByDepartment;
        protected global::DevExpress.Web.ASPxButton ASPxButtonReport;
        protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    }
}
