/*
 * Shows the cached country list in a grid with inline insert, edit, single delete and a bulk
 * delete of the selected rows. Each change calls the database and then mutates
 * TimeTrackLogic.Logic.AuxiliarTables.Countries, the list the grid is bound to, before rebinding.
 * The row whose id equals Oids.idCountry stays in the data source but is hidden when rows render
 * and skipped by the bulk delete. Labels and button visibility are set only on the first GET.
 */
using System;
using System.Linq;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using time.track.utils;

public partial class AuxiliaryTables_Countries : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountries)) return;

            // Resources and the delete button's visibility are set only on the initial GET.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Countries");
                loadLanguageResources();

                // Without the delete function the bulk delete button is hidden.
                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesDelete))
                    ASPxButtonDelete.Visible = false;
            }
            // Rebinds on every request so callbacks can find the rows being edited.
            BindGridView();
        }
        catch (Exception exception)
        {
            Shared.Log.Error(exception.Message, exception);
        }
    }

    private void BindGridView()
    {
        // The cached list itself is bound with no copy, so Add and Remove on it appear at the next
        // DataBind.
        ASPxGridView1.DataSource = TimeTrackLogic.Logic.AuxiliarTables.Countries;
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.AuxiliaryTables, Resx.Countries);
        SetActiveMenuItems(nameof(Resx.ParentAuxiliaryTables), nameof(Resx.Countries));

        PageHeaderLabel.Text = Resx.Countries;

        ConfigureGridResources(
            ASPxGridView1,
            Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesUpdate,
            Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesDelete,
            Oids.idFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesCreate);
    }

    protected void ASPxGridView1_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
    {
        // Only Name is set from the form; every other property keeps the value CountryDto gives
        // it.
        CountryDto countryDto = new CountryDto
        {
            Name = e.NewValues["Name"].ToString()
        };
        TimeTrackLogic.Logic.Database.AddCountryDto(countryDto);
        // The new row is added to the cache only after the database call returns.
        TimeTrackLogic.Logic.AuxiliarTables.Countries.Add(countryDto);

        // Cancel stops the grid's built-in insert, and CancelEdit closes the new-row form.
        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        var keys = (Guid)e.Keys["IdCountry"];
        var data = TimeTrackLogic.Logic.AuxiliarTables.Countries.FirstOrDefault(x => x.IdCountry == keys);
        if (data != null)
        {
            // An unknown key deletes nothing, but the event is still cancelled and the grid
            // rebound.
            TimeTrackLogic.Logic.Database.DeleteCountryDto(keys);
            TimeTrackLogic.Logic.AuxiliarTables.Countries.Remove(data);
        }
        e.Cancel = true;
        BindGridView();
    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        var keys = (Guid)e.Keys["IdCountry"];
        var data = TimeTrackLogic.Logic.AuxiliarTables.Countries.FirstOrDefault(x => x.IdCountry == keys);
        if (data != null)
        {
            // Name is the only editable field; it is written to the cached object, which is then
            // saved.
            data.Name = e.NewValues["Name"].ToString();
            TimeTrackLogic.Logic.Database.UpdateCountryDto(data);
        }

        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "Name" }, "Campo obrigatório");
    }

    protected void ASPxButtonDelete_Click(object sender, EventArgs e)
    {
        try
        {
            // Returns the IdCountry values of the checked rows; with none selected, the user gets
            // a warning and nothing is deleted.
            var selectedRows = ASPxGridView1.GetSelectedFieldValues("IdCountry");

            if (selectedRows.Count == 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseALineToDelete, "Warning", "");
                return;
            }

            foreach (var item in selectedRows)
            {
                // A value that is not a Guid throws FormatException; the catch below only logs it,
                // so the user sees no alert.
                var idToDelete = Guid.Parse(item.ToString());
                // The id excluded here is also hidden by HtmlRowPrepared.
                if (idToDelete == Oids.idCountry)
                {
                    continue;
                }

                var data = TimeTrackLogic.Logic.AuxiliarTables.Countries.FirstOrDefault(x => x.IdCountry == idToDelete);
                if (data != null)
                {
                    TimeTrackLogic.Logic.Database.DeleteCountryDto(idToDelete);
                    TimeTrackLogic.Logic.AuxiliarTables.Countries.Remove(data);
                }
            }

            // Shown after the loop however many rows were actually deleted, including when every
            // selected row was skipped.
            ShowAlertBox(string.Format(Resx.DeletedSuccessfullyPersonalized, Resx.Country), "Success", "");
            BindGridView();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error delete! ", ex);
        }
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // Only data rows carry a key, so header and other row types are left alone.
        if (e.RowType == GridViewRowType.Data)
        {
            var idCountry = Guid.Parse(e.KeyValue.ToString());
            if (idCountry == Oids.idCountry)
            {
                // Hidden both with CSS and by turning off Visible.
                e.Row.Style["display"] = "none";
                e.Row.Visible = false;
            }
        }
    }
}
