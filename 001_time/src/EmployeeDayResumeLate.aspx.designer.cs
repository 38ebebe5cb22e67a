public partial class EmployeeDayResumeLate
{
    protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected global::DevExpress.Web.ASPxButton ASPxButtonReport;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::SelectionTree SelectionTree;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowJustification;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowMovementsDetailsInObservations;
    protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
}
