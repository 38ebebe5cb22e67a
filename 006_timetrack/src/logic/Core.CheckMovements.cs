/*
 * Creates a replacement movement for an employee's punch that falls outside their schedule, and
 * gathers monthly or daily data for package-hour calculations. The first method is driven by an
 * employee setting. It finds the movement in the caller's list and compares its time with the
 * schedule's entry, exit and break windows. It adds a movement at the scheduled hour only when the
 * matching window holds no movements. Any exception there is logged and swallowed. The
 * package-hour methods load the employee, settings and period data, then hand off to overloads
 * that do the arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Policy;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.Enums;

namespace time.track.logic
{
    public partial class Core
    {
        #region RejectedMovementsOutsideScheduleCreateMovementOnSchedule

        /// <summary>
        /// The employee comes from the in-memory auxiliary table, and the movement comes from the
        /// supplied list rather than the database, so an id missing from either silently does
        /// nothing.
        /// </summary>
        public void CheckRejectedMovementsOutsideScheduleCreateMovementOnSchedule(Guid idEmployees, Guid idMoviments, List<MovementDto> movements)
        {
            try
            {
                EmployeeDto employeeDto = _logic.AuxiliarTables.Employees.FirstOrDefault(x => x.IdEmployees == idEmployees);
                if (employeeDto != null)
                {
                    EmployeeParameterSettings settings = GetEmployeeParametersDto(employeeDto);
                    if (settings.RejectedMovementsOutsideScheduleCreateMovementOnSchedule)
                    {
                        MovementDto movementDto = movements.FirstOrDefault(x => x.IdMoviments == idMoviments);

                        if (movementDto != null)
                        {
                            ScheduleDto scheduleDto = _logic.Core.GetScheduleFromDate(idEmployees, movementDto.Date);
                            // No replacement is created when there is no schedule, or the employee
                            // has no schedule that day.
                            if (scheduleDto != null && scheduleDto.EmployeeHasSchedule)
                            {
                                // For example, with an entry window of 08:30–09:30 and a punch at
                                // 07:00, the 08:30–09:30 query finds nothing, so an entry is added
                                // at EntryHourDate.
                                if (movementDto.Date < scheduleDto.StartEntryHourDate)
                                {
                                    List<MovementDto> conflitingMovements = _logic.Database.GetMovementListDto(new List<Guid>() { idEmployees }, scheduleDto.StartEntryHourDate, scheduleDto.StopEntryHourDate);
                                    // A null or non-empty result skips creation, so an existing
                                    // movement in the window is never duplicated.
                                    if (conflitingMovements != null && conflitingMovements.Count == 0)
                                    {
                                        // The new movement is tagged as MobileApp source and
                                        // attributed to the currently signed-in user, not the
                                        // employee.
                                        _logic.Core.AddMovementDto(scheduleDto.EntryHourDate, idEmployees, MovementSource.MobileApp, Oids.idMovimentsTypeEntryWork, null, "", false, false, "Movimento criado com a rejeição de um movimento fora do horário", _logic.EmployeeDetails.User.IdUsers);
                                    }
                                }
                                else if (movementDto.Date > scheduleDto.StopExitHourDate)
                                {
                                    List<MovementDto> conflitingMovements = _logic.Database.GetMovementListDto(new List<Guid>() { idEmployees }, scheduleDto.StartExitHourDate, scheduleDto.StopExitHourDate);
                                    if (conflitingMovements != null && conflitingMovements.Count == 0)
                                    {
                                        _logic.Core.AddMovementDto(scheduleDto.ExitHourDate, idEmployees, MovementSource.MobileApp, Oids.idMovimentsTypeExitWork, null, "", false, false, "Movimento criado com a rejeição de um movimento fora do horário", _logic.EmployeeDetails.User.IdUsers);
                                    }
                                }
                                else if (movementDto.MovimentType == Oids.idMovimentsTypeEntryAfterBreak || movementDto.MovimentType == Oids.idMovimentsTypeExitForBreak)
                                {
                                    // Each break is tested on its own, so one punch early or late
                                    // relative to several breaks can add one movement per break.
                                    foreach (BreakDto breakDto in scheduleDto.BreaksList)
                                    {
                                        if (movementDto.Date < breakDto.StartEntryHourDate)
                                        {
                                            List<MovementDto> conflitingMovements = _logic.Database.GetMovementListDto(new List<Guid>() { idEmployees }, breakDto.StartEntryHourDate, breakDto.StopEntryHourDate);
                                            if (conflitingMovements != null && conflitingMovements.Count == 0)
                                            {
                                                // A break's entry window is paired with the
                                                // exit-for-break type here, and its exit window with
                                                // entry-after-break below.
                                                _logic.Core.AddMovementDto(breakDto.EntryHourDate, idEmployees, MovementSource.MobileApp, Oids.idMovimentsTypeExitForBreak, null, "", false, false, "Movimento criado com a rejeição de um movimento fora do horário", _logic.EmployeeDetails.User.IdUsers);
                                            }
                                        }
                                        else if (movementDto.Date > breakDto.StopExitHourDate)
                                        {
                                            List<MovementDto> conflitingMovements = _logic.Database.GetMovementListDto(new List<Guid>() { idEmployees }, breakDto.StartExitHourDate, breakDto.StopExitHourDate);
                                            if (conflitingMovements != null && conflitingMovements.Count == 0)
                                            {
                                                _logic.Core.AddMovementDto(breakDto.ExitHourDate, idEmployees, MovementSource.MobileApp, Oids.idMovimentsTypeEntryAfterBreak, null, "", false, false, "Movimento criado com a rejeição de um movimento fora do horário", _logic.EmployeeDetails.User.IdUsers);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // In cloud mode the log line is prefixed with the client id so that tenants can be
                // told apart; the caller gets no signal of failure.
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", e);
            }
        }

        #endregion

        #region AbsencesToAddOrEdit

        /// <summary>
        /// Takes no input and returns the same failed result on every call, with ErrorType
        /// ObjectAlreadyExists and the DoubleMovement message.
        /// </summary>
        public ResultDto<AbsenceDto> CheckAbsencesToAddOrEdit() 
        {
            return new ResultDto<AbsenceDto>() { Success = false, ErrorType = ErrorType.ObjectAlreadyExists, ErrorMessage = Resx.DoubleMovement };
        }

        #endregion

        #region Package hours

        public int GetTotalPackageHours(Guid idEmployee, DateTime date)
        {
            EmployeeDto employeeDto = _logic.Database.GetEmployeeDto(idEmployee);
            EmployeeParameterSettings settings = GetEmployeeParametersDto(employeeDto);

            // For any day in March, the range runs from March 1 at 00:00:00 to the last second of
            // March 31, which is one month minus one second.
            DateTime startDateLimit = new DateTime(date.Year, date.Month, 1);
            DateTime stopDateLimit = startDateLimit.AddMonths(1).AddSeconds(-1);
            List<HourPackageResumeDto> hourPackageResumeListDto = _logic.Database.GetHourPackageResumeListDto(new List<Guid>() { employeeDto.IdEmployees }, startDateLimit, stopDateLimit);

            // The negative limit is forced below zero, so a setting of 120 or -120 both arrive as
            // -120.
            return GetTotalHourPackage(employeeDto, date, hourPackageResumeListDto, settings.HourPackageMaxMonthMinutes, settings.HourPackageMaxMonthPass, settings.HourPackageMaxQuarterPass, -Math.Abs(settings.HourPackageMaxMonthMinutesNegative));

        }

        public bool ResumePackageHours(Guid idEmployee, DateTime date)
        {
            EmployeeDto employeeDto = _logic.Database.GetEmployeeDto(idEmployee);
            EmployeeParameterSettings settings = GetEmployeeParametersDto(employeeDto);

            List<Guid> employeesIdsFilter = new List<Guid>() { idEmployee };
            ScheduleDto scheduleDto = GetScheduleFromDate(idEmployee, date);
            // The query covers the calendar day from midnight to 23:59:59, and FirstOrDefault
            // leaves the resume null when that day has none.
            WorkResumeDto workResumeDto = _logic.Database.GetWorkResumeListDto(employeesIdsFilter, date.Date, date.Date.AddDays(1).AddSeconds(-1)).FirstOrDefault();
            // Absences are read over the schedule's own day span rather than the calendar day, and
            // scheduleDto is dereferenced without a null check.
            List<AbsenceWithReasonDto> absenceWithReasonDtos = _logic.Database.GetAbsencesWithReasonListDto(employeesIdsFilter, scheduleDto.StartOfDay, scheduleDto.EndOfDay);

            return ResumePackageHours(date, employeeDto, scheduleDto, workResumeDto, settings, absenceWithReasonDtos);
        }

        #endregion
    }
}
