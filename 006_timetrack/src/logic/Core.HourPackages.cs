/*
 * Works out how many minutes one employee's day adds to or takes from an hour-package balance, and
 * stores that as a single record for the day. ResumePackageHours loads the employee's package
 * records for the whole month and keeps one record for the day. Days on a month or week schedule
 * are handed to ResumePackageHoursMonth or ResumePackageHoursWeek. For other days it takes a
 * positive amount from extra hours and a negative amount from absences and missing work, applies
 * holiday, weekday and per-hour percentages, then rounds and caps the result against day and month
 * limits. Finally it saves the record and calls UpdateHoursPackageTable, and along the way it may
 * write the work resume's extra hours and change absence reasons in the database.
 */
using DataLayer;
using log4net;
using Microsoft.ApplicationBlocks.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using static time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Returns true on every path except the month and week hand-offs, whose own result is
        /// returned. It does nothing when the global UseHourPackage parameter or the employee's
        /// HoursPackage flag is off, or when any required argument is null. Exceptions are logged
        /// and swallowed, so true is returned even after a failure. Any database writes made before
        /// the failure stay in place.
        /// </summary>
        public bool ResumePackageHours(DateTime date, EmployeeDto employee, ScheduleDto schedule,
            WorkResumeDto workResume, EmployeeParameterSettings employeeParameters,
            List<AbsenceWithReasonDto> listAbsencesOfDay)
        {
            if (_logic.Parameters.ParametersDto.UseHourPackage && employeeParameters != null && employeeParameters.HoursPackage &&
                employee != null && schedule != null && workResume != null)
            {
                try
                {
                    // Drops the time part so the day filter and the later comparison x.Date !=
                    // date both work against midnight of the day.
                    date = date.Date;

                    // Builds a window from the 1st of the month at 00:00:00 to one second before
                    // the next month starts, so a 31-day month ends on the 31st at 23:59:59.
                    DateTime startLoadMonth = new DateTime(date.Year, date.Month, 1);
                    DateTime endLoadMonth = startLoadMonth.AddMonths(1).AddSeconds(-1);

                    // This month-wide list is reused further down, both for the balance passed to
                    // GetTotalHourPackage and for the monthValue sum used by the month caps.
                    var list = _logic.Database.GetHourPackageResumeListDto(new List<Guid> { employee.IdEmployees },
                        startLoadMonth, endLoadMonth);

                    // Keeps only records dated from midnight of the day up to the end-of-day value
                    // returned by SharedUtils.GetEndDay.
                    var hourPackageResumes = list.Where(x => date <= x.Date && x.Date <= SharedUtils.GetEndDay(date)).ToList();

                    HourPackageResumeDto currentHourPackageResume = null;
                    // At most one record per day is kept. The first match becomes the working
                    // record, and every further match is deleted from the database. The deletion
                    // runs before the Locked check below, so duplicates are removed even on a
                    // locked day.
                    if (hourPackageResumes.Count > 0)
                    {
                        currentHourPackageResume = hourPackageResumes.FirstOrDefault();
                        if (hourPackageResumes.Count > 1)
                        {
                            foreach (var item in hourPackageResumes.Skip(1))
                            {
                                _logic.Database.DeleteHourPackageResumeDto(item.IdHoursPackageResume);
                            }
                        }
                    }
                    else
                    {
                        // An unsaved placeholder; it reaches the database only if the computed
                        // value turns out non-zero.
                        currentHourPackageResume = new HourPackageResumeDto { IsNew = true };
                    }


                    if (currentHourPackageResume != null)
                    {
                        // A locked day keeps its stored total. Nothing is recalculated and
                        // UpdateHoursPackageTable is not called.
                        if (currentHourPackageResume.Locked)
                        {
                            return true;
                        }

                        // Effective hours may grow further down when absence reasons have
                        // AddToEffectiveHours set. That adjusted figure feeds both the "worked
                        // less than expected" check and the holiday fixed-value threshold.
                        TimeSpan tsEfectiveHours = workResume.FullEfectiveWorkHoursTimeSpan;
                        TimeSpan tsExpectedHours = workResume.MinWorkHoursTimeSpan;

                        // The day counts as a holiday only when the work resume says so and the
                        // employee is not treated as a normal day. That happens when
                        // HolidayAsNormalDayIfEmployeeHasSchedule is on and the employee has a
                        // schedule.
                        bool isHoliday = ((!_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule ||
                                           !schedule.EmployeeHasSchedule) &&
                                          ((workResume != null)
                                              ? workResume.IsHoliday
                                              : VerifyHolidays(date, employee.IdEmployees.ToString())));

                        // The limits are forced to be zero or negative: 120 becomes -120, -120
                        // stays -120, and 0 stays 0. The later clamps apply only when the limit is
                        // below zero, so 0 means no limit.
                        int maxDayNegativeValue = employeeParameters.HourPackageMaxDayMinutesNegative;
                        int maxMonthNegativeValue = employeeParameters.HourPackageMaxMonthMinutesNegative;

                        if (maxDayNegativeValue > 0)
                            maxDayNegativeValue *= -1;

                        if (maxMonthNegativeValue > 0)
                            maxMonthNegativeValue *= -1;


                        // Month and week schedules are computed entirely by their own routines.
                        // This day's placeholder record is not saved on that path.
                        if (schedule.EmployeeHasSchedule)
                        {
                            if (schedule.MonthIsento)
                            {
                                // Exempt-month schedules take precedence over week schedules when
                                // both flags are set.
                                return ResumePackageHoursMonth(employee, date, schedule, employeeParameters);
                            }
                            else if (schedule.WeekSchedule)
                            {
                                return ResumePackageHoursWeek(employee, date, schedule, employeeParameters);
                            }
                        }
                        else if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                        {
                            // A weekend day with no schedule of its own borrows the preceding
                            // Friday's schedule: Saturday steps back one day and Sunday steps back
                            // two.
                            DateTime dateForSchedule = date.DayOfWeek == DayOfWeek.Saturday
                                ? date.AddDays(-1)
                                : date.AddDays(-2);

                            Dictionary<DateTime, ScheduleDto> schedules = GetSchedulesDictionary(employee.IdEmployees, dateForSchedule.Date, SharedUtils.GetEndDay(dateForSchedule));
                            // The month or week routine is used only when the loaded schedules
                            // hold an entry keyed by the preceding Friday with a schedule.
                            if (schedules.ContainsKey(dateForSchedule.Date) && schedules[dateForSchedule.Date].EmployeeHasSchedule)
                            {
                                // Only the schedule type is taken from Friday. The date passed on
                                // is still the weekend day being processed.
                                ScheduleDto fridaySchedule = schedules[dateForSchedule.Date];
                                if (fridaySchedule.MonthIsento || fridaySchedule.WeekSchedule)
                                {
                                    if (fridaySchedule.MonthIsento)
                                    {
                                        return ResumePackageHoursMonth(employee, date, fridaySchedule, employeeParameters);
                                    }
                                    else if (fridaySchedule.WeekSchedule)
                                    {
                                        return ResumePackageHoursWeek(employee, date, fridaySchedule, employeeParameters);
                                    }
                                }
                            }
                        }

                        Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Calc package hours for employee: " + employee.Name + ", date: " + date.ToString("yyyy-MM-dd") + ", ID: " + employee.IdEmployees.ToString());

                        // Starts at zero, so a day allowed for neither positive nor negative
                        // values ends up with total 0. An existing record is then overwritten with
                        // 0.
                        int valueToUpdate = 0;

                        // The day code also depends on isHoliday. The checks below treat "1" as
                        // Sunday and "7" as Saturday, and whether a value may be added or
                        // subtracted depends on whether the code is contained in the employee's
                        // day settings.
                        string dayOfWeek = SharedUtils.GetDayOhWeek(isHoliday, date);
                        bool allowPositiveValues = employeeParameters.HourPackageDayToUse.Contains(dayOfWeek);
                        bool allowNegativeValues = employeeParameters.HourPackageDayToUseNegative.Contains(dayOfWeek);



                        if (allowPositiveValues || allowNegativeValues)
                        {
                            TimeSpan tsExtraHours = workResume.ExtraHoursTimeSpan;
                            TimeSpan tsExtraNight = workResume.ExtraNightTimeSpan;

                            // Night extra time is removed from the extra hours. For example, 2:00
                            // extra with 0:30 night leaves 1:30, while 0:30 extra with 1:00 night
                            // clamps to zero instead of going negative.
                            if (employeeParameters.HourPackageNotCountNightWork)
                            {
                                if (tsExtraNight >= tsExtraHours)
                                {
                                    tsExtraHours = TimeSpan.Zero;
                                }
                                else
                                {
                                    tsExtraHours = tsExtraHours.Subtract(tsExtraNight);
                                }
                            }

                            if (allowPositiveValues)
                            {
                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employee work on this day. Total extra hours to process: " + tsExtraHours.ToString("hh\\:mm\\:ss"));

                                // On a holiday with HourPackageFullDayHoliday set, all effective
                                // work minutes go to the package, whether or not there were extra
                                // hours.
                                if (employeeParameters.HourPackageFullDayHoliday && isHoliday)
                                {
                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}It's holiday, and option hourPackageFullDayHoliday is active!");
                                    TimeSpan tsEffectiveWorkHours = workResume.FullEfectiveWorkHoursTimeSpan;
                                    valueToUpdate = (int)tsEffectiveWorkHours.TotalMinutes;

                                }
                                else if (tsExtraHours.TotalMinutes > 0)
                                {
                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employees made extra hours! Going to Package hours!");
                                    // Sunday rules use the global parameters in the order full
                                    // day, half day, fixed value. If none of the three is set, the
                                    // Sunday value stays 0.
                                    if (dayOfWeek.Equals("1") && _logic.Parameters.ParametersDto.HourPackageDifferentValueSunday)
                                    {
                                        Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Day of week sunday and have different value to Sunday!");
                                        if (_logic.Parameters.ParametersDto.HourPackageFullDaySunday)
                                        {
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Add full day of work!");
                                            TimeSpan tsMinWorkHours = workResume.MinWorkHoursTimeSpan;
                                            valueToUpdate = (int)tsMinWorkHours.TotalMinutes;
                                        }
                                        else if (_logic.Parameters.ParametersDto.HourPackageHalfDaySunday)
                                        {
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Add half day of work!");
                                            TimeSpan tsMinWorkHours = workResume.MinWorkHoursTimeSpan;
                                            // Integer division: 480 minimum minutes gives 240, and
                                            // 481 also gives 240.
                                            valueToUpdate = ((int)tsMinWorkHours.TotalMinutes / 2);
                                        }
                                        else if (_logic.Parameters.ParametersDto.HourPackageFixedValueSunday)
                                        {
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Add fixed value of work!");
                                            valueToUpdate = _logic.Parameters.ParametersDto.HourPackageFixedValueSundayMinutes;
                                        }
                                    }
                                    else
                                    {
                                        // From here the extra minutes are split between the
                                        // package and the extra hours shown on the work resume.
                                        // Only the first matching option applies.
                                        int totalToUpdate = (int)tsExtraHours.TotalMinutes;

                                        Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Normal package hours, value to process: " + totalToUpdate.ToString());

                                        // The first N minutes stay as extra hours and the rest
                                        // goes to the package. With 150 extra minutes and N=60,
                                        // the package gets 90 and the work resume's extra is saved
                                        // as 01:00. If the extra does not exceed N, the package
                                        // gets 0 and the work resume is left untouched.
                                        if (employeeParameters.HourPackageFirstToExtraHours > 0)
                                        {
                                            totalToUpdate -= employeeParameters.HourPackageFirstToExtraHours;
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}First " + employeeParameters.HourPackageFirstToExtraHours.ToString() + " minutes are for extra hours, remaining: " + totalToUpdate.ToString());
                                            if (totalToUpdate > 0)
                                            {
                                                valueToUpdate = totalToUpdate;
                                                TimeSpan tsExtraMinutes = TimeSpan.FromMinutes(employeeParameters.HourPackageFirstToExtraHours);
                                                workResume.ExtraHoursTimeSpan = tsExtraMinutes;
                                                workResume.ExtraHoursToDisplay = tsExtraMinutes.ToString("hh\\:mm");
                                                _logic.Database.UpdateWorkResumeDto(workResume);
                                            }
                                            else
                                            {
                                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Does not remaining any value to package hours!");
                                                valueToUpdate = 0;
                                            }
                                        }
                                        else if (employeeParameters.HourPackageFirstToPackageHours > 0)
                                        {
                                            // The first N minutes go to the package and the
                                            // remainder stays as extra hours. With 150 extra and
                                            // N=60, the package gets 60 and extra becomes 01:30.
                                            // With 40 extra and N=60, totalToUpdate is -20, so the
                                            // package gets the full 40 and extra is cleared.
                                            totalToUpdate -= employeeParameters.HourPackageFirstToPackageHours;
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}First " + employeeParameters.HourPackageFirstToPackageHours.ToString() + " minutes are for package hours, remaining: " + totalToUpdate.ToString());
                                            if (totalToUpdate > 0)
                                            {
                                                valueToUpdate = employeeParameters.HourPackageFirstToPackageHours;
                                                TimeSpan tsExtraMinutes = TimeSpan.FromMinutes(totalToUpdate);
                                                workResume.ExtraHoursTimeSpan = tsExtraMinutes;
                                                workResume.ExtraHoursToDisplay = tsExtraMinutes.ToString("hh\\:mm");
                                                _logic.Database.UpdateWorkResumeDto(workResume);
                                            }
                                            else
                                            {
                                                valueToUpdate = totalToUpdate + employeeParameters.HourPackageFirstToPackageHours;
                                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Does not remaining any value to extra hours!");
                                                workResume.ExtraHoursTimeSpan = TimeSpan.Zero;
                                                workResume.ExtraHoursToDisplay = "00:00";
                                                _logic.Database.UpdateWorkResumeDto(workResume);
                                            }
                                        }
                                        else if (employeeParameters.HoursPackagePercent > 0)
                                        {
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}First " + employeeParameters.HoursPackagePercent.ToString() + " percent are for package hours!");

                                            // Truncated toward zero: 25 percent of 150 is 37.5, so
                                            // the package gets 37 and the work resume keeps 113
                                            // minutes (01:53).
                                            valueToUpdate = (int)(employeeParameters.HoursPackagePercent / 100.0 * totalToUpdate);
                                            totalToUpdate -= valueToUpdate;

                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Value of packageHours: " + employeeParameters.HoursPackagePercent.ToString() + ", value of extra hours: " + totalToUpdate.ToString());

                                            TimeSpan tsExtraMinutes = TimeSpan.FromMinutes(totalToUpdate);
                                            workResume.ExtraHoursTimeSpan = tsExtraMinutes;
                                            workResume.ExtraHoursToDisplay = tsExtraMinutes.ToString("hh\\:mm");
                                            _logic.Database.UpdateWorkResumeDto(workResume);
                                        }
                                        else if (employeeParameters.HourPackageNumberOfMinutesToAccumulateForEachExtraHours > 0 && employeeParameters.HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Contains(dayOfWeek))
                                        {
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Only count " + employeeParameters.HourPackageNumberOfMinutesToAccumulateForEachExtraHours.ToString() + " of each extra hours for package hours!");
                                            // Only the whole-hours component of the extra time
                                            // counts. With 2:45 extra and 15 minutes per hour, the
                                            // package gets 30; the 45 leftover minutes add
                                            // nothing. The extra hours on the work resume are not
                                            // changed in this branch.
                                            valueToUpdate = employeeParameters.HourPackageNumberOfMinutesToAccumulateForEachExtraHours * tsExtraHours.Hours;
                                        }
                                        else if (employeeParameters.HourPackageOnlyUnroundedTimeOfExtraHoursCounts)
                                        {
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Only remain unrounded extra hours counts for package hours!");

                                            DateTime dateCalc = SharedUtils.GetMinimunDate();
                                            DateTime dateTotal = dateCalc.Add(tsExtraHours);

                                            if (_logic.Parameters.ParametersDto.RoundExtraHours)
                                            {
                                                int value = Convert.ToInt32(_logic.Parameters.ParametersDto.MinTimeForExtraHours);

                                                // The hour is split into 60/value blocks. A
                                                // MinTimeForExtraHours of 0 throws here, and the
                                                // outer catch then leaves the day's record
                                                // unchanged.
                                                int count = 60 / value;

                                                for (int i = 0; i < count; i++)
                                                {
                                                    if (i == 0)
                                                    {

                                                        // Each pass checks whether the minute lies strictly
                                                        // inside one block and moves it down to the block's
                                                        // start, clearing the seconds. A minute exactly on a
                                                        // block boundary, such as 15 with 15-minute blocks,
                                                        // is left as it is, seconds included.
                                                        if (dateTotal.Minute > 0 && dateTotal.Minute < value)
                                                        {
                                                            dateTotal = dateTotal.AddMinutes(-dateTotal.Minute);
                                                            dateTotal = dateTotal.AddSeconds(-dateTotal.Second);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (dateTotal.Minute > (value * i) && dateTotal.Minute < (value * (i + 1)))
                                                        {
                                                            int minute = dateTotal.Minute;
                                                            dateTotal = dateTotal.AddMinutes((value * i) - minute);
                                                            dateTotal = dateTotal.AddSeconds(-dateTotal.Second);

                                                        }
                                                    }
                                                }
                                            }

                                            // With a midnight base, 1:40 extra and 15-minute
                                            // blocks, dateTotal becomes 1:30, so 10 minutes go to
                                            // the package. A negative difference is clamped to 0
                                            // below.
                                            TimeSpan tsTotalNotCount = tsExtraHours.Subtract(dateTotal.TimeOfDay);

                                            valueToUpdate = (int)tsTotalNotCount.TotalMinutes;

                                            if (valueToUpdate < 0)
                                            {
                                                valueToUpdate = 0;
                                            }
                                        }
                                        else
                                        {
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}All value to package hours!");
                                            valueToUpdate = (int)tsExtraHours.TotalMinutes;
                                        }
                                    }
                                }
                                else
                                {
                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employee does not have extra hours on this day");
                                }
                            }
                            else
                            {
                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employee does not have option to add positive value on this day");
                            }

                            if (allowNegativeValues)
                            {
                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Check absences");

                                // Negative amounts are considered only for employees with a
                                // schedule. Without one, absences and missing work take nothing
                                // from the package.
                                if (schedule.EmployeeHasSchedule)
                                {
                                    // Works out the current package balance from the month list
                                    // and the month and quarter limits. Absences longer than this
                                    // balance are discounted only when the employee may go
                                    // negative.
                                    int totalMonthHours = GetTotalHourPackage(employee, date, list,
                                        employeeParameters.HourPackageMaxMonthMinutes,
                                        employeeParameters.HourPackageMaxMonthPass,
                                        employeeParameters.HourPackageMaxQuarterPass,
                                        maxMonthNegativeValue);

                                    // Set whenever an absence or late arrival is actually
                                    // discounted. It then stops the "worked less than expected"
                                    // check below, so the same missing time is not subtracted
                                    // twice.
                                    bool discountFullDay = false;

                                    if (listAbsencesOfDay != null && listAbsencesOfDay.Count > 0)
                                    {
                                        foreach (var absence in listAbsencesOfDay)
                                        {
                                            bool discount = false;

                                            // Only the hours and minutes of the absence are used:
                                            // 1 hour 30 minutes gives 90.
                                            int minutesAbsence = (absence.Absence.Hours * 60) + absence.Absence.Minutes;

                                            if (absence.Reason.IdReasons == Oids.idReasonsFault || absence.Reason.IdReasons == Oids.idReasonsEarlyExit)
                                            {
                                                if (employeeParameters.HourPackageUseAutomaticallyAbsences)
                                                {
                                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Discount hours for the absence");

                                                    TimeSpan tsMinWorkHours = workResume.MinWorkHoursTimeSpan;

                                                    // An absence at least as long as the expected work
                                                    // time is a full-day absence. It is discounted only
                                                    // with HourPackagePermitDiscountFullDayOfAbsence,
                                                    // whatever the balance.
                                                    if ((int)tsMinWorkHours.TotalMinutes <= minutesAbsence)
                                                    {
                                                        if (employeeParameters.HourPackagePermitDiscountFullDayOfAbsence)
                                                        {
                                                            discount = true;
                                                            discountFullDay = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A partial absence is discounted when the balance
                                                        // covers it, or when negative balances are allowed.
                                                        // Otherwise it keeps its original reason.
                                                        if (minutesAbsence > totalMonthHours)
                                                        {
                                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Not enough package hours to discount! minutesAbsence: " + minutesAbsence.ToString() + ", totalHoursPackage: " + totalMonthHours.ToString());
                                                            if (employeeParameters.HoursPackageNegativeValues)
                                                            {
                                                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Is permited to have negative values, continue processing");
                                                                discount = true;
                                                                discountFullDay = true;
                                                            }
                                                            else
                                                            {
                                                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Is not permited to have negative values, ignore justification");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            discount = true;
                                                            discountFullDay = true;
                                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employee has value to discount on absence");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Not allow to automatic discount on absences");
                                                }
                                            }
                                            else if (absence.Reason.IdReasons == Oids.idReasonsLate)
                                            {
                                                if (employeeParameters.HourPackageUseAutomaticallyDelays)
                                                {
                                                    // Late arrivals follow the same balance rule as
                                                    // partial absences, but they have no full-day case.
                                                    if (minutesAbsence > totalMonthHours)
                                                    {
                                                        Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Not enough package hours to discount! minutesAbsence: " + minutesAbsence.ToString() + ", totalHoursPackage: " + totalMonthHours.ToString());
                                                        if (employeeParameters.HoursPackageNegativeValues)
                                                        {
                                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Is permited to have negative values, continue processing");
                                                            discount = true;
                                                            discountFullDay = true;
                                                        }
                                                        else
                                                        {
                                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Is not permited to have negative values, ignore justification");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        discount = true;
                                                        discountFullDay = true;
                                                        Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employee has value to discount on lates");
                                                    }
                                                }
                                                else
                                                {
                                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Not allow to automatic discount on lates");
                                                }
                                            }
                                            else if (absence.Reason.DiscountFromPackageHours == 1)
                                            {
                                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employees have package hours absence that discount");
                                                // Reasons marked for package discount subtract their
                                                // minutes directly. They keep their own reason and
                                                // do not set discountFullDay, so missing work can
                                                // still be discounted as well.
                                                valueToUpdate -= ((absence.Absence.Hours * 60) + absence.Absence.Minutes);

                                                if (absence.Reason.AddToEffectiveHours == 1)
                                                {
                                                    // Adding the absence to effective hours shrinks or
                                                    // removes the shortfall measured against expected
                                                    // hours further down.
                                                    tsEfectiveHours = tsEfectiveHours.Add(new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0));
                                                }
                                            }
                                            else
                                            {
                                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employees have justified absence that does not discount");

                                                if (absence.Reason.AddToEffectiveHours == 1)
                                                {
                                                    tsEfectiveHours = tsEfectiveHours.Add(new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0));
                                                }
                                            }

                                            if (discount)
                                            {
                                                // A discounted absence is moved to the hours-balance
                                                // reason in memory and saved. Its minutes are then
                                                // subtracted, and the work resume's absence info is
                                                // refreshed from the updated list.
                                                absence.Absence.Reason = Oids.idReasonsHoursBalance;
                                                absence.Reason = _logic.AuxiliarTables.Reasons.FirstOrDefault(x => x.IdReasons == Oids.idReasonsHoursBalance);
                                                _logic.Database.UpdateAbsenceDto(absence.Absence);

                                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Discount hours : " + minutesAbsence.ToString());
                                                valueToUpdate -= ((absence.Absence.Hours * 60) + absence.Absence.Minutes);
                                                UpdateAbsencesInfo(workResume, date, listAbsencesOfDay);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employees does not have absences");
                                    }

                                    if (employeeParameters.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork && !discountFullDay)
                                    {
                                        Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Check if employee work less than expected");

                                        Log.Debug($"tsExpected: {tsExpectedHours.ToString("hh\\:mm")}, tsEffective: {tsEfectiveHours.ToString("hh\\:mm")}");

                                        // Expected hours are compared with effective hours after
                                        // the absence adjustments above. Expected 8:00 against
                                        // effective 7:40 gives a 20-minute shortfall.
                                        if (tsExpectedHours > tsEfectiveHours)
                                        {
                                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employee work less than expected, discount from package hours");

                                            TimeSpan tsTotalDiscount = (tsExpectedHours - tsEfectiveHours);
                                            bool discount = true;

                                            // A positive MaxAbsencesWorkDays sets a tolerance in
                                            // minutes. A shortfall below it is ignored, and one
                                            // equal to or above it is discounted in full. With 20
                                            // minutes missing, a 30-minute tolerance discounts
                                            // nothing, while a 15-minute tolerance subtracts 20.
                                            if (_logic.Parameters.ParametersDto.MaxAbsencesWorkDays > 0)
                                            {
                                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employee has tolerance, check if greater");
                                                TimeSpan tsToleranceTime = TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.MaxAbsencesWorkDays);
                                                if (tsTotalDiscount < tsToleranceTime)
                                                {
                                                    discount = false;
                                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Tolerance is greater, do not discount");
                                                }
                                            }

                                            if (discount)
                                            {
                                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Value to discount: " + ((int)tsTotalDiscount.TotalMinutes).ToString());
                                                valueToUpdate -= (int)tsTotalDiscount.TotalMinutes;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Employee does not have option to add negative value on this day");
                            }

                            // On a holiday with enough effective work, the value is raised to at
                            // least the fixed amount. This also replaces a negative value, but
                            // never lowers a higher one.
                            if (isHoliday && employeeParameters.HourPackageHolidayFixedValue > 0)
                            {
                                TimeSpan tsEffectiveWork = tsEfectiveHours;
                                if (tsEffectiveWork.TotalMinutes >= employeeParameters.HourPackageHolidayMinTimeToUseFixedValue)
                                {
                                    if (valueToUpdate < employeeParameters.HourPackageHolidayFixedValue)
                                    {
                                        valueToUpdate = employeeParameters.HourPackageHolidayFixedValue;
                                    }
                                }
                            }

                            // On holidays, only the first absence whose reason has a configuration
                            // adds its minutes. A configuration whose reason id is Guid.Empty adds
                            // its minutes when the work resume is on vacancies.
                            if (isHoliday && _logic.AuxiliarTables.HourPackageReasonConfigurations != null && _logic.AuxiliarTables.HourPackageReasonConfigurations.Count > 0)
                            {
                                if (listAbsencesOfDay != null && listAbsencesOfDay.Count > 0)
                                {
                                    foreach(var absence in listAbsencesOfDay)
                                    {
                                        var hourPackageReasonConfiguration = _logic.AuxiliarTables.HourPackageReasonConfigurations.FirstOrDefault(x => x.IdReasons == absence.Reason.IdReasons);
                                        if (hourPackageReasonConfiguration != null)
                                        {
                                            valueToUpdate += hourPackageReasonConfiguration.NumberMinutes;
                                            break;
                                        }
                                    }
                                }

                                var hourPackageReasonConfigurationVacancies = _logic.AuxiliarTables.HourPackageReasonConfigurations.FirstOrDefault(x => x.IdReasons == Guid.Empty);
                                if (hourPackageReasonConfigurationVacancies != null && workResume.IsOnVacancies)
                                {
                                    valueToUpdate += hourPackageReasonConfigurationVacancies.NumberMinutes;
                                }
                            }


                            // Percentages apply only to positive values. The first match wins, in
                            // this order: holiday, Sunday, Saturday, then per-hour tiers. Integer
                            // arithmetic truncates, so 90 minutes at 150 percent gives 135.
                            if (valueToUpdate > 0)
                            {
                                if (isHoliday && employeeParameters.HourPackageHolidayPercentage > 0)
                                {
                                    valueToUpdate = (valueToUpdate * employeeParameters.HourPackageHolidayPercentage) / 100;
                                }
                                else if (dayOfWeek == "1" && employeeParameters.HourPackageDayToUse.Contains(dayOfWeek) && employeeParameters.HourPackageSundayPercentage > 0)
                                {
                                    valueToUpdate = (valueToUpdate * employeeParameters.HourPackageSundayPercentage) / 100;
                                }
                                else if (dayOfWeek == "7" && employeeParameters.HourPackageDayToUse.Contains(dayOfWeek) && employeeParameters.HourPackageSaturdayPercentage > 0)
                                {
                                    valueToUpdate = (valueToUpdate * employeeParameters.HourPackageSaturdayPercentage) / 100;
                                }
                                else if (employeeParameters.HourPackageFirstHourPercentage > 0 ||
                                    employeeParameters.HourPackageSecondHourPercentage > 0 ||
                                    employeeParameters.HourPackageThirdHourPercentage > 0)
                                {
                                    int totalFirstHour = 0;
                                    int totalSecondHour = 0;
                                    int totalThirdHour = 0;

                                    // Tiers split the minutes into the first hour, the second
                                    // hour, and everything past two hours. For 200 minutes at 100,
                                    // 125 and 150 percent: 80 becomes 120, 60 becomes 75, 60 stays
                                    // 60, for 255 in total. A zero percentage for a higher tier
                                    // folds its minutes into the tier below. A zero first-hour
                                    // percentage makes the first hour count 0.
                                    if (valueToUpdate > (60 * 2) && employeeParameters.HourPackageThirdHourPercentage > 0)
                                    {
                                        totalThirdHour = valueToUpdate - (60 * 2);
                                        valueToUpdate = (60 * 2);
                                        totalThirdHour = (totalThirdHour * employeeParameters.HourPackageThirdHourPercentage) / 100;
                                    }

                                    if (valueToUpdate > 60 && employeeParameters.HourPackageSecondHourPercentage > 0)
                                    {
                                        totalSecondHour = valueToUpdate - 60;
                                        valueToUpdate = 60;
                                        totalSecondHour = (totalSecondHour * employeeParameters.HourPackageSecondHourPercentage) / 100;
                                    }

                                    if (valueToUpdate > 0 && employeeParameters.HourPackageFirstHourPercentage > 0)
                                    {
                                        totalFirstHour = valueToUpdate;
                                        totalFirstHour = (totalFirstHour * employeeParameters.HourPackageFirstHourPercentage) / 100;
                                    }

                                    valueToUpdate = totalFirstHour + totalSecondHour + totalThirdHour;
                                }
                            }

                            // Sums the other days of the month whose records are approved,
                            // justified by the employee and of the package type. A manual total
                            // overrides the computed one, and excluding this date keeps a
                            // recalculation from counting its own stored record.
                            int monthValue = list.Where(x => x.Approved && x.IdTypeHourPackageReal == Oids.idTypeHoursPackageRealPackageHours && x.JustificationByEmployee && x.Date != date).ToList().Sum(x => (int)(x.Manual ? x.TotalManual : x.Total));

                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}value To Update before conditions: " + valueToUpdate.ToString());


                            if (valueToUpdate < 0)
                            {
                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Negative value, has to discount");

                                // The day cap is applied first, then the month cap. With a day cap
                                // of -120, a value of -180 becomes -120. If monthValue is -400 and
                                // the month cap is -480, then -120 - 400 = -520 is below the cap,
                                // so the value becomes -480 + 400 = -80.
                                if (valueToUpdate < maxDayNegativeValue && maxDayNegativeValue < 0)
                                {
                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Minutes to discount greater than the defined for the day!:   " + valueToUpdate.ToString() + "  <  " + maxDayNegativeValue.ToString());
                                    valueToUpdate = maxDayNegativeValue;
                                }

                                if (valueToUpdate + monthValue < maxMonthNegativeValue && maxMonthNegativeValue < 0)
                                {
                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Minutes to discount greater than the defined to the max of the month, valueToUpdate: " + valueToUpdate.ToString() + " + monthValue: " + monthValue.ToString() + "  >  " + employeeParameters.HourPackageMaxMonthMinutesNegative.ToString());
                                    valueToUpdate = maxMonthNegativeValue - monthValue;
                                }
                            }
                            else if (valueToUpdate >= employeeParameters.HourPackageMinDayMinutes)
                            {
                                if (_logic.Parameters.ParametersDto.HourPackageRoundValues)
                                {
                                    int blockMinutes = _logic.Parameters.ParametersDto.HourPackageRoundValuesBlock;
                                    // A block of 0 throws on the remainder, which the outer catch
                                    // logs. With 15-minute blocks and 52 minutes the remainder is
                                    // 7: rounding lower gives 45 and rounding higher gives 60.
                                    // HourPackageRoundUp compares 7 with 15/2 = 7 in integer
                                    // division, so it also gives 60.
                                    int moduleMinutes = valueToUpdate % blockMinutes;

                                    if (_logic.Parameters.ParametersDto.HourPackageRoundLower)
                                    {
                                        valueToUpdate = valueToUpdate - moduleMinutes;
                                    }
                                    else if (_logic.Parameters.ParametersDto.HourPackageRoundHigher)
                                    {
                                        if (moduleMinutes > 0)
                                        {
                                            valueToUpdate = valueToUpdate + (blockMinutes - moduleMinutes);
                                        }
                                    }
                                    else if (_logic.Parameters.ParametersDto.HourPackageRoundUp)
                                    {
                                        if (moduleMinutes >= (blockMinutes / 2))
                                        {
                                            valueToUpdate = valueToUpdate + (blockMinutes - moduleMinutes);
                                        }
                                        else
                                        {
                                            valueToUpdate = valueToUpdate - moduleMinutes;
                                        }
                                    }
                                }


                                // The caps are applied after rounding, so a capped value may not
                                // be a whole number of blocks.
                                if (valueToUpdate > employeeParameters.HourPackageMaxDayMinutes && employeeParameters.HourPackageMaxDayMinutes > 0)
                                {
                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Minutes to add greater than the defined for the day!:   " + valueToUpdate.ToString() + "  >  " + employeeParameters.HourPackageMaxDayMinutes.ToString());
                                    valueToUpdate = employeeParameters.HourPackageMaxDayMinutes;
                                }

                                // With a month cap of 600, monthValue 550 and a value of 90, only
                                // 50 is kept. If monthValue already exceeds the cap, the result
                                // becomes negative.
                                if (valueToUpdate + monthValue > employeeParameters.HourPackageMaxMonthMinutes && employeeParameters.HourPackageMaxMonthMinutes > 0)
                                {
                                    Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Minutes to add greater than the defined to the max of the month, valueToUpdate: " + valueToUpdate.ToString() + " + monthValue: " + monthValue.ToString() + "  >  " + employeeParameters.HourPackageMaxMonthMinutes.ToString());
                                    valueToUpdate = employeeParameters.HourPackageMaxMonthMinutes - monthValue;
                                }
                            }
                            else
                            {
                                valueToUpdate = 0;
                                Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Not enough minutes to count to package hours!");
                            }

                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}value To Update after conditions: " + valueToUpdate.ToString());


                        }
                        else
                        {
                            Log.Debug($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}This day is not day of package hours");
                        }

                        // A new record is created only for a non-zero value, so days with nothing
                        // to book leave no row. An existing record is updated only when its total
                        // changes, and it may be updated to 0 rather than deleted.
                        if (currentHourPackageResume.IsNew)
                        {
                            if (valueToUpdate != 0)
                            {
                                currentHourPackageResume.IdEmployee = employee.IdEmployees;
                                currentHourPackageResume.Total = valueToUpdate;
                                currentHourPackageResume.Date = date;
                                currentHourPackageResume.Day = date.Day;
                                currentHourPackageResume.Month = date.Month;
                                currentHourPackageResume.Year = date.Year;
                                // Approval follows HoursPackageAutomaticallyApproved. The record
                                // counts as justified by the employee when no employee
                                // justification is required. Both flags decide whether the record
                                // enters later monthValue sums.
                                currentHourPackageResume.Approved = employeeParameters.HoursPackageAutomaticallyApproved;
                                currentHourPackageResume.IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours;
                                currentHourPackageResume.JustificationByEmployee = !employeeParameters.HourPackageNeedEmployeeJustification;

                                _logic.Database.AddHourPackageResumeDto(currentHourPackageResume);
                            }
                        }
                        else if (currentHourPackageResume.Total != valueToUpdate)
                        {
                            currentHourPackageResume.Total = valueToUpdate;

                            _logic.Database.UpdateHourPackageResumeDto(currentHourPackageResume);
                        }

                        // Runs after every completed calculation on this path, even when no record
                        // was written or changed.
                        UpdateHoursPackageTable(employee, date, employeeParameters);
                    }
                }
                catch (Exception ex)
                {
                    // Swallows the exception. Earlier writes, such as deleted duplicates, updated
                    // work resumes or reassigned absences, are kept, and the method still returns
                    // true.
                    Log.Error($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}saveWorkResume: if (_logic.Parameters.ParametersDto.DefaultHourPackage)  ", ex);
                }
            }
            return true;
        }
    }
}
