/*
 * Recalculates one employee's daily work summary for a single date and hands the result to
 * SaveWorkResume. It reuses the stored record for that date or builds a new one, and deletes any
 * extra records for the same date. A closed record stops the run early. Otherwise it resets every
 * computed field, keeps only the day's valid movements inside the schedule window, and then
 * applies absences, break deductions, vacations and holidays. From these it derives expected,
 * effective and extra time and a day classification. Any exception is logged and turns into a
 * false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer;
using log4net;
using time.track.logic.Dtos;
using static time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Resume Working Hours
        /// </summary>
        /// <param name="employeesWorkResumeInformation"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public bool ResumeWorkHours(EmployeesWorkResumeInformation employeesWorkResumeInformation, DateTime date)
        {
            // Everything below runs inside this try, including the schedule dictionary lookup, so
            // any failure is logged by the catch and the method returns false instead of throwing.
            try
            {
                WorkResumeDto workResumeObj;
                // Matching uses exact DateTime equality, so a stored record only matches if its
                // Date equals the passed date including any time part.
                var myResumes = employeesWorkResumeInformation.WorkResumesList.Where(x => x.Date == date).ToList();
                if (myResumes.Count > 0)
                {
                    // The first matching record is reused and every further one for the same date
                    // is deleted by id. For example, three records for the day leave the first one
                    // and delete the other two. This deletion happens before the closed check, so
                    // it applies even to closed days.
                    workResumeObj = myResumes.FirstOrDefault();
                    if (myResumes.Count > 1)
                    {
                        foreach (var item in myResumes.Skip(1))
                        {
                            _logic.Database.DeleteWorkResumeDto(item.IdWorkResume);
                        }
                    }
                }
                else
                {
                    // A fresh record is flagged IsNew. Its extra hours start out approved only
                    // when the parameters do not require approval of extra hours.
                    workResumeObj = new WorkResumeDto
                    {
                        IdEmployee = employeesWorkResumeInformation.Employee.IdEmployees,
                        Date = date,
                        Day = date.Day,
                        Month = date.Month,
                        Year = date.Year,
                        IsNew = true,
                        ExtraHoursAproved = !_logic.Parameters.ParametersDto.ApprovalExtraHoursRequired
                    };
                }
                // A closed day is never recalculated or saved. The shared IgnoredRecalc flag is
                // raised and the call still reports success.
                if (workResumeObj.Closed)
                {
                    IgnoredRecalc = true;
                    return true;
                }

                // When cloud mode is on, every log line in this method is prefixed with the client
                // id, so entries from different clients can be told apart.
                Log.Info((_logic.UseCloud == true ? _logic.ClientId + " " : "") + $"CALCULATE WORK HOURS - employee ({employeesWorkResumeInformation.Employee.IdEmployees}, {employeesWorkResumeInformation.Employee.Number}, {employeesWorkResumeInformation.Employee.Name}) on date {Utils.DateTimeToStringOnlyDate(date)}");

                // The dictionary indexer throws when date.Date has no entry, which ends in the
                // catch and returns false. Only an entry that exists but holds null falls back to
                // building the schedule through Schedules.
                var schedule = employeesWorkResumeInformation.SchedulesDictionary[date.Date];
                if (schedule == null) schedule = new Schedules(_logic, employeesWorkResumeInformation.Employee.IdEmployees.ToString(), date, true).SchedulesDto;

                AddMonthAbsence(employeesWorkResumeInformation.Employee.IdEmployees, date);

                // A movement is kept when its WorkCode is blank or parses as an integer from -1 to
                // 10, and when its time lies inclusively between the schedule's StartOfDay and
                // EndOfDay. For example, WorkCode null or "3" is kept, while "12" or "abc" is
                // dropped.
                List<MovementDto> myMovements = employeesWorkResumeInformation.MovementsList.Where(x => !(!string.IsNullOrWhiteSpace(x.WorkCode) && !(int.TryParse(x.WorkCode, out int y) && y >= -1 && y <= 10)) && x.Date >= schedule.StartOfDay && x.Date <= schedule.EndOfDay).ToList();

                GetExpectedBreakTimeFromSchedule(schedule, workResumeObj);
                // A reused record still holds values from the previous calculation, so every
                // derived field is cleared here and in the region below before anything is
                // recomputed.
                workResumeObj.IsOnAbsences = false;
                workResumeObj.IsOnVacancies = false;
                workResumeObj.Fault = false;
                workResumeObj.Late = false;
                workResumeObj.LateTime = SharedUtils.GetMinimunDate();
                workResumeObj.IdWorkInformation = Oids.idWorkInformationDefault;
                workResumeObj.EfectiveWorkHours = SharedUtils.GetMinimunDate();
                workResumeObj.FullEfectiveWorkHours = SharedUtils.GetMinimunDate();
                workResumeObj.ExtraHours = SharedUtils.GetMinimunDate();
                // Exceptions are checked against the filtered movements only. HasExceptions
                // mirrors the boolean result as 1 or 0.
                workResumeObj.NotTratedExceptions = CheckExceptions(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), date, myMovements);
                workResumeObj.HasExceptions = workResumeObj.NotTratedExceptions ? 1 : 0;
                workResumeObj.IdWorkInformation = Oids.idWorkInformationDefault;
                workResumeObj.Comments = string.Empty;
                workResumeObj.AbsenceHours = 0;
                workResumeObj.AbsenceMinutes = 0;
                workResumeObj.RemoveBreakHour = false;
                #region Fill Properties

                // An odd number of punches under a non-exempt schedule, with the blank-spaces
                // option on, is laid out by FillWorkResumeDtoWithMovements so the gaps show. Every
                // other case fills the M slots in plain order.
                if (_logic.Parameters.ParametersDto.ShowBlankSpacesInOddMovements
                    && myMovements.Count % 2 != 0
                    && schedule.EmployeeHasSchedule
                    && !schedule.Isento)
                {
                    FillWorkResumeDtoWithMovements(schedule, myMovements, workResumeObj);
                }
                else
                {
                    // Slots M1 to M10 are filled in order and unused slots get the minimum date.
                    // For example, 3 movements set M1 to M3 and reset M4 to M10. Movements past
                    // the tenth get no slot.
                    for (int i = 0; i < 10; i++)
                    {
                        // GetProperty returns null when no property M{n} exists, and the
                        // null-conditional call then skips that slot instead of failing.
                        workResumeObj.GetType().GetProperty(string.Format("M{0}", i + 1))?.SetValue(
                            obj: workResumeObj,
                            value: i < myMovements.Count ? myMovements[i].Date : SharedUtils.GetMinimunDate());
                    }
                }
                workResumeObj.ExtraDiurnal = SharedUtils.GetMinimunDate();
                workResumeObj.ExtraStart = SharedUtils.GetMinimunDate();
                workResumeObj.ExtraEnd = SharedUtils.GetMinimunDate();
                workResumeObj.ExtraNight = SharedUtils.GetMinimunDate();
                workResumeObj.ExtraNightStart = SharedUtils.GetMinimunDate();
                workResumeObj.ExtraNightEnd = SharedUtils.GetMinimunDate();
                workResumeObj.WeeklyComplementaryBreakUntil8h = SharedUtils.GetMinimunDate();
                workResumeObj.WeeklyComplementaryBreakAfter8h = SharedUtils.GetMinimunDate();
                workResumeObj.HolidayUntil8h = SharedUtils.GetMinimunDate();
                workResumeObj.HolidayAfter8h = SharedUtils.GetMinimunDate();
                workResumeObj.CompensatoryBreak = SharedUtils.GetMinimunDate();
                workResumeObj.WeeklyRequiredBreakUntil8h = SharedUtils.GetMinimunDate();
                workResumeObj.WeeklyRequiredBreakAfter8h = SharedUtils.GetMinimunDate();
                workResumeObj.Meal = 0;
                workResumeObj.CompensatoryBreakSeconds = 0;
                workResumeObj.ExtraHoursToDisplay = "00:00";
                workResumeObj.TextColor = string.Empty;
                workResumeObj.BackColor = string.Empty;
                workResumeObj.AbsenceDescription = string.Empty;
                workResumeObj.AbsenceDescriptionDetails = string.Empty;
                workResumeObj.AbsenceDescriptionCode = string.Empty;
                workResumeObj.AbsenceDescriptionOnlyName = string.Empty;
                workResumeObj.NightWork = SharedUtils.GetMinimunDate();
                workResumeObj.ExtraHoursOriginalValue = SharedUtils.GetMinimunDate();
                workResumeObj.HasMovementsToApprove = false;
                workResumeObj.HasAbsencesToApprove = false;
                workResumeObj.HasVacationsToApprove = false;
                workResumeObj.HasHoursPackageToApprove = false;
                #endregion
                // The expected time starts from the schedule. The absence, vacation and holiday
                // steps below can only lower it.
                workResumeObj.MinWorkHoursTimeSpan = schedule.TsExpectedWorkHours;
                workResumeObj.Isento = schedule.Isento;
                workResumeObj.IdSchedule = schedule.IdSchedules;
                workResumeObj.ChangedSchedule = schedule.ChangedSchedule;
                workResumeObj.StartOfDay = schedule.StartOfDay;
                workResumeObj.EndOfDay = schedule.EndOfDay;
                TimeSpan totalAbsencesTime = new TimeSpan(0);
                // Both employee flags are stored as shorts and count only when they equal
                // YesNoEnum.Yes.
                bool removeLunchHour = employeesWorkResumeInformation.Employee.RemoveLunchHour == (short)YesNoEnum.Yes;

                bool removeLunchHourFromDayWithoutMoviments = employeesWorkResumeInformation.Employee.RemoveLunchHourWithoutMoviments == (short)YesNoEnum.Yes;
                TimeSpan totalWithoutAbsences = new TimeSpan(0);
                bool existMyMovements = myMovements.Count > 0;

                ///its holiday and its set as working
                var (isHoliday, isHalfDayHolidayAndWorking) = VerifyHolidaysWithHalfDay(date, employeesWorkResumeInformation.Employee.IdEmployees);
                workResumeObj.IsHoliday = isHoliday;
                // This writes PackageHourDay onto the shared EmployeeParameters object passed in,
                // so the caller sees it afterwards. The flag is true when the day of week, which
                // also takes the holiday state into account, is listed in HourPackageDayToUse.
                employeesWorkResumeInformation.EmployeeParameters.PackageHourDay = employeesWorkResumeInformation.EmployeeParameters.HourPackageDayToUse.Contains(SharedUtils.GetDayOhWeek(workResumeObj.IsHoliday, date));
                workResumeObj.IsPackageHoursDay = employeesWorkResumeInformation.EmployeeParameters.PackageHourDay ? 1 : 0;
                // Only absences that both start and end inside the schedule window count for this
                // day. For example, an absence from 22:00 to 02:00 the next morning is excluded
                // from a midnight-to-midnight window.
                var workResumeToProcess = employeesWorkResumeInformation.AbsencesList.Where(x => x.Absence.StartDate >= schedule.StartOfDay && x.Absence.StartDate <= schedule.EndOfDay && x.Absence.EndDate >= schedule.StartOfDay && x.Absence.EndDate <= schedule.EndOfDay).ToList();
                workResumeObj.IsOnAbsences = workResumeToProcess.Count > 0;

                TimeSpan workingTimeinAbsences1 = new TimeSpan();
                bool blockByFault = false;
                if (workResumeObj.IsOnAbsences)
                {
                    Log.Debug((_logic.UseCloud == true ? _logic.ClientId + " " : "") + $"CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} is on absences on date:{Utils.DateTimeToString(date)}");
                    foreach (var item in workResumeToProcess)
                    {
                        // Each absence contributes its Hours and Minutes. Absences whose reason is
                        // a system fault add no time and only set blockByFault, which is passed on
                        // to SaveWorkResume.
                        TimeSpan timeSpanAbsence = new TimeSpan(item.Absence.Hours, item.Absence.Minutes, 0);
                        if (!SharedUtils.IsSystemFault(item.Absence.Reason))
                        {
                            if (item.Reason.DiscountFromExpectedHours == (int?)YesNoEnum.Yes)
                            {
                                // Only reasons marked to discount from expected hours lower the
                                // expected time, but every non-fault absence adds to
                                // totalAbsencesTime. For example, 8h expected with a 3h
                                // discounting absence leaves 5h.
                                workResumeObj.MinWorkHoursTimeSpan = workResumeObj.MinWorkHoursTimeSpan.Subtract(timeSpanAbsence);
                            }
                            totalAbsencesTime = totalAbsencesTime.Add(timeSpanAbsence);
                        }
                        else
                        {
                            blockByFault = true;
                        }
                    }
                    // Expected time is floored at zero. For example, 8h expected minus two
                    // discounting 5h absences would be -2h and becomes 0.
                    if (workResumeObj.MinWorkHoursTimeSpan.TotalMinutes < 0)
                    {
                        workResumeObj.MinWorkHoursTimeSpan = new TimeSpan(0);
                    }
                }
                else
                {
                    Log.Debug((_logic.UseCloud == true ? _logic.ClientId + " " : "") + $"CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} isnt on absences on date:{Utils.DateTimeToString(date)}");
                }

                // No break time is measured when there are no punches, when the schedule ignores
                // breaks, or when the employee works in one-move-a-day mode.
                if (!existMyMovements || schedule.IgnoreBreakHours || employeesWorkResumeInformation.EmployeeParameters.OneMoveADay)
                {
                    workResumeObj.BreakHoursTimeSpan = new TimeSpan(0);
                }
                else
                {
                    CalculateBreakHours(workResumeObj, myMovements);
                }
                // Only the first vacation matching the date is used. It matches when it starts
                // between the date and the end of that day, or when its process date equals the
                // date.
                var _vacationDto = employeesWorkResumeInformation.VacationsList.FirstOrDefault(x => (x.StartDate >= date && x.StartDate <= SharedUtils.GetEndDay(date.Date)) || x.DateOfProccess == date);

                workResumeObj.IsOnVacancies = _vacationDto != null;

                if (workResumeObj.IsOnVacancies)
                {
                    Log.Debug((_logic.UseCloud == true ? _logic.ClientId + " " : "") + $"CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} is on vacations on date:{Utils.DateTimeToString(date)}");
                    DiscountVacationsDayIfWork(employeesWorkResumeInformation.Employee.IdEmployees, workResumeObj, existMyMovements, date, _vacationDto);
                }
                else
                {
                    Log.Debug((_logic.UseCloud == true ? _logic.ClientId + " " : "") + $"CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} isnt on vacations on date:{Utils.DateTimeToString(date)}");
                }
                // This is the normal-day path. It applies when the employee is not on vacation and
                // the day is either not a holiday or a holiday that the parameters treat as a
                // normal day for employees with a schedule. Every other day goes to the vacation
                // and holiday branch below.
                if (!workResumeObj.IsOnVacancies
                    && (!workResumeObj.IsHoliday || (workResumeObj.IsHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule)))
                {
                    if (schedule.EmployeeHasSchedule)
                    {
                        if (!schedule.Isento)
                        {
                            // Break-related time and movements are processed only for non-exempt
                            // schedules. workingTimeinAbsences1 is accumulated by reference and
                            // later passed to SaveWorkResume.
                            ProccessTimeAndMovsFromBreaks(employeesWorkResumeInformation.Employee.IdEmployees, schedule, myMovements, workResumeToProcess, ref workingTimeinAbsences1);
                        }
                        // This counts punches that are not flagged to be ignored for break time. A
                        // count of exactly two, meaning one entry and one exit, decides below
                        // whether a lunch break is assumed.
                        var c = myMovements?.Where(x => !x.IgnoreToBreakTime).Count() ?? 0;
                        Log.Debug((_logic.UseCloud == true ? _logic.ClientId + " " : "") + $"CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} success selecting schedule details from scheduleID:{schedule.IdSchedules}");

                        if (existMyMovements)
                        {
                            if (employeesWorkResumeInformation.EmployeeParameters.OneMoveADay)
                            {
                                // In one-move-a-day mode, any punch credits exactly the expected
                                // time instead of measured time.
                                workResumeObj.EfectiveWorkHoursTimeSpan = workResumeObj.FullEfectiveWorkHoursTimeSpan = workResumeObj.MinWorkHoursTimeSpan;
                            }
                            else
                            {
                                workResumeObj.EfectiveWorkHoursTimeSpan = workResumeObj.FullEfectiveWorkHoursTimeSpan = CalculateWorkHoursDto(myMovements, schedule, workResumeObj.DriveHour);
                            }

                            bool startEntryOut = false;
                            bool haveOvertime = false;
                            // First and last are taken by list position, so they are the earliest
                            // and latest punches only if the list is in time order.
                            DateTime firstMove = myMovements[0].Date;
                            DateTime lastMove = myMovements[myMovements.Count - 1].Date;
                            // Across all breaks, one break is enough to set either flag.
                            // startEntryOut means the first punch came before a break's entry
                            // hour, and haveOvertime means the last punch came after a break's
                            // exit hour.
                            if (!schedule.Isento && schedule.BreaksList.Count > 0)
                            {
                                foreach (var breakItem in schedule.BreaksList)
                                {
                                    if (firstMove < breakItem.EntryHourDate)
                                        startEntryOut = true;

                                    if (lastMove > breakItem.ExitHourDate)
                                        haveOvertime = true;
                                }
                            }
                            if (!employeesWorkResumeInformation.EmployeeParameters.OneMoveADay)
                            {
                                // A break is deducted when the employee always has lunch removed.
                                // It is also deducted on a day without break punches when there
                                // are exactly two counted punches and either the schedule is
                                // exempt or the punches span a break.
                                if (removeLunchHour
                                    || (removeLunchHourFromDayWithoutMoviments
                                        && workResumeObj.BreakHoursTimeSpan.TotalMinutes == 0
                                        && c == 2
                                        && (schedule.Isento || (haveOvertime && startEntryOut))))
                                {
                                    bool canApplyRemoveBreakTime = true;

                                    // With exactly two punches, a day shorter than the schedule's
                                    // minimum keeps its break. For example, a 360 minute threshold
                                    // and 300 minutes worked means nothing is deducted.
                                    if (schedule.NotDiscountBreakIfWorkLessThanMinutes > 0 && c == 2)
                                    {
                                        if (workResumeObj.EfectiveWorkHoursTimeSpan.TotalMinutes < schedule.NotDiscountBreakIfWorkLessThanMinutes)
                                        {
                                            canApplyRemoveBreakTime = false;
                                        }
                                    }

                                    // With a single scheduled break and lunch removal always on,
                                    // no deduction is made when the work ended before the break
                                    // window opened or began after it closed.
                                    if (!schedule.Isento && canApplyRemoveBreakTime && removeLunchHour && schedule.BreaksList.Count == 1)
                                    {
                                        var breakItem = schedule.BreaksList[0];
                                        if (lastMove < breakItem.StartEntryHourDate)
                                        {
                                            canApplyRemoveBreakTime = false;
                                        }
                                        if (firstMove > breakItem.StopExitHourDate)
                                        {
                                            canApplyRemoveBreakTime = false;
                                        }
                                    }

                                    if (canApplyRemoveBreakTime)
                                    {
                                        // Only the shortfall between the break to remove and the
                                        // break actually punched is deducted, and the result is
                                        // floored at zero. For example, 60 minutes to remove and
                                        // 20 punched take 40 minutes off, so 7:30 of work becomes
                                        // 6:50.
                                        if (workResumeObj.BreakHoursTimeSpan < workResumeObj.BreakHoursToRemoveTimeSpan)
                                        {
                                            workResumeObj.RemoveBreakHour = true;
                                            if ((workResumeObj.EfectiveWorkHoursTimeSpan - (workResumeObj.BreakHoursToRemoveTimeSpan - workResumeObj.BreakHoursTimeSpan)) <= new TimeSpan(0))
                                            {
                                                workResumeObj.EfectiveWorkHoursTimeSpan = new TimeSpan(0);
                                            }
                                            else
                                            {
                                                workResumeObj.EfectiveWorkHoursTimeSpan -= (workResumeObj.BreakHoursToRemoveTimeSpan - workResumeObj.BreakHoursTimeSpan);
                                            }
                                        }
                                    }
                                }
                            }

                            // The full effective time keeps the post-break value before any part
                            // of it is split off into extra hours below.
                            workResumeObj.FullEfectiveWorkHoursTimeSpan = workResumeObj.EfectiveWorkHoursTimeSpan;
                            // With no expected hours the day is classed as normal and no extra
                            // time is split off on this path.
                            if (schedule.TsExpectedWorkHours == new TimeSpan(0))
                            {
                                Log.Debug((_logic.UseCloud == true ? _logic.ClientId + " " : "") + $"CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} doesnt have min work hours from schedule({schedule.IdSchedules}) on date:{Utils.DateTimeToString(date)}!");
                                workResumeObj.Comments += " || doesnt have min work hours";
                                workResumeObj.IdWorkInformation = Oids.idWorkInformationNormal;
                            }
                            else
                            {
                                Log.Debug((_logic.UseCloud == true ? _logic.ClientId + " " : "") + $"CALCULATE WORK HOURS - employee:{employeesWorkResumeInformation.Employee.IdEmployees} have min work hours ({schedule.TsExpectedWorkHours}) from schedule({schedule.IdSchedules}) on date:{Utils.DateTimeToString(date)}!");
                                workResumeObj.IdWorkInformation = Oids.idWorkInformationNormal;          // Dia Normal

                                // Below expected, absence time may still complete the day. The
                                // target is the expected time plus the time worked during
                                // absences, and the absence credit is capped at that target.
                                if (workResumeObj.EfectiveWorkHoursTimeSpan < workResumeObj.MinWorkHoursTimeSpan)
                                {
                                    // Besides the day's absence total, this returns the worked
                                    // absence time and totalWithoutAbsences through out
                                    // parameters, and totalWithoutAbsences is later passed to
                                    // SaveWorkResume.
                                    TimeSpan absenceTimeSpan = GetAbsencesTotalTimeForDay(workResumeToProcess, out TimeSpan workedAbsence, out totalWithoutAbsences);
                                    TimeSpan totalWithAbsenceAndWorking = workResumeObj.MinWorkHoursTimeSpan.Add(workedAbsence);

                                    if (absenceTimeSpan > totalWithAbsenceAndWorking)
                                        absenceTimeSpan = totalWithAbsenceAndWorking;

                                    // For example, 8h expected, no worked absence, 3h of absence
                                    // and 6h effective give 9h against an 8h target. That makes 1h
                                    // extra, and effective drops to 5h. When the sum falls short
                                    // of the target, the day is marked incomplete.
                                    if ((workResumeObj.EfectiveWorkHoursTimeSpan.Add(absenceTimeSpan)) >= totalWithAbsenceAndWorking)
                                    {
                                        workResumeObj.ExtraHoursTimeSpan = (workResumeObj.EfectiveWorkHoursTimeSpan.Add(absenceTimeSpan)).Subtract(totalWithAbsenceAndWorking);

                                        // The subtraction happens only when effective time is
                                        // at least the extra. Otherwise effective
                                        // time is left unchanged even though extra was recorded.
                                        if (workResumeObj.EfectiveWorkHoursTimeSpan >= workResumeObj.ExtraHoursTimeSpan)
                                        {
                                            workResumeObj.EfectiveWorkHoursTimeSpan -= workResumeObj.ExtraHoursTimeSpan;
                                        }

                                        workResumeObj.Comments += "|| Work Extra Hours";
                                        workResumeObj.IdWorkInformation = Oids.idWorkInformationExtraHours;
                                    }
                                    else
                                    {
                                        workResumeObj.Comments += "|| not Work Expected Hours";
                                        workResumeObj.IdWorkInformation = Oids.idWorkInformationIncomplet;
                                    }
                                }
                                else if (workResumeObj.EfectiveWorkHoursTimeSpan > workResumeObj.MinWorkHoursTimeSpan)
                                {
                                    // Above expected, absences still count toward the target when
                                    // any exist. Without absences the plain difference becomes
                                    // extra.
                                    TimeSpan total = GetAbsencesTotalTimeForDay(workResumeToProcess, out TimeSpan workedAbsence, out totalWithoutAbsences);
                                    var totalWithAbsence = workResumeObj.MinWorkHoursTimeSpan.Add(workedAbsence);

                                    // For example, 8h expected, 2h absence, no worked absence and
                                    // 7h effective are not possible here. But 9h effective with 1h
                                    // absence gives 10h against 8h, which means 2h extra and
                                    // effective lowered to 7h.
                                    if (total.TotalMinutes > 0 && (workResumeObj.EfectiveWorkHoursTimeSpan.Add(total)) >= totalWithAbsence)
                                    {
                                        workResumeObj.ExtraHoursTimeSpan = (workResumeObj.EfectiveWorkHoursTimeSpan.Add(total)).Subtract(totalWithAbsence);
                                        if (workResumeObj.EfectiveWorkHoursTimeSpan >= workResumeObj.ExtraHoursTimeSpan)
                                        {
                                            workResumeObj.EfectiveWorkHoursTimeSpan -= workResumeObj.ExtraHoursTimeSpan;
                                        }
                                        workResumeObj.Comments += "|| Work Extra Hours";
                                        workResumeObj.IdWorkInformation = Oids.idWorkInformationExtraHours;
                                    }
                                    else
                                    {
                                        workResumeObj.Comments += "|| Work Extra Hours";
                                        // Without absences, the excess over expected is moved to
                                        // extra and effective is capped at expected. For example,
                                        // 9:30 worked against 8h gives 1:30 extra and 8h
                                        // effective.
                                        workResumeObj.ExtraHoursTimeSpan = workResumeObj.EfectiveWorkHoursTimeSpan - workResumeObj.MinWorkHoursTimeSpan;
                                        workResumeObj.EfectiveWorkHoursTimeSpan -= workResumeObj.ExtraHoursTimeSpan;
                                        workResumeObj.IdWorkInformation = Oids.idWorkInformationExtraHours;
                                    }
                                }
                                else
                                {
                                    // Effective exactly equal to expected is a normal day.
                                    workResumeObj.IdWorkInformation = Oids.idWorkInformationNormal;
                                }
                            }
                            if (!employeesWorkResumeInformation.EmployeeParameters.OneMoveADay)
                            {
                                // Fault and lateness are not checked in one-move-a-day mode.
                                VerifyFault(schedule, myMovements, workResumeObj);
                                VerifyLate(workResumeToProcess, myMovements, schedule, workResumeObj);
                            }

                            // Late is raised whenever the record's late time span is not zero.
                            if (TimeSpan.Zero != workResumeObj.LateTimeTimeSpan) workResumeObj.Late = true;
                        }
                        else // no movements found
                        {
                            // A scheduled day with no punches is a fault, unless the schedule is
                            // weekly, the month is exempt, or non-fault absence time was counted.
                            // System-fault absences add no time, so they do not prevent this.
                            if (!schedule.WeekSchedule && !schedule.MonthIsento && totalAbsencesTime.TotalMinutes == 0)
                            {
                                workResumeObj.Fault = true;
                            }
                        }
                    }
                    else
                    {
                        Log.Info((_logic.UseCloud == true ? _logic.ClientId + " " : "") + $"CALCULATE WORK HOURS - Employee dont have any schedule selected");
                        if (existMyMovements)
                        {
                            // Without a schedule, all measured time is both full effective time
                            // and extra, and the day is classed as extra hours whenever that time
                            // is positive.
                            workResumeObj.ExtraHoursTimeSpan = workResumeObj.FullEfectiveWorkHoursTimeSpan = CalculateWorkHoursDto(myMovements, schedule, workResumeObj.DriveHour);
                            if (workResumeObj.ExtraHoursTimeSpan.TotalMinutes > 0)
                            {
                                workResumeObj.IdWorkInformation = Oids.idWorkInformationExtraHours;     // Horas de Trabalho Extraordinario
                            }
                            workResumeObj.Comments += "|| employee work and dont have expected schedule";
                            // An optional fixed deduction applies only when the work exceeds the
                            // configured minimum. For example, 300 minutes worked against a 240
                            // minute minimum with 30 minutes to remove leaves 270. The
                            // classification was already set before this deduction.
                            if (_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule > 0)
                            {
                                if (workResumeObj.FullEfectiveWorkHoursTimeSpan.TotalMinutes > _logic.Parameters.ParametersDto.MinWorkTimeOnDayWithoutScheduleToRemoveTime)
                                {
                                    workResumeObj.FullEfectiveWorkHoursTimeSpan = workResumeObj.FullEfectiveWorkHoursTimeSpan.Add(-TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule));
                                    workResumeObj.ExtraHoursTimeSpan = workResumeObj.FullEfectiveWorkHoursTimeSpan;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This branch covers vacation days and holidays not treated as normal days.
                    // Here expected time is reduced first, and measured work is then compared
                    // against it.
                    bool partialVacationDay = false;
                    if (_vacationDto != null)
                    {
                        // A vacation of less than one day lowers expected time by the vacation's
                        // length, and expected time is floored at zero.
                        if (_vacationDto.NumberDays < 1f)
                        {
                            partialVacationDay = true;

                            var vacationStartDate = _vacationDto.StartDate;
                            var vacationEndDate = _vacationDto.EndDate;
                            var diff = vacationEndDate - vacationStartDate;

                            // A zero-length span, or one whose hours part is 23, counts as half
                            // the schedule's expected time. For example, 8h expected gives a 4h
                            // reduction.
                            if (diff.TotalMinutes == 0 || diff.Hours == 23)
                            {
                                diff = new TimeSpan(schedule.TsExpectedWorkHours.Ticks / 2);
                            }
                            else
                            {
                                // With more than one break, each break that ends before the
                                // vacation end is taken out of the span. For example, 08:00 to
                                // 13:00 with a 10:00 to 10:15 break reduces expected time by 4:45,
                                // so 8h becomes 3:15.
                                if (schedule.BreaksList.Count > 1)
                                {
                                    foreach (var breakItem in schedule.BreaksList)
                                    {
                                        if (breakItem.ExitHourDate < vacationEndDate)
                                        {
                                            diff -= breakItem.ExitHourDate - breakItem.EntryHourDate;
                                        }
                                    }
                                }
                            }

                            workResumeObj.MinWorkHoursTimeSpan = workResumeObj.MinWorkHoursTimeSpan.Add(-diff);
                            if (workResumeObj.MinWorkHoursTimeSpan < TimeSpan.Zero)
                            {
                                workResumeObj.MinWorkHoursTimeSpan = TimeSpan.Zero;
                            }
                        }
                        else
                        {
                            // A vacation of one day or more removes all expected time.
                            workResumeObj.MinWorkHoursTimeSpan = TimeSpan.Zero;
                        }
                    }

                    if (workResumeObj.IsHoliday)
                    {
                        // A half-day holiday with work halves whatever expected time remains after
                        // any vacation reduction. For example, 8h becomes 4h. Any other holiday
                        // zeroes it.
                        if (isHalfDayHolidayAndWorking)
                        {
                            workResumeObj.MinWorkHoursTimeSpan = new TimeSpan(workResumeObj.MinWorkHoursTimeSpan.Ticks / 2);
                        }
                        else
                        {
                            workResumeObj.MinWorkHoursTimeSpan = TimeSpan.Zero;
                        }
                    }

                    if (existMyMovements)
                    {
                        workResumeObj.FullEfectiveWorkHoursTimeSpan = CalculateWorkHoursDto(myMovements, schedule, workResumeObj.DriveHour);
                        // On a partial vacation or half-day holiday, only work beyond the reduced
                        // expected time is extra. For example, 5h worked against 4h expected gives
                        // 1h extra and leaves 4h effective.
                        if (partialVacationDay || isHalfDayHolidayAndWorking)
                        {
                            workResumeObj.EfectiveWorkHoursTimeSpan = workResumeObj.FullEfectiveWorkHoursTimeSpan;
                            if (workResumeObj.EfectiveWorkHoursTimeSpan > workResumeObj.MinWorkHoursTimeSpan)
                            {
                                workResumeObj.ExtraHoursTimeSpan = workResumeObj.EfectiveWorkHoursTimeSpan - workResumeObj.MinWorkHoursTimeSpan;
                                workResumeObj.EfectiveWorkHoursTimeSpan -= workResumeObj.ExtraHoursTimeSpan;
                            }
                        }
                        else
                        {
                            // On full vacation or holiday days, effective time stays at its reset
                            // value and all worked time, minus the optional fixed deduction,
                            // becomes extra.
                            if (_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule > 0)
                            {
                                if (workResumeObj.FullEfectiveWorkHoursTimeSpan.TotalMinutes > _logic.Parameters.ParametersDto.MinWorkTimeOnDayWithoutScheduleToRemoveTime)
                                {
                                    workResumeObj.FullEfectiveWorkHoursTimeSpan = workResumeObj.FullEfectiveWorkHoursTimeSpan.Add(-TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule));
                                }
                            }
                            workResumeObj.ExtraHoursTimeSpan = workResumeObj.FullEfectiveWorkHoursTimeSpan;
                        }

                        // The day is classed as extra hours only when some extra time resulted.
                        // The comment text is appended either way.
                        if (workResumeObj.ExtraHoursTimeSpan > TimeSpan.Zero)
                        {
                            workResumeObj.IdWorkInformation = Oids.idWorkInformationExtraHours;     // Horas de Trabalho Extraordinario
                        }
                        workResumeObj.Comments += "|| employee work and is on vacations or in absences";
                    }
                }
                // All intermediate results are handed to SaveWorkResume, and its return value
                // becomes the result of this method.
                return SaveWorkResume(employeesWorkResumeInformation,
                    workResumeToProcess,
                    workResumeObj,
                    date,
                    myMovements,
                    totalWithoutAbsences,
                    isHalfDayHolidayAndWorking,
                    schedule,
                    workingTimeinAbsences1,
                    blockByFault);
            }
            catch (Exception ex)
            {
                // The log entry carries the employee id and the exception message, prefixed with
                // the client id in cloud mode.
                Log.Error((_logic.UseCloud == true ? _logic.ClientId + " " : "") + "Error getting resumeWorkHours from employee with ID: "
                    + employeesWorkResumeInformation.Employee.IdEmployees + "  message error: " + ex.Message, ex);
            }
            // This is reached only after a logged exception. Every path that completes normally
            // returns earlier.
            return false;
        }
    }
}
