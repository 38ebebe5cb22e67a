/*
 * Splits one employee's extra hours for a day into typed portions and stores each one through
 * AddExtraHoursDto. The hours are first turned into a decimal amount and split into day and night
 * parts. The employee's configured extra-hour types are then looked up and tried as a chain of
 * rules in priority order: day-off and holiday hours around the schedule, whole off days, holidays
 * and weekends, monthly limits, the night split, then the third, second, day, first and default
 * hours. Each rule stores a portion, takes it off the remaining amount, and usually returns once
 * nothing is left. The rules share the settings in _logic.Parameters.ParametersDto and read
 * earlier stored hours through _logic.DbMethods, and GetLimitPeriodStart supplies the start of the
 * monthly period that the limit rules use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Resources;
using log4net;
using System.Diagnostics;
using time.track.logic;
using DataLayer;
using SharedUtils = time.track.logic.utils.SharedUtils;
using time.track.logic.Dtos;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Add Extra hours to the tables according with the rules of types extra hours
        /// </summary>
        public void AddExtraHours(Guid idEmployees, DateTime date, TimeSpan extraHours, List<MovementDto> todayTimeMovementsList, EmployeeParameterSettings employeeParameters, ScheduleDto schedule,
            List<TypeExtraHourDto> typeExtraHoursList, bool isHoliday)
        {
            // Every later rule works on extraHoursToValue, the hours not yet stored. Each
            // AddExtraHoursDto call stores one portion under one type, and that amount is then
            // subtracted, so the sum of stored portions never goes beyond the converted total.
            decimal extraHoursToValue = GetExtraHours(extraHours);
            // A zero or negative amount stores nothing at all.
            if (extraHoursToValue <= 0)
            {
                return;
            }

            (decimal extraHoursDay, decimal extraHoursNight) = GetExtraHoursDayAndNight(extraHoursToValue, todayTimeMovementsList, schedule, employeeParameters);

            // Each lookup is null when the employee's list has no type with that id, and a null
            // type switches its rule off. If an id appears more than once, only its first match is
            // used.
            var typeExtraHoursExtraHoursDefault = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursDefault);
            var typeExtraHoursFirstExtraHour = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursFirstExtraHour);
            var typeExtraHoursSecondExtraHour = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSecondExtraHour);
            var typeExtraHoursThirdExtraHour = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursThirdExtraHour);
            var typeExtraHoursSaturdays = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSaturdays);
            var typeExtraHoursSundays = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSundays);
            var typeExtraHoursHolidays = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursHolidays);
            var typeExtraHoursDay = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursDay);
            var typeExtraHoursNight = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursNight);
            var typeExtraHoursUntilLimit = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursUntilLimit);
            var typeExtraHoursAfterLimit = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursAfterLimit);
            var typeExtraHoursOnDayOff = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursOnDayOff);
            var typeExtraHoursFirstExtraHourNight = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursFirstExtraHourNight);
            var typeExtraHoursSecondExtraHourNight = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursSecondExtraHourNight);
            var typeExtraHoursOnDayOffNight = typeExtraHoursList.FirstOrDefault(x => x.IdTypeExtraHours == Oids.idTypeExtraHoursOnDayOffNight);


            //horas extramanhã e tarde em dias normais (Horario de trabalho antes e depois do horário)
            if(typeExtraHoursOnDayOff != null && schedule.EmployeeHasSchedule && _logic.Parameters.ParametersDto.TimeBeforeOrAfterScheduleAsDayOff && todayTimeMovementsList.Count > 0)
            {
                // These are the Date values of the first and last movements in list order, so they
                // stand for the first entry and the last leave only if the list is in time order.
                var firstEntryDateTime = todayTimeMovementsList[0].Date;
                var lastLeaveDateTime = todayTimeMovementsList[todayTimeMovementsList.Count - 1].Date;
                // Applies only when the first movement falls before the calendar start of date and
                // before the scheduled start, and the previous day has no schedule, so that early
                // work is stored as day-off hours.
                if (firstEntryDateTime < date.Date && firstEntryDateTime < schedule.StartEntryHourDate && !GetScheduleFromDate(idEmployees, date.AddDays(-1)).EmployeeHasSchedule)
                {
                    for (int i = 0; i < todayTimeMovementsList.Count; i++)
                    {
                        var movement = todayTimeMovementsList[i];
                        var dateHour = movement.Date;
                        // Each entry before the scheduled start is paired with the movement after
                        // it. The last movement has no pair and adds nothing.
                        if (dateHour < schedule.StartEntryHourDate && SharedUtils.IsEntryMovement(movement.MovimentType))
                        {
                            if (i + 1 < todayTimeMovementsList.Count)
                            {
                                var nextDatetime = Convert.ToDateTime(todayTimeMovementsList[i + 1].Date);
                                // The span is cut at date, so only the part before it counts. For
                                // example, if date holds no time of day, an entry at 22:00 the day
                                // before with the next movement at 02:00 gives 2.00 hours.
                                if (nextDatetime > date)
                                {
                                    nextDatetime = date;
                                }
                                TimeSpan dif = nextDatetime - dateHour;
                                // The hours are rounded to two decimals, so 1 hour 20 minutes
                                // gives 1.33.
                                var calculatedExtraHoursToValue = Math.Round((decimal)dif.TotalHours, 2);

                                if (calculatedExtraHoursToValue > 0)
                                {
                                    // The cap keeps one portion from taking more than is left, so
                                    // the remaining amount does not go below zero here.
                                    if (calculatedExtraHoursToValue > extraHoursToValue)
                                    {
                                        calculatedExtraHoursToValue = extraHoursToValue;
                                    }
                                   
                                    //the core decides if they are extra hours day or extra hours night
                                     AddExtraHoursDto(idEmployees, schedule.Date, date, calculatedExtraHoursToValue, typeExtraHoursOnDayOff.IdTypeExtraHours, typeExtraHoursOnDayOff.IdTypeExtraHoursByCountry);
                                    // Once the remaining amount is used up, no other rule runs for
                                    // this day. The portion above is recorded against
                                    // schedule.Date.
                                    extraHoursToValue -= calculatedExtraHoursToValue;
                                    if (extraHoursToValue <= 0)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // This is the mirror case at the end of the day. The last movement runs past
                // 23:59:59 of date's calendar day and past the scheduled stop.
                if (lastLeaveDateTime > date.Date.AddDays(1).AddSeconds(-1) && lastLeaveDateTime > schedule.StopExitHourDate)
                {
                    var nextDate = date.AddDays(1);
                    // The following day must have no schedule for the late hours to count as
                    // day-off hours.
                    if (!GetScheduleFromDate(idEmployees, nextDate).EmployeeHasSchedule)
                    {
                        //from the end to the start
                        for (int i = todayTimeMovementsList.Count - 1; i >=  0; i--)
                        {
                            var movement = todayTimeMovementsList[i];
                            var dateHour = movement.Date;
                            // The list is walked backwards. Each exit after the scheduled stop is
                            // paired with the movement before it, and the first movement has no
                            // pair.
                            if (dateHour > schedule.StopExitHourDate && SharedUtils.IsExitMovement(movement.MovimentType))
                            {
                                if (i - 1 >= 0)
                                {
                                    var previousDatetime = todayTimeMovementsList[i - 1].Date;
                                    // The start is raised to nextDate, so only the part on the
                                    // following day counts. For example, with date at midnight, a
                                    // movement at 22:00 and an exit at 01:30 the next day give
                                    // 1.50 hours.
                                    if (previousDatetime < nextDate)
                                    {
                                        previousDatetime = nextDate;
                                    }
                                    TimeSpan dif = dateHour - previousDatetime;
                                    var calculatedExtraHoursToValue = Math.Round((decimal)dif.TotalHours, 2);

                                    if (calculatedExtraHoursToValue > 0)
                                    {
                                        if (calculatedExtraHoursToValue > extraHoursToValue)
                                        {
                                            calculatedExtraHoursToValue = extraHoursToValue;
                                        }
                                       
                                        //the core decides if they are extra hours day or extra hours night
                                       AddExtraHoursDto(idEmployees, nextDate, date, calculatedExtraHoursToValue, typeExtraHoursOnDayOff.IdTypeExtraHours, typeExtraHoursOnDayOff.IdTypeExtraHoursByCountry);
                                       // These portions are recorded against nextDate, the off day
                                       // they fall on.
                                       extraHoursToValue -= calculatedExtraHoursToValue;
                                        if (extraHoursToValue <= 0)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (typeExtraHoursOnDayOff != null || typeExtraHoursOnDayOffNight != null)
            {
                // This branch runs only when the block above did not. With no schedule, the whole
                // day counts as an off day; with a schedule, control falls through to the holiday
                // rules.
                if (!schedule.EmployeeHasSchedule)
                {
                    // Night hours go to the night day-off type when it exists. Zeroing them keeps
                    // them out of the sum on the next line.
                    if (typeExtraHoursOnDayOffNight != null && extraHoursNight > 0)
                    {
                        AddExtraHoursDto(idEmployees, date, date, extraHoursNight, typeExtraHoursOnDayOffNight.IdTypeExtraHours, typeExtraHoursOnDayOffNight.IdTypeExtraHoursByCountry);
                        extraHoursNight = 0;
                    }
                    // Without a night day-off type, night hours stay in the sum and go to the
                    // day-off type. For example, with day 2 and night 1.5 and both types present,
                    // 1.5 is stored as night day-off and 2 as day-off.
                    extraHoursToValue = extraHoursDay + extraHoursNight;
                    if (typeExtraHoursOnDayOff != null && extraHoursToValue > 0)
                    {
                        AddExtraHoursDto(idEmployees, date, date, extraHoursToValue, typeExtraHoursOnDayOff.IdTypeExtraHours, typeExtraHoursOnDayOff.IdTypeExtraHoursByCountry);
                    }
                    // This returns even when no type took the hours. For example, if only the
                    // night type exists, the day hours are not stored by any later rule.
                    return;
                }
            }

            //horas extramanhã e tarde em feriados (Horario de trabalho antes e depois do horário)
            if (typeExtraHoursHolidays != null && schedule.EmployeeHasSchedule && _logic.Parameters.ParametersDto.TimeBeforeOrAfterScheduleAsDayOff && todayTimeMovementsList.Count > 0)
            {
                // These flags say whether the neighbouring days are holidays for this employee.
                bool dayBeforeIsHoliday = VerifyHolidays(date.AddDays(-1), idEmployees.ToString());
                bool dayAfterIsHoliday = VerifyHolidays(date.AddDays(1), idEmployees.ToString());
                
                // These hold whole movements, and their Date values are the timestamps compared
                // below.
                var firstEntryDateTime = todayTimeMovementsList[0];
                var lastLeaveDateTime = todayTimeMovementsList[todayTimeMovementsList.Count - 1];
                var firstEntryDateTimeFixed = firstEntryDateTime.Date;
                var lastLeaveDateTimeFixed = lastLeaveDateTime.Date;

                // This is the same early-hours rule as the day-off block, but it also needs the
                // previous day to be a holiday with no schedule, and the portions go to the
                // holiday type.
                if (dayBeforeIsHoliday && firstEntryDateTimeFixed < date.Date && firstEntryDateTimeFixed < schedule.StartEntryHourDate)
                {
                    if (!GetScheduleFromDate(idEmployees, date.AddDays(-1)).EmployeeHasSchedule)
                    {
                        for (int i = 0; i < todayTimeMovementsList.Count; i++)
                        {
                            var movement = todayTimeMovementsList[i];
                            var dateHour = movement.Date;
                            if (dateHour < schedule.StartEntryHourDate && SharedUtils.IsEntryMovement(movement.MovimentType))
                            {
                                if (i + 1 < todayTimeMovementsList.Count)
                                {
                                    var nextDatetime = todayTimeMovementsList[i + 1].Date;
                                    if (nextDatetime > date)
                                    {
                                        nextDatetime = date;
                                    }
                                    TimeSpan dif = nextDatetime - dateHour;
                                    var calculatedExtraHoursToValue = Math.Round((decimal)dif.TotalHours, 2);
                                    if (calculatedExtraHoursToValue > 0)
                                    {
                                        if (calculatedExtraHoursToValue > extraHoursToValue)
                                        {
                                            calculatedExtraHoursToValue = extraHoursToValue;
                                        }
                                        
                                        //the core decides if they are extra hours day or extra hours night
                                        AddExtraHoursDto(idEmployees, date, date, calculatedExtraHoursToValue, typeExtraHoursHolidays.IdTypeExtraHours, typeExtraHoursHolidays.IdTypeExtraHoursByCountry);
                                        extraHoursToValue -= calculatedExtraHoursToValue;
                                        if (extraHoursToValue <= 0)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // This is the same late-hours rule, but it needs the next day to be a holiday with
                // no schedule. Portions are recorded against date, not nextDate.
                if (dayAfterIsHoliday && lastLeaveDateTimeFixed > date.Date.AddDays(1).AddSeconds(-1) && lastLeaveDateTimeFixed > schedule.StopExitHourDate)
                {
                    var nextDate = date.AddDays(1);
                    var latestScheduleAsSchedule = GetScheduleFromDate(idEmployees, nextDate);
                    if (!latestScheduleAsSchedule.EmployeeHasSchedule)
                    {
                        for (int i = todayTimeMovementsList.Count - 1; i >= 0; i--)
                        {
                            var movement = todayTimeMovementsList[i];
                            var dateHour = movement.Date;
                            if (dateHour > schedule.StopExitHourDate && SharedUtils.IsExitMovement(movement.MovimentType))
                            {
                                if(i - 1 >= 0)
                                { 
                                    var previousDatetime = todayTimeMovementsList[i - 1].Date;
                                    if (previousDatetime < nextDate)
                                    {
                                        previousDatetime = nextDate;
                                    }
                                    TimeSpan dif = dateHour - previousDatetime;
                                    var calculatedExtraHoursToValue = Math.Round((decimal)dif.TotalHours, 2);

                                    if (calculatedExtraHoursToValue > 0)
                                    {
                                        if (calculatedExtraHoursToValue > extraHoursToValue)
                                        {
                                            calculatedExtraHoursToValue = extraHoursToValue;
                                        }

                                        //the core decides if they are extra hours day or extra hours night
                                        AddExtraHoursDto(idEmployees, date, date, calculatedExtraHoursToValue, typeExtraHoursHolidays.IdTypeExtraHours, typeExtraHoursHolidays.IdTypeExtraHoursByCountry);
                                        extraHoursToValue -= calculatedExtraHoursToValue;
                                        if (extraHoursToValue <= 0)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //only all extrahours extra or day
            if (isHoliday)
            {
                // The condition reduces to "flag off or no schedule". The holiday type takes all
                // remaining hours unless ExtraHoursOnHolidaysGoesNormal is set and the employee
                // has a schedule, in which case the normal rules below apply.
                if (typeExtraHoursHolidays != null && (!_logic.Parameters.ParametersDto.ExtraHoursOnHolidaysGoesNormal || (_logic.Parameters.ParametersDto.ExtraHoursOnHolidaysGoesNormal && !schedule.EmployeeHasSchedule)))
                {
                    if (extraHoursToValue > 0)
                    {
                        AddExtraHoursDto(idEmployees, date, date, extraHoursToValue, typeExtraHoursHolidays.IdTypeExtraHours, typeExtraHoursHolidays.IdTypeExtraHoursByCountry);
                    }
                    // The rule returns whether or not any hours were left to store.
                    return;
                }
            }
            else
            {
                // Weekdays are checked only when the day is not a holiday, so a holiday that falls
                // on a weekend follows the holiday rule.
                var dayOfWeek = date.DayOfWeek;
                switch (dayOfWeek)
                {
                    case DayOfWeek.Saturday:
                        // Same reduction as for holidays: Saturday hours all go to the Saturday
                        // type unless the flag is set and a schedule exists.
                        if (typeExtraHoursSaturdays != null && (!_logic.Parameters.ParametersDto.ExtraHoursOnSaturdayGoesNormal || (_logic.Parameters.ParametersDto.ExtraHoursOnSaturdayGoesNormal && !schedule.EmployeeHasSchedule)))
                        {
                            if (extraHoursToValue > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, extraHoursToValue, typeExtraHoursSaturdays.IdTypeExtraHours, typeExtraHoursSaturdays.IdTypeExtraHoursByCountry);
                            }
                            return;
                        }
                        // Without a Saturday rule, the break lets the hours go on to the limit
                        // rules.
                        break;
                    case DayOfWeek.Sunday:
                        // Same rule for Sunday, driven by ExtraHoursOnSundayGoesNormal.
                        if (typeExtraHoursSundays != null && (!_logic.Parameters.ParametersDto.ExtraHoursOnSundayGoesNormal || (_logic.Parameters.ParametersDto.ExtraHoursOnSundayGoesNormal && !schedule.EmployeeHasSchedule)))
                        {
                            if (extraHoursToValue > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, extraHoursToValue, typeExtraHoursSundays.IdTypeExtraHours, typeExtraHoursSundays.IdTypeExtraHoursByCountry);
                            }
                            return;
                        }
                        break;
                }
            }

            //verify extra hours until certain limit by month
            if (typeExtraHoursUntilLimit != null)
            {
                // A limit of zero or less turns this rule off.
                int numberHours = typeExtraHoursUntilLimit.NumberHours;                
                if (numberHours > 0)
                {
                    decimal numberHoursAfterLimitTotalInPeriod = 0;
                    // The limit period starts on the configured day of this month, or of the
                    // previous month when that day is still ahead. For example, with day 21 and
                    // date 10 March, the period starts 21 February. A configured day beyond the
                    // end of a month is taken as that month's last day.
                    DateTime initPeriod = GetLimitPeriodStart(date);
                    if (initPeriod > date)
                    {
                        initPeriod = GetLimitPeriodStart(date.AddMonths(-1));
                    }

                    // This sums the hours already stored under a fixed type id from the period
                    // start up to one second before date's calendar day, so the current day is not
                    // included.
                    var allExtraHoursTable = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployees.ToString(), initPeriod, date.Date.AddSeconds(-1), "20bc091b-dfce-43d9-b09d-d45a989ff211");
                    for (int i = 0; i < allExtraHoursTable.Rows.Count; i++)
                    {
                        // The running total is rounded to two decimals at each row.
                        numberHoursAfterLimitTotalInPeriod += SharedUtils.GetDecimal(allExtraHoursTable.Rows[i]["quantity"]);
                        numberHoursAfterLimitTotalInPeriod = Math.Round(numberHoursAfterLimitTotalInPeriod, 2);
                    }                    
                    // When the period total has already reached the limit, nothing is stored here
                    // and all remaining hours pass on.
                    if (numberHoursAfterLimitTotalInPeriod < numberHours)
                    {
                        // For example, with a limit of 10, 8.5 hours already in the period and 3
                        // remaining, 1.5 is stored here and 1.5 passes on to the later rules.
                        if (numberHoursAfterLimitTotalInPeriod + extraHoursToValue > numberHours)
                        {
                            var calc = numberHours - numberHoursAfterLimitTotalInPeriod;
                            if (calc > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, calc, typeExtraHoursUntilLimit.IdTypeExtraHours, typeExtraHoursUntilLimit.IdTypeExtraHoursByCountry);
                            }
                            extraHoursToValue -= calc;
                        }
                        else
                        {
                            if (extraHoursToValue > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, extraHoursToValue, typeExtraHoursUntilLimit.IdTypeExtraHours, typeExtraHoursUntilLimit.IdTypeExtraHoursByCountry);
                            }
                            // Everything fits under the limit, so the rule ends the method.
                            return;
                        }
                    }
                }
            }

            //verify extra hours after certain limit by month
            if (typeExtraHoursAfterLimit != null)
            {
                int numberHours = typeExtraHoursAfterLimit.NumberHours;
                if (numberHours > 0)
                {
                    double extraHoursTotalInPeriod = 0;
                    // The period start is found the same way as in the until-limit rule.
                    DateTime initPeriod = GetLimitPeriodStart(date);
                    if (initPeriod > date)
                    {
                        initPeriod = GetLimitPeriodStart(date.AddMonths(-1));
                    }

                    // This query runs up to date itself, not to the end of the previous day, and
                    // sums as double.
                    var allExtraHoursTable = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployees.ToString(), initPeriod, date, "20bc091b-dfce-43d9-b09d-d45a989ff211");

                    for (int i = 0; i < allExtraHoursTable.Rows.Count; i++)
                    {
                        extraHoursTotalInPeriod += SharedUtils.GetDouble(allExtraHoursTable.Rows[i]["quantity"]);
                        extraHoursTotalInPeriod = Math.Round(extraHoursTotalInPeriod, 2);
                    }
                    // When the period total is at or over the limit, all remaining hours go to the
                    // after-limit type. For example, a limit of 20 with 20.5 hours stored sends
                    // everything here. Below the limit, the hours fall through.
                    if (extraHoursTotalInPeriod >= numberHours)
                    {
                        if (extraHoursToValue > 0)
                        {
                            AddExtraHoursDto(idEmployees, date, date, extraHoursToValue, typeExtraHoursAfterLimit.IdTypeExtraHours, typeExtraHoursAfterLimit.IdTypeExtraHoursByCountry);
                        }
                        return;
                    }
                }
            }

            // This keeps the night amount before the split, so the amount the split stores can be
            // worked out afterwards.
            decimal extraHoursNightBeforeSplit = extraHoursNight;

            //separate night from day in shifts of manual insertion
            if (extraHoursNight > 0)
            {
                // The split runs when any of the three night types exists. Otherwise the night
                // hours stay in the remaining amount.
                if (typeExtraHoursNight != null || typeExtraHoursFirstExtraHourNight != null || typeExtraHoursSecondExtraHourNight != null)
                {
                    // With no day hours, the first night hour goes to the first-night type and the
                    // rest to the second-night type. For example, 2.5 night hours give 1.5
                    // second-night and 1 first-night.
                    if (extraHoursDay == 0)
                    {
                        if (extraHoursNight > 1 && typeExtraHoursSecondExtraHourNight != null)
                        {
                            var calcTotalAsNight = extraHoursNight - 1;
                            if (calcTotalAsNight  > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, calcTotalAsNight, typeExtraHoursSecondExtraHourNight.IdTypeExtraHours, typeExtraHoursSecondExtraHourNight.IdTypeExtraHoursByCountry);
                            }
                            // This leaves exactly one night hour for the first-night rule.
                            extraHoursNight -= calcTotalAsNight;
                        }
                        if (extraHoursNight > 0 && typeExtraHoursFirstExtraHourNight != null)
                        {
                            AddExtraHoursDto(idEmployees, date, date, extraHoursNight, typeExtraHoursFirstExtraHourNight.IdTypeExtraHours, typeExtraHoursFirstExtraHourNight.IdTypeExtraHoursByCountry);
                            extraHoursNight = 0;
                        }
                    }
                    else
                    {
                        // With day hours present, the day hours count as the start of the extra
                        // time, and everything past the first combined hour is second-night. For
                        // example, day 0.5 and night 2 give 1.5 second-night and leave 0.5 night.
                        if (extraHoursNight + extraHoursDay > 1 && typeExtraHoursSecondExtraHourNight != null)
                        {
                            var calcTotalAsNight = extraHoursNight + extraHoursDay - 1;
                            if (calcTotalAsNight > 0)
                            {
                                AddExtraHoursDto(idEmployees, date, date, calcTotalAsNight, typeExtraHoursSecondExtraHourNight.IdTypeExtraHours, typeExtraHoursSecondExtraHourNight.IdTypeExtraHoursByCountry);
                            }
                            extraHoursNight -= calcTotalAsNight;
                        }

                        // The first-night portion fills what is left of the first hour after the
                        // day hours. With day 0.5 and 0.5 night left, Math.Min(0.5, 0.5) gives
                        // 0.5.
                        if (extraHoursNight > 0 && typeExtraHoursFirstExtraHourNight != null && extraHoursDay < 1)
                        {
                            var calcTotalAsNight = Math.Min(1 - extraHoursDay, extraHoursNight);
                            AddExtraHoursDto(idEmployees, date, date, calcTotalAsNight, typeExtraHoursFirstExtraHourNight.IdTypeExtraHours, typeExtraHoursFirstExtraHourNight.IdTypeExtraHoursByCountry);
                            extraHoursNight -= calcTotalAsNight;
                        }
                    }
                    // Night hours still unstored go to the plain night type. If that type is null,
                    // they stay in the remaining total and follow the hour rules below.
                    if (extraHoursNight > 0 && typeExtraHoursNight != null)
                    {
                        AddExtraHoursDto(idEmployees, date, date, extraHoursNight, typeExtraHoursNight.IdTypeExtraHours, typeExtraHoursNight.IdTypeExtraHoursByCountry);
                        extraHoursNight = 0;
                    }
                }
            }

            // The night hours stored by the split above are taken off the remaining total, so
            // they are not counted again by the hour rules below.
            extraHoursToValue -= extraHoursNightBeforeSplit - extraHoursNight;

            //third extrahour
            if (extraHoursToValue > 2 && typeExtraHoursThirdExtraHour != null)
            {
                // Everything above two hours is third-hour time. For example, 3.25 remaining
                // stores 1.25 and leaves 2.
                var calcThird = extraHoursToValue - 2;
                if (calcThird > 0)
                {
                    AddExtraHoursDto(idEmployees, date, date, calcThird, typeExtraHoursThirdExtraHour.IdTypeExtraHours, typeExtraHoursThirdExtraHour.IdTypeExtraHoursByCountry);
                }
                extraHoursToValue -= calcThird;
            }

            //second extrahour
            if (extraHoursToValue > 1 && typeExtraHoursSecondExtraHour != null)
            {
                // Everything above one hour is second-hour time. With no third-hour type, 3.25
                // remaining would store 2.25 here and leave 1.
                var calcSecond = extraHoursToValue - 1;
                if (calcSecond > 0)
                {
                    AddExtraHoursDto(idEmployees, date, date, calcSecond, typeExtraHoursSecondExtraHour.IdTypeExtraHours, typeExtraHoursSecondExtraHour.IdTypeExtraHoursByCountry);
                }
                extraHoursToValue -= calcSecond;
            }

            //day extrahours until the start of the night shift
            if (typeExtraHoursDay != null)
            {
                try
                {
                    // With no movements, the method returns, so the first-hour and default rules
                    // store nothing.
                    if (todayTimeMovementsList == null || todayTimeMovementsList.Count == 0)
                    {
                        return;
                    }
                    var lastMovement = todayTimeMovementsList[todayTimeMovementsList.Count - 1];
                    // Seconds are ignored or kept according to IgnoreSecondsOfMovements.
                    var lastMovementDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, lastMovement);
                    // Night starts on date's calendar day at the configured time of day.
                    var nightShiftStart = new DateTime(date.Year, date.Month, date.Day).Add(employeeParameters.ExtraHourNightShift.TimeOfDay);
                    // When the last movement is not after night start, the whole remainder counts
                    // as day hours.
                    if (lastMovementDate <= nightShiftStart)
                    {
                        if (extraHoursToValue > 0)
                        {
                            AddExtraHoursDto(idEmployees, date, date, extraHoursToValue, typeExtraHoursDay.IdTypeExtraHours, typeExtraHoursDay.IdTypeExtraHoursByCountry);
                        }
                        return;
                    }
                    // For example, with 1 hour remaining, night starting at 22:00 and the last
                    // movement at 22:30, 0.5 hours fall after night start, so 0.5 is stored as day
                    // hours and 0.5 passes on to the first-hour rule.
                    TimeSpan dif = lastMovementDate - nightShiftStart;
                    var calcDay = extraHoursToValue - Math.Round((decimal)dif.TotalHours, 2);
                    // If the hours after night start are at least the remaining amount, nothing is
                    // stored here.
                    if (calcDay > 0)
                    {
                        AddExtraHoursDto(idEmployees, date, date, calcDay, typeExtraHoursDay.IdTypeExtraHours, typeExtraHoursDay.IdTypeExtraHoursByCountry);
                        extraHoursToValue -= calcDay;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged at debug level only. The remaining hours then fall through
                    // to the first-hour and default rules.
                    time.track.utils.Shared.Log.Debug((this._logic.UseCloud ? _logic.ClientId + " " : "") + "Error process daily extra hours: " + ex.Message, ex);
                }
            }
          
            //first
            if (typeExtraHoursFirstExtraHour != null)
            {
                // The first-hour type takes whatever is left. After the second-hour rule this is
                // at most 1.
                if (extraHoursToValue > 0)
                {
                    AddExtraHoursDto(idEmployees, date, date, extraHoursToValue, typeExtraHoursFirstExtraHour.IdTypeExtraHours, typeExtraHoursFirstExtraHour.IdTypeExtraHoursByCountry);
                }
                return;
            }
            // The default type is used only when no first-hour type exists.
            if (typeExtraHoursExtraHoursDefault != null)
            {
                if (extraHoursToValue > 0)
                {
                    AddExtraHoursDto(idEmployees, date, date, extraHoursToValue, typeExtraHoursExtraHoursDefault.IdTypeExtraHours, typeExtraHoursExtraHoursDefault.IdTypeExtraHoursByCountry);
                }
                return;
            }

            // This is reached when neither a first-hour nor a default type exists. The remaining
            // hours are only logged, even when earlier rules stored part of the day.
            time.track.utils.Shared.Log.Debug((this._logic.UseCloud ? _logic.ClientId + " " : "") + "There are " + extraHoursToValue + " extraHours that not be contabelized for employee " + idEmployees + " on day " + Utils.DateTimeToString(date) + "!");

        }

        /// <summary>
        /// Only the year and month of the argument are used; its day and time are ignored and the
        /// result is at midnight. Callers compare the result with date and retry with the previous
        /// month when it lies ahead.
        /// </summary>
        private DateTime GetLimitPeriodStart(DateTime month)
        {
            int day = Math.Min(_logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit, DateTime.DaysInMonth(month.Year, month.Month));
            return new DateTime(month.Year, month.Month, day);
        }
    }
}
