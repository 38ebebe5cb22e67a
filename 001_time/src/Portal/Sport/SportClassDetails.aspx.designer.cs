namespace Portal.Sport
{
    public partial class SportClassDetails
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxImage PageHeaderImage;
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxButton ButtonBack;
        protected global::DevExpress.Web.ASPxButton ButtonSave;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelName;
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxName;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelCode;
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxCode;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelDescription;
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxDescription;
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxActive;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelStart;
        protected global::DevExpress.Web.ASPxTimeEdit ASPxTimeEditStart;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelStop;
        protected global::DevExpress.Web.ASPxTimeEdit ASPxTimeEditStop;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelMaxClients;
        protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditMaxClients;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelDaysToRepeat;
        protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelEmployee;
        protected SelectionTree SelectionTree;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelAccessZones;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxAccessZones;
    }
}
