/*
 * Lists every news item from a list cached in session, and handles deleting rows and editing names
 * inline. The first load reads all items and hides the New button from users without the create
 * permission; later requests rebind from session. Delete and update both cancel the grid's own
 * data operation and call the database directly.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

public partial class NewList : BasePageExtended
{
    /// <summary>
    /// The cache is refreshed only by LoadInitData, which runs on the first load and after a
    /// successful delete.
    /// </summary>
    public List<NewDto> NewListDto
    {
        get { return GetSessionValue<List<NewDto>>("NewListDto"); }
        set { SetSessionValue("NewListDto", value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalNewsRead)) return;

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("News");

                LoadInitData();

                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalNewsCreate))
                    ButtonNew.Visible = false;

            }
            else
            {
                BindGridView();
            }

            // Set on every request, so the edit URL is present after callbacks too.
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "NewDetails.aspx?idNews=";
        }
        catch (Exception exception)
        {
            Log.Error(exception.Message, exception);
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Messages, Resx.News);
        SetActiveMenuItems("ParentMessages", "News");
        ConfigureGridResources(ASPxGridView1, Oids.idFunctionstimetrackPortalNewsUpdate, Oids.idFunctionstimetrackPortalNewsDelete);
        PageHeaderLabel.Text = Resx.News;
        ButtonNew.Text = Resx.New;
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = NewListDto;
        ASPxGridView1.DataBind();
    }

    private void LoadInitData()
    {
        NewListDto = Database.GetAllNewDto();
        BindGridView();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/News/NewDetails.aspx");
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // The grid's own delete is cancelled; the row goes through DeleteNewDto instead. The list
        // is reloaded only on success, and a key that does not parse does nothing.
        e.Cancel = true;

        Guid id;
        if (Guid.TryParse(e.Keys["IdNews"].ToString(), out id))
        {
            if (TimeTrackLogic.Logic.Database.DeleteNewDto(id))
            {
                // The alert icon and message reach the client as JS properties: "s" on success,
                // "w" on failure.
                ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.NewsSuccessfullyDeleted;
                LoadInitData();
            }
            else
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "w";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorWhileDeletingNews;
            }
        }
    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // Unlike delete, the key is cast straight to Guid. Only Name is copied onto the cached
        // item, and the result of UpdateNewDto is not checked.
        Guid id = (Guid)e.Keys["IdNews"];
        var item = NewListDto.FirstOrDefault(x => x.IdNews == id);
        if (item != null)
        {
            item.Name = e.NewValues["Name"].ToString();
            TimeTrackLogic.Logic.Database.UpdateNewDto(item);
        }
        e.Cancel = true;
        // Closes the edit form and rebinds from the session list, which already holds the new
        // name.
        ASPxGridView1.CancelEdit();
        BindGridView();
    }

    protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        // Name is the only required field; the message text is passed unchanged.
        BasePageExtended.ValidateRequiredFields(sender as ASPxGridView, e, new[] { "Name" }, "Campo obrigatório");
    }
}
