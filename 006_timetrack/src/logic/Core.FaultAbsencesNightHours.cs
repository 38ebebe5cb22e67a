/*
 * Records "fault" absences for time an employee should have worked but didn't. It also reads an
 * employee's schedule and absences, rounds extra hours, and splits extra hours into day and night
 * parts. addFaultToAbsences compares the day's movements and existing absences with the
 * ScheduleDto windows and passes each missing span to CheckIfCanAddAbsence, which also updates the
 * running tsTotalAbsences. The night-hour path runs in a fixed order: GetExtraHoursDayAndNight
 * calls CalculateNightWorkPeriods once to get a four-element window array. It then feeds synthetic
 * entry/exit pairs through CalculateNightHours against that array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.logic
{
    public partial class Core
    {


        /// <summary>
        /// Places ts (the missing time) as fault spans inside the scheduled day. With full set, the
        /// whole scheduled period is recorded in one call. Otherwise tk starts at ts and shrinks by
        /// each TimeSpan that CheckIfCanAddAbsence returns, so no more than ts is placed; once tk
        /// reaches zero or below, placement stops. Paths that place everything themselves return
        /// early; the rest fall through to the day-rebuilding block at the end.
        /// </summary>
        public void addFaultToAbsences(Guid idEmployee, DateTime date, bool full, TimeSpan ts, List<MovementDto> todayTimeMovementsList, ScheduleDto schedule, List<AbsenceWithReasonDto> listAbsencesOfDay, ref TimeSpan tsTotalAbsences)
        {
            // tk is the fault time still to place; it stays zero when the employee has no
            // schedule, so the final block then returns without recording anything.
            var tk = TimeSpan.Zero;
            var initPeriod = date;
            var fimPeriod = date;

            // Group 1: Working with schedule.
            if (schedule.EmployeeHasSchedule)
            {
                // A full-day fault ignores ts and movements; its length comes from
                // CalculateAbsenceTime over the chosen period.
                if (full)
                {
                    // 2. Full-day
                    // Is isento or not?
                    if (schedule.Isento)
                    {
                        // An isento schedule uses the whole day bounds rather than the entry and
                        // exit hours.
                        initPeriod = schedule.StartOfDay;
                        fimPeriod = schedule.EndOfDay;
                    }
                    else
                    {
                        initPeriod = schedule.EntryHourDate;
                        fimPeriod = schedule.ExitHourDate;
                    }

                    // The computed tk is passed into the call, which is the overload whose result
                    // is not used here.
                    tk = CalculateAbsenceTime(schedule, date.Date, initPeriod, fimPeriod, TimeSpan.FromMinutes(0));
                    CheckIfCanAddAbsence(idEmployee, initPeriod, fimPeriod, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences, tk);

                    return;
                }
                else
                {
                    // 3. Partial day
                    tk = ts;

                    // Is isento or not?
                    if (schedule.Isento)
                    {
                        // For isento the partial fault starts at the day start; the block at the
                        // end then rebuilds it on date and makes it tk long.
                        initPeriod = schedule.StartOfDay;
                    }
                    else
                    {
                        // With no movements, the fault is placed around existing absences, or else
                        // at the end of the scheduled day.
                        if (todayTimeMovementsList.Count == 0)
                        {
                            // Has employee absence with worked hours missing in this day?
                            if (listAbsencesOfDay.Count > 0)
                            {
                                // Each absence that starts after the scheduled entry leaves a gap
                                // before it; the gap is filled with fault, capped at the remaining
                                // tk.
                                foreach (var absence in listAbsencesOfDay)
                                {
                                    //it'a an employee absence in this day, must count with it...
                                    var startAb = absence.Absence.StartDate;
                                    // Absences starting at or before the entry hour leave no
                                    // earlier gap and are skipped.
                                    if (startAb > schedule.EntryHourDate)
                                    {
                                        // The span ends one minute before startAb, which has
                                        // already been moved back one minute. An uncapped fault
                                        // therefore stops two minutes before the absence begins.
                                        // Entry 09:00, absence 11:00, tk 3:00 gives 09:00–10:58.
                                        startAb = startAb.AddMinutes(-1);
                                        // The gap is limited to tk so a long gap never records
                                        // more than is missing. Entry 09:00, absence 14:00, tk
                                        // 1:00 makes startAb 10:00.
                                        if ((startAb - schedule.EntryHourDate) > tk)
                                        {
                                            startAb = schedule.EntryHourDate.Add(tk);
                                        }

                                        //lets add the earlier fault absence...
                                        tk = tk.Add(-CheckIfCanAddAbsence(idEmployee, schedule.EntryHourDate, startAb.AddMinutes(-1), Oids.idReasonsFault,
                                                false,false, schedule, listAbsencesOfDay, ref tsTotalAbsences));
                                        // Stops scanning absences once all missing time is placed.
                                        if (tk.TotalMinutes <= 0) break;
                                    }
                                }

                                if (tk.TotalMinutes > 0)
                                {
                                    //it's missing more worked hours (after the last employee absence)...
                                    fimPeriod = schedule.ExitHourDate;
                                    // The remainder ends at the scheduled exit and its start is
                                    // measured with tk. Exit 18:00 and tk 1:30 give 16:30–18:00,
                                    // which the block at the end then rebuilds on date.
                                    initPeriod = fimPeriod.AddMinutes(-tk.TotalMinutes);
                                }
                                else
                                    return;
                            }
                            else
                            {
                                // With neither movements nor absences, the last ts of the
                                // scheduled day is treated as missing. Exit 18:00 and ts 2:00 give
                                // 16:00–18:00.
                                fimPeriod = schedule.ExitHourDate;
                                initPeriod = fimPeriod.AddMinutes(-ts.TotalMinutes);
                            }
                        }
                        else
                        {
                            // should have movements, but it's better to check...
                            for (var i = 0; i < todayTimeMovementsList.Count; i++)
                            {
                                // 3.3
                                var todayTimeMovement = todayTimeMovementsList[i];
                                // Movement times may have their seconds dropped, depending on the
                                // IgnoreSecondsOfMovements parameter; every comparison below uses
                                // this adjusted time.
                                var movementDateToUse =
                                    SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto
                                        .IgnoreSecondsOfMovements, todayTimeMovement);
                                // Entries after the first look for late returns from breaks; the
                                // first entry is checked against the scheduled entry hour.
                                if (SharedUtils.IsEntryMovement(todayTimeMovement.MovimentType))
                                {
                                    // 3.3.1
                                    if (i == 0)
                                    {
                                        //it's the 1st movement: Min(segmento, marcacao - schedule.EntryDate)...
                                        if (movementDateToUse > schedule.EntryHourDate)
                                        {
                                            // A late first entry counts as fault from the
                                            // scheduled entry to the arrival, but never more than
                                            // tk. Entry 09:00, arrival 09:40 and tk 0:30 give
                                            // 09:00–09:30.
                                            if ((movementDateToUse - schedule.EntryHourDate) > tk)
                                            {
                                                movementDateToUse = schedule.EntryHourDate.Add(tk);
                                            }

                                            // The TimeSpan returned by CheckIfCanAddAbsence is
                                            // subtracted from tk, so only what that call accounts
                                            // for reduces the remainder.
                                            tk = tk.Add(-CheckIfCanAddAbsence(idEmployee, schedule.EntryHourDate, movementDateToUse, Oids.idReasonsFault,
                                                    false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences));
                                            if (tk.TotalMinutes <= 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // it isn't the 1st movement: search breaks...
                                        // 3.3.2.1
                                        foreach (var breakDto in schedule.BreaksList)
                                        {
                                            // auxBreakHourDate marks the return point used by the
                                            // break-length check below; it defaults to the
                                            // movement time.
                                            var auxBreakHourDate = movementDateToUse;
                                            // An entry after a break's ExitHourDate is fault from
                                            // that time to the entry, capped at tk.
                                            // movementDateToUse keeps the capped value for the
                                            // breaks that follow.
                                            if (movementDateToUse > breakDto.ExitHourDate)
                                            {
                                                var difference = movementDateToUse - breakDto.ExitHourDate;
                                                if (difference > tk)
                                                {
                                                    movementDateToUse = breakDto.ExitHourDate.Add(tk);
                                                }

                                                tk = tk.Add(-CheckIfCanAddAbsence(idEmployee, breakDto.ExitHourDate, movementDateToUse, Oids.idReasonsFault,
                                                        false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences));
                                                // Without capping this equals breakDto.ExitHourDate,
                                                // so the excess-break check measures up to that time
                                                // rather than the actual return.
                                                auxBreakHourDate = movementDateToUse.Add(-difference);
                                                if (tk.TotalMinutes <= 0)
                                                {
                                                    break;
                                                }
                                            }

                                            // search on breaks... (only if the previous is an exit for break)
                                            if (i > 0 && todayTimeMovementsList[i - 1].MovimentType == Oids.idMovimentsTypeExitForBreak)
                                            {
                                                // Only when the previous movement is an exit for
                                                // break is the time spent away compared with the
                                                // break's allowed length.
                                                var auxExitForBreak =
                                                    SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, todayTimeMovementsList[i - 1]);
                                                var diffExitToAux = auxBreakHourDate - auxExitForBreak;
                                                // breakDto.Duration carries the allowed break length
                                                // as a time of day; only its hour, minute and second
                                                // parts are used.
                                                var tsDurationBreak = new TimeSpan(
                                                        breakDto.Duration.Hour,
                                                        breakDto.Duration.Minute,
                                                        breakDto.Duration.Second);
                                                // Time away beyond the allowed duration is fault.
                                                // Exit 12:00, return point 13:20 and a 1:00 duration
                                                // give 0:20 of fault, ending at the return point.
                                                if (diffExitToAux > tsDurationBreak)
                                                {
                                                    // difference between auxExitForBreak and auxBreakHourDate > breakDto.Duration!
                                                    var faultTimeBreak = diffExitToAux - tsDurationBreak;
                                                    if (faultTimeBreak > tk)
                                                    {
                                                        faultTimeBreak = tk;
                                                    }

                                                    // The excess span is laid out backwards from the
                                                    // return point, then limited again to tk.
                                                    var start = auxBreakHourDate.AddMinutes(-faultTimeBreak.TotalMinutes);

                                                    if ((auxBreakHourDate - start) > tk)
                                                    {
                                                        start = auxBreakHourDate.Add(-tk);
                                                    }

                                                    tk = tk.Add(-CheckIfCanAddAbsence(idEmployee, start, auxBreakHourDate, Oids.idReasonsFault,
                                                            false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences));
                                                    if (tk.TotalMinutes <= 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (SharedUtils.IsExitMovement(todayTimeMovement.MovimentType))
                                {
                                    // The last exit of the day can leave gaps before later breaks
                                    // and before the scheduled exit; earlier exits only check gaps
                                    // up to a break's entry.
                                    if (i == todayTimeMovementsList.Count - 1)
                                    {
                                        // 3.3.2.3
                                        foreach (var breakDto in schedule.BreaksList)
                                        {
                                            // An exit before a break's EntryHourDate counts as
                                            // fault from the exit to that time, capped at tk.
                                            if (movementDateToUse < breakDto.EntryHourDate)
                                            {
                                                if ((breakDto.EntryHourDate - movementDateToUse) > tk)
                                                {
                                                    // The cap is written into breakDto.EntryHourDate
                                                    // itself, not into a local, so later reads of this
                                                    // break see the capped time.
                                                    breakDto.EntryHourDate = movementDateToUse.Add(tk);
                                                }

                                                tk = tk.Add(-CheckIfCanAddAbsence(idEmployee, movementDateToUse, breakDto.EntryHourDate, Oids.idReasonsFault,
                                                    false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences));
                                                // Skips over the break's own duration so the next
                                                // break, or the scheduled exit, is measured from the
                                                // end of this break.
                                                movementDateToUse = breakDto.EntryHourDate.Add(breakDto.TsDuration);
                                                if (tk.TotalMinutes <= 0)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        // 3.3.2.4: última saída qualquer
                                        if (movementDateToUse < schedule.ExitHourDate)
                                        {
                                            // Leaving before the scheduled exit is fault up to the
                                            // exit. If the gap exceeds tk, only the last tk before
                                            // the exit is counted: exit 18:00, movement 16:00, tk
                                            // 1:00 give 17:00–18:00.
                                            if ((schedule.ExitHourDate - movementDateToUse) > tk)
                                            {
                                                movementDateToUse = schedule.ExitHourDate.Add(-tk);
                                            }

                                            tk = tk.Add(-CheckIfCanAddAbsence(idEmployee, movementDateToUse, schedule.ExitHourDate, Oids.idReasonsFault,
                                                    false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences));
                                            if (tk.TotalMinutes <= 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // it isn't the last movement...
                                        foreach (var breakDto in schedule.BreaksList)
                                        {
                                            // Same gap-to-break check as for the last exit, but
                                            // movementDateToUse is not advanced past each break
                                            // here.
                                            if (movementDateToUse < breakDto.EntryHourDate)
                                            {
                                                if ((breakDto.EntryHourDate - movementDateToUse) > tk)
                                                {
                                                    // This also writes the capped time into the break
                                                    // object itself.
                                                    breakDto.EntryHourDate = movementDateToUse.Add(tk);
                                                }

                                                tk = tk.Add(-CheckIfCanAddAbsence(idEmployee, movementDateToUse, breakDto.EntryHourDate, Oids.idReasonsFault,
                                                        false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences));
                                                if (tk.TotalMinutes <= 0)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                // The inner break loops only leave their own foreach; this check
                                // ends the movement scan as well.
                                if (tk.TotalMinutes <= 0)
                                {
                                    break;
                                }
                            }

                            // Any time still unplaced after the scan is put right after the last
                            // movement. This path returns here and never reaches the
                            // day-rebuilding block.
                            if (tk.TotalMinutes > 0)
                            {
                                //it's missing more faults worked hours (after the last employee movement)...
                                initPeriod = todayTimeMovementsList[todayTimeMovementsList.Count - 1].Date.AddSeconds(1);
                                fimPeriod = initPeriod.Add(tk);

                                CheckIfCanAddAbsence(idEmployee, initPeriod, fimPeriod, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences, tk);
                                return;
                            }
                            else
                                return;
                        }
                    }
                }
            }

            // Group 2.
            // 11. Turn initPeriod and fimPeriod to the correct day (if movements happened in the day before...) 
            // an employee with flex schedule can start in 1 day and ends in another...
            var startOfDay = new DateTime(date.Year, date.Month, date.Day, initPeriod.Hour,
                initPeriod.Minute, initPeriod.Second);
            // Both ends are moved onto date, keeping only the time of day, so periods taken from a
            // neighbouring day's schedule values land on the day being processed.
            var fimOfDay = new DateTime(date.Year, date.Month, date.Day, fimPeriod.Hour,
                fimPeriod.Minute, fimPeriod.Second);

            // 12. Is isento or not?
            if (schedule.Isento)
            {
                // For isento, the start keeps its own date and the end is exactly tk later,
                // instead of being rebuilt from fimPeriod.
                startOfDay = initPeriod;
                fimOfDay = startOfDay.Add(tk);
            }

            // A start earlier than the schedule's day start belongs to the next calendar day. With
            // StartOfDay 22:00 on date, a rebuilt 04:00 becomes 04:00 on the following day.
            if (startOfDay < schedule.StartOfDay)
            {
                startOfDay = startOfDay.AddDays(1);
            }

            // An end before the start means the span crosses midnight, so the end moves forward
            // one day. In the case above, 06:00 on date becomes 06:00 on the following day.
            if (fimOfDay < startOfDay)
            {
                fimOfDay = fimOfDay.AddDays(1);
            }

            // 13. Add fault to tk of day
            if (tk.Hours == 0 && tk.Minutes == 0)
            {
                return;
            }

            // Only the Hours and Minutes components of tk were checked above, so a remainder of
            // seconds alone records nothing.
            CheckIfCanAddAbsence(idEmployee, startOfDay, fimOfDay, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences, tk);
        }

        /// <summary>
        /// Builds a new Schedules on each call and passes all out values through from it unchanged.
        /// </summary>
        public bool HasEmployeeSchedule(string idEmployee, DateTime date, out DataTable dtSchedule, out bool changedSchedule, out bool schoolSchedule)
        {
            var schedules = new Schedules(_logic);
            return schedules.HasEmployeeSchedule(idEmployee, date, out dtSchedule, out changedSchedule, out schoolSchedule);
        }

        /// <summary>
        /// A null or empty schedule table counts as isento; otherwise the first row's isento column
        /// decides.
        /// </summary>
        public bool IsEmployeeScheduleIsento(DataTable dtSchedule)
        {
            return dtSchedule == null ||
                dtSchedule.Rows.Count == 0 ||
                Convert.ToBoolean(dtSchedule.Rows[0]["isento"]);
        }

        /// <summary>
        /// Returns true only when the query returns a non-null table with at least one row.
        /// </summary>
        public bool HasEmployeeAbsences(string idEmployee, DateTime start, DateTime stop, DateTime date, bool isento)
        {
            int option = 0;
            // Only AbsenceInNotApprove changes the option: it yields 2 when set and 0 when not,
            // whatever AutomaticApproveSystemFaults holds.
            if (_logic.Parameters.ParametersDto.AbsenceInNotApprove && _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults)
            {
                option = 2;
            }
            else if (_logic.Parameters.ParametersDto.AbsenceInNotApprove && !_logic.Parameters.ParametersDto.AutomaticApproveSystemFaults)
            {
                option = 2; // igual a cima
            }
            else if (!_logic.Parameters.ParametersDto.AbsenceInNotApprove && _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults)
            {
                option = 0; // igual em baixo
            }
            else if (!_logic.Parameters.ParametersDto.AbsenceInNotApprove && !_logic.Parameters.ParametersDto.AutomaticApproveSystemFaults)
            {
                option = 0;
            }

            // The option value is passed to the database query as is.
            var dt = _logic.DbMethods.GetEmployeeAbsencesFromDateWithOptions(idEmployee, start, stop, date, isento, option);
            if (dt != null)
            {
                if(dt.Rows.Count == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Converts extra time to decimal hours with two decimals. When rounding is on, it snaps
        /// the minutes to multiples of MinTimeForExtraHours first.
        /// </summary>
        public decimal GetExtraHours(TimeSpan extraHours)
        {
            // Drops the seconds first, so 1:37:50 is treated as 1:37.
            extraHours = extraHours.Subtract(TimeSpan.FromSeconds(extraHours.Seconds));
            decimal extraHoursDec;
            if (_logic.Parameters.ParametersDto.RoundParamExtraHours)
            {
                // valueMin is the rounding step in minutes; a zero value would throw
                // DivideByZeroException at the division below.
                int valueMin = Convert.ToInt32(_logic.Parameters.ParametersDto.MinTimeForExtraHours);
                // Integer division gives the number of steps in an hour. With steps that do not
                // divide 60, such as 25, there are only two slots, (0,25) and (25,50), and minutes
                // from 51 to 59 are left unrounded.
                int valueForHour = 60 / valueMin;
                for (int i = 0; i < valueForHour; i++)
                {
                    if (i == 0)
                    {
                        // Minutes inside the first slot are rounded up to one step or down to
                        // zero; exact multiples fall in no slot and are left unchanged.
                        if (extraHours.Minutes > 0 && extraHours.Minutes < valueMin)
                        {
                            if (_logic.Parameters.ParametersDto.RoundExtraHoursUp)
                            {
                                double limTime = _logic.Parameters.ParametersDto.MinTimeForExtraHours / 2;
                                if (extraHours.Minutes >= limTime)
                                    extraHours = extraHours.Add(TimeSpan.FromMinutes(valueMin - extraHours.Minutes));
                                else
                                    extraHours = extraHours.Subtract(TimeSpan.FromMinutes(extraHours.Minutes));
                            }
                            else
                                extraHours = extraHours.Subtract(TimeSpan.FromMinutes(extraHours.Minutes));
                        }
                    }
                    else
                    {
                        // Slot i covers minutes strictly between i and i+1 steps. After rounding,
                        // the minutes sit on a slot edge, so later iterations do not move them
                        // again.
                        if (extraHours.Minutes > (valueMin * i) && extraHours.Minutes < (valueMin * (i + 1)))
                        {
                            if (_logic.Parameters.ParametersDto.RoundExtraHoursUp)
                            {
                                double limTime = _logic.Parameters.ParametersDto.MinTimeForExtraHours / 2;
                                int valor1 = (extraHours.Minutes - (valueMin * i));
                                // With a 10-minute step and RoundExtraHoursUp, 1:37 gives valor1
                                // 7, which is at least 5, so 3 minutes are added for 1:40, or 1.67
                                // hours.
                                if (valor1 >= limTime)
                                    extraHours = extraHours.Add(TimeSpan.FromMinutes(valueMin - valor1));
                                else
                                {
                                    // Rounding down subtracts the overshoot past the lower edge:
                                    // with a 10-minute step, 1:32 becomes 1:30, or 1.5 hours.
                                    int flag =  extraHours.Minutes;
                                    extraHours = extraHours.Add(TimeSpan.FromMinutes(valueMin * i - flag));
                                }
                                    
                            }
                            else
                            {
                                int flag = extraHours.Minutes;
                                extraHours = extraHours.Add(TimeSpan.FromMinutes(valueMin * i - flag));
                            }
                        }
                    }
                }

                // Rounding up to a full 60 minutes rolls into the next hour, since TotalHours is
                // taken from the adjusted TimeSpan.
                extraHoursDec = Math.Round((decimal)extraHours.TotalHours, 2);
            }
            else
            {
                extraHoursDec = Math.Round((decimal)extraHours.TotalHours, 2);
            }

            extraHoursDec = Math.Round(extraHoursDec, 2);
            return extraHoursDec;
        }

        /// <summary>
        /// Returns four times as two night windows. Elements 0 and 1 are the night that ends on
        /// date; elements 2 and 3 are the night that starts on date and ends the next day. Every
        /// element is clamped to the schedule's StartOfDay and EndOfDay. With a night of
        /// 22:00–07:00, the windows are the previous day 22:00 to date 07:00, and date 22:00 to the
        /// next day 07:00, before clamping.
        /// </summary>
        public DateTime[] CalculateNightWorkPeriods(DateTime date, EmployeeParameterSettings employeeParameters, ScheduleDto schedule)
        {
            // Function to adjust time to schedule bounds
            DateTime AdjustToDayBounds(DateTime time, DateTime startOfDay, DateTime endOfDay)
            {
                // A window lying wholly outside the bounds collapses to a single instant at one
                // bound, so CalculateNightHours finds no time in it.
                if (time < startOfDay)
                    return startOfDay;
                else if (time > endOfDay)
                    return endOfDay;
                else
                    return time;
            }
            
            // Calculation initialized with the period of the day before
            DateTime period = new DateTime(date.Year, date.Month, date.Day);
            // Only the time-of-day parts of ExtraHourNightShift and ExtraHourNightShiftEnd are
            // used; their dates are ignored.
            period = period.Add(employeeParameters.ExtraHourNightShift.TimeOfDay);
            var initialPeriodOfDayBefore = period.AddDays(-1);
            initialPeriodOfDayBefore = AdjustToDayBounds(initialPeriodOfDayBefore, schedule.StartOfDay, schedule.EndOfDay);

            period = new DateTime(date.Year, date.Month, date.Day);
            var endPeriodOfDayBefore = period.Add(employeeParameters.ExtraHourNightShiftEnd.TimeOfDay);
            endPeriodOfDayBefore = AdjustToDayBounds(endPeriodOfDayBefore, schedule.StartOfDay, schedule.EndOfDay);

            // If the beggining of the actual day is after the end of the day before, there is no conflict between
            // the movements of the 2 days. So the beggining of the actual day is correct
            period = new DateTime(date.Year, date.Month, date.Day);
            var initialPeriodOfRealDay = period.Add(employeeParameters.ExtraHourNightShift.TimeOfDay);

            // This happens when the night start time is earlier in the day than its end, for
            // example 01:00–06:00, or when clamping pushed the first window's end later. The
            // second window then starts the following day.
            if (initialPeriodOfRealDay < endPeriodOfDayBefore)
            {
                // If it is before, is the case when the end of the day before is in the same day as the beggining of
                // the actual day, so there is a conflict of periods. The beggining of the actual day must be shifted
                // to the next day
                initialPeriodOfRealDay = initialPeriodOfRealDay.AddDays(1);
            }

            initialPeriodOfRealDay = AdjustToDayBounds(initialPeriodOfRealDay, schedule.StartOfDay, schedule.EndOfDay);

            period = new DateTime(date.Year, date.Month, date.Day);
            period = period.Add(employeeParameters.ExtraHourNightShiftEnd.TimeOfDay);
            // The second window always ends on the day after date at the night end time, before
            // clamping.
            var endPeriodOfRealDay = period.AddDays(1);
            endPeriodOfRealDay = AdjustToDayBounds(endPeriodOfRealDay, schedule.StartOfDay, schedule.EndOfDay);

            // Callers index this array by position: 0 and 1 bound the first window, 2 and 3 the
            // second.
            return new DateTime[] { initialPeriodOfDayBefore, endPeriodOfDayBefore, initialPeriodOfRealDay, endPeriodOfRealDay };
        }

        /// <summary>
        /// Both window checks include their end points; the array must have at least four elements,
        /// as returned by CalculateNightWorkPeriods.
        /// </summary>
        public bool IsWithinNightPeriods(DateTime dateTimeToCheck, DateTime[] nightPeriods)
        {
            // Check if the dateTimeToCheck is within the first range
            if (dateTimeToCheck >= nightPeriods[0] && dateTimeToCheck <= nightPeriods[1])
            {
                return true;
            }

            // Check if the dateTimeToCheck is within the second range
            if (dateTimeToCheck >= nightPeriods[2] && dateTimeToCheck <= nightPeriods[3])
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pairs each entry with the movement right after it when that one is not an entry. The
        /// overlap of each pair with both night windows is summed. Entries followed by another
        /// entry, and movements without a preceding entry, add nothing.
        /// </summary>
        public TimeSpan CalculateNightHours(List<MovementDto> todayTimeMovementsList, DateTime[] nightPeriods)
        {
            TimeSpan totalNightHours = TimeSpan.Zero; // Variável para armazenar o total de horas de night work

            // Itera pelas marcações de entrada e saída dentro dos períodos de night work
            for (int i = 0; i < todayTimeMovementsList.Count; i++)
            {
                var currentMovement = todayTimeMovementsList[i];
                // Uses the raw movement Date, so seconds are kept even when
                // IgnoreSecondsOfMovements is set elsewhere.
                DateTime currentTime = currentMovement.Date;

                // Se a marcação atual é de entrada
                if (SharedUtils.IsEntryMovement(currentMovement.MovimentType) && i + 1 < todayTimeMovementsList.Count)
                {
                    // A próxima marcação deve ser a de saída
                    var nextMovement = todayTimeMovementsList[i + 1];
                    DateTime nextTime = nextMovement.Date;

                    // Se a próxima marcação é de saída
                    if (!SharedUtils.IsEntryMovement(nextMovement.MovimentType))
                    {
                        // Verifica se o período entre as marcações cruza as janelas da noite
                        // Período 1: nightPeriods[0] = startNight do dia anterior, nightPeriods[1] = endNight do dia anterior
                        if (currentTime <= nightPeriods[1] && nextTime >= nightPeriods[0])
                        {
                            // The pair is clipped to the window. Work 21:00–23:00 against a 22:00
                            // start counts 1:00.
                            DateTime effectiveStart = currentTime < nightPeriods[0] ? nightPeriods[0] : currentTime;
                            DateTime effectiveEnd = nextTime > nightPeriods[1] ? nightPeriods[1] : nextTime;

                            // Soma o tempo trabalhado em horas noturnas
                            if (effectiveEnd > effectiveStart)
                            {
                                totalNightHours += (effectiveEnd - effectiveStart);
                            }
                        }

                        // Período 2: nightPeriods[2] = startNight corrigido, nightPeriods[3] = endNight corrigido
                        if (currentTime <= nightPeriods[3] && nextTime >= nightPeriods[2])
                        {
                            DateTime effectiveStart = currentTime < nightPeriods[2] ? nightPeriods[2] : currentTime;
                            DateTime effectiveEnd = nextTime > nightPeriods[3] ? nightPeriods[3] : nextTime;

                            // Soma o tempo trabalhado em horas noturnas
                            if (effectiveEnd > effectiveStart)
                            {
                                totalNightHours += (effectiveEnd - effectiveStart);
                            }
                        }
                    }
                }
            }

            return totalNightHours;
        }

        /// <summary>
        /// Moves part of extraHours into night hours, returning both. The two always sum to the
        /// extraHours passed in. With a schedule, only work outside it is tested: early arrival,
        /// late departure, and a short break. Each piece's night share, rounded to two decimals, is
        /// moved from extra to night until the extra hours run out.
        /// </summary>
        public (decimal extraHours, decimal nightHours) GetExtraHoursDayAndNight(decimal extraHours, List<MovementDto> todayTimeMovementsList,
            ScheduleDto schedule, EmployeeParameterSettings employeeParameters)
        {
            // 0- There is schedule? is it needed to calculate extra hours day and night?
            if (todayTimeMovementsList == null || todayTimeMovementsList.Count == 0)
            {
                // With no movements nothing can be night work, so all extra hours stay as day
                // hours.
                return (extraHours, 0);
            }

            decimal nightHours = 0;

            // 1. Calculate night work time: Day and day before
            DateTime[] nightPeriods = CalculateNightWorkPeriods(schedule.Date, employeeParameters, schedule);

            // 2. Is exit or entry movement outside schedule, continue...
            if (schedule.EmployeeHasSchedule)
            {
                // The index can jump by one inside the loop when an early entry and its exit are
                // consumed as a pair.
                for (int i = 0; i < todayTimeMovementsList.Count; i++)
                {
                    MovementDto movement = todayTimeMovementsList[i];

                    DateTime movementDateToUse = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movement);

                    if (SharedUtils.IsEntryMovement(movement.MovimentType))
                    {
                        // An entry counts as early when it falls before StartEntryHourDate. It
                        // also counts when it falls before EntryHourDate and the tolerance-period
                        // discount is off. It also needs a following movement.
                        if (i + 1 < todayTimeMovementsList.Count && (movementDateToUse < schedule.StartEntryHourDate 
                           || ((movementDateToUse < schedule.EntryHourDate)
                           && !_logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod)))
                        {
                            var movementExit = todayTimeMovementsList[i + 1];
                            DateTime movementExitDateToUse = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movementExit);

                            List<MovementDto> extraOutBefore = new List<MovementDto>();
                            // If work runs past the scheduled entry, only entry to EntryHourDate
                            // is extra. A whole pair ending before the entry is extra in full.
                            if (movementExitDateToUse > schedule.EntryHourDate)
                            {
                                extraOutBefore.Add(new MovementDto { Date = movementDateToUse, MovimentType = Oids.idMovimentsTypeEntryWork });
                                extraOutBefore.Add(new MovementDto { Date = schedule.EntryHourDate, MovimentType = Oids.idMovimentsTypeExitWork });
                            }
                            else if (SharedUtils.IsExitMovement(movementExit.MovimentType))
                            {
                                extraOutBefore.Add(new MovementDto { Date = movementDateToUse, MovimentType = Oids.idMovimentsTypeEntryWork });
                                extraOutBefore.Add(new MovementDto { Date = movementExitDateToUse, MovimentType = Oids.idMovimentsTypeExitWork });
                                // Skips the exit just used so it is not tested again as a late
                                // departure.
                                i++;
                            }

                            if (extraOutBefore != null && extraOutBefore.Count > 0)
                            {
                                var totalNightTime = CalculateNightHours(extraOutBefore, nightPeriods);
                                var nightTimeHoursToSum = Math.Round((decimal)totalNightTime.TotalHours, 2);

                                // Once the night share covers what is left of extraHours, all
                                // remaining extra becomes night. The method returns at once,
                                // ignoring later movements.
                                if (nightTimeHoursToSum >= extraHours)
                                {
                                    return (0, extraHours + nightHours);
                                }
                                else if (nightTimeHoursToSum > 0)
                                {
                                    nightHours += nightTimeHoursToSum;
                                    extraHours -= nightTimeHoursToSum;
                                }
                            }
                        }
                    }
                    else if (i > 0)
                    {
                        // A non-entry movement is late when it falls after StopExitHourDate. It
                        // also counts when it falls after ExitHourDate and the tolerance-period
                        // discount is off. The first movement never takes this branch, because it
                        // needs a previous one.
                        if (movementDateToUse > schedule.StopExitHourDate || (movementDateToUse > schedule.ExitHourDate && 
                            !_logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod))
                        {
                            // Verify if movement is exit for break
                            var movementBefore = todayTimeMovementsList[i - 1];
                            DateTime movementDateToUseBefore = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movementBefore);
                            List<MovementDto> extraOutAfter = new List<MovementDto>();
                            // If the previous movement was before the scheduled exit, only
                            // ExitHourDate to this movement is extra. Otherwise the whole pair
                            // from the previous entry is extra.
                            if (movementDateToUseBefore < schedule.ExitHourDate)
                            {
                                extraOutAfter.Add(new MovementDto { Date = schedule.ExitHourDate, MovimentType = Oids.idMovimentsTypeEntryWork });
                                extraOutAfter.Add(new MovementDto { Date = movementDateToUse, MovimentType = Oids.idMovimentsTypeExitWork });
                            }
                            else if (SharedUtils.IsEntryMovement(movementBefore.MovimentType))
                            {
                                extraOutAfter.Add(new MovementDto { Date = movementDateToUseBefore, MovimentType = Oids.idMovimentsTypeEntryWork });
                                extraOutAfter.Add(new MovementDto { Date = movementDateToUse, MovimentType = Oids.idMovimentsTypeExitWork });
                            }

                            if (extraOutAfter != null && extraOutAfter.Count > 0)
                            {
                                var totalNightTime = CalculateNightHours(extraOutAfter, nightPeriods);
                                var nightTimeHoursToSum = Math.Round((decimal)totalNightTime.TotalHours, 2);

                                if (nightTimeHoursToSum >= extraHours)
                                {
                                    return (0, extraHours + nightHours);
                                }
                                else if (nightTimeHoursToSum > 0)
                                {
                                    nightHours += nightTimeHoursToSum;
                                    extraHours -= nightTimeHoursToSum;
                                }
                            }
                        }
                        else
                        {
                            // Is it break?
                            if (i + 1 < todayTimeMovementsList.Count)
                            {
                                // An in-schedule exit followed by an entry is treated as a break
                                // when GetCorrectBreak finds one for that time.
                                BreakDto breakFound = GetCorrectBreak(schedule, movementDateToUse);
                                if (breakFound != null)
                                {
                                    var movementExitBreak = todayTimeMovementsList[i + 1];
                                    DateTime movementDateExitBreakToUse = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movementExitBreak);
                                    if (SharedUtils.IsEntryMovement(movementExitBreak.MovimentType))
                                    {
                                        var interval = movementDateExitBreakToUse - movementDateToUse;
                                        // A break shorter than allowed means extra work, placed
                                        // right after the return. A 1:00 break taken as 0:40,
                                        // returning at 13:40, gives the span 13:40–14:00 to test
                                        // for night time.
                                        if (interval < breakFound.TsDuration)
                                        {
                                            var extraOutAfter = new List<MovementDto>
                                            {
                                                new MovementDto { Date = movementDateExitBreakToUse, MovimentType = Oids.idMovimentsTypeEntryWork }, //entrada
                                                new MovementDto { Date = movementDateExitBreakToUse.AddMinutes((breakFound.TsDuration - interval).TotalMinutes), MovimentType = Oids.idMovimentsTypeExitWork }, //saída
                                            };

                                            var totalNightTime = CalculateNightHours(extraOutAfter, nightPeriods);
                                            var nightTimeHoursToSum = Math.Round((decimal)totalNightTime.TotalHours, 2);

                                            if (nightTimeHoursToSum >= extraHours)
                                            {
                                                return (0, extraHours + nightHours);
                                            }
                                            else if (nightTimeHoursToSum > 0)
                                            {
                                                nightHours += nightTimeHoursToSum;
                                                extraHours -= nightTimeHoursToSum;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without schedule calc all movements...
                nightHours = Math.Round((decimal)CalculateNightHours(todayTimeMovementsList, nightPeriods).TotalHours, 2);

                // With no schedule, every worked pair is tested, and the night share is capped at
                // the extra hours so neither result goes negative.
                if (nightHours >= extraHours)
                {
                    nightHours = extraHours;
                    extraHours = 0;
                }
                else
                {
                    extraHours -= nightHours;
                }
            }

            // Reached when the night shares never used up the extra hours; both values are the
            // running totals after all pieces.
            return (extraHours, nightHours);
        }
    }
}
