/*
 * Shows the alarm list in a DevExpress grid and handles its inline edits and deletes. The list is
 * cached in session: it is loaded from the database on the first request, and later postbacks and
 * callbacks rebind it from that cached copy. Every successful write to the database reloads the
 * list, so the grid and the session stay in step. Results are sent to the client through grid JS
 * properties, where cpAlertIcon and cpAlertMessage carry the alert. Create access decides whether
 * the New button is visible.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using time.track.logic.Dtos;
using time.track.logic;
using time.track.utils;
using Shared = time.track.logic.Shared;
using Resources = time.track.logic.Resources;

namespace time.track.portal.Configurations
{
    public partial class AlarmList : BasePageExtended
    {
        /// <summary>
        /// Session-backed list that lets the grid be rebound on callbacks without querying the
        /// database; it is null until LoadInitData has run.
        /// </summary>
        public List<AlarmDto> AlarmDtoList
        {
            get => GetSessionValue<List<AlarmDto>>("AlarmDtoList");
            set => SetSessionValue("AlarmDtoList", value);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // When access is denied the method returns at once, so nothing is bound or
                // localized.
                if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalConfigurationsBuzzerRead)) { return; }

                loadLanguageResources();
                // Only the first GET queries the database; postbacks and callbacks rebind the
                // session copy so the grid has its rows when row events fire.
                if (!IsCallback && !IsPostBack)
                {
                    AddViewPageAudit("Buzzer");
                    LoadInitData();
                    if (!Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsBuzzerCreate))
                    {
                        ButtonNew.Visible = false;
                    }
                }
                else
                {
                    BindGridView();
                }
                // Gives client script the details-page URL prefix, which ends in the idAlarm query
                // parameter.
                ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "AlarmDetails.aspx?idAlarm=";
            }
            catch (Exception ex)
            {
                // Exceptions are logged with an empty message and then swallowed, so the page
                // still renders with whatever state was reached.
                Shared.Log.Error("", ex);
            }
        }

        private void BindGridView()
        {
            ASPxGridView1.DataSource = AlarmDtoList;
            ASPxGridView1.DataBind();
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.Settings, Resources.Localization.Resx.Buzzer);
            SetActiveMenuItems("ParentSettings", "Buzzer");
            ConfigureGridResources(ASPxGridView1, Oids.idFunctionstimetrackPortalConfigurationsBuzzerUpdate,
                Oids.idFunctionstimetrackPortalConfigurationsBuzzerDelete);

            PageHeaderLabel.Text = Resources.Localization.Resx.Buzzer;
            ButtonNew.Text = Resources.Localization.Resx.New;
        }

        private void LoadInitData()
        {
            AlarmDtoList = Logic.Database.GetAllAlarmDto();
            BindGridView();
        }

        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            Page.Response.Redirect("~/Configurations/AlarmDetails.aspx");
        }

        protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Cancels the grid's own delete so that it never acts on its data source. If the key
            // is not a Guid, nothing is deleted and no alert is set.
            e.Cancel = true;
            if (Guid.TryParse(e.Keys["IdAlarm"].ToString(), out Guid idAlarm))
            {
                // On success the list is reloaded from the database; on failure the session list
                // is left as it was and a warning alert is shown.
                if (Logic.Database.DeleteAlarmDto(idAlarm))
                {
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resources.Localization.Resx.AlarmSuccessfullyDeleted;
                    LoadInitData();
                }
                else
                {
                    ASPxGridView1.JSProperties["cpAlertIcon"] = "warning";
                    ASPxGridView1.JSProperties["cpAlertMessage"] = Resources.Localization.Resx.ErrorDeletingAlarm;
                }
            }
        }

        protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // The key is cast straight to Guid. The record is read fresh from the database, so
            // only the fields handled below are overwritten.
            Guid id = (Guid)e.Keys["IdAlarm"];
            var item = Logic.Database.GetAlarmDto(id);
            if (item != null)
            {
                // Name is not null-checked here; RowValidating requires it before updating runs.
                item.Name = e.NewValues["Name"].ToString();
                // Fields that are missing from NewValues keep their stored value. Active and
                // Repeat are stored as 1/0 integers, while AllDevices stays a bool.
                if (e.NewValues["TimeDateTime"] != null)
                {
                    item.TimeDateTime = SharedUtils.GetDateTime(e.NewValues["TimeDateTime"], false);
                }
                if (e.NewValues["Active"] != null)
                {
                    item.Active = SharedUtils.GetBool(e.NewValues["Active"]) ? 1 : 0;
                }
                if (e.NewValues["Repeat"] != null)
                {
                    item.Repeat = SharedUtils.GetBool(e.NewValues["Repeat"]) ? 1 : 0;
                }
                if (e.NewValues["AllDevices"] != null)
                {
                    item.AllDevices = SharedUtils.GetBool(e.NewValues["AllDevices"]);
                }
                if (e.NewValues["SecondsToPlay"] != null)
                {
                    item.SecondsToPlay = SharedUtils.GetInt(e.NewValues["SecondsToPlay"]);
                }
                Logic.Database.UpdateAlarmDto(item);
            }
            // Cancelling and calling CancelEdit close the editor without the grid writing to its
            // source; the reload then refreshes the session copy.
            e.Cancel = true;
            ASPxGridView1.CancelEdit();
            LoadInitData();
        }
        protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            ValidateRequiredFields((ASPxGridView)sender, e, new string[] { "Name" }, "Campo obrigatório");
        }
    }
}
