/*
 * Derives per-day time-tracking results for the partial Core class. It turns schedule breaks into
 * ignored movement pairs and fault absences, and finds which geographic zone a coordinate falls
 * in. It also fills a WorkResumeDto with meal, compensatory break, weekly break, holiday,
 * extra-hour and night-work values, approval flags and display colors. Most methods read settings
 * from _logic.Parameters.ParametersDto and write straight onto the WorkResumeDto or movement
 * objects they receive, so callers see the changes through those shared references.
 * DetermineColors reads the approval flags that GetApprovalStatus sets, and
 * CalculateCompensatoryBreakMinutes reads ExtraDiurnalTimeSpan, which CalculateDateTimes sets, so
 * those values must be filled first.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Matches each flagged break of the schedule to one exit/entry pair of the day's movements
        /// and marks that pair with IgnoreToBreakTime and IgnoreMove. Any time taken beyond the
        /// break goes to CheckIfCanAddAbsence as a fault absence, which updates tsTotalAbsences
        /// through the ref parameter. The movement objects in todayTimeMovementsList are changed in
        /// place, so later calculations over the same list see the flags.
        /// </summary>
        public void ProccessTimeAndMovsFromBreaks(
    Guid idEmployees,
    ScheduleDto schedule,
    List<MovementDto> todayTimeMovementsList,
    List<AbsenceWithReasonDto> listAbsencesOfDay,
    ref TimeSpan tsTotalAbsences)
        {
            // Any exception is logged, prefixed with the client id in cloud mode, and swallowed.
            // Flags and absences already applied for earlier breaks stay in effect.
            try
            {
                // Needs at least three movements because the first and last are never examined
                // below. With two or fewer, or with no breaks, nothing changes.
                if (todayTimeMovementsList.Count > 2 && schedule.BreaksList.Count > 0)
                {
                    for (int i = 0; i < schedule.BreaksList.Count; i++)
                    {
                        BreakDto breakk = schedule.BreaksList[i];
                        // Breaks without ProccessTimeAndMovs are left alone, so their movements
                        // stay ordinary work punches.
                        if (breakk.ProccessTimeAndMovs)
                        {
                            // Scans only the inner movements: index 0 and the final index are
                            // skipped, so the day's opening and closing punches are never taken as
                            // a break. Each break claims at most one pair, because every handled
                            // case ends with break.
                            for (int j = 1; j < todayTimeMovementsList.Count - 1; j++)
                            {
                                MovementDto movementDto = todayTimeMovementsList[j];

                                // GetCorrectMovementDate is used for every comparison, so the
                                // IgnoreSecondsOfMovements setting applies the same way to both
                                // movements of a pair.
                                DateTime movementDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, movementDto);

                                // Only exit punches start a break pair. An entry at index j is
                                // passed over, though it can still be read as the next movement of
                                // an earlier exit.
                                if (SharedUtils.IsExitMovement(movementDto.MovimentType))
                                {
                                    // Case 1: the exit falls inside the window from
                                    // StartEntryHourDate to StopExitHourDate, both ends inclusive.
                                    if (movementDate >= breakk.StartEntryHourDate && movementDate <= breakk.StopExitHourDate)
                                    {
                                        if (j + 1 < todayTimeMovementsList.Count)
                                        {
                                            MovementDto nextMovementDto = todayTimeMovementsList[j + 1];
                                            DateTime nextMovementDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, nextMovementDto);

                                            // Gap between leaving and the next punch. For example,
                                            // an exit at 12:58 and a return at 13:25 give 27
                                            // minutes.
                                            TimeSpan tsTimeBetweenMovements = nextMovementDate - movementDate;

                                            // Example: a 15-minute break tolerates a gap of up to
                                            // 30 minutes. A longer gap is skipped only when a
                                            // later break exists and the return is after that
                                            // break's start, and then the scan goes on with the
                                            // following movements for this break. Otherwise even a
                                            // long gap is treated as this break.
                                            if (tsTimeBetweenMovements > breakk.TsDuration.Add(breakk.TsDuration)) //if greater than two times of the duration, it is not a break.
                                            {
                                                if (i + 1 < schedule.BreaksList.Count)
                                                {
                                                    if (nextMovementDate > schedule.BreaksList[i + 1].StartEntryHourDate)
                                                        continue;
                                                }
                                            }

                                            // The returning punch is flagged for micro-pauses and
                                            // rest breaks alike, whether or not an absence is
                                            // recorded.
                                            nextMovementDto.IgnoreToBreakTime = true;
                                            nextMovementDto.IgnoreMove = true;

                                            // TsInterval longer than TsDuration selects the
                                            // micro-pause rule, where only the excess over the
                                            // allowed duration counts. Otherwise the rest-break
                                            // rule applies, where only time outside the scheduled
                                            // break counts.
                                            if (breakk.TsInterval > breakk.TsDuration) //Is a Micropausa
                                            {
                                                if (tsTimeBetweenMovements > breakk.TsDuration) //there are absences, we will convert them in falhas, or do nothing if the daily absences are already greater than the sat value.
                                                {
                                                    // The excess is placed at the end of the gap. With a
                                                    // 10-minute duration and a 25-minute gap returning
                                                    // at 10:40, the absence runs from 10:25 to 10:40.
                                                    TimeSpan absenceDuration = tsTimeBetweenMovements - breakk.TsDuration;
                                                    DateTime tsDate = nextMovementDate.Add(-absenceDuration);
                                                    CheckIfCanAddAbsence(idEmployees, tsDate, nextMovementDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                                }
                                            }
                                            else //Is a Descanso
                                            {
                                                // Rest-break rule: lateness counts only when the
                                                // return is after StopExitHourDate, and the absence
                                                // starts at the break's ExitHourDate, not at the
                                                // exit punch. For example, ExitHourDate 13:00 and a
                                                // return at 14:50 give a fault from 13:00 to 14:50.
                                                if (nextMovementDate > breakk.StopExitHourDate) //a saída acabo depois do fim descanso
                                                {
                                                    CheckIfCanAddAbsence(idEmployees, breakk.ExitHourDate, nextMovementDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                                }
                                            }
                                        }

                                        // The exit is flagged last, and the scan for this break
                                        // stops here.
                                        movementDto.IgnoreToBreakTime = true;
                                        movementDto.IgnoreMove = true;
                                        break;
                                    }
                                    else if (j + 1 < todayTimeMovementsList.Count - 1)
                                    {

                                        // Cases 2 and 3: the exit lies outside the window. They
                                        // are tried only when the next movement is not the day's
                                        // final punch, so that closing punch is never used as the
                                        // return from a break.
                                        MovementDto nextMovementDto = todayTimeMovementsList[j + 1];
                                        DateTime nextMovementDate = SharedUtils.GetCorrectMovementDate(_logic.Parameters.ParametersDto.IgnoreSecondsOfMovements, nextMovementDto);
                                        // Case 2: the next punch is an entry inside the window, so
                                        // the employee left before the window and came back during
                                        // it.
                                        if (SharedUtils.IsEntryMovement(nextMovementDto.MovimentType) && nextMovementDate >= breakk.StartEntryHourDate && nextMovementDate <= breakk.StopExitHourDate)
                                        {
                                            if (breakk.TsInterval > breakk.TsDuration)  //Is a Micropausa
                                            {
                                                // Same micro-pause rule as case 1, measured from the
                                                // exit punch itself.
                                                TimeSpan sat = nextMovementDate - movementDate;
                                                if (sat > breakk.TsDuration)  //there are absences, we will convert them in falhas, or do nothing if the daily absences are already greater than the sat value.
                                                {
                                                    TimeSpan absenceDuration = sat - breakk.TsDuration;
                                                    DateTime tsDate = nextMovementDate.Add(-absenceDuration);
                                                    CheckIfCanAddAbsence(idEmployees, tsDate, nextMovementDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                                }
                                            }
                                            else //Is a Descanso
                                            {
                                                // Rest-break rule for an early exit: the time from
                                                // the exit punch to the break's EntryHourDate counts
                                                // as a fault.
                                                if (movementDate < breakk.StartEntryHourDate) //a saída acabo antes da hora de inicio desta pausa
                                                {
                                                    CheckIfCanAddAbsence(idEmployees, movementDate, breakk.EntryHourDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                                }
                                            }

                                            // Both punches of the pair are flagged, and the scan
                                            // for this break stops.
                                            nextMovementDto.IgnoreToBreakTime = true;
                                            nextMovementDto.IgnoreMove = true;
                                            movementDto.IgnoreToBreakTime = true;
                                            movementDto.IgnoreMove = true;
                                            break;
                                        }
                                        else if (SharedUtils.IsEntryMovement(nextMovementDto.MovimentType) && movementDate < breakk.StartEntryHourDate && nextMovementDate > breakk.StopExitHourDate)
                                        {
                                            // Case 3: the pair spans the whole window, with the
                                            // exit before its start and the entry after its end.
                                            if (breakk.TsInterval > breakk.TsDuration)  //Is a Micropausa
                                            {
                                                TimeSpan sat = nextMovementDate - movementDate;
                                                if (sat > breakk.TsDuration)  //there are absences, we will convert them in falhas, or do nothing if the daily absences are already greater than the sat value.
                                                {
                                                    TimeSpan absenceDuration = sat - breakk.TsDuration;
                                                    DateTime tsDate = nextMovementDate.Add(-absenceDuration);
                                                    CheckIfCanAddAbsence(idEmployees, tsDate, nextMovementDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                                }
                                            }
                                            else //Is a Descanso
                                            {
                                                // Two faults are recorded, leaving the scheduled
                                                // break itself unpenalised. Example: window
                                                // 12:00–14:30 and break 13:00–14:00, with an exit at
                                                // 11:50 and a return at 14:40, give 11:50–13:00 and
                                                // 14:00–14:40.
                                                CheckIfCanAddAbsence(idEmployees, movementDate, breakk.EntryHourDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                                CheckIfCanAddAbsence(idEmployees, breakk.ExitHourDate, nextMovementDate, Oids.idReasonsFault, false, false, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                                            }
                                            nextMovementDto.IgnoreToBreakTime = true;
                                            nextMovementDto.IgnoreMove = true;
                                            movementDto.IgnoreToBreakTime = true;
                                            movementDto.IgnoreMove = true;
                                            break;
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
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", ex);
            }
        }
        /// <summary>
        /// Returns the id of the first zone whose circle or polygon contains the coordinate. It
        /// returns "-1" when such a zone is found but the current time is outside its
        /// startHour–endHour window. It returns an empty string when no zone matches, the employee
        /// is unknown, or a coordinate is missing or "0". With an empty idEmployee every zone is
        /// searched and the hour check is skipped, because dtEmployee stays null.
        /// </summary>
        public string CheckActualEmployeeZone(string idEmployee, string latitude, string longitude, bool checkHour = true)
        {
            Shared.Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "Check actual employee zone: " + latitude + " " + longitude);
            List<Polygons> polygonsList = new List<Polygons>();
            string idZones = "";
            try
            {
                System.Data.DataTable dtZones;
                System.Data.DataTable dtEmployee = null;

                // An employee whose allowAllZones is 0 is limited to the zones linked to them. Any
                // other value, or no employee id, searches every zone.
                if (!string.IsNullOrEmpty(idEmployee))
                {
                    dtEmployee = _logic.DbMethods.getEmployee(idEmployee);
                    // An unknown employee id returns an empty string before the coordinates are
                    // looked at.
                    if (dtEmployee == null || dtEmployee.Rows.Count == 0) { return idZones; }
                    if (Convert.ToInt32(dtEmployee.Rows[0]["allowAllZones"]) == 0)
                    {
                        dtZones = _logic.DbMethods.GetEmployeesZones(idEmployee);
                    }
                    else
                    {
                        dtZones = _logic.DbMethods.GetZones();
                    }
                }
                else
                {
                    dtZones = _logic.DbMethods.GetZones();
                }

                // Coordinates are checked only after the zones are loaded.
                if (string.IsNullOrEmpty(latitude) || string.IsNullOrEmpty(longitude))
                    return "";
                // Only the exact text "0" is rejected here; a value such as "0.0" goes on to
                // parsing.
                if (latitude == "0" || longitude == "0")
                {
                    return "";
                }

                // Each polygon row holds one point. Rows are grouped by idPolygons into one
                // Polygons entry whose type and radius come from the first row seen and whose
                // points keep the row order. Zone order and row order decide which zone wins when
                // shapes overlap.
                foreach (System.Data.DataRow zone in dtZones.Rows)
                {
                    System.Data.DataTable dr = _logic.DbMethods.GetPolygons(zone["idZones"].ToString());
                    dr.Columns.Add("Position", typeof(Double));

                    foreach (System.Data.DataRow dr2 in dr.Rows)
                    {
                        if (!polygonsList.Where(x => x.idPolygons == (Guid.Parse(dr2["idPolygons"].ToString()))).Any())
                        {
                            polygonsList.Add(new Polygons()
                            {
                                idPolygons = (Guid.Parse(dr2["idPolygons"].ToString())),
                                idZones = (Guid.Parse(dr2["idZones"].ToString())),
                                type = dr2["type"].ToString(),
                                coordinates = new List<Coordinates>(),
                                radius = dr2["radius"].ToString(),
                            });
                            // The entry just appended is the last one, so Last() receives its
                            // first point.
                            polygonsList.Last().coordinates.Add(new Coordinates()
                            {
                                coordinates = dr2["coordinates"].ToString(),
                            });
                        }
                        else if (polygonsList.Where(x => x.idPolygons == (Guid.Parse(dr2["idPolygons"].ToString()))).Any())
                        {
                            // Later rows for a polygon already in the list add further points to
                            // it.
                            polygonsList.Where(x => x.idPolygons == (Guid.Parse(dr2["idPolygons"].ToString()))).FirstOrDefault().coordinates.Add(new Coordinates()
                            {
                                coordinates = dr2["coordinates"].ToString(),
                            });
                        }
                    }
                }

                if (polygonsList.Count > 0)
                {

                    // Shapes are tested in list order and the loop stops at the first hit, so only
                    // one zone id is returned.
                    foreach (Polygons polygons in polygonsList)
                    {
                        // GetDouble is given 0 as its fallback value for text it cannot read.
                        double lat = SharedUtils.GetDouble(latitude, 0);
                        double lng = SharedUtils.GetDouble(longitude, 0);
                        if (polygons.type.Equals("circle"))
                        {
                            // A circle uses only its first stored point, expected as "lat,lng".
                            // With fewer than two parts the shape is skipped.
                            string[] cordinates = polygons.coordinates[0].coordinates.Split(',');
                            if (cordinates.Length < 2)
                                continue;

                            double _lat = SharedUtils.GetDouble(cordinates[0].Trim(), 0);
                            double _lng = SharedUtils.GetDouble(cordinates[1].Trim(), 0);
                            double radius = SharedUtils.GetDouble(polygons.radius.Trim(), 0);
                            // The result of Utils.GetDistance is multiplied by 1000 before a
                            // strict comparison with the stored radius, so a point exactly on the
                            // edge does not match.
                            if ((Utils.GetDistance(lat, lng, _lat, _lng) * 1000) < radius)
                            {
                                idZones = polygons.idZones.ToString();
                                Shared.Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "idZones: " + idZones);
                                break;
                            }
                        }
                        else
                        {

                            // Each point goes to its own index, with latitude as X and longitude
                            // as Y, and the test point uses the same order. A stored point with
                            // fewer than two parts leaves its slot at the default PointF of (0,0).
                            System.Drawing.PointF[] points = new System.Drawing.PointF[polygons.coordinates.Count];
                            points.Initialize();
                            foreach (Coordinates coordinates in polygons.coordinates)
                            {
                                string[] cordinates = coordinates.coordinates.Split(',');
                                if (cordinates.Length >= 2)
                                {
                                    double _lat = SharedUtils.GetDouble(cordinates[0].Trim(), 0);
                                    double _lng = SharedUtils.GetDouble(cordinates[1].Trim(), 0);
                                    points[polygons.coordinates.IndexOf(coordinates)] = new System.Drawing.PointF(Convert.ToSingle(_lat), Convert.ToSingle(_lng));
                                }
                            }
                            if (Utils.IsCurrentLocationInPolygon(points, new System.Drawing.PointF(Convert.ToSingle(lat), Convert.ToSingle(lng))))
                            {
                                idZones = polygons.idZones.ToString();
                                Shared.Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "idZones: " + idZones);
                                break;
                            }

                        }
                    }
                }



                // The hour window is checked only when a zone was found, an employee row exists
                // and checkHour is true. The zone's row is looked up again in dtZones by its id.
                if (!string.IsNullOrEmpty(idZones) && dtEmployee != null && dtEmployee.Rows.Count > 0 && dtZones != null && dtZones.Rows.Count > 0 && checkHour)
                {
                    /*Verificar se dentro do horario*/
                    System.Data.DataRow[] dr = dtZones.Select("idZones = '" + idZones + "'");
                    if (dr.Length > 0)
                    {
                        // Only the time of day of startHour and endHour is kept, and it is moved
                        // onto today's date.
                        var SatrtHour = Convert.ToDateTime(dr[0]["startHour"].ToString());
                        var EndHour = Convert.ToDateTime(dr[0]["endHour"].ToString());
                        SatrtHour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SatrtHour.Hour, SatrtHour.Minute, SatrtHour.Second);
                        EndHour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, EndHour.Hour, EndHour.Minute, EndHour.Second);
                        // A window that ends before it starts crosses midnight. Example: 22:00 to
                        // 06:00 becomes today 22:00 to tomorrow 06:00, or yesterday 22:00 to today
                        // 06:00 when the current time is not past today's 06:00.
                        if (EndHour < SatrtHour)
                        {
                            if (DateTime.Now <= EndHour)
                                SatrtHour = SatrtHour.AddDays(-1);
                            else
                                EndHour = EndHour.AddDays(1);
                        }
                        // Both bounds are inclusive.
                        if (DateTime.Now >= SatrtHour && DateTime.Now <= EndHour)
                        {
                            return idZones;
                        }
                        else
                        {
                            return "-1";
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // On an exception the id found so far is returned, so a zone can be reported
                // without its hour check.
                _logic.LogExceptions("", ex, (System.Reflection.MethodBase.GetCurrentMethod().Name));
            }
            return idZones;
        }

        /// <summary>
        /// Sets Meal to 1 when enough effective work time is reached and never resets it. A
        /// scheduled day uses MinimumWokTimeToCountMeal and a day without a schedule uses
        /// MinimumWokTimeOnDayOffToCountMeal, both in minutes and compared strictly. When the
        /// threshold for that kind of day is 0, the fallback needs more than half of
        /// MinWorkHoursTimeSpan: with 8 hours minimum, 241 minutes earn the meal and 240 do not.
        /// </summary>
        public void CalculateMeal(WorkResumeDto workResume, ScheduleDto schedule)
        {
            if (_logic.Parameters.ParametersDto.MinimumWokTimeToCountMeal > 0 && schedule.EmployeeHasSchedule)
            {
                if (workResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes > _logic.Parameters.ParametersDto.MinimumWokTimeToCountMeal)
                    workResume.Meal = 1;
            }
            else if (_logic.Parameters.ParametersDto.MinimumWokTimeOnDayOffToCountMeal > 0 && !schedule.EmployeeHasSchedule)
            {
                if (workResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes > _logic.Parameters.ParametersDto.MinimumWokTimeOnDayOffToCountMeal)
                    workResume.Meal = 1;
            }
            else if (workResume.MinWorkHoursTimeSpan.TotalMinutes / 2 < workResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes)
            {
                workResume.Meal = 1;
            }
        }

        /// <summary>
        /// Adds compensatoryBreakMinutes to CompensatoryBreak and overwrites
        /// CompensatoryBreakSeconds with the same amount, truncated to whole seconds. The exception
        /// is an hour-package day that is not a weekly complementary break with rest-hour mode off.
        /// In that case HourPackageNotCountNightWork replaces the value with 25% of extra night
        /// minutes; otherwise nothing is added and the seconds keep their earlier value.
        /// </summary>
        public void CalculateCompensatoryBreak(EmployeeParameterSettings employeeParameters, ScheduleDto schedule, WorkResumeDto workResume, double compensatoryBreakMinutes, TimeSpan discountFromCompensatoryBreakTime)
        {
            if (!employeeParameters.PackageHourDay || schedule.WeeklyComplementaryBreak || _logic.Parameters.ParametersDto.CompensatoryBreakCalculatedThroughRestHoursBetweenShifts)
            {
                workResume.CompensatoryBreak = workResume.CompensatoryBreak.AddMinutes(compensatoryBreakMinutes);
                workResume.CompensatoryBreakSeconds = (int)(compensatoryBreakMinutes * 60);
            }
            else if (employeeParameters.HourPackageNotCountNightWork)
            {
                // Example: 90 extra night minutes give 22.5 minutes, stored as 1350 seconds.
                compensatoryBreakMinutes = workResume.ExtraNightTimeSpan.TotalMinutes * 0.25;
                workResume.CompensatoryBreak = workResume.CompensatoryBreak.AddMinutes(compensatoryBreakMinutes);
                workResume.CompensatoryBreakSeconds = (int)(compensatoryBreakMinutes * 60);
            }
            // The discount is subtracted in every case, including when no seconds were assigned
            // above, so the result can go negative.
            workResume.CompensatoryBreakSeconds -= (int)discountFromCompensatoryBreakTime.TotalSeconds;
        }

        /// <summary>
        /// Returns compensatory break minutes by one of two rules. In rest-hour mode on a scheduled
        /// day, it measures how far the next day's entry falls inside the 11 hours after today's
        /// scheduled exit. Otherwise it returns 25% of the day's extra diurnal, extra night, weekly
        /// complementary break and holiday time.
        /// </summary>
        public double CalculateCompensatoryBreakMinutes(WorkResumeDto workResume, ScheduleDto schedule, DateTime date, EmployeesWorkResumeInformation employeesWorkResumeInformation)
        {
            double compensatoryBreakMinutes = 0;
            // The rest-hour rule needs both the mode and a schedule today. Without either,
            // including an unscheduled day in rest-hour mode, the 25% rule applies: 60 extra
            // diurnal plus 20 holiday minutes give 20.
            if (_logic.Parameters.ParametersDto.CompensatoryBreakCalculatedThroughRestHoursBetweenShifts && schedule.EmployeeHasSchedule)
            {
                // The next calendar day's schedule is read by date, so the dictionary must hold an
                // entry for date plus one day.
                var nextScheduleDay = employeesWorkResumeInformation.SchedulesDictionary[date.Date.AddDays(1)];
                if (nextScheduleDay.EmployeeHasSchedule)
                {
                    // Example: an exit at 22:00 and a next entry at 07:00 give a rest limit of
                    // 09:00 and return 120 minutes. An entry at or after 09:00 returns 0.
                    var minRestDayDate = schedule.ExitHourDate.AddHours(11);
                    if (minRestDayDate > nextScheduleDay.EntryHourDate)
                    {
                        compensatoryBreakMinutes = (minRestDayDate - nextScheduleDay.EntryHourDate).TotalMinutes;
                    }

                }
            }
            else
                compensatoryBreakMinutes = ((workResume.ExtraDiurnalTimeSpan.TotalMinutes + workResume.ExtraNightTimeSpan.TotalMinutes + workResume.WeeklyComplementaryBreakUntil8hTimeSpan.TotalMinutes + workResume.WeeklyComplementaryBreakAfter8hTimeSpan.TotalMinutes + workResume.HolidayUntil8hTimeSpan.TotalMinutes + workResume.HolidayAfter8hTimeSpan.TotalMinutes)) * 0.25;
            return compensatoryBreakMinutes;
        }

        /// <summary>
        /// Splits the day's effective work time into fields stored as offsets from
        /// SharedUtils.GetMinimunDate(). Weekly required break days, weekly complementary break
        /// days and holidays are checked in that order and split at 8 hours. On any other day, time
        /// above MinWorkHoursTimeSpan is split into night and daytime extra hours around the
        /// night-shift start, with lastMove as the end of work.
        /// </summary>
        public void CalculateDateTimes(WorkResumeDto workResume, ScheduleDto schedule, DateTime date, EmployeeParameterSettings employeeParameters, DateTime lastMove)
        {

            if (schedule.WeeklyRequiredBreak)
            {
                // Example: 9h30 of effective work puts 8h in the until-8h field and 1h30 in the
                // after-8h field. 7h puts 7h in the first field and leaves the after-8h field
                // unchanged.
                if (workResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes > 480)//more than 8h
                {
                    workResume.WeeklyRequiredBreakUntil8h = SharedUtils.GetMinimunDate().AddHours(8);
                    workResume.WeeklyRequiredBreakAfter8h = SharedUtils.GetMinimunDate().Add(workResume.FullEfectiveWorkHoursTimeSpan.Subtract(TimeSpan.FromHours(8)));
                }
                else
                {
                    workResume.WeeklyRequiredBreakUntil8h = SharedUtils.GetMinimunDate().Add(workResume.FullEfectiveWorkHoursTimeSpan);
                }
            }
            else if (schedule.WeeklyComplementaryBreak)
            {
                if (workResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes > 480)//more than 8h
                {
                    workResume.WeeklyComplementaryBreakUntil8h = SharedUtils.GetMinimunDate().AddHours(8);
                    workResume.WeeklyComplementaryBreakAfter8h = SharedUtils.GetMinimunDate().Add(workResume.FullEfectiveWorkHoursTimeSpan.Subtract(TimeSpan.FromHours(8)));
                }
                else
                {
                    workResume.WeeklyComplementaryBreakUntil8h = SharedUtils.GetMinimunDate().Add(workResume.FullEfectiveWorkHoursTimeSpan);
                }
            }
            else if (workResume.IsHoliday)
            {
                if (workResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes > 480)//more than 8h
                {
                    workResume.HolidayUntil8h = SharedUtils.GetMinimunDate().AddHours(8);
                    workResume.HolidayAfter8h = SharedUtils.GetMinimunDate().Add(workResume.FullEfectiveWorkHoursTimeSpan.Subtract(TimeSpan.FromHours(8)));
                }
                else
                {
                    workResume.HolidayUntil8h = SharedUtils.GetMinimunDate().Add(workResume.FullEfectiveWorkHoursTimeSpan);
                }
            }
            else
            {
                if (workResume.FullEfectiveWorkHoursTimeSpan.TotalMinutes > workResume.MinWorkHoursTimeSpan.TotalMinutes)
                {

                    TimeSpan tsExtraHour = workResume.FullEfectiveWorkHoursTimeSpan - workResume.MinWorkHoursTimeSpan;
                    // Only the time of day of ExtraHourNightShift is used, placed on the given
                    // date. When that is not after the schedule's StartOfDay it moves to the next
                    // day, so a 00:00 threshold for a shift starting at 22:00 becomes the
                    // following midnight.
                    DateTime extraHourNightStart = date.Date.Add(employeeParameters.ExtraHourNightShift.TimeOfDay);
                    if (extraHourNightStart <= schedule.StartOfDay)//24h shift or shift between 2 days
                        extraHourNightStart = extraHourNightStart.AddDays(1);

                    //se for maioir que a hora inicio noite, adicionar
                    if (lastMove > extraHourNightStart)
                    {
                        // Extra time is counted backwards from lastMove. When the night part alone
                        // covers all of it, every extra minute is night time ending at lastMove,
                        // and ExtraDiurnalTimeSpan is not set here.
                        TimeSpan tsExtraHourNight = lastMove - extraHourNightStart;
                        if (tsExtraHourNight.TotalMinutes > tsExtraHour.TotalMinutes)
                        {
                            workResume.ExtraNight = SharedUtils.GetMinimunDate().Add(tsExtraHour);
                            workResume.ExtraNightEnd = lastMove;
                            workResume.ExtraNightStart = lastMove.Add(-tsExtraHour);
                        }
                        else
                        {
                            // Otherwise the night part runs from the threshold to lastMove, and
                            // the rest is daytime extra time ending at the threshold. Example: 3h
                            // extra, a 22:00 threshold and a last move at 23:00 give night
                            // 22:00–23:00 and daytime 20:00–22:00.
                            workResume.ExtraNight = SharedUtils.GetMinimunDate().Add(tsExtraHourNight);
                            workResume.ExtraNightStart = extraHourNightStart;
                            workResume.ExtraNightEnd = lastMove;
                            tsExtraHour = tsExtraHour.Subtract(tsExtraHourNight);
                            workResume.ExtraDiurnalTimeSpan = tsExtraHour;
                            workResume.ExtraEnd = extraHourNightStart;
                            workResume.ExtraStart = extraHourNightStart.Add(-tsExtraHour);
                        }
                    }
                    else
                    {
                        // When work ends by the threshold, all extra time is daytime and ends at
                        // lastMove.
                        workResume.ExtraDiurnalTimeSpan = tsExtraHour;
                        workResume.ExtraEnd = lastMove;
                        workResume.ExtraStart = workResume.ExtraEnd.Add(-tsExtraHour);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the four pending-approval flags of workResume from database queries for this one
        /// employee; a null or empty result clears a flag. Movements, absences and vacations are
        /// queried from workResume.StartOfDay to EndOfDay, while hour packages use the calendar day
        /// from date.Date to SharedUtils.GetEndDay(date).
        /// </summary>
        public void GetApprovalStatus(Guid idEmployees, WorkResumeDto workResume, DateTime date)
        {
            var employeeList = new List<Guid>() { idEmployees };
            List<MovementDto> movementsList = _logic.Database.GetMovementListDtoNotApproved(employeeList, workResume.StartOfDay, workResume.EndOfDay);
            List<AbsenceWithReasonDto> absencesList = _logic.Database.GetAbsencesWithReasonListDtoNotApproved(employeeList, workResume.StartOfDay, workResume.EndOfDay);
            List<VacationDto> vacationsList = _logic.Database.GetVacationListDtoNotApproved(employeeList, workResume.StartOfDay, workResume.EndOfDay);
            List<HourPackageResumeDto> hourPackageList = _logic.Database.GetHourPackageResumeListDtoNotApproved(employeeList, date.Date, SharedUtils.GetEndDay(date));

            workResume.HasMovementsToApprove = movementsList != null && movementsList.Count > 0;
            workResume.HasAbsencesToApprove = absencesList != null && absencesList.Count > 0;
            workResume.HasVacationsToApprove = vacationsList != null && vacationsList.Count > 0;
            workResume.HasHoursPackageToApprove = hourPackageList != null && hourPackageList.Count > 0;
        }

        /// <summary>
        /// Picks BackColor and TextColor by the first rule that matches, in this order: pending
        /// movements, absences or vacations; shown absences; shown vacations; untreated exceptions;
        /// pending hour packages; holiday; weekend. When no rule matches, the existing colors stay.
        /// Any exception sets both colors to an empty string.
        /// </summary>
        public void DetermineColors(List<AbsenceWithReasonDto> listAbsencesOfDay, WorkResumeDto workResume, DateTime date, List<MovementDto> todayTimeMovementsList)
        {
            try
            {
                if (workResume.HasMovementsToApprove || workResume.HasAbsencesToApprove || workResume.HasVacationsToApprove)
                {
                    workResume.BackColor = _logic.Parameters.ParametersDto.ApprovalsBackColor;
                    workResume.TextColor = _logic.Parameters.ParametersDto.ApprovalsTextColor;
                }
                else if (_logic.Parameters.ParametersDto.ShowAbsencesColor && (listAbsencesOfDay != null && listAbsencesOfDay.Count > 0))
                {
                    bool haveDifferentColorsWhenMovements = false;

                    // On a day with movements, the first absence whose reason sets
                    // DifferentColorsWhenMovements to 1 supplies the alternate colors. The loop
                    // breaks on it, so the flag ends true only when such a reason exists.
                    if (todayTimeMovementsList.Count > 0)
                    {
                        foreach (var absence in listAbsencesOfDay)
                        {
                            haveDifferentColorsWhenMovements = absence.Reason.DifferentColorsWhenMovements == 1;
                            if (haveDifferentColorsWhenMovements)
                            {
                                workResume.BackColor = absence.Reason.BackColorWhenMovements;
                                workResume.TextColor = absence.Reason.TextColorWhenMovements;
                                break;
                            }
                        }
                    }
                    // Without movements, or when no reason asks for alternate colors, the first
                    // absence in the list decides.
                    if (!haveDifferentColorsWhenMovements)
                    {
                        workResume.BackColor = listAbsencesOfDay[0].Reason.BackColor;
                        workResume.TextColor = listAbsencesOfDay[0].Reason.TextColor;
                    }
                }
                else if (_logic.Parameters.ParametersDto.ShowAbsencesColor && workResume.IsOnVacancies)
                {
                    if (todayTimeMovementsList.Count > 0 && _logic.Parameters.ParametersDto.VacationsDifferentColorsWhenMovements)
                    {
                        workResume.BackColor = _logic.Parameters.ParametersDto.VacationsBackColorWhenMovements;
                        workResume.TextColor = _logic.Parameters.ParametersDto.VacationsTextColorWhenMovements;
                    }
                    else
                    {
                        workResume.BackColor = _logic.Parameters.ParametersDto.VacationsBackColor;
                        workResume.TextColor = _logic.Parameters.ParametersDto.VacationsTextColor;
                    }
                    // "Vacations" is appended to any existing description after " | ", or becomes
                    // the whole description when it is blank.
                    workResume.AbsenceDescription = workResume.AbsenceDescription.Trim() == "" ? Resources.Localization.Resx.Vacations : workResume.AbsenceDescription + " | " + Resources.Localization.Resx.Vacations;
                }
                else if (workResume.NotTratedExceptions)
                {
                    workResume.BackColor = _logic.Parameters.ParametersDto.ExceptionsBackColor;
                    workResume.TextColor = _logic.Parameters.ParametersDto.ExceptionsTextColor;
                }
                else if (workResume.HasHoursPackageToApprove)
                {
                    // Pending hour packages also get the approval colors, but they rank below
                    // absences, vacations and exceptions, unlike the other approval kinds.
                    workResume.BackColor = _logic.Parameters.ParametersDto.ApprovalsBackColor;
                    workResume.TextColor = _logic.Parameters.ParametersDto.ApprovalsTextColor;
                }
                else if (workResume.IsHoliday)
                {
                    workResume.BackColor = _logic.Parameters.ParametersDto.HolidaysBackColor;
                    workResume.TextColor = _logic.Parameters.ParametersDto.HolidaysTextColor;
                }
                else if (Utils.IsWeekend(date))
                {
                    workResume.BackColor = _logic.Parameters.ParametersDto.WeekendsBackColor;
                    workResume.TextColor = _logic.Parameters.ParametersDto.WeekendsTextColor;
                }
            }
            catch
            {
                workResume.BackColor = "";
                workResume.TextColor = "";
            }
        }

        /// <summary>
        /// A manual value is shown as entered. Otherwise the text is "00:00" when ignoreExtraHours
        /// is set, or when the employee has an hour-package day and HourPackageShowExtraHours is
        /// off, since &amp;&amp; binds tighter than ||. Else ExtraHoursTimeSpan is formatted, and
        /// it is rounded first with MinTimeForExtraHours and RoundExtraHoursUp when RoundExtraHours
        /// is on.
        /// </summary>
        public void DetermineExtraHoursToDisplay(WorkResumeDto workResume, bool ignoreExtraHours, EmployeeParameterSettings employeeParameters)
        {
            if (workResume.ExtraHoursManual)
            {
                workResume.ExtraHoursToDisplay = Utils.DateTimeToStringOnlyHourAbbreviated(workResume.ExtraHoursManualValue, false);
            }
            else
            {
                workResume.ExtraHoursToDisplay = ignoreExtraHours || !_logic.Parameters.ParametersDto.HourPackageShowExtraHours && employeeParameters.PackageHourDay ? "00:00" : SharedUtils.TimeSpanToHourFormat(_logic.Parameters.ParametersDto.RoundExtraHours ? SharedUtils.RoundTimeSpan(workResume.ExtraHoursTimeSpan, _logic.Parameters.ParametersDto.MinTimeForExtraHours, _logic.Parameters.ParametersDto.RoundExtraHoursUp) : workResume.ExtraHoursTimeSpan);
                // When the shown text is exactly "00:00", a day marked with the extra-hours work
                // information falls back to the default one, so it does not mark a day that shows
                // no extra hours.
                if (workResume.ExtraHoursToDisplay == "00:00" && workResume.IdWorkInformation == Oids.idWorkInformationExtraHours)
                    workResume.IdWorkInformation = Oids.idWorkInformationDefault;
            }
        }

        /// <summary>
        /// Works out the day's night-work hours and applies the tolerance. It records extra-hour
        /// entries through AddExtraHoursDto for each matching type in typeExtraHoursList, and
        /// stores the night hours in workResume.NightWork as an offset from
        /// SharedUtils.GetMinimunDate(). Nothing happens for one-move-a-day employees or days
        /// without movements.
        /// </summary>
        public void HandleNightWork(DateTime date, EmployeeParameterSettings employeeParameters, ScheduleDto schedule, Guid idEmployees, List<TypeExtraHourDto> typeExtraHoursList, List<MovementDto> todayTimeMovementsList, WorkResumeDto workResume)
        {
            if (employeeParameters.OneMoveADay || todayTimeMovementsList == null || todayTimeMovementsList.Count == 0)
                return;

            //calcular TNEDTD
            var nightWorkPeriods = CalculateNightWorkPeriods(date, employeeParameters, schedule);

            double valueInHours;
            TimeSpan tsValueInHours;
            if (schedule.CountAsNightHours)
            {
                // The value is the larger of expected and effective work: 7h expected and 8h
                // worked give 8, while 9h expected and 8h worked give 9.
                valueInHours = schedule.TsExpectedWorkHours <= workResume.FullEfectiveWorkHoursTimeSpan ? workResume.FullEfectiveWorkHoursTimeSpan.TotalHours : schedule.TsExpectedWorkHours.TotalHours;
            }
            else
            {
                // Night hours come from the day's movements measured against the periods from
                // CalculateNightWorkPeriods.
                tsValueInHours = CalculateNightHours(todayTimeMovementsList, nightWorkPeriods);
                valueInHours = tsValueInHours.TotalHours;
            }

            // A positive ToleranceNightWork, in minutes, drops smaller totals to zero. With 30, 20
            // minutes of night work count as 0, while 30 minutes count in full.
            if (_logic.Parameters.ParametersDto.ToleranceNightWork > 0 && valueInHours > 0)
            {
                if (TimeSpan.FromHours(valueInHours).TotalMinutes < _logic.Parameters.ParametersDto.ToleranceNightWork)
                    valueInHours = 0;
            }
            // Each type is matched by IdTypeExtraHours, and a type listed twice is recorded twice.
            // Holiday, Sunday and Saturday entries use the full effective work hours, not the
            // night hours, and are passed on even when that total is zero.
            foreach (var type in typeExtraHoursList)
            {
                if (type.IdTypeExtraHours == Oids.idTypeExtraHoursNocturnal && valueInHours > 0)
                {
                    AddExtraHoursDto(idEmployees, date, date, (decimal)valueInHours, type.IdTypeExtraHours, type.IdTypeExtraHoursByCountry);
                }
                if (type.IdTypeExtraHours == Oids.idTypeExtraHoursWorkOnHolidays)
                {
                    if (workResume.IsHoliday)
                    {
                        AddExtraHoursDto(idEmployees, date, date, (decimal)workResume.FullEfectiveWorkHoursTimeSpan.TotalHours, type.IdTypeExtraHours, type.IdTypeExtraHoursByCountry);
                    }
                }
                if (type.IdTypeExtraHours == Oids.idTypeExtraHoursWorkOnSundays)
                {
                    if (date.DayOfWeek == DayOfWeek.Sunday)
                    {
                        AddExtraHoursDto(idEmployees, date, date, (decimal)workResume.FullEfectiveWorkHoursTimeSpan.TotalHours, type.IdTypeExtraHours, type.IdTypeExtraHoursByCountry);
                    }
                }
                if (type.IdTypeExtraHours == Oids.idTypeExtraHoursWorkOnSaturdays)
                {
                    if (date.DayOfWeek == DayOfWeek.Saturday)
                    {
                        AddExtraHoursDto(idEmployees, date, date, (decimal)workResume.FullEfectiveWorkHoursTimeSpan.TotalHours, type.IdTypeExtraHours, type.IdTypeExtraHoursByCountry);
                    }
                }
            }
            // Stored after the tolerance, so a zeroed value sets the field to the base date
            // itself.
            workResume.NightWork = SharedUtils.GetMinimunDate().AddHours(valueInHours);
        }


    }
}
