public partial class NewDetails
{
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::DevExpress.Web.ASPxImage PageHeaderImage;
    protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected global::DevExpress.Web.ASPxButton ButtonBack;
    protected global::DevExpress.Web.ASPxButton ButtonSave;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStart;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelType;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxType;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel4;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStop;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelNewsBody;
    protected global::DevExpress.Web.ASPxHtmlEditor.ASPxHtmlEditor DemoHtmlEditor;
}
