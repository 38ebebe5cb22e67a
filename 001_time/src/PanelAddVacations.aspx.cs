/*
 * Adds or edits vacation periods for the employees picked in a selection tree. On first load,
 * Page_Load fills the day-type combo. When a record id is present it preloads that record's dates,
 * description and half-day type; otherwise both date pickers get the same default date.
 * ButtonAdd_Click branches on idVacationsTreatment: the add path validates each selected employee
 * and writes one record per eligible day, while the edit path validates and updates the single
 * existing record. Both paths rely on CalculateNumbDaysVacations, alreadyExists and
 * alreadyExistsAbsences, and the two date-change handlers decide whether the half-day combo can be
 * used.
 */
using time.track.logic;
using System;
using System.Collections.Generic;
using System.Data;
using time.track.logic.Dtos;
using time.track.utils;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;

public partial class PanelAddVacations : BasePageExtended
{
    /// <summary>
    /// Combo values for whole day, morning and afternoon. The same strings are compared with
    /// paramValue throughout and passed to the data layer as the vacation type, and BindDetails
    /// assigns a stored type straight back to the combo value.
    /// </summary>
    private const string AllDayString = "146ed7d9-3108-4b71-a3e1-7cef7698e43a";
    private const string MorningString = "7e09f287-2864-4e59-9fe6-39569fce063f";
    private const string EveningString = "578db406-e5c7-45ed-b918-f88c85667185";
    /// <summary>
    /// Audit type ids passed to addSystemAudit; the first is used for each inserted day and the
    /// second once per edited record.
    /// </summary>
    private const string AuditAddVacationsEmployee = "4a6e396f-1d89-4f5d-b315-097aa408b855";
    private const string AuditEditVacationsEmployee = "4a6e396f-1d89-4f5d-b315-097aa408b857";

    #region load page

    /// <summary>
    /// Handles every request: it checks access, sets the localized texts, and does the initial
    /// binding and preselection only on the first non-callback GET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // When access is refused the method returns before labels or data are loaded, so
            // nothing below runs.
            if (!ValidateUserAccess(null, null)) // default roles
            {
                return;
            }

            // Runs on every request, postbacks and callbacks included, so the texts set here are
            // always present before the first-load block.
            loadLanguageResources();

            // Binding and default dates are limited to the first load because Page_Load runs after
            // posted values are applied, and assigning the pickers again would overwrite the dates
            // the user just entered.
            if (!IsCallback && !IsPostBack)
            {

                AddViewPageAudit("Vacations");

                LoadVacTypes();
                // Guid.Parse throws if idEmployeesAux is not a GUID; the outer catch then logs it
                // and the rest of the first-load setup is skipped.
                EmployeeDto employeeLogin = TimeTrackLogic.Logic.AuxiliarTables.Employees.FirstOrDefault(x => x.IdEmployees == Guid.Parse(idEmployeesAux));
                if (employeeLogin != null)
                {
                    SelectionTree.SetCustomSelection(new List<TreeDto> { new TreeDto { Id = employeeLogin.IdEmployees, Name = employeeLogin.Name } });
                }
                // Either "-1" or null is treated as add mode here; any other value is taken as the
                // id of an existing vacation to edit.
                if (idVacationsTreatment != "-1" && idVacationsTreatment != null)
                {
                    BindDetails(idVacationsTreatment);
                }
                else
                {
                    // Both pickers start on the same date, so the range is one day and the type
                    // combo stays enabled.
                    ASPxDateEdit1.Date = dateEmployeeEdit;
                    ASPxDateEdit2.Date = dateEmployeeEdit;
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions are only logged; the page still renders with whatever was set before the
            // failure.
            time.track.utils.Shared.Log.Error(ex.Message, ex);
        }
    }

    /// <summary>
    /// Builds an in-memory two-column table (id, type) with three rows and binds it to the combo;
    /// the display texts are fixed strings rather than Resx resources.
    /// </summary>
    private void LoadVacTypes()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("id", typeof(string));
        dt.Columns.Add("type", typeof(string));
        dt.Rows.Add(new object[] { AllDayString, "Dia" });
        dt.Rows.Add(new object[] { MorningString, "Manhã" });
        dt.Rows.Add(new object[] { EveningString, "Tarde" });

        ASPxComboBoxType.DataSource = dt;
        ASPxComboBoxType.ValueField = "id";
        ASPxComboBoxType.TextField = "type";

