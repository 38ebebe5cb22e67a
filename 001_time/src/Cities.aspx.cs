/*
 * Keeps a table of city names editable in a grid. Every change is written to the database and
 * mirrored in the in-memory TimeTrackLogic.Logic.AuxiliarTables.Cities list, which the grid binds
 * to on every request. The grid's own data operations are cancelled, and each handler does the
 * database and list work itself before rebinding. The row whose key equals Oids.idCity is hidden
 * when the grid renders and skipped by the bulk delete button. Lookups use the in-memory list, so
 * a city missing from it is neither updated nor deleted in the database.
 */
using DevExpress.Web;
using DevExpress.Web.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;

public partial class AuxiliaryTables_Cities : BasePageExtended
{

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCities))
                return;
                
            // Language resources and grid rights are applied on every request here, not only on
            // first load.
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Cities");
                // The bulk delete button is shown only when the user holds the delete function.
                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesDelete))
                {
                    ASPxButtonDelete.Visible = false;
                }
            }
            
            // The grid is rebound on every request, so callbacks see the list as left by the
            // previous request.
            BindGridView();
        }
        catch (Exception ex)
        {
            Shared.Log.Error(ex.Message, ex);
        }
    }
   
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.AuxiliaryTables,Resx.Cities);
        SetActiveMenuItems("ParentAuxiliaryTables", "Cities");
        PageHeaderLabel.Text = Resx.Cities;
        ConfigureGridResources(ASPxGridView1, Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesUpdate, Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesDelete, Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesCreate);

    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = TimeTrackLogic.Logic.AuxiliarTables.Cities;
        ASPxGridView1.DataBind();
    }

    protected void ASPxGridView1_RowInserting(object sender, ASPxDataInsertingEventArgs e)
    {

        // Name is read without a null check. RowValidating has already required the field.
        CityDto cityDto = new CityDto()
        {
            Name = e.NewValues["Name"].ToString()
        };
        // The database insert runs before the list add, so an exception leaves the cached list
        // unchanged.
        TimeTrackLogic.Logic.Database.AddCityDto(cityDto);
        TimeTrackLogic.Logic.AuxiliarTables.Cities.Add(cityDto);
        // Cancel stops the grid's own insert, CancelEdit closes the edit form, and the rebind
        // shows the new city from the list.
        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
    {
        // This is a direct cast, so the key must be a boxed Guid or the handler throws.
        Guid id = (Guid)e.Keys["IdCity"];
        var obj = TimeTrackLogic.Logic.AuxiliarTables.Cities.FirstOrDefault(x => x.IdCity == id);
        if (obj != null)
        {
            // The database delete runs before the list removal, so a failed delete leaves the row
            // visible.
            TimeTrackLogic.Logic.Database.DeleteCityDto(id);
            TimeTrackLogic.Logic.AuxiliarTables.Cities.Remove(obj);
        }
        e.Cancel = true;
        BindGridView();
    }

    protected void ASPxGridView1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
    {

        Guid id = (Guid)e.Keys["IdCity"];
        var obj = TimeTrackLogic.Logic.AuxiliarTables.Cities.FirstOrDefault(x => x.IdCity == id);
        if (obj != null)
        {
            // The cached object takes the new name before the save. If UpdateCityDto throws, the
            // list and the database differ.
            obj.Name = e.NewValues["Name"].ToString();
            TimeTrackLogic.Logic.Database.UpdateCityDto(obj);
        }

        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }
    protected void ASPxGridView1_RowValidating(object sender, ASPxDataValidationEventArgs e)
    {
        // The edit is rejected with the given message unless "Name" has a value.
        ValidateRequiredFields(sender as ASPxGridView, e, new string[]{ "Name"}, "Campo obrigatório");
    }

    protected void ASPxButtonDelete_Click(object sender, EventArgs e)
    {
        try
        {
            // Returns one IdCity value per selected row. Rows hidden by HtmlRowPrepared can't be
            // selected on screen.
            var idsToDelete = ASPxGridView1.GetSelectedFieldValues(new string[] { "IdCity" });
            if(idsToDelete.Count == 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", "");
                return;
            }
            foreach (var item in idsToDelete)
            {
                // Parsing goes through the string form. A non-Guid value throws to the catch
                // below, and deletions already done are kept.
                Guid idToDelete = Guid.Parse(item.ToString());
                // The id equal to Oids.idCity is skipped, so selecting it never removes it from
                // the database or the list.
                if(idToDelete != Oids.idCity) 
                {
                    var obj = TimeTrackLogic.Logic.AuxiliarTables.Cities.FirstOrDefault(x => x.IdCity == idToDelete);
                    if (obj != null)
                    {
                        TimeTrackLogic.Logic.Database.DeleteCityDto(idToDelete);
                        TimeTrackLogic.Logic.AuxiliarTables.Cities.Remove(obj);
                    }
                }
            }
            // The success message names Resx.CityOfWork and is shown even when skipped or missing
            // ids were left in place.
            ShowAlertBox(string.Format(Resx.DeletedSuccessfullyPersonalized, Resx.CityOfWork), "Success", "");
            BindGridView();
            }catch (Exception err)
            {
                // Only a log entry is written. The user gets no alert and no rebind happens here.
                Shared.Log.Error("Error delete city! ", err);
            }
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // Only data rows are checked, so header, footer and group rows are never parsed as keys.
        if(e.RowType == GridViewRowType.Data)
        {
            // Each data row's key is parsed from its string form, and the one equal to Oids.idCity
            // is hidden.
            if (Guid.Parse(e.KeyValue.ToString()) == Oids.idCity)
            {
                // Both the inline style and Visible are set. The row stays in the bound list but
                // produces no visible markup.
                e.Row.Style["display"] = "none";
                e.Row.Visible = false;
            }
        }
    }

}
