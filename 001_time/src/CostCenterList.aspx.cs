/*
 * Lists cost centers in a DevExpress grid and handles inline edit and delete; new entries go
 * through a redirect to the details page instead of an insert handler. The grid is rebound on
 * every request from TimeTrackLogic.Logic.EmployeeDetails.CostCenterList, leaving out the row
 * whose id equals Oids.idCostCenter. Each edit or delete writes to the database first and then
 * patches the in-memory lists the page reads from, because the grid only sees those lists.
 * Feedback to the browser travels through the grid's JSProperties as cp-prefixed keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using time.track.utils;

public partial class AuxiliaryTables_CostCenterList : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // When the access check fails the method returns at once, so nothing is configured,
            // audited or bound for this request.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenter)) return;

            //check if we need to re-load language elements
            loadLanguageResources();

            //Load controls out of postbacks
            if (!IsCallback && !IsPostBack)
            {
                //Audit
                AddViewPageAudit("CostCenters");

                // Checked only on the first GET; postbacks and callbacks skip this test.
                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterCreate))
                    ButtonNew.Visible = false;
            }

            // Runs on postbacks and callbacks as well, because the grid has no data source control
            // and needs its rows again to process edits and deletes.
            BindGridView();
            // The URL stops at "idCostCenter=" with no value; it reaches the client with the
            // grid's response.
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = $"CostCenterDetails.aspx?idCostCenter=";
        }
        catch (Exception exception)
        {
            // Exceptions are logged and swallowed, so the page still renders in whatever state it
            // reached.
            Shared.Log.Error(exception.Message, exception);
        }
    }

    /// <summary>
    /// Unlike the other auxiliary pages, this runs on every request, including callbacks.
    /// </summary>
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.AuxiliaryTables, Resx.CostCenter);
        SetActiveMenuItems(nameof(Resx.ParentAuxiliaryTables), nameof(Resx.CostCenter));

        PageHeaderLabel.Text = Resx.CostCenter;
        ButtonNew.Text = Resx.New;

        // Passes the update, delete and create function ids along with the grid.
        ConfigureGridResources(
            ASPxGridView1,
            Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterUpdate,
            Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterDelete,
            Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterCreate);
    }

    private void BindGridView()
    {
        // ToList makes a snapshot, so changes to the cached list show only after this method runs
        // again.
        ASPxGridView1.DataSource = TimeTrackLogic.Logic.EmployeeDetails.CostCenterList.Where(x => x.IdCostCenter != Oids.idCostCenter).ToList();
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/AuxiliaryTables/CostCenterDetails.aspx");
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Setting Cancel stops the grid from attempting its own delete; if no matching row is
        // found, nothing happens and no alert is set.
        e.Cancel = true;
        var keys = (Guid)e.Keys["IdCostCenter"];
        var data = TimeTrackLogic.Logic.EmployeeDetails.CostCenterList.FirstOrDefault(x => x.IdCostCenter == keys);
        if (data != null)
        {
            // The cached lists change only when the database delete reports success, which keeps
            // the cache in step with the stored data.
            if (TimeTrackLogic.Logic.Database.DeleteCostCenterDto(data.IdCostCenter))
            {
                TimeTrackLogic.Logic.EmployeeDetails.CostCenterList.Remove(data);
                var auxlist = TimeTrackLogic.Logic.AuxiliarTables.CostCenters.FirstOrDefault(x => x.IdCostCenter == keys);
                if (auxlist != null)
                {
                    TimeTrackLogic.Logic.AuxiliarTables.CostCenters.Remove(auxlist);
                }

                // The success branch sends icon "s" and rebinds; the failure branch below sends
                // "e" and leaves both lists untouched.
                ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.CostCentersSuccessfullyChanged;
                BindGridView();
            }
            else
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.TheCostCenter + " " + data.Name + " " + Resx.NotBeenDeleted;
            }
        }
    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        var keys = (Guid)e.Keys["IdCostCenter"];
        // The row is looked up in the AuxiliarTables cost center list, not the employee list the
        // grid shows; the matching employee entry is then given the same Name and Description so
        // both copies agree.
        var data = AuxiliarTables.CostCenters.FirstOrDefault(x => x.IdCostCenter == keys);
        if (data != null)
        {
            // A null Description becomes an empty string, while Name is required by RowValidating
            // and is read without a null check.
            data.Name = e.NewValues["Name"].ToString();
            data.Description = e.NewValues["Description"] != null ? e.NewValues["Description"].ToString() : string.Empty;
            // Whatever UpdateCostCenterDto returns, the employee-list copy is overwritten next.
            TimeTrackLogic.Logic.Database.UpdateCostCenterDto(data);

            var dataEmployee = TimeTrackLogic.Logic.EmployeeDetails.CostCenterList.FirstOrDefault(x => x.IdCostCenter == keys);
            if (dataEmployee != null)
            {
                dataEmployee.Name = data.Name;
                dataEmployee.Description = data.Description;
            }
        }

        // Cancel stops the grid's own update, CancelEdit closes the edit form, and rebinding shows
        // the patched cached values.
        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        // Only Name is required, and the error text is a fixed string rather than a Resx entry.
        ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "Name" }, "Campo obrigatório");
    }
}
