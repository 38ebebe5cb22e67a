/*
 * Lists sport team classes in a grid where the user can delete a row, edit its name, code and
 * active flag inline, or open it in SportTeamClassDetails. GetData reads the list from the
 * database into session state, and every bind reads from that session copy, so postbacks and
 * callbacks rebind without a query. The delete and update handlers cancel the grid's own
 * operation, write through the database layer, then call GetData to refresh both the session copy
 * and the grid.
 */
using DevExpress.Web;
using DevExpress.Web.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

namespace time.track.portal
{
    public partial class SportTeamClassList : BasePageExtended
    {
        public List<SportTeamClassDto> SportTeamClassListDto
        {
            // Kept in session under a fixed key so it lasts across requests; RowUpdating edits
            // objects taken from it.
            get { return GetSessionValue<List<SportTeamClassDto>>("SportTeamClassListDto"); }
            set { SetSessionValue("SportTeamClassListDto", value); }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess(Oids.idFunctionsPortalAccessSportTeamClass, TimeTrackLogic?.fLicence?.ModuleSport ?? false)) return;
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("WeeklySchedule");
                GetData();
            }
            else
            {
                // Postbacks and callbacks rebind from the session list so the grid has its data
                // source on every request.
                BindGridView();
            }

            // Edição do Grid
            ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "SportTeamClassDetails.aspx?id=";
        }

        private void GetData()
        {
            SportTeamClassListDto = TimeTrackLogic.Logic.Database.GetAllSportTeamClassDto(false);
            BindGridView();
        }

        private void loadLanguageResources()
        {
            PageHeaderLabel.Text = Resx.TeamClasses;
            UpdateBreadcrumbText(Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportTeamClassList");
            ButtonNew.Text = Resx.New;
            ConfigureGridResources(ASPxGridView1);
        }

        private void BindGridView()
        {
            ASPxGridView1.DataSource = SportTeamClassListDto;
            ASPxGridView1.DataBind();
        }

        protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // Cancelled so the grid does not attempt its own delete; the row is removed through
            // the database call instead.
            e.Cancel = true;
            try
            {
                if (Guid.TryParse(e.Keys["IdSportTeamClasses"].ToString(), out var id))
                {
                    TimeTrackLogic.Logic.Database.DeleteSportTeamClassDto(id);
                    // The icon code "s" or "e" and the message are passed to client script through
                    // JSProperties to report the result.
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.SuccessfullyDeleted;
                    // Reloads from the database so the deleted row drops out of both the session
                    // list and the grid.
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
            Response.Redirect("~/AccessControl/SportTeamClassDetails.aspx");
        }

        protected void ASPxGridView1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            // The key is cast straight to Guid, unlike RowDeleting, which parses its string form.
            var id = (Guid)e.Keys["IdSportTeamClasses"];
            var dto = SportTeamClassListDto.FirstOrDefault(x => x.IdSportTeamClasses == id);

            // If the row is no longer in the session list, nothing is saved, but the edit is still
            // closed and the data reloaded.
            if (dto != null)
            {
                dto.Name = e.NewValues["Name"].ToString();
                // A null code is stored as an empty string; Name and Enable are required by
                // RowValidating.
                dto.Code = e.NewValues["Code"]?.ToString() ?? string.Empty;
                dto.Enable = e.NewValues["Enable"].GetBool(true);
                TimeTrackLogic.Logic.Database.UpdateSportTeamClassDto(dto);
            }

            e.Cancel = true;
            ASPxGridView1.CancelEdit();
            GetData();
        }

        protected void ASPxGridView1_RowValidating(object sender, ASPxDataValidationEventArgs e)
        {
            // Name and Enable must be filled; the message is a fixed text rather than a Resx
            // resource.
            ValidateRequiredFields((ASPxGridView)sender, e, new[] { "Name", "Enable" }, "Campo obrigatório");
        }
    }
}
