/*
 * Keeps a table of aptitude exam names editable in a grid. Every change is written to the database
 * first and then applied to the in-memory TimeTrackLogic.Logic.AuxiliarTables.AptitudeExams list.
 * The grid is bound to that list on every request. Each grid edit event cancels the grid's own
 * data operation and does the work itself, then closes the edit form where needed and rebinds.
 * Rows can be deleted one at a time through the grid or several at once through the delete button.
 * Lookups use the in-memory list, so an id missing from it is not deleted in the database either.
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

public partial class AuxiliaryTables_AptitudeExams : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExams))
                return;

            // Here the language resources and grid configuration run only on first load, unlike
            // the page's audit-free postbacks.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("AptitudeExams");
                loadLanguageResources();

                // The bulk delete button is hidden without the delete function. Grid-level rights
                // are passed to ConfigureGridResources.
                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsDelete))
                {
                    ASPxButtonDelete.Visible = false;
                }
            }
            // Binding runs on every request, so callbacks and postbacks always show the current
            // in-memory list.
            BindGridView();
        }
        catch (Exception ex)
        {
            Shared.Log.Error(ex.Message, ex);
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.AuxiliaryTables,Resx.AptitudeExams);
        SetActiveMenuItems("ParentAuxiliaryTables", "AptitudeExams");
        PageHeaderLabel.Text = Resx.AptitudeExams;
        ConfigureGridResources(ASPxGridView1, Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsUpdate, Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsDelete, Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsCreate);
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = TimeTrackLogic.Logic.AuxiliarTables.AptitudeExams;
        ASPxGridView1.DataBind();
    }

    protected void ASPxGridView1_RowInserting(object sender, ASPxDataInsertingEventArgs e)
    {

        // Name is read without a null check. RowValidating requires the field before this handler
        // runs.
        AptitudeExamDto aptitudeExamDto = new AptitudeExamDto()
        {
            Name = e.NewValues["Name"].ToString()
        };
        // The database insert comes before the list add. If the insert throws, the in-memory list
        // is not changed.
        TimeTrackLogic.Logic.Database.AddAptitudeExamDto(aptitudeExamDto);
        TimeTrackLogic.Logic.AuxiliarTables.AptitudeExams.Add(aptitudeExamDto);

        // Cancel stops the grid's own insert, CancelEdit closes the edit form, and the rebind
        // shows the row just added to the list.
        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
    {
        // This is a direct cast, so the key must already be a boxed Guid or it throws
        // InvalidCastException.
        Guid id = (Guid)e.Keys["IdAptitudeExams"];
        var obj = TimeTrackLogic.Logic.AuxiliarTables.AptitudeExams.FirstOrDefault(x => x.IdAptitudeExams == id);
        if (obj != null)
        {
            // The database delete runs before the list removal, so a failed delete leaves the
            // cached row in place.
            TimeTrackLogic.Logic.Database.DeleteAptitudeExamDto(id);
            TimeTrackLogic.Logic.AuxiliarTables.AptitudeExams.Remove(obj);
        }
        e.Cancel = true;
        BindGridView();
    }

    protected void ASPxGridView1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
    {

        Guid id = (Guid)e.Keys["IdAptitudeExams"];
        var obj = TimeTrackLogic.Logic.AuxiliarTables.AptitudeExams.FirstOrDefault(x => x.IdAptitudeExams == id);
        if (obj != null)
        {
            // The cached object is changed in place before being saved. If UpdateAptitudeExamDto
            // throws, the list still holds the new name.
            obj.Name = e.NewValues["Name"].ToString();
            TimeTrackLogic.Logic.Database.UpdateAptitudeExamDto(obj);
        }

        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }
    protected void ASPxGridView1_RowValidating(object sender, ASPxDataValidationEventArgs e)
    {
        // "Name" is the only required field. Empty values are rejected with the given message
        // before the insert or update handlers run.
        ValidateRequiredFields(sender as ASPxGridView, e, new string[]{ "Name"}, "Campo obrigatório");
    }

    protected void ASPxButtonDelete_Click(object sender, EventArgs e)
    {
        try 
        { 
            // Returns one value per selected row, read from the IdAptitudeExams field.
            var idsToDelete = ASPxGridView1.GetSelectedFieldValues(new string[] { "IdAptitudeExams" });
            if (idsToDelete.Count == 0)
            {
                // With nothing selected, a warning is shown and nothing is deleted.
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", "");
                return;
            }
            foreach (var item in idsToDelete)
            {
                // Each value is parsed from its string form, so a non-Guid value throws and is
                // caught below. Rows deleted before that value stay deleted.
                Guid idToDelete = Guid.Parse(item.ToString());
                var obj = TimeTrackLogic.Logic.AuxiliarTables.AptitudeExams.FirstOrDefault(x => x.IdAptitudeExams == idToDelete);
                if (obj != null)
                {
                    TimeTrackLogic.Logic.Database.DeleteAptitudeExamDto(idToDelete);
                    TimeTrackLogic.Logic.AuxiliarTables.AptitudeExams.Remove(obj);
                }
            }
            // The success message is shown even if some ids weren't found in the list and so
            // weren't deleted.
            ShowAlertBox(string.Format(Resx.DeletedSuccessfullyPersonalized, Resx.AptitudeExams), "Success", "");
            BindGridView();
            }catch (Exception err)
            {
                // On failure only a log entry is written. The user gets no alert and the grid is
                // not rebound by this handler.
                Shared.Log.Error("Error delete! ", err);
            }
        }
}
