/*
 * Shows weekly schedules in a grid for one of three menu contexts chosen by the option query
 * value. That value also picks the access function, the licence check, the breadcrumb and the
 * active menu items. The list is read from the database on the first request and kept in session.
 * Postbacks and callbacks rebind the grid from that session copy. Edits and deletes go to the
 * database and then reload the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils;
using Resources = time.track.logic.Resources;
using Shared = time.track.logic.Shared;

public partial class TimeZoneScheduleList : BasePageExtended
{
    private string option;

    public List<TimeZoneDto> TimeZoneList
    {
        get => GetSessionValue<List<TimeZoneDto>>(nameof(TimeZoneList));
        set => SetSessionValue(nameof(TimeZoneList), value);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A missing option becomes "0". Any value other than "1" or "2" falls through to the
        // access control function.
        option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "0";
        Guid idfunctionAdmin = option == "1" ? Oids.idFunctionsPortalAccessVisitorsWeeklySchedule :
             option == "2" ? Oids.idFunctionsPortalAccessSportWeekSchedule : Oids.idFunctionsPortalAccessAccessControlWeeklySchedule;
        // Option "1" needs the visitors module and "2" the sport module. A null logic or licence
        // object counts as unlicensed, and any other option passes the licence check.
        bool licenceAdmin = option == "1" ? TimeTrackLogic?.fLicence?.ModuleVisitors ?? false : option == "2" ? TimeTrackLogic?.fLicence?.ModuleSport ?? false : true;

        if (!ValidateUserAccess(idfunctionAdmin, licenceAdmin))
            return;

        loadLanguageResources();

        // Only the first GET audits and fetches. Later requests rebind from session so the grid
        // has its data source on every request.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("WeeklySchedule");
            GetData();
        }
        else
            BindGridView();

        // Client script appends the row id to this URL, so option 2 gives
        // "TimeZoneScheduleDetails.aspx?option=2&id=" plus the id.
        ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "TimeZoneScheduleDetails.aspx?option=" + option + "&id=";
    }


    private void GetData()
    {
        TimeZoneList = TimeTrackLogic.Logic.Database.GetAllTimeZoneDto(false);
        BindGridView();
    }

    private void loadLanguageResources()
    {
        PageHeaderLabel.Text = Resources.Localization.Resx.WeeklySchedule;
        if (option == "1")
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Visitors, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentVisitors", "VisitorsWeeklySchedule");
        }
        else if (option == "2")
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportWeeklySchedule");
        }
        else
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.AccessManagement, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentAccessControl", "WeeklySchedule");
        }

        ButtonNew.Text = Resources.Localization.Resx.New;

        ConfigureGridResources(ASPxGridView1);

    }
    private void BindGridView()
    {
        ASPxGridView1.DataSource = TimeZoneList;
        ASPxGridView1.DataBind();
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Cancelling stops the grid's own delete, since the database call below does the work. The
        // cp properties carry the alert to the client: "s" for success and "e" for error.
        e.Cancel = true;

        try
        {
            // A key that does not parse as a Guid shows the error alert and deletes nothing.
            if (Guid.TryParse(e.Keys["IdTimeZones"].ToString(), out Guid id))
            {
                TimeTrackLogic.Logic.Database.DeleteTimeZoneDto(id);
                ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resources.Localization.Resx.SuccessfullyDeleted;
                GetData();
            }
            else
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resources.Localization.Resx.ErrorDeleting;
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error delete: " + ex.Message, ex);
            ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
            ASPxGridView1.JSProperties["cpAlertMessage"] = Resources.Localization.Resx.ErrorDeleting;
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/AccessControl/TimeZoneScheduleDetails.aspx");
    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // The row is looked up in the session list. If it is not found, nothing is saved, but the
        // edit form still closes.
        Guid id = (Guid)e.Keys["IdTimeZones"];
        var itemToUpdate = TimeZoneList.FirstOrDefault(x => x.IdTimeZones == id);
        if (itemToUpdate != null)
        {
            itemToUpdate.Name = e.NewValues["Name"].ToString();
            itemToUpdate.Active = e.NewValues["Active"].GetBool(true);

            TimeTrackLogic.Logic.Database.UpdateTimeZoneDto(itemToUpdate);
        }

        // Cancel together with CancelEdit closes the edit form. GetData then refreshes the session
        // list from the database.
        e.Cancel = true;
        ASPxGridView1.CancelEdit();
        GetData();
    }

    protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        // Name and Active must both be filled before the update handler runs.
        ValidateRequiredFields((DevExpress.Web.ASPxGridView)sender, e,
            new[] { "Name", "Active" }, "Campo obrigatório");
    }
}
