/*
 * Builds a shift-planning grid for one selected scale service over a chosen period. Each employee
 * whose assignment overlaps the period gets a row with one DayN column per day, followed by one
 * summary row per shift counting how many employees hold it each day. GetData stores the service
 * and period in session. InitScaleServiceData then loads assignments, scales, vacations, absences,
 * schedules and rules from Database and rebuilds the shift buttons, rule legend and day columns.
 * LoadGrid computes per-employee totals and per-shift daily counts before binding. Cell clicks
 * reach gridEditScale_CustomCallback, which writes one ScaleDto through SaveScale and reloads the
 * grid, while ASPxGridViewScales_HtmlDataCellPrepared colours each cell from the session-cached
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using time.track.logic;
using time.track.utils.ViewModels;
using static time.track.utils.Shared;
using time.track.logic.Dtos;
using Newtonsoft.Json;
using static time.track.portal.Components;
using DevExpress.Data;

public partial class ScaleServicePlanning : BasePageExtended
{
    // Campos para armazenar os controles encontrados
    private HtmlGenericControl HolidayButtonsContainer;
    /// <summary>
    /// Both container fields are resolved again by LoadControls on every request. When the markup
    /// has no matching element they stay null, and the button and rule-div helpers then return
    /// without doing anything.
    /// </summary>
    private HtmlGenericControl RulesContainer;

    /// <summary>
    /// Session-backed data source of the grid, holding employee rows first and shift summary rows
    /// after them. Page_Load rebinds it on every postback and callback, so the grid still has its
    /// rows when later events run.
    /// </summary>
    public List<ScaleServiceViewModel> ScaleServicePlanningList
    {
        get { return GetSessionValue<List<ScaleServiceViewModel>>("ScaleServicePlanningList"); }
        set { SetSessionValue("ScaleServicePlanningList", value); }
    }

    /// <summary>
    /// One record per employee, produced by FilterAndGroupEmployeesByScaleService. LoadGrid creates
    /// one employee row per entry and uses its StartDate/EndDate to clip the hours calculation.
    /// </summary>
    public List<EmployeeScaleServiceDto> EmployeeScaleServiceList
    {
        get { return GetSessionValue<List<EmployeeScaleServiceDto>>("EmployeeScaleServiceList"); }
        set { SetSessionValue("EmployeeScaleServiceList", value); }
    }

    /// <summary>
    /// Unfiltered list of every assignment record of the service.
    /// IsDayWithinEmployeeScaleServicePeriod checks a date against all of an employee's periods
    /// here, not only against the single record kept in EmployeeScaleServiceList.
    /// </summary>
    public List<EmployeeScaleServiceDto> EmployeeScaleServiceListOriginal
    {
        get { return GetSessionValue<List<EmployeeScaleServiceDto>>("EmployeeScaleServiceListOriginal"); }
        set { SetSessionValue("EmployeeScaleServiceListOriginal", value); }
    }

    /// <summary>
    /// Rules of the selected service. The same list feeds the rule legend divs, DayHasBrokenRules
    /// and the monthly-hours check on the NHoras cell.
    /// </summary>
    public List<ScaleServiceRuleDto> ScaleServiceRuleList
    {
        get { return GetSessionValue<List<ScaleServiceRuleDto>>("ScaleServiceRuleList"); }
        set { SetSessionValue("ScaleServiceRuleList", value); }
    }

    /// <summary>
    /// Raw schedule links of the service, carrying the per-weekday and holiday flags, the required
    /// employee count and the compensation hours. InitScaleServiceData turns them into
    /// ScaleServiceScheduleViewModelList.
    /// </summary>
    public List<ScaleServiceScheduleDto> ScaleServiceScheduleList
    {
        get { return GetSessionValue<List<ScaleServiceScheduleDto>>("ScaleServiceScheduleList"); }
        set { SetSessionValue("ScaleServiceScheduleList", value); }
    }

    /// <summary>
    /// The first entry is always the clear-shift entry built in InitScaleServiceData. The list
    /// backs the shifts combo box and the abbreviation, minutes and compensation lookups in
    /// LoadGrid, as well as IsDayOnService and cell colouring.
    /// </summary>
    public List<ScaleServiceScheduleViewModel> ScaleServiceScheduleViewModelList
    {
        get { return GetSessionValue<List<ScaleServiceScheduleViewModel>>("ScaleServiceScheduleViewModelList"); }
        set { SetSessionValue("ScaleServiceScheduleViewModelList", value); }
    }

    /// <summary>
    /// Filled only when the show-details checkbox is ticked at load time. Otherwise it is an empty
    /// list, so cell preparation never finds absences.
    /// </summary>
    public List<AbsenceWithReasonDto> ScaleServiceAbsenceWithReasonList
    {
        get { return GetSessionValue<List<AbsenceWithReasonDto>>("ScaleServiceAbsenceWithReasonList"); }
        set { SetSessionValue("ScaleServiceAbsenceWithReasonList", value); }
    }

    /// <summary>
    /// Loaded for the whole period whatever the details checkbox says, because LoadGrid subtracts
    /// vacation hours from the expected hours of every employee row.
    /// </summary>
    public List<VacationDto> ScaleServiceVacationList
    {
        get { return GetSessionValue<List<VacationDto>>("ScaleServiceVacationList"); }
        set { SetSessionValue("ScaleServiceVacationList", value); }
    }

    /// <summary>
    /// Per-employee, per-day work windows. When present, they replace the midnight-to-midnight
    /// bounds used to match absences and vacations to a cell.
    /// </summary>
    public List<WorkResumeDto> ScaleServiceWorkResumeList
    {
        get { return GetSessionValue<List<WorkResumeDto>>("ScaleServiceWorkResumeList"); }
        set { SetSessionValue("ScaleServiceWorkResumeList", value); }
    }

    /// <summary>
    /// Scale entries of the filtered employees in this service. SaveScale changes this list in
    /// place next to the database write, so LoadGrid and BuildScheduleDailyCounts see the change
    /// without another query.
    /// </summary>
    public List<ScaleDto> ScaleList
    {
        get { return GetSessionValue<List<ScaleDto>>("ScaleList"); }
        set { SetSessionValue("ScaleList", value); }
    }

    /// <summary>
    /// Always stored at midnight. Day offsets and column numbers are computed from this value.
    /// </summary>
    public DateTime ScaleServicePlanningStartDate
    {
        get { return GetSessionValue<DateTime>("ScaleServicePlanningStartDate"); }
        set { SetSessionValue("ScaleServicePlanningStartDate", value); }
    }

    /// <summary>
    /// GetData stores the last second of the chosen end day here (for example 31 Mar 23:59:59), so
    /// `&lt;=` comparisons against entry dates include the whole final day.
    /// </summary>
    public DateTime ScaleServicePlanningEndDate
    {
        get { return GetSessionValue<DateTime>("ScaleServicePlanningEndDate"); }
        set { SetSessionValue("ScaleServicePlanningEndDate", value); }
    }

    /// <summary>
    /// Holds Guid.Empty from the initial load until a service is picked in the combo box.
    /// </summary>
    public Guid ScaleServicePlanningIdScaleService
    {
        get { return GetSessionValue<Guid>("ScaleServicePlanningIdScaleService"); }
        set { SetSessionValue("ScaleServicePlanningIdScaleService", value); }
    }

    /// <summary>
    /// Runs the access check, labels and container lookup on every request, then either initialises
    /// the session state or rebinds the cached rows.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // In the cloud the module counts as enabled. Otherwise the licence's
            // ModuleScalesServices flag decides, and a missing licence counts as false. When
            // access is refused, nothing else on the page is loaded.
            if (!ValidateUserAccess(requiredOid: null, module: (TimeTrackLogic?.IsCloud() ?? false) ? true : (TimeTrackLogic?.fLicence?.ModuleScalesServices ?? false)))
                return;

            // Labels and container references are rebuilt on each request, because page instance
            // fields do not survive between requests.
            loadLanguageResources();
            LoadControls();

            // The first GET clears all session lists and builds the default-month columns. A
            // postback or callback only rebinds ScaleServicePlanningList, without querying the
            // database again.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Scales");
                LoadInitialData();
            }
            else
            {
                ASPxGridViewScales.DataSource = ScaleServicePlanningList;
                ASPxGridViewScales.DataBind();
            }
        }
        catch (Exception exc)
        {
            TimeTrackLogic.Logic.LogExceptions("", exc, MethodInfo.GetCurrentMethod().Name);
        }
    }

    /// <summary>
    /// Searches the whole control tree because the containers may sit inside nested naming
    /// containers. The `as` cast leaves the field null if the found control is not an
    /// HtmlGenericControl.
    /// </summary>
    private void LoadControls()
    {
        HolidayButtonsContainer = FindControlRecursive(this, "holidayButtonsContainer") as HtmlGenericControl;
        RulesContainer = FindControlRecursive(this, "rulesContainer") as HtmlGenericControl;
    }

    private void loadLanguageResources()
    {
        try
        {
            // Sets the breadcrumb, active menu and grid texts from Resx for the current culture.
            UpdateBreadcrumbText(Resx.Schedules, Resx.Scales);
            SetActiveMenuItems("ParentSchedules", "Scales");
            ConfigureGridResources(ASPxGridViewScales);
            PageHeaderLabel.Text = Resx.Scales;

            ASPxLabel2.Text = Resx.Services + ":";
            ASPxLabelStartDate.Text = Resx.StartDate + ":"; 
            ASPxLabelEndDate.Text = Resx.EndDate + ":";
            ASPxButtonClearSchedule.Text = Resx.ClearAssignedTime;
            ASPxButtonConsult.Text = Resx.Consult;
        }
        catch (Exception ex)
        {
            // Failures here are only logged, so the page still renders with the markup's default
            // texts.
            Log.Error("Error load resources on vacations", ex); 
        }
    }

    /// <summary>
    /// Default period is the whole current month. In a 30-day month the start is day 1 at 00:00 and
    /// the end is day 30 passed through GetEndDay. All session lists are emptied so data from an
    /// earlier visit is not reused.
    /// </summary>
    private void LoadInitialData()
    {
        ASPxDateEditStartDate.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        // DaysInMonth gives the last day, e.g. 29 for February 2024 and 31 for March.
        ASPxDateEditEndDate.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month)).GetEndDay();

        ScaleServicePlanningList = new List<ScaleServiceViewModel>();
        EmployeeScaleServiceList = new List<EmployeeScaleServiceDto>();
        ScaleServiceRuleList = new List<ScaleServiceRuleDto>();
        ScaleServiceScheduleList = new List<ScaleServiceScheduleDto>();
        ScaleServiceScheduleViewModelList = new List<ScaleServiceScheduleViewModel>();
        ScaleServiceAbsenceWithReasonList = new List<AbsenceWithReasonDto>();
        ScaleServiceVacationList = new List<VacationDto>();
        ScaleServiceWorkResumeList = new List<WorkResumeDto>();
        ScaleList = new List<ScaleDto>();

        ScaleServicePlanningIdScaleService = Guid.Empty;

        ScaleServicePlanningStartDate = ASPxDateEditStartDate.Date;
        ScaleServicePlanningEndDate = ASPxDateEditEndDate.Date;
        // Subtracting only the date parts keeps the end-of-day time from adding a day, and +1
        // makes the range inclusive. For example, 1 to 30 gives 29 + 1 = 30 columns.
        var totalDays = (ScaleServicePlanningEndDate.Date - ScaleServicePlanningStartDate.Date).Days + 1;
        CreateDayColumns(totalDays);

        // Lists the services from EmployeeDetails.ScaleServiceList. Choosing one calls GetData
        // through SelectedIndexChanged.
        ASPxComboBoxScalesServices.DataSource = EmployeeDetails.ScaleServiceList;
        ASPxComboBoxScalesServices.DataBind();
    }

    // Método auxiliar para encontrar um controle recursivamente
    private System.Web.UI.Control FindControlRecursive(System.Web.UI.Control root, string id)
    {
        // Checks the root before its children, so the search is depth-first in pre-order and
        // returns the first control whose ID matches exactly. It returns null when nothing
        // matches.
        if (root.ID == id)
            return root;

        foreach (System.Web.UI.Control control in root.Controls)
        {
            System.Web.UI.Control found = FindControlRecursive(control, id);
            if (found != null)
                return found;
        }

        return null;
    }

    /// <summary>
    /// Keeps only employees with at least one record overlapping the planning period (dates only,
    /// inclusive) and reduces each of them to a single record. For a period of 1–31 Mar, a record
    /// from 15 Feb to 5 Mar qualifies because 15 Feb &lt;= 31 Mar and 5 Mar &gt;= 1 Mar.
    /// </summary>
    private List<EmployeeScaleServiceDto> FilterAndGroupEmployeesByScaleService(List<EmployeeScaleServiceDto> originalList)
    {
        // Verifica se a lista original está nula ou vazia
        if (originalList == null || originalList.Count == 0)
        {
            // Returns an empty list rather than null, so callers can run Select on the result
            // without a null check.
            return new List<EmployeeScaleServiceDto>();
        }

        // Taking the date part drops the 23:59:59 that GetData adds to the end date.
        var startDate = ScaleServicePlanningStartDate.Date;
        var endDate = ScaleServicePlanningEndDate.Date;
      
        // Primeiro, filtra os registros que se enquadram dentro do intervalo de datas
        var validRecords = new List<EmployeeScaleServiceDto>();

        // Agrupa por IdEmployees para verificar sobreposição
        var groupedByEmployee = originalList.GroupBy(x => x.IdEmployees).ToList();

        // GroupBy keeps the order in which each employee first appears in originalList, and that
        // order becomes the order of the employee rows in the grid.
        foreach (var employeeGroup in groupedByEmployee)
        {
            // Verifica se há pelo menos uma entrada que se encaixa no período
            bool hasValidEntries = employeeGroup.Any(entry =>
            {
                var entryStartDate = entry.StartDate.Date;
                var entryEndDate = entry.EndDate.Date;

                // Verifica se há sobreposição entre o intervalo do registro e o período solicitado
                return entryStartDate <= endDate && entryEndDate >= startDate;
            });

            if (hasValidEntries)
            {
                // One row per employee. The group's first record in list order that overlaps the
                // period is copied, and its StartDate/EndDate then bound the hours range in
                // LoadGrid. The copy is a new object, so the filtered list shares no instances with
                // EmployeeScaleServiceListOriginal.
                var employeeEntries = employeeGroup.First(entry => entry.StartDate.Date <= endDate && entry.EndDate.Date >= startDate);

                // Adiciona apenas um registro por colaborador
                validRecords.Add(new EmployeeScaleServiceDto
                {
                    IdEmployeesScalesServices = employeeEntries.IdEmployeesScalesServices,
                    IdEmployees = employeeEntries.IdEmployees,
                    Id_ScalesServices = employeeEntries.Id_ScalesServices,
                    Percentage = employeeEntries.Percentage,
                    StartDate = employeeEntries.StartDate,
                    EndDate = employeeEntries.EndDate,
                    CreatedAt = employeeEntries.CreatedAt,
                    UpdatedAt = employeeEntries.UpdatedAt,
                    DeletedAt = employeeEntries.DeletedAt
                });
            }
        }

        return validRecords;
    }

    /// <summary>
    /// Changing the service does the same full reload as the Consult button.
    /// </summary>
    protected void ASPxComboBoxScalesServices_SelectedIndexChanged(object sender, EventArgs e)
    {
        GetData();
    }

    /// <summary>
    /// Re-reads the dates from the editors, so a changed period takes effect only through this
    /// button or a service change.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        GetData();
    }

    private void GetData()
    {
        try
        {
            // With no service selected nothing happens, and the grid keeps whatever it showed
            // before.
            if (ASPxComboBoxScalesServices.SelectedItem == null)
                return;

            ScaleServicePlanningIdScaleService = ASPxComboBoxScalesServices.SelectedItem.Value.GetGuid();
            // Start is normalised to midnight, so day offsets in LoadGrid and GetDateFromColumn
            // are whole days.
            ScaleServicePlanningStartDate = ASPxDateEditStartDate.Date.Date;
            // Example: an end date of 31 Mar becomes 31 Mar 23:59:59.
            ScaleServicePlanningEndDate = ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1);

            // InitScaleServiceData must run before LoadGrid, because LoadGrid reads the lists and
            // view models it fills and the day columns it creates.
            InitScaleServiceData();
            LoadGrid();
        }
        catch (Exception exc)
        {
            TimeTrackLogic.Logic.LogExceptions("", exc, MethodInfo.GetCurrentMethod().Name);
        }
    }

    /// <summary>
    /// Clears the dynamic controls first, then reloads the data, builds the shift view models and
    /// buttons, the rule divs, and finally the day columns for the stored period.
    /// </summary>
    private void InitScaleServiceData()
    {
        ClearScheduleButtons();
        ClearRuleDivs();

        EmployeeScaleServiceList = Database.GetEmployeeScaleServiceListDtoByScaleService(ScaleServicePlanningIdScaleService);
        // Copies the full list before filtering replaces EmployeeScaleServiceList with new
        // objects, keeping every period for the blocked-day check.
        EmployeeScaleServiceListOriginal = new List<EmployeeScaleServiceDto>(EmployeeScaleServiceList);
        EmployeeScaleServiceList = FilterAndGroupEmployeesByScaleService(EmployeeScaleServiceList);
        // These ids restrict the scale, vacation, absence and work-resume queries to the employees
        // that actually get rows.
        var iddEmployeesList = EmployeeScaleServiceList.Select(x => x.IdEmployees).Distinct().ToList();
        ScaleList = Database.GetScaleListDtoByEmployeeScaleService(iddEmployeesList, ScaleServicePlanningIdScaleService);
        ScaleServiceVacationList = Database.GetVacationListDto(iddEmployeesList, ScaleServicePlanningStartDate, ScaleServicePlanningEndDate, false);
        // Absences and work resumes only feed cell details. Without the checkbox they become empty
        // lists, so cell preparation skips that lookup.
        if (ASPxCheckBoxShowDetails.Checked)
        {
            ScaleServiceAbsenceWithReasonList = Database.GetAbsencesWithReasonListDto(
             iddEmployeesList,
             ScaleServicePlanningStartDate,
             ScaleServicePlanningEndDate,
            null,
            0
        );
            ScaleServiceWorkResumeList = Database.GetWorkResumeListDto(iddEmployeesList, ScaleServicePlanningStartDate, ScaleServicePlanningEndDate);
        }
        else
        {
            ScaleServiceAbsenceWithReasonList = new List<AbsenceWithReasonDto>();
            ScaleServiceWorkResumeList = new List<WorkResumeDto>(); 
        }
        // The schedule links and rules are looked up by service id alone, not by employee or date.
        ScaleServiceScheduleList = Database.GetScaleServiceScheduleListDtoByScaleService(ScaleServicePlanningIdScaleService);
        ScaleServiceRuleList = Database.GetScaleServiceRuleListDtoByScaleService(ScaleServicePlanningIdScaleService);

        // The clear entry uses Oids.idSchedules, zero minutes, an empty abbreviation and every day
        // flag true. With NumberOfEmpl 0 its summary cells are never below the required count, so
        // on active days they turn green.
        ScaleServiceScheduleViewModelList = new List<ScaleServiceScheduleViewModel>
        {
            new ScaleServiceScheduleViewModel
            {
                ScheduleName = Resx.ClearAssignedTime,
                MinWorkHours = "00:00",
                EntryHour = "00:00",
                ExitHour = "00:00",
                IdSchedules = Oids.idSchedules,
                Abbreviation = string.Empty,
                NumberOfWorkingHours = 0f,
                Monday = true,
                Tuesday = true,
                Wednesday = true,
                Thursday = true,
                Friday = true,
                Saturday = true,
                Sunday = true,
                Holiday = true,
                NumberOfEmpl = 0,
                NumberOfHoursCompensation = 0,
                TextColor = "Black",
                BackColor = "White"
            }
        };

        // Cria os botões de escala dinamicamente
        for (int i = 0; i < ScaleServiceScheduleList.Count; i++)
        {
            // Each schedule link is matched to its full definition in AuxiliarTables.Schedules to
            // get the name, hours and colours.
            var scaleServiceSchedule = ScaleServiceScheduleList[i];
            var schedule = AuxiliarTables.Schedules.FirstOrDefault(s => s.IdSchedules == scaleServiceSchedule.IdSchedules);

            // A link is skipped when its schedule is not in AuxiliarTables or the id is already
            // listed, so a repeated id keeps only its first link. Scale entries for skipped ids
            // are then ignored by LoadGrid. NumberOfWorkingHours is stored in minutes: a
            // MinWorkHours of 07:30 gives 450.
            if (schedule != null && !ScaleServiceScheduleViewModelList.Exists(x => x.IdSchedules == scaleServiceSchedule.IdSchedules))
            {
                // Adiciona à lista do ViewModel
                ScaleServiceScheduleViewModelList.Add(new ScaleServiceScheduleViewModel
                {
                    ScheduleName = $"{schedule.Abbreviation} - {schedule.Name}",
                    MinWorkHours = schedule.MinWorkHours.ToString("HH:mm"),
                    EntryHour = schedule.EntryHour.ToString("HH:mm"),
                    ExitHour = schedule.ExitHour.ToString("HH:mm"),
                    IdSchedules = schedule.IdSchedules,
                    Abbreviation = schedule.Abbreviation,
                    NumberOfWorkingHours = (schedule.MinWorkHours.Hour * 60) + schedule.MinWorkHours.Minute,
                    Monday = scaleServiceSchedule.Seg,
                    Tuesday = scaleServiceSchedule.Ter,
                    Wednesday = scaleServiceSchedule.Qua,
                    Thursday = scaleServiceSchedule.Qui,
                    Friday = scaleServiceSchedule.Sex,
                    Saturday = scaleServiceSchedule.Sab,
                    Sunday = scaleServiceSchedule.Dom,
                    Holiday = scaleServiceSchedule.Fer,
                    NumberOfEmpl = scaleServiceSchedule.NumberOfEmpl,
                    NumberOfHoursCompensation = scaleServiceSchedule.NumberOfHoursCompensation,
                    TextColor = schedule.TextColor,
                    BackColor = schedule.Color
                });

                // Cria o botão dinamicamente
                var backgroundColor = ColorTranslator.FromHtml(schedule.Color);
                // ColorTranslator.FromHtml throws on a string it cannot parse. That stops the rest
                // of this load, and GetData logs the exception.
                var textColor = ColorTranslator.FromHtml(schedule.TextColor);
                // Two-line label, e.g. "N - Night (08:00)" on the first line and "22:00 - 06:00"
                // on the second.
                var text = $"{schedule.Abbreviation} - {schedule.Name} ({schedule.MinWorkHours:HH:mm})\n{schedule.EntryHour:HH:mm} - {schedule.ExitHour:HH:mm}";
                // A button is created only for a schedule that was also added to the view model
                // list, so buttons and combo items stay in step.
                CreateScheduleButton(schedule.IdSchedules, backgroundColor, textColor, text);
            }
        }

        // Bind to dropdown
        ASPxComboBoxShifts.DataSource = ScaleServiceScheduleViewModelList;
        // The clear entry is bound first. The client-side button scripts set this combo's value to
        // the chosen schedule id.
        ASPxComboBoxShifts.DataBind();

        // Cria as divs de regras dinamicamente
        if (ScaleServiceRuleList != null)
        {
            for (int i = 0; i < ScaleServiceRuleList.Count; i++)
            {
                var ruleEntry = ScaleServiceRuleList[i];

                // Determina o texto da regra com base no IdScalesRules
                string ruleText = string.Empty;
                // Restrictions is a pipe-separated string. The first field is the main number, and
                // the mandatory-rest rule also reads the second field. A rule that needs a missing
                // field throws IndexOutOfRangeException.
                var parts = ruleEntry.Restrictions.Split('|');
                if (ruleEntry.IdScalesRules == Oids.idScalesRulesNumberWeekHours)
                {
                    // For example, a Restrictions value of "40" gives "40 horas semanais".
                    ruleText = $"{parts[0]} horas semanais";
                }
                else if (ruleEntry.IdScalesRules == Oids.idScalesRulesNumberMonthHours)
                {
                    ruleText = $"{parts[0]} horas mensais";
                }
                else if (ruleEntry.IdScalesRules == Oids.idScalesRulesNumberOfHoursOfRestBetweenShifts)
                {
                    ruleText = $"{parts[0]} horas de descanso entre turnos";
                }
                else if (ruleEntry.IdScalesRules == Oids.idScalesRulesNumberOfDaysBetweenDifferentShifts)
                {
                    ruleText = $"{parts[0]} dias de descanso entre turnos";
                }
                else if (ruleEntry.IdScalesRules == Oids.idScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays)
                {
                    // For example, "5|2" gives "2 dia(s) de descanso obrigatório após 5 dia(s) de
                    // trabalho".
                    ruleText = $"{parts[1]} dia(s) de descanso obrigatório após {parts[0]} dia(s) de trabalho";
                }
                else if (ruleEntry.IdScalesRules == Oids.idScalesRulesEmployeeBirthday)
                {
                    ruleText = Resx.Birthdays;
                }

                // Cria a div dinamicamente
                var backgroundColor = ColorTranslator.FromHtml(ruleEntry.BackColor);
                var textColor = ColorTranslator.FromHtml(ruleEntry.TextColor);
                // A rule id matching no branch still gets a coloured div, with empty text. A
                // spacer is added before every div except the first.
                CreateRuleDiv(ruleText, backgroundColor, textColor, addSpace: i > 0);
            }
        }

        // The end here carries 23:59:59, so 1–31 Mar gives 30 days 23:59:59, whose Days part is
        // 30, and +1 gives 31 columns.
        var totalDays = (ScaleServicePlanningEndDate - ScaleServicePlanningStartDate).Days + 1; // Total de dias no período
        CreateDayColumns(totalDays);
    }

    /// <summary>
    /// Rebuilds all grid rows from the session lists: employee rows with totals first, then one
    /// count row per shift. SaveScale callbacks also call it.
    /// </summary>
    private void LoadGrid()
    {
        try
        {         
            #region Load DataGrid

            // Provides NumberOfHoursPerWorkingDay. If the service is not in
            // EmployeeDetails.ScaleServiceList, the method returns and the previous rows stay.
            var scaleServiceRuleGroupM = EmployeeDetails.ScaleServiceList.FirstOrDefault(x => x.Id_ScalesServices == ScaleServicePlanningIdScaleService);

            if (scaleServiceRuleGroupM == null)
                return;

            // The list is replaced rather than appended to, so repeated calls do not duplicate
            // rows.
            ScaleServicePlanningList = new List<ScaleServiceViewModel>();

            foreach (var scaleEmployee in EmployeeScaleServiceList)
            {
                Guid auxIdEmployee = scaleEmployee.IdEmployees;
                // An employee missing from AuxiliarTables.Employees gets no row.
                var employee = AuxiliarTables.Employees.FirstOrDefault(x => x.IdEmployees == auxIdEmployee);
                if (employee != null)
                {
                    ScaleServiceViewModel line = new ScaleServiceViewModel()
                    {
                        IdEmployee = employee.IdEmployees,
                        Number = employee.Number,
                        Name = employee.Name,
                        RhEmployeeNumber = employee.RhEmployeeNumber
                    };

                    // Intervalo de dias que conta para o cálculo das horas
                    var rangeDate = new Tuple<DateTime, DateTime>(scaleEmployee.StartDate.Date, scaleEmployee.EndDate.GetEndDay());

                    // The hours range is the overlap of the planning period and the assignment.
                    // Example: period 1–31 Mar and assignment 10 Mar–20 Apr count from 10 Mar
                    // 00:00 to 31 Mar 23:59:59.
                    var tmpStartDate = ScaleServicePlanningStartDate;
                    var tmpEndDate = ScaleServicePlanningEndDate;

                    if (rangeDate.Item1 > ScaleServicePlanningStartDate)
                        tmpStartDate = rangeDate.Item1;

                    if (rangeDate.Item2 < ScaleServicePlanningEndDate)
                        tmpEndDate = rangeDate.Item2;

                    // Conta total de dias úteis e Domingos do funcionário
                    long numberWorkdays = 0;
                    // A workday is a weekday that Core.VerifyHolidays does not flag for this
                    // employee. Sundays are counted even when they are holidays. A clean
                    // Monday-to-Sunday week gives 5 workdays and 1 Sunday.
                    long numberSundays = 0;

                    var day = tmpStartDate;
                    // tmpStartDate is at midnight and the end at 23:59:59, so the last day of the
                    // range is included.
                    while (day <= tmpEndDate)
                    {
                        if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday && !Core.VerifyHolidays(day.Date, auxIdEmployee))
                            numberWorkdays++;

                        if (day.DayOfWeek == DayOfWeek.Sunday)
                            numberSundays++;

                        day = day.AddDays(1);
                    }

                    var hoursPerWorkingDay = scaleServiceRuleGroupM.NumberOfHoursPerWorkingDay;

                    // Ideal hours for the range, e.g. 22 workdays × 8 = 176.
                    var idealNumberHours = numberWorkdays * hoursPerWorkingDay;

                    // As horas vão ser guardadas em minutos e depois serão convertidas em horas
                    // Horas que o colaborador vai trabalhar no período definido no serviço
                    float numberWorkHours = 0;
                    // Folgas que um colaborador tem que ter no período definido no serviço
                    long sundayDayOff = numberSundays;
                    // Minutos de compensação
                    var hoursComp = 0;
                    // Folga Obrigatoria Suplementar
                    var positive = 0;
                    var negative = 0;
                    var resultEntry = 0;

                    // Verificar se é necessário remover as "folgas"/compensações resultantes dos registos de dias anteriores
                    if (rangeDate.Item1 < tmpStartDate)
                    {
                        // Only when the assignment began before the planning period: compensation
                        // is summed from the assignment start up to one second before the period
                        // start.
                        hoursComp = Database.GetNumberOfHoursCompensation(ScaleServicePlanningIdScaleService, auxIdEmployee, rangeDate.Item1.Date, ScaleServicePlanningStartDate.AddSeconds(-1));
                       
                        // Reads the balance of the month before the period start. A start of 1 Jan
                        // 2025 reads December 2024, and the first record's Balance, or 0, becomes
                        // resultEntry.
                        var employeeMonthBalance = Database.GetEmployeeMonthBalanceListDtoByEmployee(auxIdEmployee, ScaleServicePlanningStartDate.AddMonths(-1).Month, ScaleServicePlanningStartDate.AddMonths(-1).Year);
                        
                        if (employeeMonthBalance != null && employeeMonthBalance.Count > 0)
                            resultEntry = employeeMonthBalance.First()?.Balance ?? 0;
                    }


                    // Uses the full planning period, not the clipped range. NTurnos therefore
                    // counts every entry in the period, including those whose schedule is not in
                    // the view model list.
                    var tmpScaleMonth = ScaleList.Where(x => x.IdEmployees == auxIdEmployee && x.Date >= ScaleServicePlanningStartDate && x.Date <= ScaleServicePlanningEndDate).ToList();
                    if (tmpScaleMonth != null)
                    {
                        foreach (var employeeScale in tmpScaleMonth)
                        {
                            // An entry whose schedule is not in ScaleServiceScheduleViewModelList
                            // is neither shown nor counted in hours or compensation.
                            var shiftSchedule = ScaleServiceScheduleViewModelList.FirstOrDefault(x => x.IdSchedules == employeeScale.IdSchedules);

                            if (shiftSchedule != null)
                            {
                                // Zero-based offset from the period start, e.g. 3 Mar with a start
                                // of 1 Mar gives 2, which SetScheduleDay writes to Day3.
                                var datediff = (employeeScale.Date - ScaleServicePlanningStartDate).Days;
                                SetScheduleDay(line, datediff, shiftSchedule.Abbreviation);
                                
                                // Minutes are accumulated. A Sunday holding a shift with zero
                                // minutes, such as the clear entry, still counts as a day off.
                                numberWorkHours += shiftSchedule.NumberOfWorkingHours;
                                if (shiftSchedule.NumberOfWorkingHours > 0 && (employeeScale.Date.DayOfWeek == DayOfWeek.Sunday))
                                    sundayDayOff--;
                                
                                // hoursComp adds to any carried-over compensation. Each shift's
                                // value also goes to positive or negative by sign, with zero
                                // counted as positive.
                                hoursComp += shiftSchedule.NumberOfHoursCompensation;
                                if (shiftSchedule.NumberOfHoursCompensation >= 0)
                                    positive += shiftSchedule.NumberOfHoursCompensation;
                                else
                                    negative += shiftSchedule.NumberOfHoursCompensation;
                            }
                        }
                    }

                    // Converts minutes to hours and minutes, e.g. 10,350 gives 172 h 30 min and
                    // "172:30". TimeSpan accepts more than 24 hours, and MonthHours drives the
                    // monthly-hours check in cell preparation.
                    var hours = (int)(numberWorkHours / 60);
                    var minutes = Convert.ToInt32(numberWorkHours % 60);
                    var numberHours = string.Format("{0:00}", hours) + ":" + string.Format("{0:00}", minutes);
                    line.MonthHours = new TimeSpan(hours, minutes, 0);

                    // Vacation hours are the number of vacation records for the employee times the
                    // hours per working day, e.g. 3 × 8 = 24, shown as "24:00".
                    var vacationsTaken = ScaleServiceVacationList.Where(x => x.IdEmployees == auxIdEmployee).ToList().Count * hoursPerWorkingDay;
                    // Balance in minutes: worked minutes minus ideal hours × 60, plus resultEntry.
                    // Example: 10,350 − 176 × 60 = −210.
                    var ballance = (int)(numberWorkHours - idealNumberHours * 60) + resultEntry;

                    // Expected hours are the ideal hours minus vacation hours, as whole hours,
                    // e.g. 176 − 24 gives "152:00".
                    var NumberOfHoursInMonthsScale = (idealNumberHours - vacationsTaken).ToString() + ":00";
                    var NumberVactionsScale = vacationsTaken.ToString() + ":00";

                    hours = Convert.ToInt32(ballance / 60);
                    minutes = Convert.ToInt32(ballance % 60);
                    var ngDif = string.Format("{0:00}", hours) + ":"
                        + string.Format("{0:00}", (minutes < 0) ? minutes * -1 : minutes);

                    // Compensation sums are whole hours formatted with ":00". A negative sum keeps
                    // its sign, e.g. −4 gives "-04:00".
                    var positives = string.Format("{0:00}", positive) + ":00";
                    var negatives = string.Format("{0:00}", negative) + ":00";
                    var totalComp = string.Format("{0:00}", hoursComp) + ":00";

                    line.NTurnos = tmpScaleMonth.Count.ToString();
                    line.NHoras = numberHours;
                    line.Tipo = "0";
                    line.ExpectedHours = NumberOfHoursInMonthsScale;
                    line.NumberVacations = NumberVactionsScale;
                    line.Balance = ngDif;
                    line.PositiveHours = positives;
                    line.NegativeHours = negatives;
                    line.NumberOfHoursCompensation = totalComp;
                    line.SundayDayOff = sundayDayOff.ToString();

                    ScaleServicePlanningList.Add(line);
                }
            }

            // Counts come from the whole ScaleList, so every loaded employee contributes to the
            // shift rows.
            var scheduleDailyCounts = BuildScheduleDailyCounts(ScaleList, ScaleServicePlanningStartDate, ScaleServicePlanningEndDate);
            var totalDays = (ScaleServicePlanningEndDate.Date - ScaleServicePlanningStartDate.Date).Days + 1;

            // Each shift view model, the clear entry included, gets a summary row. Its IdEmployee
            // stays Guid.Empty, which is how cell preparation tells these rows apart.
            foreach (var schedule in ScaleServiceScheduleViewModelList)
            {
                var line = new ScaleServiceViewModel
                {
                    IdSchedules = schedule.IdSchedules,
                    Name = schedule.ScheduleName
                };

                // Se não houver dados para o turno, inicializa um array com zeros.
                var countsForSchedule = scheduleDailyCounts.ContainsKey(schedule.IdSchedules)
                    ? scheduleDailyCounts[schedule.IdSchedules]
                    : new int[totalDays];

                // DayN is 1-based, so the count at array index i goes to Day(i + 1).
                for (int i = 0; i < totalDays; i++)
                {
                    int cellValue = countsForSchedule[i];

                    // Atualiza o valor da coluna correspondente (Day1, Day2, …)
                    SetDayValue(line, i + 1, cellValue.ToString());
                }

                ScaleServicePlanningList.Add(line);
            }

            // Binding here updates both the first load after GetData and every callback that
            // changed a scale.
            ASPxGridViewScales.DataSource = ScaleServicePlanningList;
            ASPxGridViewScales.DataBind();

            #endregion           
        }
        catch (Exception exc)
        {
            TimeTrackLogic.Logic.LogExceptions("", exc, MethodInfo.GetCurrentMethod().Name);
        }
    }

    /// <summary>
    /// Returns, per schedule id, an array with one slot per day of the period. Slot i counts
    /// non-deleted entries dated start + i. Example: start 1 Mar and an entry on 3 Mar for schedule
    /// X adds one to result[X][2].
    /// </summary>
    public Dictionary<Guid, int[]> BuildScheduleDailyCounts(List<ScaleDto> scaleList, DateTime startDate, DateTime endDate)
    {
        var start = startDate.Date;
        // The day span is measured between date parts, so any time on endDate does not change the
        // array length.
        var end = endDate.Date.GetEndDay();

        int totalDays = (end.Date - start).Days + 1;

        var result = new Dictionary<Guid, int[]>();

        // Every non-deleted schedule id gets a zero-filled array, even when all its entries fall
        // outside the period.
        var scaleScheduleIds = scaleList.Where(x => !x.DeletedAt.HasValue)
                                     .Select(x => x.IdSchedules).Distinct().ToList();

        foreach (var thisIdSchedule in scaleScheduleIds)
            result[thisIdSchedule] = new int[totalDays];

        foreach (var sch in scaleList)
        {
            if (sch.DeletedAt.HasValue)
                continue;

            var date = sch.Date.Date;

            // Entries outside the period are skipped, and the index check below keeps writes
            // inside the array.
            if (date < start || date > end)
                continue;

            int dayIndex = (date - start).Days;
            if (dayIndex < 0 || dayIndex >= totalDays)
                continue;

            // Creates the array on demand for an id that was not seeded.
            if (!result.TryGetValue(sch.IdSchedules, out int[] counts))
            {
                counts = new int[totalDays];

                result[sch.IdSchedules] = counts;
            }

            counts[dayIndex]++;
        }

        return result;
    }

    /// <summary>
    /// Writes to a property named DayN through reflection. A missing property is silently ignored,
    /// and the property must accept a string or SetValue throws.
    /// </summary>
    private void SetDayValue(ScaleServiceViewModel viewModel, int dayNumber, string value)
    {
        var propertyInfo = typeof(ScaleServiceViewModel).GetProperty($"Day{dayNumber}");
        if (propertyInfo != null)
        {
            propertyInfo.SetValue(viewModel, value);
        }
    }

    /// <summary>
    /// Takes a zero-based index and writes to Day(index + 1), matching the offset computed in
    /// LoadGrid.
    /// </summary>
    private void SetScheduleDay(ScaleServiceViewModel viewModel, int dayIndex, string abbreviation)
    {
        var propertyInfo = typeof(ScaleServiceViewModel).GetProperty($"Day{dayIndex + 1}");
        if (propertyInfo != null)
        {
            propertyInfo.SetValue(viewModel, abbreviation);
        }
    }

    private void ClearScheduleButtons()
    {
        if (HolidayButtonsContainer == null) return;

        // Guarda os controles a remover em uma lista
        var controlsToRemove = new List<Control>();

        // Controls are collected first and removed afterwards, because removing from Controls
        // while enumerating it would throw. The static ASPxButtonClearSchedule button is kept.
        foreach (Control ctrl in HolidayButtonsContainer.Controls)
        {
            if (ctrl is ASPxButton && ctrl.ID != "ASPxButtonClearSchedule")
            {
                controlsToRemove.Add(ctrl);
            }
        }

        // Remove os controles da lista
        foreach (var ctrlToRemove in controlsToRemove)
        {
            HolidayButtonsContainer.Controls.Remove(ctrlToRemove);
        }
    }

    /// <summary>
    /// Each button ID embeds the schedule id, so IDs are unique as long as the caller adds each
    /// schedule once.
    /// </summary>
    private void CreateScheduleButton(Guid idSchedules, Color backColor, Color textColor, string text)
    {
        if (HolidayButtonsContainer == null) return;

        var btn = new ASPxButton
        {
            ID = $"ASPxButtonSchedule_{idSchedules}",
            ClientInstanceName = $"ASPxButtonSchedule_{idSchedules}",  
            CssClass = "scales_buttons", 
            Text = text,
            AutoPostBack = false,  
            BackColor = backColor, 
            ForeColor = textColor
        };

        // Adiciona o evento de clique
        var script = $"function(s, e) {{ selectScheduleButton(s); shifts.SetValue('{idSchedules}'); }}";
        // The click stays on the client (AutoPostBack is false). It runs selectScheduleButton and
        // sets the shifts control to this schedule id.
        btn.ClientSideEvents.Click = script;                 
        HolidayButtonsContainer.Controls.Add(btn);
    }

    private void ClearRuleDivs()
    {
        // Removes every child, spacers included, so the legend is rebuilt from scratch for each
        // service.
        if (RulesContainer == null) return;

        // Guarda os controles a remover em uma lista
        var controlsToRemove = new List<Control>();
        foreach (Control ctrl in RulesContainer.Controls)
        {
            controlsToRemove.Add(ctrl);
        }

        // Remove os controles da lista
        foreach (var ctrlToRemove in controlsToRemove)
        {
            RulesContainer.Controls.Remove(ctrlToRemove);
        }
    }

    private void CreateRuleDiv(string text, Color backColor, Color textColor, bool addSpace)
    {
        if (RulesContainer == null) return;

        if (addSpace)
        {
            // Random 8-hex-character IDs keep the dynamic divs from colliding.
            var space = new HtmlGenericControl("div")
            {
                ID = "space_" + Guid.NewGuid().ToString("N").Substring(0, 8)
            };
            space.Attributes.Add("class", "espaco");
            RulesContainer.Controls.Add(space);
        }

        var div = new HtmlGenericControl("div")
        {
            ID = "divRule_" + Guid.NewGuid().ToString("N").Substring(0, 8)
        };

        div.InnerText = text;

        // Cor da fonte
        div.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));

        // Cor de fundo
        div.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));

        RulesContainer.Controls.Add(div);
    }

    /// <summary>
    /// Return codes: "0" means nothing changed, "1" means a scale was added, updated or deleted,
    /// and "-2" means the shift is not active on that day. The entry is found by exact DateTime
    /// equality, so stored dates must match the midnight date parsed from the callback.
    /// </summary>
    public string SaveScale(Guid idSchedulesSelected, Guid idEmployee, DateTime date)
    {
        var scale = ScaleList.FirstOrDefault(x => x.IdEmployees == idEmployee && x.Date == date);

        // Choosing the clear shift on a day that has no entry needs no write.
        if (scale == null && idSchedulesSelected == Oids.idSchedules) // not exists and shift selected is clean, so dont do anything
            return "0";

        if (scale != null && idSchedulesSelected == Oids.idSchedules) // Exists and shift selected is clean, so delete the shift
        {
            // Choosing the clear shift deletes the entry from the database and from ScaleList.
            Database.DeleteScaleDto(scale.IdScale);
            ScaleList.Remove(scale);

            return "1";
        }

        // Also returns false when the schedule is not in ScaleServiceScheduleViewModelList.
        if (!IsDayOnService(idSchedulesSelected, date)) // Day is not active in service
            return "-2";

        if (scale == null) // Not exists before, so insert new
        {
            var newScale = new ScaleDto()
            {
                IdEmployees = idEmployee,
                Date = date,
                Id_ScalesServices = ScaleServicePlanningIdScaleService,
                IdSchedules = idSchedulesSelected
            };

            Database.AddScaleDto(newScale);
            // The cached list gets the new entry too, so LoadGrid draws it without another query.
            ScaleList.Add(newScale);

            return "1";
        }
        else // Exists before, so update
        {
            // Re-selecting the same shift falls through to "0" with no database write.
            if (scale.IdSchedules != idSchedulesSelected)
            {
                // The entry is changed in place inside ScaleList before it is written to the
                // database.
                scale.IdSchedules = idSchedulesSelected;
                Database.UpdateScaleDto(scale);
                return "1";
            }
        }

        return "0";
    }

    protected void ASPxDateEditEndDate_ValueChanged(object sender, EventArgs e)
    {
        if (!ASPxCheckBoxAllowMoreOneMonth.Checked)
        {
            // Without the more-than-one-month option the end is capped at the start plus the start
            // month's length minus one, e.g. a start of 15 Feb 2024 gives 29 − 1 = 28 days, so 14
            // Mar.
            var daysInMonth = DateTime.DaysInMonth(ASPxDateEditStartDate.Date.Year, ASPxDateEditStartDate.Date.Month) - 1;

            // An end before the start is reset to the same capped date.
            if (ASPxDateEditStartDate.Date.CompareTo(ASPxDateEditEndDate.Date) > 0)
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(daysInMonth);
            }
            else if (ASPxDateEditStartDate.Date.AddDays(daysInMonth).CompareTo(ASPxDateEditEndDate.Date) < 0)
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(daysInMonth);
            }
        }
    }

    protected void ASPxDateEditStartDate_ValueChanged(object sender, EventArgs e)
    {
        if (!ASPxCheckBoxAllowMoreOneMonth.Checked)
        {
            // Same clamping as the end-date handler, applied when the start moves.
            var daysInMonth = DateTime.DaysInMonth(ASPxDateEditStartDate.Date.Year, ASPxDateEditStartDate.Date.Month) - 1;

            if (ASPxDateEditStartDate.Date.CompareTo(ASPxDateEditEndDate.Date) > 0)
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(daysInMonth);
            }
            else if (ASPxDateEditStartDate.Date.AddDays(daysInMonth).CompareTo(ASPxDateEditEndDate.Date) < 0)
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(daysInMonth);
            }
        }
    }

    // Verifica se o turno está ativo no dia indicado
    private bool IsDayOnService(Guid idSchedule, DateTime day)
    {
        // Schedules unknown to the view model list are never active.
        var schedule = ScaleServiceScheduleViewModelList.FirstOrDefault(x => x.IdSchedules == idSchedule);
        if (schedule == null)
            return false;

        // Primeiro verifica se é feriado, independente do dia da semana
        if (TimeTrackLogic.Logic.IsHoliday(day.Day, day.Month, day.Year))
        {
            return schedule.Holiday; // Se hoje for feriado, usa o valor definido para feriados
        }

        // Se não for feriado, verifica o dia da semana
        switch (day.DayOfWeek)
        {
            case DayOfWeek.Sunday: return schedule.Sunday;
            case DayOfWeek.Monday: return schedule.Monday;
            case DayOfWeek.Tuesday: return schedule.Tuesday;
            case DayOfWeek.Wednesday: return schedule.Wednesday;
            case DayOfWeek.Thursday: return schedule.Thursday;
            case DayOfWeek.Friday: return schedule.Friday;
            case DayOfWeek.Saturday: return schedule.Saturday;
        }

        return false;
    }

    /// <summary>
    /// Returns the first rule, in ScaleServiceRuleList order, that the employee's shift on this day
    /// breaks, or null. Days with no entry or with the clear shift are never checked. Exceptions
    /// are logged and also give null, so the cell is drawn as a normal shift.
    /// </summary>
    private ScaleServiceRuleDto DayHasBrokenRules(DateTime day, Guid idEmployee)
    {
        try
        {
            // Reads all of the employee's loaded entries, so neighbouring days outside the visible
            // columns still count if they are in ScaleList.
            var thisEmployeeScale = ScaleList.Where(x => x.IdEmployees == idEmployee);

            var employeeScaleDay = thisEmployeeScale.FirstOrDefault(x => x.Date.Date == day.Date);
            if (employeeScaleDay != null && employeeScaleDay.IdSchedules != Oids.idSchedules)
            {
                foreach (var rule in ScaleServiceRuleList)
                {
                    if (rule.IdScalesRules == Oids.idScalesRulesNumberWeekHours) // Regra de horas semanais
                    {
                        // Weekly limit in minutes, e.g. 40 hours gives 2400.
                        var totalMinutes = rule.Restriction1.GetInt(0) * 60;

                        // Covers Monday 00:00 to Sunday 23:59:59 of the day's week and sums
                        // MinWorkHours of each non-clear shift. Six 8-hour shifts give 2880 >
                        // 2400, which breaks the rule.
                        var dateStartWeek = StartOfWeek(day, DayOfWeek.Monday).Date; // Começar na segunda
                        var dateEndWeek = dateStartWeek.AddDays(7).AddSeconds(-1);
                        var totalMinutesWeek = 0;

                        // Ciclo os dias da semana a contar as horas
                        while (dateStartWeek <= dateEndWeek)
                        {
                            var employeeScaleWeek = thisEmployeeScale.FirstOrDefault(x => x.Date.Date == dateStartWeek.Date);
                            if (employeeScaleWeek != null && employeeScaleWeek.IdSchedules != Oids.idSchedules)
                            {
                                var schedule = AuxiliarTables.Schedules.FirstOrDefault(x => x.IdSchedules == employeeScaleWeek.IdSchedules);
                                if (schedule != null)
                                    totalMinutesWeek = totalMinutesWeek + ((schedule.MinWorkHours.Hour * 60) + schedule.MinWorkHours.Minute);
                            }

                            dateStartWeek = dateStartWeek.AddDays(1);
                        }

                        // Verificar se não é quebrada a regra
                        if (totalMinutesWeek <= totalMinutes)
                            continue;

                        return rule;
                    }
                    if (rule.IdScalesRules == Oids.idScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays) // Regra de descanso obrigatorio após um numero de dias de trabalho
                    {
                        // Example: Restriction1 5 and Restriction2 2 mean 2 rest days after 5
                        // working days.
                        var totalDays = rule.Restriction1.GetInt(0);
                        var restDays = rule.Restriction2.GetInt(0);

                        // Verifica os dias anteriores para confirmar se são de Turno
                        var dateStart = day.AddDays(-(totalDays + 1)).Date;
                        var dateEnd = day.Date;
                        var daysOfWork = 0;

                        while (dateStart <= dateEnd)
                        {
                            var employeeScale = thisEmployeeScale.FirstOrDefault(x => x.Date.Date == dateStart.Date);
                            if (employeeScale != null && employeeScale.IdSchedules != Oids.idSchedules)
                                daysOfWork++;
                            else
                                daysOfWork = 0;

                            dateStart = dateStart.AddDays(1);
                        }

                        // Se tiver o numero de dias definidos da regra, tem que verificar se o periodo de folga foi respeitado
                        // Se não tiver o numero de dias definidos, e tiver mais, é porque a regra já foi desrespeitada
                        if (daysOfWork == totalDays)
                        {
                            var totalRestDays = 1;

                            while (totalRestDays <= restDays)
                            {
                                var employeeScale = thisEmployeeScale.FirstOrDefault(x => x.Date.Date == day.AddDays(totalRestDays).Date);
                                if (employeeScale != null && employeeScale.IdSchedules != Oids.idSchedules)
                                    return rule;

                                totalRestDays++;
                            }
                        }
                        else if (daysOfWork > totalDays)
                            return rule;
                    }
                    else if (rule.IdScalesRules == Oids.idScalesRulesNumberOfDaysBetweenDifferentShifts) // Regra de descanso entre turnos diferentes, verifica a transição entre turnos
                    {
                        // Broken whenever the previous day holds a non-clear shift that differs
                        // from today's.
                        var employeeScaleBeforeDay = thisEmployeeScale.FirstOrDefault(x => x.Date.Date == day.AddDays(-1).Date);
                        if (employeeScaleBeforeDay != null && employeeScaleBeforeDay.IdSchedules != Oids.idSchedules && employeeScaleDay.IdSchedules != employeeScaleBeforeDay.IdSchedules)
                            return rule;
                    }
                    else if (rule.IdScalesRules == Oids.idScalesRulesNumberOfHoursOfRestBetweenShifts) // Regra de descanso entre turnos
                    {
                        var dayBefore = day.AddDays(-1).Date;
                        var employeeScaleBeforeDay = thisEmployeeScale.FirstOrDefault(x => x.Date.Date == dayBefore.Date);
                        if (employeeScaleBeforeDay != null && employeeScaleBeforeDay.IdSchedules != Oids.idSchedules) // O dia anterior tem que ser de Serviço, porque se for de Folga, então não interfere
                        {
                            // Example: previous exit 22:00 and a 11-hour rule give an earliest
                            // entry of 09:00, so an 08:00 entry breaks it. Each time is placed on
                            // its own date before comparing.
                            var minutesRule = rule.Restriction1.GetInt(0) * 60; // Minutos que é definido na regra
                            var schedule = AuxiliarTables.Schedules.FirstOrDefault(x => x.IdSchedules == employeeScaleDay.IdSchedules);
                            var scheduleBefore = AuxiliarTables.Schedules.FirstOrDefault(x => x.IdSchedules == employeeScaleBeforeDay.IdSchedules);
                            if (schedule != null && scheduleBefore != null)
                            {
                                var entryHour = new DateTime(day.Year, day.Month, day.Day, schedule.EntryHour.Hour, schedule.EntryHour.Minute, schedule.EntryHour.Second);
                                var exitHourBefore = new DateTime(dayBefore.Year, dayBefore.Month, dayBefore.Day, scheduleBefore.ExitHour.Hour, scheduleBefore.ExitHour.Minute, scheduleBefore.ExitHour.Second);
                                var exitHourBeforeWithRule = exitHourBefore.AddMinutes(minutesRule);
                                // Verificar tempo entre turnos
                                if (entryHour < exitHourBeforeWithRule)
                                    return rule;
                            }
                        }
                    }
                    else if (rule.IdScalesRules == Oids.idScalesRulesEmployeeBirthday) // Regra do aniversario do colaborador
                    {
                        // Any shift on the employee's day and month of birth breaks this rule.
                        var employee = AuxiliarTables.Employees.FirstOrDefault(x => x.IdEmployees == idEmployee);
                        if (employee != null)
                        {
                            var birthday = employee.DateBirthDecrypt;
                            if (birthday.Day == day.Day && birthday.Month == day.Month)
                                return rule;
                        }
                    }
                }
            }
        }
        catch (Exception exc)
        {
            TimeTrackLogic.Logic.LogExceptions("", exc, MethodInfo.GetCurrentMethod().Name);
        }

        return null;
    }

    /// <summary>
    /// Returns the most recent startOfWeek day at midnight. For Sunday with a Monday start, diff is
    /// 0 − 1 = −1, then 6, so it goes back six days to Monday.
    /// </summary>
    public DateTime StartOfWeek(DateTime date, DayOfWeek startOfWeek)
    {
        int diff = date.DayOfWeek - startOfWeek;
        if (diff < 0)
        {
            diff += 7;
        }

        return date.AddDays(-1 * diff).Date;
    }

    /// <summary>
    /// Called for every grid cell. Employee rows get the blocked, absence, vacation, holiday,
    /// weekend, broken-rule or shift colouring. Summary rows get red or green against the required
    /// employee count.
    /// </summary>
    protected void ASPxGridViewScales_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
    {
        try
        {
            ASPxGridView grid = sender as ASPxGridView;
            if (grid == null) return;

            var data = grid.GetRow(e.VisibleIndex) as ScaleServiceViewModel;
            if (data == null) return;

            // Only employee rows carry an IdEmployee; summary rows leave it as Guid.Empty.
            bool isEmployeeRow = data.IdEmployee != Guid.Empty;

            // Obtenha a data da coluna atual
            DateTime date = GetDateFromColumn(e.DataColumn.FieldName);

            if (isEmployeeRow)
            {
                // Só aplica formatação para dias (colunas Day1, Day2, etc.)
                if (e.DataColumn.FieldName.StartsWith("Day"))
                {
                    // Dias fora do período do colaborador no serviço ficam bloqueados
                    if (!IsDayWithinEmployeeScaleServicePeriod(data.IdEmployee, date))
                    {
                        e.Cell.BackColor = Color.Black;
                        e.Cell.ForeColor = Color.Black; // fundo preto, texto escondido
                        // Returning here skips the assignSchedule onclick added further down, so a
                        // blocked day cannot be assigned.
                        e.Cell.Attributes.Add("data-blocked", "true");
                        e.Cell.Attributes.Add("onclick", "showBlockedDayMessage(); return false;");
                        return; // Não precisa mais processar outras regras!
                    }

                    // An empty DayN value means no shift on that day.
                    if (string.IsNullOrEmpty(e.CellValue.ToString()))
                    {
                        var absences = new List<AbsenceWithReasonDto>();
                        var vacations = new List<VacationDto>();

                        // The order of precedence is absence, then vacation, then holiday, then
                        // weekend. With details off the lists stay empty, so only holiday and
                        // weekend colouring can apply.
                        if (ASPxCheckBoxShowDetails.Checked)
                        {
                            var startOfDay = date.Date;
                            // Default window is the whole day. A work-resume record for that
                            // employee and date replaces it with the recorded start and end.
                            var endOfDay = date.Date.AddDays(1).AddSeconds(-1).GetEndDay();

                            var workResume = ScaleServiceWorkResumeList.FirstOrDefault(x => x.IdEmployee == data.IdEmployee && x.Date.Date == date.Date);
                            if (workResume != null)
                            {
                                startOfDay = workResume.StartOfDay;
                                endOfDay = workResume.EndOfDay;
                            }

                            // An absence matches only when it starts inside the window, and the
                            // first match supplies the colours and the reason code.
                            absences = ScaleServiceAbsenceWithReasonList
                                .Where(x => x.Absence.IdEmployees == data.IdEmployee &&
                                            x.Absence.StartDate >= startOfDay &&
                                            x.Absence.StartDate <= endOfDay)
                                .ToList();

                            // Likewise, only a vacation record that starts inside the window
                            // colours the cell.
                            vacations = ScaleServiceVacationList
                                .Where(x => x.IdEmployees == data.IdEmployee &&
                                            x.StartDate >= startOfDay &&
                                            x.StartDate <= endOfDay)
                                .ToList();
                        }

                        if (absences.Count > 0)
                        {
                            var absence = absences.First();
                            e.Cell.BackColor = ColorTranslator.FromHtml(absence.Reason.BackColor);
                            e.Cell.ForeColor = ColorTranslator.FromHtml(absence.Reason.TextColor);
                            e.Cell.Text = absence.Reason.Code;
                        }
                        else if (vacations.Count > 0)
                        {
                            e.Cell.BackColor = ColorTranslator.FromHtml(ParametersDto.VacationsBackColor);
                            e.Cell.ForeColor = ColorTranslator.FromHtml(ParametersDto.VacationsTextColor);
                            e.Cell.Text = ParametersDto.VacationsCode;
                        }
                        else if (Core.VerifyHolidays(date, data.IdEmployee))
                        {
                            e.Cell.BackColor = ColorTranslator.FromHtml(ParametersDto.HolidaysBackColor);
                            e.Cell.ForeColor = ColorTranslator.FromHtml(ParametersDto.HolidaysTextColor);
                        }
                        else if (date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday)
                        {
                            e.Cell.BackColor = ColorTranslator.FromHtml(ParametersDto.WeekendsBackColor);
                            e.Cell.ForeColor = ColorTranslator.FromHtml(ParametersDto.WeekendsTextColor);
                        }
                    }
                    else
                    {
                        // Se o dia tem turno, verifica se há regra quebrada
                        var scaleRule = DayHasBrokenRules(date, data.IdEmployee);
                        // The broken rule supplies the colours, and AuxiliarTables.ScaleRules
                        // supplies the tooltip. Without a description the cell keeps its default
                        // look.
                        if (scaleRule != null)
                        {
                            // Se encontrou regra quebrada, aplica cores e tooltip
                            var scaleRuleDesc = AuxiliarTables.ScaleRules.FirstOrDefault(x => x.IdScalesRules == scaleRule.IdScalesRules);
                            if (scaleRuleDesc != null)
                            {
                                e.Cell.BackColor = ColorTranslator.FromHtml(scaleRule.BackColor);
                                e.Cell.ForeColor = ColorTranslator.FromHtml(scaleRule.TextColor);
                                e.Cell.ToolTip = scaleRuleDesc.Description;
                                e.Cell.BorderColor = Color.Red;
                                e.Cell.BorderWidth = 3;
                            }
                        }
                        else
                        {
                            // Se não há regra quebrada, então desenha o turno
                            var schedule = ScaleServiceScheduleViewModelList.FirstOrDefault(x => x.Abbreviation == e.CellValue.ToString());
                            // The shift is found by abbreviation, so shifts sharing an
                            // abbreviation take the first one's colours.
                            if (schedule != null)
                            {
                                e.Cell.BackColor = ColorTranslator.FromHtml(schedule.BackColor);
                                e.Cell.ForeColor = ColorTranslator.FromHtml(schedule.TextColor);
                            }
                        }
                    }

                    // The date is written as yyyy-MM-dd, which gridEditScale_CustomCallback parses
                    // back with DateTime.Parse.
                    e.Cell.Attributes.Add("onclick", "assignSchedule('" + (data.IdEmployee) + "', '" + date.ToString("yyyy-MM-dd") + "')");
                }
                else if (e.DataColumn.FieldName == "NHoras")
                {
                    e.Cell.BackColor = Color.Gray;
                    e.Cell.ForeColor = Color.White;

                    // Se a regra de horas mensais estiver desrespeitada, aplica as cores da regra
                    var scaleServiceRule = ScaleServiceRuleList.FirstOrDefault(x => x.IdScalesRules == Oids.idScalesRulesNumberMonthHours);
                    if (scaleServiceRule != null)
                    {
                        // Example: a limit of 160 and MonthHours of 172:30 give 172.5 > 160, so
                        // the cell takes the rule's colours.
                        var ruleHour = scaleServiceRule.Restriction1.GetDouble(0);
                        if (data.MonthHours.TotalHours > ruleHour)
                        {
                            e.Cell.BackColor = ColorTranslator.FromHtml(scaleServiceRule.BackColor);
                            e.Cell.ForeColor = ColorTranslator.FromHtml(scaleServiceRule.TextColor);
                            e.Cell.BorderColor = Color.Red;
                            e.Cell.BorderWidth = 3;

                            var scaleRuleDesc = AuxiliarTables.ScaleRules.FirstOrDefault(x => x.IdScalesRules == scaleServiceRule.IdScalesRules);
                            e.Cell.ToolTip = scaleRuleDesc?.Description ?? string.Empty;
                        }
                    }
                }
                else
                {
                    // Other employee columns (number, name, totals) are plain grey.
                    e.Cell.BackColor = Color.Gray;
                    e.Cell.ForeColor = Color.White;
                }
            }
            else
            {
                e.Cell.BackColor = Color.LightGray;
                e.Cell.ForeColor = Color.Black;

                if (e.DataColumn.FieldName.StartsWith("Day"))
                {
                    var obj = ScaleServiceScheduleViewModelList.FirstOrDefault(x => x.IdSchedules == data.IdSchedules);

                    // Days on which the shift is inactive stay light grey. On active days, e.g. 2
                    // employees against a required 3, the cell turns red, otherwise green.
                    if (obj != null && IsDayOnService(data.IdSchedules, date))
                    {
                        // Se o número de colaboradores no turno for inferior ao necessário (NumberOfEmpl),
                        // então o turno não cumpriu a alocação necessária e fica vermelho.
                        if (e.CellValue.GetInt(0) < obj.NumberOfEmpl)
                        {
                            e.Cell.BackColor = Color.Red;
                            e.Cell.ForeColor = Color.Black;
                        }
                        else
                        {
                            e.Cell.BackColor = Color.Green;
                            e.Cell.ForeColor = Color.Black;
                        }
                    }
                }
            }
        }
        catch (Exception exc)
        {
            TimeTrackLogic.Logic.LogExceptions("", exc, MethodInfo.GetCurrentMethod().Name);
        }
    }

    private void CreateDayColumns(int totalDays)
    {
        // The period is capped at 200 columns.
        if (totalDays > 200)
            totalDays = 200;

        // Antes de criar novas colunas, remova qualquer coluna "day#" existente
        var columnsToRemove = new List<GridViewColumn>();
        foreach (GridViewColumn col in ASPxGridViewScales.Columns)
        {
            // Only columns named "day" followed by an integer, in any case, are removed, so
            // repeated calls do not duplicate columns.
            if (col.Name != null
                && col.Name.StartsWith("day", StringComparison.OrdinalIgnoreCase)
                && col.Name.Length > 3
                && int.TryParse(col.Name.Substring(3), out _))
            {
                columnsToRemove.Add(col);
            }
        }
        foreach (var col in columnsToRemove)
        {
            ASPxGridViewScales.Columns.Remove(col);
        }

        // Identifica o índice da coluna "name"
        // Insere todas as novas colunas logo após "name"
        int insertIndex = -1;
        for (int i = 0; i < ASPxGridViewScales.Columns.Count; i++)
        {
            // New columns go right after the column named "name", or at index 2 if there is none.
            if (ASPxGridViewScales.Columns[i].Name == "name")
            {
                insertIndex = i + 1;
                break;
            }
        }
        if (insertIndex == -1)
        {
            // Se não tiver "name", insere a partir de 2
            insertIndex = 2;
        }

        // Data inicial do período
        var date = ScaleServicePlanningStartDate;

        // Inserting from the last day backwards at the same index leaves Day1 first. Captions come
        // from ScaleServicePlanningStartDate, so it must be set before this runs: a 30 Jan start
        // over 3 days gives 30, 31, 1.
        for (int i = totalDays; i >= 1; i--)
        {
            var dayCol = new GridViewDataTextColumn
            {
                Width = 40,
                Caption = date.AddDays(i - 1).Day.ToString(),
                FieldName = $"Day{i}",
                Name = $"day{i}",
                ReadOnly = true,
                Visible = true
            };
            ASPxGridViewScales.Columns.Insert(insertIndex, dayCol);
        }
    }

    private bool IsDayWithinEmployeeScaleServicePeriod(Guid idEmployee, DateTime date)
    {
        // A null list, as on the first load, allows every day.
        if (EmployeeScaleServiceListOriginal == null)
            return true;

        var dateToCheck = date.Date;

        // A date is open if any of the employee's periods covers it, with both ends inclusive.
        return EmployeeScaleServiceListOriginal.Any(entry =>
            entry.IdEmployees == idEmployee &&
            dateToCheck >= entry.StartDate.Date &&
            dateToCheck <= entry.EndDate.Date
        );
    }

    private DateTime GetDateFromColumn(string columnName)
    {
        // Non-day columns map to the minimum date from SharedUtils.
        if (!columnName.StartsWith("Day", StringComparison.OrdinalIgnoreCase))
            return SharedUtils.GetMinimunDate();

        if (!int.TryParse(columnName.Substring(3), out int dayNumber))
            return SharedUtils.GetMinimunDate();

        // "Day12" gives the start plus 11 days.
        var date = ScaleServicePlanningStartDate.AddDays(dayNumber - 1);
        return date.Date;
    }

    protected void gridEditScale_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
    {
        ASPxGridView gridView = sender as ASPxGridView;

        try
        {
            // Expects a JSON object with idSchedule, idEmployee and date strings. A missing key or
            // an unparsable value falls into the catch below and returns "-99".
            Dictionary<string, string> parameters = JsonConvert.DeserializeObject<Dictionary<string, string>>(e.Parameters);

            Guid idSchedule = Guid.Parse(parameters["idSchedule"]);
            Guid idEmployee = Guid.Parse(parameters["idEmployee"]);
            DateTime date = DateTime.Parse(parameters["date"]);

            var response = SaveScale(idSchedule, idEmployee, date);
            // Only a real change reloads the rows. Returning "0" or "-2" leaves the grid as it
            // was.
            if (response == "1")
            {
                LoadGrid();
            }

            // cpResult carries SaveScale's code back to the client in the callback response.
            gridView.JSProperties["cpResult"] = response;
        }
        catch (Exception ex)
        {
            Log.Error("Erro no CustomCallback", ex);
            gridView.JSProperties["cpResult"] = "-99";
        }
    }
}
