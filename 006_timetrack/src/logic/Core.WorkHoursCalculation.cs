/*
 * Computes a day's attendance figures from an employee's clock movements and schedule: effective
 * work hours from entry/exit pairs, break time from exit/entry gaps, absence totals, and the
 * placement of real movements into ten expected slots of a work resume. Before pairing, each
 * movement time is adjusted by CheckMovementParameters against the schedule's tolerance windows. A
 * later pass uses GetCorrectBreak to credit overlong breaks as work. The AutomaticCloseDays
 * methods use the work-hour totals to decide whether to insert an automatic exit movement for an
 * employee whose last movement is an entry, and optionally a task-stop movement before it. Most
 * steps depend on flags read from _logic.Parameters.ParametersDto on each call.
 */
using DataLayer;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Enums;
using static time.track.utils.Shared;
using Utils = time.track.logic.Utils;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Places each real movement into one of ten slots, which become properties M1 to M10.
        /// Movements are taken in time order, and each one claims the unclaimed expected slot
        /// nearest to it in absolute time. If none is free, it takes the first free slot of the
        /// ten. Filled slots are then rewritten so their values rise in time order while keeping
        /// which slots are filled. Last, every slot is written to workResume by reflection.
        /// </summary>
        public static void FillWorkResumeDtoWithMovements(ScheduleDto schedule, List<MovementDto> realMovementsList, WorkResumeDto workResume)
        {
            // Comes back sorted. Only the first ten entries can take part in matching.
            List<DateTime> expectedMovesList = GetExpectedMovements(schedule);

            // Sorting here means earlier movements claim slots first, so a later movement can
            // never take a slot that an earlier one already holds.
            List<DateTime> realMovesList = realMovementsList
                .Select(m => m.Date)
                .OrderBy(d => d)
                .ToList();

            DateTime?[] assignedMoves = new DateTime?[10];
            bool[] isAssigned = new bool[10];

            foreach (DateTime realMove in realMovesList)
            {
                int bestMatch = -1;
                TimeSpan smallestDif = TimeSpan.MaxValue;

                // Example: expected 09:00, 13:00, 14:00, 18:00 and real 09:05, 13:10, 13:55,
                // 18:02. The 09:05 move takes slot 0 (5 min away). The 13:10 move takes slot 1.
                // The 13:55 move takes slot 2, since slot 1 is already claimed. The 18:02 move
                // takes slot 3.
                for (int i = 0; i < expectedMovesList.Count && i < 10; i++)
                {
                    if (isAssigned[i])
                        continue;

                    TimeSpan diff = (expectedMovesList[i] - realMove).Duration();
                    if (diff < smallestDif)
                    {
                        smallestDif = diff;
                        bestMatch = i;
                    }
                }

                // Reached when every expected slot is claimed or the schedule gives none. The
                // movement then takes the first free slot, which can lie past the expected ones.
                // Once all ten slots are filled, any further movements keep bestMatch at -1 and
                // are dropped.
                if (bestMatch == -1)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (!isAssigned[i])
                        {
                            bestMatch = i;
                            break;
                        }
                    }
                }

                if (bestMatch != -1 && bestMatch < 10)
                {
                    assignedMoves[bestMatch] = realMove;
                    isAssigned[bestMatch] = true;
                }
            }

            // Nearest matching can leave slots out of time order. Example: expected 09:00, 12:00,
            // 13:00 and real 12:40, 12:50. The 12:40 move takes slot 2 (20 min from 13:00), and
            // the 12:50 move then takes slot 1. This pass swaps them so slot 1 holds 12:40 and
            // slot 2 holds 12:50.
            var orderedMoves = assignedMoves.Where(x => x.HasValue).OrderBy(x => x.Value).ToList();
            int orderedIndex = 0;
            for (int i = 0; i < 10; i++)
            {
                if (assignedMoves[i].HasValue)
                {
                    assignedMoves[i] = orderedMoves[orderedIndex++];
                }
            }

            for (int i = 0; i < 10; i++)
            {
                // The property is looked up by name. A slot whose Mn property does not exist on
                // WorkResumeDto is skipped rather than failing.
                var prop = typeof(WorkResumeDto).GetProperty($"M{i + 1}");
                if (prop == null)
                    continue;
                // Empty slots get SharedUtils.GetMinimunDate() instead of null, so readers of M1
                // to M10 must treat that value as "no movement".
                prop.SetValue(workResume, assignedMoves[i] ?? SharedUtils.GetMinimunDate());
            }
        }

        /// <summary>
        /// Builds the sorted list of times at which the schedule expects movements. It contains the
        /// entry, the start and end of each break whose ProccessTimeAndMovs is false, and the exit,
        /// so it always has at least two items. Example: entry 09:00, one break 13:00 to 14:00 and
        /// exit 18:00 give four times.
        /// </summary>
        public static List<DateTime> GetExpectedMovements(ScheduleDto schedule)
        {
            var list = new List<DateTime>();

            // 1st => start time
            list.Add(schedule.EntryHourDate);

            // breaks
            if (schedule.BreaksList != null && schedule.BreaksList.Count > 0)
            {
                foreach (var br in schedule.BreaksList)
                {
                    // Breaks flagged ProccessTimeAndMovs add no expected points, so movements
                    // taken during them are matched to other slots.
                    if (!br.ProccessTimeAndMovs)
                    {
                        list.Add(br.EntryHourDate);
                        list.Add(br.ExitHourDate);
                    }
                }
            }

            // last => end time
            list.Add(schedule.ExitHourDate);
            // The exit is appended after the breaks. Sorting restores time order and also orders
            // breaks by time, whatever their order in BreaksList.
            list.Sort();

            return list;
        }

        /// <summary>
        /// Returns true only when at least one absence row has an idReason that
        /// SharedUtils.IsSystemFault rejects, so rows for system faults alone give false. The out
        /// table holds the full query result, system-fault rows included, and is set even when the
        /// result is false.
        /// </summary>
        public bool IsEmployeeOnAbsenceForDate(string idEmployee, DateTime date, out DataTable employeeAbsences, DateTime start, DateTime stop, bool isento)
        {
            employeeAbsences = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee,start,stop,date, isento, false);

            if (employeeAbsences != null && employeeAbsences.Rows.Count > 0)
            {
                for (int i = 0; i < employeeAbsences.Rows.Count; i++)
                {
                    if (!SharedUtils.IsSystemFault(employeeAbsences.Rows[i]["idReason"].ToString()))
                    {
                        return true;
                    }
                }
            }

            return false;

        }

        /// <summary>
        /// numberOfDays comes from the first returned row only. It stays 0 when the table is null
        /// or empty, and the method then returns false.
        /// </summary>
        public bool IsEmployeeOnVacations(string idEmployee, DateTime date, out int numberOfDays)
        {
            numberOfDays = 0;
            DataTable dtTimeFaults = _logic.DbMethods.GetEmployeeVacationFromDate(idEmployee, date);

            // With a null table, the null-conditional yields null, so the comparison is false and
            // no exception is thrown.
            if (dtTimeFaults?.Rows.Count > 0)
            {
                numberOfDays = Convert.ToInt32(dtTimeFaults.Rows[0]["numberDays"]);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks the rows in the order given and pairs each exit with the latest open entry. A
        /// second entry before an exit replaces the start, and an exit with no open entry adds
        /// nothing. Example: IN 09:00, OUT 13:00, IN 14:00, OUT 18:00 gives 8h. IN 09:00, IN 09:30,
        /// OUT 12:00 gives 2h30. The break-tolerance credit and the driver hour follow, and
        /// rounding comes last.
        /// </summary>
        public TimeSpan CalculateWorkHours(DataTable moviments, ScheduleDto schedule, bool driveHour)
        {
            TimeSpan sumEffective = new TimeSpan(0);

            // Holds DateTime.MinValue until the first entry. It is never read before then, because
            // exitMovement starts true and blocks pairing.
            DateTime deltaDate = new DateTime();
            bool exitMovement = true;

            foreach (DataRow dr in moviments.Rows)
            {
                // The column check lets tables without an ignoreMove column be processed, with
                // every row counted.
                if (moviments.Columns.Contains("ignoreMove") && SharedUtils.GetBool(dr["ignoreMove"]))
                {
                    continue;
                }
                string currentMovimentType = dr["movimentType"].ToString();
                DateTime movimentDate = SharedUtils.GetDateTime(dr["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                // The schedule adjustment happens before pairing, so tolerance snapping and
                // clamping change the summed durations.
                movimentDate = CheckMovementParameters(movimentDate, schedule);

                if (SharedUtils.IsEntryMovement(currentMovimentType))
                {
                    //entryMovement and exitMovement variables are necessary in case the user has bad moves (e.g. IN OUT IN) to ensure the behaviour as before
                    //all users have the same moves order
                    exitMovement = false;
                    deltaDate = movimentDate;
                }
                else if (SharedUtils.IsExitMovement(currentMovimentType))
                {
                    // Covers a leading OUT or an OUT OUT run: only the first exit after an entry
                    // closes the pair.
                    if (!exitMovement)
                    {
                        //paired IN OUT
                        exitMovement = true;
                        sumEffective += movimentDate - deltaDate;
                    }
                }
            }

            if (schedule != null)
            {
                // Needs more than two rows so that at least one exit can sit between movements.
                // The loop checks every adjacent exit followed by an entry, reading dates with the
                // seconds rule but without CheckMovementParameters.
                if (_logic.Parameters.ParametersDto.MovementsInBreakToleranceCountToWork && moviments.Rows.Count > 2)
                {
                    // For every IN - OUT pair inside a break, if its duration is greater than the break duration, 
                    // then set the (duration - break duration) to the IN time.

                    for (int i = 1; i < moviments.Rows.Count - 1; i++)
                    {
                        string currentMovimentType = moviments.Rows[i]["movimentType"].ToString();
                        string nextMovimentType = moviments.Rows[i + 1]["movimentType"].ToString();

                        if (SharedUtils.IsExitMovement(currentMovimentType) && SharedUtils.IsEntryMovement(nextMovimentType))
                        {
                            DateTime currentExitMovimentDate = SharedUtils.GetDateTime(moviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                            DateTime currentEntryMovimentDate = SharedUtils.GetDateTime(moviments.Rows[i + 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                            //check break
                            BreakDto br = GetCorrectBreak(schedule, currentExitMovimentDate);
                            // A gap with no matching break gets no credit.
                            if (br != null)
                            {
                                TimeSpan movementTime = currentEntryMovimentDate - currentExitMovimentDate;

                                // Example: break duration 1h and a gap from 13:00 to 14:20 give
                                // diff = 20 min. It is added when 20 is less than the
                                // minutes-of-day of the break's StartEntryHourDate; for a 12:30
                                // start that is 750. A gap no longer than the break adds nothing.
                                if (movementTime > br.TsDuration)
                                {
                                    TimeSpan diff = movementTime - br.TsDuration;
                                    if (diff.TotalMinutes < br.StartEntryHourDate.TimeOfDay.TotalMinutes)
                                    {
                                        sumEffective = sumEffective.Add(diff);
                                    }
                                }
                            }

                        }
                    }
                }
            }

            //add one hour when it is a driver
            if (driveHour)
            {
                // The driver hour is added before rounding, so it is rounded together with the
                // worked time.
                sumEffective = sumEffective.Add(new TimeSpan(1, 0, 0));
            }

            // Final rounding is delegated to Utils.RoundEffectiveHours using the current logic
            // context.
            return Utils.RoundEffectiveHours(_logic, sumEffective);
        }

        /// <summary>
        /// Same pairing, break credit and driver hour as CalculateWorkHours, but over MovementDto
        /// items taken in list order, with dates from SharedUtils.GetCorrectMovementDate. It also
        /// doubles the total on Saturdays when HoursOnSaturdayCountDouble is set.
        /// </summary>
        public TimeSpan CalculateWorkHoursDto(List<MovementDto> movementsList, ScheduleDto schedule, bool driveHour)
        {
            TimeSpan sumEffective = new TimeSpan(0);

            DateTime deltaDate = new DateTime();
            bool exitMovement = true;

            foreach (MovementDto mov in movementsList)
            {
                // Skipped movements neither open nor close a pair, so an ignored exit leaves the
                // prior entry open for the next exit.
                if (mov.IgnoreMove)
                {
                    continue;
                }

                DateTime movimentDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, mov);

                movimentDate = CheckMovementParameters(movimentDate, schedule);

                if (SharedUtils.IsEntryMovement(mov.MovimentType))
                {
                    //entryMovement and exitMovement variables are necessary in case the user has bad moves (e.g. IN OUT IN) to ensure the behaviour as before
                    //all users have the same moves order
                    exitMovement = false;
                    deltaDate = movimentDate;
                }
                else if (SharedUtils.IsExitMovement(mov.MovimentType))
                {
                    if (!exitMovement)
                    {
                        //paired IN OUT
                        exitMovement = true;
                        sumEffective += movimentDate - deltaDate;
                    }
                }
            }

            if (schedule != null)
            {
                // Mirrors the table version: each adjacent exit followed by an entry is checked,
                // using dates that have not passed through CheckMovementParameters.
                if (_logic.Parameters.ParametersDto.MovementsInBreakToleranceCountToWork && movementsList.Count > 2)
                {
                    // For every IN - OUT pair inside a break, if its duration is greater than the break duration, 
                    // then set the (duration - break duration) to the IN time.

                    for (int i = 1; i < movementsList.Count - 1; i++)
                    {
                        MovementDto currentExitMov = movementsList[i];
                        MovementDto nextEntryMov = movementsList[i + 1];

                        Guid currentMovimentType = currentExitMov.MovimentType;
                        Guid nextMovimentType = nextEntryMov.MovimentType;

                        if (SharedUtils.IsExitMovement(currentMovimentType) && SharedUtils.IsEntryMovement(nextMovimentType))
                        {
                            DateTime currentExitMovimentDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, currentExitMov);
                            DateTime currentEntryMovimentDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, nextEntryMov);

                            //check break
                            BreakDto br = GetCorrectBreak(schedule, currentExitMovimentDate);
                            if (br != null)
                            {
                                TimeSpan movementTime = currentEntryMovimentDate - currentExitMovimentDate;

                                if (movementTime > br.TsDuration)
                                {
                                    TimeSpan diff = movementTime - br.TsDuration;
                                    // Compared against the minutes-of-day of the break's
                                    // StartEntryHourDate. Example: diff 20 min with a 12:30 start
                                    // (750) is credited.
                                    if (diff.TotalMinutes < br.StartEntryHourDate.TimeOfDay.TotalMinutes)
                                    {
                                        sumEffective = sumEffective.Add(diff);
                                    }
                                }
                            }

                        }
                    }
                }
            }

            //add one hour when it is a driver
            if (driveHour)
            {
                sumEffective = sumEffective.Add(new TimeSpan(1, 0, 0));
            }

            // Doubling comes after the driver hour and before rounding. Example: 4h worked plus
            // the 1h driver hour gives 5h, which becomes 10h on a Saturday.
            if (_logic.Parameters.ParametersDto.HoursOnSaturdayCountDouble)
            {
                // The day of the week comes from schedule.Date, not from the movement dates.
                if (schedule != null && schedule.Date.DayOfWeek == DayOfWeek.Saturday)
                {
                    sumEffective = TimeSpan.FromTicks(sumEffective.Ticks * 2);
                }
            }

            return Utils.RoundEffectiveHours(_logic, sumEffective);
        }


        /// <summary>
        /// Returns the time unchanged when there is no schedule, the employee has no schedule, or
        /// Isento is set. Otherwise up to three flag-driven steps run in order, each seeing the
        /// result of the one before: clamp to [StartEntryHourDate, StopExitHourDate]; snap inside
        /// [EntryHourDate, StopEntryHourDate] or [StartExitHourDate, ExitHourDate] to the scheduled
        /// time; snap inside the wider [StartEntryHourDate, StopEntryHourDate] or
        /// [StartExitHourDate, StopExitHourDate].
        /// </summary>
        private DateTime CheckMovementParameters(DateTime movDate, ScheduleDto schedule)
        {
            if (schedule == null)
            {
                return movDate;
            }

            if (schedule.EmployeeHasSchedule && !schedule.Isento)
            {
                if (_logic.Parameters.ParametersDto.WorkHoursOnlyInScheduleTime)
                {
                    // Clamping first means a very early movement becomes StartEntryHourDate, which
                    // the third step can then move on to EntryHourDate.
                    if (movDate < schedule.StartEntryHourDate)
                    {
                        movDate = schedule.StartEntryHourDate;
                    }

                    if (movDate > schedule.StopExitHourDate)
                    {
                        movDate = schedule.StopExitHourDate;
                    }
                }

                //If movement is in tolerance (before or after time), the time computed will be the schedule's. 
                if (_logic.Parameters.ParametersDto.MovementsInToleranceCountToWork)
                {
                    //entry movements
                    //Up to the "stop time" of the entry, the movement counts as if it was made at the schedule's time
                    if (movDate >= schedule.EntryHourDate && movDate <= schedule.StopEntryHourDate)
                    {
                        movDate = schedule.EntryHourDate;
                    }

                    //exit movements
                    //Starting at the "start time" of the exit, the movement counts as if it was made at the schedule's time
                    if (movDate <= schedule.ExitHourDate && movDate >= schedule.StartExitHourDate)
                    {
                        movDate = schedule.ExitHourDate;
                    }
                }

                if (_logic.Parameters.ParametersDto.UseScheduleTimeIfMovementsInTolerancePeriod)
                {
                    // This window also covers early entries. Example: StartEntryHourDate 08:30
                    // moves 08:50 to the scheduled entry.
                    if (movDate >= schedule.StartEntryHourDate && movDate <= schedule.StopEntryHourDate)
                    {
                        movDate = schedule.EntryHourDate;
                    }

                    if (movDate <= schedule.StopExitHourDate && movDate >= schedule.StartExitHourDate)
                    {
                        movDate = schedule.ExitHourDate;
                    }
                }
            }
            return movDate;
        }

        /// <summary>
        /// Builds three totals from the same absences, and one absence can add to more than one of
        /// them. The return value sums absences whose reason counts to effective hours, leaving out
        /// the hours-balance reason. discountHours sums those with DiscountFromExpectedHours equal
        /// to 1. discountFromCompensatoryBreak sums those flagged for it. Example: a 2h absence
        /// that counts to effective hours and discounts from expected hours returns 2h and also
        /// sets discountHours to 2h.
        /// </summary>
        public TimeSpan GetAbsencesTotalTimeForDay(List<AbsenceWithReasonDto> listAbsences, out TimeSpan discountHours, out TimeSpan discountFromCompensatoryBreak)
        {
            discountHours = new TimeSpan(0);
            discountFromCompensatoryBreak = new TimeSpan(0);
            TimeSpan sumAbsence = new TimeSpan(0);

            // Both out values are already zero here, so callers get zeros on the early return.
            if (listAbsences == null || listAbsences.Count == 0)
                return new TimeSpan(0, 0, 0);

            foreach (AbsenceWithReasonDto abs in listAbsences)
            {
                // Only hours and minutes are used. The TimeSpan constructor rolls minutes over, so
                // 1h and 90 min becomes 2h30.
                TimeSpan currentTime = new TimeSpan(abs.Absence.Hours, abs.Absence.Minutes, 0);

                // Reads abs.Reason without a null check, so every item must carry a reason here.
                if (abs.Absence.Reason != Oids.idReasonsHoursBalance && abs.Reason.CountToEffectiveHours)
                {
                    sumAbsence = sumAbsence.Add(currentTime);
                }

                if (abs.Reason.DiscountFromExpectedHours == 1)
                {
                    discountHours = discountHours.Add(currentTime);
                }

                if (abs.Reason.DiscountFromCompensatoryBreak)
                {
                    discountFromCompensatoryBreak = discountFromCompensatoryBreak.Add(currentTime);
                }
            }

            return sumAbsence;
        }

        /// <summary>
        /// Sums only absences whose reason has DiscountFromExpectedHours equal to 0. Items with a
        /// null reason are skipped. Values other than 0 and 1 fall in neither this total nor
        /// discountHours above.
        /// </summary>
        public TimeSpan GetTotalAbsencesForDay(List<AbsenceWithReasonDto> listAbsencesOfDay)
        {
            TimeSpan sumAbsence = new TimeSpan(0);

            if (listAbsencesOfDay == null || listAbsencesOfDay.Count == 0)
                return new TimeSpan(0, 0, 0);

            foreach (AbsenceWithReasonDto abs in listAbsencesOfDay)
            {
                if (abs.Reason != null && abs.Reason.DiscountFromExpectedHours == 0)
                {
                    sumAbsence = sumAbsence.Add(new TimeSpan(abs.Absence.Hours, abs.Absence.Minutes, 0));
                }
            }

            return sumAbsence;
        }

        /// <summary>
        /// Acts only when the last row is an entry and the employee has a schedule. If Isento is
        /// set and the worked hours fall short, an exit is added at the last movement plus the
        /// shortfall. Otherwise, an entry before the exit window gets an exit at ExitHourDate,
        /// which can be preceded by a task stop. The method returns true on every path.
        /// </summary>
        public bool AutomaticCloseDays(string idEmployee, DataTable dtMoviments, ScheduleDto schedule, bool driveHour)
        {
            // Indexing Rows[Count - 1] requires a non-empty table, and schedule must not be null.
            if (SharedUtils.IsEntryMovement(dtMoviments.Rows[dtMoviments.Rows.Count - 1]["movimentType"].ToString())) //If last movement is IN
            {
                if (schedule.EmployeeHasSchedule)
                {
                    if (schedule.Isento)
                    {
                        //Calculate workHours
                        TimeSpan employeeWorkTime = CalculateWorkHours(dtMoviments, schedule, driveHour);

                        // Once the expected hours are met, no movement is added.
                        if (schedule.TsExpectedWorkHours <= employeeWorkTime) //Check if it is already out
                            return true;

                        TimeSpan extraTime = schedule.TsExpectedWorkHours - employeeWorkTime;

                        DateTime finalDate = Convert.ToDateTime(dtMoviments.Rows[dtMoviments.Rows.Count - 1]["date"]);
                        // Example: expected 8h and worked 6h30 give a shortfall of 1h30, so a last
                        // entry at 14:00 produces an exit at 15:30. Only the Hours, Minutes and
                        // Seconds parts of the shortfall are added.
                        finalDate = finalDate.AddHours(extraTime.Hours).AddMinutes(extraTime.Minutes).AddSeconds(extraTime.Seconds);

                        // The exit is written only when IsDuplicatedMoviment returns false for
                        // that time and employee, so repeated runs do not add the same exit again.
                        if (!IsDuplicatedMoviment(finalDate, idEmployee))
                        {
                            Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "ApplicationCore (automaticOutEmployee) - automatic schedule out moviment added for employee (" + idEmployee + ")!");
                            _logic.Core.AddMovementDto(
                                finalDate,
                                Guid.Parse(idEmployee),
                                MovementSource.Vigilant,
                                Oids.idMovimentsTypeExitWork,
                                null, "", false, true,
                                "Saída automática de horário",
                                _logic.EmployeeDetails.User.IdUsers,
                                "0", 1, null, "", 0, 0d, 0d, 0, true, "", null, null, -1, true, false, true, -1,
                                "", "", "", "", "", false, "", false, null, false, false, null
                                );
                        }
                    }
                    else
                    {
                        DateTime lastEntryDate = Convert.ToDateTime(dtMoviments.Rows[dtMoviments.Rows.Count - 1]["date"]);
                        // Uses the raw stored date. Entries at or after StartExitHourDate get no
                        // automatic exit, and neither do employees who already have a movement at
                        // ExitHourDate by IsDuplicatedMoviment.
                        if (lastEntryDate < schedule.StartExitHourDate && !IsDuplicatedMoviment(schedule.ExitHourDate, idEmployee))
                        {

                            if (_logic.Parameters.ParametersDto.AutomaticCloseTask)
                            {
                                // Reads the latest movement up to one second before the scheduled
                                // exit and compares its type with two fixed identifiers.
                                DataTable moviment = _logic.DbMethods.GetLastMovimentFromDateTime(1, idEmployee, schedule.ExitHourDate.AddSeconds(-1));
                                if (moviment != null && moviment.Rows.Count > 0)
                                {
                                    string movementCode = moviment.Rows[0]["movimentType"].ToString();
                                    if (movementCode == "9143b070-d77b-4109-9998-0f3fa0d3e3f6"
                                        || movementCode == "84d060d0-e5a8-45f9-b867-5f3553d9418c")//entry task
                                    {
                                        Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "Last employee moviment is entry task, forgot to close task. Automatic close");
                                        DataTable taskList = _logic.DbMethods.GetLastMovimentFromDateTimeExteriorWork(1, idEmployee, schedule.ExitHourDate);
                                        if (taskList != null && taskList.Rows.Count > 0)
                                        {
                                            string taskNumber = taskList.Rows[0]["workCode"].ToString();

                                            // One second before the scheduled exit, so the task
                                            // stop sorts ahead of the attendance exit added below.
                                            DateTime taskClosingDateTime = schedule.ExitHourDate.AddSeconds(-1);
                                            if (!IsDuplicatedMoviment(taskClosingDateTime, idEmployee))
                                            {
                                                _logic.Core.AddMovementDto(
                                                    taskClosingDateTime,
                                                    Guid.Parse(idEmployee),
                                                    MovementSource.Vigilant,
                                                    Oids.idMovimentsTypeTaskStop,
                                                    null, "", false, true,
                                                    "Fecho de tarefa automático com movimento de assiduidade",
                                                    _logic.EmployeeDetails.User.IdUsers,
                                                    taskNumber, 1, null, "", 0, 0d, 0d, 0, true, "", null, null, -1, true, false, true, -1,
                                                    "", "", "", "", "", false, "", false, null, false, false, null
                                                );
                                            }
                                        }
                                    }

                                }
                            }
                            // Within this branch the exit is added whether or not a task was
                            // closed.
                            _logic.Core.AddMovementDto(
                                schedule.ExitHourDate,
                                Guid.Parse(idEmployee),
                                MovementSource.Vigilant,
                                Oids.idMovimentsTypeExitWork,
                                null, "", false, true,
                                "Saída automática de horário",
                                _logic.EmployeeDetails.User.IdUsers,
                                "0", 1, null, "", 0, 0d, 0d, 0, true, "", null, null, -1, true, false, true, -1,
                                "", "", "", "", "", false, "", false, null, false, false, null
                                );

                            Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "ApplicationCore (automaticOutEmployee) - automatic schedule out moviment added for employee (" + idEmployee + ")!");
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Follows the same decisions as AutomaticCloseDays over a MovementDto list, with no return
        /// value. An empty list returns early. In the Isento branch, work hours come only from
        /// movements whose WorkCode is an integer from -1 to 10, while the last movement is taken
        /// from the full list.
        /// </summary>
        public void AutomaticCloseDaysDto(Guid idEmployees, List<MovementDto> movementsList, ScheduleDto schedule, bool driveHour)
        {
            List<MovementDto> lastTimeMovements = movementsList
                .Where(x =>
                {
                    // Example: WorkCode "0" and "-1" pass; "12", "" and non-numeric codes are
                    // dropped.
                    if (!int.TryParse(x.WorkCode, out int workCode))
                    {
                        return false;
                    }

                    return workCode >= -1 && !(workCode > 10);
                })
                .ToList();

            // Taken from the unfiltered list, so a movement outside the WorkCode range can decide
            // whether the day is still open.
            MovementDto lastMovementDto = movementsList.LastOrDefault();
            if (lastMovementDto == null)
                return;

            if (SharedUtils.IsEntryMovement(lastMovementDto.MovimentType)) //If last movement is IN
            {
                if (schedule.EmployeeHasSchedule)
                {
                    if (schedule.Isento)
                    {
                        //Calculate workHours
                        TimeSpan employeeWorkTime = CalculateWorkHoursDto(lastTimeMovements, schedule, driveHour);

                        if (schedule.TsExpectedWorkHours <= employeeWorkTime) //Check if it is already out
                            return;

                        TimeSpan extraTime = schedule.TsExpectedWorkHours - employeeWorkTime;

                        // Uses the stored Date directly rather than GetCorrectMovementDate, so
                        // seconds are kept in the new exit time.
                        DateTime finalDate = lastMovementDto.Date;
                        finalDate = finalDate.AddHours(extraTime.Hours).AddMinutes(extraTime.Minutes).AddSeconds(extraTime.Seconds);

                        if (!IsDuplicatedMoviment(finalDate, idEmployees.ToString()))
                        {
                            _logic.Core.AddMovementDto(
                                finalDate,
                                idEmployees,
                                MovementSource.Vigilant,
                                Oids.idMovimentsTypeExitWork,
                                null, "", false, true,
                                "Saída automática de horário",
                                _logic.EmployeeDetails.User.IdUsers,
                                "0", 1, null, "", 0, 0d, 0d, 0, true, "", null, null, -1, true, false, true, -1,
                                "", "", "", "", "", false, "", false, null, false, false, null
                                );
                            Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "ApplicationCore (automaticOutEmployee) - automatic schedule out moviment added for employee (" + idEmployees + ")!");
                        }
                    }
                    else
                    {
                        DateTime lastEntryDate = lastMovementDto.Date;
                        // The duplicate check is at the scheduled exit time, matching the exit
                        // that is written at the end of this branch.
                        if (lastEntryDate < schedule.StartExitHourDate && !IsDuplicatedMoviment(schedule.ExitHourDate, idEmployees.ToString()))
                        {

                            if (_logic.Parameters.ParametersDto.AutomaticCloseTask)
                            {
                                DataTable moviment = _logic.DbMethods.GetLastMovimentFromDateTime(1, idEmployees.ToString(), schedule.ExitHourDate.AddSeconds(-1));
                                if (moviment != null && moviment.Rows.Count > 0)
                                {
                                    string movementCode = moviment.Rows[0]["movimentType"].ToString();
                                    if (movementCode == "9143b070-d77b-4109-9998-0f3fa0d3e3f6"
                                        || movementCode == "84d060d0-e5a8-45f9-b867-5f3553d9418c")//entry task
                                    {
                                        Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "Last employee moviment is entry task, forgot to close task. Automatic close");
                                        DataTable taskList = _logic.DbMethods.GetLastMovimentFromDateTimeExteriorWork(1, idEmployees.ToString(), schedule.ExitHourDate);
                                        if (taskList != null && taskList.Rows.Count > 0)
                                        {
                                            string taskNumber = taskList.Rows[0]["workCode"].ToString();

                                            DateTime taskClosingDateTime = schedule.ExitHourDate.AddSeconds(-1);
                                            if (!IsDuplicatedMoviment(taskClosingDateTime, idEmployees.ToString()))
                                            {
                                                _logic.Core.AddMovementDto(
                                                    taskClosingDateTime,
                                                    idEmployees,
                                                    MovementSource.Vigilant,
                                                    Oids.idMovimentsTypeTaskStop,
                                                    null, "", false, true,
                                                    "Fecho de tarefa automático com movimento de assiduidade",
                                                    _logic.EmployeeDetails.User.IdUsers,
                                                    taskNumber, 1, null, "", 0, 0d, 0d, 0, true, "", null, null, -1, true, false, true, -1,
                                                    "", "", "", "", "", false, "", false, null, false, false, null
                                                );
                                            }
                                        }
                                    }

                                }
                            }
                            _logic.Core.AddMovementDto(
                                schedule.ExitHourDate,
                                idEmployees,
                                MovementSource.Vigilant,
                                Oids.idMovimentsTypeExitWork,
                                null, "", false, true,
                                "Saída automática de horário",
                                _logic.EmployeeDetails.User.IdUsers,
                                "0", 1, null, "", 0, 0d, 0d, 0, true, "", null, null, -1, true, false, true, -1,
                                "", "", "", "", "", false, "", false, null, false, false, null
                                );

                            Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "ApplicationCore (automaticOutEmployee) - automatic schedule out moviment added for employee (" + idEmployees + ")!");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums the gap from each exit to the next entry into workResume.BreakHoursTimeSpan,
        /// resetting it first. Movements flagged IgnoreToBreakTime are skipped, and dates do not
        /// pass through CheckMovementParameters. Example: IN 09:00, OUT 13:00, IN 14:00, OUT 18:00
        /// gives 1h. The trailing exit adds nothing.
        /// </summary>
        public void CalculateBreakHours(WorkResumeDto workResume, List<MovementDto> todayTimeMovementsList)
        {
            workResume.BreakHoursTimeSpan = new TimeSpan(0);
            DateTime deltaDateB = new DateTime();
            bool exitMovement = false;

            foreach (MovementDto dr in todayTimeMovementsList)
            {
                if (dr.IgnoreToBreakTime)
                {
                    continue;
                }

                DateTime movementDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, dr);

                if (SharedUtils.IsEntryMovement(dr.MovimentType))
                {
                    // An entry with no exit before it, such as the first one of the day, adds no
                    // break time.
                    if (exitMovement)
                    {
                        workResume.BreakHoursTimeSpan = workResume.BreakHoursTimeSpan + (movementDate - deltaDateB);
                    }

                    exitMovement = false;
                }
                else if (SharedUtils.IsExitMovement(dr.MovimentType))
                {
                    exitMovement = true;
                    // With several exits in a row, the latest one starts the gap.
                    deltaDateB = movementDate;
                }
            }
        }
        /// <summary>
        /// With a single break, it is returned when the movement is within 60 minutes of its
        /// StartEntryHourDate or StopExitHourDate, and otherwise null. Example: window 12:00 to
        /// 15:00; 11:30 returns the break, 10:30 returns null. With several breaks, the first whose
        /// window contains the movement wins. Failing that, the nearest by scheduled entry or exit
        /// wins, with ties going to the smaller exit distance. BreaksList must not be null.
        /// </summary>
        public BreakDto GetCorrectBreak(ScheduleDto schedule, DateTime dateMoviment)
        {
            if (schedule.BreaksList.Count == 1)
            {
                BreakDto breakDto = schedule.BreaksList[0];
                var entryDifference = Math.Abs((breakDto.StartEntryHourDate - dateMoviment).TotalMinutes);
                var exitDifference = Math.Abs((breakDto.StopExitHourDate - dateMoviment).TotalMinutes);

                // Both distances must exceed 60 minutes for a null result, so a movement exactly
                // 60 minutes away still matches.
                if (entryDifference > 60 && exitDifference > 60)
                {
                    return null;
                }

                return breakDto;
            }

            var currentSchedulegBreak = schedule.BreaksList
                .Where(br => dateMoviment >= br.StartEntryHourDate && dateMoviment <= br.StopExitHourDate);

            if (currentSchedulegBreak.Any())
            {
                return currentSchedulegBreak.First();
            }

            // Returns null only when BreaksList is empty. Otherwise some break is always picked,
            // however far away it is.
            return schedule.BreaksList
                .Select(br => new
                {
                    Break = br,
                    EntryDifference = Math.Abs((br.EntryHourDate - dateMoviment).TotalMinutes),         //dif entre movimento de entrada e entrada do break
                    ExitDifference = Math.Abs((br.ExitHourDate - dateMoviment).TotalMinutes)
                })
                .OrderBy(x => Math.Min(x.EntryDifference, x.ExitDifference))
                .ThenBy(x => x.ExitDifference)
                .Select(x => x.Break)
                .FirstOrDefault();
        }
    }
}
