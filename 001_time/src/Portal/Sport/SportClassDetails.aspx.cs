/*
 * Shows one sport class for creating or editing, after checking the user's sport-class permission
 * and the licence's sport module. On the first GET it fills the week-day and access-zone lookups
 * and, when an "id" query parameter is present, loads that class and copies it into the form.
 * ButtonSave_Click decides again from the query string whether to add or update, copies the form
 * back into a DTO and saves it. It then shows an alert, and a successful save sends the user back
 * to SportClassList.aspx.
 */
using System;
using time.track.logic.Dtos;
using static time.track.utils.Shared;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using Localization = time.track.logic.Resources.Localization;

namespace Portal.Sport
{
    public partial class SportClassDetails : BasePageExtended
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A null logic object or licence counts as no sport module, and a failed check stops
            // the handler before anything is localized or loaded.
            if (!ValidateUserAccess(Oids.idFunctionsPortalAccessSportClass, TimeTrackLogic?.fLicence?.ModuleSport ?? false))
                return;
            loadLanguageResources();

            // Data is loaded only on the first GET, so on postbacks the controls keep what the
            // user entered and ButtonSave_Click reads those values.
            if (!IsCallback && !IsPostBack)
            {
                // Without an "id" parameter the page is in create mode: only the lookups are
                // filled and the form stays empty.
                bool createNewItem = Request.QueryString["id"] == null;
                AddViewPageAudit("Classes");
                // Must run before BindDetails, which selects week days and an access zone among
                // the items filled here.
                LoadInitialData();

                if (!createNewItem)
                {
                    if (Guid.TryParse(Request.QueryString["id"], out Guid idToGet))
                    {
                        var sportClassDetailsDto = TimeTrackLogic.Logic.Database.GetSportClassDto(idToGet);
                        // An id that parses but matches no class shows a warning and redirects to
                        // the list.
                        if (sportClassDetailsDto == null)
                        {
                            ShowAlertBox(Localization.Resx.Class + " " + Localization.Resx.NotFoundF, "Warning", "SportClassList.aspx");
                            return;
                        }
                        BindDetails(sportClassDetailsDto);
                    }
                    else
                        ShowAlertBox(Localization.Resx.TheIdIsNotValid, "Warning", "SportClassList.aspx");
                    return;
                }
            }
        }

        /// <summary>
        /// The week-day list box sits inside the drop-down's template, so it is found by id, and it
        /// is cleared before binding so items are not duplicated. The access-zone combo lists
        /// enabled zones only.
        /// </summary>
        private void LoadInitialData()
        {
            var listBox = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            if (listBox != null)
            {
                listBox.Items.Clear();
                listBox.DataSource = WeekDayDto.GetData();
                listBox.DataBind();
            }

            ASPxComboBoxAccessZones.DataSource = TimeTrackLogic.Logic.Database.GetAllAccessZoneDto(onlyEnable: true);
            ASPxComboBoxAccessZones.DataBind();
        }

        private void loadLanguageResources()
        {
            PageHeaderLabel.Text = Localization.Resx.Classes;
            UpdateBreadcrumbText(Localization.Resx.Sport, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentSport", "SportClassList");
            ButtonBack.Text = Localization.Resx.Back;
            ButtonSave.Text = Localization.Resx.Save;

            ASPxLabelName.Text = Localization.Resx.Name;
            ASPxCheckBoxActive.Text = Localization.Resx.ActiveM;
        }

        private void BindDetails(SportClassDto SportClassDetailsDto)
        {
            ASPxTextBoxName.Text = SportClassDetailsDto.Name;
            ASPxTextBoxCode.Text = SportClassDetailsDto.Code;
            ASPxTextBoxDescription.Text = SportClassDetailsDto.Description;

            ASPxTimeEditStart.DateTime = SportClassDetailsDto.Start;
            ASPxTimeEditStop.DateTime = SportClassDetailsDto.Stop;

            ASPxCheckBoxActive.Checked = SportClassDetailsDto.Enable;
            ASPxSpinEditMaxClients.Value = SportClassDetailsDto.MaxUsers;

            // DaysWeek is the string that ButtonSave_Click builds by joining the selected list-box
            // values with ";".
            SetValuesToDevExpressListBox(ASPxDropDownEdit1, "listBox", SportClassDetailsDto.DaysWeek);

            // A tree node is focused only when the class has an employee id.
            if (SportClassDetailsDto.IdEmployees != null)
                this.SelectionTree.SetFocusedNode(SportClassDetailsDto.IdEmployees.Value);

            ASPxComboBoxAccessZones.Value = SportClassDetailsDto.IdAccessZones;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Name and access zone are the only fields checked here; each failure alerts without a
            // redirect and saves nothing.
            if (string.IsNullOrEmpty(ASPxTextBoxName.Text))
            {
                ShowAlertBox(Localization.Resx.TheNameIsNotFilled, "Warning", "");
                return;
            }
            if (ASPxComboBoxAccessZones.SelectedItem == null)
            {
                ShowAlertBox(Localization.Resx.SelectZone, "Warning", "");
                return;
            }

            // For an edit the record is read again from the database and only the fields on this
            // form are overwritten, so other stored values pass through unchanged.
            bool addData = Request.QueryString["id"] == null;
            Guid id = addData ? Guid.Empty : Guid.Parse(Request.QueryString["id"]);
            var SportClassDetailsDto = addData ? new SportClassDto() : TimeTrackLogic.Logic.Database.GetSportClassDto(id);
            SportClassDetailsDto.Name = ASPxTextBoxName.Text;
            SportClassDetailsDto.Code = ASPxTextBoxCode.Text;
            SportClassDetailsDto.Description = ASPxTextBoxDescription.Text;
            SportClassDetailsDto.Enable = ASPxCheckBoxActive.Checked;
            SportClassDetailsDto.Start = ASPxTimeEditStart.DateTime;
            SportClassDetailsDto.Stop = ASPxTimeEditStop.DateTime;
            SportClassDetailsDto.MaxUsers = SharedUtils.GetInt(ASPxSpinEditMaxClients.Value, 0);
            SportClassDetailsDto.IdAccessZones = SharedUtils.GetGuid(ASPxComboBoxAccessZones.Value, null);
            SportClassDetailsDto.DaysWeek = GetDropDownSelectedValues(ASPxDropDownEdit1, "listBox", ";");

            // With no focused node IdEmployees is not touched: it keeps the loaded value on edit
            // or the DTO default on create.
            var employee = this.SelectionTree.GetFocusedNode();
            if (employee != null)
                SportClassDetailsDto.IdEmployees = employee.Id;

            var addFunct = (addData) ?
                            TimeTrackLogic.Logic.Database.AddSportClassDto(SportClassDetailsDto) :
                            TimeTrackLogic.Logic.Database.UpdateSportClassDto(SportClassDetailsDto);

            // Success returns to the list, while failure passes an empty redirect target with the
            // error message.
            if (addFunct)
            {
                if (addData)
                    ShowAlertBox(Localization.Resx.SuccessfullyAdded, "Success", "SportClassList.aspx");
                else
                    ShowAlertBox(Localization.Resx.UpdateSuccessfullyM, "Success", "SportClassList.aspx");
            }
            else
            {
                if (addData)
                    ShowAlertBox(Localization.Resx.ErrorAddingData, "Error", "");
                else
                    ShowAlertBox(Localization.Resx.ErrorUpdatingData, "Error", "");
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            this.Page.Response.Redirect("SportClassList.aspx");
        }
    }
}
