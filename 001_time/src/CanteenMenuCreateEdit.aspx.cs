/*
 * Creates or edits one canteen menu, depending on the id query parameter; without it, id stays
 * "-1" and the page is in add mode. On first load the weekday combo and both time editors get
 * defaults, and when an id is given BindDetails overwrites them from the stored menu and writes an
 * audit entry. ButtonAdd_Click checks the form and passes the same settings to AddCanteenMenu or
 * EditCanteenMenu, choosing by id.
 */
using System;
using System.Data;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

public partial class CanteenMenuCreateEdit : BasePageExtended
{
    /// <summary>
    /// The id is read again from the query string on every request, which is how a save postback
    /// still knows it is editing.
    /// </summary>
    public string id = "-1";
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(null, TimeTrackLogic?.fLicence?.ModuleCanteen)) return;

            #region QueryString getId to pupulate the fields
            try
            {
                // A missing parameter keeps "-1", and any failure while reading it also falls back
                // to add mode.
                if (Request.QueryString["id"] != null)
                {
                    this.id = Request.QueryString["id"].ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error getting id to add data to form: ", ex);
                this.id = "-1";
            }
            #endregion

            loadLanguageResources();

            if (!this.IsCallback && !this.IsPostBack)
            {
                AddViewPageAudit("Menu");

                this.ASPxComboBoxDayOfWeekUntilAllowReservation.DataSource = WeekDayDto.GetData();
                this.ASPxComboBoxDayOfWeekUntilAllowReservation.DataBind();

                // Both times start at midnight today, so a new menu has defined times; BindDetails
                // replaces them when editing.
                this.ASPxTimeEditStartTime.DateTime = DateTime.Now.Date;
                this.ASPxTimeEditEndTime.DateTime = DateTime.Now.Date;

                if (this.id != "-1")
                {
                    BindDetails(this.id);
                }

            }
        }
        catch (Exception ex)
        {
            Log.Error(ex.Message, ex);
        }
    }

    private void BindDetails(string id)
    {
        // Only the first returned row is used; a null or empty result leaves the defaults in the
        // form.
        dtCanteenMenuCreateEdit = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu(id);

        if (dtCanteenMenuCreateEdit != null && dtCanteenMenuCreateEdit.Rows.Count > 0)
        {
            #region Audit
            // Builds one audit text per language, each a localized prefix followed by the menu
            // name, recorded with the current user's id and the source "Portal".
            string audit_PT = String.Format(Shared.Rm_GetString("Nationality", "PT") + " {0}",
                dtCanteenMenuCreateEdit.Rows[0]["name"].ToString());
            string audit_EN = String.Format(Shared.Rm_GetString("Nationality", "EN") + " {0}",
                dtCanteenMenuCreateEdit.Rows[0]["name"].ToString());
            string audit_FR = String.Format(Shared.Rm_GetString("Nationality", "FR") + " {0}",
                dtCanteenMenuCreateEdit.Rows[0]["name"].ToString());
            string audit_ES = String.Format(Shared.Rm_GetString("Nationality", "ES") + " {0}",
                dtCanteenMenuCreateEdit.Rows[0]["name"].ToString());

            this.TimeTrackLogic.Logic.Core.addSystemAudit(
                "4a6e396f-1d89-4f5d-b315-097aa408b856",
                audit_PT,
                audit_EN,
                audit_FR,
                audit_ES,
                TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(),
                "Portal"
            );
            #endregion

            this.ASPxTextBoxName.Text = dtCanteenMenuCreateEdit.Rows[0]["name"].ToString();

            this.ASPxCheckonlyOnePlateType.Checked = Convert.ToBoolean(dtCanteenMenuCreateEdit.Rows[0]["onlyOnePlateType"]);
            this.ASPxCheckBoxallowSelectIndividualPlates.Checked = Convert.ToBoolean(dtCanteenMenuCreateEdit.Rows[0]["allowSelectIndividualPlates"]);

            this.ASPxTimeEditStartTime.DateTime = Convert.ToDateTime(dtCanteenMenuCreateEdit.Rows[0]["startTime"]);
            this.ASPxTimeEditEndTime.DateTime = Convert.ToDateTime(dtCanteenMenuCreateEdit.Rows[0]["endTime"]);

            this.ASPxCheckBoxReservationsNeedToBeInWeekBefore.Checked = Convert.ToBoolean(dtCanteenMenuCreateEdit.Rows[0]["reservationsNeedToBeInWeekBefore"]);

            this.ASPxSpinEditMinNumberDaysToMakeReservation.Value = Convert.ToInt32(dtCanteenMenuCreateEdit.Rows[0]["minNumberDaysToMakeReservation"]);
            this.ASPxSpinEditMinNumberOfDaysToCancel.Value = Convert.ToInt32(dtCanteenMenuCreateEdit.Rows[0]["minNumberOfDaysToCancel"]);

            // The stored weekday number is set as a string value to be matched against the combo
            // items from WeekDayDto.
            ASPxComboBoxDayOfWeekUntilAllowReservation.Value = dtCanteenMenuCreateEdit.Rows[0]["dayOfWeekUntilAllowReservation"].ToString();
        }
    }

    private void loadLanguageResources()
	{
        UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Canteen, "Menu");
        SetActiveMenuItems("ParentCanteen", "CanteenMenu");

        PageHeaderLabel.Text = "Menu";
        this.ASPxLabelName.Text = "*" + time.track.logic.Resources.Localization.Resx.Name + ":";

        this.ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
        this.ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // The name is the only field that is always required; an empty name stops the save.
        if (this.ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning");
            return;
        }

        // Defaults to 1 when no weekday is chosen; a weekday is required only when reservations
        // must be made in the week before.
        int iDayOfWeekUntilAllowReservation = 1;

        if(ASPxCheckBoxReservationsNeedToBeInWeekBefore.Checked == true && this.ASPxComboBoxDayOfWeekUntilAllowReservation.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um dia da semana!", "Warning");
            return;
        }

        if (this.ASPxComboBoxDayOfWeekUntilAllowReservation.SelectedItem != null)
            iDayOfWeekUntilAllowReservation = Convert.ToInt32(this.ASPxComboBoxDayOfWeekUntilAllowReservation.SelectedItem.Value);

        // A result of zero or more counts as success. In add mode, success clears only the name,
        // so the other settings carry over to the next menu; in edit mode, success shows the alert
        // with a redirect to the menu list.
        if (this.id == "-1")
        {
            // Add
            if (TimeTrackLogic.Logic.DbMethods.AddCanteenMenu(this.ASPxTextBoxName.Text, this.ASPxCheckonlyOnePlateType.Checked, this.ASPxCheckBoxallowSelectIndividualPlates.Checked, this.ASPxTimeEditStartTime.DateTime, this.ASPxTimeEditEndTime.DateTime, this.ASPxCheckBoxReservationsNeedToBeInWeekBefore.Checked, iDayOfWeekUntilAllowReservation, Convert.ToInt32(this.ASPxSpinEditMinNumberDaysToMakeReservation.Value), Convert.ToInt32(this.ASPxSpinEditMinNumberOfDaysToCancel.Value)) >= 0)
            {
                ShowAlertBox("Menu adicionado com sucesso!", "Success");
                this.ASPxTextBoxName.Text = "";
            }
            else
                ShowAlertBox("Erro ao adicionar Menu!", "Error");
        }
        else
        {
            // Update 
            if (TimeTrackLogic.Logic.DbMethods.EditCanteenMenu(this.id, this.ASPxTextBoxName.Text, this.ASPxCheckonlyOnePlateType.Checked, this.ASPxCheckBoxallowSelectIndividualPlates.Checked, this.ASPxTimeEditStartTime.DateTime, this.ASPxTimeEditEndTime.DateTime, this.ASPxCheckBoxReservationsNeedToBeInWeekBefore.Checked, iDayOfWeekUntilAllowReservation, Convert.ToInt32(this.ASPxSpinEditMinNumberDaysToMakeReservation.Value), Convert.ToInt32(this.ASPxSpinEditMinNumberOfDaysToCancel.Value)) >= 0)
                ShowAlertBox("Menu editado com sucesso!", "Success", "CanteenMenuList.aspx");
            else
                ShowAlertBox("Erro ao editar Menu!", "Error");
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Canteen/CanteenMenuList.aspx");
    }
}
