namespace time.track_portal.ImportExport {
    
    
    public partial class IntegrationExcelLC {

        /// <summary>
        /// UpdatePanel1 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        /// <summary>
        /// PageHeaderImage control.
        /// </summary>
        protected global::DevExpress.Web.ASPxImage PageHeaderImage;
        
        /// <summary>
        /// PageHeaderLabel control.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        
        /// <summary>
        /// ASPxButtonConsult control.
        /// </summary>
        protected global::DevExpress.Web.ASPxButton ASPxButtonConsult;
        
        /// <summary>
        /// ButtonImport control.
        /// </summary>
        protected global::DevExpress.Web.ASPxButton ButtonImport;
        
        /// <summary>
        /// UploadControl control.
        /// </summary>
        protected global::DevExpress.Web.ASPxUploadControl UploadControl;
        
        /// <summary>
        /// ASPxCheckBoxAddEmployee control.
        /// </summary>
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxAddEmployee;
        
        /// <summary>
        /// ASPxCheckBoxUpdateEmployees control.
        /// </summary>
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxUpdateEmployees;
        
        /// <summary>
        /// ASPxGridView1 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;

    }
}
