/*
 * Splits one day's extra hours into typed extra-hour records and works out how much of an absence
 * counts against a schedule. AddExtraHoursWeekSchedule trims and optionally rounds the hours. It
 * then passes the quantity through ordered tiers: until the company limit, after the limit, third
 * hour, second hour, first hour and default. Each portion is recorded with AddExtraHoursDto, and
 * period totals are read from the database. CalculateAbsenceTime places the absence on the given
 * day and gets its overlap with the schedule from GetAbsenceDurationWithSchedule. It subtracts
 * covered breaks from GetTotalBreaksTimeOnAbsence and caps the result at the minimum work hours.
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
        public void AddExtraHoursWeekSchedule(EmployeesWorkResumeInformation employeesWorkResumeInformation, DateTime date, TimeSpan extraHours)
        {
            // Removes the seconds component so the quantity is counted in minutes, for example
            // 2:37:45 becomes 2:37:00.
            extraHours = extraHours.Subtract(TimeSpan.FromSeconds(extraHours.Seconds));
            var companyTypeExtraHour = employeesWorkResumeInformation.Employee.DifferentTypeExtraHours;
            double quantity;
            if (_logic.Parameters.ParametersDto.RoundParamExtraHours)
            {
                // The configured minimum is the rounding cycle in minutes, and integer division
                // gives the number of windows in an hour: a 15-minute cycle gives 4 windows.
                int cicleOfMinutes = Convert.ToInt32(_logic.Parameters.ParametersDto.MinTimeForExtraHours);
                var iterations = 60 / cicleOfMinutes;
                for (var i = 0; i < iterations; i++)
                {
                    if (i == 0)
                    {
                        // First window: minutes strictly between 0 and the cycle are dropped, so
                        // with a 15-minute cycle 2:07 becomes 2:00.
                        if (extraHours.Minutes > 0 && extraHours.Minutes < cicleOfMinutes)
                            extraHours = extraHours.Subtract(TimeSpan.FromMinutes(extraHours.Minutes));
                    }
                    else
                    {
                        // Later windows: minutes strictly inside (cycle*i, cycle*(i+1)) are pulled
                        // back to cycle*i. With a 15-minute cycle, 2:37 falls in the 30–45 window
                        // and gets 30-37 = -7 minutes, giving 2:30. Minutes exactly on a boundary,
                        // such as 2:45, stay as they are.
                        if (extraHours.Minutes > cicleOfMinutes * i && extraHours.Minutes < cicleOfMinutes * (i + 1))
                        {
                            int remainderMins = extraHours.Minutes;
                            extraHours = extraHours.Add(TimeSpan.FromMinutes(cicleOfMinutes * i - remainderMins));
                        }
                    }
                }

                // Converted to decimal hours, so 2:30 gives 2.5.
                quantity = extraHours.TotalHours;
            }
            else
                quantity = extraHours.TotalHours;

            // Two decimals means a 20-minute quantity is stored as 0.33 hours.
            quantity = Math.Round(quantity, 2);    //For sum can be equal to 24.
            
            // Nothing is recorded when rounding or trimming left no time, for example 0:10 with a
            // 15-minute cycle.
            if (quantity <= 0)
                return;
            // Every tier below looks its type up in this list by id, and a tier whose type is
            // absent is skipped.
            List<TypeExtraHourDto> lstTypeExtraHour = GetEmployeeTypeExtraHour(employeesWorkResumeInformation.Employee.IdEmployees, employeesWorkResumeInformation.Employee.Country, employeesWorkResumeInformation.EmployeeParameters.DifferentTypeExtraHours);
            //  E - Extra Hour - 
            // ----------------

            // Empresa
            //
            // 1 - Horas extraordinarias até ao limite da empresa (Referência + Ano)
            //

            TypeExtraHourDto extraHourUntilLimit = lstTypeExtraHour.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursUntilLimit);
            if (extraHourUntilLimit != null)
            {
                // NumberHours is the limit for the period, and a limit of zero or less disables
                // this tier.
                int extraHourUntilLimitQuantity = extraHourUntilLimit.NumberHours;

                if (extraHourUntilLimitQuantity > 0)
                {
                    double employeeDateExtraHourUntilLimitValue = 0;
                    // The processing period starts on the configured day of this month. If that
                    // day is still ahead of date, the period started in the previous month: with
                    // day 21 and a date of 10 March, it starts on 21 February. A day beyond the
                    // end of a month is taken as that month's last day.
                    DateTime firstDateToProcessExtraHonrUntilAndAfterLimit = GetLimitPeriodStart(date);
                    if (firstDateToProcessExtraHonrUntilAndAfterLimit > date)
                    {
                        firstDateToProcessExtraHonrUntilAndAfterLimit = GetLimitPeriodStart(date.AddMonths(-1));
                    }

                    // Sums what was already recorded from the period start up to one second before
                    // midnight of the day, so the current day's records are not part of the total.
                    DataTable userExtraHours = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), firstDateToProcessExtraHonrUntilAndAfterLimit, date.Date.AddSeconds(-1), "");
                    for (int i = 0; i < userExtraHours.Rows.Count; i++)
                    {
                        employeeDateExtraHourUntilLimitValue += SharedUtils.GetDouble(userExtraHours.Rows[i]["quantity"], 0);
                    }

                    // The tier only takes hours while the period total is below the limit;
                    // otherwise the whole quantity moves on unchanged.
                    if (employeeDateExtraHourUntilLimitValue < extraHourUntilLimitQuantity)
                    {
                        // Overflow case: with a limit of 100, 98.5 already recorded and 3 new
                        // hours, 1.5 is recorded here and the other 1.5 continues to the next
                        // tiers.
                        if ((employeeDateExtraHourUntilLimitValue + quantity) > extraHourUntilLimitQuantity)
                        {
                            double quantityForTheOther = extraHourUntilLimitQuantity - employeeDateExtraHourUntilLimitValue;
                            if (quantityForTheOther > 0)
                            {
                                this.AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)quantityForTheOther, extraHourUntilLimit.IdTypeExtraHours, extraHourUntilLimit.IdTypeExtraHoursByCountry);
                            }
                            quantity -= quantityForTheOther;
                        }
                        else
                        {
                            // The whole quantity fits under the limit, so it is recorded here and
                            // no later tier runs.
                            if (quantity > 0)
                                this.AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)quantity, extraHourUntilLimit.IdTypeExtraHours, extraHourUntilLimit.IdTypeExtraHoursByCountry);
                            return;
                        }
                    }
                }
            }

            // Horas extraordinárias após o limite da empresa 
            //
            // 2 - Horas extraordinarias após do limite da empresa (Referência + Ano)
            //

            TypeExtraHourDto extraHourAfterLimit = lstTypeExtraHour.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursAfterLimit);
            if (extraHourAfterLimit != null)
            {
                // The after-limit tier uses its own NumberHours as the threshold, and a value of
                // zero or less skips the tier.
                int extraHourAfterLimitQuantity = extraHourAfterLimit.NumberHours;

                if (extraHourAfterLimitQuantity > 0)
                {
                    double employeeDateEmployeeExtraHourAfterLimitValue = 0;

                    DateTime firstDateToProcessExtraHonrUntilAndAfterLimit = GetLimitPeriodStart(date);
                    if (firstDateToProcessExtraHonrUntilAndAfterLimit > date)
                    {
                        firstDateToProcessExtraHonrUntilAndAfterLimit = GetLimitPeriodStart(date.AddMonths(-1));
                    }

                    // Unlike the until-limit query, this period ends at date itself rather than
                    // one second before the day starts.
                    DataTable userExtraHours = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(employeesWorkResumeInformation.Employee.IdEmployees.ToString(), firstDateToProcessExtraHonrUntilAndAfterLimit, date, "");
                    for (int i = 0; i < userExtraHours.Rows.Count; i++)
                    {
                        employeeDateEmployeeExtraHourAfterLimitValue += SharedUtils.GetDouble(userExtraHours.Rows[i]["quantity"], 0);
                    }

                    // Once the period total has reached this tier's threshold, the remaining
                    // quantity is recorded as after-limit and the method ends; below the
                    // threshold, allocation continues with the hour tiers.
                    if (employeeDateEmployeeExtraHourAfterLimitValue >= extraHourAfterLimitQuantity)
                    {
                        if (quantity > 0)
                            this.AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)quantity, extraHourAfterLimit.IdTypeExtraHours, extraHourAfterLimit.IdTypeExtraHoursByCountry);
                        return;
                    }
                }
            }

            //Dia de descanso
            //
            //3 - Horas extras de número superior ou igual a 3, em dias de folga, feriado ou descanso complementar
            //
            if (quantity > 2)
            {
                // Everything above two hours goes to the third-hour type. For example, 3.5 records
                // 1.5 and leaves 2. If the type is missing, the quantity is left whole for the
                // next tiers.
                TypeExtraHourDto extraHourThirdHour = lstTypeExtraHour.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursThirdExtraHour);
                if (extraHourThirdHour != null)
                {
                    double quantityUntilH2 = quantity - 2;
                    if (quantityUntilH2 > 0)
                    {
                        this.AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)quantityUntilH2, extraHourThirdHour.IdTypeExtraHours, extraHourThirdHour.IdTypeExtraHoursByCountry);
                    }
                    // When the third-hour type exists, the quantity is now exactly 2.
                    quantity -= quantityUntilH2;
                }
            }
            //4 - Horas extras de número superior ou igual a 2 (excepto se efectuadas para compensação de perdas de trabalho), em dias uteis
            if (quantity > 1)
            {
                // Everything above one hour goes to the second-hour type: 2 records 1 and leaves
                // 1. If the third-hour type was missing, 3.5 would record 2.5 here instead.
                TypeExtraHourDto extraHourTypeExtraHourSecondHour = lstTypeExtraHour.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSecondExtraHour);
                if (extraHourTypeExtraHourSecondHour != null)
                {
                    double quantityUntilH1 = quantity - 1;
                    if ((quantityUntilH1) > 0)
                    {
                        this.AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)quantityUntilH1, extraHourTypeExtraHourSecondHour.IdTypeExtraHours, extraHourTypeExtraHourSecondHour.IdTypeExtraHoursByCountry);
                    }
                    quantity -= quantityUntilH1;
                }
            }
            //5 - As primeiras duas horas e as subsequentes com adicionais diferentes
            TypeExtraHourDto extraHourFirstHour = lstTypeExtraHour.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursFirstExtraHour);
            // When a first-hour type exists it takes whatever is left and ends the method, so the
            // default type is reached only when no first-hour type is configured.
            if (extraHourFirstHour != null)
            {
                if (quantity > 0)
                    this.AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)quantity, extraHourFirstHour.IdTypeExtraHours, extraHourFirstHour.IdTypeExtraHoursByCountry);
                return;
            }
            //6 - Restantes.
            TypeExtraHourDto extraHourDefault = lstTypeExtraHour.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursDefault);
            // The default type takes the remainder; without one, the unallocated hours are only
            // logged, with the client id prefixed in cloud mode.
            if (extraHourDefault != null)
            {
                if (quantity > 0)
                    this.AddExtraHoursDto(employeesWorkResumeInformation.Employee.IdEmployees, date, date, (decimal)quantity, extraHourDefault.IdTypeExtraHours, extraHourDefault.IdTypeExtraHoursByCountry);
            }
            else
                Shared.Log.Debug((_logic.UseCloud ? (_logic.ClientId + " ") : "") + "There are " + quantity.ToString() + " extraHours that not be contabelized for employee " + employeesWorkResumeInformation.Employee.IdEmployees.ToString() + " on day " + Utils.DateTimeToString(date) + "!");
        }

        /// <summary>
        /// Returns the part of the absence that falls inside the schedule, minus the schedule
        /// breaks it covers, capped at the day's minimum work hours. A null schedule yields zero.
        /// </summary>
        public TimeSpan CalculateAbsenceTime(
            ScheduleDto schedule,
            DateTime day,
            DateTime absenceStart,
            DateTime absenceStop,
            TimeSpan durationOfBreak)
        {
            // This can only work if the schedules are between 2 consecutive days

            if (absenceStart.Year < 2010)
            {
                // A year before 2010 is taken to mean a time-only value, so the date part is taken
                // from day.
                absenceStart = new DateTime(day.Year, day.Month, day.Day, absenceStart.Hour, absenceStart.Minute, absenceStart.Second);
            }
            if (absenceStop.Year < 2010)
            {
                absenceStop = new DateTime(day.Year, day.Month, day.Day, absenceStop.Hour, absenceStop.Minute, absenceStop.Second);
            }

            // A stop earlier than the start means the absence crosses midnight: 22:00 to 06:00
            // moves the stop to the next day.
            if (absenceStop < absenceStart)
                absenceStop = absenceStop.AddDays(1);


            if (schedule == null)
            {
                return new TimeSpan();
            }

            // Only the hour and minute of this DateTime are used, as the day's minimum work time.
            DateTime minWorkHours = schedule.MinWorkHours;

            //Adjust for weekly schedules

            if (schedule.WeekSchedule &&
                minWorkHours.Hour == 0 &&
                minWorkHours.Minute == 0 &&
                minWorkHours.Second == 0 &&
                day.DayOfWeek != System.DayOfWeek.Saturday &&
                day.DayOfWeek != System.DayOfWeek.Sunday)
            {
                // On weekdays, a weekly schedule with no daily minimum uses a fifth of the weekly
                // minutes: 2400 minutes is 40 hours, giving 8 hours a day.
                TimeSpan ts = TimeSpan.FromMinutes(schedule.MinutesMinWeekWorkHours);
                double weekHours = ts.TotalHours / 5d;
                minWorkHours = minWorkHours.AddHours(weekHours);
            }

            // Seek the absences 

            TimeSpan absenceTime = GetAbsenceDurationWithSchedule(
                        schedule.EntryHourDate,
                        schedule.ExitHourDate,
                        absenceStart,
                        absenceStop,
                        schedule.Isento);


            if (schedule.BreaksList == null)
            {
                // The breaks are stored on the passed schedule, so later calls with the same
                // object reuse them instead of rebuilding the list.
                schedule.BreaksList = GetScheduleBreaks(schedule);
            }

            //Gets all the rescue breaks in the schedule 

            TimeSpan totalBreaksTimeOnAbsence = GetTotalBreaksTimeOnAbsence(
                        absenceStart,
                        absenceStop,
                        schedule.BreaksList,
                        durationOfBreak);

            //Calculate rescue break

            if (absenceTime > totalBreaksTimeOnAbsence)
            {
                // Breaks are subtracted only when they are strictly shorter than the absence time;
                // otherwise the absence time is kept unchanged.
                absenceTime = absenceTime.Subtract(totalBreaksTimeOnAbsence);
            }

            //Calculate work plus break

            TimeSpan minWork = new TimeSpan(minWorkHours.Hour, minWorkHours.Minute, 0);

            // Example: a 9-hour absence against an 8-hour minimum returns 8 hours; seconds of the
            // minimum are ignored.
            if (absenceTime >= minWork)
            {
                return minWork;
            }

            return absenceTime;
        }

        /// <summary>
        /// The checks run in order and the first one that matches gives the result, so later cases
        /// only see absences the earlier ones did not match.
        /// </summary>
        public TimeSpan GetAbsenceDurationWithSchedule(DateTime startScheduleAux,
                                                       DateTime endScheduleAux,
                                                       DateTime absenceStartAux,
                                                       DateTime absenceStopAux,
                                                       bool isento)
        {
            TimeSpan absenceTime = TimeSpan.Zero;

            // An exempt schedule counts the full absence length regardless of entry and exit
            // times.
            if (isento)
            {
                return absenceStopAux.Subtract(absenceStartAux);
            }

            // An absence that covers the whole schedule returns one day plus the schedule's hours
            // and minutes: 09:00–18:00 gives 1.09:00. CalculateAbsenceTime then caps this at the
            // minimum work time.
            if (absenceStartAux <= startScheduleAux && absenceStopAux >= endScheduleAux)
            {
                TimeSpan aux = endScheduleAux.Subtract(startScheduleAux);
                return new TimeSpan(1, aux.Hours, aux.Minutes, 0);
            }

            // The absence starts before entry and ends after entry but not after exit, so it
            // counts from entry to the absence end.
            if (absenceStartAux < startScheduleAux && absenceStopAux > startScheduleAux)
            {
                return absenceStopAux.Subtract(startScheduleAux);
            }

            // The absence starts before exit and ends after it, so it counts from the absence
            // start to exit.
            if (absenceStopAux > endScheduleAux && absenceStartAux < endScheduleAux)
            {
                return endScheduleAux.Subtract(absenceStartAux);
            }

            // The absence lies wholly inside the schedule, so its own length is returned.
            if (startScheduleAux <= absenceStartAux && endScheduleAux >= absenceStopAux)
            {
                return absenceStopAux.Subtract(absenceStartAux);
            }

            if (absenceStopAux > endScheduleAux && absenceStartAux > startScheduleAux && absenceStartAux < endScheduleAux)
            {
                return endScheduleAux.Subtract(absenceStartAux);
            }

            // No overlap with the schedule gives zero.
            return absenceTime;
        }

        private TimeSpan GetTotalBreaksTimeOnAbsence(DateTime absenceStart, DateTime absenceStop, List<BreakDto> breaksList, TimeSpan durationOfBreak)
        {
            // Both ends keep only hour and minute on a fixed date, so comparisons with break times
            // use time of day only; an absence that crosses midnight therefore has t2 earlier than
            // t1.
            DateTime t1 = new DateTime(1, 1, 1, absenceStart.Hour, absenceStart.Minute, 0);
            DateTime t2 = new DateTime(1, 1, 1, absenceStop.Hour, absenceStop.Minute, 0);
            TimeSpan breaksTimeOnAbsence = TimeSpan.Zero;

            // Verify absence cover the scheduleBreak

            foreach (BreakDto scheduleBreak in breaksList)
            {
                // Breaks flagged ProccessTimeAndMovs add nothing here.
                if (scheduleBreak.ProccessTimeAndMovs)
                    continue;

                // Flexible break: the window is longer than the break, such as 30 minutes taken
                // anywhere between 12:00 and 14:00.
                if (scheduleBreak.TsInterval > scheduleBreak.TsDuration)
                {
                    // A flexible break is counted only when the break time already taken is less
                    // than its duration.
                    if (durationOfBreak < scheduleBreak.TsDuration)
                    {
                        // The absence covers the whole window, so the full break duration is
                        // counted.
                        if (t1 <= scheduleBreak.EntryHourDate && t2 >= scheduleBreak.ExitHourDate)
                        {
                            breaksTimeOnAbsence = breaksTimeOnAbsence.Add(scheduleBreak.TsDuration);
                        }
                        else
                        {
                            DateTime dti = scheduleBreak.EntryHourDate;
                            // The absence starts inside the first duration-length slice of the
                            // window. With a 12:00–14:00 window, a 30-minute duration and an
                            // absence from 12:10, 20 minutes are counted.
                            if (scheduleBreak.EntryHourDate < t1 && dti.AddMinutes(scheduleBreak.TsDuration.TotalMinutes) > t1)
                            {
                                dti = scheduleBreak.EntryHourDate;
                                dti = dti.AddMinutes(scheduleBreak.TsDuration.TotalMinutes);
                                TimeSpan aux = dti.Subtract(t1);
                                breaksTimeOnAbsence = breaksTimeOnAbsence.Add(aux);

                            }
                            else
                            {
                                DateTime dto = scheduleBreak.ExitHourDate;
                                // The absence ends inside the last duration-length slice of the
                                // window: ending at 13:45 in the same window counts 15 minutes.
                                if (scheduleBreak.ExitHourDate > t2 && dto.AddMinutes(-scheduleBreak.TsDuration.TotalMinutes) < t2)
                                {
                                    dto = scheduleBreak.ExitHourDate;
                                    TimeSpan aux = t2.Subtract(dto.AddMinutes(-scheduleBreak.TsDuration.TotalMinutes));
                                    breaksTimeOnAbsence = breaksTimeOnAbsence.Add(aux);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Fixed break: an absence covering it counts the window length, but never more
                    // than the break duration.
                    if (t1 <= scheduleBreak.EntryHourDate && t2 >= scheduleBreak.ExitHourDate)
                    {
                        TimeSpan aux = scheduleBreak.ExitHourDate.Subtract(scheduleBreak.EntryHourDate);
                        if (aux > scheduleBreak.TsDuration)
                        {
                            aux = scheduleBreak.TsDuration;
                        }
                        breaksTimeOnAbsence = breaksTimeOnAbsence.Add(aux);
                    }
                    else if (scheduleBreak.EntryHourDate < t1 && scheduleBreak.ExitHourDate > t1)
                    {
                        TimeSpan aux = scheduleBreak.ExitHourDate.Subtract(t1);
                        breaksTimeOnAbsence = breaksTimeOnAbsence.Add(aux);
                    }
                    else if (scheduleBreak.ExitHourDate > t2 && scheduleBreak.EntryHourDate < t2)
                    {
                        TimeSpan aux = t2.Subtract(scheduleBreak.EntryHourDate);
                        breaksTimeOnAbsence = breaksTimeOnAbsence.Add(aux);
                    }
                }
            }

            return breaksTimeOnAbsence;
        }
    }
}
