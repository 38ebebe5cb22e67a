/*
 * Computes an employee's faults, lateness, break time and weekly balance, and writes the resulting
 * absences and extra hours to the database. For week-based schedules,
 * CheckAbsencesAndExtraHoursOnWeekSchedule clears the week's faults and extra hours and then works
 * out the hours still owed after other-schedule days, absences, vacations and holidays. It
 * compares that figure with the worked minutes and then either writes fault absences backwards
 * from the week end through CheckIfCanAddAbsence or books the surplus as extra hours. VerifyFault
 * and VerifyLate set a day's Fault flag and late time from its movements, and GetLateTime uses
 * GetCurrentAbsence and GetLateAfterAbsence to reduce lateness for an absence and a break.
 * CheckIfCanAddAbsence adds an absence only when nothing in the day's list overlaps, then appends
 * it to that list so later checks on the same list see it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;


namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Does nothing unless the schedule is week-based and
        /// AddAbsencesAndExtraHoursInExemptSchedules is on. Otherwise it rebuilds the
        /// Monday-to-Sunday week around the date, deleting that week's faults and extra hours and
        /// writing new ones from the balance.
        /// </summary>
        public void CheckAbsencesAndExtraHoursOnWeekSchedule(EmployeesWorkResumeInformation employeesWorkResumeInformation, DateTime date, ScheduleDto scheduleDto,List<AbsenceWithReasonDto> listAbsencesOfDay)
        {
            if(scheduleDto.WeekSchedule && _logic.Parameters.ParametersDto.AddAbsencesAndExtraHoursInExemptSchedules)
            {
                DateTime startDateOfSearch = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                DateTime endDateOfSearch = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
                // Moves the start back to Monday 00:00:00 and the end forward to Sunday 23:59:59.
                // For a Thursday the start moves back 3 days and the end forward 3, so the window
                // always covers seven calendar days.
                switch (date.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        startDateOfSearch = startDateOfSearch.AddDays(0);
                        endDateOfSearch = endDateOfSearch.AddDays(6);
                        break;
                    case DayOfWeek.Tuesday:
                        startDateOfSearch = startDateOfSearch.AddDays(-1);
                        endDateOfSearch = endDateOfSearch.AddDays(5);
                        break;
                    case DayOfWeek.Wednesday:
                        startDateOfSearch = startDateOfSearch.AddDays(-2);
                        endDateOfSearch = endDateOfSearch.AddDays(4);
                        break;
                    case DayOfWeek.Thursday:
                        startDateOfSearch = startDateOfSearch.AddDays(-3);
                        endDateOfSearch = endDateOfSearch.AddDays(3);
                        break;
                    case DayOfWeek.Friday:
                        startDateOfSearch = startDateOfSearch.AddDays(-4);
                        endDateOfSearch = endDateOfSearch.AddDays(2);
                        break;
                    case DayOfWeek.Saturday:
                        startDateOfSearch = startDateOfSearch.AddDays(-5);
                        endDateOfSearch = endDateOfSearch.AddDays(1);
                        break;
                    case DayOfWeek.Sunday:
                        startDateOfSearch = startDateOfSearch.AddDays(-6);
                        endDateOfSearch = endDateOfSearch.AddDays(0);
                        break;
                }

                // The day share is the weekly minimum spread over five weekdays. For example, 2400
                // minutes gives 40 hours and 8 hours a day, and that share is what each skipped
                // weekday, vacation or holiday subtracts.
                var totalHoursOfWeek = TimeSpan.FromMinutes(scheduleDto.MinutesMinWeekWorkHours);
                // Only the time-of-day part of ToleranceWeekIsento is used as the tolerance.
                TimeSpan tsToleranceWeekIsento = scheduleDto.ToleranceWeekIsento.TimeOfDay;
                var hoursOfday = TimeSpan.FromHours(totalHoursOfWeek.TotalHours / 5);
                // Schedules are loaded one day wider on each side than the window, so lookups by
                // day never fall outside the dictionary.
                var schedules = GetSchedulesDictionary(employeesWorkResumeInformation.Employee.IdEmployees, startDateOfSearch.AddDays(-1), SharedUtils.GetEndDay(endDateOfSearch.AddDays(1)));

                // When the week began in the previous month, leading days before the date that
                // have no schedule are cut off. The start moves past each such day, and each
                // weekday among them lowers the total by a day share. The walk stops at the first
                // scheduled day or at the date itself.
                if(startDateOfSearch.Month != date.Month)
                {
                    foreach (KeyValuePair<DateTime, ScheduleDto> entry in schedules)
                    {
                        if (entry.Key < startDateOfSearch)
                            continue;
                        if(entry.Key < date)
                        {
                            if (entry.Value.EmployeeHasSchedule)
                                break;
                            else
                            {
                                // This tests the weekday of the entry being dropped.
                                if(entry.Key.DayOfWeek == DayOfWeek.Monday || entry.Key.DayOfWeek == DayOfWeek.Tuesday || entry.Key.DayOfWeek == DayOfWeek.Wednesday
                                    || entry.Key.DayOfWeek == DayOfWeek.Thursday || entry.Key.DayOfWeek == DayOfWeek.Friday)
                                {
                                    totalHoursOfWeek = totalHoursOfWeek.Subtract(hoursOfday);
                                }
                                startDateOfSearch = entry.Key.AddDays(1);
                                continue;
                            }
                        }
                        else
                            break;
                    }
                }

                // Clears existing faults and extra hours over the final window before recomputing,
                // so a rerun does not stack new records on old ones.
                RemoveFaultToAbsences(employeesWorkResumeInformation, startDateOfSearch, endDateOfSearch, startDateOfSearch,false);
                _logic.DbMethods.DeleteExtraHoursFromEmployeeOnPeriod("'" + employeesWorkResumeInformation.Employee.IdEmployees + "'", startDateOfSearch, endDateOfSearch);
                var days = startDateOfSearch;
                var minutesMore = 0;
                // Checks each day of the window. A day governed by a different schedule subtracts
                // a day share even on a weekend and skips the absence, vacation and holiday
                // checks.
                while (days < endDateOfSearch)
                {
                    if (schedules.ContainsKey(days.Date) && schedules[days.Date].IdSchedules != scheduleDto.IdSchedules)
                    {
                        totalHoursOfWeek = totalHoursOfWeek.Subtract(hoursOfday);
                        days = days.AddDays(1);
                        continue;
                    }


                    // Every absence on the day whose reason is not a system fault lowers the total
                    // by its hours and minutes. For example, 2 h 30 min lowers 40:00 to 37:30.
                    // System faults are ignored so that faults written by this method do not
                    // reduce the hours owed.
                    var absences = _logic.DbMethods.GetEmployeeAbsencesFromDate(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), days, days.AddDays(1).AddSeconds(-1), days);
                    for (int i = 0; i < absences.Rows.Count; i++)
                    {
                        if (!SharedUtils.IsSystemFault(absences.Rows[i]["idReason"].ToString(), true)) {
                            int hours = Convert.ToInt32(absences.Rows[i]["hours"]);
                            int minutes = Convert.ToInt32(absences.Rows[i]["minutes"]);
                            totalHoursOfWeek = totalHoursOfWeek.Subtract(TimeSpan.FromHours(hours));
                            totalHoursOfWeek = totalHoursOfWeek.Subtract(TimeSpan.FromMinutes(minutes));
                        }
                    }

                    // A vacation day on a weekday lowers the total by a full day's share.
                    if(days.DayOfWeek != DayOfWeek.Sunday && days.DayOfWeek != DayOfWeek.Saturday && IsEmployeeOnVacations(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), days, out int idReason))
                    {
                        totalHoursOfWeek = totalHoursOfWeek.Subtract(hoursOfday);
                    }
                    // A weekday holiday lowers the total by a day share, the same way a vacation
                    // does.
                    if(days.DayOfWeek != DayOfWeek.Sunday && days.DayOfWeek != DayOfWeek.Saturday && VerifyHolidays(days,employeesWorkResumeInformation.Employee.IdEmployees.ToString()))
                    {
                        totalHoursOfWeek = totalHoursOfWeek.Subtract(hoursOfday);
                    }
                    days = days.AddDays(1);
                }

                var totalMinutesWorked = 0;
                // Sums worked minutes from the work resume rows for the window.
                var effectiveWorkHoursDataTable = _logic.DbMethods.GetWorkResume(startDateOfSearch, endDateOfSearch, employeesWorkResumeInformation.Employee.IdEmployees.ToString(),
                    "", false, false, false, false, false, false);
                for (int i = 0; i < effectiveWorkHoursDataTable.Rows.Count; i++)
                {
                    // Only the hour and minute of each value count. For example, effective 07:45
                    // and extra 01:10 add 465 + 70 = 535 minutes.
                    DateTime effectiveWorkHours = Convert.ToDateTime(effectiveWorkHoursDataTable.Rows[i]["efectiveWorkHours"]);
                    DateTime extraHours = Convert.ToDateTime(effectiveWorkHoursDataTable.Rows[i]["extraHours"]);

                    // DateTime.Now.Date carries a midnight time, so the extra part adds zero
                    // minutes.
                    if (_logic.Parameters.ParametersDto.FullEffectiveHours)
                        extraHours = DateTime.Now.Date; //para usar a parte do trabalho extraordinario entrar, mas sem usar a parte das horas extraordinarias serem adicionadas
                                                        //ao total de horas efectivas.

                    totalMinutesWorked += (((effectiveWorkHours.Hour * 60) + (effectiveWorkHours.Minute)) + ((extraHours.Hour * 60) + (extraHours.Minute))); //reset to min;
                }
                
                // A negative balance is a shortfall and a positive one a surplus. When a tolerance
                // is set, any balance smaller in size is zeroed. For example, with a tolerance of
                // 00:15 a balance of -10 becomes 0, while -20 stays.
                minutesMore = (int)(totalMinutesWorked - totalHoursOfWeek.TotalMinutes);
                if (tsToleranceWeekIsento.TotalMinutes > 0)
                    if ((minutesMore < 0 ? minutesMore * -1 : minutesMore) < tsToleranceWeekIsento.TotalMinutes)
                        minutesMore = 0;

                if (minutesMore < 0) //Horas a menos
                {
                    // A shortfall is only written as faults once the whole week has passed.
                    if (endDateOfSearch < DateTime.Now)
                    {
                        minutesMore *= -1;
                        // The per-day cap uses the whole hours of the day share. For example, 7.5
                        // hours gives 7 × 60 = 420 minutes.
                        int maxHoursToAddFault = (int)hoursOfday.TotalHours * 60;
                        // Walks back from the week end, filling each scheduled day up to the cap.
                        // For example, a 600-minute shortfall with a 480 cap puts 480 on the last
                        // scheduled day and 120 on the one before it. The remainder shrinks even
                        // when CheckIfCanAddAbsence adds nothing.
                        for (days = endDateOfSearch.Date; (days >= startDateOfSearch) && (minutesMore > 0); days = days.AddDays(-1))
                        {
                            if(schedules.ContainsKey(days.Date) && schedules[days.Date].EmployeeHasSchedule)
                            {
                                ScheduleDto scheduleDtoMoreHours = schedules[days.Date];
                                int minutesFaults;

                                if (minutesMore > maxHoursToAddFault)
                                {
                                    minutesFaults = maxHoursToAddFault;
                                    minutesMore -= maxHoursToAddFault;
                                }
                                else
                                {
                                    minutesFaults = minutesMore;
                                    minutesMore = 0;
                                }

                                var employeesIds = new List<Guid> { employeesWorkResumeInformation.Employee.IdEmployees };
                                // For the date being processed the caller's list is used, so the
                                // new fault is appended there. Other days load their absences for
                                // that day's schedule range.
                                var listAbsences = days.Date == date.Date? listAbsencesOfDay :
                                    _logic.Database.GetAbsencesWithReasonListDto(employeesIds, scheduleDtoMoreHours.StartOfDay, scheduleDtoMoreHours.EndOfDay);

                                TimeSpan totalAbsences = TimeSpan.Zero;
                                // The fault is placed at the end of the day, from EndOfDay minus
                                // the minutes to EndOfDay. It is skipped if any listed absence
                                // overlaps that span.
                                TimeSpan dateToRemove = CheckIfCanAddAbsence(employeesWorkResumeInformation.Employee.IdEmployees,
                                                            scheduleDtoMoreHours.EndOfDay.AddMinutes(-minutesFaults), scheduleDtoMoreHours.EndOfDay, Oids.idReasonsFault,  false, false, scheduleDtoMoreHours, listAbsences, ref totalAbsences);
                                // For days other than the current one, the stored work resume's
                                // absence information is refreshed after a fault is added.
                                if (dateToRemove.TotalMinutes > 0 && days.Date != date.Date)
                                {
                                    var workResume = _logic.Database.GetWorkResumeListDto(new List<Guid> { employeesWorkResumeInformation.Employee.IdEmployees }, days, SharedUtils.GetEndDay(days)).FirstOrDefault();
                                    if (workResume != null)
                                        UpdateAbsencesInfo(workResume, days, listAbsences);
                                }
                                
                            }
                        }
                    }
                }
                else if(minutesMore > 0) //Horas a mais
                {
                    
                    // Reuses the date parameter as the loop variable. The whole surplus goes to
                    // the last scheduled day of the window, and the loop then stops.
                    for(date = endDateOfSearch.Date; (date >= startDateOfSearch ) && (minutesMore > 0); date = date.AddDays(-1))
                    {
                        if (schedules.ContainsKey(date.Date) && schedules[date.Date].EmployeeHasSchedule)
                        {
                            AddExtraHoursWeekSchedule(employeesWorkResumeInformation, date, TimeSpan.FromMinutes(minutesMore));
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no schedule there is never a fault. On an exempt schedule any movement at all
        /// clears the fault. Otherwise at least one movement within StartOfDay to EndOfDay
        /// inclusive is needed.
        /// </summary>
        public void VerifyFault(ScheduleDto schedule, List<MovementDto> todayTimeMovementsList, WorkResumeDto workResume)
        {
            if (!schedule.EmployeeHasSchedule)
            {
                workResume.Fault = false;
                return;
            }
            if (schedule.Isento)
            {
                if (todayTimeMovementsList != null && todayTimeMovementsList.Count > 0)
                {
                    workResume.Fault = false;
                    return;
                }
                else
                {
                    workResume.Fault = true;
                    return;
                }
            }
            if (todayTimeMovementsList == null || todayTimeMovementsList.Count == 0)
            {
                workResume.Fault = true;
                return;
            }

            var todayMovForFaultVerification = todayTimeMovementsList.Where(row => row.Date >= schedule.StartOfDay && row.Date <= schedule.EndOfDay);
            workResume.Fault = !todayMovForFaultVerification.Any();
        }
        /// <summary>
        /// Only entry movements matter. The first entry at or before StopEntryHourDate ends the
        /// method with nothing set. A late entry sets LateTimeTimeSpan only when it is the list's
        /// first element; otherwise the loop goes on. For example, with entry hour 09:00, stop
        /// 09:10 and an entry at 09:25, lateness is 25 minutes when ToleranceCountToLateEntry is
        /// set and 15 when it is not.
        /// </summary>
        public void VerifyLate(List<AbsenceWithReasonDto> listAbsencesOfDay, List<MovementDto> todayTimeMovementsList, ScheduleDto schedule, WorkResumeDto workResume)
        {
            if (!schedule.EmployeeHasSchedule || schedule.Isento || todayTimeMovementsList == null || todayTimeMovementsList.Count == 0)
                return;
            foreach (var mov in todayTimeMovementsList)
            {
                try
                {
                    if (!SharedUtils.IsEntryMovement(mov.MovimentType))
                        continue;

                    if (mov.Date <= schedule.StopEntryHourDate) {
                        return;
                    }
                    else if (mov.Date > schedule.StopEntryHourDate) 
                        if (todayTimeMovementsList.IndexOf(mov) == 0) //só atribuir o valor de lateness à primeira marcação do dia.
                            workResume.LateTimeTimeSpan = GetLateTime(mov.Date,
                                (_logic.Parameters.ParametersDto.ToleranceCountToLateEntry ? schedule.EntryHourDate : schedule.StopEntryHourDate),
                            listAbsencesOfDay, schedule.BreaksList?.FirstOrDefault());
            
                }
                catch (Exception E)
                {
                    // A failure on one movement is logged, with the client id prefixed in cloud
                    // mode, and the loop continues with the next movement.
                    Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "")
                        + "ApplicationCore (verifyFault) - Verifying mov type.", E);
                }

            }
        }

        /// <summary>
        /// The flag is true when the day has no absences or the current absence has the late
        /// reason. In that case the plain difference is returned, reduced by the break unless
        /// BreakCountToLateTime is set. Any other absence cuts lateness through the branch further
        /// down.
        /// </summary>
        public TimeSpan GetLateTime(DateTime movementDate, DateTime dateToCompare, List<AbsenceWithReasonDto> listAbsencesOfDay, BreakDto breakDto)
        {
            bool haveNotAbsenceWithLateness = false;
            if (listAbsencesOfDay == null || listAbsencesOfDay.Count == 0)
                haveNotAbsenceWithLateness = true;

            AbsenceWithReasonDto absence = null;

            if (!haveNotAbsenceWithLateness)
            {
                absence = GetCurrentAbsence(listAbsencesOfDay, movementDate);
                if (absence != null && absence.Reason.IdReasons == Oids.idReasonsLate)
                {
                    haveNotAbsenceWithLateness = true;
                }
            }
            if (haveNotAbsenceWithLateness)
            {
                if(_logic.Parameters.ParametersDto.BreakCountToLateTime || breakDto == null)
                    return movementDate - dateToCompare;

                // Inside the break, lateness stops at the break start. For example, with the
                // compare time at 09:00, a break from 12:00 to 13:00 and a movement at 12:20, the
                // result is 3 hours.
                if (movementDate > breakDto.EntryHourDate && movementDate < breakDto.ExitHourDate)
                    return movementDate - dateToCompare - (movementDate - breakDto.EntryHourDate);

                // After the break, its full length is removed. For example, a movement at 14:00
                // gives 5 hours minus 1, which is 4 hours.
                if (movementDate > breakDto.EntryHourDate && movementDate > breakDto.ExitHourDate)
                    return movementDate - dateToCompare - (breakDto.ExitHourDate - breakDto.EntryHourDate);
                
                return movementDate - dateToCompare;
            }

            TimeSpan lateTime = TimeSpan.Zero;
            TimeSpan differenceAbsenceAndDateToCompare = TimeSpan.Zero;
            if (absence == null)
                absence = GetCurrentAbsence(listAbsencesOfDay, movementDate);
            // Reached when the day has absences but none started by the movement time; the raw
            // difference is then returned.
            if (absence == null)
                return movementDate - dateToCompare;

            // The gap from the compare time to the absence start counts only when the absence
            // starts later than the compare time.
            if (absence.Absence.StartDate > dateToCompare)
            {
                differenceAbsenceAndDateToCompare = absence.Absence.StartDate.Subtract(dateToCompare);
            }

            // A movement during the absence is late only by the gap before the absence. A movement
            // before the absence start falls through both checks and returns zero.
            if (movementDate >= absence.Absence.StartDate && movementDate <= absence.Absence.EndDate)
            {
                lateTime = lateTime.Add(differenceAbsenceAndDateToCompare);
            }
            if (movementDate > absence.Absence.EndDate)
            {
                // Without a break, the time after the absence end is added to the gap. For
                // example, with compare 09:00, absence 09:30–11:00 and a movement at 11:20, the
                // result is 30 + 20 = 50 minutes.
                if(breakDto == null)
                {
                    TimeSpan dif2 = movementDate.Subtract(absence.Absence.EndDate);

                    if (differenceAbsenceAndDateToCompare >= TimeSpan.Zero)
                        lateTime = lateTime.Add(differenceAbsenceAndDateToCompare);
                    if (dif2 >= TimeSpan.Zero)
                        lateTime = lateTime.Add(dif2);
                    
                }
                else
                {
                    TimeSpan lateForBreak = GetLateAfterAbsence(breakDto, movementDate, absence.Absence.EndDate);

                    if (differenceAbsenceAndDateToCompare >= TimeSpan.Zero)
                        lateTime = lateTime.Add(differenceAbsenceAndDateToCompare);
                    if (lateForBreak >= TimeSpan.Zero)
                        lateTime = lateTime.Add(lateForBreak);
                }
            }
            return lateTime;
        }
        /// <summary>
        /// Returns the first absence in list order that started at or before the movement, without
        /// checking its end. Returns null if there is none. The list must not be null.
        /// </summary>
        public AbsenceWithReasonDto GetCurrentAbsence(List<AbsenceWithReasonDto> listAbsencesOfDay, DateTime mov)
        {
            foreach (var absencewr in listAbsencesOfDay)
            {
                if (mov >= absencewr.Absence.StartDate)
                {
                    return absencewr;
                }
            }
            return null;
        }

        /// <summary>
        /// Time from the end of the absence to the entry, with break time left out: before the
        /// break it is the full gap. Inside the break it runs only up to the break start. After the
        /// break it is the time past the later of the break end and the absence end, plus the gap
        /// from the absence end to the break start.
        /// </summary>
        public TimeSpan GetLateAfterAbsence(BreakDto brk, DateTime movDate, DateTime absenceStop)
        {
            if (movDate <= brk.EntryHourDate && movDate >= absenceStop)
            {
                return movDate.Subtract(absenceStop);
            }
            else if (movDate >= brk.EntryHourDate && movDate <= brk.ExitHourDate && brk.EntryHourDate >= absenceStop)
            {
                return brk.EntryHourDate.Subtract(absenceStop);
            }
            else if (movDate >= brk.ExitHourDate)
            {
                TimeSpan lateTime = TimeSpan.Zero;
                // Counts from the later of the break end and the absence end. For example, with
                // the absence ending 11:00, a break from 12:00 to 13:00 and a movement at 13:30,
                // this gives 30 minutes, and the 60-minute gap from 11:00 to 12:00 is then added,
                // for 90 minutes.
                lateTime = lateTime.Add(movDate.Subtract(absenceStop > brk.ExitHourDate ? absenceStop : brk.ExitHourDate));
                if (brk.EntryHourDate >= absenceStop)
                {
                    lateTime = lateTime.Add(brk.EntryHourDate.Subtract(absenceStop));
                }
                return lateTime;
            }
            // A movement before the absence end, or one inside a break that began before the
            // absence end, gives zero.
            return TimeSpan.Zero;
        }

        /// <summary>
        /// Both totals are reset first, so repeated calls do not accumulate. Exempt schedules use
        /// their single break time for both totals. Otherwise every break adds to the expected
        /// total, and only breaks with CountToRemoveLunchHour add to the removable total. For
        /// example, breaks of 60 (counted) and 15 minutes give 75 and 60.
        /// </summary>
        public void GetExpectedBreakTimeFromSchedule(ScheduleDto schedule, WorkResumeDto workResume)
        {
            workResume.ExpectedBreakHoursTimeSpan = TimeSpan.Zero;
            workResume.BreakHoursToRemoveTimeSpan = TimeSpan.Zero;
            if (schedule.Isento)
            {
                workResume.ExpectedBreakHoursTimeSpan = schedule.TsIsentoBreakTime;
                workResume.BreakHoursToRemoveTimeSpan = schedule.TsIsentoBreakTime;
                return;
            }
            if (schedule.BreaksList != null && schedule.BreaksList.Count > 0)
            {
                foreach (BreakDto brk in schedule.BreaksList)
                {
                    workResume.ExpectedBreakHoursTimeSpan += brk.TsDuration;
                    if (brk.CountToRemoveLunchHour)
                        workResume.BreakHoursToRemoveTimeSpan += brk.TsDuration;
                }
            }
        }
        /// <summary>
        /// Without a cached absences list, each row the database query selects for the period is
        /// deleted. With a cached list, only absences that have no comments, overlap the period and
        /// have a system-fault reason are deleted. Overlap here means the absence starts inside the
        /// period or contains either end of it.
        /// </summary>
        public void RemoveFaultToAbsences(EmployeesWorkResumeInformation employeesWorkResumeInformation,DateTime startDate,DateTime endDate,DateTime date,bool isento)
        {
            if(employeesWorkResumeInformation.AbsencesList == null)
            {
                DataTable absencesTable = _logic.DbMethods.GetEmployeeAbsencesToRemove(employeesWorkResumeInformation.Employee.IdEmployees.ToString(),
                    startDate,endDate,date,isento);
                if (absencesTable != null && absencesTable.Rows.Count > 0)
                {
                    foreach (DataRow row in absencesTable.Rows)
                    {
                        _logic.DbMethods.delEmployeeAbsences(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), row["idAbsences"].ToString());
                    }
                }
            }
            else
            {
                List<AbsenceWithReasonDto> absencesList = employeesWorkResumeInformation.AbsencesList.Where(x => string.IsNullOrEmpty(x.Absence.Comments)).Where(x => (x.Absence.StartDate >= startDate && x.Absence.StartDate <= endDate) || (startDate >= x.Absence.StartDate && startDate <= x.Absence.EndDate) ||
                    endDate >= x.Absence.StartDate && endDate <= x.Absence.EndDate).ToList();
               if (absencesList.Count > 0)
                {
                    foreach (AbsenceWithReasonDto absenceR in absencesList)
                    {
                        if (SharedUtils.IsSystemFault(absenceR.Absence.Reason, true))
                        {
                            _logic.DbMethods.delEmployeeAbsences(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), absenceR.Absence.IdAbsences.ToString());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the computed length, or zero when a listed absence overlaps the span. Overlap
        /// means it starts inside [start, end), ends inside (start, end], or covers the whole span.
        /// The length is end minus start unless ts is given.
        /// </summary>
        public TimeSpan CheckIfCanAddAbsence(Guid idEmployees, DateTime startAbsenceDate, DateTime endAbsenceDate, Guid idReason, bool checkBreakForLate, bool checkBreakForEarlyExit, ScheduleDto schedule,List<AbsenceWithReasonDto> listAbsencesOfDay, ref TimeSpan tsTotalAbsences, TimeSpan? ts = null)
        {
            TimeSpan timeSpan = new TimeSpan();
            if (listAbsencesOfDay.Where(
                x => (x.Absence.StartDate >= startAbsenceDate && x.Absence.StartDate < endAbsenceDate) || (x.Absence.EndDate > startAbsenceDate && x.Absence.EndDate <= endAbsenceDate) ||
                (x.Absence.StartDate < startAbsenceDate && x.Absence.EndDate > endAbsenceDate)).ToList().Count == 0)
            {
                if (ts == null)
                    timeSpan = (endAbsenceDate - startAbsenceDate);
                else
                    timeSpan = (TimeSpan)ts;

                // For lateness, with BreakCountToLateTime off, each break passed before the
                // absence end subtracts the smaller of its span and its duration. A break the end
                // falls inside subtracts the part already elapsed, capped the same way. For
                // example, 09:00–13:30 with a 12:00–13:00 break of 60 minutes gives 270 − 60 = 210
                // minutes.
                if (checkBreakForLate && !_logic.Parameters.ParametersDto.BreakCountToLateTime)
                {
                    foreach (BreakDto breakDto in schedule.BreaksList)
                    {
                        if (endAbsenceDate > breakDto.EntryHourDate && endAbsenceDate > breakDto.ExitHourDate)
                        {
                            var totalBreakMin = breakDto.ExitHourDate - breakDto.EntryHourDate;
                            if (totalBreakMin > breakDto.TsDuration)
                                totalBreakMin = breakDto.TsDuration;
                            timeSpan -= (totalBreakMin); // se a entrada de ausência for depois do início do intervalo, tratar o tempo em falta de acordo.
                        }
                        else if (endAbsenceDate > breakDto.EntryHourDate && endAbsenceDate < breakDto.ExitHourDate)
                        {
                            var totalBreakMin = endAbsenceDate - breakDto.EntryHourDate;
                            if (totalBreakMin > breakDto.TsDuration)
                                totalBreakMin = breakDto.TsDuration;
                            timeSpan -= (totalBreakMin); // se a entrada de ausência for depois do início do intervalo, tratar o tempo em falta de acordo.
                        }
                    }
                }
                if (checkBreakForEarlyExit)
                {
                    foreach (BreakDto breakDto in schedule.BreaksList) //Verificar o intervalo caso seja saída antecipada
                    {
                        // For an early exit that starts before the break, the whole break
                        // duration is taken off. One that starts inside the break takes off the
                        // rest of the break, up to its duration.
                        if (startAbsenceDate < breakDto.EntryHourDate)
                        {
                            timeSpan = timeSpan.Subtract(breakDto.TsDuration);
                        }
                        else if (startAbsenceDate < breakDto.ExitHourDate)
                        {
                            TimeSpan diff = breakDto.ExitHourDate - startAbsenceDate;
                            if(diff > breakDto.TsDuration)
                                timeSpan = timeSpan.Subtract(breakDto.TsDuration);
                            else
                                timeSpan = timeSpan.Subtract(diff);
                        }
                            
                    }
                }
                // Spans under one minute are not stored, though the computed value is still
                // returned. The new absence is appended to the caller's list so later overlap
                // checks on the same list see it. The running total grows even if AddAbsence
                // returns null.
                if (timeSpan.TotalMinutes >= 1)
                {
                    var absence = AddAbsence(idEmployees, idReason, schedule.Date.Date, startAbsenceDate, endAbsenceDate, timeSpan, "",
                        _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults, true,"", !_logic.Parameters.ParametersDto.NeedApprovedBySuperior);
                    if (absence != null)
                    {
                        listAbsencesOfDay.Add(new AbsenceWithReasonDto
                        {
                            Absence = absence,
                            Reason = _logic.AuxiliarTables.Reasons.Where(x => x.IdReasons == idReason).FirstOrDefault(),
                        });
                    }
                    tsTotalAbsences = tsTotalAbsences.Add(timeSpan);
                }
            }
            return timeSpan;
        }
    }
}
