/*
 * Shows scale services in a DevExpress grid and deletes or edits rows in place. Each request
 * checks access, sets localized texts and rebinds the grid from the EmployeeDetails service list.
 * Delete and update handlers write to the database and then change the in-memory service lists
 * themselves, so the grid shows the change without a reload. Alert results and the details-page
 * URL prefix go to the client through grid JSProperties.
 */
using DevExpress.Web;
using DevExpress.Web.Data;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track_portal
{
    public partial class ScaleServiceList : BasePageExtended
    {
        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Outside the cloud the ScaleServices licence module must be enabled, and a missing
            // licence counts as disabled; in the cloud access is granted. On failure nothing else
            // runs.
            if (!ValidateUserAccess(null, TimeTrackLogic?.IsCloud() != true ? (TimeTrackLogic?.fLicence?.ModuleScalesServices ?? false) : true))
                return;

            loadLanguageResources();
            // The view is audited only on the first GET, not on callbacks or postbacks.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Services");
            }

            // The grid is rebound on every request, callbacks included, so its delete and update
            // callbacks have rows to act on.
            BindGridView();

            // Only a prefix ending in the query key is sent; the service id is not added here.
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "ScaleServiceDetails.aspx?idService=";
        }

        #region BindGrid
        private void BindGridView()
        {
            ASPxGridView1.DataSource = EmployeeDetails.ScaleServiceList;
            ASPxGridView1.DataBind();
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Schedules, Resx.Services);
            SetActiveMenuItems("ParentSchedules", "Services");

            ConfigureGridResources(ASPxGridView1);

            //setar label de titulo da página
            PageHeaderLabel.Text = Resx.Services;
            ASPxButtonNew.Text = Resx.New;
        }
        #endregion
        #endregion

        #region Button New
        /// <summary>
        /// The details page is opened without idService, which this page uses for a new service.
        /// </summary>
        protected void ASPxButtonNew_Click(object sender, EventArgs e)
        {
            Page.Response.Redirect("~/ServiceScales/ScaleServiceDetails.aspx");
        }
        #endregion

        #region Methods GridView
        protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // The grid's own delete is cancelled because the row is removed by hand below.
            e.Cancel = true;

            // The cast throws if the key is missing or not a Guid.
            var key = (Guid)e.Keys["Id_ScalesServices"];
            var data = TimeTrackLogic.Logic.EmployeeDetails.ScaleServiceList.FirstOrDefault(x => x.Id_ScalesServices == key);

            if (data != null)
            {
                // Both cached lists are pruned only after the database delete returns true. If no
                // row matches the key, nothing changes and no alert is set.
                if (TimeTrackLogic.Logic.Database.DeleteScaleServiceDto(data.Id_ScalesServices))
                {
                    TimeTrackLogic.Logic.EmployeeDetails.ScaleServiceList.Remove(data);

                    var auxRow = TimeTrackLogic.Logic.AuxiliarTables.ScalesServices.FirstOrDefault(x => x.Id_ScalesServices == key);
                    if (auxRow != null)
                        TimeTrackLogic.Logic.AuxiliarTables.ScalesServices.Remove(auxRow);

                    // The icon code, "s" here and "e" below, is sent to the client with the
                    // localized message.
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.SuccessfullyDeleted;
                    BindGridView();
                }
                else
                {
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleting;
                }
            }
        }

        protected void ASPxGridView1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            var key = (Guid)e.Keys["Id_ScalesServices"];
            // The edit is applied to the AuxiliarTables row. If none matches, nothing is saved,
            // but the editor is still closed below.
            var data = AuxiliarTables.ScalesServices.FirstOrDefault(x => x.Id_ScalesServices == key);

            if (data != null)
            {
                // Name is required by RowValidating. A null Description becomes an empty string.
                data.Name = e.NewValues["Name"].ToString();
                data.Description = e.NewValues["Description"] != null ? e.NewValues["Description"].ToString() : string.Empty;
                // Each GetInt call is passed the row's current value as its second argument.
                data.MinEmpQuant = SharedUtils.GetInt(e.NewValues["MinEmpQuant"], data.MinEmpQuant);
                data.MaxEmpQuant = SharedUtils.GetInt(e.NewValues["MaxEmpQuant"], data.MaxEmpQuant);
                data.NumberOfHoursPerWorkingDay = SharedUtils.GetInt(e.NewValues["NumberOfHoursPerWorkingDay"], data.NumberOfHoursPerWorkingDay);

                TimeTrackLogic.Logic.Database.UpdateScaleServiceDto(data);

                // The same values are copied into the EmployeeDetails list that the grid is bound
                // to.
                var dataScaleService = TimeTrackLogic.Logic.EmployeeDetails.ScaleServiceList.FirstOrDefault(x => x.Id_ScalesServices == key);
                if (dataScaleService != null)
                {
                    dataScaleService.Name = data.Name;
                    dataScaleService.Description = data.Description;
                    dataScaleService.MinEmpQuant = data.MinEmpQuant;
                    dataScaleService.MaxEmpQuant = data.MaxEmpQuant;
                    dataScaleService.NumberOfHoursPerWorkingDay = data.NumberOfHoursPerWorkingDay;
                }
            }

            // Cancelling and closing the editor stops the grid from applying the values itself,
            // and the rebind shows the copied values.
            e.Cancel = true;
            ASPxGridView1.CancelEdit();
            BindGridView();
        }

        protected void ASPxGridView1_RowValidating(object sender, ASPxDataValidationEventArgs e)
        {
            // Only Name is required.
            ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "Name" }, "Campo obrigatório");
        }


        #endregion
    }
}