        ASPxComboBoxType.DataBind();
    }

    /// <summary>
    /// Fills the form from the page-level values of the record being edited; idProfile is that
    /// record's id and is only used to look up the stored half-day type.
    /// </summary>
    private void BindDetails(string idProfile)
    {
        // Convert.ToDateTime throws on an unparsable value, which Page_Load catches and logs,
        // leaving the rest of the form unfilled.
        ASPxDateEdit1.Date = Convert.ToDateTime(startDateVacations);
        ASPxDateEdit2.Date = Convert.ToDateTime(endDateVacations);
        ASPxTextBoxDescription.Text = comments;

        // An empty or unparsable count becomes 0 and so keeps the whole-day default.
        double numberDaysD = SharedUtils.GetDouble(numberDays, 0);

        // Whole day is the default; only a stored count of exactly 0.5 triggers the lookup, so "1"
        // or "3" stay whole day while "0.5" reads the stored morning or afternoon value.
        ASPxComboBoxType.Value = AllDayString;

        if (numberDaysD == 0.50d)
        {
            DataTable dtvacType = TimeTrackLogic.Logic.DbMethods.GetVacationsType(idProfile);
            if (dtvacType != null)
            {
                string vacType;
                // An empty result table makes Rows[0] throw, and the catch then falls back to the
                // morning type.
                try { vacType = dtvacType.Rows[0][0].ToString(); }
                catch { vacType = MorningString; }

                ASPxComboBoxType.Value = vacType;
            }
        }
    }
    #endregion

    #region load language resources
    /// <summary>
    /// Sets label and button texts from the resource class; the employees label gets a leading
    /// asterisk and the field labels a trailing colon.
    /// </summary>
    private void loadLanguageResources()
    {
        // labels
        ASPxLabelEmployees.Text = "*" + time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabelDescription.Text = time.track.logic.Resources.Localization.Resx.Description + ":";

        // buttons
        ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
        ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Return;

        ASPxLabelDateStart.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabelDateEnd.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxLabelType.Text = time.track.logic.Resources.Localization.Resx.VacationsType + ":";
    }
    #endregion


    /// <summary>
    /// Saves the form. With idVacationsTreatment "-1" it inserts new vacations for every selected
    /// employee; otherwise it updates the existing record with the same checks plus a balance that
    /// counts the edited record's days back in. Each validation failure shows an alert and returns
    /// from the whole handler.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        if (idVacationsTreatment == "-1")
        {
            // Used when nothing is selected in the combo or the combo is disabled, as it is for
            // periods longer than one day.
            string paramValue = AllDayString;
            // The combo value is used only when it is enabled, which the date handlers allow only
            // for a one-day range.
            if (ASPxComboBoxType.Value != null && ASPxComboBoxType.Enabled)
            {
                paramValue = ASPxComboBoxType.Value.ToString();
            }

            // Copies the tree selection into a table of id and employee number; the number is used
            // only inside alert texts.
            DataTable dtEmp = new DataTable();
            dtEmp.Columns.Add("idEmp", typeof(string));
            dtEmp.Columns.Add("numberEmp", typeof(int));

            List<EmployeeReportDto> list = SelectionTree.GetSelectedNodesReport();
            foreach(EmployeeReportDto emgItem in list)
            {
                dtEmp.Rows.Add(emgItem.IdEmployees.ToString(), emgItem.Number);
            }

            DateTime startDta = ASPxDateEdit1.Date;
            DateTime endData = ASPxDateEdit2.Date;
            // Fixed to true, so the balance check and insert block below always run in this
            // branch.
            bool isAdmAprov = true; // AUTOMATIC APPROVAL
            string descVacations = ASPxTextBoxDescription.Text;

            try
            {
                if (dtEmp != null)
                {
                    // Employees are handled in list order and each one is fully written before the
                    // next is checked, so a return on a later employee leaves the records already
                    // inserted for earlier ones in place.
                    for (int i = 0; i < dtEmp.Rows.Count; i++)
                    {
                        string currIdEmpl = dtEmp.Rows[i]["idEmp"].ToString();
                        string empNr = dtEmp.Rows[i]["numberEmp"].ToString();

                        //verificar se já existem férias
                        if (alreadyExists(startDta, endData, currIdEmpl))
                        {
                            // In add mode idVacationsTreatment is "-1", which matches no record
                            // id, so any vacation overlapping the range for this employee stops
                            // the handler.
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + empNr + "!", "Warning", "");
                            return;
                        }

                        //Verificar se já existem faltas 
                        if (alreadyExistsAbsences(currIdEmpl, startDta, endData) && paramValue == AllDayString)
                        {
                            // Existing absences block only whole-day requests at this point;
                            // half-day requests are rechecked further below against the narrowed
                            // hours.
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereAreFaultsInThisTimePeriodForTheEmployeeNumber + " " + empNr + " !", "Warning", "");
                            return;
                        }

                        //Verificar a quantidade de funcionários que já têm férias marcadas no mesmo período do mesmo departamento
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.LimitDepartmentVacations > 0)
                        {
                            // The department check is active only when LimitDepartmentVacations is
                            // positive, and employees with no department row skip it.
                            DataTable employeeDepart = TimeTrackLogic.Logic.DbMethods.GetEmployeeDepartment(currIdEmpl);
                            if (employeeDepart != null && employeeDepart.Rows.Count > 0)
                            {
                                DataTable emplDepVac = TimeTrackLogic.Logic.DbMethods.GetVacationsByDepartment(employeeDepart.Rows[0]["idDepartment"].ToString(), startDta, endData);
                                // Rejection needs more rows than the limit and at least one row
                                // for another employee. For example, with limit 2, three rows
                                // including one from a colleague block the request, while three
                                // rows all for this employee do not.
                                if (emplDepVac != null && emplDepVac.Rows.Count > TimeTrackLogic.Logic.Parameters.ParametersDto.LimitDepartmentVacations)
                                {
                                    foreach (DataRow rowTmp in emplDepVac.Rows)
                                    {
                                        if (rowTmp["idEmployees"].ToString() != currIdEmpl)
                                        {
                                            ShowAlertBox("Já existem férias marcadas para outro funcionário do mesmo departamento, nº do funcionário " + empNr + " !", "Warning", "");
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        // With a single counted whole day (the helper already returns 0.5 for a
                        // single half day), the out parameters replace startDta and endData with
                        // the bounds Core computes for that day and type.
                        double numbDays = CalculateNumbDaysVacations(currIdEmpl, startDta, endData, paramValue);
                        if (numbDays == 1)
                        {
                            Core.GetHalfDayStarEndDate(out startDta, out endData, paramValue, currIdEmpl, startDta);
                            if (paramValue != AllDayString)
                            {
                                numbDays = 0.5;
                            }
                        }

                        // Zero means no day in the range had a schedule or every day was a
                        // holiday; with VacationsWithoutSchedule every calendar day counts, so
                        // this only happens on an empty range.
                        if (numbDays <= 0)
                        {
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToSelectAtLeastOneDay, "Warning", "");
                            return;
                        }

                        // Schedules are fetched from the day before the start to the end of the
                        // day after the end and are looked up by date only.
                        Dictionary<DateTime, ScheduleDto> schedules = Core.GetSchedulesDictionary(Guid.Parse(currIdEmpl), startDta.AddDays(-1), SharedUtils.GetEndDay(endData.AddDays(1)));

                        // If the year has no balance row, it is calculated and read again; should
                        // it still be empty, Rows[0] throws and the outer catch logs it.
                        DataTable vacationsResume = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(currIdEmpl, startDta.Year);
                        if (vacationsResume.Rows.Count < 1)
                        {
                            TimeTrackLogic.Logic.Core.CalcVacationsResume(currIdEmpl, startDta.Year);
                            vacationsResume = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(currIdEmpl, startDta.Year);
                        }
                        // Periods in which vacations are not allowed are matched per day with
                        // DataTable.Select in the day loop.
                        DataTable dtNotAllowVacations = TimeTrackLogic.Logic.DbMethods.GetEmployeesNotAllowVacations(currIdEmpl);

                        // Read only for the employee name shown in the audit texts.
                        DataTable empStuff = TimeTrackLogic.Logic.DbMethods.getEmployee(currIdEmpl, false);

                        if (isAdmAprov)
                        {
                            double vacationsTotal = SharedUtils.GetDouble(vacationsResume.Rows[0]["total"], 0);
                            double vacationsOlder = SharedUtils.GetDouble(vacationsResume.Rows[0]["older"], 0);
                            double vacationsUsed = SharedUtils.GetDouble(vacationsResume.Rows[0]["used"], 0);

                            // Remaining balance, e.g. total 22 plus older 3 minus used 20 gives 5,
                            // so a request for 6 days is rejected and 5 is accepted.
                            double vacationsStarts = vacationsTotal + vacationsOlder - vacationsUsed;

                            if (numbDays > vacationsStarts)
                            {
                                ShowAlertBox(time.track.logic.Resources.Localization.Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable, "Warning", "");
                                return;
                            }

                            int result = 0;

                            // For a half day the range is narrowed to hours taken from that day's
                            // schedule; if the day has no schedule the range is left as it was.
                            if (numbDays < 1)
                            {
                                if (schedules.ContainsKey(startDta.Date) && schedules[startDta.Date].EmployeeHasSchedule)
                                {
                                    ScheduleDto schedule = schedules[startDta.Date];

                                    DateTime minWorkHours = schedule.MinWorkHours;
                                    // Half of the hour part of MinWorkHours with integer division,
                                    // minutes ignored: 8:00 gives 4 and 7:30 gives 3.
                                    int totalMilisMinHours = Convert.ToInt32(minWorkHours.Hour) / 2;

                                    // An exempt schedule uses fixed anchors: with MinWorkHours
                                    // 8:00 the morning becomes 09:00–13:00 and the afternoon
                                    // 14:00–18:00.
                                    if (schedule.Isento)
                                    {
                                        if (paramValue == EveningString)
                                        {
                                            startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, 14, 0, 0);
                                            endData = startDta.AddHours(totalMilisMinHours);
                                        }
                                        else if (paramValue == MorningString)
                                        {
                                            startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, 9, 0, 0);
                                            endData = startDta.AddHours(totalMilisMinHours);
                                        }
                                    }
                                    else if (schedule.BreaksList != null && schedule.BreaksList.Count > 0)
                                    {
                                        // Only the first break is used: the afternoon runs from
                                        // its entry time to the schedule exit, and the morning
                                        // from the schedule entry to the break's exit time.
                                        BreakDto firstBreak = schedule.BreaksList.FirstOrDefault();
                                        DateTime breakEntryTime = firstBreak.EntryHourDate;
                                        DateTime breakExitTime = firstBreak.ExitHourDate;

                                        if (paramValue == EveningString)
                                        {
                                            startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, breakEntryTime.Hour, breakEntryTime.Minute, breakEntryTime.Second);
                                            endData = new DateTime(endData.Year, endData.Month, endData.Day, schedule.ExitHourDate.Hour, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                        }
                                        else if (paramValue == MorningString)
                                        {
                                            startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, schedule.EntryHourDate.Hour, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                            endData = new DateTime(endData.Year, endData.Month, endData.Day, breakExitTime.Hour, breakExitTime.Minute, breakExitTime.Second);
                                        }
                                    }
                                    else
                                    {
                                        // Without breaks the half is measured from the schedule
                                        // edges. With entry 09:00, exit 18:00 and MinWorkHours
                                        // 8:00 the morning is 09:00–13:00 and the afternoon
                                        // 14:00–18:00; an hour outside 0–23 makes the DateTime
                                        // constructor throw, which the outer catch logs.
                                        if (paramValue == EveningString)
                                        {
                                            startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, schedule.ExitHourDate.Hour - totalMilisMinHours, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                            endData = new DateTime(endData.Year, endData.Month, endData.Day, schedule.ExitHourDate.Hour, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                        }
                                        else if (paramValue == MorningString)
                                        {
                                            startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, schedule.EntryHourDate.Hour, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                            endData = new DateTime(endData.Year, endData.Month, endData.Day, schedule.EntryHourDate.Hour + totalMilisMinHours, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                        }
                                    }
                                }

                                // Any absence inside the narrowed half-day hours blocks the
                                // request.
                                if (alreadyExistsAbsences(currIdEmpl, startDta, endData))
                                {
                                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereAreFaultsInThisTimePeriodForTheEmployeeNumber + " " + empNr + " !", "Warning", "");
                                    return;
                                }
                            }

                            // Set when a day falls in a not-allowed period; such days are skipped
                            // without stopping the loop and change the final message.
                            bool holidayMarked = false;
                            // Steps in whole days keeping startDta's time of day; after narrowing,
                            // a half-day range lies within one date and gives one iteration.
                            for (DateTime day = startDta; day <= endData; day = day.AddDays(1)) // there may be more than one holiday
                            {
                                // A day is writable when it is not locked and, if the target is
                                // the acting employee, also not locked to employees; otherwise the
                                // alert below is shown and the loop moves on.
                                if (!Database.CheckIfDayIsLocked(Guid.Parse(currIdEmpl), day) && (currIdEmpl != TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString() || !Database.CheckIfDayIsLockedToEmployees(Guid.Parse(currIdEmpl), day)))
                                {
                                    // The filter matches rows whose startDate is on or before the
                                    // day and whose endDate is on or after it, using the logic
                                    // layer's string format for the date.
                                    if (dtNotAllowVacations.Select(string.Format("startDate <= '{0}' AND endDate >= '{0}' ", time.track.logic.Utils.DateTimeToString(day))).Length > 0)
                                    {
                                        holidayMarked = true;
                                    }
                                    else
                                    {
                                        // A record is written when vacations without schedule are
                                        // enabled (holidays are then not checked either) or when
                                        // the day is scheduled and not a holiday; other days are
                                        // silently skipped.
                                        if (ParametersDto.VacationsWithoutSchedule
                                            || (schedules.ContainsKey(day.Date) && schedules[day.Date].EmployeeHasSchedule && !Core.VerifyHolidays(day, currIdEmpl)))
                                        {
                                            // One audit entry per inserted day, with the text
                                            // formatted in four languages from the same resource
                                            // key.
                                            string logDescriPt = string.Format(time.track.logic.Shared.Rm_GetString("VacationsToDayEmployee", "PT"), day.ToString("yyyy-MM-dd"), empStuff.Rows[0]["name"]);
                                            string logDescriEn = string.Format(time.track.logic.Shared.Rm_GetString("VacationsToDayEmployee", "EN"), day.ToString("yyyy-MM-dd"), empStuff.Rows[0]["name"]);
                                            string logDescriFr = string.Format(time.track.logic.Shared.Rm_GetString("VacationsToDayEmployee", "FR"), day.ToString("yyyy-MM-dd"), empStuff.Rows[0]["name"]);
                                            string logDescriEs = string.Format(time.track.logic.Shared.Rm_GetString("VacationsToDayEmployee", "ES"), day.ToString("yyyy-MM-dd"), empStuff.Rows[0]["name"]);

                                            TimeTrackLogic.Logic.Core.addSystemAudit(AuditAddVacationsEmployee, logDescriPt, logDescriEn, logDescriFr, logDescriEs, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");

                                            // Approved by default; when the user's
                                            // AdminApprovalBool is false CheckApprovedOrNot
                                            // decides, with "-1" as the record id since the record
                                            // does not exist yet.
                                            bool isApprov = true;
                                            if (!TimeTrackLogic.Logic.EmployeeDetails.User.AdminApprovalBool)
                                            {
                                                isApprov = TimeTrackLogic.Logic.Core.CheckApprovedOrNot("vacations", "-1", TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString(), currIdEmpl, TimeTrackLogic.Logic.EmployeeDetails.User.AutomaticApproval, true, true);
                                            }

                                            string idVacAdded = "";
                                            // A half day stores the narrowed range with 0.5. A
                                            // whole day stores a one-day record from day to one
                                            // minute before the next day, e.g. 00:00 to 23:59 for
                                            // a date with no time part.
                                            if (numbDays < 1)
                                            {
                                                result = TimeTrackLogic.Logic.DbMethods.addEmployeeVacations(currIdEmpl, day, endData, numbDays, descVacations, isApprov, paramValue, ref idVacAdded, true);
                                            }
                                            else
                                            {
                                                result = TimeTrackLogic.Logic.DbMethods.addEmployeeVacations(currIdEmpl, day, day.AddDays(1).AddMinutes(-1), 1, descVacations, isApprov, paramValue, ref idVacAdded, true);
                                            }

                                            // idVacAdded is filled by the insert through ref, and
                                            // the approval and tracking-request updates are keyed
                                            // on it.
                                            TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("vacations", idVacAdded, TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString(), currIdEmpl, isApprov, true);
                                            TimeTrackLogic.Logic.Core.CheckTrackingRequests(idVacAdded, "vacations", currIdEmpl, isApprov, false, "");

                                            // Only the inserted day is recalculated, one call per
                                            // day.
                                            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                                            {
                                                TimeTrackLogic.Logic.Core.RecalcData(null, currIdEmpl, day, day);
                                            }
                                        }
                                    }
                                    // Skips the locked-day alert below for days that passed the
                                    // lock check.
                                    continue;
                                }

                                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            }

                            // result holds the last insert's return value for this employee, or 0
                            // when no day was inserted.
                            if (result >= 0)
                            {
                                if (holidayMarked)
                                {
                                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.VactionsDaysNotAllowed, "Warning", "");
                                }
                                else
                                {
                                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheVacationsOfTheEmployeeWithTheNumber + " " + empNr + " " + time.track.logic.Resources.Localization.Resx.ThereWhereAddedF, "Success", "");
                                }

                                // The balance is refreshed for the start year only.
                                TimeTrackLogic.Logic.Core.RefreshVacationsResume(currIdEmpl, startDta.Year, "-1");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the handler after logging, without an alert to the user.
                time.track.utils.Shared.Log.Error("EmployeesTreatmentVacations (updateAbsence) -", ex);
            }
        }
        else // edit
        {
            // Same type resolution as in add mode: whole day unless the combo is enabled and has a
            // value.
            string paramValue = AllDayString;
            if (ASPxComboBoxType.Value != null && ASPxComboBoxType.Enabled)
            {
                paramValue = ASPxComboBoxType.Value.ToString();
            }

            // The selected employees are read again; each one is validated against and written to
            // the single record idVacationsTreatment.
            DataTable dtEmp = new DataTable();
            dtEmp.Columns.Add("idEmp", typeof(string));
            dtEmp.Columns.Add("numberEmp", typeof(int));

            List<EmployeeReportDto> list = SelectionTree.GetSelectedNodesReport();
            foreach (EmployeeReportDto emgItem in list)
            {
                dtEmp.Rows.Add(emgItem.IdEmployees.ToString(), emgItem.Number);
            }

            DateTime startDta = ASPxDateEdit1.Date;
            DateTime endData = ASPxDateEdit2.Date;
            // Fixed to false and tested with a negation below, so the balance check and update
            // always run in this branch too.
            bool isAdmAprov = false; // AUTOMATIC APPROVAL

            string descVacations = ASPxTextBoxDescription.Text;

            try
            {
                if (dtEmp != null)
                {
                    for (int i = 0; i < dtEmp.Rows.Count; i++)
                    {
                        string currIdEmpl = dtEmp.Rows[i]["idEmp"].ToString();
                        string empNr = dtEmp.Rows[i]["numberEmp"].ToString();

                        //verificar se já existem férias, é necessario verificar se as férias não são do mesmo que foi selecionado antes
                        if (alreadyExists(startDta, endData, currIdEmpl))
                        {
                            // alreadyExists ignores rows whose id equals idVacationsTreatment, so
                            // the record being edited does not block itself.
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + empNr + "!", "Warning", "");
                            return;
                        }

                        // The lock is checked on the start date only; a locked start shows the
                        // alert at the end of this block and ends the handler.
                        if (!Database.CheckIfDayIsLocked(Guid.Parse(currIdEmpl), startDta) && (currIdEmpl != TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString() || !Database.CheckIfDayIsLockedToEmployees(Guid.Parse(currIdEmpl), startDta)))
                        {
                            //Verificar se já existem faltas 
                            if (alreadyExistsAbsences(currIdEmpl, startDta, endData) && paramValue == AllDayString)
                            {
                                // As in add mode, absences block only whole-day requests here.
                                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereAreFaultsInThisTimePeriodForTheEmployeeNumber + " " + empNr + " !", "Warning", "");
                                return;
                            }

                            //Verificar a quantidade de funcionários que já têm férias marcadas no mesmo período do mesmo departamento
                            if (TimeTrackLogic.Logic.Parameters.ParametersDto.LimitDepartmentVacations > 0)
                            {
                                DataTable employeeDepart = TimeTrackLogic.Logic.DbMethods.GetEmployeeDepartment(currIdEmpl);
                                if (employeeDepart != null && employeeDepart.Rows.Count > 0)
                                {
                                    // Same department rule as in add mode: more rows than the
                                    // limit with at least one for another employee rejects the
                                    // edit.
                                    DataTable emplDepVac = TimeTrackLogic.Logic.DbMethods.GetVacationsByDepartment(employeeDepart.Rows[0]["idDepartment"].ToString(), startDta, endData);
                                    if (emplDepVac != null && emplDepVac.Rows.Count > TimeTrackLogic.Logic.Parameters.ParametersDto.LimitDepartmentVacations)
                                    {
                                        foreach (DataRow rowTmp in emplDepVac.Rows)
                                        {
                                            if (rowTmp["idEmployees"].ToString() != currIdEmpl)
                                            {
                                                ShowAlertBox("Já existem férias marcadas para outro funcionário do mesmo departamento, nº do funcionário " + empNr + " !", "Warning", "");
                                                return;
                                            }
                                        }
                                    }
                                }
                            }

                            // Same day count and single-day bound replacement as in add mode.
                            double numbDays = CalculateNumbDaysVacations(currIdEmpl, startDta, endData, paramValue);
                            if (numbDays == 1)
                            {
                                Core.GetHalfDayStarEndDate(out startDta, out endData, paramValue, currIdEmpl, startDta);
                                if (paramValue != AllDayString)
                                {
                                    numbDays = 0.5;
                                }
                            }

                            if (numbDays <= 0)
                            {
                                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToSelectAtLeastOneDay, "Warning", "");
                                return;
                            }

                            // Schedules, balance, not-allowed periods and employee data are read
                            // as in add mode; only the balance and schedules are used below.
                            Dictionary<DateTime, ScheduleDto> schedules = Core.GetSchedulesDictionary(Guid.Parse(currIdEmpl), startDta.AddDays(-1), SharedUtils.GetEndDay(endData.AddDays(1)));

                            DataTable vacationsResume = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(currIdEmpl, startDta.Year);
                            if (vacationsResume.Rows.Count < 1)
                            {
                                TimeTrackLogic.Logic.Core.CalcVacationsResume(currIdEmpl, startDta.Year);
                                vacationsResume = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(currIdEmpl, startDta.Year);
                            }
                            DataTable dtNotAllowVacations = TimeTrackLogic.Logic.DbMethods.GetEmployeesNotAllowVacations(currIdEmpl);

                            DataTable empStuff = TimeTrackLogic.Logic.DbMethods.getEmployee(currIdEmpl, false);
                            if (!isAdmAprov)
                            {
                                double vacationsTotal = SharedUtils.GetDouble(vacationsResume.Rows[0]["total"], 0);
                                double vacationsOlder = SharedUtils.GetDouble(vacationsResume.Rows[0]["older"], 0);
                                double vacationsUsed = SharedUtils.GetDouble(vacationsResume.Rows[0]["used"], 0);

                                // Finds the edited record among the employee's vacations to add
                                // its days back to the balance; if it is missing, filteredRows[0]
                                // throws and the outer catch logs it.
                                DataTable vacTth = TimeTrackLogic.Logic.DbMethods.getEmployeeVacations(currIdEmpl, false);
                                string filter = string.Format("idVacations = '{0}'", idVacationsTreatment);
                                DataRow[] filteredRows = vacTth.Select(filter); // contains the result of the query
                                double vacSelected = SharedUtils.GetDouble(filteredRows[0]["numberDays"], 0);

                                // The old record's days are freed by the edit, e.g. with 0 days
                                // left and an old record of 2 days, a new length of 2 passes and 3
                                // fails.
                                double vacationsStarts = vacationsTotal + vacationsOlder - vacationsUsed + vacSelected;

                                if (numbDays > vacationsStarts)
                                {
                                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable, "Warning", "");
                                    return;
                                }

                                // Same half-day narrowing as in add mode, taken from the schedule
                                // of the start date.
                                if (numbDays < 1)
                                {
                                    if (schedules.ContainsKey(startDta.Date) && schedules[startDta.Date].EmployeeHasSchedule)
                                    {
                                        ScheduleDto schedule = schedules[startDta.Date];

                                        DateTime minWorkHours = schedule.MinWorkHours;
                                        int totalMilisMinHours = Convert.ToInt32(minWorkHours.Hour) / 2;

                                        if (schedule.Isento)
                                        {
                                            if (paramValue == EveningString)
                                            {
                                                startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, 14, 0, 0);
                                                endData = startDta.AddHours(totalMilisMinHours);
                                            }
                                            else if (paramValue == MorningString)
                                            {
                                                startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, 9, 0, 0);
                                                endData = startDta.AddHours(totalMilisMinHours);
                                            }
                                        }
                                        else if (schedule.BreaksList != null && schedule.BreaksList.Count > 0)
                                        {
                                            BreakDto firstBreak = schedule.BreaksList.FirstOrDefault();
                                            DateTime breakEntryTime = firstBreak.EntryHourDate;
                                            DateTime breakExitTime = firstBreak.ExitHourDate;

                                            if (paramValue == EveningString)
                                            {
                                                startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, breakEntryTime.Hour, breakEntryTime.Minute, breakEntryTime.Second);
                                                endData = new DateTime(endData.Year, endData.Month, endData.Day, schedule.ExitHourDate.Hour, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                            }
                                            else if (paramValue == MorningString)
                                            {
                                                startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, schedule.EntryHourDate.Hour, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                                endData = new DateTime(endData.Year, endData.Month, endData.Day, breakExitTime.Hour, breakExitTime.Minute, breakExitTime.Second);
                                            }
                                        }
                                        else
                                        {
                                            if (paramValue == EveningString)
                                            {
                                                startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, schedule.ExitHourDate.Hour - totalMilisMinHours, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                                endData = new DateTime(endData.Year, endData.Month, endData.Day, schedule.ExitHourDate.Hour, schedule.ExitHourDate.Minute, schedule.ExitHourDate.Second);
                                            }
                                            else if (paramValue == MorningString)
                                            {
                                                startDta = new DateTime(startDta.Year, startDta.Month, startDta.Day, schedule.EntryHourDate.Hour, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                                endData = new DateTime(endData.Year, endData.Month, endData.Day, schedule.EntryHourDate.Hour + totalMilisMinHours, schedule.EntryHourDate.Minute, schedule.EntryHourDate.Second);
                                            }
                                        }
                                    }

                                }


                                // Approval uses the existing record id and passes false where the
                                // add branch passes true.
                                bool isApprov = true;
                                if (!TimeTrackLogic.Logic.EmployeeDetails.User.AdminApprovalBool) // AUTOMATIC APPROVAL
                                {
                                    isApprov = TimeTrackLogic.Logic.Core.CheckApprovedOrNot("vacations", idVacationsTreatment, TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString(), currIdEmpl, TimeTrackLogic.Logic.EmployeeDetails.User.AutomaticApproval, false, true);
                                }

                                // regista log
                                string logDescriPt = string.Format(time.track.logic.Shared.Rm_GetString("VacationsToDayEmployee", "PT"), startDta.ToString("yyyy-MM-dd"), empStuff.Rows[0]["name"]);
                                // Only one audit entry is written per edit, dated with the start
                                // date.
                                string logDescriEn = string.Format(time.track.logic.Shared.Rm_GetString("VacationsToDayEmployee", "EN"), startDta.ToString("yyyy-MM-dd"), empStuff.Rows[0]["name"]);
                                string logDescriFr = string.Format(time.track.logic.Shared.Rm_GetString("VacationsToDayEmployee", "FR"), startDta.ToString("yyyy-MM-dd"), empStuff.Rows[0]["name"]);
                                string logDescriEs = string.Format(time.track.logic.Shared.Rm_GetString("VacationsToDayEmployee", "ES"), startDta.ToString("yyyy-MM-dd"), empStuff.Rows[0]["name"]);

                                TimeTrackLogic.Logic.Core.addSystemAudit(AuditEditVacationsEmployee, logDescriPt, logDescriEn, logDescriFr, logDescriEs, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");

                                // The whole range is updated as one record with numbDays, unlike
                                // the add branch, which splits the range into one record per day.
                                int result = TimeTrackLogic.Logic.DbMethods.updateVacations(idVacationsTreatment, startDta, endData, numbDays, descVacations, isApprov, paramValue);
                                TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("vacations", idVacationsTreatment, TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString(), currIdEmpl, isApprov, true);

                                TimeTrackLogic.Logic.Core.CheckTrackingRequests(idVacationsTreatment, "vacations", currIdEmpl, isApprov, false, "");

                                if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                                {
                                    // Both the new and the previous period are recalculated after an edit.
                                    TimeTrackLogic.Logic.Core.RecalcData(null, currIdEmpl, startDta, endData);
                                    TimeTrackLogic.Logic.Core.RecalcData(null, currIdEmpl, Convert.ToDateTime(startDateVacations), Convert.ToDateTime(endDateVacations));
                                }
                                // A negative result shows an error and returns, so later selected
                                // employees are not processed; on success the start year's balance
                                // is refreshed.
                                if (result >= 0)
                                {
                                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheVacationsOfTheEmployeeWithTheNumber + " " + empNr + " " + time.track.logic.Resources.Localization.Resx.HaveBeenUpdatedSuccesfully, "Success", "");
                                    TimeTrackLogic.Logic.Core.RefreshVacationsResume(currIdEmpl, startDta.Year, "-1");
                                }
                                else
                                {
                                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorUpdatingVacationsOfTheEmployeeNumber + " " + empNr + " !", "Error", "");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the handler ends without an alert.
                time.track.utils.Shared.Log.Error("EmployeesTreatmentVacations (updateAbsence) -", ex);
            }
        }
    }

    /// <summary>
    /// Calculates the number of scheduled holiday days
    /// </summary>
    /// <param name="idEmployee"></param>
    /// <param name="start"></param>
    /// <param name="stop"></param>
    /// <returns></returns>
    internal double CalculateNumbDaysVacations(string idEmployee, DateTime start, DateTime stop, string idVacType)
    {
        // Counts the days from start to stop inclusive, comparing full DateTime values. With
        // schedules in use, unscheduled days and holidays are skipped, e.g. Monday–Friday with
        // Wednesday a holiday gives 4. A single counted day of a non-whole-day type becomes 0.5.
        double count = 0;

        DateTime dtErrorStartDate = start;

        // With vacations without schedule no lookup is made, so an empty dictionary is enough and
        // every calendar day is counted.
        Dictionary<DateTime, ScheduleDto> schedules = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule
                ? new Dictionary<DateTime, ScheduleDto>() // empty, will mark vacations without schedule
                : Core.GetSchedulesDictionary(Guid.Parse(idEmployee), start.AddDays(-1), SharedUtils.GetEndDay(stop.AddDays(1)));
        // Because the time of day is kept while stepping, a start at 10:00 and a stop at 00:00 two
        // days later counts only the first two dates.
        while (dtErrorStartDate <= stop)
        {
            if (!TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule)
            {
                if (!schedules.ContainsKey(dtErrorStartDate.Date) || !schedules[dtErrorStartDate.Date].EmployeeHasSchedule) // no schedule at the starting date. increase and move on.
                {
                    dtErrorStartDate = dtErrorStartDate.AddDays(1);
                    continue;
                }

                if (TimeTrackLogic.Logic.Core.VerifyHolidays(dtErrorStartDate, idEmployee))
                {
                    dtErrorStartDate = dtErrorStartDate.AddDays(1);
                    continue;
                }
            }

            count++;
            dtErrorStartDate = dtErrorStartDate.AddDays(1);
        }

        // Only a range that counts exactly one day becomes a half day; longer ranges ignore the
        // type.
        if (count == 1 && idVacType != AllDayString)
        {
            count = 0.5;
        }

        if (count < 0)
        {
            return 0;
        }
        return count;
    }

    /// <summary>
    /// Check if there are already absences marked between two dates
    /// </summary>
    /// <param name="idEmployee"></param>
    /// <param name="startDate"></param>
    /// <param name="endDate"></param>
    private bool alreadyExistsAbsences(string idEmployee, DateTime startDate, DateTime endDate)
    {
        // A day is queried for each day up to and including endDate. For a half-day range on one
        // date this is a single query over the narrowed hours, and a one-day range is a single
        // query over that day.
        for (DateTime day = startDate; day <= endDate; day = day.AddDays(1))
        {
            // Returns true on the first day whose query returns any row, each query spanning from
            // that day to endDate.
            DataTable dtAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, day, endDate, day, false, false, true);
            if (dtAbsences != null && dtAbsences.Rows.Count > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true when any day from startDate to endDate returns a vacation whose id differs
    /// case-insensitively from idVacationsTreatment. A query exception is logged and the method
    /// returns false, so the caller treats it as no overlap.
    /// </summary>
    private bool alreadyExists(DateTime startDate, DateTime endDate, string idEmp)
    {
        try
        {
            // atenção ferias sem dias associados
            for (; startDate <= endDate; startDate = startDate.AddDays(1))
            {
                // Each pass queries from the current day to endDate, so later passes cover subsets
                // of the first pass's period.
                DataTable dtVac = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriod(idEmp, startDate, endDate);
                if (dtVac != null)
                {
                    foreach (DataRow rowVac in dtVac.Rows)
                    {
                        if (!string.Equals(rowVac["idVacations"].ToString(), idVacationsTreatment, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
        }
        catch (Exception ex) { time.track.utils.Shared.Log.Error("alreadyExists (alreadyExists) -", ex); }
        return false;
    }

    #region Btn Return/Back
    /// <summary>
    /// Leaves the page for the month plan page without saving.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Schedules/PanelEditMonthPlane.aspx");
    }
    #endregion

    /// <summary>
    /// Disables the type combo when the range spans more than one day, making saves use whole day.
    /// Only DayOfYear is compared, so 30 Dec to 2 Jan of the next year (364 vs 2) keeps the combo
    /// enabled.
    /// </summary>
    protected void ASPxDateEdit2_DateChanged(object sender, EventArgs e)
    {
        if (ASPxDateEdit1.Date.DayOfYear < ASPxDateEdit2.Date.DayOfYear)
        {
            ASPxComboBoxType.Enabled = false;
        }
        else
        {
            ASPxComboBoxType.Enabled = true;
        }
    }

    /// <summary>
    /// Same rule as the end-date handler, so the combo state follows whichever picker changed last.
    /// </summary>
    protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e)
    {
        if (ASPxDateEdit1.Date.DayOfYear < ASPxDateEdit2.Date.DayOfYear)
        {
            ASPxComboBoxType.Enabled = false;
        }
        else
        {
            ASPxComboBoxType.Enabled = true;
        }
    }
}
