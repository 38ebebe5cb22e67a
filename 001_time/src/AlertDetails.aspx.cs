/*
 * Code-behind for a page that creates or edits one alert: its name, send time or date, repeat
 * days, recipients, email and SMS templates, a type-dependent property value, and the employees it
 * applies to. Page_Load checks access and permission. On the first request it either preselects
 * employees for a new alert or loads an existing one through BindDetails, which calls LoadScreen
 * to shape the form for the alert type. Changing the type combo calls LoadScreen again, and for
 * new alerts LoadScreen also fills default templates through FillTemplates. ButtonAdd_Click copies
 * every field into an AlertDto, encodes the type's properties as a string and saves the alert. It
 * then adds or removes employee links, comparing the tree selection with the EmployeeAlertList
 * kept in session since the first load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DevExpress.Data;
using DevExpress.Web;
using DevExpress.Web.Data;
using time.track.framework;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.Enums;
using Shared = time.track.logic.Shared;

public partial class AlertDetails : BasePageExtended
{
    /// <summary>
    /// Rebuilt by loadLanguageResources on every request as one "Name - Value" pair per email
    /// template, joined with "&lt;br/&gt;"; for two templates it reads "A - x&lt;br/&gt;B - y". It
    /// is reset to "" first, so a postback does not append the list a second time.
    /// </summary>
    public string infoTemplates = "";

    /// <summary>
    /// The value is backed by session state, one list per alert, so that it survives the postbacks
    /// between loading an existing alert and saving it.
    /// </summary>
    public List<EmployeeAlertDto> EmployeeAlertList
    {
        // The session key is "EmployeeAlertList" followed by the raw idAlerts query value, so
        // different alerts keep separate lists; for a new alert the query value is null and the
        // key is just "EmployeeAlertList". Only BindDetails sets this list, and ButtonAdd_Click
        // reads it on the edit path to decide which employee links to add and delete.
        get { return GetSessionValue<List<EmployeeAlertDto>>("EmployeeAlertList" + Request.QueryString["idAlerts"]); }
        set { SetSessionValue("EmployeeAlertList" + Request.QueryString["idAlerts"], value); }
    }

    /// <summary>
    /// Runs on every request, including postbacks and callbacks, but only the first plain request
    /// loads data into the controls; later requests only refresh the labels.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // When the base page's access check fails nothing else runs, not even the label texts.
            if (!ValidateUserAccess()) return;

            // Labels and infoTemplates are set before the first-load block, so they are filled on
            // postbacks as well as on the first request.
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Alerts");

                // True when there is no idAlerts in the query string, which means a new alert; an
                // idAlerts that is present but not a Guid falls through to the last else branch
                // below.
                var action = Request.QueryString["idAlerts"] == null;

                // Creating needs the Create function and editing needs the Update function;
                // without the matching one the user gets a warning and is sent to their home url.
                // ButtonAdd_Click repeats this test because it runs on a postback, where this
                // block is skipped.
                if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAlertsCreate) && action) || (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAlertsUpdate) && !action))
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, AlertType.Warning.ToString(), TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
                    return;
                }

                // Runs before BindDetails so the type combo already has its items and the date has
                // a default before an existing alert's values are written over them.
                LoadInitialData();

                if (action)
                {
                    // A new alert starts with the tree selection taken from the current employee's
                    // TreeDepartmentsEmployeesList.
                    SelectionTree.SetCustomSelection(TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesList);
                }
                else if (Guid.TryParse(Request.QueryString["idAlerts"], out var alertGuid))
                {
                    // A well-formed Guid that matches no alert gives null, which shows a not-found
                    // warning and sends the user back to AlertList.aspx.
                    var alertDto = TimeTrackLogic.Logic.Database.GetAlertDto(alertGuid);

                    if (alertDto == null)
                    {
                        ShowAlertBox(Resx.Alert + " " + Resx.NotFoundM, AlertType.Warning.ToString(), "AlertList.aspx");
                        return;
                    }

                    BindDetails(alertDto);
                }
                else
                {
                    // A query value that does not parse as a Guid shows a warning and sends the
                    // user to AlertList.aspx without loading anything.
                    ShowAlertBox(Resx.TheIdIsNotValid, AlertType.Warning.ToString(), "AlertList.aspx");
                }
            }
        }
        catch (Exception exc)
        {
            // Any exception is logged with an empty message and swallowed, so the page still
            // renders with whatever controls were filled before the failure; this also covers
            // errors thrown inside BindDetails, which has no handler of its own.
            Shared.Log.Error("", exc);
        }
    }

    /// <summary>
    /// Binds the alert type combo from the translated AlertsTypes table, defaults the send date and
    /// fills the weekday list. Errors are logged and swallowed, as in Page_Load.
    /// </summary>
    private void LoadInitialData()
    {
        try
        {
            ASPxComboBoxType.DataSource = TimeTrackLogic.Logic.GetTranslatedAlertsTypeComboSource(TimeTrackLogic.Logic.AuxiliarTables.AlertsTypes);
            ASPxComboBoxType.DataBind();

            // DateTime.Now carries the current time of day as well; BindDetails overwrites the
            // date for an existing alert.
            ASPxDateEditDate.Date = DateTime.Now;

            LoadDays();
        }
        catch (Exception exc)
        {
            Shared.Log.Error("", exc);
        }
    }

    /// <summary>
    /// The weekday list sits inside the dropdown editor's template, so it is reached with
    /// FindControl, and a null result leaves it untouched. Items are cleared before binding so that
    /// repeated calls from the two checkbox handlers do not add the seven days again; the rebound
    /// items come back unticked.
    /// </summary>
    private void LoadDays()
    {
        try
        {
            ASPxListBox listBoxDaysToRepeat = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");

            if (listBoxDaysToRepeat != null)
            {
                listBoxDaysToRepeat.Items.Clear();
                // The item values bound here are what ButtonAdd_Click saves into DaysToRepeat and
                // what BindDetails matches digits against when loading.
                listBoxDaysToRepeat.DataSource = WeekDayDto.GetData();
                listBoxDaysToRepeat.DataBind();
            }
        }
        catch (Exception exc)
        {
            Shared.Log.Error("", exc);
        }
    }

    /// <summary>
    /// Copies a stored alert into the form and remembers its employee links. The order matters: the
    /// type is set and LoadScreen runs first, because LoadScreen binds the property list box,
    /// writes default spin values and unchecks Repeat and OneTimeMonth. Everything set after it,
    /// including those two checkboxes and the property values, then replaces those defaults.
    /// Because the query string holds idAlerts here, LoadScreen does not call FillTemplates, so the
    /// stored templates are not overwritten.
    /// </summary>
    private void BindDetails(AlertDto alertDto)
    {
        if (alertDto != null)
        {
            ASPxComboBoxType.Value = alertDto.IdAlertType;

            LoadScreen();

            // Set after LoadScreen, which fills an empty name with the type's text; the stored
            // name replaces that text.
            ASPxTextBoxName.Text = alertDto.Name;

            // The stored Time is text, so today's date is put in front of it to get a DateTime the
            // time editor accepts; "08:30" becomes today at 08:30. Convert.ToDateTime uses the
            // current culture and throws on text it cannot parse, which Page_Load then logs.
            string time = DateTime.Now.ToString("yyyy-MM-dd") + " " + alertDto.Time;
            ASPxTimeEditTime.Value = Convert.ToDateTime(time);

            ASPxDateEditDate.Date = alertDto.Date;
            // Active and Repeat are stored as 1 or 0; any value other than 1 leaves the checkbox
            // unticked.
            ASPxCheckBoxEnable.Checked = alertDto.Active == 1;
            ASPxCheckBoxRepeat.Checked = alertDto.Repeat == 1;

            // This is the string ButtonAdd_Click writes: each ticked weekday value followed by
            // ";", for example "2;4;".
            string days = alertDto.DaysToRepeat;

            ASPxListBox listBoxDaysToRepeat = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");
            string textDaysToRepeat = "";

            if (listBoxDaysToRepeat != null)
            {
                // Digits 1 to 7 map to list positions 0 to 6 and to the names Sunday to Saturday,
                // so loading matches saving only while WeekDayDto.GetData returns seven items in
                // that order with the values 1 to 7. Contains on single digits is enough while no
                // day value has two digits. "2;4;" ticks Items[1] and Items[3] and gives the text
                // "Monday; Wednesday; " in the current language. Every item is set either way, so
                // stale ticks are cleared. A null DaysToRepeat throws here.
                if (days.Contains("1")) { listBoxDaysToRepeat.Items[0].Selected = true; textDaysToRepeat = textDaysToRepeat + Resx.Sunday + "; "; } else listBoxDaysToRepeat.Items[0].Selected = false;
                if (days.Contains("2")) { listBoxDaysToRepeat.Items[1].Selected = true; textDaysToRepeat = textDaysToRepeat + Resx.Monday + "; "; } else listBoxDaysToRepeat.Items[1].Selected = false;
                if (days.Contains("3")) { listBoxDaysToRepeat.Items[2].Selected = true; textDaysToRepeat = textDaysToRepeat + Resx.Tuesday + "; "; } else listBoxDaysToRepeat.Items[2].Selected = false;
                if (days.Contains("4")) { listBoxDaysToRepeat.Items[3].Selected = true; textDaysToRepeat = textDaysToRepeat + Resx.Wednesday + "; "; } else listBoxDaysToRepeat.Items[3].Selected = false;
                if (days.Contains("5")) { listBoxDaysToRepeat.Items[4].Selected = true; textDaysToRepeat = textDaysToRepeat + Resx.Thursday + "; "; } else listBoxDaysToRepeat.Items[4].Selected = false;
                if (days.Contains("6")) { listBoxDaysToRepeat.Items[5].Selected = true; textDaysToRepeat = textDaysToRepeat + Resx.Friday + "; "; } else listBoxDaysToRepeat.Items[5].Selected = false;
                if (days.Contains("7")) { listBoxDaysToRepeat.Items[6].Selected = true; textDaysToRepeat = textDaysToRepeat + Resx.Saturday + "; "; } else listBoxDaysToRepeat.Items[6].Selected = false;
            }

            // The dropdown shows the joined names, including the trailing "; ", because its own
            // text is separate from the ticks in the list inside it.
            ASPxDropDownEditDaysToRepeat.Text = textDaysToRepeat;

            ASPxCheckBoxSendEmployees.Checked = alertDto.SendToEmployees;
            ASPxTextBoxSubjectEmployee.Text = alertDto.EmployeesSubjectTemplate;
            ASPxMemoBodyEmployee.Text = alertDto.EmployeesBodyTemplate;

            ASPxCheckBoxSendToSuperior.Checked = alertDto.SendToSuperior;
            ASPxTextBoxSubjectSuperior.Text = alertDto.SuperiorSubjectTemplate;
            ASPxMemoBodySuperior.Text = alertDto.SuperiorBodyTemplate;

            ASPxCheckBoxOneTimeMonth.Checked = alertDto.OneTimePerMonth;
            ASPxSpinEditDay.Value = alertDto.DayOfMonth;

            ASPxTextBoxSpecificEmail.Text = alertDto.SendToSpecificEmail;
            ASPxTextBoxSMS.Text = alertDto.SendToSpecificSMS;
            ASPxCheckBoxSendEmployeesSMS.Checked = alertDto.SendToEmployeesSMS;
            ASPxCheckBoxSendToSuperiorSMS.Checked = alertDto.SendToSuperiorSMS;
            ASPxCheckBoxAssociateWithNewEmployees.Checked = alertDto.AssociateWithNewEmployees;
            ASPxCheckBoxonlySendIfEmployeeHasFingerPrint.Checked = alertDto.OnlySendIfEmployeeHasFingerPrint;
            ASPxCheckBoxonlySendOnScheduledTime.Checked = alertDto.OnlySendOnScheduledTime;
            ASPxCheckBoxmergeEmailsIntoOne.Checked = alertDto.MergeEmailsIntoOne;

            // Maps every employee id to its name so the tree selection can be labelled.
            // ToDictionary throws if the auxiliary table holds the same id twice.
            var employeeNamesById = TimeTrackLogic.Logic.AuxiliarTables.Employees.ToDictionary(e => e.IdEmployees, e => e.Name);

            // Kept in session so the save postback can compare the links as loaded here with the
            // new tree selection.
            EmployeeAlertList = TimeTrackLogic.Logic.Database.GetEmployeeAlertListDtoByAlert(alertDto.IdAlerts);

            // Each link becomes a tree entry keyed by employee id; an employee missing from the
            // auxiliary table still appears, with an empty name.
            List<TreeDto> custonSelection = EmployeeAlertList.Select(employeeAlert =>
            {
                return new TreeDto
                {
                    Id = employeeAlert.IdEmployees,
                    Name = employeeNamesById.TryGetValue(employeeAlert.IdEmployees, out var name) ? name : string.Empty
                };
            }).ToList();

            this.SelectionTree.SetCustomSelection(custonSelection);

            // May be null, in which case the three list-based branches below only set the dropdown
            // text to "".
            ASPxListBox listBoxProperties = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");
            string properties = alertDto.Properties;

            // These types keep a single integer in Properties, written from the spin editor when
            // saving. The list matches the integer branch in ButtonAdd_Click plus the network
            // failure type, which is saved in its own branch but also as a plain integer.
            // Convert.ToInt32 gives 0 for null and throws on text that is not a number.
            if (alertDto.IdAlertType == Oids.idAlertsTypeConsecutiveFaults || alertDto.IdAlertType == Oids.idAlertsTypeConsecutivesLates || alertDto.IdAlertType == Oids.idAlertsTypeDayExtraHours || alertDto.IdAlertType == Oids.idAlertsTypeLateLimite || alertDto.IdAlertType == Oids.idAlertsTypeMonthExtraHours || alertDto.IdAlertType == Oids.idAlertsTypeMonthFaults || alertDto.IdAlertType == Oids.idAlertsTypeYearExtraHours || alertDto.IdAlertType == Oids.idAlertsTypeYearFaults || alertDto.IdAlertType == Oids.idAlertsTypeMonthLate || alertDto.IdAlertType == Oids.idAlertsTypeReactivation || alertDto.IdAlertType == Oids.idAlertsTypeMonthlyPayment || alertDto.IdAlertType == Oids.idAlertsTypeUntrainedDays || alertDto.IdAlertType == Oids.idAlertsTypeHomeYears || alertDto.IdAlertType == Oids.idAlertsTypeNetworkFailure || alertDto.IdAlertType == Oids.idAlertsTypeMovementsTasksToBeApproved || alertDto.IdAlertType == Oids.idAlertsTypeProofOfLifeApproachingDate || alertDto.IdAlertType == Oids.idAlertsTypeTravelBreakYearLimit || alertDto.IdAlertType == Oids.idAlertsTypeTravelBreakDaysWithoutBreak || alertDto.IdAlertType == Oids.idAlertsTypeTravelBreakOutsideHomeArea)
            {
                ASPxSpinProperties.Value = Convert.ToInt32(properties);
            }
            else if (alertDto.IdAlertType == Oids.idAlertsTypeDocumentsEnding)
            {
                string textProperties = "";
                // For this type Properties has the form "Days=N:Documents=ids", for example
                // "Days=30:Documents=1;3;". Splitting on ':' gives "Days=30" and "Documents=1;3;";
                // with no ':' the length check skips both the day count and the ticks, and the
                // dropdown text stays empty.
                var propertyParts = properties.Split(':');

                if (propertyParts.Length > 1)
                {
                    // "Days=30" split on '=' yields "30", which replaces the default of 30 that
                    // LoadScreen put in the spin; a part without '=' keeps that default.
                    var intervalValue = propertyParts[0].Split('=');

                    if (intervalValue.Length > 1)
                    {
                        ASPxSpinProperties.Value = Convert.ToInt32(intervalValue[1]);
                    }


                    if (listBoxProperties != null)
                    {
                        // LoadScreen has just rebound this list, and UnselectAll makes sure only
                        // the stored ids end up ticked.
                        listBoxProperties.UnselectAll();

                        // Positions 0 to 6 must match ids 1 to 7 in LoadScreen's document table.
                        // The prefix "Documents=" has no digits, so Contains only sees the ids;
                        // "Documents=1;3;" ticks Contracts and ProfessionalCategory. Single-digit
                        // Contains is enough because this list stops at 7.
                        if (propertyParts[1].Contains("1")) { listBoxProperties.Items[0].Selected = true; textProperties = textProperties + Resx.Contracts + "; "; }
                        if (propertyParts[1].Contains("2")) { listBoxProperties.Items[1].Selected = true; textProperties = textProperties + Resx.Competencies + "; "; }
                        if (propertyParts[1].Contains("3")) { listBoxProperties.Items[2].Selected = true; textProperties = textProperties + Resx.ProfessionalCategory + "; "; }
                        if (propertyParts[1].Contains("4")) { listBoxProperties.Items[3].Selected = true; textProperties = textProperties + Resx.Exam + "; "; }
                        if (propertyParts[1].Contains("5")) { listBoxProperties.Items[4].Selected = true; textProperties = textProperties + Resx.OperationalSkills + "; "; }
                        if (propertyParts[1].Contains("6")) { listBoxProperties.Items[5].Selected = true; textProperties = textProperties + Resx.Documents + "; "; }
                        if (propertyParts[1].Contains("7")) { listBoxProperties.Items[6].Selected = true; textProperties = textProperties + Resx.DocumentDelivered + "; "; }
                    }
                }

                ASPxDropDownEditProperties.Text = textProperties;
            }
            else if (alertDto.IdAlertType == Oids.idAlertsTypeReportsAvailaible)
            {
                // For reports Properties holds only the ids, for example "2;4;" for WeekReport and
                // FaultsAndExceptionsReport; positions 0 to 3 must match ids 1 to 4 in
                // LoadScreen's report table.
                string textProperties = "";

                if (listBoxProperties != null)
                {
                    listBoxProperties.UnselectAll();

                    if (properties.Contains("1")) { listBoxProperties.Items[0].Selected = true; textProperties = textProperties + Resx.ReportDailySummary + "; "; }
                    if (properties.Contains("2")) { listBoxProperties.Items[1].Selected = true; textProperties = textProperties + Resx.WeekReport + "; "; }
                    if (properties.Contains("3")) { listBoxProperties.Items[2].Selected = true; textProperties = textProperties + Resx.MonthResume + "; "; }
                    if (properties.Contains("4")) { listBoxProperties.Items[3].Selected = true; textProperties = textProperties + Resx.FaultsAndExceptionsReport + "; "; }
                }

                ASPxDropDownEditProperties.Text = textProperties;
            }
            else if (alertDto.IdAlertType == Oids.idAlertsTypeDocumentsNotFilled)
            {
                string textProperties = "";

                if (listBoxProperties != null)
                {
                    listBoxProperties.UnselectAll();

                    // These labels repeat the table bound in LoadScreen for unfilled documents,
                    // and positions must stay aligned with ids 1 to 13. The stored "1;10;" is
                    // split into whole ids, so 10 to 13 don't also tick 1, 2 or 3.
                    var ids = properties.Split(';');
                    if (ids.Contains("1")) { listBoxProperties.Items[0].Selected = true; textProperties = textProperties + "NIF" + "; "; }
                    if (ids.Contains("2")) { listBoxProperties.Items[1].Selected = true; textProperties = textProperties + "CC/BI" + "; "; }
                    if (ids.Contains("3")) { listBoxProperties.Items[2].Selected = true; textProperties = textProperties + "Passaporte" + "; "; }
                    if (ids.Contains("4")) { listBoxProperties.Items[3].Selected = true; textProperties = textProperties + "Morada" + "; "; }
                    if (ids.Contains("5")) { listBoxProperties.Items[4].Selected = true; textProperties = textProperties + "Código-postal" + "; "; }
                    if (ids.Contains("6")) { listBoxProperties.Items[5].Selected = true; textProperties = textProperties + "Telemovel pessoal" + "; "; }
                    if (ids.Contains("7")) { listBoxProperties.Items[6].Selected = true; textProperties = textProperties + "Telemovel empresa" + "; "; }
                    if (ids.Contains("8")) { listBoxProperties.Items[7].Selected = true; textProperties = textProperties + "Telefone pessoal" + "; "; }
                    if (ids.Contains("9")) { listBoxProperties.Items[8].Selected = true; textProperties = textProperties + "Telefone empresa" + "; "; }
                    if (ids.Contains("10")) { listBoxProperties.Items[9].Selected = true; textProperties = textProperties + "Email pessoal" + "; "; }
                    if (ids.Contains("11")) { listBoxProperties.Items[10].Selected = true; textProperties = textProperties + "Email empresa" + "; "; }
                    if (ids.Contains("12")) { listBoxProperties.Items[11].Selected = true; textProperties = textProperties + "NIB" + "; "; }
                    if (ids.Contains("13")) { listBoxProperties.Items[12].Selected = true; textProperties = textProperties + "Segurança Social" + "; "; }
                }

                ASPxDropDownEditProperties.Text = textProperties;
            }
        }
    }

    /// <summary>
    /// Sets the breadcrumb, active menu, page title and every label, checkbox text and tooltip from
    /// the Resx resources, then rebuilds infoTemplates. Page_Load calls it on each request after
    /// the access check.
    /// </summary>
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Settings, Resx.Alerts);
        SetActiveMenuItems("ParentSettings", "Alerts");

        PageHeaderLabel.Text = Resx.Alerts;

        // The leading "*" marks name and type, the two fields ButtonAdd_Click refuses to save
        // without.
        ASPxLabelName.Text = "*" + Resx.Name + ":";
        ASPxCheckBoxEnable.Text = Resx.ActiveM;
        ASPxLabelTime.Text = Resx.TimeAlertWillBeSent;
        ASPxTimeEditTime.ToolTip = Resx.TimeAlertWillBeSentInfo;
        ASPxLabel6.Text = Resx.AlertsSendDate;
        ASPxDateEditDate.ToolTip = Resx.AlertsSendDateInfo;

        ASPxLabel10.Text = Resx.SendToSpecificEmail;
        ASPxTextBoxSpecificEmail.ToolTip = Resx.SendToSpecificEmailInfo;

        ASPxCheckBoxSendEmployees.Text = Resx.SendEmailToEmployeesAssociatedWithTheAlert;
        ASPxCheckBoxSendEmployeesSMS.Text = Resx.SendSMSToEmployeesAssociatedWithAlert;
        ASPxLabel16.Text = Resx.SubjectTemplateToSendEmployees;
        ASPxLabel4.Text = Resx.BodyTemplateToSendEmployees;

        ASPxLabelType.Text = "*" + Resx.AlertType;

        ASPxCheckBoxRepeat.Text = Resx.RepeatAlertOnMoreThanOneDayOfTheWeek;
        ASPxLabelDaysToRepeat.Text = Resx.DaysOfTheWeekTheAlertIsRepeated;

        ASPxLabelPropertiesCheck.Text = Resx.AlertProperties;
        ASPxLabelPropertiesCheck.Text = Resx.AlertProperties;

        ASPxLabel11.Text = Resx.SendSMSToASpecificNumber;
        ASPxTextBoxSMS.ToolTip = Resx.SendSMSToASpecificNumberInfo;

        ASPxCheckBoxSendToSuperior.Text = Resx.SendEmailToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert;
        ASPxCheckBoxSendToSuperiorSMS.Text = Resx.SendSMSToTheSuperiorsOfTheEmployeesAssociatedWithTheAlert;
        ASPxLabel17.Text = Resx.SubjectTemplateToSendSuperiors;
        ASPxLabel18.Text = Resx.BodyTemplateToSendSuperiors;

        ASPxCheckBoxOneTimeMonth.Text = Resx.SendAlertOnlyOnceAMonth;
        ASPxLabel9.Text = Resx.DayOfMonthAlertWillBeSent;
        ASPxLabelProperties.Text = Resx.AlertProperties;

        ASPxLabel3.Text = Resx.Departments;

        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;

        ASPxCheckBoxAssociateWithNewEmployees.Text = Resx.AssociateWithNewEmployees;

        infoTemplates = "";
        // The separator goes only before the second and later entries, so the text has no leading
        // or trailing "<br/>", and an empty template table leaves it as "".
        foreach (AlertsEmailTemplateDto t in TimeTrackLogic.Logic.AuxiliarTables.AlertsEmailTemplates)
        {
            if (infoTemplates != "") infoTemplates += "<br/>";
            infoTemplates = infoTemplates + t.Name + " - " + t.Value;
        }
    }

    /// <summary>
    /// Validates and saves the alert, then its employee links. The checks run in the order name,
    /// type, selected employees, permission; the first failure shows a warning and returns before
    /// anything is written. For an existing alert the stored AlertDto is fetched and the form
    /// fields are copied over it, so fields the form does not edit keep their stored values.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // CompareTo(string.Empty) == 0 holds only for an empty name; a name made of spaces passes.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        { ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, AlertType.Warning.ToString()); return; }

        if (ASPxComboBoxType.Value == null)
        { ShowAlertBox("Tem de escolher um tipo de alerta", AlertType.Warning.ToString()); return; }


        // Read once here and reused both for an insert and for the comparison with the stored
        // links on the edit path; an empty result stops the save.
        var selectedItems = this.GetSelectedItems(SelectionTree.TreeDeps, TreeChildType.Employee);

        if (selectedItems.Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, AlertType.Warning.ToString());
            return;
        }

        // The same test as in Page_Load: no idAlerts means an insert. It is repeated because this
        // handler runs on a postback, where Page_Load's first-load block and its permission test
        // are skipped.
        var actionInsert = Request.QueryString["idAlerts"] == null;
        if ((!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAlertsCreate) && actionInsert) || (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalConfigurationsAlertsUpdate) && !actionInsert))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, AlertType.Warning.ToString(), TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
            return;
        }

        // On an insert the query value is null and idAlert goes unused, because a new AlertDto is
        // created instead of fetched.
        var idAlert = SharedUtils.GetGuid(Request.QueryString["idAlerts"]);
        var alertDto = actionInsert ? new AlertDto() : TimeTrackLogic.Logic.Database.GetAlertDto(idAlert);

        alertDto.Name = ASPxTextBoxName.Text;
        // Saved as the editor's text, which BindDetails parses back by putting today's date in
        // front of it.
        alertDto.Time = ASPxTimeEditTime.Text;
        alertDto.Date = ASPxDateEditDate.Date;
        alertDto.Active = ASPxCheckBoxEnable.Checked ? 1 : 0;
        alertDto.Repeat = ASPxCheckBoxRepeat.Checked ? 1 : 0;

        // Rebuilt from scratch so unticked days drop out. Each ticked item's value is appended
        // with ";"; with values 2 and 4 ticked the result is "2;4;". The ticks are saved as they
        // stand even when Repeat is unchecked.
        alertDto.DaysToRepeat = "";

        ASPxListBox listBoxDaysToRepeat = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBoxDaysToRepeat");

        if (listBoxDaysToRepeat != null)
        {
            foreach (ListEditItem Item in listBoxDaysToRepeat.SelectedItems)
            {
                alertDto.DaysToRepeat = alertDto.DaysToRepeat + Item.Value.ToString() + ";";
            }
        }

        alertDto.SendToSpecificEmail = ASPxTextBoxSpecificEmail.Text;
        alertDto.SendToSpecificSMS = ASPxTextBoxSMS.Text;
        alertDto.SendToEmployeesSMS = ASPxCheckBoxSendEmployeesSMS.Checked;
        alertDto.SendToSuperiorSMS = ASPxCheckBoxSendToSuperiorSMS.Checked;
        alertDto.AssociateWithNewEmployees = ASPxCheckBoxAssociateWithNewEmployees.Checked;
        alertDto.OnlySendIfEmployeeHasFingerPrint = ASPxCheckBoxonlySendIfEmployeeHasFingerPrint.Checked;
        alertDto.OnlySendOnScheduledTime = ASPxCheckBoxonlySendOnScheduledTime.Checked;
        alertDto.MergeEmailsIntoOne = ASPxCheckBoxmergeEmailsIntoOne.Checked;
        alertDto.SendToEmployees = ASPxCheckBoxSendEmployees.Checked;
        alertDto.EmployeesSubjectTemplate = ASPxTextBoxSubjectEmployee.Text;
        alertDto.EmployeesBodyTemplate = ASPxMemoBodyEmployee.Text;
        alertDto.SendToSuperior = ASPxCheckBoxSendToSuperior.Checked;
        alertDto.SuperiorSubjectTemplate = ASPxTextBoxSubjectSuperior.Text;
        alertDto.SuperiorBodyTemplate = ASPxMemoBodySuperior.Text;
        alertDto.OneTimePerMonth = ASPxCheckBoxOneTimeMonth.Checked;
        // Convert.ToInt32 turns a null spin value into 0.
        alertDto.DayOfMonth = Convert.ToInt32(ASPxSpinEditDay.Value);

        // The combo value is turned back into a Guid through its text form; a null value was
        // rejected above.
        alertDto.IdAlertType = Guid.Parse(ASPxComboBoxType.Value.ToString());

        // Stays "" for any type that none of the branches below handles.
        string properties = "";

        // Becomes LastProcess for newly linked employees only. It starts as today at 04:00 and
        // each type group below moves it; types in no group keep today at 04:00 and an empty
        // properties string. For a save on the 10th at 15:00, a daily type gets the 11th at 04:00
        // and an immediate type gets the 10th at 15:00.
        DateTime hourOfProcess = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 4, 0, 0);

        // Request and approval types push the start 100 years ahead, from today at 04:00 to the
        // same day and hour a century later; they store no properties.
        if (alertDto.IdAlertType == Oids.idAlertsTypeApprovedRejectedInfo || alertDto.IdAlertType == Oids.idAlertsTypeEmployeesVacationsFaults || alertDto.IdAlertType == Oids.idAlertsTypeMarkVacations || alertDto.IdAlertType == Oids.idAlertsTypeApproveVacations || alertDto.IdAlertType == Oids.idAlertsTypeMarkAbsences || alertDto.IdAlertType == Oids.idAlertsTypeApproveAbences || alertDto.IdAlertType == Oids.idAlertsTypeMarkMoviments || alertDto.IdAlertType == Oids.idAlertsTypeApproveMoviments || alertDto.IdAlertType == Oids.idAlertsTypeProofOfLifeSuccess || alertDto.IdAlertType == Oids.idAlertsTypeVacationsExceeded || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesRequest || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesApproved || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesRejected || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesDeleted || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesEmployeesRequest || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesEmployeesApproved || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesEmployeesRejected || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesEmployeesDeleted || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesEmployeesApprovedByEmployee || alertDto.IdAlertType == Oids.idAlertsTypeSchedulesChangesEmployeesRejectedByEmployee || alertDto.IdAlertType == Oids.idAlertsTypeUnmarkVacations || alertDto.IdAlertType == Oids.idAlertsTypeExpensesApprovedRejected || alertDto.IdAlertType == Oids.idAlertsTypeExpensesRequest)
        { hourOfProcess = hourOfProcess.AddYears(100); }
        else if (alertDto.IdAlertType == Oids.idAlertsTypeConsecutiveFaults || alertDto.IdAlertType == Oids.idAlertsTypeConsecutivesLates || alertDto.IdAlertType == Oids.idAlertsTypeDayExtraHours || alertDto.IdAlertType == Oids.idAlertsTypeLateLimite || alertDto.IdAlertType == Oids.idAlertsTypeMonthExtraHours || alertDto.IdAlertType == Oids.idAlertsTypeMonthFaults || alertDto.IdAlertType == Oids.idAlertsTypeYearExtraHours || alertDto.IdAlertType == Oids.idAlertsTypeYearFaults || alertDto.IdAlertType == Oids.idAlertsTypeMonthLate || alertDto.IdAlertType == Oids.idAlertsTypeReactivation || alertDto.IdAlertType == Oids.idAlertsTypeMonthlyPayment || alertDto.IdAlertType == Oids.idAlertsTypeUntrainedDays || alertDto.IdAlertType == Oids.idAlertsTypeHomeYears || alertDto.IdAlertType == Oids.idAlertsTypeMovementsTasksToBeApproved || alertDto.IdAlertType == Oids.idAlertsTypeProofOfLifeApproachingDate || alertDto.IdAlertType == Oids.idAlertsTypeTravelBreakYearLimit || alertDto.IdAlertType == Oids.idAlertsTypeTravelBreakDaysWithoutBreak || alertDto.IdAlertType == Oids.idAlertsTypeTravelBreakOutsideHomeArea)
        {
            // Threshold types start tomorrow at 04:00 and store the spin value as plain text, for
            // example "5", which BindDetails reads back with Convert.ToInt32. A null spin value
            // throws here.
            hourOfProcess = hourOfProcess.AddDays(1);
            properties = ASPxSpinProperties.Value.ToString();
        }
        else if (alertDto.IdAlertType == Oids.idAlertsTypeMovimentFailure || alertDto.IdAlertType == Oids.idAlertsTypeAnnuity || alertDto.IdAlertType == Oids.idAlertsTypeBirthday || alertDto.IdAlertType == Oids.idAlertsTypeScheduleFailure || alertDto.IdAlertType == Oids.idAlertsTypeLate || alertDto.IdAlertType == Oids.idAlertsTypeWeekScheduleFailure || alertDto.IdAlertType == Oids.idAlertsTypeFixedScheduleFailure || alertDto.IdAlertType == Oids.idAlertsTypeMovimentMissing || alertDto.IdAlertType == Oids.idAlertsTypeProofOfLifeSuspended || alertDto.IdAlertType == Oids.idAlertsTypeEntryExitDependencies || alertDto.IdAlertType == Oids.idAlertsTypeNoMovementsUntilEntryTolerance)
        {
            // Daily check types also start tomorrow at 04:00 but store no properties.
            hourOfProcess = hourOfProcess.AddDays(1);
        }
        else if (alertDto.IdAlertType == Oids.idAlertsTypePackageHoursAvailable || alertDto.IdAlertType == Oids.idAlertsTypeVisitorRegister || alertDto.IdAlertType == Oids.idAlertsTypeAccessOnUnauthorizedDoors || alertDto.IdAlertType == Oids.idAlertsTypeImmediateLate || alertDto.IdAlertType == Oids.idAlertsTypeImmediateWhenMovementsOutsideSchedule || alertDto.IdAlertType == Oids.idAlertsTypeImmediateWhenMissingMovementsOnSchedule || alertDto.IdAlertType == Oids.idAlertsTypeImmediateMovimentFailure || alertDto.IdAlertType == Oids.idAlertsTypeTemperature || alertDto.IdAlertType == Oids.idAlertsTypeMovementsWithReasons || alertDto.IdAlertType == Oids.idAlertsTypeCountPeopleMinimunPeople || alertDto.IdAlertType == Oids.idAlertsTypeCountPeopleMaximunPeople)
        {
            // Immediate types start from the current moment and store no properties.
            hourOfProcess = DateTime.Now;
        }
        else if (alertDto.IdAlertType == Oids.idAlertsTypeNetworkFailure)
        {
            // The network failure type also starts now and stores the spin's minute count as plain
            // text; BindDetails groups it with the other integer types when loading.
            hourOfProcess = DateTime.Now;
            properties = ASPxSpinProperties.Value.ToString();
        }
        else if (alertDto.IdAlertType == Oids.idAlertsTypeDocumentsEnding)
        {
            // Builds "Days=N:Documents=" and then appends each ticked document id with ";", giving
            // for example "Days=30:Documents=1;3;", the form BindDetails splits on ':' and '='.
            hourOfProcess = DateTime.Now;
            properties = "Days=" + ASPxSpinProperties.Value.ToString() + ":Documents=";

            ASPxListBox listBoxDaysToRepeat2 = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");

            if (listBoxDaysToRepeat != null)
            {
                // The values come from the string "id" column bound in LoadScreen, so they are "1"
                // to "7".
                foreach (ListEditItem Item in listBoxDaysToRepeat2.SelectedItems)
                {
                    properties = properties + Item.Value.ToString() + ";";
                }
            }
        }
        else if (alertDto.IdAlertType == Oids.idAlertsTypeReportsAvailaible || alertDto.IdAlertType == Oids.idAlertsTypeDocumentsNotFilled)
        {
            // Reports and unfilled documents store only the ticked ids, for example "1;10;".
            // BindDetails reads report ids back with Contains and unfilled document ids by
            // splitting on ';'.
            hourOfProcess = DateTime.Now;

            properties = "";

            ASPxListBox listBoxDaysToRepeat2 = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");

            if (listBoxDaysToRepeat != null)
            {
                foreach (ListEditItem Item in listBoxDaysToRepeat2.SelectedItems)
                {
                    properties = properties + Item.Value.ToString() + ";";
                }
            }
        }

        // Written for every type, so switching an existing alert to a type without properties
        // clears its old value.
        alertDto.Properties = properties;

        bool businessSuccess;

        if (actionInsert)
        {
            // Both add and update report success as a bool; on false an error is shown and no
            // employee links are touched.
            businessSuccess = TimeTrackLogic.Logic.Database.AddAlertDto(alertDto);
        }
        else
        {
            businessSuccess = TimeTrackLogic.Logic.Database.UpdateAlertDto(alertDto);
        }

        if (businessSuccess)
        {
            // The insert path reads alertDto.IdAlerts after AddAlertDto has returned, so each link
            // takes whatever id the dto holds at that point.
            if (actionInsert)
            {
                // Every selected employee gets a link whose LastProcess is the hourOfProcess
                // computed above.
                foreach (var item in selectedItems)
                {
                    TimeTrackLogic.Logic.Database.AddEmployeeAlertDto(
                        new EmployeeAlertDto()
                        {
                            IdAlerts = alertDto.IdAlerts,
                            IdEmployees = item.Id,
                            LastProcess = hourOfProcess
                        });
                }

                ShowAlertBox(Resx.AlertAddedSuccessfully, AlertType.Success.ToString(), "AlertList.aspx");
            }
            else
            {
                // The edit path compares the tree selection with the links BindDetails put in
                // session. Selected {A, B, C} against stored {B, D} inserts links for A and C and
                // deletes D's link; B's link is left alone, so its LastProcess is kept.
                var selectedIds = new HashSet<Guid>(selectedItems.Select(x => x.Id));
                var existingIds = new HashSet<Guid>(EmployeeAlertList.Select(x => x.IdEmployees));

                var toInsert = selectedItems.Where(x => !existingIds.Contains(x.Id)).ToList();

                var toDelete = EmployeeAlertList.Where(x => !selectedIds.Contains(x.IdEmployees)).ToList();

                // New links on the edit path get the same hourOfProcess as on the insert path.
                foreach (var item in toInsert)
                {
                    TimeTrackLogic.Logic.Database.AddEmployeeAlertDto(
                        new EmployeeAlertDto()
                        {
                            IdAlerts = alertDto.IdAlerts,
                            IdEmployees = item.Id,
                            LastProcess = hourOfProcess
                        });
                }

                foreach (var item in toDelete)
                {
                    // Deletes by the link's own id, IdEmployeesAlerts, not by employee id, so only
                    // rows read at load time can be removed.
                    TimeTrackLogic.Logic.Database.DeleteEmployeeAlertDto(item.IdEmployeesAlerts);
                }

                ShowAlertBox(Resx.AlertUpdatedSuccessfully, AlertType.Success.ToString(), "AlertList.aspx");
            }
        }
        else
        {
            // On failure the user stays on the page with the form as entered, so the save can be
            // tried again.
            if (actionInsert)
            {
                ShowAlertBox(Resx.ErrorAddingAlert, AlertType.Error.ToString());
            }
            else
            {
                ShowAlertBox(Resx.ErrorUpdatingAlert, AlertType.Error.ToString());
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // The "~" path resolves from the application root, unlike the relative "AlertList.aspx"
        // used by the message boxes.
        this.Page.Response.Redirect("~/Alerts/AlertList.aspx");
    }

    /// <summary>
    /// Runs on every type change, for new and existing alerts alike. For a new alert the templates
    /// are replaced with the new type's defaults, and in both cases Repeat and OneTimeMonth end up
    /// unchecked.
    /// </summary>
    protected void ASPxComboBoxType_ValueChanged(object sender, EventArgs e)
    {
        LoadScreen();
    }

    /// <summary>
    /// Writes the default recipients and email templates for a new alert of the given type. All six
    /// fields are cleared first, so a type with an empty branch, or one that no branch matches,
    /// ends with both send checkboxes off and no text, and nothing from the previously selected
    /// type is left over. Tokens such as %employeeName%, %employeeNumber%, %occurrenceDate% and
    /// %approvedDeleted% are stored as literal text in the templates.
    /// </summary>
    private void FillTemplates(Guid idAlertsType)
    {
        // default values
        ASPxCheckBoxSendEmployees.Checked = false;
        ASPxTextBoxSubjectEmployee.Text = string.Empty;
        ASPxMemoBodyEmployee.Text = string.Empty;

        ASPxCheckBoxSendToSuperior.Checked = false;
        ASPxTextBoxSubjectSuperior.Text = string.Empty;
        ASPxMemoBodySuperior.Text = string.Empty;

        // Notice types addressed to the employee fill only the employee half, and the superior
        // half stays cleared; request types further down do the reverse.
        if (idAlertsType == Oids.idAlertsTypeApprovedRejectedInfo) // Férias, ausências, movimentos aprovados / reprovados
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Férias, ausências ou movimentos %approvedDeleted%";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que as suas férias, ausências ou movimentos foram %approvedDeleted% na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMonthFaults) // Atingiu o limite de faltas mensais
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atingiu o limite de faltas mensais";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de faltas mensais estabelecido.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu o limite de faltas mensais";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu o limite de faltas mensais estabelecido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeLateLimite) // Atingiu o limite de atrasos mensais
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atingiu o limite de atrasos mensais";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de atrasos mensais estabelecido.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu o limite de atrasos mensais";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu o limite de atrasos mensais estabelecido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMonthExtraHours) // Atingiu o limite de horas extra mensais
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atingiu o limite de horas extra mensais";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de horas extra mensais estabelecido.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu o limite de horas extra mensais";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu o limite de horas extra mensais estabelecido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeConsecutivesLates) // Atingiu o limite de atrasos consecutivos
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atingiu o limite de atrasos consecutivos";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de atrasos consecutivos estabelecido.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu o limite de atrasos consecutivos";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu o limite de atrasos consecutivos estabelecido.";
        }
        else if (idAlertsType == Oids.idAlertsTypePackageHoursAvailable) // __Bolsa de horas disponível
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Bolsa de horas disponível";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o saldo de bolsa de horas já se encontra validado e disponível para consulta.";
        }
        else if (idAlertsType == Oids.idAlertsTypeDayExtraHours) // __Horas extra diárias 
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atingiu o limite de horas extra diárias";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de horas extra diárias estabelecido.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu o limite de horas extra diárias";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu o limite de horas extra diárias estabelecido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeYearExtraHours) // __Horas extra anuais
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atingiu o limite de horas extra anuais";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de horas extra anuais estabelecido.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu o limite de horas extra anuais";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu o limite de horas extra anuais estabelecido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeConsecutiveFaults) // __Faltas consecutivas
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atingiu o limite de faltas consecutivas";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de faltas consecutivas estabelecido.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu o limite de faltas consecutivas";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu o limite de faltas consecutivas estabelecido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeReportsAvailaible) // Relatórios disponíveis
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Relatório disponível";
            ASPxMemoBodySuperior.Text = "Segue em anexo o relatório dos seus funcionários.";
        }
        else if (idAlertsType == Oids.idAlertsTypeDocumentsEnding) //__Documentos a terminar validade
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Documentos a terminar validade";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que tem documentos a terminar a validade em 30 dias.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% com documentos a terminar a validade";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% tem documentos a terminar a validade em 30 dias.";
        }
        else if (idAlertsType == Oids.idAlertsTypeDocumentsNotFilled) // __Documentos por preencher
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Documentos por preencher";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que tem documentos por preencher. Regulize a situação na sua ficha pessoal.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% com documentos por preencher";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% tem documentos por preencher.";
        }
        else if (idAlertsType == Oids.idAlertsTypeEmployeesVacationsFaults) // Férias ou faltas dos funcionários
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% fez um pedido de férias, ausências ou movimentos";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez um pedido de férias, ausências ou movimentos na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeYearFaults) // Atingiu o limite de faltas anuais
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atingiu o limite de faltas anuais";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de faltas anuais estabelecido.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu o limite de faltas anuais";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu o limite de faltas anuais estabelecido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMovimentFailure) // _Marcação em falta
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Marcação em falta";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que no dia de ontem teve marcações em falta. Pedimos que regularize a situação.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMonthLate) // _Atrasos mensais
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atingiu o limite de atrasos mensais";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de atrasos mensais estabelecido.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu o limite de atrasos mensais";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu o limite de atrasos mensais estabelecido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMarkVacations) // _Marcar férias
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% fez um pedido de férias";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez um pedido de férias na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeApproveVacations) // _Aprova Férias
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Férias %approvedDeleted%";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que as suas férias foram %approvedDeleted% na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMarkAbsences) // _Marcar Ausência
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% fez um pedido de ausência";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez um pedido de ausência na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeApproveAbences) // _Aprova Ausência
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Ausências %approvedDeleted%";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que as suas ausências foram %approvedDeleted% na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMarkMoviments) // _Marcar Movimentos
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% fez um pedido de movimentos";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez um pedido de movimentos na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeApproveMoviments) // _Aprova Movimentos
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Movimentos %approvedDeleted%";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que os seus movimentos foram %approvedDeleted% na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeReactivation) { }
        else if (idAlertsType == Oids.idAlertsTypeAnnuity) { }
        else if (idAlertsType == Oids.idAlertsTypeBirthday) // _Aniversário
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Parabéns!!";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nVimos por este meio desejar-lhe um feliz aniversário.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Aniversário do funcionário %employeeName%";
            ASPxMemoBodySuperior.Text = "Informamos que hoje é o aniversário do funcionário %employeeName%, com número %employeeNumber%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMonthlyPayment) { } // _Recordar ordenado X dias antes do ordenado
        else if (idAlertsType == Oids.idAlertsTypeUntrainedDays) { } // _Recordar X dias antes dias em falta
        else if (idAlertsType == Oids.idAlertsTypeScheduleFailure) // _Incumprimento das horas diárias
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Incumprimento de horas previstas";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que no dia de ontem não cumpriu as horas prevista no horário. Pedimos que regularize a situação.";
        }
        else if (idAlertsType == Oids.idAlertsTypeLate) // _Atraso
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Atraso";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que no dia de ontem chegou atrasado. Pedimos que regularize a situação.";
        }
        else if (idAlertsType == Oids.idAlertsTypeWeekScheduleFailure) // _Incumprimento horas semanal
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Incumprimento de horas previstas";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que na semana anterior não cumpriu as horas prevista no horário. Pedimos que regularize a situação.";
        }
        else if (idAlertsType == Oids.idAlertsTypeHomeYears) // _Aniversario casa
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Parabéns pelos seus 10 anos de serviço";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nVimos por este meio expressar o nosso reconhecimento e apreço pelos seus 10 anos de serviço.";

            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% atingiu 10 anos de serviço";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% atingiu 10 anos de serviço na empresa.";
        }
        else if (idAlertsType == Oids.idAlertsTypeVisitorRegister) { } // _Registo de visitantes
        else if (idAlertsType == Oids.idAlertsTypeAccessOnUnauthorizedDoors) { } // _Acesso em portas não autorizadas
        else if (idAlertsType == Oids.idAlertsTypeImmediateLate) // _Atraso
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% encontra-se atrasado";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% se encontra atrasado.";
        }
        else if (idAlertsType == Oids.idAlertsTypeNetworkFailure) // _Falha de comunicação
        {
            ASPxTextBoxSubjectSuperior.Text = "Terminal %deviceName% sem comunicação";
            ASPxMemoBodySuperior.Text = "Informamos que o Terminal %deviceName% está sem comunicação à 30 minutos.";
        }
        else if (idAlertsType == Oids.idAlertsTypeFixedScheduleFailure) // _Incumprimento período fixo
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Incumprimento de período fixo";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que no dia de ontem não cumpriu o período fixo estipulado. Pedimos que regularize a situação.";
        }
        else if (idAlertsType == Oids.idAlertsTypePortalWarnings) { } // __Avisos do portal
        else if (idAlertsType == Oids.idAlertsTypeTemperature) { } // __Temperaturas
        else if (idAlertsType == Oids.idAlertsTypeMovementsWithReasons) // __Marcações fora dos horários com ausência/férias
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% com marcação em dias com ausências ou férias";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez uma marcação de entrada de trabalho quando se encontrava com uma ausência ou férias marcadas.";
        }
        else if (idAlertsType == Oids.idAlertsTypeImmediateWhenMovementsOutsideSchedule) // __Marcação fora do horário de trabalho
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% fez uma marcação fora do horário de trabalho";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez uma marcação fora do horário de trabalho definido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeImmediateWhenMissingMovementsOnSchedule) // _Marcação em falta do horário de trabalho
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% não realizou marcação";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% não realizou a sua marcação no horário de trabalho definido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeInfoOfSchedule) { } // _Disponibilização de informação
        else if (idAlertsType == Oids.idAlertsTypeUnmarkVacations) // _Desmarcar Férias
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% fez um pedido de desmarcação de férias";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez um pedido de desmarcação de férias na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMovimentMissing) // __Falta de marcações
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% não realizou marcação";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% não realizou qualquer marcação ontem, tendo horário atribuído.";
        }
        else if (idAlertsType == Oids.idAlertsTypeMovementsTasksToBeApproved) // __Movimentos tarefas por aprovar
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Tem movimentos por aprovar";
            ASPxMemoBodySuperior.Text = "Informamos que tem movimentos por aprovar à mais de 30 dias. Pedimos que regularize a situação.";
        }
        else if (idAlertsType == Oids.idAlertsTypeImmediateMovimentFailure) // _Marcação em falta
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% não realizou marcação";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% não realizou a sua marcação no horário de trabalho definido.";
        }
        else if (idAlertsType == Oids.idAlertsTypeProofOfLifeApproachingDate) // Recordar prova de vida
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Prova de vida em 30 dias";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que tem de realizar a sua prova de vida nos próximos 30 dias.";
        }
        else if (idAlertsType == Oids.idAlertsTypeProofOfLifeSuspended) // Prova de vida suspensa
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Prova de vida suspensa";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que a sua prova de vida foi suspensa por não a ter regularizado.";
        }
        else if (idAlertsType == Oids.idAlertsTypeProofOfLifeSuccess) // Prova de vida sucesso
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Prova de vida realizada com sucesso";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que a sua prova de vida foi realizada com sucesso.";
        }
        else if (idAlertsType == Oids.idAlertsTypeVacationsExceeded) { } // __Férias excedentes
        else if (idAlertsType == Oids.idAlertsTypeTravelBreakYearLimit) // _Limite de Pausa Descanso
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Limite de pausa de deslocação atingido";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que atingiu o limite de pausa de deslocação permitido para o ano atual.";
        }
        else if (idAlertsType == Oids.idAlertsTypeTravelBreakDaysWithoutBreak) { } // _Sem Pausa Descanso
        else if (idAlertsType == Oids.idAlertsTypeTravelBreakOutsideHomeArea) { } // _Pausa fora do local casa
        else if (idAlertsType == Oids.idAlertsTypeCountPeopleMinimunPeople) { } // _Contagem de Pessoas abaixo do minimo permitido
        else if (idAlertsType == Oids.idAlertsTypeCountPeopleMaximunPeople) { } // _Contagem de Pessoas acima do máximo permitido
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesRequest) // __Pedidos de Troca de Horário pendentes
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% fez um pedido de troca de horário";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez um pedido de troca de horário.";
        }
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesApproved) // __Pedidos de Troca de Horário aprovados
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Pedido de troca de horário aprovado";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o seu pedido de troca de horário foi aprovado.";
        }
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesRejected) // __Pedidos de Troca de Horário rejeitados
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Pedido de troca de horário rejeitado";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o seu pedido de troca de horário foi rejeitado.";
        }
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesDeleted) // __Pedidos de Troca de Horário eliminados
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Pedido de troca de horário eliminado";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o seu pedido de troca de horário foi eliminado.";
        }
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesEmployeesRequest) // __Pedidos de Troca de Horário pendentes entre funcionários
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% fez um pedido de troca de horário entre funcionários";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez um pedido de troca de horário entre funcionários.";
        }
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesEmployeesApproved) // __Pedidos de Troca de Horário aprovados entre funcionários
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Pedido de troca de horário entre funcionários aprovado";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o seu pedido de troca de horário entre funcionário foi aprovado.";
        }
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesEmployeesRejected) // __Pedidos de Troca de Horário rejeitados entre funcionários
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Pedido de troca de horário entre funcionários rejeitado";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o seu pedido de troca de horário entre funcionário foi rejeitado.";
        }
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesEmployeesDeleted)
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Pedido de troca de horário entre funcionários eliminado";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o seu pedido de troca de horário entre funcionário foi eliminado.";
        }
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesEmployeesApprovedByEmployee) // __Pedidos de Troca de Horário aprovado pelo funcionário X entre funcionários
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Pedido de troca de horário entre funcionários aceite";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o seu pedido de troca de horário entre funcionário foi aceite pelo funcionário, terá agora de ser aprovado pela chefia.";
        }
        else if (idAlertsType == Oids.idAlertsTypeSchedulesChangesEmployeesRejectedByEmployee) // __Pedidos de Troca de Horário rejeitado pelo funcionário X entre funcionários
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Pedido de troca de horário entre funcionários rejeitado";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o seu pedido de troca de horário entre funcionário foi rejeitado pelo outro funcionário.";
        }
        else if (idAlertsType == Oids.idAlertsTypeEntryExitDependencies) { } // __Dependências de entrada e saída
        else if (idAlertsType == Oids.idAlertsTypeNoMovementsUntilEntryTolerance) // __Sem marcações passada a tolerância de entrada
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% não realizou entrada de trabalho";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% não realizou a sua marcação de entrada de trabalho.";
        }
        else if (idAlertsType == Oids.idAlertsTypeExpensesApprovedRejected) // __Despesas Aprovadas/Rejeitadas
        {
            ASPxCheckBoxSendEmployees.Checked = true;
            ASPxTextBoxSubjectEmployee.Text = "Despesa %approvedDeleted%";
            ASPxMemoBodyEmployee.Text = "Exmo./Exma. %employeeName%,\n\nInformamos que o seu pedido de despesa foi %approvedDeleted% na data %occurrenceDate%.";
        }
        else if (idAlertsType == Oids.idAlertsTypeExpensesRequest) // __Despesas Pedidas
        {
            ASPxCheckBoxSendToSuperior.Checked = true;
            ASPxTextBoxSubjectSuperior.Text = "Funcionário %employeeName% fez um pedido de despesa";
            ASPxMemoBodySuperior.Text = "Informamos que o funcionário %employeeName%, com número %employeeNumber% fez um pedido de despesa.";
        }
    }

    /// <summary>
    /// Shapes the form for the selected type. It fills an empty name, shows or hides the send
    /// settings section, and shows the spin editor, the multi-select properties dropdown or both,
    /// each with the right label and list. For new alerts it also loads default templates. Every
    /// property control is hidden first, so a type with no branch shows none; with no type selected
    /// only the two closing checkbox resets run.
    /// </summary>
    private void LoadScreen()
    {
        try
        {
            if (ASPxComboBoxType.Value != null)
            {
                Guid idAlertsType = Guid.Parse(ASPxComboBoxType.Value.ToString());

                // Only an empty name is replaced with the type's text, so a name typed before the
                // type is changed is kept.
                if (string.IsNullOrEmpty(ASPxTextBoxName.Text))
                    ASPxTextBoxName.Text = ASPxComboBoxType.Text;

                // The send settings section is shown only for these five types and hidden for all
                // others.
                if (idAlertsType == Oids.idAlertsTypeDocumentsEnding || idAlertsType == Oids.idAlertsTypePackageHoursAvailable || idAlertsType == Oids.idAlertsTypeReportsAvailaible || idAlertsType == Oids.idAlertsTypeDocumentsNotFilled || idAlertsType == Oids.idAlertsTypeInfoOfSchedule)
                {
                    sendSettingsSection.Visible = true;
                }
                else
                {
                    sendSettingsSection.Visible = false;
                }

                ASPxLabelProperties.Visible = false;
                ASPxSpinProperties.Visible = false;

                ASPxLabelPropertiesCheck.Visible = false;
                ASPxDropDownEditProperties.Visible = false;

                // Templates are filled only when there is no idAlerts, so changing the type of an
                // existing alert keeps its stored templates.
                if (Request.QueryString["idAlerts"] == null)
                {
                    FillTemplates(idAlertsType);
                }

                // MinValue and MaxValue both 0 leave a DevExpress spin editor without a range
                // limit, so any count can be entered; these threshold branches set no value, so
                // the spin keeps what it held.
                if (idAlertsType == Oids.idAlertsTypeMonthFaults)
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.NumberOfAbsences;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeMonthExtraHours)
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.QuantityOfExtraHours;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeLateLimite)
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.LimitDelays;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeConsecutivesLates)
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.NumberOfDelays;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeDayExtraHours) // __Horas extra diárias
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.NumberOfExtraHours;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeYearExtraHours) // __Horas extra anuais
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.QuantityOfExtraHours;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeConsecutiveFaults) // __Faltas consecutivas
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.NumberOfAbsences;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeReportsAvailaible) // Relatórios disponíveis
                {
                    // Reports show only the dropdown and no spin, so their saved properties are
                    // the ids alone.
                    ASPxLabelPropertiesCheck.Visible = true;
                    ASPxDropDownEditProperties.Visible = true;
                    ASPxLabelPropertiesCheck.Text = Resx.Reports;

                    // Items are cleared first so switching between list-based types does not mix
                    // entries. The ids go into a string column, so the list values are "1" to "4"
                    // and ButtonAdd_Click saves them as text.
                    ASPxListBox listBoxDaysToRepeat = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");

                    if (listBoxDaysToRepeat != null)
                    {
                        listBoxDaysToRepeat.Items.Clear();

                        DataTable tbl = new DataTable();
                        tbl.Columns.Add("id", typeof(string));
                        tbl.Columns.Add("name", typeof(string));
                        tbl.Rows.Add(new object[] { 1, Resx.ReportDailySummary });
                        tbl.Rows.Add(new object[] { 2, Resx.WeekReport });
                        tbl.Rows.Add(new object[] { 3, Resx.MonthResume });
                        tbl.Rows.Add(new object[] { 4, Resx.FaultsAndExceptionsReport });

                        listBoxDaysToRepeat.DataSource = tbl;
                        listBoxDaysToRepeat.ValueField = "id";
                        listBoxDaysToRepeat.TextField = "name";

                        listBoxDaysToRepeat.DataBind();
                    }
                }
                else if (idAlertsType == Oids.idAlertsTypeDocumentsEnding) // Documentos a terminar a validade
                {
                    // Defaults to 30 days; BindDetails replaces it with the stored "Days=" value
                    // when one is present.
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.DaysToExpire;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                    ASPxSpinProperties.Value = 30;

                    ASPxLabelPropertiesCheck.Visible = true;
                    ASPxDropDownEditProperties.Visible = true;
                    ASPxLabelPropertiesCheck.Text = Resx.Documents;

                    ASPxListBox listBoxDaysToRepeat = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");

                    if (listBoxDaysToRepeat != null)
                    {
                        listBoxDaysToRepeat.Items.Clear();

                        DataTable tbl = new DataTable();
                        tbl.Columns.Add("id", typeof(string));
                        tbl.Columns.Add("name", typeof(string));
                        // Positions 0 to 6 are what BindDetails ticks for ids 1 to 7, so
                        // reordering these rows would tick the wrong documents when loading.
                        tbl.Rows.Add(new object[] { 1, Resx.Contracts });
                        tbl.Rows.Add(new object[] { 2, Resx.Competencies });
                        tbl.Rows.Add(new object[] { 3, Resx.ProfessionalCategory });
                        tbl.Rows.Add(new object[] { 4, Resx.Exam });
                        tbl.Rows.Add(new object[] { 5, Resx.OperationalSkills });
                        tbl.Rows.Add(new object[] { 6, Resx.Documents });
                        tbl.Rows.Add(new object[] { 7, Resx.DocumentDelivered });

                        listBoxDaysToRepeat.DataSource = tbl;
                        listBoxDaysToRepeat.ValueField = "id";
                        listBoxDaysToRepeat.TextField = "name";

                        listBoxDaysToRepeat.DataBind();
                    }
                }
                else if (idAlertsType == Oids.idAlertsTypeDocumentsNotFilled) // __Documentos por preencher
                {
                    // Unfilled documents show only the dropdown, so their saved properties are the
                    // ids alone.
                    ASPxLabelPropertiesCheck.Visible = true;
                    ASPxDropDownEditProperties.Visible = true;
                    ASPxLabelPropertiesCheck.Text = Resx.Documents;

                    ASPxListBox listBoxDaysToRepeat = (ASPxListBox)ASPxDropDownEditProperties.FindControl("listBoxProperties");

                    if (listBoxDaysToRepeat != null)
                    {
                        listBoxDaysToRepeat.Items.Clear();

                        DataTable tbl = new DataTable();
                        tbl.Columns.Add("id", typeof(string));
                        tbl.Columns.Add("name", typeof(string));
                        tbl.Rows.Add(new object[] { 1, "NIF" });
                        tbl.Rows.Add(new object[] { 2, "CC/BI" });
                        tbl.Rows.Add(new object[] { 3, "Passaporte" });
                        tbl.Rows.Add(new object[] { 4, "Morada" });
                        tbl.Rows.Add(new object[] { 5, "Código-postal" });
                        tbl.Rows.Add(new object[] { 6, "Telemovel pessoal" });
                        tbl.Rows.Add(new object[] { 7, "Telemovel empresa" });
                        tbl.Rows.Add(new object[] { 8, "Telefone pessoal" });
                        tbl.Rows.Add(new object[] { 9, "Telefone empresa" });
                        tbl.Rows.Add(new object[] { 10, "Email pessoal" });
                        tbl.Rows.Add(new object[] { 11, "Email empresa" });
                        tbl.Rows.Add(new object[] { 12, "NIB" });
                        tbl.Rows.Add(new object[] { 13, "Segurança Social" });

                        listBoxDaysToRepeat.DataSource = tbl;
                        listBoxDaysToRepeat.ValueField = "id";
                        listBoxDaysToRepeat.TextField = "name";

                        listBoxDaysToRepeat.DataBind();
                    }
                }
                else if (idAlertsType == Oids.idAlertsTypeYearFaults) //__Faltas anuais
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.NumberOfAbsences;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeMonthLate) //__Atrasos mensais
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.NumberOfDelays;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeReactivation) //__Reativação do funcionário
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    // Reactivation, monthly payment and untrained days share the Days label, with
                    // no range limit and no default value.
                    ASPxLabelProperties.Text = Resx.Days;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeMonthlyPayment) // _Recordar ordenado X dias antes do ordenado
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.Days;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeUntrainedDays) // _Recordar X dias antes dias em falta
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = Resx.Days;
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 0;
                }
                else if (idAlertsType == Oids.idAlertsTypeHomeYears) // _Aniversario casa
                {
                    // From here on the branches bound the spin to 0 to 9999 and set a default,
                    // unlike the threshold branches above; this one defaults to 10 years.
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = "Número de anos de casa:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                    ASPxSpinProperties.Value = 10;
                }
                else if (idAlertsType == Oids.idAlertsTypeNetworkFailure) // _Falha de comunicação
                {
                    // The default of 30 minutes is saved as a plain integer through the network
                    // failure branch of ButtonAdd_Click.
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = "Número de minutos para considerar falha de comunicação:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                    ASPxSpinProperties.Value = 30;
                }
                else if (idAlertsType == Oids.idAlertsTypeMovementsTasksToBeApproved) // __Movimentos tarefas por aprovar
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = "Número de dias com movimentos por aprovar:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                    ASPxSpinProperties.Value = 30;
                }

                // Prova de vida
                else if (idAlertsType == Oids.idAlertsTypeProofOfLifeApproachingDate) // Recordar prova de vida
                {
                    // The default of 30 days matches the fixed 30 days in the template
                    // FillTemplates writes for this type.
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = "Número de dias de antecedência:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                    ASPxSpinProperties.Value = 30;
                }

                // Pausa descanço
                else if (idAlertsType == Oids.idAlertsTypeTravelBreakYearLimit) // _Limite de Pausa Descanso
                {
                    // The three travel break types share the same label, bounds and default of 30
                    // days.
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = "Número de dias:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                    ASPxSpinProperties.Value = 30;
                }
                else if (idAlertsType == Oids.idAlertsTypeTravelBreakDaysWithoutBreak) // _Sem Pausa Descanso
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = "Número de dias:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                    ASPxSpinProperties.Value = 30;
                }
                else if (idAlertsType == Oids.idAlertsTypeTravelBreakOutsideHomeArea) // _Pausa fora do local casa
                {
                    ASPxSpinProperties.Visible = true;
                    ASPxLabelProperties.Visible = true;
                    ASPxLabelProperties.Text = "Número de dias:";
                    ASPxSpinProperties.MinValue = 0;
                    ASPxSpinProperties.MaxValue = 9999;
                    ASPxSpinProperties.Value = 30;
                }

            }

            // Runs on every call, with or without a type, so a type change and BindDetails both
            // start with Repeat and OneTimeMonth off; BindDetails sets them again afterwards from
            // the stored alert.
            ASPxCheckBoxRepeat.Checked = false;
            ASPxCheckBoxOneTimeMonth.Checked = false;
        }
        catch (Exception exc)
        {
            Shared.Log.Error("", exc);
        }
    }

    /// <summary>
    /// With Repeat on, the weekday dropdown is enabled and the single send date disabled; with it
    /// off, the reverse.
    /// </summary>
    protected void ASPxCheckBoxRepeat_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            ASPxDropDownEditDaysToRepeat.Enabled = ASPxCheckBoxRepeat.Checked;
            ASPxDateEditDate.Enabled = !ASPxCheckBoxRepeat.Checked;
            // LoadDays rebinds the weekday list, so ticks made before the toggle are cleared and
            // must be made again.
            LoadDays();
        }
        catch (Exception exc)
        {
            Shared.Log.Error("", exc);
        }
    }

    /// <summary>
    /// With OneTimeMonth on, repeat, weekdays, time and date are disabled and only the day-of-month
    /// spin is enabled; turning it off reverses all five. LoadDays then rebinds the weekdays, which
    /// clears any ticks.
    /// </summary>
    protected void ASPxCheckBoxOneTimeMonth_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            ASPxCheckBoxRepeat.Enabled = !ASPxCheckBoxOneTimeMonth.Checked;
            ASPxDropDownEditDaysToRepeat.Enabled = !ASPxCheckBoxOneTimeMonth.Checked;
            ASPxTimeEditTime.Enabled = !ASPxCheckBoxOneTimeMonth.Checked;
            ASPxDateEditDate.Enabled = !ASPxCheckBoxOneTimeMonth.Checked;
            ASPxSpinEditDay.Enabled = ASPxCheckBoxOneTimeMonth.Checked;

            LoadDays();
        }
        catch (Exception exc)
        {
            Shared.Log.Error("", exc);
        }
    }

    protected void listBoxDaysToRepeat_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
