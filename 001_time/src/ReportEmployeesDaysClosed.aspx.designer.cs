
public partial class ReportEmployeesDaysClosed
{
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::DevExpress.Web.ASPxImage PageHeaderImage;
    protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected global::DevExpress.Web.ASPxButton ASPxButton2;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDepartamento;
    protected SelectionTree SelectionTree;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelStartDate;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelEndDate;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxOnlyDaysClosed;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    protected GenericExport btnExport;
}
