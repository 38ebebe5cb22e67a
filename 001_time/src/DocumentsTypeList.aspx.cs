/*
 * Manages the document type table through a grid with inline insert, edit, delete and a bulk
 * delete of the selected rows. Every change goes to the database and then to
 * TimeTrackLogic.Logic.AuxiliarTables.DocumentTypes, which the grid is bound to directly, followed
 * by a rebind. Rows are keyed by the Id column. The grid is configured once on the first GET
 * without any function ids, and the bulk delete button is always visible.
 */
using System;
using System.Linq;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using time.track.utils;

public partial class AuxiliaryTables_DocumentsTypeList : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A failed access check returns before auditing or binding.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesDocumentsTypeList)) return;

            // Audit and labels run only on the initial GET.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("TypeOfDocuments");
                loadLanguageResources();
            }
            // Rebinding on every request lets postbacks and callbacks see the current cached rows.
            BindGridView();
        }
        catch (Exception exception)
        {
            Shared.Log.Error(exception.Message, exception);
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.AuxiliaryTables, Resx.TypeOfDocuments);
        SetActiveMenuItems(nameof(Resx.ParentAuxiliaryTables), nameof(Resx.TypeOfDocuments));
        PageHeaderLabel.Text = Resx.TypeOfDocuments;
        // Called with the grid only, so no function ids are passed here.
        ConfigureGridResources(ASPxGridView1);
    }

    private void BindGridView()
    {
        // The cached list is bound without copying.
        ASPxGridView1.DataSource = TimeTrackLogic.Logic.AuxiliarTables.DocumentTypes;
        ASPxGridView1.DataBind();
    }

    protected void ASPxGridView1_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
    {
        DocumentTypeDto vatDto = new DocumentTypeDto
        {
            Name = e.NewValues["Name"].ToString(),
        };
        // The DTO is saved first and then added to the cache the grid reads.
        TimeTrackLogic.Logic.Database.AddDocumentTypeDto(vatDto);
        TimeTrackLogic.Logic.AuxiliarTables.DocumentTypes.Add(vatDto);

        // Cancel stops the grid's own insert, and CancelEdit closes the new-row form before the
        // rebind.
        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // The key must be a Guid, or the cast throws.
        var keys = (Guid)e.Keys["Id"];
        var data = TimeTrackLogic.Logic.AuxiliarTables.DocumentTypes.FirstOrDefault(x => x.Id == keys);
        if (data != null)
        {
            // An unknown key changes nothing; the grid is still rebound.
            TimeTrackLogic.Logic.Database.DeleteDocumentTypeDto(keys);
            TimeTrackLogic.Logic.AuxiliarTables.DocumentTypes.Remove(data);
        }
        e.Cancel = true;
        BindGridView();
    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        var keys = (Guid)e.Keys["Id"];
        var data = TimeTrackLogic.Logic.AuxiliarTables.DocumentTypes.FirstOrDefault(x => x.Id == keys);
        if (data != null)
        {
            // Only Name is copied from the edit form into the cached object before it is saved.
            data.Name = e.NewValues["Name"].ToString();
            TimeTrackLogic.Logic.Database.UpdateDocumentTypeDto(data);
        }

        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        // Rejects an edit or insert whose Name is empty.
        ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "Name" }, "Campo obrigatório");
    }

    protected void ASPxButtonDelete_Click(object sender, EventArgs e)
    {
        try
        {
            // Ids of the checked rows; an empty selection only shows a warning.
            var selectedRows = ASPxGridView1.GetSelectedFieldValues("Id");

            if (selectedRows.Count == 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", "");
                return;
            }

            foreach (var item in selectedRows)
            {
                // Parse failures end the loop and are caught and logged; rows removed before that
                // stay deleted.
                var idToDelete = Guid.Parse(item.ToString());
                var data = TimeTrackLogic.Logic.AuxiliarTables.DocumentTypes.FirstOrDefault(x => x.Id == idToDelete);
                if (data != null)
                {
                    TimeTrackLogic.Logic.Database.DeleteDocumentTypeDto(idToDelete);
                    TimeTrackLogic.Logic.AuxiliarTables.DocumentTypes.Remove(data);
                }
            }

            // The generic success text appears even when none of the selected ids were found in
            // the cache.
            ShowAlertBox(Resx.SuccessfullyDeleted, "Success", "");
            BindGridView();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error delete DocumentTypes! ", ex);
        }
    }
}
