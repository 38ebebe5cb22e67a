/*
 * Builds the per-day attendance picture and reacts to approved clock movements. LoadDayInformation
 * collects the day's holidays, vacations and absences, then calls LoadDateSchedulesInfo, which
 * groups employees into CoreSchedules by schedule and gives each group timed CoreOperations for
 * its entry and exit windows; LoadAllEmployeesOnSchedules then flattens those groups into one
 * employee list. CheckMovementsParameters runs per movement: it may insert an automatic attendance
 * start one second before a work-code movement, or close open tasks one second before a plain
 * attendance movement on a time device. addStatisticsToDB turns status lists into strings and
 * inserts or updates the statistics row for the current date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using time.track.utils;
using time.track.utils.Enums;
using static time.track.utils.Shared;
using time.track.logic.Dtos;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Day-state lists kept on Core as untyped ArrayLists; addStatisticsToDB below takes its
        /// own lists as parameters rather than reading these properties.
        /// </summary>
        public ArrayList Operations { get; set; }

        /// <summary>
        /// Reference date for the day-state lists on Core.
        /// </summary>
        public DateTime DateToday { get; set; }

        public ArrayList EmployeesIN { get; set; }

        public ArrayList EmployeesLATE { get; set; }

        public ArrayList EmployeesLATEOUT { get; set; }

        public ArrayList EmployeesFAULTS { get; set; }

        public ArrayList EmployeesONBREAK { get; set; }

        public ArrayList EmployeesEXTRAHOURS { get; set; }

        public ArrayList EmployeesOthers { get; set; }

        /// <summary>
        /// EmployeesVACANCIES and EmployeesABCENSES keep their spelling and match the parameter
        /// names of addStatisticsToDB.
        /// </summary>
        public ArrayList EmployeesVACANCIES { get; set; }
        public ArrayList EmployeesABCENSES { get; set; }

        #region Logic

        /// <summary>
        /// Runs two independent automatic actions for one movement: an attendance start before a
        /// work-code movement, and a task close before a non-work-code movement. idEmployees must
        /// parse as a Guid; a parse failure or any database error is caught below, logged and
        /// swallowed, so the caller never sees an exception.
        /// </summary>
        public void CheckMovementsParameters(string idEmployees, string workCode, DateTime date, string idDevices, string latitude, string longitude, ScheduleDto schedule, bool approved)
        {
            try
            {
                // Unapproved movements trigger nothing, so pending movements cannot create
                // automatic starts or closes.
                if (!approved)
                    return;

                // A missing schedule is resolved from the employee and movement date, and its
                // StartOfDay and EndOfDay bound every movement query below.
                if (schedule == null)
                    schedule = GetScheduleFromMovementDate(Guid.Parse(idEmployees), date);

                // Loads the employee's movements inside the schedule window; the filters below
                // work on this list in the order the database call returns it.
                var lastMovimentsOfDay = _logic.Database.GetMovementListDto(new List<Guid>() { Guid.Parse(idEmployees) }, schedule.StartOfDay, schedule.EndOfDay, true, false);

                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "CheckMovementsParameters");

                // Automatic start only applies when the parameter is on and the incoming movement
                // counts as a work-code movement.
                if (_logic.Parameters.ParametersDto.AutomaticStartAssiduity && SharedUtils.IsWorkCodeMovement(workCode))
                {
                    // Movements with numeric work codes from -1 to 10 that fall between the start
                    // of the day and the new movement. For example, codes "0" and "5" qualify,
                    // while "11" or a non-numeric code do not.
                    var lastWorkCodes = lastMovimentsOfDay.Where(x => int.TryParse(x.WorkCode, out int i) && i >= -1 && i <= 10 && x.Date >= schedule.StartOfDay && x.Date < date).ToList();
                    // ToList never returns null, so only the count matters here: an empty list
                    // means no earlier attendance-code movement today.
                    if (lastWorkCodes != null && lastWorkCodes.Count == 0)
                    {
                        // The complement of the filter above: codes above 10 or non-numeric codes
                        // before the new movement. Both lists must be empty, meaning nothing at
                        // all was recorded today before this movement.
                        var timeMovGTE11 = lastMovimentsOfDay.Where(x => (!int.TryParse(x.WorkCode, out int code) || code > 10) && x.Date >= schedule.StartOfDay && x.Date < date).ToList();
                        if (timeMovGTE11 != null && timeMovGTE11.Count == 0)
                        {
                            // The start is placed one second before the triggering movement so it
                            // sorts ahead of it. A movement at 09:00:00 gets a start at 08:59:59.
                            var dateStart = date.AddSeconds(-1);

                            // The duplicate check at that exact second keeps a repeated call from
                            // inserting a second automatic start.
                            if (!_logic.Core.IsDuplicatedMoviment(dateStart, idEmployees, false))
                            {
                                // Inserts a manual movement with work code "0" and a null movement
                                // type; the latitude and longitude of the triggering movement are
                                // converted to doubles and reused.
                                AddMovementDto(
                                    dateStart,
                                    Guid.Parse(idEmployees),
                                    MovementSource.Manual,
                                    null,
                                    null,
                                    "",
                                    false,
                                    true,
                                    "Inicio de assiduidade automático",
                                    null,
                                    "0",
                                    1,
                                    null,
                                    "",
                                    0,
                                    SharedUtils.GetDouble(latitude),
                                    SharedUtils.GetDouble(longitude));
                            }
                        }
                    }
                    else
                    {
                        // This branch runs only when lastWorkCodes has at least one item, so
                        // lastMoviment is never null here.
                        var lastMoviment = lastWorkCodes.LastOrDefault();

                        // When the last attendance-code movement was an exit, the employee is
                        // outside, so a new work-code movement needs a fresh start.
                        if (SharedUtils.IsExitMovement(lastMoviment.MovimentType, false))
                        {
                            var lastMovimentDate = lastMoviment.Date;
                            // Looks for movements with codes above 10 or non-numeric codes
                            // strictly after that exit and before the new movement. Only when
                            // there are none is the automatic start added.
                            var timeMovGTE11ByLastDate = lastMovimentsOfDay.Where(x => (!int.TryParse(x.WorkCode, out int code) || code > 10) && x.Date > lastMovimentDate && x.Date < date).ToList();
                            if (timeMovGTE11ByLastDate != null && timeMovGTE11ByLastDate.Count == 0)
                            {
                                // Same one-second offset and duplicate check as the first-movement
                                // case above.
                                var dateStart = date.AddSeconds(-1);

                                if (!_logic.Core.IsDuplicatedMoviment(dateStart, idEmployees, false))
                                {
                                    AddMovementDto(
                                        dateStart,
                                        Guid.Parse(idEmployees),
                                        MovementSource.Manual,
                                        null,
                                        null,
                                        "",
                                        false,
                                        true,
                                        "Inicio de assiduidade automático",
                                        null,
                                        "0",
                                        1,
                                        null,
                                        "",
                                        0,
                                        SharedUtils.GetDouble(latitude),
                                        SharedUtils.GetDouble(longitude));
                                }
                            }
                        }
                    }
                }

                // Automatic task close applies only to movements that are not work-code movements,
                // so the two automatic blocks never run for the same movement.
                if (_logic.Parameters.ParametersDto.AutomaticCloseTask && !SharedUtils.IsWorkCodeMovement(workCode))
                {
                    // The device row decides eligibility: only a device whose first row has
                    // isTimeDevice true triggers closing. No row, or a null table, skips the whole
                    // block.
                    var deviceTable = _logic.DbMethods.getDevicesById(idDevices);

                    if (deviceTable != null && deviceTable.Rows.Count > 0 && Convert.ToBoolean(deviceTable.Rows[0]["isTimeDevice"]))
                    {
                        // Unlike the start logic, this picks the last movement by DateAdd, the
                        // time it was recorded, not by Date.
                        var lastMoviment = lastMovimentsOfDay.Where(m => m.DateAdd < date).LastOrDefault();

                        // An open exterior-work exit or an open task start as the latest movement
                        // means a task is still running.
                        if (lastMoviment != null && (lastMoviment.MovimentType == Oids.idMovimentsTypeExitToExteriorWork || lastMoviment.MovimentType == Oids.idMovimentsTypeTaskStart))
                        {
                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Last employee moviment is entry task, forgot to close task. Automatic close");

                            // The stop is stamped one second before the attendance movement, and
                            // no duplicate check is made on this path.
                            var dateStop = date.AddSeconds(-1);

                            // Inserts a TaskStop that reuses the work code of the open movement,
                            // so it pairs with that task.
                            AddMovementDto(
                                dateStop,
                                Guid.Parse(idEmployees),
                                MovementSource.Manual,
                                Oids.idMovimentsTypeTaskStop,
                                null,
                                "",
                                false,
                                true,
                                "Fecho de tarefa automático com movimento de assiduidade",
                                null,
                                lastMoviment.WorkCode,
                                1,
                                null,
                                "",
                                0,
                                SharedUtils.GetDouble(latitude),
                                SharedUtils.GetDouble(longitude));
                        }

                        // Separately from the movement above, every task-management row still
                        // running for the employee is marked done at the same one-second-earlier
                        // time.
                        var taskRunningIntoTmaEmployees = _logic.DbMethods.GetEmployeesOrMachinesRunningByEmployeeToClose(idEmployees);

                        if (taskRunningIntoTmaEmployees != null && taskRunningIntoTmaEmployees.Rows.Count > 0)
                        {
                            for (int i = 0; i < taskRunningIntoTmaEmployees.Rows.Count; i++)
                            {
                                _logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsDone(
                                        taskRunningIntoTmaEmployees.Rows[i]["idTaskManagementEmployeesOrMachinesMovements"].ToString(),
                                        idEmployees,
                                        date.AddSeconds(-1),
                                        false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error message carries the client id prefix when there is one, plus the
                // method name, message and stack trace.
                var methodName = MethodBase.GetCurrentMethod().Name;
                var msg = (_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Error on " + methodName + ": " + ex.Message + " | StackTrace: " + ex.StackTrace;

                Log.Error(msg, ex);
            }
        }

        /// <summary>
        /// Returns a DaysInformation for the date. On a holiday, unless holidays are ignored, only
        /// HolidaysList is filled and no schedules, absences or vacations are loaded.
        /// </summary>
        public DaysInformation LoadDayInformation(DateTime date)
        {
            DaysInformation output = new DaysInformation(date);

            //carrega lista de feriados
            output.HolidaysList = _logic.AuxiliarTables.Holidays.Where(x => x.Day == date.Day && x.Month == date.Month && (x.Year == date.Year || x.Fixed)).ToList();

            // Any holiday match stops the loading below unless the IgnoreHolidays parameter is
            // set.
            if (output.HolidaysList.Count == 0 || _logic.Parameters.ParametersDto.IgnoreHolidays)
            {
                // Vacations are queried for the current user; the first column of each row is
                // taken as the employee id.
                var vacations = _logic.DbMethods.GetEmployeesOnVacationsFromDate(date, _logic.EmployeeDetails.User.IdUsers.ToString());

                if (vacations != null)
                {
                    // Rows are copied as strings, and duplicates are kept.
                    var aux = new ArrayList();

                    for (int i = 0; i < vacations.Rows.Count; i++)
                    {
                        aux.Add(vacations.Rows[i][0].ToString());
                    }

                    output.EmployeesOnVacations = aux;
                }

                // Absences are split by reason: ordinary absences go to EmployeesOnAbsences and
                // reasons that SharedUtils.IsSystemFault accepts go to EmployeesFault.
                var absences = _logic.DbMethods.GetEmployeesOnAbsencesFromDate(date, _logic.EmployeeDetails.User.IdUsers.ToString());

                if (absences != null)
                {
                    var aux = new ArrayList();
                    var aux2 = new ArrayList();

                    for (int i = 0; i < absences.Rows.Count; i++)
                    {
                        if (!SharedUtils.IsSystemFault(absences.Rows[i]["reason"].ToString()))
                        {
                            // Contains checks keep each id once per list, even when an employee
                            // has several absence rows for the date.
                            if (!aux.Contains(absences.Rows[i][0].ToString()))
                            {
                                aux.Add(absences.Rows[i][0].ToString());
                            }
                        }
                        else
                        {
                            if (!aux2.Contains(absences.Rows[i][0].ToString()))
                            {
                                aux2.Add(absences.Rows[i][0].ToString());
                            }
                        }
                    }

                    output.EmployeesOnAbsences = aux;

                    output.EmployeesFault = aux2;
                }

                // Schedule and profile pairs for the date; when the query returns null, no
                // CoreSchedules are added here.
                DataTable schedulesIds = _logic.DbMethods.GetDateIdSchedules(date);

                if (schedulesIds != null)
                {
                    output = LoadDateSchedulesInfo(schedulesIds, output, date);
                }

                //EmployeesAllSchedules
                output.Employees = LoadAllEmployeesOnSchedules(output.CoreSchedules);
            }

            return output;
        }

        /// <summary>
        /// Concatenates the Employees of each CoreSchedules in order; an employee listed under two
        /// schedules appears twice in the result.
        /// </summary>
        private ArrayList LoadAllEmployeesOnSchedules(ArrayList coreSchedules)
        {
            ArrayList output = new ArrayList();

            for (int i = 0; i < coreSchedules.Count; i++)
            {
                // The direct cast assumes every item is a CoreSchedules and throws otherwise.
                CoreSchedules cs = (CoreSchedules)coreSchedules[i];

                output.AddRange(cs.Employees);
            }

            return output;
        }

        /// <summary>
        /// Two passes. The first builds a CoreSchedules for each schedule and profile row from the
        /// profile's employees, but holds back anyone with a schedule change on this date under
        /// their previous schedule id. The second pass adds those held-back employees to an
        /// existing group with that id, or builds a new group. Groups get ids from the Core-level
        /// counter idCoreSchedulesCount, which is incremented for each group built.
        /// </summary>
        public DaysInformation LoadDateSchedulesInfo(DataTable dateSchedulesProfiles, DaysInformation res, DateTime data)
        {
            // Maps a previous schedule id to the ArrayList of employee id strings that must be
            // evaluated under that schedule today.
            Hashtable removedEmployeesSchedules = new Hashtable();

            for (int i = 0; i < dateSchedulesProfiles.Rows.Count; i++)
            {
                var idSchedule = dateSchedulesProfiles.Rows[i]["idSchedule"].ToString();

                // Rows whose idSchedule equals this fixed identifier are skipped entirely, and
                // their employees get no group.
                if (idSchedule != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af")
                {
                    var isExcepcional = false;
                    // A missing or unconvertible isento value leaves isExcepcional false instead
                    // of aborting the loop.
                    try
                    {
                        isExcepcional = Convert.ToBoolean(dateSchedulesProfiles.Rows[i]["isento"]);
                    }
                    catch { }

                    var idProfile = dateSchedulesProfiles.Rows[i]["idProfile"].ToString();
                    DataTable profiles = _logic.DbMethods.GetAllProfileEmployees(idProfile, _logic.EmployeeDetails.User.IdUsers.ToString(), data);

                    if (profiles != null)
                    {
                        // The returned list becomes this group's employees; the isento flag is
                        // passed through so the called method can treat exempt schedules
                        // differently.
                        ArrayList removeList = RemoveEmployeesOnAbsencesOrOnVacations(profiles, res.Date, isExcepcional);
                        // The loop walks a copy, so removing items from removeList does not shift
                        // the indexes being iterated.
                        ArrayList currentUsers = (ArrayList)removeList.Clone();

                        for (int j = 0; j < currentUsers.Count; j++)
                        {
                            DataTable previousSheduleInformation = _logic.DbMethods.GetEmployeeScheduleChangeFromDate(currentUsers[j].ToString(), res.Date);

                            if (previousSheduleInformation != null && previousSheduleInformation.Rows.Count > 0)
                            {
                                // An employee with a schedule change on this date leaves this
                                // group and is queued under the schedule they had before
                                // (idScheduleBefore).
                                removeList.Remove(currentUsers[j]);

                                string idPreviousSchedule = previousSheduleInformation.Rows[0]["idScheduleBefore"].ToString();

                                // Creates the bucket for the previous schedule the first time, and
                                // appends to it after that.
                                if (removedEmployeesSchedules[idPreviousSchedule] == null)
                                {
                                    //há excepções
                                    ArrayList exceptions = new ArrayList() { currentUsers[j].ToString() };

                                    removedEmployeesSchedules.Add(idPreviousSchedule, exceptions);
                                }
                                else
                                {
                                    ArrayList exceps = (ArrayList)removedEmployeesSchedules[idPreviousSchedule];

                                    exceps.Add(currentUsers[j].ToString());

                                    removedEmployeesSchedules[idPreviousSchedule] = exceps;

                                }
                            }
                        }

                        // When every employee was absent or moved to a previous schedule, no group
                        // is created and the counter is not advanced.
                        if (removeList.Count > 0)
                        {
                            idCoreSchedulesCount++;
                            CoreSchedules cs = new CoreSchedules(idCoreSchedulesCount, res.Date, idSchedule, removeList);

                            // If the schedule is missing, only an error is logged; the group is
                            // still added without a Schedule or Operations.
                            DataTable schedule = _logic.DbMethods.GetSchedule(idSchedule);

                            if (schedule != null)
                            {
                                if (schedule.Rows.Count > 0)
                                {
                                    cs.Schedule = schedule;

                                    cs.Breaks = _logic.DbMethods.getSchedulesBreaks(idSchedule);

                                    ArrayList operations = new ArrayList();

                                    // Exempt schedules get an empty operations list, so no entry
                                    // or exit checkpoints are produced.
                                    if (!Convert.ToBoolean(schedule.Rows[0]["isento"]))
                                    {
                                        // Only the time of day is taken from entryHour and placed
                                        // on the processed date, for example entryHour 09:00 on
                                        // that date.
                                        var entryHour = Convert.ToDateTime(schedule.Rows[0]["entryHour"]);
                                        var entryHourCompleted = new DateTime(res.Date.Year, res.Date.Month, res.Date.Day, entryHour.Hour, entryHour.Minute, entryHour.Second);
                                        // The entry-time checkpoint is created with type 0 and
                                        // flagged as an alarm.
                                        CoreOperations co3 = new CoreOperations(entryHourCompleted, 0, idCoreSchedulesCount);

                                        co3.Alarm = true;

                                        operations.Add(co3);

                                        // The time-of-day part of startEntryHour is used as an
                                        // offset subtracted from the entry time. Entry 09:00 with
                                        // startEntryHour 00:30 gives a window opening at 08:30.
                                        var entryStartHour = Convert.ToDateTime(schedule.Rows[0]["startEntryHour"]);
                                        var entryStartHourCompleted = entryHourCompleted;

                                        entryStartHourCompleted = entryStartHourCompleted.AddHours(-entryStartHour.Hour);
                                        entryStartHourCompleted = entryStartHourCompleted.AddMinutes(-entryStartHour.Minute);
                                        entryStartHourCompleted = entryStartHourCompleted.AddSeconds(-entryStartHour.Second);
                                        // The opening of the entry window uses
                                        // OperationType.NotStart.
                                        CoreOperations co1 = new CoreOperations(entryStartHourCompleted, (int)OperationType.NotStart, idCoreSchedulesCount);

                                        operations.Add(co1);

                                        // stopEntryHour is added the same way as an offset: entry
                                        // 09:00 plus 00:15 closes the window at 09:15.
                                        var entryStopHour = Convert.ToDateTime(schedule.Rows[0]["stopEntryHour"]);
                                        var entryStopHourCompleted = entryHourCompleted;

                                        entryStopHourCompleted = entryStopHourCompleted.AddHours(entryStopHour.Hour);
                                        entryStopHourCompleted = entryStopHourCompleted.AddMinutes(entryStopHour.Minute);
                                        entryStopHourCompleted = entryStopHourCompleted.AddSeconds(entryStopHour.Second);
                                        // Only the entry-window close, type 1, carries the
                                        // employee list.
                                        CoreOperations co = new CoreOperations(entryStopHourCompleted, 1, idCoreSchedulesCount)
                                        {
                                            Employees = removeList
                                        };

                                        operations.Add(co);

                                        // The exit checkpoints mirror the entry ones around
                                        // exitHour on the same date. Exit 18:00 with startExitHour
                                        // 00:30 opens at 17:30, and stopExitHour 01:00 closes at
                                        // 19:00.
                                        var exitHour = Convert.ToDateTime(schedule.Rows[0]["exitHour"]);
                                        var exitHourCompleted = new DateTime(res.Date.Year, res.Date.Month, res.Date.Day, exitHour.Hour, exitHour.Minute, exitHour.Second);
                                        CoreOperations co4 = new CoreOperations(exitHourCompleted, 0, idCoreSchedulesCount);

                                        co4.Alarm = true;

                                        operations.Add(co4);

                                        var exitStartHour = Convert.ToDateTime(schedule.Rows[0]["startExitHour"]);
                                        var exitStartHourCompleted = exitHourCompleted;

                                        exitStartHourCompleted = exitStartHourCompleted.AddHours(-exitStartHour.Hour);
                                        exitStartHourCompleted = exitStartHourCompleted.AddMinutes(-exitStartHour.Minute);
                                        exitStartHourCompleted = exitStartHourCompleted.AddSeconds(-exitStartHour.Second);
                                        // The opening of the exit window is created with type 0,
                                        // unlike the entry window above.
                                        CoreOperations co2 = new CoreOperations(exitStartHourCompleted, 0, idCoreSchedulesCount);

                                        operations.Add(co2);

                                        var exitStopHour = Convert.ToDateTime(schedule.Rows[0]["stopExitHour"]);
                                        var exitStopHourCompleted = exitHourCompleted;

                                        exitStopHourCompleted = exitStopHourCompleted.AddHours(exitStopHour.Hour);
                                        exitStopHourCompleted = exitStopHourCompleted.AddMinutes(exitStopHour.Minute);
                                        exitStopHourCompleted = exitStopHourCompleted.AddSeconds(exitStopHour.Second);
                                        // The close of the exit window uses OperationType.Start.
                                        CoreOperations co5 = new CoreOperations(exitStopHourCompleted, (int)OperationType.Start, idCoreSchedulesCount);

                                        operations.Add(co5);

                                    }

                                    // Assigned whether the list is filled or empty, so every group
                                    // with a found schedule has a non-null Operations.
                                    cs.Operations = operations;
                                }
                                else
                                    Log.Error((_logic.UseCloud ? _logic.ClientId : "") + "ApplicationCore - schedule(" + idSchedule + ") details are removed.");
                            }
                            else
                                Log.Error((_logic.UseCloud ? _logic.ClientId : "") + "ApplicationCore - Error finding schedule(" + idSchedule + ") details.");

                            // The group is added whether or not its schedule details were found.
                            res.CoreSchedules.Add(cs);
                        }
                    }
                }
            }

            // Second pass: employees whose schedule changed today are placed under their previous
            // schedule.
            if (removedEmployeesSchedules.Keys.Count != 0)
            {
                foreach (var key in removedEmployeesSchedules.Keys)
                {
                    bool entrou = false;
                    string idScheduleKey = key.ToString();

                    ArrayList userstemp = (ArrayList)removedEmployeesSchedules[key];

                    // Only the first group with a matching IdSchedule receives the extra
                    // employees; the loop stops there.
                    foreach (CoreSchedules cs in res.CoreSchedules)
                    {
                        if (cs.IdSchedule == idScheduleKey)
                        {
                            entrou = true;
                            cs.Employees.AddRange(userstemp);
                            break;
                        }
                    }

                    // With no matching group from the first pass, a new group is built for the
                    // previous schedule using the same checkpoint construction as above.
                    if (!entrou)
                    {
                        idCoreSchedulesCount++;
                        CoreSchedules cs = new CoreSchedules(idCoreSchedulesCount, res.Date, idScheduleKey, userstemp);

                        // Same lookup and failure handling as the first pass: errors are logged
                        // and the group is still added.
                        DataTable schedule = _logic.DbMethods.GetSchedule(idScheduleKey);

                        if (schedule != null)
                        {
                            if (schedule.Rows.Count > 0)
                            {
                                cs.Schedule = schedule;

                                cs.Breaks = _logic.DbMethods.getSchedulesBreaks(idScheduleKey);

                                ArrayList operations = new ArrayList();

                                if (!Convert.ToBoolean(schedule.Rows[0]["isento"]))
                                {
                                    //alarme de entrada
                                    var entryHour = Convert.ToDateTime(schedule.Rows[0]["entryHour"]);
                                    var entryHourCompleted = new DateTime(res.Date.Year, res.Date.Month, res.Date.Day, entryHour.Hour, entryHour.Minute, entryHour.Second);
                                    CoreOperations co3 = new CoreOperations(entryHourCompleted, 0, idCoreSchedulesCount);

                                    co3.Alarm = true;

                                    operations.Add(co3);

                                    var entryStartHour = Convert.ToDateTime(schedule.Rows[0]["startEntryHour"]);
                                    var entryStartHourCompleted = entryHourCompleted;

                                    entryStartHourCompleted = entryStartHourCompleted.AddHours(-entryStartHour.Hour);
                                    entryStartHourCompleted = entryStartHourCompleted.AddMinutes(-entryStartHour.Minute);
                                    entryStartHourCompleted = entryStartHourCompleted.AddSeconds(-entryStartHour.Second);
                                    // Here the entry-window open is created with type 3, as in
                                    // the first pass.
                                    CoreOperations co1 = new CoreOperations(entryStartHourCompleted, (int)OperationType.NotStart, idCoreSchedulesCount);

                                    operations.Add(co1);

                                    var entryStopHour = Convert.ToDateTime(schedule.Rows[0]["stopEntryHour"]);
                                    var entryStopHourCompleted = entryHourCompleted;

                                    entryStopHourCompleted = entryStopHourCompleted.AddHours(entryStopHour.Hour);
                                    entryStopHourCompleted = entryStopHourCompleted.AddMinutes(entryStopHour.Minute);
                                    entryStopHourCompleted = entryStopHourCompleted.AddSeconds(entryStopHour.Second);
                                    // Here the employee list on the entry-window close is the
                                    // held-back employees for this previous schedule.
                                    CoreOperations co = new CoreOperations(entryStopHourCompleted, 1, idCoreSchedulesCount)
                                    {
                                        Employees = userstemp
                                    };

                                    operations.Add(co);
                                    //alarme de saída
                                    var exitHour = Convert.ToDateTime(schedule.Rows[0]["exitHour"]);
                                    var exitHourCompleted = new DateTime(res.Date.Year, res.Date.Month, res.Date.Day, exitHour.Hour, exitHour.Minute, exitHour.Second);
                                    CoreOperations co4 = new CoreOperations(exitHourCompleted, 0, idCoreSchedulesCount);

                                    co4.Alarm = true;

                                    operations.Add(co4);

                                    var exitStartHour = Convert.ToDateTime(schedule.Rows[0]["startExitHour"]);
                                    var exitStartHourCompleted = exitHourCompleted;

                                    exitStartHourCompleted = exitStartHourCompleted.AddHours(-exitStartHour.Hour);
                                    exitStartHourCompleted = exitStartHourCompleted.AddMinutes(-exitStartHour.Minute);
                                    exitStartHourCompleted = exitStartHourCompleted.AddSeconds(-exitStartHour.Second);
                                    CoreOperations co2 = new CoreOperations(exitStartHourCompleted, 0, idCoreSchedulesCount);

                                    operations.Add(co2);

                                    var exitStopHour = Convert.ToDateTime(schedule.Rows[0]["stopExitHour"]);
                                    var exitStopHourCompleted = exitHourCompleted;

                                    exitStopHourCompleted = exitStopHourCompleted.AddHours(exitStopHour.Hour);
                                    exitStopHourCompleted = exitStopHourCompleted.AddMinutes(exitStopHour.Minute);
                                    exitStopHourCompleted = exitStopHourCompleted.AddSeconds(exitStopHour.Second);
                                    // Exit-window close with OperationType.Start, matching the
                                    // first pass.
                                    CoreOperations co5 = new CoreOperations(exitStopHourCompleted, (int)OperationType.Start, idCoreSchedulesCount);

                                    operations.Add(co5);

                                }

                                // Exempt previous schedules end up with an empty operations list.
                                cs.Operations = operations;

                            }
                            else
                                Log.Error((_logic.UseCloud ? _logic.ClientId : "") + "ApplicationCore - schedule(" + idScheduleKey + ") details are removed.");
                        }
                        else
                            Log.Error((_logic.UseCloud ? _logic.ClientId : "") + "ApplicationCore - Error finding schedule(" + idScheduleKey + ") details.");

                        // The new group is appended after all first-pass groups.
                        res.CoreSchedules.Add(cs);

                    }
                }

            }

            // Returns the same DaysInformation instance that was passed in, with CoreSchedules
            // extended.
            return res;
        }

        /// <summary>
        /// Serialises each status list through Utils.putIdEmployessOnString and stores one
        /// statistics row per date: the date lookup uses DateTime.Now, and the first row found is
        /// updated, otherwise a new one is inserted.
        /// </summary>
        public void addStatisticsToDB(
            ArrayList EmployeesIN,
            ArrayList EmployeesLATE,
            ArrayList EmployeesLATEOUT,
            ArrayList EmployeesFAULTS,
            ArrayList EmployeesONBREAK,
            ArrayList EmployeesVACANCIES,
            ArrayList EmployeesABCENSES,
            ArrayList EmployeesEXTRAHOURS,
            string strConnectedDevices,
            ArrayList EmployeesOthers)
        {
            var EmployeesInStr = Utils.putIdEmployessOnString(EmployeesIN);
            var EmployeesLATEStr = Utils.putIdEmployessOnString(EmployeesLATE);
            var EmployeesLATEOUTStr = Utils.putIdEmployessOnString(EmployeesLATEOUT);
            var EmployeesFaultsStr = Utils.putIdEmployessOnString(EmployeesFAULTS);
            var EmployeesOnBreakStr = Utils.putIdEmployessOnString(EmployeesONBREAK);
            var EmployeesVacanciesStr = Utils.putIdEmployessOnString(EmployeesVACANCIES);
            var EmployeesAbcensesStr = Utils.putIdEmployessOnString(EmployeesABCENSES);
            var EmployeesExtraHoursStr = Utils.putIdEmployessOnString(EmployeesEXTRAHOURS);
            var EmployeesOthersStr = Utils.putIdEmployessOnString(EmployeesOthers);

            // When several rows exist for the date, only the first one is updated.
            var statistics = _logic.DbMethods.GetStatisticsFromDate(DateTime.Now);

            if (statistics == null || statistics.Rows.Count == 0)
            {
                // The serialised strings are passed in the order the database method takes them,
                // with the on-break string before the faults string.
                _logic.DbMethods.addStatistic(DateTime.Now,
                    EmployeesInStr,
                    EmployeesLATEStr,
                    EmployeesLATEOUTStr,
                    EmployeesOnBreakStr,
                    EmployeesFaultsStr,
                    EmployeesVacanciesStr,
                    EmployeesAbcensesStr,
                    EmployeesExtraHoursStr,
                    strConnectedDevices, EmployeesOthersStr);
            }
            else
            {
                // The update keeps the existing idStatistics and overwrites its timestamp and all
                // the lists with the current values.
                _logic.DbMethods.changeStatistics(statistics.Rows[0]["idStatistics"].ToString(), DateTime.Now, EmployeesInStr, EmployeesLATEStr, EmployeesLATEOUTStr,
                    EmployeesOnBreakStr,
                    EmployeesFaultsStr,
                    EmployeesVacanciesStr,
                    EmployeesAbcensesStr,
                    EmployeesExtraHoursStr,
                    strConnectedDevices, EmployeesOthersStr);
            }
        }

        #endregion
    }
}
