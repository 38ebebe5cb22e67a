/*
 * Records a clocking for an employee and later re-evaluates a stored one. For each movement it
 * decides whether it counts as time (attendance), access, or both, whether it is pre-approved
 * against the employee's schedule, and whether a work-code movement with a reason should open an
 * absence. AddMovement reads the device row, classifies the movement from the device type, the
 * event code, the parameters and the employee's other movements that day, and then inserts it
 * through AddMovementDto. UpdateMovement loads an existing movement by employee and date, writes
 * the new type, and then reruns the approval, absence and classification steps against a prepared
 * ScheduleDto. Both methods can rewrite the insert type of neighbouring movements, so a single
 * call may change several stored rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Enums;
using static time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Returns the new movement id as a string, or "-1" when the movement is a duplicate or any
        /// step throws. Besides the insert, the call may also create an absence and demote other
        /// movements of the same day to access-only, so the order of calls for one employee
        /// matters.
        /// </summary>
        public string AddMovement(DateTime date, string idEmployee,
            string employeeName, string idSchedule, string moveType,
            string idDevice, string photo, string infoString, string workCode, int tnaEvent, ReasonDto reasonDto = null, string justification = "")
        {
            try
            {
                // Logs every argument so a rejected or misclassified clocking can be traced from
                // the log alone.
                Log.Debug("addMove, date: " + date + ", idEmployee: " + idEmployee + ", employeeName: " + employeeName + ", idSchedule: " + idSchedule + ", moveType: "
                    + moveType + ", idDevice: " + idDevice + ", photo: " + photo + ", infoString: " + infoString + ", workCode: " + workCode + ", tnaEvent: " + tnaEvent + ", justification: " + justification);
                // A duplicate skips everything, including the absence handling, and falls through
                // to return "-1".
                if (!IsDuplicatedMoviment(date, idEmployee, true))
                {
                    // Both flags start true, so a movement stays time-and-access unless a rule
                    // below narrows it.
                    bool isTimeMovement = true;
                    bool isAccessMovement = true;
                    bool isAccessDevice=true;
                    bool isTimeDevice=true;
                    bool allMovsTimeAndAccess = false;
                    // If no device row is found, the defaults are kept: the fixed default type
                    // identifier, both capability flags true, and allMovsTimeAndAccess false.
                    DataTable dtDevice = _logic.DbMethods.getDevicesById(idDevice);
                    string typeDevice = "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2";
                    if (dtDevice != null && dtDevice.Rows.Count > 0)
                    {
                        typeDevice = dtDevice.Rows[0]["type"].ToString();
                        // The empty catch keeps the default of true when the column value cannot
                        // be converted, for example when it is DBNull.
                        try
                        {
                            isAccessDevice = Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]);
                        }
                        catch
                        {
                        }
                        try
                        {
                            isTimeDevice = Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]);
                        }
                        catch
                        {
                        }
                        // This column has no local guard, so a conversion failure here goes to the
                        // outer catch and the method returns "-1" without inserting.
                        allMovsTimeAndAccess = Convert.ToBoolean(dtDevice.Rows[0]["allMovsTimeAndAccess"]);
                    }
                    // Defaults to 0. Only the positional rules in the non-listed-device branch set
                    // it to 1, which marks the movement as holding the time slot at the start or
                    // end of the day.
                    int insertType = 0;
                    
                    //aqui faz tratamento da falta se tiver justificativa e for movimento de trabalho ou movimento fora de horário
                    if (SharedUtils.IsWorkCodeMovement(workCode) && idSchedule != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af" && idSchedule != "-1" && reasonDto != null)
                    {
                        // This block runs only for a work-code movement with a reason and a real
                        // schedule (neither the fixed excluded schedule id nor "-1"). It can
                        // register an absence covering the gap between the scheduled hour and the
                        // clocking.
                        Schedules schedule = new Schedules(_logic, idSchedule);
                        DateTime startDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                        startDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                        // The working day starts at HourToChangeDay. For example, with 05:00 and
                        // StartPreviousDay false, the day runs from 05:00 on the movement's date
                        // to 04:59:59 the next day. With StartPreviousDay true, it runs from 05:00
                        // the day before to 04:59:59 on the movement's date.
                        startDay = startDay.AddHours(schedule.SchedulesDto.HourToChangeDay.Hour).AddMinutes(schedule.SchedulesDto.HourToChangeDay.Minute);
                        if (schedule.SchedulesDto.StartPreviousDay)
                            startDay = startDay.AddDays(-1);

                        // Subtracting one second makes the range inclusive at both ends without
                        // overlapping the next working day's start.
                        DateTime endDay = startDay.AddDays(1).AddSeconds(-1);

                        // These hours are all placed on the movement's calendar date, with no
                        // shift for the day-change hour. Only entryHour and exitHour feed the
                        // checks below.
                        DateTime entryHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.EntryHour.Hour,
                            schedule.SchedulesDto.EntryHour.Minute, schedule.SchedulesDto.EntryHour.Second);
                        DateTime startEntryHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.StartEntryHour.Hour,
                            schedule.SchedulesDto.StartEntryHour.Minute, schedule.SchedulesDto.StartEntryHour.Second);
                        DateTime stopEntryHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.StopEntryHour.Hour,
                            schedule.SchedulesDto.StopEntryHour.Minute, schedule.SchedulesDto.StopEntryHour.Second);
                        DateTime exitHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.ExitHour.Hour,
                            schedule.SchedulesDto.ExitHour.Minute, schedule.SchedulesDto.ExitHour.Second);
                        DateTime startExitHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.StartExitHour.Hour,
                            schedule.SchedulesDto.StartExitHour.Minute, schedule.SchedulesDto.StartExitHour.Second);
                        DateTime stopExitHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.StopExitHour.Hour,
                            schedule.SchedulesDto.StopExitHour.Minute, schedule.SchedulesDto.StopExitHour.Second);

                        // For an entry, the absence runs from the scheduled entry up to the late
                        // clocking. For an exit, it runs from the early clocking up to the
                        // scheduled exit.
                        if (SharedUtils.IsEntryMovement(moveType))
                        {
                            //Verificar se o movimento é maior que a entrada e se não tem movimentos entre a entrada e o inicio do dia
                            DataTable dtMovementsOfDay = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, startDay, date.AddSeconds(-1), false);
                            // The absence is only considered when this is the first movement of
                            // the working day and it comes after the scheduled entry. A null table
                            // also blocks it.
                            if (dtMovementsOfDay != null && dtMovementsOfDay.Rows.Count == 0 && date > entryHour)
                            {
                                // This is a ten-minute margin on both sides. For example, with
                                // entry at 09:00 and a clocking at 09:40, existing absences are
                                // searched between 08:50 and 09:50, and any hit prevents a second
                                // absence.
                                DateTime start10 = entryHour.AddMinutes(-10);
                                DateTime end10 = date.AddMinutes(10);
                                DataTable dtlastEmployeeAbsences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployee, start10, end10);
                                if (dtlastEmployeeAbsences == null || dtlastEmployeeAbsences.Rows.Count == 0)
                                {
                                    //verifica contingentes
                                    if (CheckReasonsContingent(idEmployee, "", reasonDto.IdReasons.ToString(), entryHour, date, false, true) == "")
                                    {
                                        // Runs only when CheckReasonsContingent returns an empty
                                        // string, which means the reason's contingent allows the
                                        // span. For the example above, the absence spans 09:00 to
                                        // 09:40.
                                        ProcessAbsencesToDB(Guid.Parse(idEmployee), entryHour, date, reasonDto.IdReasons, "", true, true, Guid.Empty, false, "", true, true, out List<Guid> _);
                                    }
                                }
                            }
                        }
                        else if (SharedUtils.IsExitMovement(moveType))
                        {
                            //Verificar se o movimento é menor que a saída e se não tem movimentos entre o movimento e o fim do dia
                            DataTable dtMovementsOfDay = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, date.AddSeconds(1), endDay, false);
                            // This is the mirror of the entry case. It needs no later movement up
                            // to the end of the working day and a clocking before the scheduled
                            // exit.
                            if (dtMovementsOfDay != null && dtMovementsOfDay.Rows.Count == 0 && date < exitHour)
                            {
                                // For example, with a clocking at 16:30 and exit at 18:00,
                                // existing absences are searched from 16:20 to 18:10.
                                DateTime start10 = date.AddMinutes(-10);
                                DateTime end10 = exitHour.AddMinutes(10);
                                DataTable dtlastEmployeeAbsences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployee, start10, end10);
                                if (dtlastEmployeeAbsences == null || dtlastEmployeeAbsences.Rows.Count == 0)
                                {
                                    //verifica contingentes
                                    if (CheckReasonsContingent(idEmployee, "", reasonDto.IdReasons.ToString(), date, exitHour, false, true) == "")
                                    {
                                        // The absence spans from the early clocking to the
                                        // scheduled exit, for example 16:30 to 18:00.
                                        ProcessAbsencesToDB(Guid.Parse(idEmployee), date, exitHour, reasonDto.IdReasons, "", true, true, Guid.Empty, false, "", true, true, out List<Guid> _);
                                    }
                                }
                            }
                        }
                    }

                    // For these eleven fixed device types, the event code decides the
                    // classification. The device flags only matter when the code is 2 or more.
                    if (typeDevice == "784a4bb1-4c4b-43e6-8207-e575c8643e46" ||
                        typeDevice == "f34daccb-5441-495d-a9e5-67ad7234d0d5" ||
                        typeDevice == "c0598826-2bcd-49a3-84e3-e143a55d1c3b" ||
                        typeDevice == "4691422f-76b5-423b-a221-bfbc28aa8830" ||
                        typeDevice == "0e0d5693-15e4-41fe-8d58-5fce70077ef5" ||
                        typeDevice == "8ee29a9c-3c15-434b-a35b-41405b338530" ||
                        typeDevice == "fd056a54-eed3-4ea0-97b9-da7e9734b6c9" ||
                        typeDevice == "8413ca58-45f0-411b-b85b-19c57ab09faf" ||
                        typeDevice == "ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a" ||
                        typeDevice == "4ce6cb71-bf6e-4301-b08b-95d424592084" ||
                        typeDevice == "6e18502a-e9b0-4f3d-b271-7c69b9cac668")
                    {
                        // A negative event code leaves the movement as both time and access. This
                        // check must come first because the next branch would otherwise match
                        // time-only devices.
                        if (tnaEvent < 0)
                        {
                            isTimeMovement = true;
                            isAccessMovement = true;

                        }
                        else if (tnaEvent == 0 || tnaEvent == 1 || (isTimeDevice && !isAccessDevice))
                        {
                            // Event codes 0 and 1 always give a time-only movement. Any other code
                            // does the same on a device flagged as time but not access. For
                            // example, code 5 on a time-only device is time, while code 5 on a
                            // time-and-access device is access only.
                            isTimeMovement = true;
                            isAccessMovement = false;
                        }
                        else
                        {
                            // Any remaining non-negative code on a device with access capability
                            // is access only.
                            isTimeMovement = false;
                            isAccessMovement = true;
                        }

                    }
                    else
                    {
                        // For other device types, the device capability flags are the starting
                        // classification. Only a movement that is both is refined further.
                        isTimeMovement = isTimeDevice;
                        isAccessMovement = isAccessDevice;
                        //Verificar equipamentos e movimentos que podem ser de acesso, ponto ou ambos.

                        try
                        {
                            // Single-purpose movements keep their flags. The rules below only
                            // split movements that are both time and access.
                            if (isTimeMovement && isAccessMovement)
                            {
                                // When work codes drive the split, the work code alone decides.
                                // Other movements of the day are not consulted.
                                if (_logic.Parameters.ParametersDto.AccessTimeMovimentWithWorkCode)
                                {
                                    // "0", "1", "" and "-1" are treated as neutral codes. Any
                                    // other code makes the movement access only and replaces its
                                    // type with the fixed access movement type.
                                    if (workCode != "0" && workCode != "1" && workCode != "" && workCode != "-1")
                                    {
                                        //Significa que já foi a classificação de um movimento de ponto e que alterar o código de trabalho é irrelevante, portanto será de acesso
                                        isTimeMovement = false;
                                        // This reassignment changes the type that AddMovementDto
                                        // receives below.
                                        moveType = "36fed3ea-aede-4fa4-b826-b2e647d372b4";
                                    }
                                    else
                                    {
                                        // With a neutral code, isAccessMovement stays true, so the
                                        // movement remains both time and access.
                                        isTimeMovement = true;
                                    }
                                }
                                else if (!allMovsTimeAndAccess)
                                {
                                    // This branch runs when the device does not force every
                                    // movement to be time-and-access. It starts from access only
                                    // and promotes the movement to time only by the rules below.
                                    // When allMovsTimeAndAccess is true, both flags stay set and
                                    // insertType stays 0.
                                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "moviment classified with time and access");
                                    // The default for this branch is access only. Each rule below
                                    // must opt back into time.
                                    isTimeMovement = false;
                                    DateTime fileDateInterval;
                                    DateTime fileDateIntervalRef;
                                    // Without a usable schedule, the working day is the plain
                                    // calendar day from midnight.
                                    fileDateInterval = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                    // With a schedule, the day is shifted by HourToChangeDay and
                                    // optionally starts on the previous date, as in the absence
                                    // block above.
                                    if (idSchedule != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af" && idSchedule != "-1")
                                    {
                                        Schedules schedule2 = new Schedules(_logic, idSchedule);
                                        fileDateInterval = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                        fileDateInterval = fileDateInterval.AddHours(schedule2.SchedulesDto.HourToChangeDay.Hour).AddMinutes(schedule2.SchedulesDto.HourToChangeDay.Minute);
                                        if (schedule2.SchedulesDto.StartPreviousDay)
                                            fileDateInterval = fileDateInterval.AddDays(-1);
                                    }
                                    // The window ends one second before the next working day
                                    // starts. For example, a 06:00 start gives a window up to
                                    // 05:59:59 the next day.
                                    fileDateIntervalRef = fileDateInterval.AddDays(1).AddSeconds(-1);
                                    // When a gap in minutes is configured, closeness to other
                                    // movements decides. The position-in-day rule below is then
                                    // not used.
                                    if (_logic.Parameters.ParametersDto.TimeBetweenAccessMovs > 0)
                                    {
                                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "TimeBetweenAccessMovs has value:" + _logic.Parameters.ParametersDto.TimeBetweenAccessMovs.ToString());
                                        // The window is symmetric around the new clocking. For
                                        // example, with a gap of 5 and a clocking at 08:00, the
                                        // search runs from 07:55 to 08:05.
                                        DataTable dtMovementsOfDay = _logic.DbMethods.GetLastEmployeeMovimentsFromintervalAll(idEmployee, date.AddMinutes(-_logic.Parameters.ParametersDto.TimeBetweenAccessMovs), date.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenAccessMovs), true, date);
                                        // Any nearby movement makes this clocking and its
                                        // neighbours access only. This clocking keeps
                                        // isTimeMovement false and insertType 0.
                                        if (dtMovementsOfDay != null && dtMovementsOfDay.Rows.Count > 0)
                                        {
                                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee has moviments in period of time access. Update moviments to access only");
                                            // Each neighbour is rewritten with insert type 0, time
                                            // false, access true and the fixed access movement
                                            // type, matching the argument order used for the final
                                            // update in UpdateMovement.
                                            foreach (DataRow dr in dtMovementsOfDay.Rows)
                                            {
                                                _logic.DbMethods.updateMovimentInsertType(dr["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                            }
                                        }
                                        else
                                        {
                                            //comporta-se como ponto apenas se não tiver um movimento de acesso antes e depois
                                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee does not have moviments in the selected time, moviment will be time moviment");
                                            // With no neighbour in the window, the movement
                                            // becomes time, keeps access, and insertType stays 0.
                                            isTimeMovement = true;
                                        }
                                    }
                                    else
                                    {

                                        // This reads the day's movements that have no work code.
                                        // The next line indexes Rows without the null test used
                                        // elsewhere.
                                        DataTable dtMovementsOfDay = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, fileDateInterval, fileDateIntervalRef, false);
                                        // The first and last rows are taken as the day's earliest
                                        // and latest movements, so the comparisons below rely on
                                        // the query returning rows in date order.
                                        if (dtMovementsOfDay.Rows.Count > 0)
                                        {
                                            //se existe movimentos, verifica a posição no dia, se for em posição de ponto muda para ponto
                                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee has moviments in the schedule");
                                            // Only the outermost movements of the day hold the
                                            // time positions. Anything strictly between them stays
                                            // access only with insertType 0.
                                            DateTime dateFirstMoviment = Convert.ToDateTime(dtMovementsOfDay.Rows[0]["date"]);
                                            DateTime dateLastMoviment = Convert.ToDateTime(dtMovementsOfDay.Rows[dtMovementsOfDay.Rows.Count - 1]["date"]);
                                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "dateFirstMoviment:" + dateFirstMoviment.ToString("yyyy-MM-dd HH:mm:ss"));
                                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "dateLastMoviment:" + dateLastMoviment.ToString("yyyy-MM-dd HH:mm:ss"));
                                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "date:" + date.ToString("yyyy-MM-dd HH:mm:ss"));
                                            // A clocking earlier than all others takes over the
                                            // entry time slot.
                                            if (date < dateFirstMoviment)//Está na posição de ponto
                                            {
                                                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Moviment before first moviment, this will be time moviment");
                                                isTimeMovement = true;
                                                insertType = 1;
                                                // The old first movement is demoted to access only
                                                // when it held a time slot and the day has more than
                                                // one distinct time. A lone earlier movement is
                                                // kept, so the day still has both an entry and an
                                                // exit slot.
                                                if (dtMovementsOfDay.Rows[0]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment)//se era de ponto, atualiza para acesso
                                                {
                                                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Update first moviment, remove time moviment");
                                                    _logic.DbMethods.updateMovimentInsertType(dtMovementsOfDay.Rows[0]["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                                }
                                            }
                                            else if (date > dateLastMoviment)//Está na posição de ponto
                                            {
                                                // A clocking later than all others takes over the
                                                // exit time slot, with the same demotion rule
                                                // applied to the previous last movement.
                                                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Moviment after last moviment, this will be time moviment");
                                                isTimeMovement = true;
                                                insertType = 1;
                                                // For example, if the day holds 08:00 and 17:00,
                                                // both with insert type 1, a new clocking at 17:30
                                                // becomes time and the 17:00 movement is rewritten
                                                // to access only.
                                                if (dtMovementsOfDay.Rows[dtMovementsOfDay.Rows.Count - 1]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment)//se era de ponto, atualiza para acesso
                                                {
                                                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Update last moviment, remove time moviment");
                                                    _logic.DbMethods.updateMovimentInsertType(dtMovementsOfDay.Rows[dtMovementsOfDay.Rows.Count - 1]["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                                }

                                            }

                                        }
                                        else
                                        {
                                            //se NÃO existir movimentos, não faz nada
                                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Does not exist moviments, this will be time moviment");
                                            // The first movement of the day always takes a time
                                            // slot.
                                            isTimeMovement = true;
                                            insertType = 1;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exe) { Log.Error(exe.Message ?? "", exe); }
                    }
                    #region check pre approved
                    // A movement is pre-approved unless the schedule check below finds it outside
                    // the allowed hours.
                    bool preApproved = true;
                    // Only the one fixed schedule identifier skips this block. No schedule check
                    // is run for it, so the movement stays pre-approved.
                    if (idSchedule != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af")
                    {
                        //Só verificar se o parâmetro requiredApprovalMovementsoutsideSchedule estiver ativo
                        bool requiredApprovalMovementsoutsideSchedule = _logic.Parameters.ParametersDto.RequiredApprovalMovementsOutsideSchedule;
                        // The global parameter can be overridden per employee, but only when the
                        // employee row has differentParameters set.
                        DataTable dtEmployeeData = _logic.DbMethods.getEmployee(idEmployee);
                        if (dtEmployeeData != null && dtEmployeeData.Rows.Count > 0 && Convert.ToBoolean(dtEmployeeData.Rows[0]["differentParameters"]))
                        {
                            DataTable employeeParameters = _logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (employeeParameters != null && employeeParameters.Rows.Count > 0)
                            {
                                // Every row is scanned, so if the name appears more than once, the
                                // last matching row wins. A value that cannot be read counts as
                                // true here.
                                for (int i = 0; i < employeeParameters.Rows.Count; i++)
                                {
                                    if (employeeParameters.Rows[i]["name"].ToString() == "requiredApprovalMovementsOutsideSchedule")
                                    {
                                        requiredApprovalMovementsoutsideSchedule = SharedUtils.GetBool(employeeParameters.Rows[i]["value"], true);
                                    }
                                }
                            }
                        }
                        // Without the requirement, or for an exempt schedule (Isento), the
                        // movement stays pre-approved.
                        if (requiredApprovalMovementsoutsideSchedule)
                        {
                            Schedules schedule = new Schedules(_logic, idSchedule);
                            if (!schedule.SchedulesDto.Isento)
                            {
                                // The working day is computed the same way as in the absence
                                // block: HourToChangeDay, optionally moved back one day.
                                DateTime startDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                startDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                startDay = startDay.AddHours(schedule.SchedulesDto.HourToChangeDay.Hour).AddMinutes(schedule.SchedulesDto.HourToChangeDay.Minute);
                                if (schedule.SchedulesDto.StartPreviousDay)
                                    startDay = startDay.AddDays(-1);

                                DateTime endDay = startDay.AddDays(1).AddSeconds(-1);
                                DateTime entryHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.EntryHour.Hour,
                                    schedule.SchedulesDto.EntryHour.Minute, schedule.SchedulesDto.EntryHour.Second);
                                // This folds the scheduled entry into the working day. For
                                // example, with the day running from 22:00 on the previous date to
                                // 21:59:59, an entry at 23:00 on the movement's date lies after
                                // endDay and is moved back to 23:00 on the previous date.
                                if (entryHour < startDay)//Se estiver antes da hora de início do dia, acresce um dia
                                    entryHour = entryHour.AddDays(1);

                                if (entryHour > endDay)
                                    entryHour = entryHour.AddDays(-1);

                                // StartEntryHour is used as a duration before the entry, not as a
                                // clock time. For example, entry 09:00 with StartEntryHour 01:30
                                // gives 07:30.
                                DateTime startEntryHour =
                                    entryHour.AddHours(-schedule.SchedulesDto.StartEntryHour.Hour)
                                    .AddMinutes(-schedule.SchedulesDto.StartEntryHour.Minute)
                                    .AddSeconds(-schedule.SchedulesDto.StartEntryHour.Second);

                                // The exit hour gets the same folding into the working day as the
                                // entry hour.
                                DateTime exitHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.ExitHour.Hour,
                                    schedule.SchedulesDto.ExitHour.Minute, schedule.SchedulesDto.ExitHour.Second);
                                if (exitHour < startDay)//Se estiver antes da hora de início do dia, acresce um dia
                                    exitHour = exitHour.AddDays(1);

                                if (exitHour > endDay)
                                    exitHour = exitHour.AddDays(-1);

                                // StopExitHour is a duration after the exit. For example, exit
                                // 18:00 with StopExitHour 02:00 gives an accepted range ending at
                                // 20:00.
                                DateTime stopExitHour =
                                    exitHour.AddHours(schedule.SchedulesDto.StopExitHour.Hour)
                                    .AddMinutes(schedule.SchedulesDto.StopExitHour.Minute)
                                    .AddSeconds(schedule.SchedulesDto.StopExitHour.Second);

                                // A clocking before the start of the entry tolerance or after the
                                // end of the exit tolerance is not pre-approved.
                                if (date < startEntryHour || date > stopExitHour)
                                {
                                    preApproved = false;
                                }
                                else if (moveType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53" || moveType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                                {
                                    // Only the two fixed movement types listed above are checked
                                    // against the schedule's breaks. Other types inside the
                                    // working hours stay pre-approved.
                                    bool inScheduleBreak = false;
                                    // Breaks must be loaded for this working day before BreaksList
                                    // is read. A schedule with no breaks leaves the movement
                                    // pre-approved.
                                    schedule.LoadScheduleBreaks(startDay, endDay);
                                    foreach (BreakDto b in schedule.SchedulesDto.BreaksList)
                                    {
                                        // Each break that does not contain the clocking clears
                                        // preApproved. As a result, with two breaks, a time inside
                                        // one of them still sets the flag false when the other is
                                        // checked.
                                        if (date < b.StartEntryHourDate || date > b.StopExitHourDate)
                                        {
                                            preApproved = false;
                                        }
                                        else
                                        {
                                            inScheduleBreak = true;
                                        }
                                    }
                                    // This restores approval when the clocking lies inside at
                                    // least one break, which undoes the false set by the other
                                    // breaks.
                                    if (inScheduleBreak && !preApproved)
                                    {
                                        //se estiver num intervalo de folga do horário, de certeza que tem de ser aceite
                                        preApproved = true;
                                    }
                                }
                            }//se não for isento


                        }
                    }
                    #endregion

                    // The movement is inserted with the computed flags, insertType and approval,
                    // using the AccessControl source and the current user's id. The id is read
                    // from the returned Data.
                    string id = _logic.Core.AddMovementDto(date, Guid.Parse(idEmployee), MovementSource.AccessControl, Guid.Parse(moveType),
                        Guid.Parse(idDevice), photo, false, false, "", _logic.EmployeeDetails.User.IdUsers, workCode, 1,
                        null, "", insertType, 0, 0, 0, preApproved, "", null, null, -1, isTimeMovement, isAccessMovement, true, -1, "", "", "", "", "", false, "", false, null, false).Data.IdMoviments.ToString();
                    // On success this id is the only return path. The "-1" return below covers
                    // duplicates and failures.
                    return id;
                }
            }
            catch (Exception e)
            {
                Log.Error("Error add moviment: " + e.Message, e);
            }
            // Reached when the duplicate check fails or an exception was logged. Callers cannot
            // tell these two cases apart.
            return "-1";
        }
        

        /// <summary>
        /// The movement is found by employee and exact date. The caller's ScheduleDto must already
        /// carry the day boundaries, entry and exit dates and tolerance dates, because nothing here
        /// recomputes them. Returns the movement id, or "-1" if none matches.
        /// </summary>
        public string UpdateMovement(
            DateTime movementDate,
            string idEmployees,
            string movementType,
            ScheduleDto schedule,
            ReasonDto reasonDto)
        {
            // When no row matches, the method returns before any update, so the type change below
            // is never written.
            DataTable dt = _logic.DbMethods.GetMoviment(idEmployees, movementDate);
            if (dt == null || dt.Rows.Count == 0)
            {
                return "-1";
            }

            // Only the first matching row is used if several movements share the date.
            DataRow row = dt.Rows[0];
            string idMoviments = row["idMoviments"].ToString();
            string aprovmentLevel = row["aprovmentLevel"].ToString();
            string workCode = row["workCode"].ToString();
            // These readings use defaults when the value cannot be read: manual classification and
            // time default to true, while access and differentParameters default to false.
            bool manualyClassified = SharedUtils.GetBool(row["manualyClassified"], true);
            bool isTimeMovement = SharedUtils.GetBool(row["isTimeMoviment"], true);
            bool isAccessMovement = SharedUtils.GetBool(row["isAccessMoviment"], false);
            string insertType = row["insertType"].ToString();
            bool differentParams = SharedUtils.GetBool(row["differentParameters"], false);

            // The new type is saved before any check. A failure in the later steps does not roll
            // it back.
            _logic.DbMethods.updateMovimentType(idMoviments, movementType);

            // Approval is only re-evaluated while the approval level is "0" and a schedule applies
            // to that day. Otherwise the stored approval is left as it is.
            if (aprovmentLevel == "0" && schedule.EmployeeHasSchedule)  // só entra se tiver schedule que se aplique àquele dia (sem bolsa)
            {
                // testes para ver se é preaprovado ainda
                bool preApproved = true;

                // Buscar parâmetro pelos possíveis de empregado
                bool isRequired = _logic.Parameters.ParametersDto.RequiredApprovalMovementsOutsideSchedule;
                // The employee-level override uses the movement row's differentParameters column
                // instead of reading the employee record as AddMovement does.
                if (differentParams)
                {
                    DataTable empParams = _logic.DbMethods.GetEmployeesParameters(idEmployees);
                    if (empParams != null)
                    {
                        // The first matching parameter row wins, and an unreadable value counts as
                        // false here, unlike the default of true used in AddMovement.
                        var param = empParams.AsEnumerable()
                            .FirstOrDefault(r => r.Field<string>("name") == "requiredApprovalMovementsOutsideSchedule");
                        if (param != null)
                        {
                            // When the employee has no such parameter row, the global setting read
                            // above stays in force.
                            isRequired = SharedUtils.GetBool(param["value"], false);
                        }
                    }
                }

                // The approval flag is written only inside this branch. If no check is required,
                // or the schedule is exempt, nothing is written.
                if (isRequired && !schedule.Isento)
                {
                    // verifica se o movimento está fora das horas do horário, ou no caso de intervalos, fora deste
                    if (movementDate < schedule.StartEntryHourDate || movementDate > schedule.StopExitHourDate)
                    {
                        // SE NÃO ESTÁ DENTRO DO HORÁRIO, E NÃO É INTERVALO, ENTÃO NÃO ESTÁ PREAPROVADO
                        preApproved = false;
                    }
                    else if (movementType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53" || movementType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                    {
                        // The break rule matches AddMovement: any break that misses the clocking
                        // clears the flag, and being inside any break restores it.
                        bool inScheduleBreak = false;
                        // An empty list triggers loading through GetScheduleBreaks, which also
                        // caches the result on the caller's ScheduleDto.
                        if (schedule.BreaksList.Count == 0)
                        {
                            schedule.BreaksList = GetScheduleBreaks(schedule);
                        }

                        // For example, with breaks at 12:00–13:00 and 16:00–16:15, a clocking at
                        // 12:30 is outside the second break and clears the flag, but the first
                        // break sets inScheduleBreak, so it ends approved.
                        foreach (BreakDto breakDto in schedule.BreaksList)
                        {
                            // se prétendo dar uma pausa mas não corresponder às horas certas da pausa, não está preaprovado
                            if (movementDate < breakDto.StartEntryHourDate || movementDate > breakDto.StopExitHourDate)
                            {
                                preApproved = false;
                            }
                            else
                            {
                                inScheduleBreak = true;
                            }
                        }

                        // With no breaks at all the loop never runs, so preApproved stays true.
                        if (inScheduleBreak && !preApproved)
                        {
                            // SE ESTÁ NA HORA DO INTERVALO, PREAPROVADO
                            preApproved = true;
                        }
                    }

                    // update de aprovado ou não
                    _logic.DbMethods.updateMovimentApproved(idMoviments, preApproved);
                }
            }

            // se o movimento for da primeira, gerar contingentes
            if (SharedUtils.IsWorkCodeMovement(workCode) &&
                reasonDto != null &&
                schedule.EmployeeHasSchedule)
            {
                // The absence rules mirror AddMovement but use the prepared schedule dates: the
                // working-day bounds from StartOfDay and EndOfDay, and the exact entry or exit
                // hour.
                Guid reasonApprovedGuid = reasonDto.IdReasons;

                // The classification uses the new movement type, so changing a movement from exit
                // to entry can create an absence on the other side of the shift.
                if (SharedUtils.IsEntryMovement(movementType))
                {
                    //Verificar se o movimento é maior que a entrada e se não tem movimentos entre a entrada e o inicio do dia
                    DataTable dtMovementsOfDay = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, schedule.StartOfDay, movementDate.AddSeconds(-1), false);
                    // For example, with the day starting at 05:00 and entry at 09:00, a clocking
                    // changed to an entry at 09:40 with nothing from 05:00 to 09:39:59 qualifies.
                    if (dtMovementsOfDay != null && dtMovementsOfDay.Rows.Count == 0 && movementDate > schedule.EntryHourDate)
                    {
                        // Unlike AddMovement, there is no ten-minute margin here. Only absences
                        // overlapping exactly the entry-to-clocking span block the new one.
                        DataTable dtlastEmployeeAbsences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployees, schedule.EntryHourDate, movementDate);
                        if (dtlastEmployeeAbsences == null || dtlastEmployeeAbsences.Rows.Count == 0)
                        {
                            //verificar se impede aceitar pelos contingentes
                            if (CheckReasonsContingent(idEmployees, "", reasonApprovedGuid.ToString(), schedule.EntryHourDate, movementDate, false, true) == "")
                            {
                                ProcessAbsencesToDB(Guid.Parse(idEmployees), schedule.EntryHourDate, movementDate, reasonApprovedGuid, "", true, true, Guid.Empty, false, "", true, true, out List<Guid> _);
                            }
                        }
                    }
                }
                else if (SharedUtils.IsExitMovement(movementType))
                {
                    //Verificar se o movimento é menor que a saída e se não tem movimentos entre o movimento e o fim do dia
                    DataTable dtMovementsOfDay = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, movementDate.AddSeconds(1), schedule.EndOfDay, false);
                    // For an exit, there must be nothing from one second after the clocking to the
                    // end of the working day, and the clocking must precede the scheduled exit.
                    if (dtMovementsOfDay != null && dtMovementsOfDay.Rows.Count == 0 && movementDate < schedule.ExitHourDate)
                    {
                        // The search covers exactly the clocking-to-exit span, for example 16:30
                        // to 18:00, with no margin.
                        DataTable dtlastEmployeeAbsences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployees, movementDate, schedule.ExitHourDate);
                        if (dtlastEmployeeAbsences == null || dtlastEmployeeAbsences.Rows.Count == 0)
                        {
                            //verificar se impede aceitar pelos contingentes
                            if (CheckReasonsContingent(idEmployees, "", reasonApprovedGuid.ToString(), movementDate, schedule.ExitHourDate, false, true) == "")
                            {
                                ProcessAbsencesToDB(Guid.Parse(idEmployees), movementDate, schedule.ExitHourDate, reasonApprovedGuid, "", true, true, Guid.Empty, false, "", true, true, out List<Guid> _);
                            }

                        }
                    }
                }
            }

            // testar se é movimento de acesso ou ponto conforme mudanças no movimento
            try
            {
                // This stays 0 unless the position rule in the last branch gives the movement a
                // time slot.
                int newInsertType = 0;
                // The three branches are tried in order and at most one runs. Manually classified
                // movements are never reclassified, and only movements stored as both time and
                // access qualify.
                if (!manualyClassified && isTimeMovement && isAccessMovement && _logic.Parameters.ParametersDto.AccessTimeMovimentWithWorkCode)
                {
                    // This uses the stored work code, not the new type. A non-neutral code makes
                    // the movement access only.
                    if (workCode != "0" && workCode != "1" && workCode != "" && workCode != "-1")
                    {
                        //Significa que já foi a classificação de um movimento de ponto e que alterar o código de trabalho é irrelevante, portanto será de acesso
                        _logic.DbMethods.updateMovimentInsertType(idMoviments, 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                    }
                }
                else if (!manualyClassified && isTimeMovement && isAccessMovement && _logic.Parameters.ParametersDto.TimeBetweenAccessMovs > 0)
                {
                    // Only exits look ahead. A later non-manual movement within the gap turns both
                    // this exit and that movement into access only.
                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "TimeBetweenAccessMovs has value:" + _logic.Parameters.ParametersDto.TimeBetweenAccessMovs.ToString());
                    //verificar se o tipo de movimento a alterar é de saída, caso contrário
                    if (SharedUtils.IsExitMovement(movementType))
                    {
                        // The window starts one second after the exit and ends the configured
                        // number of minutes later. For example, with a gap of 5 and an exit at
                        // 12:00, it covers 12:00:01 to 12:05.
                        DataTable dtMovementsOfDay = _logic.DbMethods.GetLastEmployeeMovimentsFromintervalAll(idEmployees, movementDate.AddSeconds(1), movementDate.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenAccessMovs), true, movementDate);
                        if (dtMovementsOfDay != null && dtMovementsOfDay.Rows.Count > 0)
                        {
                            // This records whether any neighbour could be changed. Manually
                            // classified neighbours are left alone and do not count.
                            bool updated = false;
                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee has moviments in period of time access. Update moviments to access only");
                            foreach (DataRow dr in dtMovementsOfDay.Rows)
                            {
                                // This reads the column without a default, so a DBNull value
                                // throws and is caught by the outer handler.
                                if (!Convert.ToBoolean(dr["manualyClassified"]))
                                {
                                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Movs are not manualyClassified");
                                    updated = true;
                                    _logic.DbMethods.updateMovimentInsertType(dr["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                    // Only the first non-manual neighbour in row order is demoted.
                                    break;//break se passar pelo menos num movimento
                                }
                            }
                            // The exit itself is demoted only when a neighbour was. If every
                            // neighbour was manually classified, nothing changes.
                            if (updated)
                            {
                                _logic.DbMethods.updateMovimentInsertType(idMoviments, 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                            }
                            else
                            {
                                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "There are no movs not manualy classified in DataTable interval");
                            }

                        }
                        else
                        {
                            //comporta-se como ponto apenas se não tiver um movimento de acesso antes e depois
                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee does not have moviments in the selected time, moviment will be time moviment");
                        }
                    }
                    else
                    {
                        Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Moviment is entry, don't check if is access mov");
                    }
                }
                else if ((insertType == "1" || aprovmentLevel == "0") && !manualyClassified && isTimeMovement && isAccessMovement)
                {
                    //se for movimento de classificar inicio e fim, os movimentos do meio serão sempre acesso, alterar para ponto apenas se for o primeiro ou o último no dia
                    try
                    {
                        // The position rule applies when the movement was a time-slot movement or
                        // is still at approval level "0".
                        if (isTimeMovement && isAccessMovement)//verifica apenas para os que são abertos
                        {
                            // Starting from access only, the position check below can restore
                            // time.
                            isTimeMovement = false;
                            // The day is read from the prepared StartOfDay and EndOfDay. The
                            // stored movement is included, so it can itself be the first or last
                            // row.
                            DataTable dtMovementsOfDay = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, schedule.StartOfDay, schedule.EndOfDay, false);
                            if (dtMovementsOfDay.Rows.Count > 0)
                            {
                                // As in AddMovement, this relies on the rows being in date order.
                                DateTime dateFirstMoviment = Convert.ToDateTime(dtMovementsOfDay.Rows[0]["date"]);
                                DateTime dateLastMoviment = Convert.ToDateTime(dtMovementsOfDay.Rows[dtMovementsOfDay.Rows.Count - 1]["date"]);
                                // The comparison is inclusive because the movement being updated
                                // may itself be the earliest row. For example, with rows at 08:00
                                // and 17:00, updating the 08:00 movement keeps it as time.
                                if (movementDate <= dateFirstMoviment)//Está na posição de ponto
                                {
                                    isTimeMovement = true;
                                    newInsertType = 1;
                                    // Checking movementDate against the first date stops the
                                    // movement from demoting itself when it already is the first
                                    // row.
                                    if (dtMovementsOfDay.Rows[0]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment && movementDate != dateFirstMoviment)//se era de ponto, atualiza para acesso
                                    {
                                        _logic.DbMethods.updateMovimentInsertType(dtMovementsOfDay.Rows[0]["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                    }
                                }
                                else if (movementDate >= dateLastMoviment)
                                {
                                    // This is the symmetric case for the latest movement of the
                                    // day, with the same check against self-demotion.
                                    isTimeMovement = true;
                                    newInsertType = 1;
                                    // For example, if rows are 08:00, 12:00 and 17:00 (type 1) and
                                    // the 12:00 movement is moved to 18:00, it becomes time and
                                    // the 17:00 movement is demoted to access.
                                    if (dtMovementsOfDay.Rows[dtMovementsOfDay.Rows.Count - 1]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment && movementDate != dateLastMoviment)//se era de ponto, atualiza para acesso
                                    {
                                        _logic.DbMethods.updateMovimentInsertType(dtMovementsOfDay.Rows[dtMovementsOfDay.Rows.Count - 1]["idMoviments"].ToString(), 0, false, true, "36fed3ea-aede-4fa4-b826-b2e647d372b4");
                                    }
                                }
                            }
                            else
                            {
                                // This is reached only when the day query returns no rows. The
                                // movement then keeps a time slot.
                                isTimeMovement = true;
                                newInsertType = 1;
                            }
                            // A movement that ends between the first and last is stored with the
                            // fixed access movement type, overriding the type saved at the start
                            // of the method.
                            if (!isTimeMovement)
                            {
                                movementType = "36fed3ea-aede-4fa4-b826-b2e647d372b4";
                            }
                            // Writes insert type, time flag, access flag and type together. The
                            // access flag is the one read from the row, which is true on this
                            // path.
                            _logic.DbMethods.updateMovimentInsertType(idMoviments, newInsertType, isTimeMovement, isAccessMovement, movementType);
                        }

                    }
                    catch (Exception er)
                    {
                        // A failure in the position rule is logged. Movements already demoted
                        // above stay changed.
                        Log.Error("", er);
                    }
                }
            }
            catch (Exception er)
            {
                // Errors from the other branches are logged, and the method still returns the id
                // because the type change was already saved.
                Log.Error("", er);
            }
            // A successful lookup always returns the stored id, whatever happened in the later
            // steps.
            return idMoviments;
        }
        /// <summary>
        /// Returns the employee's movements without work code for the working day that contains
        /// date, or null if an exception occurs. The body only uses date, idEmployees, start and
        /// stop.
        /// </summary>
        public DataTable GetMovimentsFromDate(DateTime date, string idEmployees, bool needCheckSchedule, DateTime hourToChangeDaySchedule,
            DateTime start, DateTime stop, bool startPreviousDay, ref DataTable dtSchedule)
        {
            // This stays null if the schedule lookup or the query throws, so callers must handle a
            // null table.
            DataTable dt = null;
            try
            {
                //Carregar dicionário com horários
                var dicSchedules = GetSchedulesDictionary(Guid.Parse(idEmployees), date.AddDays(-2), SharedUtils.GetEndDay(date.AddDays(2)));
                // The dictionary is loaded from two days before to the end of two days after, and
                // is keyed by calendar date. When that date has a schedule, its StartOfDay and
                // EndOfDay replace the passed start and stop.
                if (dicSchedules.ContainsKey(date.Date))
                {
                    start = dicSchedules[date.Date].StartOfDay;
                    stop = dicSchedules[date.Date].EndOfDay;
                }
                // Without a schedule entry, the caller's start and stop are used unchanged as the
                // query range.
                dt = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, start, stop, false);

            }
            catch (Exception e)
            { Log.Error("", e); }
            // The table comes straight from the query, so any ordering of rows is whatever the
            // query provides.
            return dt;
        }

    }


}
