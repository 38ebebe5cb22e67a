/*
 * Lists authentication paths in a DevExpress grid for users who hold the authentication-path
 * access function. The first full load writes a view audit, localizes the page and fetches every
 * path from the database into session. Every later postback or callback rebinds the grid from that
 * session copy instead of querying again. Row deletion is handled here on the server: the grid's
 * own delete is cancelled, the database delete runs, and the outcome goes to client script through
 * the grid's JS properties, with a successful delete reloading the list.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using time.track.logic.Dtos;
using time.track.framework;

public partial class AuthenticationPathList : BasePageExtended
{
    #region PROPERTIES

    /// <summary>
    /// Keeps the grid rows in session under this key so that callbacks can rebind without a
    /// database round trip; LoadData is the only place here that writes it.
    /// </summary>
    public List<AuthenticationPathDto> AuthenticationPathListDto
    {
        get { return GetSessionValue<List<AuthenticationPathDto>>("AuthenticationPathListDto"); }
        set { SetSessionValue("AuthenticationPathListDto", value); }
    }
    #endregion

    #region PAGE EVENTS
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // When the user lacks the authentication-path function, nothing else on the page runs,
            // including the rebind.
            if (!ValidateUserAccess(Oids.idFunctionsPortalAccessAuthenticationPath)) return;

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("AuthenticationProcess");
                loadLanguageResources();
                LoadData();
            }
            else
            {
                // DevExpress grid callbacks such as paging and sorting need a data source on every
                // request, so the grid is rebound from the session list.
                BindGridView();
            }

            // Set on every request so client script always has the details-page prefix, to be
            // combined with a row id.
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "AuthenticationPathDetails.aspx?id=";

        }
        catch (Exception ex)
        {
            // Exceptions are logged and swallowed, so the page still renders.
            Shared.Log.Error(ex.Message, ex);
        }
    }
    #endregion

    #region FOMRAT AND FILL

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Devices, Resx.AuthenticationProcess);
        SetActiveMenuItems("ParentDevices", "AuthenticationPath");

        PageHeaderLabel.Text = Resx.AuthenticationProcess;

        ButtonNew.Text = Resx.New;

        ConfigureGridResources(ASPxGridView1);
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = AuthenticationPathListDto;
        ASPxGridView1.DataBind();
    }
   
    #endregion

    #region LOAD DATA
    private void LoadData()
    {
        AuthenticationPathListDto = TimeTrackLogic.Logic.Database.GetAllAuthenticationPathDto();
        BindGridView();
    }
    #endregion

    #region BUTTONS
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Devices/AuthenticationPathDetails.aspx");
    }
    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Cancelling stops the grid from deleting from its own data source; the database call
        // below does the actual removal.
        e.Cancel = true;

        // The key must be a GUID string. Parse runs before the try, so a malformed key is not
        // handled by the catch below.
        var idAuthenticationPath = System.Guid.Parse(e.Keys["IdAuthenticationPath"].ToString());

        try
        {
            var success = TimeTrackLogic.Logic.Database.DeleteAuthenticationPathDto(idAuthenticationPath);

            if (success)
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "warning";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.DeviceDeletedSuccessfully;
                // Refetching replaces the session list and rebinds, so the deleted row leaves the
                // grid.
                LoadData();
            }
            else
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleting;
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error delete device: " + ex.Message, ex);
            ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
            ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeleting;
        }
    }

    #endregion

}
