namespace time.track_portal.ImportExport
{
    public partial class TalentiaApiImportEmployees
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxWS;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxLogin;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxPassword;

        protected global::DevExpress.Web.ASPxButton ButtonImport;

        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;

        protected global::DevExpress.Web.ASPxButton ButtonCreate;
    }
}
