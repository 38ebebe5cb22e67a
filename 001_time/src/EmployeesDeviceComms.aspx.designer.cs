
public partial class EmployeesDeviceComms
{
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::DevExpress.Web.ASPxImage PageHeaderImage;
    protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected global::DevExpress.Web.ASPxButton ButtonImport;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel5;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
    protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    protected GenericExport btnExport;
    protected global::DevExpress.Web.ASPxButton ASPxButtonDeleteSelected;
}
