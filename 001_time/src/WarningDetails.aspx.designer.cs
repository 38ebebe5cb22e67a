public partial class WarningDetails
{
    protected Common_Loading Loading1;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxImage PageHeaderImage;
    protected DevExpress.Web.ASPxLabel PageHeaderLabel;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected DevExpress.Web.ASPxLabel ASPxLabel6;
    protected SelectionTree SelectionTree;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxTitle;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditDatePublish;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendEmail;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxMemo ASPxMemo1;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected DevExpress.Web.GridViewCommandColumnCustomButton processOnServerDownloadButton;
    protected DevExpress.Web.GridViewCommandColumnCustomButton deleteButton;
}
