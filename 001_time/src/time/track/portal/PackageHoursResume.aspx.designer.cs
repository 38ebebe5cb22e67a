namespace time.track.portal
{
	public partial class PackageHoursResume
	{
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;

		protected global::DevExpress.Web.ASPxImage PageHeaderImage;

		protected global::DevExpress.Web.ASPxLabel PageHeaderLabel;

		protected global::DevExpress.Web.ASPxButton ASPxButton2;

		protected global::DevExpress.Web.ASPxLabel ASPxLabelDepartamento;

		protected SelectionTree SelectionTree;

		protected global::DevExpress.Web.ASPxLabel ASPxLabel4;

		protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStart;

		protected global::DevExpress.Web.ASPxLabel ASPxLabel3;

		protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditEnd;

		protected global::DevExpress.Web.ASPxGridView ASPxGridView1;

		protected global::DevExpress.Web.GridViewCommandColumnCustomButton approveButton;

		protected global::DevExpress.Web.GridViewCommandColumnCustomButton disapproveButton;

		protected GenericExport btnExport;
	}
}
