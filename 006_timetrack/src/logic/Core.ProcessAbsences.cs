/*
 * Splits an absence request into one absence record per working day, and generates automatic clock
 * movements from stored per-employee rules. ProcessAbsencesToDB first checks the request against
 * the reason's duration limits. It then walks the period day by day, resolving each day's
 * schedule, holiday and lock state, and trims the period to the schedule and its fixed windows. It
 * caps the time at the daily minimum, checks the vacation balance and then inserts or updates the
 * absence, followed by contingent, recalculation, approval and tracking calls.
 * CheckAutomaticInsOuts advances each rule's LastRun one day at a time and adds movements through
 * CheckAddMovementAutomaticInsOuts, which applies a random time offset and optionally skips types
 * already present that day.
 */
using Microsoft.ApplicationBlocks.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Web.UI;
using System.Windows.Forms;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Enums;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// The returned list mixes integer codes and absence objects. -2 to -5 are duration-limit
        /// failures, each returned alone. -6 marks a locked day and 99 a day refused for lack of
        /// vacation balance; other entries are the objects from AddAbsence or UpdateAbsence.
        /// idAbsencesList receives ids only from AddAbsence results.
        /// </summary>
        public ArrayList ProcessAbsencesToDB(Guid idEmployees, DateTime startDate, DateTime endDate, Guid idReasons, string justification, bool approved, bool insert, Guid idAbsences, bool diasSeguidos, string absenceJustificationPath, bool approvedBySuperior, bool isToApprove, out List<Guid> idAbsencesList, string idEmployeeToDoTheAction = "", string app = "")
        {
            // The out list is assigned before the early duration returns, so those returns hand
            // back an empty list.
            idAbsencesList = new List<Guid>();
            // An empty actor defaults to the logged-in employee. The lock check further down
            // compares this actor with idEmployees to decide whether the employee-level lock also
            // applies.
            if (idEmployeeToDoTheAction == "")
            {
                idEmployeeToDoTheAction = _logic.EmployeeDetails.Employee.IdEmployees.ToString();
            }
            // A null, empty or single-space justification is replaced by a text carrying the
            // current timestamp, worded for creation when insert is true and for editing
            // otherwise.
            if (String.IsNullOrEmpty(justification) || justification == " ")
            {
                if (insert)
                {
                    justification = "Criada em " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    justification = "Editada em " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }

            var date = startDate;
            var process = new ArrayList();

            // Schedules are loaded from two days before the start to the end of the day after the
            // end. This lets the lookup by day, which may be moved to a work-resume row's date,
            // find an entry.
            var schedulesDictionary = GetSchedulesDictionary(idEmployees, startDate.AddDays(-2), SharedUtils.GetEndDay(endDate.AddDays(1)), false);

            // If the period is longer than a full day ignore the schedule
            bool ignoreSchedule = false;
            // The schedule is ignored only when the request covers two or more dates and is longer
            // than 24 hours. For example, 1st 09:00 to 2nd 08:00 is 23 hours and keeps the
            // schedule, while 1st 00:00 to 3rd 00:00 is 48 hours and ignores it. When it is
            // ignored, the work-resume row lookup is skipped and each day uses its full scheduled
            // span.
            if (startDate.Date < endDate.Date)
            {
                if ((endDate - startDate).TotalHours > 24)
                {
                    ignoreSchedule = true;
                }
            }

            // With no matching reason, every rule flag stays false and every limit stays 0, and 0
            // disables the corresponding limit check.
            var reason = _logic.AuxiliarTables.Reasons.FirstOrDefault(x => x.IdReasons == idReasons);

            bool adjustFixedPeriod = false;
            bool separateFixedPeriod = false;
            bool discountFromVacations = false;

            int minDuration = 0;
            int maxDuration = 0;
            int minDurationMinutes = 0;
            int maxDurationMinutes = 0;
            bool deleteVacationDay = false;
            bool addAbsencesOnHolidays = false;
            string absenceCode = "";

            if (reason != null)
            {
                adjustFixedPeriod = reason.AdjustFixedPeriod == 1;
                separateFixedPeriod = reason.SeparateFixedPeriod == 1;
                discountFromVacations = reason.DiscountFromVacations == 1;
                minDuration = reason.MinDuration;
                maxDuration = reason.MaxDuration;
                minDurationMinutes = reason.MinDurationMinutes;
                maxDurationMinutes = reason.MaxDurationMinutes;
                deleteVacationDay = reason.DeleteVacationDay;
                addAbsencesOnHolidays = reason.AddAbsencesOnHolidaysIfHaveSchedule;
                absenceCode = reason.Code;
            }

            // The limits are measured on the whole request span, not per day, and are tested in
            // order: minimum days, maximum days, minimum minutes, maximum minutes. The first one
            // that fails ends the call. For example, with minDuration 2, a request from 1st 00:00
            // to 2nd 12:00 spans 1.5 days and returns -2.
            if (minDuration > 0 && (endDate - startDate).TotalDays < minDuration)
            {
                process.Add(-2);
                return process;
            }
            if (maxDuration > 0 && (endDate - startDate).TotalDays > maxDuration)
            {
                process.Add(-3);
                return process;
            }
            if (minDurationMinutes > 0 && (endDate - startDate).TotalMinutes < minDurationMinutes)
            {
                process.Add(-4);
                return process;
            }
            if (maxDurationMinutes > 0 && (endDate - startDate).TotalMinutes > maxDurationMinutes)
            {
                process.Add(-5);
                return process;
            }

            // Work-resume rows run from the day before the start to 23:59:59 of the day after the
            // end. They supply the employee name and the per-day row matched inside the loop.
            var workResume = _logic.DbMethods.GetWorkResume(startDate.Date.AddDays(-1), endDate.Date.AddDays(2).AddSeconds(-1), idEmployees.ToString(), string.Empty, false, false, false, false, false, false);
            // The name comes from the first work-resume row, then from the employee record, and
            // stays empty if neither yields one. It is used only in the audit messages.
            string employeeName = workResume != null && workResume.Rows.Count > 0 ? workResume.Rows[0]["emplName"].ToString() : "";
            if (string.IsNullOrEmpty(employeeName))
            {
                var workers = _logic.DbMethods.getEmployee(idEmployees.ToString());
                if (workers != null && workers.Rows.Count > 0)
                {
                    employeeName = workers.Rows[0]["name"].ToString();
                }
            }


            // date keeps startDate's time of day as it advances, so the last calendar day is
            // processed only if that time does not pass endDate. For example, start 1st 10:00 and
            // end 3rd 09:00 process the 1st and 2nd, because 3rd 10:00 exceeds the end.
            while (date <= endDate)
            {
                
                // day starts as the loop date. It is replaced by a matched work-resume row's date,
                // and that date then drives the schedule, holiday, lock and absence calls.
                var day = date; // Normal day

                DataRow[] workRow = null;

                if (workResume != null && workResume.Rows.Count > 0 && !ignoreSchedule)
                {
                    // A request lying within a single date from hour 0 to hour 23 skips the row
                    // match, so day stays the loop date. Otherwise rows whose startOfDay..endOfDay
                    // contains date are selected through a DataTable filter expression.
                    if (startDate.Date != endDate.Date || startDate.Hour != 0 || endDate.Hour != 23)
                    {
                        workRow = workResume.Select($"\'{date}\' >= startOfDay AND \'{date}\' <= endOfDay ");
                    }
                }


                // This runs before the holiday, schedule and lock checks, so a vacation is removed
                // even on a day that is skipped later. Only vacations found for the calendar day
                // 00:00:00 to 23:59:59 whose first row has numberDays of at least 1 are deleted.
                if (deleteVacationDay)
                {
                    DateTime entryDate = new DateTime(date.Year,date.Month,date.Day,0,0,0);
                    DateTime leaveDate = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
                    DataTable dt = _logic.DbMethods.getEmployeeVacationsByPeriod(idEmployees.ToString(), entryDate, leaveDate);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string idVacations = dt.Rows[0]["idVacations"].ToString();
                        double numberOfDays = SharedUtils.GetDouble(dt.Rows[0]["numberDays"], 0);

                        if (numberOfDays >= 1)
                        {
                            _logic.DbMethods.delEmployeeVacations(idEmployees.ToString(), idVacations);

                            DataTable vacationsResume = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployees.ToString(), date.Year);
                            if (vacationsResume != null && vacationsResume.Rows.Count > 0)
                            {
                                // Total, older, code and notes are written back unchanged; only
                                // used is reduced, by the deleted vacation's number of days, in
                                // the loop date's year.
                                _logic.DbMethods.UpdateVacationsResume(vacationsResume.Rows[0]["idVacationsResume"].ToString(), idEmployees.ToString(), date.Year, SharedUtils.GetDouble(vacationsResume.Rows[0]["total"], 0), SharedUtils.GetDouble(vacationsResume.Rows[0]["used"], 0) - numberOfDays, SharedUtils.GetDouble(vacationsResume.Rows[0]["older"], 0), vacationsResume.Rows[0]["code"].ToString(), vacationsResume.Rows[0]["notes"].ToString());
                            }
                        }
                    }
                }


                if (workRow != null && workRow.Length > 0)
                {
                    day = Convert.ToDateTime(workRow[0]["date"].ToString());
                }

                // The holiday flag is taken from the matched row when there is one; otherwise it
                // is resolved from the day's date and the employee.
                var holiday = GetHolidayFromWorkResume(
                    workRow != null && workRow.Length > 0 ? workRow[0] : null, day.Date, idEmployees.ToString());

                // The schedule is looked up by the possibly moved day, not by the loop date.
                var schedule = schedulesDictionary[day.Date];

                // Without diasSeguidos, holidays that have a schedule are skipped unless the
                // reason allows absences on holidays, and days without a schedule are always
                // skipped. With diasSeguidos, neither skip applies and days without a schedule
                // fall through to the consecutive-days branch below.
                if (!diasSeguidos)
                {
                    if (schedule.EmployeeHasSchedule && holiday)
                    {
                        // Has schedule but is holiday
                        if (addAbsencesOnHolidays)
                        {
                            // Add absences on Holidays for this reason
                        }
                        else
                        {
                            // Holiday and this reason doesn't add absences on holidays
                            date = date.AddDays(1);
                            continue;
                        }
                    }
                    else if (!schedule.EmployeeHasSchedule)
                    {
                        // Doesnt have schedule
                        date = date.AddDays(1);
                        continue;
                    }
                }

                // The general lock is checked for every day. The employee-level lock applies only
                // when the employees are acting on their own record. A locked day adds -6 and the
                // loop continues, so the result can mix -6 codes with saved absences.
                if (_logic.Database.CheckIfDayIsLocked(idEmployees, day) ||
                    (idEmployees.ToString() == idEmployeeToDoTheAction && _logic.Database.CheckIfDayIsLockedToEmployees(idEmployees, day)))
                {
                    process.Add(-6);
                    date = date.AddDays(1);
                    continue;
                }

                if (schedule.EmployeeHasSchedule)
                {
                    // minWorkHoursDate holds the daily minimum as a time of day; the cap further
                    // down reads only its hour, minute and second.
                    var minWorkHoursDate = schedule.MinWorkHours;

                    // It's a week schedule without min work hours on a weekday that is not a holiday
                    if (schedule.WeekSchedule && minWorkHoursDate.Hour == 0 && minWorkHoursDate.Minute == 0 && minWorkHoursDate.Second == 0 && day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday && !holiday)
                    {
                        // Replace minWorkHours with minutesWeek/5
                        double minWeekEquivalentHours = TimeSpan.FromMinutes(schedule.MinutesMinWeekWorkHours).TotalHours;
                        // A week schedule with no daily minimum gets a fifth of the weekly minimum
                        // on non-holiday weekdays. For example, MinutesMinWeekWorkHours 2400 is 40
                        // hours, which gives 8 hours per day.
                        double dayWeekEquivalentHours = (minWeekEquivalentHours / 5);
                        minWorkHoursDate = minWorkHoursDate.AddHours(dayWeekEquivalentHours);
                    }

                    // The break comes from the matched row's breakHours time of day and is zero
                    // when no row matched. It is passed to each CalculateAbsenceTime call.
                    var breakHours = new TimeSpan(0, 0, 0, 0);
                    if (workRow != null && workRow.Length > 0)
                    {
                        var workRowBreakHour = Convert.ToDateTime(workRow[0]["breakHours"]);
                        breakHours = new TimeSpan(workRowBreakHour.Hour, workRowBreakHour.Minute, workRowBreakHour.Second);
                    }

                    DateTime entryDate;
                    DateTime leaveDate;
                    // When the schedule is ignored, the full scheduled span is used. Otherwise the
                    // request is clamped into the day's entry..exit window.
                    if (ignoreSchedule)
                    {
                        entryDate = schedule.EntryHourDate;
                        leaveDate = schedule.ExitHourDate;
                    }
                    else
                    {
                        // For example, a schedule of 09:00 to 18:00 and a request of 08:00 to
                        // 12:00 gives 09:00 to 12:00. On a following day the same startDate falls
                        // before that day's entry and is moved to the entry hour. A request wholly
                        // outside the window collapses onto one boundary.
                        entryDate = startDate;
                        leaveDate = endDate;
                        if (entryDate < schedule.EntryHourDate)
                        {
                            entryDate = schedule.EntryHourDate;
                        }
                        if (entryDate > schedule.ExitHourDate)
                        {
                            entryDate = schedule.ExitHourDate;
                        }

                        if (leaveDate < schedule.EntryHourDate)
                        {
                            leaveDate = schedule.EntryHourDate;
                        }
                        if (leaveDate > schedule.ExitHourDate)
                        {
                            leaveDate = schedule.ExitHourDate;
                        }
                    }

                    // This must be the 1st thing checked, after it can be changed by the "to not complicate" rules
                    if (adjustFixedPeriod)
                    {
                        // This fixed-window adjustment runs before the vacation check and the
                        // exempt/week rebuild. With only one fixed window, the period is clamped
                        // to that window.
                        if (schedule.Fixed1 && schedule.Fixed2)
                        {
                            // Each fixed window is intersected with the clamped period and saved
                            // as its own absence through AddAbsence, whatever insert says. The day
                            // then ends here, without the daily cap, vacation check, approval or
                            // tracking calls. For example, windows 09:00 to 13:00 and 14:00 to
                            // 18:00 with a period of 10:00 to 15:00 give 10:00 to 13:00 and 14:00
                            // to 15:00.
                            if (separateFixedPeriod)
                            {
                                // Save the 1st part if applicable
                                var fixedStart1Date = schedule.FixedStart1Date;
                                var fixedStop1Date = schedule.FixedStop1Date;
                                if (fixedStart1Date < entryDate)
                                {
                                    fixedStart1Date = entryDate;
                                }
                                if (fixedStop1Date > leaveDate)
                                {
                                    fixedStop1Date = leaveDate;
                                }

                                // Only an intersection of positive length is saved; an empty
                                // overlap produces nothing for that window.
                                if (fixedStart1Date < fixedStop1Date)
                                {
                                    var absenceTime1 = CalculateAbsenceTime(schedule, day, fixedStart1Date, fixedStop1Date, breakHours);
                                    var absence1 = AddAbsence(idEmployees, idReasons, day, fixedStart1Date, fixedStop1Date, absenceTime1, justification, approved, false, "", approvedBySuperior, absenceJustificationPath);

                                    if (absence1 != null)
                                    {
                                        process.Add(absence1);
                                        idAbsencesList.Add(absence1.IdAbsences);
                                        RecalcEmployeeContingentValues(idEmployees, day, idReasons);
                                    }
                                }

                                // Save the 2nd part if applicable
                                fixedStart1Date = schedule.FixedStart2Date;
                                fixedStop1Date = schedule.FixedStop2Date;
                                if (fixedStart1Date < entryDate)
                                {
                                    fixedStart1Date = entryDate;
                                }
                                if (fixedStop1Date > leaveDate)
                                {
                                    fixedStop1Date = leaveDate;
                                }

                                if (fixedStart1Date < fixedStop1Date)
                                {
                                    // The audit message is built in four languages from the reason
                                    // code, the second window's times and the employee name, and
                                    // is written only for the second part.
                                    string absenceMessagePT = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "PT"),"("+absenceCode+") "+ Utils.DateTimeToString(fixedStart1Date), Utils.DateTimeToString(fixedStop1Date),employeeName);
                                    string absenceMessageEN = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "EN"), "(" + absenceCode + ") " + Utils.DateTimeToString(fixedStart1Date), Utils.DateTimeToString(fixedStop1Date), employeeName);
                                    string absenceMessageFR = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "FR"), "(" + absenceCode + ") " + Utils.DateTimeToString(fixedStart1Date), Utils.DateTimeToString(fixedStop1Date), employeeName);
                                    string absenceMessageES = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "ES"), "(" + absenceCode + ") " + Utils.DateTimeToString(fixedStart1Date), Utils.DateTimeToString(fixedStop1Date), employeeName);

                                    var absenceTime2 = CalculateAbsenceTime(schedule, day, fixedStart1Date, fixedStop1Date, breakHours);

                                    // The audit is attributed to the logged-in user, and the
                                    // source defaults to "APP" when app is empty.
                                    addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", absenceMessagePT, absenceMessageEN, absenceMessageFR, absenceMessageES, _logic.EmployeeDetails.User.IdUsers.ToString(), app == "" ? "APP" : app);

                                    var absence2 = AddAbsence(idEmployees, idReasons, day, fixedStart1Date, fixedStop1Date, absenceTime2, justification, approved, false, "", approvedBySuperior, absenceJustificationPath);

                                    if (absence2 != null)
                                    {
                                        process.Add(absence2);
                                        idAbsencesList.Add(absence2.IdAbsences);
                                        RecalcEmployeeContingentValues(idEmployees, day, idReasons);
                                    }
                                }

                                // The day is recalculated when automatic recalculation is on, even
                                // if neither window produced an absence.
                                if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                                {
                                    RecalcData(null, string.Empty, day, day, false, null, new List<Guid>() { idEmployees });
                                }

                                date = date.AddDays(1);
                                continue;
                            }

                            // If periods were not separated calculate the absence time considering and adjusting to both fixed periods
                            if (entryDate < schedule.FixedStart1Date)
                            {
                                entryDate = schedule.FixedStart1Date;
                            }
                            if (leaveDate > schedule.FixedStop2Date)
                            {
                                leaveDate = schedule.FixedStop2Date;
                            }

                            // When the periods are not separated, the period is first clamped to
                            // the outer bounds of both windows. An end that falls in the gap is
                            // then snapped: the entry moves forward to the second window's start
                            // and the leave moves back to the first window's end. For example,
                            // with 09:00 to 13:00 and 14:00 to 18:00, a request of 13:30 to 17:00
                            // becomes 14:00 to 17:00.
                            if (entryDate > schedule.FixedStop1Date && entryDate < schedule.FixedStart2Date)
                            {
                                entryDate = schedule.FixedStart2Date;
                            }
                            if (leaveDate < schedule.FixedStart2Date && leaveDate > schedule.FixedStop1Date)
                            {
                                leaveDate = schedule.FixedStop1Date;
                            }
                        }
                        // Fixed 1 or Fixed 2
                        else if (schedule.Fixed1)
                        {
                            if (entryDate < schedule.FixedStart1Date)
                            {
                                entryDate = schedule.FixedStart1Date;
                            }
                            if (leaveDate > schedule.FixedStop1Date)
                            {
                                leaveDate = schedule.FixedStop1Date;
                            }
                        }
                        else if (schedule.Fixed2)
                        {
                            if (entryDate < schedule.FixedStart2Date)
                            {
                                entryDate = schedule.FixedStart2Date;
                            }
                            if (leaveDate > schedule.FixedStop2Date)
                            {
                                leaveDate = schedule.FixedStop2Date;
                            }
                        }
                    }

                    // Totalfaltas calculation.
                    var absenceTime = CalculateAbsenceTime(schedule, day, entryDate, leaveDate, breakHours);

                    // The absence time is capped at the daily minimum plus any whole days it
                    // already contains. For example, with an 8-hour minimum, 9 hours becomes 8
                    // hours, while 1 day 2 hours is compared against 1 day 8 hours and stays as it
                    // is.
                    TimeSpan minWeekTimeSpan = new TimeSpan(minWorkHoursDate.Hour, minWorkHoursDate.Minute, minWorkHoursDate.Second);
                    minWeekTimeSpan = minWeekTimeSpan.Add(TimeSpan.FromDays(absenceTime.Days));
                    if (absenceTime > minWeekTimeSpan)
                    {
                        absenceTime = minWeekTimeSpan;
                    }

                    if (discountFromVacations)
                    {
                        // The balance is read for the request's start year, not the current day's
                        // year. If no summary row exists, it is calculated and read again.
                        DataTable vacationsResume = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployees.ToString(), startDate.Year);
                        if (vacationsResume.Rows.Count < 1)
                        {
                            _logic.Core.CalcVacationsResume(idEmployees.ToString(), startDate.Year);
                            vacationsResume = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployees.ToString(), startDate.Year);
                        }

                        // The available balance is total plus older minus used, and older counts
                        // only when olderApproved is true.
                        double vacationsTotal = SharedUtils.GetDouble(vacationsResume.Rows[0]["total"], 0);
                        double vacationsOlder = SharedUtils.GetDouble(vacationsResume.Rows[0]["older"], 0);
                        if (!Convert.ToBoolean(vacationsResume.Rows[0]["olderApproved"]))
                        {
                            vacationsOlder = 0;
                        }
                        double vacationsUsed = SharedUtils.GetDouble(vacationsResume.Rows[0]["used"], 0);
                        double absenceTimeDays = (vacationsTotal + vacationsOlder) - vacationsUsed;

                        // An absence of at least a day, or more than half the daily minimum, needs
                        // a balance of at least 1. A shorter one needs a balance above 0. For
                        // example, with total 22, unapproved older 3 and used 21.5, the balance is
                        // 0.5: a 6-hour absence against an 8-hour minimum adds 99, while a 3-hour
                        // absence is allowed.
                        if (absenceTime.Days > 0 || absenceTime.TotalHours > minWeekTimeSpan.TotalHours / 2)
                        {
                            if (absenceTimeDays < 1)
                            {
                                process.Add(99);
                                date = date.AddDays(1);
                                continue;
                            }
                        }
                        else
                        {
                            if (absenceTimeDays <= 0)
                            {
                                process.Add(99);
                                date = date.AddDays(1);
                                continue;
                            }
                        }
                    }

                    // For exempt or week schedules, the stored period is rebuilt to match the
                    // capped time: counted back from leave when the schedule starts on the
                    // previous day, otherwise forward from entry. For example, entry 09:00 with 8
                    // hours gives a leave of 17:00. The days part of absenceTime is not used here.
                    if (schedule.Isento || schedule.WeekSchedule)
                    {
                        if (schedule.StartPreviousDay)
                        {
                            entryDate = leaveDate.AddHours(-1 * absenceTime.Hours).AddMinutes(-1 * absenceTime.Minutes).AddSeconds(-1 * absenceTime.Seconds);
                        }
                        else
                        {
                            leaveDate = entryDate.AddHours(absenceTime.Hours).AddMinutes(absenceTime.Minutes).AddSeconds(absenceTime.Seconds);
                        }
                    }

                    if (insert)
                    {
                        // On insert, idAbsences takes each new absence's id, so the approval and
                        // tracking calls below refer to it. If AddAbsence returns null, the id
                        // from the previous day or from the argument is used. Recalculation runs
                        // whether or not the add succeeded.
                        var absence = AddAbsence(idEmployees, idReasons, day, entryDate, leaveDate, absenceTime, justification, approved, false, "", approvedBySuperior, absenceJustificationPath);
                        if (absence != null)
                        {
                            process.Add(absence);
                            idAbsences = absence.IdAbsences;
                            idAbsencesList.Add(absence.IdAbsences);
                            RecalcEmployeeContingentValues(idEmployees, day, idReasons);
                        }

                        if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                        {
                            RecalcData(null, idEmployees.ToString(), day, day);
                        }
                    }
                    else // update
                    {
                        // On update, the same idAbsences argument is used for every processed day,
                        // and recalculation runs only when the update returns an absence.
                        var absence = UpdateAbsence(idAbsences, idEmployees, idReasons, day, entryDate, leaveDate, absenceTime, justification, approved, false, "", approvedBySuperior, absenceJustificationPath);

                        if (absence != null)
                        {
                            process.Add(absence);
                            RecalcEmployeeContingentValues(idEmployees, day, idReasons);
                            if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                            {
                                RecalcData(null, idEmployees.ToString(), day, day);
                            }
                        }
                    }
                    // Approval and tracking run once per processed day, after the insert or
                    // update, with the acting employee and the approval flags.
                    AddOrUpdateApprovals("absences", idAbsences.ToString(), idEmployeeToDoTheAction, idEmployees.ToString(), approved, isToApprove);
                    CheckTrackingRequests(idAbsences.ToString(), "absences", idEmployees.ToString(), approved, false, idEmployeeToDoTheAction);
                }
                else if (diasSeguidos) // No schedule, but is a range of days
                {
                    // With no schedule, a zero-length marker absence is placed at the midpoint of
                    // the day's StartOfDay..EndOfDay when the day has an entry, otherwise at noon.
                    // For example, 00:00:00 to 23:59:59 gives 11:59:59.5.
                    var time = schedulesDictionary.ContainsKey(day.Date)
                        ? schedulesDictionary[day.Date].StartOfDay + TimeSpan.FromTicks((schedulesDictionary[day.Date].EndOfDay - schedulesDictionary[day.Date].StartOfDay).Ticks / 2)
                        : new DateTime(day.Year, day.Month, day.Day, 12, 0, 0);

                    if (insert)
                    {
                        // The marker follows the same insert and update rules as the scheduled
                        // branch: insert takes the new id and always recalculates, while update
                        // recalculates only on success.
                        var absence = AddAbsence(idEmployees, idReasons, day, time, time, TimeSpan.Zero, justification, approved, false, "", approvedBySuperior, absenceJustificationPath);

                        if (absence != null)
                        {
                            idAbsences = absence.IdAbsences;
                            process.Add(absence);
                            idAbsencesList.Add(absence.IdAbsences);
                            RecalcEmployeeContingentValues(idEmployees, day, idReasons);
                        }

                        if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                        {
                            RecalcData(null, idEmployees.ToString(), day, day);
                        }
                    }
                    else
                    {
                        var absence = UpdateAbsence(idAbsences, idEmployees, idReasons, day, time, time, TimeSpan.Zero, justification, approved, false, "", approvedBySuperior, absenceJustificationPath);
                        if (absence != null)
                        {
                            process.Add(absence);
                            RecalcEmployeeContingentValues(idEmployees, day, idReasons);
                            if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                            {
                                RecalcData(null, idEmployees.ToString(), day, day);
                            }
                        }
                    }

                    // As in the scheduled branch, approval and tracking are called for each day,
                    // using the latest idAbsences.
                    AddOrUpdateApprovals("absences", idAbsences.ToString(), idEmployeeToDoTheAction, idEmployees.ToString(), approved, isToApprove);
                    CheckTrackingRequests(idAbsences.ToString(), "absences", idEmployees.ToString(), approved, false, idEmployeeToDoTheAction);
                }
                else
                {

                    Shared.Log.Debug("Does not have schedule and not diasSeguidos");
                }

                date = date.AddDays(1);
            }
            // The vacation summary for the start year is refreshed after the loop, including when
            // days were refused with -6 or 99, but not after an early duration return.
            RefreshVacationsResume(idEmployees.ToString(), startDate.Year);

            return process;
        }
        /// <summary>
        /// Adds one automatic movement at dateMove, first applying a random offset limited by
        /// randomTime's time of day. negative pulls the movement earlier; otherwise it is pushed
        /// later.
        /// </summary>
        public void CheckAddMovementAutomaticInsOuts(Guid idEmployees, DateTime dateMove, DateTime randomTime, Guid idMovimentsType, bool negative, bool checkType = false)
        {
            // With checkType, nothing is added if a movement of the same type already exists
            // between the start of that day and dateMove.
            if (checkType)
            {
                var movs = _logic.Database.GetMovementListDto(new List<Guid>() { idEmployees }, dateMove.Date, dateMove, true);
                if (movs != null)
                {
                    var exist = movs.Where(x => x.MovimentType == idMovimentsType);
                    if (exist != null && exist.Count() > 0)
                    {
                        return;
                    }
                }
            }

            // Any non-zero time of day enables the offset. For example, a randomTime of 00:10:00
            // with negative set moves the movement up to 600 seconds earlier, depending on the
            // bounds of Utils.RandomInt.
            if (randomTime.TimeOfDay.TotalMinutes > 0)
            {
                int randomSeconds;
                if (!negative)
                {
                    randomSeconds = Utils.RandomInt(0, (int)randomTime.TimeOfDay.TotalSeconds);
                }
                else
                {
                    randomSeconds = -Utils.RandomInt(0, (int)randomTime.TimeOfDay.TotalSeconds);
                }
                dateMove = dateMove.AddSeconds(randomSeconds);
            }
            // The movement goes through CheckMovementToAdd with the Sync source and a fixed
            // automatic-movement label, attributed to the logged-in user.
            CheckMovementToAdd(idEmployees, MovementSource.Sync, dateMove, idMovimentsType, null, "", false, true, "Marcação Automática", _logic.EmployeeDetails.User.IdUsers, "0");
        }

        /// <summary>
        /// Processes every automatic movement rule returned for the given employee, or for the
        /// empty list when none is given. Each rule's LastRun is advanced and saved. Any exception
        /// is logged and stops the remaining rules, and the method returns true in every case.
        /// </summary>
        public bool CheckAutomaticInsOuts(Guid? idEmployees = null)
        {
            try
            {
                var employees = new List<Guid>();
                if (idEmployees.HasValue)
                {
                    employees.Add(idEmployees.Value);
                }

                // The rules to process are selected by GetEmployeeAutomaticInOutListDtoToProcess;
                // this method only walks and updates what it returns.
                var employeeAutomaticInOutDtoList = this._logic.Database.GetEmployeeAutomaticInOutListDtoToProcess(employees);

                if (employeeAutomaticInOutDtoList != null)
                {
                    foreach (EmployeeAutomaticInOutDto employeeAutomaticInOutDto in employeeAutomaticInOutDtoList)
                    {
                        // Each rule is logged as JSON, prefixed with the client id in cloud mode.
                        Shared.Log.Debug((_logic.UseCloud ? this._logic.ClientId + " " : "") + Newtonsoft.Json.JsonConvert.SerializeObject(employeeAutomaticInOutDto));

                        // Processing starts on the day after the stored LastRun. Both LastRun and
                        // EndDate are moved to the end of their day through GetEndDay.
                        employeeAutomaticInOutDto.LastRun = SharedUtils.GetEndDay(employeeAutomaticInOutDto.LastRun.AddDays(1));
                        employeeAutomaticInOutDto.EndDate = SharedUtils.GetEndDay(employeeAutomaticInOutDto.EndDate);

                        // LastRun is stepped forward a day at a time until it is no earlier than
                        // one day before BeginDate, which skips the days before the rule starts.
                        while (employeeAutomaticInOutDto.LastRun < employeeAutomaticInOutDto.BeginDate.AddDays(-1))
                        {
                            employeeAutomaticInOutDto.LastRun = employeeAutomaticInOutDto.LastRun.AddDays(1);
                        }

                        // A day is processed only once LastRun has passed the current time and
                        // while it stays within EndDate. Every processed day advances LastRun by
                        // one.
                        while (employeeAutomaticInOutDto.LastRun < DateTime.Now && employeeAutomaticInOutDto.LastRun <= employeeAutomaticInOutDto.EndDate)
                        {
                            // Holidays and vacation days get no automatic movements.
                            bool isHoliday = VerifyHolidays(employeeAutomaticInOutDto.LastRun, employeeAutomaticInOutDto.IdEmployee.ToString());
                            bool isVacations = IsEmployeeOnVacations(employeeAutomaticInOutDto.IdEmployee.ToString(), employeeAutomaticInOutDto.LastRun, out int typeDay);

                            if (!isHoliday && !isVacations)
                            {
                                string numberOfDayForDaysList = string.Empty;
                                bool runToday = false;

                                // Weekdays are numbered Sunday 1 to Saturday 7, and the number is
                                // looked for in DaysToRepeat with a substring search. For example,
                                // a Wednesday runs when DaysToRepeat contains "4".
                                switch (employeeAutomaticInOutDto.LastRun.DayOfWeek.ToString())
                                {
                                    case "Sunday":
                                        numberOfDayForDaysList = "1";
                                        break;
                                    case "Monday":
                                        numberOfDayForDaysList = "2";
                                        break;
                                    case "Tuesday":
                                        numberOfDayForDaysList = "3";
                                        break;
                                    case "Wednesday":
                                        numberOfDayForDaysList = "4";
                                        break;
                                    case "Thursday":
                                        numberOfDayForDaysList = "5";
                                        break;
                                    case "Friday":
                                        numberOfDayForDaysList = "6";
                                        break;
                                    case "Saturday":
                                        numberOfDayForDaysList = "7";
                                        break;
                                }

                                if (employeeAutomaticInOutDto.DaysToRepeat.Contains(numberOfDayForDaysList))
                                {
                                    runToday = true;
                                }
                                Shared.Log.Debug((_logic.UseCloud ? this._logic.ClientId + " " : "") + $"runToday: {runToday}");

                                if (runToday)
                                {
                                    var resultsToContinue = true;

                                    // With OnlyAddIfHaveMovements, the day continues only if it
                                    // already has, up to LastRun, a movement whose Device differs
                                    // from Oids.idDevices.
                                    if (employeeAutomaticInOutDto.OnlyAddIfHaveMovements)
                                    {
                                        resultsToContinue = false;

                                        var movements = _logic.Database.GetMovementListDto(new List<Guid>() { employeeAutomaticInOutDto.IdEmployee }, employeeAutomaticInOutDto.LastRun.Date, employeeAutomaticInOutDto.LastRun, true);
                                        if (movements != null && movements.Count > 0)
                                        {
                                            foreach (var movement in movements)
                                            {
                                                if (movement.Device != Oids.idDevices)
                                                {
                                                    resultsToContinue = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (resultsToContinue)
                                    {
                                        Shared.Log.Debug((_logic.UseCloud ? this._logic.ClientId + " " : "") + "Run today");
                                        // Add two movements according to schedule
                                        if (employeeAutomaticInOutDto.AccordingToSchedule == 1)
                                        {
                                            Shared.Log.Debug((_logic.UseCloud ? this._logic.ClientId + " " : "") + "accordingToSchedule");

                                            // Schedule-based rules use that day's schedule and are
                                            // skipped when the employee has no schedule or the
                                            // schedule is exempt.
                                            var schedulesDictionary = GetSchedulesDictionary(employeeAutomaticInOutDto.IdEmployee, employeeAutomaticInOutDto.LastRun.Date, employeeAutomaticInOutDto.LastRun, false);
                                            var schedule = schedulesDictionary[employeeAutomaticInOutDto.LastRun.Date];
                                            if (schedule != null)
                                            {
                                                if (schedule.EmployeeHasSchedule && !schedule.Isento)
                                                {
                                                    Shared.Log.Debug((_logic.UseCloud ? this._logic.ClientId + " " : "") + "has schedule: ");

                                                    // Entry and exit are added at the scheduled hours
                                                    // with the type check on. The entry is shifted only
                                                    // earlier and the exit only later, so the added span
                                                    // never gets shorter.
                                                    if (employeeAutomaticInOutDto.AddEntryExitMovements)
                                                    {
                                                        // Add two movements on day schedule
                                                        CheckAddMovementAutomaticInsOuts(employeeAutomaticInOutDto.IdEmployee, schedule.EntryHourDate, employeeAutomaticInOutDto.RandomTime, Oids.idMovimentsTypeEntryWork, true, true);
                                                        CheckAddMovementAutomaticInsOuts(employeeAutomaticInOutDto.IdEmployee, schedule.ExitHourDate, employeeAutomaticInOutDto.RandomTime, Oids.idMovimentsTypeExitWork, false, true);
                                                    }

                                                    if (employeeAutomaticInOutDto.AddBreakMovements)
                                                    {
                                                        // Breaks not flagged ProccessTimeAndMovs get a break
                                                        // exit and a break return, with no type check. When
                                                        // the duration is shorter than the allowed window,
                                                        // the break start is randomized within the slack.
                                                        // For example, a 12:00 to 14:00 window with a 1-hour
                                                        // duration starts between 12:00 and 13:00 and ends
                                                        // an hour later.
                                                        foreach (var breakDto in schedule.BreaksList)
                                                        {
                                                            if (!breakDto.ProccessTimeAndMovs)
                                                            {
                                                                var exitBreak = breakDto.EntryHourDate;
                                                                var entryBreak = breakDto.ExitHourDate;
                                                                if (breakDto.TsDuration < breakDto.TsInterval)
                                                                {
                                                                    // Random start of the break within the break interval
                                                                    double minutesToAdd = Utils.RandomInt(0, (int)(breakDto.ExitHourDate - breakDto.EntryHourDate - breakDto.TsDuration).TotalMinutes);
                                                                    exitBreak = breakDto.EntryHourDate.AddMinutes(minutesToAdd);
                                                                    entryBreak = exitBreak.Add(breakDto.TsDuration);
                                                                }

                                                                CheckAddMovementAutomaticInsOuts(employeeAutomaticInOutDto.IdEmployee, exitBreak, employeeAutomaticInOutDto.RandomTime, Oids.idMovimentsTypeExitForBreak, false, false);
                                                                CheckAddMovementAutomaticInsOuts(employeeAutomaticInOutDto.IdEmployee, entryBreak, employeeAutomaticInOutDto.RandomTime, Oids.idMovimentsTypeEntryAfterBreak, true, false);
                                                            }
                                                        }
                                                    }

                                                    if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                                                    {
                                                        RecalcData(new List<Guid>() { employeeAutomaticInOutDto.IdEmployee }, employeeAutomaticInOutDto.LastRun.Date, employeeAutomaticInOutDto.LastRun, false);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.UseCloud ? this._logic.ClientId + " " : "") + "not accordingToSchedule");
                                            // Add the defined movement
                                            var milliseconds = employeeAutomaticInOutDto.Time.Split(':');
                                            // The fixed time is read as hours:minutes with
                                            // optional seconds; for example "08:30" gives 08:30:00
                                            // on the processed date. A value with fewer than two
                                            // parts adds nothing.
                                            if (milliseconds.Length >= 2)
                                            {
                                                int hours = Convert.ToInt32(milliseconds[0]);
                                                int minutes = Convert.ToInt32(milliseconds[1]);
                                                int seconds = milliseconds.Length > 2 ? Convert.ToInt32(milliseconds[2]) : 0;

                                                var movementTime = employeeAutomaticInOutDto.LastRun.Date.Add(new TimeSpan(hours, minutes, seconds));
                                                // Entry types shift earlier and other types shift
                                                // later, and there is no type check on this path.
                                                CheckAddMovementAutomaticInsOuts(employeeAutomaticInOutDto.IdEmployee, movementTime, employeeAutomaticInOutDto.RandomTime, employeeAutomaticInOutDto.MovimentType, SharedUtils.IsEntryMovement(employeeAutomaticInOutDto.MovimentType));

                                                if (_logic.Parameters.ParametersDto.AutomaticRecalcData)
                                                {
                                                    RecalcData(new List<Guid>() { employeeAutomaticInOutDto.IdEmployee }, employeeAutomaticInOutDto.LastRun.Date, employeeAutomaticInOutDto.LastRun, false);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The day is advanced even when nothing was added, so skipped days are
                            // not revisited.
                            employeeAutomaticInOutDto.LastRun = employeeAutomaticInOutDto.LastRun.AddDays(1);
                        }
                        // Stepping back one day leaves LastRun on the last day the loop
                        // considered; the next run resumes the day after it.
                        employeeAutomaticInOutDto.LastRun = employeeAutomaticInOutDto.LastRun.AddDays(-1);
                        this._logic.Database.UpdateEmployeeAutomaticInOutDto(employeeAutomaticInOutDto);
                    }
                }
            }
            catch (Exception e)
            {
                // A failure is logged with the client id prefix in cloud mode, and the rules not
                // yet reached keep their stored LastRun.
                Shared.Log.Error((_logic.UseCloud ? this._logic.ClientId + " " : "") + "verifyAutomaticInsOuts error ", e);
            }

            return true;
        }
    }
}
