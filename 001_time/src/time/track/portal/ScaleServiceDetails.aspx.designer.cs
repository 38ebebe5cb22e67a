namespace time.track.portal
{
    public partial class ScaleServiceDetails
    {
        protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelName;
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxName;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelDescr;
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxDescr;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelMinColab;
        protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditMinColab;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelMaxColab;
        protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditMaxColab;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelNumberOfHoursPerWorkingDay;
        protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditNumberOfHoursPerWorkingDay;
        protected global::DevExpress.Web.ASPxLabel Label1;
        protected global::DevExpress.Web.ASPxButton ButtonDeleteSchedule;
        protected global::DevExpress.Web.ASPxGridView ASPxGridViewSchedules;
        protected global::DevExpress.Web.ASPxLabel LabelRules;
        protected global::DevExpress.Web.ASPxButton ButtonDeleteRule;
        protected global::DevExpress.Web.ASPxGridView ASPxGridViewRules;
        protected global::DevExpress.Web.ASPxButton ButtonSave;
        protected global::DevExpress.Web.ASPxButton ButtonBack;
    }
}
