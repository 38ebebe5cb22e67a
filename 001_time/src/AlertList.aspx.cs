/*
 * Shows every alert in a grid with edit, delete and create buttons that depend on the user's
 * function rights. The list is fetched once on first load, stored under the "AlertDtoList" key,
 * and rebound from there on later postbacks and callbacks. Editing happens in client script, using
 * the redirect URL base this page puts in the grid's JS properties. Deleting a row is done through
 * the database layer instead of the grid, and the outcome reaches the client as an icon code and a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Net.NetworkInformation;
using DevExpress.Web;
using DevExpress.Web.Data;
using time.track.logic;
using time.track.utils;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;

public partial class AlertList : BasePageExtended
{
    /// <summary>
    /// This key is filled by LoadInitData on first load and after each successful delete. Later
    /// requests bind from it without querying the database again.
    /// </summary>
    public List<AlertDto> AlertDtoList
    {
        get => GetSessionValue<List<AlertDto>>("AlertDtoList");
        set => SetSessionValue("AlertDtoList", value);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsAlertsRead))
                return;

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Alerts");
                LoadInitData();
                // The New button is shown only when the user holds the create function. Update and
                // delete rights go to ConfigureGridResources separately.
                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAlertsCreate))
                {
                    ButtonNew.Visible = false;
                }
            }
            else
            {
                BindGridView();
            }
            // This is set on every request that gets past the access check, callbacks included, so
            // client script always has the base URL to append an alert id to. An exception earlier
            // in the try block skips it.
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "AlertDetails.aspx?idAlerts=";
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = AlertDtoList;
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Settings,Resx.Alerts);
        SetActiveMenuItems("ParentSettings", "Alerts");
        ConfigureGridResources(ASPxGridView1, Oids.idFunctionstimetrackPortalConfigurationsAlertsUpdate, Oids.idFunctionstimetrackPortalConfigurationsAlertsDelete);

        PageHeaderLabel.Text = Resx.Alerts;
        ButtonNew.Text = Resx.New;
    }

    /// <summary>
    /// The list is reloaded from the database, replacing the stored copy, and the grid is bound to
    /// it.
    /// </summary>
    private void LoadInitData()
    {
        AlertDtoList = TimeTrackLogic.Logic.Database.GetAllAlertDto();
        BindGridView();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Alerts/AlertDetails.aspx");
    }

    protected void ButtonExportAlertsEmails_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Alerts/AlertExportEmails.aspx");
    }

    /// <summary>
    /// Setting Cancel stops the grid from running its own delete against the data source. The row
    /// is removed only through DeleteAlertDto.
    /// </summary>
    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        e.Cancel = true;
        // A key that doesn't parse as a Guid does nothing and sends no message to the client.
        if (Guid.TryParse(e.Keys["IdAlerts"].ToString(), out Guid id))
        {
            if (TimeTrackLogic.Logic.Database.DeleteAlertDto(id))
            {
                // "s" marks success for the client-side alert. The list is then reloaded so the
                // deleted row disappears from the stored copy too.
                ASPxGridView1.JSProperties["cpAlertIcon"] = "s"; ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.AlertDeletedSuccessfully;
                LoadInitData();
            }
            else
            {
                // "e" marks an error. The stored list is left as it was, so the row stays visible.
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e"; ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeletingAlert;
            }
        }
    }
}
