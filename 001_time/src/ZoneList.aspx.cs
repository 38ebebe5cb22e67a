/*
 * Lists zones in a DevExpress grid. The list is kept in session so postbacks and callbacks can
 * rebind without querying again. Only the first non-callback load audits the view, reads from the
 * database and hides New when the user lacks create rights. Grid inserts, updates and deletes are
 * written through database methods, then cancelled in the grid with `e.Cancel` and followed by a
 * reload of the session list. The delete result reaches the client through `cpAlertIcon` and
 * `cpAlertMessage` on the grid's JS properties.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

public partial class ZoneList :  BasePageExtended
{
    protected UpdatePanel UpdatePanel1;
    protected ASPxImage PageHeaderImage;
    protected ASPxLabel PageHeaderLabel;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxButton ButtonNew;
    protected ASPxGridView ASPxGridView1;
    protected GridViewCommandColumnCustomButton seeButton;
    protected GridViewCommandColumnCustomButton gridEditButton;
    protected GridViewCommandColumnCustomButton deleteButton;
    protected GenericExport btnExport;

    /// <summary>
    /// Session-backed under a fixed key, so the list survives between postbacks of this page in the
    /// same session.
    /// </summary>
    public List<ZoneDto> ZoneDtoList
    {
        get { return GetSessionValue<List<ZoneDto>>("ZoneDtoList"); }
        set { SetSessionValue("ZoneDtoList", value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // The access check runs before anything else; on failure the page returns without
            // loading text or data.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalZonesRead)) return;

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Zones");
                LoadData();

                //botões de crud
                if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalZonesCreate))
                {
                    ButtonNew.Visible = false;
                }

            }
            else
            {
                // Postbacks and callbacks must rebind from session so the grid has its data source
                // when its events fire.
                BindGridView();
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error(ex.Message, ex);
        }
    }

    private void loadLanguageResources()
    {
        (ASPxGridView1.JSProperties)["cpEditRedirectUrl"] = "ZoneDetails.aspx?idZones=";
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Settings, time.track.logic.Resources.Localization.Resx.Zones);
        SetActiveMenuItems("ParentSettings", "Zones");

        PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.Zones;
        ButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;
        ASPxButtonConsult.Text = time.track.logic.Resources.Localization.Resx.Consult;

        ConfigureGridResources(ASPxGridView1, 
            Oids.idFunctionstimetrackPortalZonesUpdate, 
            Oids.idFunctionstimetrackPortalZonesDelete);
    }

    private void BindGridView()
    {
        ASPxGridView1.DataSource = ZoneDtoList;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Refreshes the session list from the database and rebinds. Every successful edit path calls
    /// it.
    /// </summary>
    private void LoadData()
    {
        ZoneDtoList = TimeTrackLogic.Logic.Database.GetAllZoneDto();
        BindGridView();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Zones/ZoneDetails.aspx");
    }
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Zones/ZoneConsult.aspx");
    }
    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Cancelling first stops the grid from removing the row from its own data source. A key
        // that doesn't parse as a Guid does nothing and shows no alert.
        e.Cancel = true;
        Guid zoneId;

        if (Guid.TryParse(e.Keys["IdZones"].ToString(), out zoneId))
        {
            if (TimeTrackLogic.Logic.Database.DeleteZoneDto(zoneId))
            {
                // Geofences are removed only after the zone delete returned true. "s" and "e"
                // select the success or error alert icon.
                TimeTrackLogic.Logic.Database.DeleteZoneGeofenceByZone(zoneId);
                (ASPxGridView1.JSProperties)["cpAlertIcon"] = "s";
                (ASPxGridView1.JSProperties)["cpAlertMessage"] = time.track.logic.Resources.Localization.Resx.ZonesDeleteSuccess;
                LoadData();
            }
            else
            {
                (ASPxGridView1.JSProperties)["cpAlertIcon"] = "e";
                (ASPxGridView1.JSProperties)["cpAlertMessage"] = time.track.logic.Resources.Localization.Resx.ZonesDeleteError;
            }
        }
    }
    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // The key is cast directly, so it must be a boxed Guid here, unlike the TryParse used for
        // delete.
        Guid zoneId = (Guid)e.Keys["IdZones"];

        ZoneDto zone = TimeTrackLogic.Logic.Database.GetZoneDto(zoneId);

        if (zone != null)
        {
            // RowValidating requires Name, which keeps this ToString call from running on a
            // missing value.
            zone.Name = e.NewValues["Name"].ToString();

            DateTime d;
            // StartHour is applied only when it parses as a date. EndHour below is applied
            // whenever present, with the end of today as fallback in `GetDateTime`.
            if (e.NewValues["StartHour"] != null && DateTime.TryParse(e.NewValues["StartHour"].ToString(), out d))
            {
                zone.StartHour = SharedUtils.GetDateTime(e.NewValues["StartHour"], false);
            }

            if (e.NewValues["EndHour"] != null)
            {
                zone.EndHour = SharedUtils.GetDateTime(e.NewValues["EndHour"], SharedUtils.GetEndDay(DateTime.Now), false);
            }

            if (e.NewValues["Active"] != null)
            {
                zone.Active = SharedUtils.GetBool(e.NewValues["Active"], true);
            }

            TimeTrackLogic.Logic.Database.UpdateZoneDto(zone);
            

        }

        // Runs even when the zone was not found: the edit form closes and the list reloads without
        // saving anything.
        e.Cancel = true;

        ASPxGridView1.CancelEdit();
        LoadData();
        
    }
    protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {

        // Marks an empty Name with a fixed, non-localized message.
        BasePageExtended.ValidateRequiredFields((ASPxGridView)sender, e, new string[] {
       "Name"},
        "Campo obrigatório");
        
    }
    protected void ASPxGridView1_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
    {
        // Hours and Active are set only when supplied; otherwise they keep ZoneDto's defaults.
        var zone = new ZoneDto
        {
            Name = e.NewValues["Name"].ToString(),
            
        };

        if (e.NewValues["StartHour"] != null)
        {
            zone.StartHour = SharedUtils.GetDateTime(e.NewValues["StartHour"], false);
        }

        if (e.NewValues["EndHour"] != null)
        {
            zone.EndHour = SharedUtils.GetDateTime(e.NewValues["EndHour"], SharedUtils.GetEndDay(DateTime.Now), false);
        }

        if (e.NewValues["Active"] != null)
        {
            zone.Active = SharedUtils.GetBool(e.NewValues["Active"], true);
        }

        TimeTrackLogic.Logic.Database.AddZoneDto(zone);
        e.Cancel = true;

        ASPxGridView1.CancelEdit();
        LoadData();
        
    }
    protected void ASPxGridView1_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
    {
        // Prefills the new row as active, with hours from the SharedUtils minimum-date helpers.
        e.NewValues["Active"] = true;
        e.NewValues["StartHour"] = SharedUtils.GetMinimunDate();
        e.NewValues["EndHour"] = SharedUtils.GetMinimunDateEndDay();
    }
}
