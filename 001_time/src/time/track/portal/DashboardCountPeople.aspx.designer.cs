namespace time.track.portal
{
    public partial class DashboardCountPeople
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxImage PageHeaderImage;
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxButton ButtonImport;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelAccessZones;
        protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_count_people;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelLotation;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelLotationValue;
        protected global::DevExpress.Web.ASPxImage ASPxImageEntries;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelEntries;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelEntriesValue;
        protected global::DevExpress.Web.ASPxImage ASPxImageExits;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelExits;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelExitsValue;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelTotal;
        protected global::DevExpress.Web.ASPxImage ASPxImageGreen;
        protected global::DevExpress.Web.ASPxImage ASPxImageRed;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelDevice;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxDevice;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelnumberEntries;
        protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditnumberEntries;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelnumberExits;
        protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditnumberExits;
        protected global::DevExpress.Web.ASPxButton ASPxButtonManualValues;
        protected GenericExport btnExport;
    }
}
