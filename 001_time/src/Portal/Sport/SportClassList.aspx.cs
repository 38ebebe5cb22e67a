/*
 * Lists sport classes in a grid that supports deleting and inline editing, once the same
 * permission and licence checks as the details page pass. The list is read from the database only
 * in GetData, on the first GET and after each delete or update, and is kept in session. Postbacks
 * and grid callbacks rebind the grid from that cached copy. Delete and update handlers cancel the
 * grid's own operation, call the database instead, reload the list, and report the outcome to
 * client script through grid JS properties.
 */
using DevExpress.Web;
using DevExpress.Web.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.logic.Resources.Localization;
using Localization = time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using static time.track.utils.Shared;
using static time.track.logic.Dtos.TreeDto;

namespace Portal.Sport
{
    public partial class SportClassList : BasePageExtended
    {
        /// <summary>
        /// The list is stored in session under "SportClassListDto" and shared by every request of
        /// this page in that session.
        /// </summary>
        public List<SportClassDto> SportClassListDto
        {
            get => GetSessionValue<List<SportClassDto>>("SportClassListDto");
            set => SetSessionValue("SportClassListDto", value);
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!ValidateUserAccess(Oids.idFunctionsPortalAccessSportClass, TimeTrackLogic?.fLicence?.ModuleSport ?? false))
                return;
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Classes");
                GetData();
            }
            else
            {
               // Grid callbacks need a data source on each request, so it is rebound from the
               // session copy without a database read.
               BindGridView();
            }

            // Gives client script, as cpEditRedirectUrl, a details-page URL ending in "id=".
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "SportClassDetails.aspx?id=";
        }

        private void GetData()
        {
            SportClassListDto = TimeTrackLogic.Logic.Database.GetAllSportClassDto(false);
            BindGridView();
        }
        private void loadLanguageResources()
        {
            PageHeaderLabel.Text = Localization.Resx.Classes;
            UpdateBreadcrumbText(Localization.Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportClassList");
            ButtonNew.Text = Localization.Resx.New;

            ConfigureGridResources(ASPxGridView1);
        }

        private void BindGridView()
        {
            ASPxGridView1.DataSource = SportClassListDto;
            ASPxGridView1.DataBind();
        }

        protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // Cancelling stops the grid from removing the row from its in-memory source; the
            // database delete plus GetData replaces that step.
            e.Cancel = true;
            try
            {
                if (Guid.TryParse(e.Keys["IdSportClasses"].ToString(), out Guid id))
                {
                    TimeTrackLogic.Logic.Database.DeleteSportClassDto(id);

                    // cpAlertIcon "s" for success or "e" for error, together with cpAlertMessage,
                    // travel back to the client with the callback.
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Localization.Resx.SuccessfullyDeleted;

                    // Only a successful delete reloads the list, so an unparsable key leaves the
                    // cached list unchanged.
                    GetData();
                }
                else
                {
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Localization.Resx.ErrorDeleting;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported with the same error alert as an unparsable
                // key.
                Shared.Log.Error("Error delete: " + ex.Message, ex);
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Localization.Resx.ErrorDeleting;
            }
        }


        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/AccessControl/SportClassDetails.aspx");
        }

        /// <summary>
        /// The cached item with the edited key is changed in place and saved. Fields not set here,
        /// such as MaxUsers, DaysWeek and IdAccessZones, keep their cached values.
        /// </summary>
        protected void ASPxGridView1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            Guid id = (Guid)e.Keys["IdSportClasses"];

            var item = SportClassListDto.FirstOrDefault(x => x.IdSportClasses == id);

            if (item != null)
            {
                item.Code = e.NewValues["Code"] != null ? e.NewValues["Code"].ToString() : string.Empty;
                item.Name = e.NewValues["Name"].ToString();
                item.Description = e.NewValues["Description"] != null ? e.NewValues["Description"].ToString() : string.Empty;
                item.Enable = SharedUtils.GetBool(e.NewValues["Enable"]);
                item.Start = SharedUtils.GetDateTime(e.NewValues["Start"]);
                // A missing stop time falls back to the end of the current day.
                item.Stop = SharedUtils.GetDateTime(e.NewValues["Stop"], SharedUtils.GetEndDay(DateTime.Now));

                TimeTrackLogic.Logic.Database.UpdateSportClassDto(item);
            }

            // The grid's own update is cancelled and its edit form closed, then GetData reloads
            // the saved state from the database.
            e.Cancel = true;
            ASPxGridView1.CancelEdit();
            GetData();
        }

        protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            // Name, Enable, Start and Stop are marked as required before the grid raises
            // RowUpdating.
            ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "Name", "Enable", "Start", "Stop" }, "Campo obrigatório");
        }
    }
}
