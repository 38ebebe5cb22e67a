/*
 * Maintains the material request options, each a Name and an Enable flag, in a grid with inline
 * insert, edit, delete and bulk delete. Writes go to the database first and then to
 * TimeTrackLogic.Logic.AuxiliarTables.MaterialRequestOptions, which the grid is bound to, before
 * it rebinds. Enable is read from the form with Convert.ToBoolean, so null becomes false and
 * "true" or "false" strings are parsed. Labels and grid setup happen only on the first GET.
 */
using System;
using System.Linq;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using time.track.utils;

public partial class AuxiliaryTables_MaterialRequestOptionsList : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Nothing is audited or bound when the user lacks this function.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesMaterialRequestOptionsList)) return;

            //check if we need to re-load language elements
            if (!IsCallback && !IsPostBack)
            {
                //Audit
                AddViewPageAudit("MaterialRequest");
                // Runs only on the initial GET, not on callbacks.
                loadLanguageResources();
            }

            // Rebinds on every request so the grid can resolve the rows it is editing.
            BindGridView();
        }
        catch (Exception exception)
        {
            Shared.Log.Error(exception.Message, exception);
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.AuxiliaryTables, Resx.MaterialRequest);
        // The active menu item uses the MaterialRequestOptions key, while the breadcrumb and
        // header use MaterialRequest.
        SetActiveMenuItems(nameof(Resx.ParentAuxiliaryTables), nameof(Resx.MaterialRequestOptions));
        PageHeaderLabel.Text = Resx.MaterialRequest;
        ConfigureGridResources(ASPxGridView1);
    }

    private void BindGridView()
    {
        // The cached list is bound directly, so changes to it show at the next DataBind.
        ASPxGridView1.DataSource = TimeTrackLogic.Logic.AuxiliarTables.MaterialRequestOptions;
        ASPxGridView1.DataBind();
    }

    protected void ASPxGridView1_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
    {
        // Example: an unchecked box that posts null gives Enable false, while a string such as
        // "yes" would throw FormatException.
        MaterialRequestOptionDto MaterialRequestOptionDto = new MaterialRequestOptionDto
        {
            Name = e.NewValues["Name"].ToString(),
            Enable = Convert.ToBoolean(e.NewValues["Enable"])
        };
        TimeTrackLogic.Logic.Database.AddMaterialRequestOptionDto(MaterialRequestOptionDto);
        // Added to the cache only after the database call returns.
        TimeTrackLogic.Logic.AuxiliarTables.MaterialRequestOptions.Add(MaterialRequestOptionDto);

        // Cancelling keeps the grid from inserting on its own; CancelEdit closes the form.
        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        var keys = (Guid)e.Keys["Id"];
        var data = TimeTrackLogic.Logic.AuxiliarTables.MaterialRequestOptions.FirstOrDefault(x => x.Id == keys);
        if (data != null)
        {
            // A missing key deletes nothing, but the event is still cancelled and the grid
            // rebound.
            TimeTrackLogic.Logic.Database.DeleteMaterialRequestOptionDto(keys);
            TimeTrackLogic.Logic.AuxiliarTables.MaterialRequestOptions.Remove(data);
        }
        e.Cancel = true;
        BindGridView();
    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        var keys = (Guid)e.Keys["Id"];
        var data = TimeTrackLogic.Logic.AuxiliarTables.MaterialRequestOptions.FirstOrDefault(x => x.Id == keys);
        if (data != null)
        {
            data.Name = e.NewValues["Name"].ToString();
            // Both fields are overwritten on the cached object, which is then passed to the
            // database update.
            data.Enable = Convert.ToBoolean(e.NewValues["Enable"]);
            TimeTrackLogic.Logic.Database.UpdateMaterialRequestOptionDto(data);
        }

        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        // Requires both Name and Enable before insert or update reaches the handlers above.
        ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "Name", "Enable" }, "Campo obrigatório");
    }

    protected void ASPxButtonDelete_Click(object sender, EventArgs e)
    {
        try
        {
            // Ids of the checked rows; with none selected, the user is warned and nothing changes.
            var selectedRows = ASPxGridView1.GetSelectedFieldValues("Id");

            if (selectedRows.Count == 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", "");
                return;
            }

            foreach (var item in selectedRows)
            {
                // A non-Guid value throws, and the catch only logs it with no alert.
                var idToDelete = Guid.Parse(item.ToString());
                var data = TimeTrackLogic.Logic.AuxiliarTables.MaterialRequestOptions.FirstOrDefault(x => x.Id == idToDelete);
                if (data != null)
                {
                    TimeTrackLogic.Logic.Database.DeleteMaterialRequestOptionDto(idToDelete);
                    TimeTrackLogic.Logic.AuxiliarTables.MaterialRequestOptions.Remove(data);
                }
            }

            // Shown after the loop whether or not any selected id was found in the cache.
            ShowAlertBox(String.Format(Resx.DeletedSuccessfullyPersonalized, Resx.CityOfWork), "Success", "");
            BindGridView();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error delete EmployeeWorkCity! ", ex);
        }
    }
}
