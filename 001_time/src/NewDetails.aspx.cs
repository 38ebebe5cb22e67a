/*
 * Creates or edits one news item; the mode depends on whether the idNews query value is present.
 * On the first load the page checks the create or update permission, fills the type combo and sets
 * both dates to now. When editing, it loads the item and copies it into the controls through
 * BindDetails. Saving repeats the permission check, validates name and type, builds a new item or
 * reloads the stored one, then adds or updates it and reports the result. On success the alert
 * returns the user to the list.
 */
using System;
using System.Web.UI;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

public partial class NewDetails : BasePageExtended
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // No function id is passed here; the check that depends on create or update mode
            // follows below.
            if (!ValidateUserAccess()) return;

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("News");

                // Only a missing key means create mode. An empty idNews= counts as edit mode, then
                // fails TryParse and shows the invalid-id alert.
                bool newN = Request.QueryString["idNews"] == null;
                if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalNewsCreate) && newN) || (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalNewsUpdate) && !newN))
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                    return;
                }

                ASPxComboBoxType.DataSource = AuxiliarTables.NewTypes;
                ASPxComboBoxType.DataBind();

                // These defaults apply in create mode; in edit mode BindDetails overwrites them.
                ASPxDateEditStart.Date = DateTime.Now;
                ASPxDateEditStop.Date = DateTime.Now;

                if (!newN)
                {

                    Guid id;
                    // An id that is not a GUID, or one with no stored item, alerts and sends the
                    // user back to NewList.aspx.
                    if (Guid.TryParse(Request.QueryString["idNews"], out id))
                    {
                        NewDto NewDto = Database.GetNewDto(id);
                        if (NewDto == null)
                        {
                            ShowAlertBox(Resx.New + " " + Resx.NotFoundF, "Warning", "NewList.aspx");
                            return;
                        }

                        BindDetails(NewDto);
                    }
                    else
                    {
                        ShowAlertBox(Resx.TheIdIsNotValid, "Warning", "NewList.aspx");
                    }
                }
            }
        }
        catch (Exception exception)
        {
            // Exceptions during loading are only logged; the page still renders with whatever
            // state was reached.
            Log.Error(exception.Message, exception);
        }
    }

    private void BindDetails(NewDto newDto)
    {
        ASPxTextBoxName.Text = newDto.Name;
        DemoHtmlEditor.Html = newDto.Description;
        ASPxDateEditStart.Date = newDto.Start;
        ASPxDateEditStop.Date = newDto.Stop;
        ASPxComboBoxType.Value = newDto.IdNewsType;
    }
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Messages, Resx.News);
        SetActiveMenuItems("ParentMessages", "News");
        PageHeaderLabel.Text = Resx.News;
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabelType.Text = Resx.Type + ":";
        ASPxLabel4.Text = Resx.EndDate + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Back;
        ASPxLabelNewsBody.Text = Resx.NewsBody + ":";
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is rejected; a name of spaces passes.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        if (ASPxComboBoxType.Value == null)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentType, "Warning", "");
            return;
        }



        bool newD = Request.QueryString["idNews"] == null;
        // The permission is checked again because the save postback does not repeat the first-load
        // check.
        if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalNewsCreate) && newD) || (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalNewsUpdate) && !newD))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
            return;
        }
        Guid idNews = SharedUtils.GetGuid(Request.QueryString["idNews"]);

        // In edit mode the stored item is reloaded and then overwritten field by field, so fields
        // this form does not show keep their stored values.
        NewDto newDto = (newD) ? new NewDto() : TimeTrackLogic.Logic.Database.GetNewDto(idNews);
        newDto.Name = ASPxTextBoxName.Text;
        newDto.Description = DemoHtmlEditor.Html;
        // Start is cut to midnight of the selected day.
        newDto.Start = ASPxDateEditStart.Date.Date;
        newDto.Stop = SharedUtils.GetEndDay(ASPxDateEditStop.Date);
        newDto.IdNewsType = SharedUtils.GetGuid(ASPxComboBoxType.Value);

        bool added;
        if (newD)
        {
            added = TimeTrackLogic.Logic.Database.AddNewDto(newDto);
        }
        else
        {
            added = TimeTrackLogic.Logic.Database.UpdateNewDto(newDto);
        }

        // The same flag holds the result of both add and update; the mode picks which message is
        // shown.
        if (added)
        {
            if (newD)
            {
                ShowAlertBox(Resx.NewsAddedSuccessfully, "Success", "NewList.aspx");
            }
            else
            {
                ShowAlertBox(Resx.NewsChangedSuccessfully, "Success", "NewList.aspx");
            }
        }
        else
        {
            if (newD)
            {
                ShowAlertBox(Resx.ErrorAddingNews, "Error", "");
            }
            else
            {
                ShowAlertBox(Resx.ErrorWhileChangingNews, "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/News/NewList.aspx");
    }
}
