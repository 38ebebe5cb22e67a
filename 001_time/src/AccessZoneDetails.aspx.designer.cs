public partial class AccessZoneDetails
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
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxEnable;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelSchedule;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxSchedule;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxIgnoreAutomaticClose;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelMaxCapacity;
    protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditMaxCapacity;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDevicesRelayControl;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxDevicesRelayControl;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelRelayNumber;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxRelayNumber;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxInverse;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDevicesRelayControl2;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxDevicesRelayControl2;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelRelayNumber2;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxRelayNumber2;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxInverse2;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDevices;
    protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEditDevices;
}
