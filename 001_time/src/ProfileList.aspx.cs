/*
 * Lists every cached role except the administrator role in a grid that is re-bound on every
 * request, callbacks included. The New action redirects to ProfileDetails.aspx, and the copy
 * action passes the role id there as idCopy. The grid's own delete and inline edit are cancelled
 * and carried out here against the database and the cached Roles list. Delete results reach client
 * script through the JSProperties values cpAlertIcon and cpAlertMessage.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Data;
using log4net;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.logic;
using time.track.logic.Dtos;
using System.ComponentModel;


public class ProfileList : BasePageExtended
{
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxImage PageHeaderImage;
    protected ASPxLabel PageHeaderLabel;
    protected ASPxButton ButtonNew;
    protected ASPxGridView ASPxGridView1;
    protected GridViewCommandColumnCustomButton seeButton;
    protected GridViewCommandColumnCustomButton gridEditButton;
    protected GridViewCommandColumnCustomButton deleteButton;
    protected GenericExport btnExport;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess()) return;

        if (!IsCallback && !IsPostBack)
        {
            loadLanguageResources();
            AddViewPageAudit("Profiles");
        }

        // Runs outside the first-request block, so delete and update callbacks act on a grid that
        // has data bound.
        BindGridView();
        // Exposed to client script as the URL prefix for the edit action.
        ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "ProfileDetails.aspx?idRoles=";
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Settings, Resx.Profiles);
        SetActiveMenuItems("ParentSettings", "Profiles");

        // Configurar labels específicos da página
        ButtonNew.Text = Resx.New;
        PageHeaderLabel.Text = Resx.Profiles;

        ConfigureGridResources(ASPxGridView1);
    }

    protected void ButtonNew_Click1(object sender, EventArgs e)
    {
        Response.Redirect("~/Users/ProfileDetails.aspx");
    }

    #region GridView 1

    private void BindGridView()
    {
        // Filtering out Oids.idRolesAdmin keeps that role out of the grid, so its rows never reach
        // the delete or update handlers from here.
        ASPxGridView1.DataSource = TimeTrackLogic.Logic.AuxiliarTables.Roles.Where(x => x.IdRoles != Oids.idRolesAdmin).ToList();
        ASPxGridView1.KeyFieldName = "IdRoles";
        ASPxGridView1.DataBind();
    }

    protected void ImageButtonCopy_Command(object sender, CommandEventArgs e)
    {
        Response.Redirect("~/Users/ProfileDetails.aspx?idCopy=" + e.CommandArgument.ToString());
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Cancelling stops the grid from deleting from its own data source; only the code below
        // removes the role, from the database and from the session's list the grid binds.
        e.Cancel = true;

        // Getting the ID from the Guid
        if (Guid.TryParse(e.Keys["IdRoles"].ToString(), out Guid id))
        {
            RoleDto role = AuxiliarTables.Roles.FirstOrDefault(x => x.IdRoles == id);

            if (role != null)
            {
                // System roles are refused with a warning before the database is touched.
                if (role.System)
                {
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "warning";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.YouCannotDeleteSystemProfiles;
                    return;
                }

                // The cached list changes only when the database delete succeeds, keeping the two
                // in step. A key that fails to parse, or that matches no cached role, does nothing
                // and sets no alert.
                if (TimeTrackLogic.Logic.Database.DeleteRoleDto(id))
                {
                    AuxiliarTables.Roles.Remove(role);
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "success";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.SuccessfullyDeleteService;
                    BindGridView();
                }
                else
                {
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "error";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleteService;
                }

            }
        }

    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // The direct cast requires the key to arrive already boxed as a Guid. The cached instance
        // is changed in place before the database update runs.
        Guid id = (Guid)e.Keys["IdRoles"]; // Convertendo o valor da chave primária
        RoleDto role = AuxiliarTables.Roles.FirstOrDefault(x => x.IdRoles == id);

        if (role != null)
        {
            role.Name = e.NewValues["Name"].ToString();
            // A null Description is stored as an empty string; Name is required by RowValidating.
            role.Description = (e.NewValues["Description"] != null) ? e.NewValues["Description"].ToString() : string.Empty;

            TimeTrackLogic.Logic.Database.UpdateRoleDto(role);
        }

        // Prevent automatic update
        e.Cancel = true;

        // End edit mode
        ASPxGridView1.CancelEdit();

        // Refresh GridView
        BindGridView();
    }

    protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        // Only Name is required; the shared helper receives the grid and the event args so it can
        // report the error on the edited row.
        BasePageExtended.ValidateRequiredFields(
            (ASPxGridView)sender,
            e,
            new string[] { "Name" }, // Campos obrigatórios
            $"Campo obrigatório" // Mensagem do erro
        );
    }

    #endregion


}
