namespace TimeTrackPortal.Users
{
    public partial class UserList
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected DevExpress.Web.ASPxImage PageHeaderImage;
        protected DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected DevExpress.Web.ASPxButton ButtonNew;
        protected DevExpress.Web.ASPxGridView ASPxGridView1;
        protected DevExpress.Web.GridViewCommandColumnCustomButton seeButton;
        protected DevExpress.Web.GridViewCommandColumnCustomButton gridEditButton;
        protected DevExpress.Web.GridViewCommandColumnCustomButton deleteButton;
        protected GenericExport btnExport;
    }
}
