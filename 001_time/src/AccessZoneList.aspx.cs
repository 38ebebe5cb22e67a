/*
 * Lists all access zones in a grid with inline edit and delete, and the client can open
 * AccessZoneDetails for full editing. The list is kept in session. GetData reloads it from the
 * database and binds it, while postbacks and callbacks rebind the session copy without a query.
 * The option query value selects the access check, breadcrumb and menu in the same way as the
 * details page. The delete and update handlers cancel the grid's own data operation, write through
 * the database, and then reload the list.
 */
using DevExpress.Web;
using System;
using DevExpress.Web.Data;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;

public partial class AccessZoneList : BasePageExtended
{
    /// <summary>
    /// Kept in session so the grid can rebind on callbacks from the last loaded list without going
    /// back to the database.
    /// </summary>
    public List<AccessZoneDto> AccessZoneListDto
    {
        get { return GetSessionValue<List<AccessZoneDto>>("AccessZoneListDto"); }
        set { SetSessionValue("AccessZoneListDto", value); }
    }

    private string option;

    private void Page_Load(object sender, EventArgs e)
    {
        option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "0";
        var idFunctionId = option == "1" ? Oids.idFunctionsPortalAccessVisitorAccessZone : option == "2" ? Oids.idFunctionsPortalAccessSportAccessZone : Oids.idFunctionsPortalAccessAccessControlAccessZone;
        var moduleId = option == "1" ? TimeTrackLogic?.fLicence?.ModuleVisitors ?? false : option == "2" ? TimeTrackLogic?.fLicence?.ModuleSport ?? false : true;
        if (!ValidateUserAccess(idFunctionId, moduleId))
            return;

        loadLanguageResources();

        // Only the first request queries the database; other requests bind the session copy so the
        // grid keeps its data between callbacks.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("AccessZone");

            GetData();
        }
        else
        {
            //Refrescar após editar
            BindGridView();
        }

        // The URL ends in "id=" so the client can append a row key, and it keeps the option so the
        // details page opens in the same section.
        ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "AccessZoneDetails.aspx?option=" + option + "&id=";
    }

    private void GetData()
    {
        AccessZoneListDto = TimeTrackLogic.Logic.Database.GetAllAccessZoneDto(false);
        BindGridView();
    }

    private void loadLanguageResources()
    {
        PageHeaderLabel.Text = Resx.AccessZone;

        if (option == "1")
        {
            UpdateBreadcrumbText(Resx.Visitors, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentVisitors", "VisitorsAccessZone");
        }
        else if (option == "2")
        {
            UpdateBreadcrumbText(Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportAccessZone");
        }
        else
        {
            UpdateBreadcrumbText(Resx.AccessManagement, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentAccessControl", "AccessZone");
        }

        ButtonNew.Text = Resx.New;

        ConfigureGridResources(ASPxGridView1);
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = AccessZoneListDto;
        ASPxGridView1.DataBind();
    }

    protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
    {
        // Cancel is set first so the grid never runs its own delete, even when the code below
        // throws.
        e.Cancel = true;

        try
        {
            // Outcomes reach the client through JSProperties, with "s" as the icon for success and
            // "e" for error.
            if (Guid.TryParse(e.Keys["IdAccessZones"].ToString(), out Guid id))
            {
                TimeTrackLogic.Logic.Database.DeleteAccessZoneDto(id);
                ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.SuccessfullyDeleted;

                // The list is reloaded only after a delete with a valid id.
                GetData();
            }
            else
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleting;
            }

        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error delete: " + ex.Message, ex);
            ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
            ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleting;
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        // The option is passed so the details page opens in the same section.
        Response.Redirect("~/AccessControl/AccessZoneDetails.aspx?option=" + option);
    }

    protected void ASPxGridView1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
    {
        // The key is cast straight to Guid and then matched against the session list, not the
        // database.
        var id = (Guid)e.Keys["IdAccessZones"];

        var arZone = AccessZoneListDto.FirstOrDefault(x => x.IdAccessZones == id);
        if (arZone != null)
        {
            arZone.Name = e.NewValues["Name"].ToString();
            // Only these five fields change; Code and Description fall back to empty strings, and
            // true and 0 are the fallback arguments for Enable and MaxCapacity.
            arZone.Code = e.NewValues["Code"]?.ToString() ?? string.Empty;
            arZone.Description = e.NewValues["Description"]?.ToString() ?? string.Empty;
            arZone.Enable = SharedUtils.GetBool(e.NewValues["Enable"], true);
            arZone.MaxCapacity = SharedUtils.GetInt(e.NewValues["MaxCapacity"], 0);

            TimeTrackLogic.Logic.Database.UpdateAccessZoneDto(arZone);
        }

        // Cancelling stops the grid's own update, CancelEdit closes the editor, and GetData
        // replaces the session list with fresh database rows.
        e.Cancel = true;
        ASPxGridView1.CancelEdit();

        GetData();
    }

    protected void ASPxGridView1_RowValidating(object sender, ASPxDataValidationEventArgs e)
    {
        // Name, Enable and MaxCapacity are required in inline edits.
        ValidateRequiredFields((ASPxGridView)sender, e, new[] { "Name", "Enable", "MaxCapacity" }, "Campo obrigatório");
    }
}
