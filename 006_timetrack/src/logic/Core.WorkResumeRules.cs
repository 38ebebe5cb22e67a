/*
 * Applies per-day attendance rules that turn an employee's movements, schedule and parameter flags
 * into absences and adjusted hour totals. The absence rules (early break exit, fixed-schedule
 * windows, unpunched breaks, mandatory movement counts) all end in CheckIfCanAddAbsence, passing
 * along the day's absence list and a ref running total of absence time. The hour rules instead
 * change the WorkResumeDto in place, reducing, rebuilding or capping extra hours, full effective
 * hours and effective hours. Each rule first checks its own switch in
 * _logic.Parameters.ParametersDto, and most also check holiday, IsOnVacancies and has-schedule
 * conditions. Several rules overwrite or reduce the same fields, so the order in which callers run
 * them changes the result; for instance, the outside-schedule rule resets extra hours to zero.
 */
using DataLayer;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Records an early-exit absence when a movement comes before the matching break's
        /// StartEntryHourDate. The movement date is passed by value, so the adjustment made by
        /// AdjustForFixedSchedule stays local to this method.
        /// </summary>
        private void HandleBreakExit(Guid idEmployee, ScheduleDto schedule, DateTime dateMoviment, List<AbsenceWithReasonDto> listAbsencesOfDay, ref TimeSpan tsTotalAbsences)
        {
            // The break is chosen from the movement's own time; when no break matches, nothing is
            // recorded.
            var correctBreakOfDay = GetCorrectBreak(schedule, dateMoviment);
            if (correctBreakOfDay != null)
            {
                // Adjusts dateMoviment through ref before it is compared and used as the start of
                // the absence.
                AdjustForFixedSchedule(schedule, ref dateMoviment, false);
                // The absence end depends on the flag: EntryHourDate when
                // ToleranceCountToEarlyExit is on, otherwise StartEntryHourDate, so the flag
                // decides whether the span between those two times is counted.
                var correctStartOfDay = _logic.Parameters.ParametersDto.ToleranceCountToEarlyExit
                    ? correctBreakOfDay.EntryHourDate
                    : correctBreakOfDay.StartEntryHourDate;

                // The trigger always uses StartEntryHourDate, whatever the flag; a movement at or
                // after it records nothing.
                if (dateMoviment < correctBreakOfDay.StartEntryHourDate)
                {
                    CheckIfCanAddAbsence(idEmployee, dateMoviment, correctStartOfDay, Oids.idReasonsEarlyExit, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                }
            }
        }

        /// <summary>
        /// Applies the fixed-schedule fault rule for one day, only when the employee is not
        /// IsOnVacancies, has a schedule and FaultInCaseOfMissingFixedSchedule is on. On holidays
        /// it applies only when holidays count as normal days for scheduled employees.
        /// </summary>
        private void HandleFixedSchedules(List<MovementDto> todayTimeMovementsList, DateTime date, WorkResumeDto workResume, ScheduleDto schedule, Guid idEmployees, List<AbsenceWithReasonDto> listAbsencesOfDay, ref TimeSpan tsTotalAbsences)
        {
            if (!workResume.IsOnVacancies && _logic.Parameters.ParametersDto.FaultInCaseOfMissingFixedSchedule && schedule.EmployeeHasSchedule)
            {
                if (!workResume.IsHoliday || workResume.IsHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule)
                {
                    // With movements, each enabled fixed window (1 and 2) is checked on its own
                    // against the same movement list, so both windows can add absences.
                    if (todayTimeMovementsList.Count > 0)
                    {
                        if (schedule.Fixed1)
                        {
                            ProcessFixedSchedule(todayTimeMovementsList, schedule.FixedStart1Date, schedule.FixedStop1Date, idEmployees, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                        }
                        if (schedule.Fixed2)
                        {
                            ProcessFixedSchedule(todayTimeMovementsList, schedule.FixedStart2Date, schedule.FixedStop2Date, idEmployees, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                        }
                    }
                    else if (todayTimeMovementsList.Count == 0)
                    {
                        // With no movements and both fixed windows enabled, the whole day is
                        // faulted through addFaultToAbsences with the expected work hours, instead
                        // of window by window.
                        if (schedule.Fixed1 && schedule.Fixed2)
                        {
                            addFaultToAbsences(idEmployees, date, true, schedule.TsExpectedWorkHours, todayTimeMovementsList, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                        }
                        else if (schedule.Fixed1)
                        {
                            // With only one window enabled, that window alone is faulted, taking
                            // account of absences already on the day.
                            ProcessFixedScheduleWithoutMovements(schedule.FixedStart1Date, schedule.FixedStop1Date, idEmployees, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                        }
                        else if (schedule.Fixed2)
                        {
                            ProcessFixedScheduleWithoutMovements(schedule.FixedStart2Date, schedule.FixedStop2Date, idEmployees, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the parts of one fixed window [startFixedDate, stopFixedDate] during which the
        /// employee was not present and records them as fixed-schedule faults. Neighbouring
        /// movements, taken in list order, supply the other end of each gap.
        /// </summary>
        private void ProcessFixedSchedule(List<MovementDto> todayTimeMovementsList, DateTime startFixedDate, DateTime stopFixedDate, Guid idEmployees, ScheduleDto schedule, List<AbsenceWithReasonDto> listAbsencesOfDay, ref TimeSpan tsTotalAbsences)
        {
            // A single movement cannot bracket the window, so the entire window is faulted.
            if (todayTimeMovementsList.Count == 1)
            {
                CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, Oids.idReasonsFaultFixedSchedule, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
            }
            else
            {
                var faultFixedScheduleExists = false;
                for (var i = 0; i < todayTimeMovementsList.Count; i++)
                {
                    var movement = todayTimeMovementsList[i];
                    var dateMovimentToCheck = movement.Date;
                    // Comparisons use the seconds-truncated time when IgnoreSecondsOfMovements is
                    // on, while the Where filters below compare against the raw movement dates.
                    var dateMovToCheck = _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements ? SharedUtils.IgnoreSeconds(dateMovimentToCheck) : dateMovimentToCheck;

                    if (SharedUtils.IsEntryMovement(movement.MovimentType))
                    {
                        // An entry strictly inside the window means the employee arrived late for
                        // it. Example: for a 14:00-15:00 window and an entry at 14:20, with no
                        // movement between 14:00 and 14:19:59, the fault runs from 14:00 to 14:20.
                        if (dateMovToCheck > startFixedDate && dateMovToCheck < stopFixedDate)
                        {
                            // Looks for an earlier movement inside the window at least one second
                            // before this entry. The first one found in list order becomes the
                            // fault start in place of the window start.
                            var correspondingExitMovement = todayTimeMovementsList.Where(m => m.Date > startFixedDate && m.Date <= dateMovimentToCheck.AddSeconds(-1)).ToList();
                            var startDate = startFixedDate;
                            if (correspondingExitMovement != null && correspondingExitMovement.Count > 0)
                            {
                                startDate = correspondingExitMovement[0].Date;
                            }
                            // A positive returned span marks that this window already produced a
                            // fault, which skips the whole-window check after the loop.
                            var minutesFault = CheckIfCanAddAbsence(idEmployees, startDate, dateMovToCheck, Oids.idReasonsFaultFixedSchedule, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                            if (minutesFault.TotalMinutes > 0)
                            {
                                faultFixedScheduleExists = true;
                            }
                        }
                        else if (i == 0 && dateMovToCheck > stopFixedDate)
                        {
                            // The first movement of the day is an entry after the window has
                            // ended, so the employee was absent for the whole window.
                            var minutesFault = CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, Oids.idReasonsFaultFixedSchedule, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                            if (minutesFault.TotalMinutes > 0)
                            {
                                faultFixedScheduleExists = true;
                            }
                        }
                    }
                    else if (SharedUtils.IsExitMovement(movement.MovimentType))
                    {
                        // An exit strictly inside the window starts a gap that runs to the next
                        // movement before the window stop, or to the window stop when there is
                        // none.
                        if (dateMovToCheck > startFixedDate && dateMovToCheck < stopFixedDate)
                        {
                            // Takes the first movement in list order at least one second after
                            // this exit and before the stop. When one is found, i is advanced so
                            // the element right after this exit is not examined again as an entry
                            // inside the window.
                            var correspondingNextMovement = todayTimeMovementsList.Where(m => m.Date >= dateMovimentToCheck.AddSeconds(1) && m.Date < stopFixedDate).ToList();
                            var stopDate = stopFixedDate;
                            if (correspondingNextMovement != null && correspondingNextMovement.Count > 0)
                            {
                                stopDate = correspondingNextMovement[0].Date;
                                i++;
                            }
                            var minutesFault = CheckIfCanAddAbsence(idEmployees, dateMovToCheck, stopDate, Oids.idReasonsFaultFixedSchedule, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                            if (minutesFault.TotalMinutes > 0)
                            {
                                faultFixedScheduleExists = true;
                            }
                        }
                        else if (i == todayTimeMovementsList.Count - 1 && dateMovToCheck < startFixedDate)
                        {
                            // The last movement of the day is an exit before the window starts, so
                            // the whole window is faulted.
                            var minutesFault = CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, Oids.idReasonsFaultFixedSchedule, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                            if (minutesFault.TotalMinutes > 0)
                            {
                                faultFixedScheduleExists = true;
                            }
                        }
                    }
                }
                // With no fault from the loop, the employee may still have been out for the whole
                // window: the last movement at or before the start is an exit and the first at or
                // after the stop is an entry. Example: a 14:00-15:00 window with movements 09:00
                // entry, 13:00 exit, 16:00 entry and 18:00 exit matches none of the loop cases,
                // but 14:00-15:00 is faulted here.
                if (!faultFixedScheduleExists)
                {
                    var lastMoveBeforeStartFixedSchedule = todayTimeMovementsList.Where(m => m.Date <= startFixedDate).ToList();
                    if (lastMoveBeforeStartFixedSchedule != null && lastMoveBeforeStartFixedSchedule.Count > 0)
                    {
                        // The last matching element in list order is taken as the last movement
                        // before the window.
                        var lastMoveType = lastMoveBeforeStartFixedSchedule[lastMoveBeforeStartFixedSchedule.Count - 1].MovimentType;
                        var firstMoveAfterStopFixedSchedule = todayTimeMovementsList.Where(m => m.Date >= stopFixedDate).ToList();
                        if (firstMoveAfterStopFixedSchedule != null && firstMoveAfterStopFixedSchedule.Count > 0)
                        {
                            var firstMoveType = firstMoveAfterStopFixedSchedule[0].MovimentType;

                            if (SharedUtils.IsExitMovement(lastMoveType) && SharedUtils.IsEntryMovement(firstMoveType))
                            {
                                CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, Oids.idReasonsFaultFixedSchedule, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used when one fixed window applies and there are no movements. It first tries to fault
        /// the whole window; if that returns zero, it tries the parts of the window that each
        /// existing absence of the day leaves uncovered. Example: a 14:00-18:00 window and an
        /// absence from 15:00 to 16:00 lead to attempts for 14:00-15:00 and 16:00-18:00.
        /// </summary>
        private void ProcessFixedScheduleWithoutMovements(DateTime startFixedDate, DateTime stopFixedDate, Guid idEmployees, ScheduleDto schedule, List<AbsenceWithReasonDto> listAbsencesOfDay, ref TimeSpan tsTotalAbsences)
        {
            var minutesFault = CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, Oids.idReasonsFaultFixedSchedule, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
            if (minutesFault.TotalMinutes == 0)
            {
                foreach (var absence in listAbsencesOfDay)
                {
                    // An absence starting inside the window leaves the stretch from the window
                    // start up to its start.
                    if (startFixedDate < absence.Absence.StartDate && absence.Absence.StartDate < stopFixedDate)
                    {
                        CheckIfCanAddAbsence(idEmployees, startFixedDate, absence.Absence.StartDate, Oids.idReasonsFaultFixedSchedule, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                    }
                    // An absence ending inside the window leaves the stretch from its end to the
                    // window stop.
                    if (startFixedDate < absence.Absence.EndDate && absence.Absence.EndDate < stopFixedDate)
                    {
                        CheckIfCanAddAbsence(idEmployees, absence.Absence.EndDate, stopFixedDate, Oids.idReasonsFaultFixedSchedule, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                    }
                }
            }
        }

        /// <summary>
        /// With exactly two movements, any break lying strictly between them was never punched, so
        /// its time is recorded as a plain fault.
        /// </summary>
        public void HandleAddAbsenceIfNoBreakMovements(Guid idEmployees, List<MovementDto> todayTimeMovementsList, WorkResumeDto workResume, ScheduleDto schedule, List<AbsenceWithReasonDto> listAbsencesOfDay, ref TimeSpan tsTotalAbsences)
        {
            if (_logic.Parameters.ParametersDto.AddAbsenceIfNoBreakMovements && todayTimeMovementsList.Count == 2)
            {
                if (!workResume.IsHoliday || workResume.IsHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule)
                {
                    if (!workResume.IsOnVacancies && schedule.EmployeeHasSchedule)
                    {
                        // Index 0 is taken as the earlier movement, and both dates are used raw,
                        // without the seconds rule.
                        var startDateMov = todayTimeMovementsList[0].Date;
                        var stopDateMov = todayTimeMovementsList[1].Date;

                        foreach (var currentBreak in schedule.BreaksList)
                        {
                            // The break must be fully enclosed: the first movement before the
                            // break's EntryHourDate and the second after its ExitHourDate.
                            if (startDateMov < currentBreak.EntryHourDate && stopDateMov > currentBreak.ExitHourDate)
                            {
                                // When the break's TsInterval exceeds TsDuration, only the
                                // duration counts from EntryHourDate. Example: EntryHourDate 12:00
                                // with a TsDuration of 1 h gives a fault from 12:00 to 13:00;
                                // otherwise the fault runs to ExitHourDate.
                                var stopDate = currentBreak.TsInterval > currentBreak.TsDuration ? currentBreak.EntryHourDate.Add(currentBreak.TsDuration) : currentBreak.ExitHourDate;
                                CheckIfCanAddAbsence(idEmployees, currentBreak.EntryHourDate, stopDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deducts from the day's totals any break taken longer than its allowed duration. Only
        /// exit-then-entry pairs are read, starting at the second movement, so the first movement
        /// of the day is never the exit of a break pair.
        /// </summary>
        public void HandleAddAbsenceIfBreakLongerThanDuration(List<MovementDto> todayTimeMovementsList, WorkResumeDto workResume, ScheduleDto schedule)
        {
            try
            {
                if (_logic.Parameters.ParametersDto.AddAbsenceIfBreakLongerThanDuration)
                {
                    if (!workResume.IsHoliday || workResume.IsHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule)
                    {
                        if (!workResume.IsOnVacancies && schedule.EmployeeHasSchedule)
                        {
                            if (todayTimeMovementsList.Count > 2)
                            {
                                // Pairs (i, i+1) run from index 1 to the second-to-last element;
                                // with two or fewer movements there is no break to measure.
                                for (var i = 1; i < todayTimeMovementsList.Count - 1; i++)
                                {
                                    var movement = todayTimeMovementsList[i];
                                    var nextMovement = todayTimeMovementsList[i + 1];
                                    if (SharedUtils.IsExitMovement(movement.MovimentType) && SharedUtils.IsEntryMovement(nextMovement.MovimentType))
                                    {
                                        var dateOfExit = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movement);
                                        var dateOfEntry = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, nextMovement);

                                        // The break is matched by the exit time, and a pair with
                                        // no matching break is ignored.
                                        var correctBreak = GetCorrectBreak(schedule, dateOfExit);                                        
                                        if (correctBreak != null)
                                        {
                                            var breakDuration = dateOfEntry - dateOfExit;
                                            if (breakDuration > correctBreak.TsDuration)
                                            {
                                                // Example: exit at 12:00, entry at 13:30 and a
                                                // TsDuration of 1 h take 30 minutes off both extra
                                                // hours and full effective hours.
                                                var extraTime = breakDuration - correctBreak.TsDuration;
                                                workResume.ExtraHoursTimeSpan = workResume.ExtraHoursTimeSpan.Add(-extraTime);
                                                workResume.FullEfectiveWorkHoursTimeSpan = workResume.FullEfectiveWorkHoursTimeSpan.Add(-extraTime);

                                                // Full effective hours are clamped at zero; extra
                                                // hours are not clamped.
                                                if (workResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes < 0)
                                                {
                                                    workResume.FullEfectiveWorkHoursTimeSpan = TimeSpan.Zero;
                                                }
                                                // Effective hours are lowered to the full value only
                                                // when it has dropped below MinWorkHoursTimeSpan;
                                                // otherwise EfectiveWorkHoursTimeSpan is left
                                                // unchanged.
                                                if (workResume.FullEfectiveWorkHoursTimeSpan < workResume.MinWorkHoursTimeSpan)
                                                {
                                                    workResume.EfectiveWorkHoursTimeSpan = workResume.FullEfectiveWorkHoursTimeSpan;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged with the client id prefix in cloud mode, and the totals keep
                // any deductions already applied before it.
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", ex);
            }
        }

        /// <summary>
        /// Enforces the minimum number of movements per day for employees with a schedule. The
        /// 2-movement setting is checked first, so when both flags are on, only that rule applies.
        /// </summary>
        public void HandleMandatoryMovements(Guid idEmployees, EmployeeParameterSettings employeeParameters, List<MovementDto> todayTimeMovementsList, ScheduleDto schedule, List<AbsenceWithReasonDto> listAbsencesOfDay, ref TimeSpan tsTotalAbsences)
        {
            if (schedule.EmployeeHasSchedule)
            {
                if (employeeParameters.MandatoryToMake2Movements)
                {
                    if (todayTimeMovementsList.Count == 1)
                    {
                        // Half the expected hours are counted as missing, ending at the scheduled
                        // exit. Example: 8 h expected and an ExitHourDate of 18:00 give 4 h, so
                        // the fault runs from 14:00 to 18:00.
                        var timeMade = TimeSpan.FromTicks(schedule.TsExpectedWorkHours.Ticks / 2);
                        var correctStartDateToFault = schedule.ExitHourDate.AddMinutes(-timeMade.TotalMinutes);

                        CheckIfCanAddAbsence(idEmployees, correctStartDateToFault, schedule.ExitHourDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                    }
                }
                else if (employeeParameters.MandatoryToMake4Movements)
                {
                    if (todayTimeMovementsList.Count == 1)
                    {
                        // Under the 4-movement rule, a single movement faults the whole scheduled
                        // span and passes the expected hours as the extra argument.
                        CheckIfCanAddAbsence(idEmployees, schedule.EntryHourDate, schedule.ExitHourDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences, schedule.TsExpectedWorkHours);
                    }
                    else if (todayTimeMovementsList.Count == 2 || todayTimeMovementsList.Count == 3)
                    {
                        // Under the 4-movement rule, two or three movements are treated as one
                        // missing half, as above; four or more add nothing.
                        var timeMade = TimeSpan.FromTicks(schedule.TsExpectedWorkHours.Ticks / 2);
                        var correctStartDateToFault = schedule.ExitHourDate.AddMinutes(-timeMade.TotalMinutes);

                        CheckIfCanAddAbsence(idEmployees, correctStartDateToFault, schedule.ExitHourDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the day's extra hours with the time worked outside the scheduled span. Besides
        /// the switch, it requires Isento to be false, a schedule and at least one movement.
        /// </summary>
        public void HandleAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours(List<MovementDto> todayTimeMovementsList, ScheduleDto schedule, WorkResumeDto workResume)
        {
            if (_logic.Parameters.ParametersDto.AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours && !schedule.Isento && schedule.EmployeeHasSchedule && todayTimeMovementsList.Count > 0)
            {
                if (!workResume.IsHoliday || (workResume.IsHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule))
                {
                    if (schedule.EmployeeHasSchedule && todayTimeMovementsList.Count > 0)
                    {
                        // Extra hours are reset before the loop, so any extra time set earlier in
                        // the day's processing is discarded.
                        workResume.ExtraHoursTimeSpan = TimeSpan.Zero;
                        for (var i = 0; i < todayTimeMovementsList.Count; i++)
                        {
                            var movement = todayTimeMovementsList[i];
                            var dateOfMovement = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movement);
                            if (SharedUtils.IsEntryMovement(movement.MovimentType))
                            {
                                // The test uses StartEntryHourDate, but the extra is measured up
                                // to EntryHourDate, so an entry between those two times adds
                                // nothing. Example: EntryHourDate 09:00 and an entry at 07:30 add
                                // 1 h 30.
                                if (dateOfMovement < schedule.StartEntryHourDate)
                                {
                                    var stopDate = schedule.EntryHourDate;

                                    if ((i + 1) < todayTimeMovementsList.Count)
                                    {
                                        var movementNext = todayTimeMovementsList[i + 1];
                                        var dateOfMovementNext = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movementNext);
                                        // When the next movement is an exit before EntryHourDate,
                                        // the employee left before the schedule began, so only the
                                        // span up to that exit counts.
                                        if (dateOfMovementNext < schedule.EntryHourDate && SharedUtils.IsExitMovement(movementNext.MovimentType))
                                        {
                                            stopDate = dateOfMovementNext;
                                        }
                                    }
                                    workResume.ExtraHoursTimeSpan = workResume.ExtraHoursTimeSpan.Add(stopDate - dateOfMovement);
                                }                                
                            }
                            else if (SharedUtils.IsExitMovement(movement.MovimentType))
                            {
                                // Mirrors the entry case: the test uses StopExitHourDate, while
                                // the extra is measured from ExitHourDate, or from a preceding
                                // entry made after ExitHourDate. Example: ExitHourDate 18:00, a
                                // previous entry at 14:00 and an exit at 19:30 add 1 h 30.
                                if (dateOfMovement > schedule.StopExitHourDate)
                                {
                                    var startDate = schedule.ExitHourDate;
                                    if (i > 0)
                                    {
                                        var movementBefore = todayTimeMovementsList[i - 1];
                                        var dateOfMovementBefore = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movementBefore);
                                        if (dateOfMovementBefore > schedule.ExitHourDate && SharedUtils.IsEntryMovement(movementBefore.MovimentType))
                                        {
                                            startDate = dateOfMovementBefore;
                                        }
                                    }

                                    workResume.ExtraHoursTimeSpan = workResume.ExtraHoursTimeSpan.Add(dateOfMovement - startDate);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes one hour off a positive extra-hours total when any movement is at or after 20:00
        /// or falls on a different day of the month than the first movement. The break ensures the
        /// hour is deducted at most once.
        /// </summary>
        public void HandleDiscountOneHourDinnerAfter20h(List<MovementDto> todayTimeMovementsList, WorkResumeDto workResume)
        {
            if (_logic.Parameters.ParametersDto.DiscountOneHourDinnerAfter20h)
            {
                if (workResume.ExtraHoursTimeSpan.TotalSeconds > 0)
                {
                    try
                    {
                        // This initial value is never compared, because index 0 overwrites it
                        // before the check.
                        var dateOfFirstMovimentOfDay = DateTime.Now;
                        for (var i = 0; i < todayTimeMovementsList.Count; i++)
                        {
                            var movement = todayTimeMovementsList[i];
                            var dateOfMovement = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movement);

                            if (i == 0)
                            {
                                dateOfFirstMovimentOfDay = dateOfMovement;
                            }

                            // Only the hour and the day-of-month number are compared. Example:
                            // movements at 14:00 and 21:15 trigger the deduction at 21:15, and a
                            // movement after midnight triggers it through the day check.
                            if (dateOfMovement.Hour >= 20 || dateOfMovement.Day != dateOfFirstMovimentOfDay.Day)
                            {
                                workResume.ExtraHoursTimeSpan = workResume.ExtraHoursTimeSpan.Subtract(TimeSpan.FromHours(1));
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") + "Error discountOneHourDinnerAfter20h, for employee(id):  ", ex);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds effective hours from full effective hours, minus time punched inside the
        /// tolerance windows beyond the scheduled times, then caps the result at the expected hours
        /// passed in. Half holidays pass the holiday check even when holidays are not treated as
        /// normal days.
        /// </summary>
        public void HandleToleranceTimeDoesNotCountToEffectiveHours(WorkResumeDto workResume, ScheduleDto schedule, bool halfHoliday, List<MovementDto> todayTimeMovementsList, TimeSpan tsExpectedWorkHours)
        {
            if (_logic.Parameters.ParametersDto.ToleranceTimeDoesNotCountToEffectiveHours && !schedule.Isento)
            {
                if (!workResume.IsHoliday || (workResume.IsHoliday & halfHoliday) || (workResume.IsHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule))
                {
                    if (schedule.EmployeeHasSchedule)
                    {
                        try
                        {
                            var effectiveWorkTime = workResume.FullEfectiveWorkHoursTimeSpan;
                            // Each movement is tested against both windows, without checking
                            // whether it is an entry or an exit.
                            foreach (var movement in todayTimeMovementsList)
                            {
                                var dateOfMovement = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movement);
                                // Inside the entry window, only time before EntryHourDate is
                                // removed. Example: EntryHourDate 09:00 and a movement at 08:50
                                // inside the window remove 10 minutes.
                                if (dateOfMovement >= schedule.StartEntryHourDate && dateOfMovement <= schedule.StopEntryHourDate)
                                {
                                    var difMinutes = (schedule.EntryHourDate - dateOfMovement).TotalMinutes;
                                    if (difMinutes > 0)
                                    {
                                        effectiveWorkTime = effectiveWorkTime.Subtract(TimeSpan.FromMinutes(difMinutes));
                                    }
                                }
                                // Inside the exit window, only time after ExitHourDate is removed.
                                // Example: ExitHourDate 18:00 and a movement at 18:10 inside the
                                // window remove 10 minutes.
                                if (dateOfMovement >= schedule.StartExitHourDate && dateOfMovement <= schedule.StopExitHourDate)
                                {
                                    var difMinutes = (dateOfMovement - schedule.ExitHourDate).TotalMinutes;
                                    if (difMinutes > 0)
                                    {
                                        effectiveWorkTime = effectiveWorkTime.Subtract(TimeSpan.FromMinutes(difMinutes));
                                    }
                                }
                            }

                            // The cap is the caller's tsExpectedWorkHours argument, not the
                            // schedule's TsExpectedWorkHours field.
                            if (effectiveWorkTime > tsExpectedWorkHours)
                            {
                                effectiveWorkTime = tsExpectedWorkHours;
                            }

                            // Written in every case that reaches this point, replacing any earlier
                            // value of EfectiveWorkHoursTimeSpan.
                            workResume.EfectiveWorkHoursTimeSpan = effectiveWorkTime;
                        }
                        catch (Exception ex)
                        {
                            Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") + "Error extraHoursDiscountTolerancePeriod:  ", ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Caps the day's extra hours in order: per workday, per non-work day, then by week, month
        /// and year totals read from stored work resumes. Each limit is in hours and is skipped
        /// when zero or negative, and each cap works on the value left by the one before it.
        /// </summary>
        public void HandleExtraHoursLimits(DateTime date, WorkResumeDto workResume, ScheduleDto schedule, Guid idEmployees)
        {
            // Workday cap. Example: a MaxExtraHoursWorkDays of 2 gives 120 minutes, so 150 minutes
            // of extra hours become 120.
            if (_logic.Parameters.ParametersDto.MaxExtraHoursWorkDays > 0 && schedule.EmployeeHasSchedule)
            {
                if (!workResume.IsHoliday || (workResume.IsHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule))
                {
                    if (workResume.ExtraHoursTimeSpan.TotalMinutes > 0)
                    {
                        var minutesLimit = _logic.Parameters.ParametersDto.MaxExtraHoursWorkDays * 60;
                        if (workResume.ExtraHoursTimeSpan.TotalMinutes > minutesLimit)
                        {
                            workResume.ExtraHoursTimeSpan = TimeSpan.FromMinutes(minutesLimit);
                        }
                    }
                }
            }
            if (_logic.Parameters.ParametersDto.MaxExtraHoursNotWorkDays > 0)
            {
                // Non-work days are days with no schedule, or holidays, so a holiday treated as a
                // normal day can meet both caps.
                if (!schedule.EmployeeHasSchedule || workResume.IsHoliday)
                {
                    if (workResume.ExtraHoursTimeSpan.TotalMinutes > 0)
                    {
                        var minutesLimit = _logic.Parameters.ParametersDto.MaxExtraHoursNotWorkDays * 60;
                        if (workResume.ExtraHoursTimeSpan.TotalMinutes > minutesLimit)
                        {
                            workResume.ExtraHoursTimeSpan = TimeSpan.FromMinutes(minutesLimit);
                        }
                    }
                }
            }
            if (_logic.Parameters.ParametersDto.MaxExtraHoursWeek > 0)
            {
                if (workResume.ExtraHoursTimeSpan.TotalMinutes > 0)
                {
                    var minutesLimit = _logic.Parameters.ParametersDto.MaxExtraHoursWeek * 60;
                    // The week starts at midnight of the preceding Sunday, because DayOfWeek
                    // counts Sunday as 0.
                    var inicioDaSemana = date.Date.AddDays(-(int)date.DayOfWeek);
                    var fimDaSemana = inicioDaSemana.AddDays(7).AddSeconds(-1);
                    // For any date before the week's final second, the range is cut to end one
                    // second before the day's own midnight, so only earlier days of the week are
                    // summed. On a Sunday the end falls before the start.
                    if (fimDaSemana > date)
                    {
                        fimDaSemana = date.Date.AddSeconds(-1);
                    }
                    // Reads this employee's stored resumes for the range; the current workResume
                    // is only changed in memory here.
                    var tmpWorkResumes = _logic.Database.GetWorkResumeListDto(new List<Guid> { idEmployees }, inicioDaSemana, fimDaSemana);
                    var minutes = 0;
                    foreach (var tmpWork in tmpWorkResumes)
                    {
                        // Each stored day is cut to whole minutes before it is added.
                        minutes += (int)tmpWork.ExtraHoursTimeSpan.TotalMinutes;
                    }

                    // Only what is still under the limit is kept. Example: a 600-minute weekly
                    // limit, 540 minutes on earlier days and 120 today leave 60 minutes for today.
                    if (minutes + workResume.ExtraHoursTimeSpan.TotalMinutes > minutesLimit)
                    {
                        var remainingTime = minutesLimit - minutes;
                        workResume.ExtraHoursTimeSpan = TimeSpan.FromMinutes(remainingTime);
                    }
                }
            }
            if (_logic.Parameters.ParametersDto.MaxExtraHoursMonth > 0)
            {
                if (workResume.ExtraHoursTimeSpan.TotalMinutes > 0)
                {
                    var minutesLimit = _logic.Parameters.ParametersDto.MaxExtraHoursMonth * 60;
                    // The month range runs from the first of the month to one second before today;
                    // on the first of the month, the end comes before the start.
                    var inicioDoMes = new DateTime(date.Year, date.Month, 1, 0, 0, 0);
                    var fimDoMes = inicioDoMes.AddMonths(1).AddSeconds(-1);
                    if (fimDoMes > date)
                    {
                        fimDoMes = date.Date.AddSeconds(-1);
                    }
                    var tmpWorkResumes = _logic.Database.GetWorkResumeListDto(new List<Guid> { idEmployees }, inicioDoMes, fimDoMes);
                    var minutes = 0;
                    foreach (var tmpWork in tmpWorkResumes)
                    {
                        minutes += (int)tmpWork.ExtraHoursTimeSpan.TotalMinutes;
                    }

                    if (minutes + workResume.ExtraHoursTimeSpan.TotalMinutes > minutesLimit)
                    {
                        var remainingTime = minutesLimit - minutes;
                        workResume.ExtraHoursTimeSpan = TimeSpan.FromMinutes(remainingTime);
                    }
                }
            }
            if (_logic.Parameters.ParametersDto.MaxExtraHoursYear > 0)
            {
                if (workResume.ExtraHoursTimeSpan.TotalMinutes > 0)
                {
                    var minutesLimit = _logic.Parameters.ParametersDto.MaxExtraHoursYear * 60;
                    // The year range runs from 1 January to one second before today, cut in the
                    // same way as the week and month ranges.
                    var inicioAno = new DateTime(date.Year, 1, 1, 0, 0, 0);
                    var fimAno = inicioAno.AddYears(1).AddSeconds(-1);
                    if (fimAno > date)
                    {
                        fimAno = date.Date.AddSeconds(-1);
                    }
                    var tmpWorkResumes = _logic.Database.GetWorkResumeListDto(new List<Guid> { idEmployees }, inicioAno, fimAno);
                    var minutes = 0;
                    foreach (var tmpWork in tmpWorkResumes)
                    {
                        minutes += (int)tmpWork.ExtraHoursTimeSpan.TotalMinutes;
                    }

                    if (minutes + workResume.ExtraHoursTimeSpan.TotalMinutes > minutesLimit)
                    {
                        var remainingTime = minutesLimit - minutes;
                        workResume.ExtraHoursTimeSpan = TimeSpan.FromMinutes(remainingTime);
                    }
                }
            }
        }
    }
}
