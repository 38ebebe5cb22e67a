/*
 * Records time-tracking movements for employees and works out the geofenced zone a position falls
 * in. CheckMovementToAdd runs a fixed chain of checks on the employee, the requesting user, global
 * parameters, nearby movements, task codes, per-employee permissions, zones and the schedule, and
 * returns the first failure before anything is saved. When every check passes it calls
 * AddMovementDto, which blocks an exact-time duplicate, builds the movement with default ids and
 * saves it. After a successful save the schedule day's movements go to
 * CheckMovementsParametersDto. All data, cached tables, parameters and the current session come
 * through the shared _logic object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using static time.track.utils.Shared;
using time.track.utils.Enums;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Shared context for every method here: the database, cached tables of employees and
        /// zones, global parameters, and the details of the employee or user in the current
        /// session.
        /// </summary>
        private readonly Logic _logic;
        int idCoreSchedulesCount;
        /// <summary>
        /// Parses the id with the Guid constructor, so a null or badly formed string throws before
        /// any schedule is read.
        /// </summary>
        public ScheduleDto GetScheduleFromDate(string idEmployees, DateTime date)
        {
            return GetScheduleFromDate(new Guid(idEmployees), date);
        }

        /// <summary>
        /// Drops the time of day, so 14:30 and 08:00 on the same day give the same result.
        /// </summary>
        public ScheduleDto GetScheduleFromDate(Guid idEmployees, DateTime date)
        {
            date = date.Date;
            // Asks for schedules from the day before through the end of the day after, but only
            // the entry keyed by the requested day is used here.
            var schedule = GetSchedulesDictionary(idEmployees, date.AddDays(-1), date.AddDays(1).GetEndDay());
            // A missing day gives an empty ScheduleDto instead of null, so callers can read it
            // without a null check.
            return schedule.ContainsKey(date) ? schedule[date] : new ScheduleDto();
        }

        /// <summary>
        /// Picks the schedule by its StartOfDay–EndOfDay window instead of by calendar day. A
        /// movement at 02:00 therefore belongs to the previous day's schedule when that schedule's
        /// end reaches past midnight.
        /// </summary>
        public ScheduleDto GetScheduleFromMovementDate(Guid idEmployees, DateTime movementDate)
        {
            // The lower bound starts at midnight of the previous day, and the upper bound is taken
            // from the movement time plus one day.
            var schedule = GetSchedulesDictionary(idEmployees, movementDate.Date.AddDays(-1), movementDate.AddDays(1).GetEndDay());
            foreach (var scheduleForDay in schedule)
            {
                // Both bounds are inclusive, and the first schedule in enumeration order whose
                // window holds the time wins.
                if (movementDate >= scheduleForDay.Value.StartOfDay &&
                    movementDate <= scheduleForDay.Value.EndOfDay)
                {
                    return scheduleForDay.Value;
                }
            }
            // With no matching window an empty ScheduleDto comes back, never null;
            // CheckMovementToAdd relies on this when it reads StartOfDay and EndOfDay after
            // saving.
            return new ScheduleDto();
        }

        /// <summary>
        /// Gets the zone data transfer object by coordinates.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="checkHour">if set to <c>true</c> [check hour].</param>
        /// <returns></returns>
        public ResultDto<ZoneDto> GetZoneDtoByCoordinates(EmployeeDto employee, string latitude, string longitude, bool checkHour)
        {
            // Rejects a null, empty or literal "0" coordinate before any zone is loaded. Only the
            // exact text "0" is caught, so a value such as "0.0" goes on to the zone search.
            if (string.IsNullOrEmpty(latitude) || string.IsNullOrEmpty(longitude) || latitude == "0" || longitude == "0")
            {
                return new ResultDto<ZoneDto>
                {
                    Success = false,
                    ErrorType = ErrorType.CoordinatesNotValid,
                    ErrorMessage = Resx.CoordinatesNotValid
                };
            }

            // Log lines get the client id as a prefix only when running in cloud mode.
            Log.Debug(($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Check actual employee zone: {latitude} {longitude}"));
            var polygons = new List<Polygons>();
            ZoneDto zone = null;
            List<ZoneDto> listZone;
            // A null employee, or one allowed in all zones, is tested against every cached zone.
            // CheckMovementToAdd passes null when the employee need not be inside a zone, so any
            // known zone can match.
            if (employee == null || employee.AllowAllZones == 1)
            {
                listZone = _logic.AuxiliarTables.Zones;
            }
            else
            {
                // Otherwise only the zones assigned to this employee are candidates.
                listZone = _logic.Database.GetZoneListDtoByEmployee(employee.IdEmployees);
            }

            // Each geofence row holds one point, so rows are grouped by polygon id. For example,
            // three rows for one polygon become one Polygons entry with three coordinates, kept in
            // the order the rows arrive.
            foreach (var ele in listZone)
            {
                foreach (var polygon in _logic.Database.GetZoneGeofenceListDtoByZone(ele.IdZones))
                {
                    // The first row seen for a polygon creates its entry and supplies the type and
                    // radius; later rows only add points.
                    if (!polygons.Where(x => x.idPolygons == polygon.IdPolygons).Any())
                    {
                        polygons.Add(
                            new Polygons
                            {
                                idPolygons = polygon.IdPolygons,
                                idZones = polygon.IdZones,
                                type = polygon.Type,
                                coordinates = new List<Coordinates>(),
                                radius = polygon.Radius.ToString()
                            }
                            );
                    }
                    polygons.Where(x => x.idPolygons == polygon.IdPolygons).FirstOrDefault()
                        .coordinates.Add(
                        new Coordinates
                        {
                            coordinates = polygon.Coordinates
                        });
                }
            }

            // Polygons are tested in the order they were built, and the first one that contains
            // the point sets the zone and stops the search.
            if (polygons.Count > 0)
            {
                foreach (var poligno in polygons)
                {
                    // CHECK CIRCLE
                    double latitudeDouble = latitude.ToString().GetDouble(0);
                    // The employee point is parsed again for each polygon; CheckMovementToAdd
                    // replaces commas with dots beforehand, so the string is dot-decimal.
                    double longitudeDouble = longitude.ToString().GetDouble(0);

                    // A circle uses only its first row, read as "latitude,longitude" for the
                    // centre, together with the polygon's radius.
                    if (poligno.type.Equals("circle"))
                    {
                        string[] coordinatesSplitted = poligno.coordinates[0].coordinates.Split(',');
                        double latitudeDoubleTemp = coordinatesSplitted[0].Trim().GetDouble(0);
                        double longitudeDoubleTemp = coordinatesSplitted[1].Trim().GetDouble(0);
                        double radiusDouble = poligno.radius.Trim().GetDouble(0);

                        // The distance is scaled by 1000 before it is compared with the radius.
                        // For example, a distance of 0.15 becomes 150, which is inside a radius of
                        // 200. The test is strict, so a point exactly on the edge does not match.
                        if (Utils.GetDistance(latitudeDouble, longitudeDouble, latitudeDoubleTemp, longitudeDoubleTemp) * 1000 < radiusDouble)
                        {
                            // The zone is looked up again in the candidate list by the polygon's
                            // zone id, and its Name is logged.
                            zone = listZone.Where(x => x.IdZones == poligno.idZones).ToList().FirstOrDefault();
                            Log.Debug(($"{(_logic.UseCloud ? _logic.ClientId + " " : "")} Found zone: {zone.Name}"));
                            break;
                        }
                        else
                        {
                            // A circle that does not match skips the polygon test below and moves
                            // to the next geofence.
                            continue;
                        }
                    }

                    // One point per coordinate row; a polygon is tested with whatever number of
                    // rows it has.
                    System.Drawing.PointF[] polygonPoints = new System.Drawing.PointF[poligno.coordinates.Count];
                    polygonPoints.Initialize();

                    foreach (var point in poligno.coordinates)
                    {
                        string[] coordinatesSplitted = point.coordinates.Split(',');

                        double latitudeDoubleTemp = coordinatesSplitted[0].Trim().GetDouble(0);
                        double longitudeDoubleTemp = coordinatesSplitted[1].Trim().GetDouble(0);

                        // Latitude is stored as X and longitude as Y. The test point below is
                        // built the same way, so the axes agree. The conversion to float keeps
                        // about seven significant digits.
                        polygonPoints[poligno.coordinates.IndexOf(point)] = new System.Drawing.PointF(Convert.ToSingle(latitudeDoubleTemp), Convert.ToSingle(longitudeDoubleTemp));
                    }

                    if (Utils.IsCurrentLocationInPolygon(polygonPoints, new System.Drawing.PointF(Convert.ToSingle(latitudeDouble), Convert.ToSingle(longitudeDouble))))
                    {
                        zone = listZone.Where(x => x.IdZones == poligno.idZones).ToList().FirstOrDefault();
                        Log.Debug(($"{(_logic.UseCloud ? _logic.ClientId + " " : "")} Found zone: {zone.Name}"));
                        break;
                    }
                }
            }
            // No match, including when there are no candidate zones or geofences, is reported as a
            // location error. This error is distinct from the out-of-hours error below.
            if (zone == null)
            {
                return new ResultDto<ZoneDto>
                {
                    Success = false,
                    ErrorType = ErrorType.NotAllowedToMovementOnThisLocation,
                    ErrorMessage = Resx.ItIsNotAllowedToMakeMovementsInThisAreaAtThisTime
                };
            }
            else
            {
                // Only the time of day of StartHour and EndHour counts: each is placed on today's
                // date. For example, a zone open 08:00–18:00 rejects a call made at 19:00.
                if (checkHour)
                {
                    DateTime startHour = zone.StartHour;
                    DateTime endHour = zone.EndHour;

                    startHour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, startHour.Hour, startHour.Minute, startHour.Second);
                    endHour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, endHour.Hour, endHour.Minute, endHour.Second);


                    // A window that crosses midnight, such as 22:00 to 06:00, ends the next day:
                    // up to 06:00 the window began yesterday at 22:00, otherwise 06:00 today
                    // becomes 06:00 tomorrow. This check uses DateTime.Now, not the
                    // movement date.
                    if (endHour < startHour)
                    {
                        if (DateTime.Now <= endHour)
                            startHour = startHour.AddDays(-1);
                        else
                            endHour = endHour.AddDays(1);
                    }

                    // Both bounds are inclusive. Callers tell this error apart from the location
                    // error: CheckMovementToAdd returns it to the user as is.
                    if (DateTime.Now < startHour || DateTime.Now > endHour)
                        return new ResultDto<ZoneDto>
                        {
                            Success = false,
                            ErrorType = ErrorType.NotAllowedToMovementOutOfHour,
                            ErrorMessage = Resx.ItIsNotPermittedToMoveInThisAreaAtThisTime
                        };
                }
            }
            // The zone is returned on success so that callers can store its id on the movement.
            return new ResultDto<ZoneDto>
            {
                Success = true,
                Data = zone
            };
        }

        #region Add Movements

        /// <summary>
        /// Checks run in order, and each failure returns at once, before anything is written. When
        /// every check passes, the parameters are passed through, some of them adjusted, to
        /// AddMovementDto.
        /// </summary>
        public ResultDto<MovementDto> CheckMovementToAdd(Guid idEmployees, MovementSource movementSource, DateTime? date = null,
            Guid? movimentType = null,
            Guid? device = null, string photo = "", bool ignored = false, bool manuallyClassified = false, string justification = "", Guid? idUser = null,
            string workCode = "0", int aprovmentLevel = 1, Guid? idUserJust = null, string justificationObs = "", int insertType = 0, double latitude = 0, double longitude = 0,
            int automaticInOut = 0, bool approved = true, string infoString = "",
            Guid? idDoor = null, Guid? idMovimentsDirection = null,
            int doorID = -1,
            bool isTimeMoviment = true, bool isAccessMoviment = false, bool approvedBySuperior = true,
            int eventType = -1, string descriptionA = "", string descriptionB = "", string descriptionC = "", string descriptionD = "", string descriptionE = "",
            bool ignoreToBreakTime = false, string streetName = "", bool sentToEticadata = false, Guid? idZones = null, bool driveMovement = false, bool exported = false, Guid? idTaskManagement = null,
            Guid? idEmployeeWhoMadeRequest = null, bool automaticApproval = false)
        {
            //check employee
            EmployeeDto employee = _logic.AuxiliarTables.Employees.Where(x => x.IdEmployees == idEmployees).FirstOrDefault();
            // The employee must exist in the cached employee table; the database is not queried
            // for it.
            if (employee == null)
            {
                return new ResultDto<MovementDto>
                {
                    Success = false,
                    ErrorType = ErrorType.EmployeeNotFound,
                    ErrorMessage = Resx.EmployeeNotFound
                };
            }
            // The user id comes from the argument, then from the session user, then from the
            // default user id.
            idUser = idUser ?? _logic.EmployeeDetails?.User?.IdUsers ?? Oids.idUsers;

            // Works out who made the request and whether their movements are approved
            // automatically. A caller that supplies the requester keeps its own automaticApproval
            // value.
            if (idEmployeeWhoMadeRequest == null)
            {
                if (_logic.EmployeeDetails == null || _logic.EmployeeDetails.Employee == null)
                {
                    // Without a session employee, the requester is the employee linked to the user
                    // record; an unknown user stops the request.
                    UserDto us = _logic.Database.GetUserDto((Guid)idUser);
                    if (us != null)
                    {
                        idEmployeeWhoMadeRequest = us.IdEmployees;
                        automaticApproval = us.AutomaticApproval;
                    }
                    else
                    {
                        return new ResultDto<MovementDto>
                        {
                            Success = false,
                            ErrorType = ErrorType.UserIdNotFound,
                            ErrorMessage = Resx.UserNotFound
                        };
                    }
                }
                else
                {
                    // With a session employee, that employee and the session user's auto-approval
                    // flag are used.
                    idEmployeeWhoMadeRequest = _logic.EmployeeDetails?.Employee?.IdEmployees;
                    automaticApproval = _logic.EmployeeDetails.User.AutomaticApproval;
                }
            }

            // With no date given, the current UTC time is converted with the system time-zone id
            // from the global parameters. An unknown id makes the conversion throw.
            date = date ?? TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, _logic.Parameters.ParametersDto.GmtTime);

            // A justification supplied by the caller is kept; otherwise a label is chosen by
            // source, and any source not listed gets the mobile label.
            if (string.IsNullOrEmpty(justification))
            {
                switch (movementSource)
                {
                    case MovementSource.Device:
                        justification = Resx.Device;
                        break;
                    case MovementSource.Portal:
                        // This label is a fixed string, not taken from the localized resources.
                        justification = "Portal";
                        break;
                    case MovementSource.PortalRequest:
                        justification = $"Portal {Resx.Request}";
                        break;
                    case MovementSource.AutomaticInOut:
                        justification = Resx.AutomaticInsAndOuts;
                        break;
                    case MovementSource.CheckoutAutomatically:
                        justification = $"{Resx.CheckOutAutomatically}";
                        break;
                    default:
                        justification = Resx.Mobile;
                        break;
                }
            }


            if (_logic.Parameters.ParametersDto.ValidateEmployeeEnable && !employee.Enable)
            {
                return new ResultDto<MovementDto>
                {
                    Success = false,
                    ErrorType = ErrorType.EmployeeIsNotEnable,
                    ErrorMessage = Resx.TheEmployeeIsInactive
                };
            }

            // An identity card date earlier than the movement date fails; a date equal to it
            // passes.
            if (_logic.Parameters.ParametersDto.ValidateEmployeeIdentityTicketDate && employee.IdentityTicketDateDecrypt < date)
            {
                return new ResultDto<MovementDto>
                {
                    Success = false,
                    ErrorType = ErrorType.IdentityCardDateIsInvalid,
                    ErrorMessage = Resx.YourCitizenshipCardHasExpired
                };
            }

            // At least one exam must satisfy exam date < movement date < expiry date, both
            // strictly. A null or empty exam list fails.
            if (_logic.Parameters.ParametersDto.ValidateEmployeeAptitudeExams)
            {
                List<AptitudeExamEmployeeDto> aptitudeExamEmployees = _logic.Database.GetAptitudeExamEmployeeListDto(new List<Guid> { idEmployees });

                bool isValid = false;
                if (aptitudeExamEmployees != null && aptitudeExamEmployees.Count > 0)
                    foreach (AptitudeExamEmployeeDto aptitudeExamEmployeeDto in aptitudeExamEmployees)
                    {
                        if (aptitudeExamEmployeeDto.ExameDate < date && date < aptitudeExamEmployeeDto.ExpirationDate)
                        {
                            isValid = true;
                            break;
                        }
                    }

                if (!isValid)
                {
                    return new ResultDto<MovementDto>
                    {
                        Success = false,
                        ErrorType = ErrorType.AptitudeExamsDateIsInvalid,
                        ErrorMessage = Resx.YouDoNotHaveAValidFitnessRecord
                    };
                }
            }

            // When the A1 check is on, a missing A1 date fails just like an expired one.
            if (_logic.Parameters.ParametersDto.ValidateEmployeeA1 && (employee.A1 == null || employee.A1 < date))
            {
                return new ResultDto<MovementDto>
                {
                    Success = false,
                    ErrorType = ErrorType.A1DateIsInvalid,
                    ErrorMessage = Resx.TheExpirationDateForFieldA1IsInvalid
                };
            }

            // Check if already exist a movement in paramter minutes
            ScheduleDto schedule = null;
            // Searches both sides of the date. For example, with a gap of 5 minutes, a movement at
            // 09:00 looks at 08:55–09:05, and an existing one at 09:03 blocks it.
            List<MovementDto> lastMovs = _logic.Database.GetMovementListDto(new List<Guid> { idEmployees },
                date.Value.AddMinutes(-_logic.Parameters.ParametersDto.TimeBetweenMovs),
                date.Value.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenMovs),
                true);

            if (lastMovs != null && lastMovs.Count > 0)
            {
                Log.Info(($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}already exists movements on parameter timebetweenmovs "));

                return new ResultDto<MovementDto>
                {
                    Success = false,
                    ErrorType = ErrorType.AlreadyMovementInThisHour,
                    ErrorMessage = Resx.AlreadyHaveAMovementWithinTheGracePeriod
                };
            }

            // Automatic in/out movements skip this whole block: no type mapping, approval,
            // permission, zone, schedule or time override. A null type then becomes work entry
            // inside AddMovementDto.
            if (movementSource != MovementSource.AutomaticInOut)
            {
                movimentType = movimentType ?? Oids.idMovimentsTypeEntryWork;

                //if it is a task
                if (SharedUtils.IsWorkCodeMovement(workCode))
                {
                    // A task code turns an entry type into task start and any other type into task
                    // stop.
                    if (SharedUtils.IsEntryMovement((Guid)movimentType))
                    {
                        movimentType = Oids.idMovimentsTypeTaskStart;
                    }
                    else
                    {
                        movimentType = Oids.idMovimentsTypeTaskStop;
                    }

                    // A task id that was not passed in is looked up by code, and an unknown code
                    // stops the request.
                    if (idTaskManagement == null)
                    {
                        var taskDto = _logic.Database.GetTaskManagementDtoByCode(workCode);

                        if (taskDto == null)
                        {
                            Log.Info(($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Task not found, workcode: {workCode}"));
                            return new ResultDto<MovementDto>
                            {
                                Success = false,
                                ErrorType = ErrorType.TaskNotFound,
                                ErrorMessage = Resx.TaskNotFound
                            };
                        }
                        idTaskManagement = taskDto.IdTaskManagement;
                    }
                }
                else
                {
                    // Without a task code, task start and task stop types become plain work entry
                    // and work exit, so the type agrees with having no task.
                    if (movimentType == Oids.idMovimentsTypeTaskStart)
                    {
                        movimentType = Oids.idMovimentsTypeEntryWork;
                    }
                    else if (movimentType == Oids.idMovimentsTypeTaskStop)
                    {
                        movimentType = Oids.idMovimentsTypeExitWork;
                    }
                }

                // Only manual sources go through the approval rule; other sources keep the
                // approved argument.
                if (SharedUtils.IsManualMovement(movementSource))
                {
                    approved = CheckApprovedOrNot("moviments", Guid.Empty, (Guid)idEmployeeWhoMadeRequest, idEmployees, automaticApproval);
                }

                // This runs after the manual approval step, so it overrides what that step
                // decided.
                if (_logic.Parameters.ParametersDto.NeedMobileTaskManagementMovementsApproval &&
                    SharedUtils.IsMobileMovement(movementSource) &&
                    SharedUtils.IsWorkCodeMovement(workCode))
                {
                    // approved é igual a false pq tem de ser aprovado, recusado ou autorizado na app de gestão tarefas
                    approved = false;
                }

                // When the employee has no parameter settings, every check in this block is
                // skipped, including zone, schedule, offline and time override.
                EmployeeParameterSettings parm = GetEmployeeParametersDto(employee);
                if (parm != null)
                {
                    if (!parm.AllowPortalMovement && movementSource == MovementSource.Portal)
                    {
                        return new ResultDto<MovementDto>
                        {
                            Success = false,
                            ErrorType = ErrorType.NotAllowPortalMovement,
                            ErrorMessage = Resx.NotAllowPortalMovement
                        };
                    }
                    if (!parm.AllowMobileMovement && SharedUtils.IsMobileMovement(movementSource))
                    {
                        return new ResultDto<MovementDto>
                        {
                            Success = false,
                            ErrorType = ErrorType.NotAllowMobileMovement,
                            ErrorMessage = Resx.NotAllowMobileMovement
                        };
                    }

                    // The zone is always looked up with the hour check on, even when it is not
                    // required; in that case a null employee lets any zone match. The comma
                    // replacement covers cultures that format doubles with a comma, for example
                    // "38,7" becomes "38.7".
                    ResultDto<ZoneDto> zoneFound = GetZoneDtoByCoordinates(parm.NeedToBeInZoneForMovimentsBeAccepted ? employee : null, latitude.ToString().Replace(",", "."), longitude.ToString().Replace(",", "."), true);
                    // A zone id is taken only when the lookup succeeds, so an out-of-hours zone is
                    // not recorded. An idZones passed in by the caller stays when nothing is
                    // found.
                    if (zoneFound.Success && zoneFound.Data != null)
                    {
                        idZones = zoneFound.Data.IdZones;
                    }

                    // When a zone is required, the out-of-hours error is passed back as is; any
                    // other lookup failure is logged and reported as "must be in zone".
                    if (parm.NeedToBeInZoneForMovimentsBeAccepted && idZones == null)
                    {
                        if (zoneFound.ErrorType == ErrorType.NotAllowedToMovementOutOfHour)
                        {
                            return new ResultDto<MovementDto>
                            {
                                Success = false,
                                ErrorType = ErrorType.NotAllowedToMovementOutOfHour,
                                ErrorMessage = Resx.ItIsNotPermittedToMoveInThisAreaAtThisTime
                            };
                        }
                        else
                        {
                            Log.Info(($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}Error getting zone: {zoneFound.ErrorMessage}"));
                            return new ResultDto<MovementDto>
                            {
                                Success = false,
                                ErrorType = ErrorType.NeedToBeInZoneForMovimentsBeAccepted,
                                ErrorMessage = Resx.NeedToBeInZoneForMovimentsBeAccepted
                            };
                        }
                    }

                    // The task must be linked to the zone found; its id is compared with the one
                    // resolved earlier.
                    if (parm.NeedToBeInZoneForMovimentsBeAccepted && SharedUtils.IsWorkCodeMovement(workCode) && idZones != null)
                    {
                        bool inZone = false;
                        foreach (var z in _logic.Database.GetZoneTaskManagementListDtoByZone((Guid)idZones))
                        {
                            if (z.IdTaskManagement == idTaskManagement)
                            {
                                inZone = true;
                                break;
                            }
                        }

                        if (!inZone)
                        {
                            return new ResultDto<MovementDto>
                            {
                                Success = false,
                                ErrorType = ErrorType.TaskNotInZone,
                                ErrorMessage = Resx.TaskNotInZone
                            };
                        }
                    }

                    // Runs only while the movement is still approved; the schedule kept here is
                    // reused after saving.
                    if (parm.RequiredApprovalMovementsOutsideSchedule && approved)
                    {
                        schedule = GetScheduleFromMovementDate(idEmployees, (DateTime)date);

                        if (schedule != null && schedule.EmployeeHasSchedule)
                        {
                            // A movement outside the schedule's entry–exit window loses approval.
                            if (date.Value < schedule.StartEntryHourDate ||
                             date.Value > schedule.StopExitHourDate)
                            {
                                approved = false;
                            }
                            else
                            {
                                // Inside the window each break is tested. For example, with one
                                // break 13:00–14:00, a movement at 10:00 sets approved to false,
                                // while one at 13:30 sets checkBreak, which restores approval
                                // below. A schedule with no breaks leaves approval unchanged.
                                bool checkBreak = false;
                                foreach (BreakDto b in schedule.BreaksList)
                                {
                                    if (date.Value < b.StartEntryHourDate || date.Value > b.StopExitHourDate)
                                    {
                                        approved = false;
                                    }
                                    else
                                    {
                                        checkBreak = true;
                                    }
                                }

                                if (checkBreak && !approved)
                                {
                                    approved = true;
                                }
                            }
                        }
                    }

                    // Offline sources are refused when the employee's settings do not allow them.
                    if (SharedUtils.IsOfflineMovement(movementSource) && !parm.AllowOfflineMovements)
                    {
                        return new ResultDto<MovementDto>
                        {
                            Success = false,
                            ErrorType = ErrorType.NotAllowOfflineMovement,
                            ErrorMessage = Resx.CanNotMakeOfflineMarking
                        };
                    }


                    // For live sources, unless local time is used, the given date is replaced by
                    // the current time in the employee's time zone, or by server local time when
                    // no zone is set. The duplicate-window check above has already used the
                    // original date.
                    if (!_logic.Parameters.ParametersDto.UseLocalTime
                        && !SharedUtils.IsOfflineMovement(movementSource)
                        && !SharedUtils.IsManualMovement(movementSource)
                        )
                        date = string.IsNullOrEmpty(parm.GmtTime) ? DateTime.Now : TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, parm.GmtTime);
                }
            }

            ResultDto<MovementDto> movementAdded = AddMovementDto(date.Value,
           idEmployees, movementSource,
           movimentType, device, photo, ignored, manuallyClassified, justification, idUser,
           workCode, aprovmentLevel, idUserJust, justificationObs, insertType, latitude, longitude, automaticInOut, approved, infoString,
           idDoor, idMovimentsDirection, doorID, isTimeMoviment, isAccessMoviment, approvedBySuperior, eventType, descriptionA, descriptionB, descriptionC, descriptionD, descriptionE,
           ignoreToBreakTime, streetName, sentToEticadata, idZones, driveMovement, exported, idTaskManagement);

            // Post-save checks run only after a successful insert; their outcome does not change
            // the returned result.
            if (movementAdded.Success)
            {
                // A schedule found during the approval step is reused; otherwise it is looked up
                // by movement time, and an empty ScheduleDto comes back when none matches.
                if (schedule == null)
                    schedule = GetScheduleFromMovementDate(idEmployees, (DateTime)date);

                // All movements in the schedule day's window, including the new one, are checked
                // against the movement parameters.
                CheckMovementsParametersDto(_logic.Database.GetMovementListDto(new List<Guid> { idEmployees }, schedule.StartOfDay, schedule.EndOfDay, true), movementAdded.Data, schedule);
            }
            return movementAdded;
        }

        /// <summary>
        /// Can be called directly, skipping the checks in CheckMovementToAdd. It only refuses a
        /// movement at exactly the same time, then fills in default ids and saves.
        /// </summary>
        public ResultDto<MovementDto> AddMovementDto(DateTime date, Guid idEmployees, MovementSource movementSource,
            Guid? movimentType = null,
            Guid? device = null, string photo = "", bool ignored = false, bool manuallyClassified = false, string justification = "", Guid? idUser = null,
            string workCode = "0", int aprovmentLevel = 1, Guid? idUserJust = null, string justificationObs = "", int insertType = 0, double latitude = 0, double longitude = 0,
            int automaticInOut = 0, bool approved = true, string infoString = "",
            Guid? idDoor = null, Guid? idMovimentsDirection = null,
            int doorID = -1,
            bool isTimeMoviment = true, bool isAccessMoviment = false, bool approvedBySuperior = true,
            int eventType = -1, string descriptionA = "", string descriptionB = "", string descriptionC = "", string descriptionD = "", string descriptionE = "",
            bool ignoreToBreakTime = false, string streetName = "", bool sentToEticadata = false, Guid? idZones = null, bool driveMovement = false, bool exported = false, Guid? idTaskManagement = null)
        {
            // Only an exact time match counts here, unlike the minutes window used in
            // CheckMovementToAdd.
            if (_logic.Database.GetMovementDtoByEmployeeAndDate(idEmployees, date, false) != null)
            {
                return new ResultDto<MovementDto>
                {
                    Success = false,
                    ErrorType = ErrorType.DoubleMovement,
                    ErrorMessage = Resx.DoubleMovement
                };
            }

            // A blank work code is stored as "0".
            if (string.IsNullOrWhiteSpace(workCode))
                workCode = "0";

            // Without a task id, a task is looked up when the code is not an integer or is greater
            // than 10. For example, "7" is not looked up, while "15" and "A3" are. An unknown code
            // is not an error here and leaves the task id empty.
            if (idTaskManagement == null && (!int.TryParse(workCode, out int code) || code > 10))
            {
                var taskDto = _logic.Database.GetTaskManagementDtoByCode(workCode);
                if (taskDto != null)
                    idTaskManagement = taskDto.IdTaskManagement;
            }

            // Day, Month and Year are split out from the date. Each null id gets its default, and
            // a missing task id becomes Guid.Empty.
            MovementDto movement = new MovementDto
            {
                IdEmployee = idEmployees,
                Day = date.Day,
                Month = date.Month,
                Year = date.Year,
                Date = date,
                MovimentType = movimentType ?? Oids.idMovimentsTypeEntryWork,
                Device = device ?? Oids.idDevices,
                Photo = photo,
                Ignored = ignored,
                ManualyClassified = manuallyClassified,
                Justification = justification,
                IdUser = idUser ?? Oids.idUsers,
                WorkCode = workCode,
                AprovmentLevel = aprovmentLevel,
                IdUserJust = idUserJust,
                JustificationObs = justificationObs,
                InsertType = insertType,
                Latitude = latitude,
                Longitude = longitude,
                AutomaticInOut = automaticInOut,
                Approved = approved,
                InfoString = infoString,
                IdDoor = idDoor ?? Oids.idDoors,
                IdMovimentsDirection = idMovimentsDirection ?? Oids.idMovimentsDirectionEntryExit,
                DoorID = doorID,
                IsTimeMoviment = isTimeMoviment,
                IsAccessMoviment = isAccessMoviment,
                ApprovedBySuperior = approvedBySuperior,
                EventType = eventType,
                DescriptionA = descriptionA,
                DescriptionB = descriptionB,
                DescriptionC = descriptionC,
                DescriptionD = descriptionD,
                DescriptionE = descriptionE,
                IgnoreToBreakTime = ignoreToBreakTime,
                StreetName = streetName,
                SentToEticadata = sentToEticadata,
                IdZones = idZones,
                DriveMovement = driveMovement,
                Exported = exported,
                IdTaskManagement = idTaskManagement ?? Guid.Empty,
                MovementSource = movementSource
            };

            // When the save fails, an error is returned instead of the built movement.
            if (!_logic.Database.AddMovementDto(movement))
            {
                return new ResultDto<MovementDto>
                {
                    Success = false,
                    ErrorType = ErrorType.ErrorSavingToDatabase,
                    ErrorMessage = Resx.ErrorSavingToDatabase
                };
            }

            // The same instance that was passed to the database is returned.
            return new ResultDto<MovementDto>
            {
                Success = true,
                Data = movement
            };
        }
        #endregion  
    }
}
