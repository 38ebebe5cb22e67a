/*
 * Builds and stores one employee's daily work summary. The method takes a prepared WorkResumeDto
 * and adjusts its effective and extra hours by parameter rules. It then runs a fixed series of
 * checks that can add absences, which accumulate in tsTotalAbsences passed by ref. From there it
 * settles the fault state, fills the absence description strings, and inserts, updates or deletes
 * the stored record. The keep-or-delete flag is computed before any extra-hour zeroing or
 * discounting, so those changes never decide whether the record is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;

namespace time.track.logic
{
    public partial class Core
    {
        public bool SaveWorkResume(
            EmployeesWorkResumeInformation employeesWorkResumeInformation,
            List<AbsenceWithReasonDto> listAbsencesOfDay,
            WorkResumeDto workResume,
            DateTime date,
            List<MovementDto> todayTimeMovementsList,
            TimeSpan discountFromCompensatoryBreakTime,
            bool halfHoliday,
            ScheduleDto schedule,
            TimeSpan tsTotalAbsences,
            bool hasSystemFault)
        {
            // Compares against the local current time including time of day, so a date later today
            // than now is also skipped.
            if (date > DateTime.Now)
            {
                // The client id prefixes the log line only in cloud mode.
                Shared.Log.Info((_logic.UseCloud ? _logic.ClientId + " " : "") + "Save work resume skiped because date (" + date + ") > DateTime.Now (" + DateTime.Now.ToString()+ ")");
                return false;
            }

            // Late time is taken out only when effective hours equal the minimum exactly. Example:
            // minimum 8:00, effective 8:00, late 0:20 gives effective 7:40. If lateness is 8:00 or
            // more, effective becomes zero instead of negative.
            if (_logic.Parameters.ParametersDto.AlwaysDiscountLateTime && workResume.MinWorkHoursTimeSpan == workResume.EfectiveWorkHoursTimeSpan)
            {
                if (workResume.LateTimeTimeSpan < workResume.EfectiveWorkHoursTimeSpan)
                {
                    workResume.EfectiveWorkHoursTimeSpan -= workResume.LateTimeTimeSpan;
                }
                else
                {
                    workResume.EfectiveWorkHoursTimeSpan = TimeSpan.Zero;
                }
            }

            // The record is worth keeping if any hour total is nonzero, any listed flag is set, or
            // any movement falls inside the schedule window, bounds included. This uses the full
            // MovementsList, not todayTimeMovementsList.
            var saveWorkResume = workResume.MinWorkHoursTimeSpan.TotalMinutes != 0 || workResume.EfectiveWorkHoursTimeSpan.TotalMinutes != 0 || workResume.ExtraHoursTimeSpan.TotalMinutes != 0 || workResume.IsOnAbsences || workResume.IsOnVacancies || schedule.Isento || workResume.Late || workResume.Fault || employeesWorkResumeInformation.MovementsList.Where(x => x.Date >= schedule.StartOfDay && x.Date <= schedule.EndOfDay).Count() > 0;

            // IgnoreExtraHours is nullable and read with .Value, so a null value throws here.
            if (employeesWorkResumeInformation.Employee.IgnoreExtraHours.Value)
            {
                workResume.ExtraHoursTimeSpan = TimeSpan.Zero;
            }

            else if (_logic.Parameters.ParametersDto.HiddeExtraHoursOnDayWithSchedule && schedule.EmployeeHasSchedule)
            {
                workResume.ExtraHoursTimeSpan = TimeSpan.Zero;
            }

            else
            {
                // One-move-a-day employees skip both tolerance steps. The discount step runs
                // before the removal step.
                if (!employeesWorkResumeInformation.EmployeeParameters.OneMoveADay)
                {
                    ApplyExtraHoursDiscountTolerance(workResume, halfHoliday, schedule, todayTimeMovementsList);
                    RemoveToleranceTimeFromExtraHours(workResume, halfHoliday, schedule, todayTimeMovementsList);
                }

                // The minimum is in minutes. Example: with a minimum of 30, extra hours of 0:25
                // become zero.
                if (_logic.Parameters.ParametersDto.MinExtraHoursWorkDays > 0)
                {
                    if (workResume.ExtraHoursTimeSpan.TotalMinutes < _logic.Parameters.ParametersDto.MinExtraHoursWorkDays)
                    {
                        workResume.ExtraHoursTimeSpan = TimeSpan.Zero;
                    }
                }

                // This runs after the minimum check, on whatever survived it. Example: a discount
                // of 15 turns 0:40 into 0:25, and 0:10 becomes zero rather than negative.
                if (_logic.Parameters.ParametersDto.ValueToDiscountFromExtraHours > 0)
                {
                    if (workResume.ExtraHoursTimeSpan.TotalMinutes < _logic.Parameters.ParametersDto.ValueToDiscountFromExtraHours)
                    {
                        workResume.ExtraHoursTimeSpan = TimeSpan.Zero;
                    }

                    else
                    {
                        workResume.ExtraHoursTimeSpan = workResume.ExtraHoursTimeSpan.Subtract(TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.ValueToDiscountFromExtraHours));
                    }
                }
            }

            // These helpers share tsTotalAbsences by ref, so each one sees the absences added by
            // those before it, and reordering them changes totals. The break-duration check takes
            // no ref and does not add to the total.
            if (!employeesWorkResumeInformation.EmployeeParameters.OneMoveADay)
            {
                // Validar se todas as marcações obrigatorias estão efetuadas
                HandleMandatoryMovements(employeesWorkResumeInformation.Employee.IdEmployees, employeesWorkResumeInformation.EmployeeParameters, todayTimeMovementsList, schedule, listAbsencesOfDay, ref tsTotalAbsences);

                HandleMaxLateMonth(employeesWorkResumeInformation.Employee.IdEmployees, date, workResume, schedule, todayTimeMovementsList, listAbsencesOfDay, ref tsTotalAbsences);
                
                HandleLateEntryOrEarlyExit(employeesWorkResumeInformation.Employee.IdEmployees, workResume, schedule, todayTimeMovementsList, listAbsencesOfDay, ref tsTotalAbsences);

                // Validar se os horarios fixos estão dentro da compensação atribuida
                HandleFixedSchedules(todayTimeMovementsList, date, workResume, schedule, employeesWorkResumeInformation.Employee.IdEmployees, listAbsencesOfDay, ref tsTotalAbsences);
                // Validar se o break foi o período comdesignado
                HandleAddAbsenceIfNoBreakMovements(employeesWorkResumeInformation.Employee.IdEmployees, todayTimeMovementsList, workResume, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                HandleAddAbsenceIfBreakLongerThanDuration(todayTimeMovementsList, workResume, schedule);
            }

            // If a fault is already set, it is recorded as a full day, except on a half holiday,
            // where the minimum work hours are passed as its length.
            if (workResume.Fault)
            {
                addFaultToAbsences(employeesWorkResumeInformation.Employee.IdEmployees, date, !halfHoliday, halfHoliday ? workResume.MinWorkHoursTimeSpan : TimeSpan.Zero, todayTimeMovementsList, schedule, listAbsencesOfDay, ref tsTotalAbsences);
            }
            else if (workResume.EfectiveWorkHoursTimeSpan < workResume.MinWorkHoursTimeSpan && _logic.Parameters.ParametersDto.AbsenceInNotFullWork)
            {
                // On holidays, missing time counts only when the holiday is treated as a normal
                // scheduled day or is a half holiday.
                if (!workResume.IsHoliday || (workResume.IsHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule) || (workResume.IsHoliday && halfHoliday))
                {
                    bool raiseFault = true;

                    // The shortfall is the missing time left after the day's absences and the
                    // absences added above. Example: minimum 8:00, effective 6:00, day absences
                    // 1:00, added 0:30 leaves 0:30.
                    TimeSpan tsDifference = workResume.MinWorkHoursTimeSpan - workResume.EfectiveWorkHoursTimeSpan - GetTotalAbsencesForDay(listAbsencesOfDay) - tsTotalAbsences;
                    
                    if (tsDifference.TotalMinutes > 0)
                    {
                        if (_logic.Parameters.ParametersDto.MaxAbsencesWorkDays > 0)
                        {
                            TimeSpan tsMaxAbsences = TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.MaxAbsencesWorkDays);

                            // A shortfall up to the tolerance, inclusive, raises no fault.
                            // Example: with MaxAbsencesWorkDays 30, a shortfall of 0:30 passes and
                            // 0:31 faults.
                            if (tsDifference <= tsMaxAbsences)
                            {
                                raiseFault = false;
                            }
                        }

                        if (raiseFault)
                        {
                            workResume.Fault = true;
                            addFaultToAbsences(employeesWorkResumeInformation.Employee.IdEmployees, date, false, tsDifference, todayTimeMovementsList, schedule, listAbsencesOfDay, ref tsTotalAbsences);
                        }
                    }

                }

            }

            // These post-fault adjustments also apply only to employees with more than one
            // movement a day. They run before extra hours are recorded below.
            if (!employeesWorkResumeInformation.EmployeeParameters.OneMoveADay)
            {
                // Logica para todas as horas fora do periodo do horario
                HandleAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours(todayTimeMovementsList, schedule, workResume);

                HandleDiscountOneHourDinnerAfter20h(todayTimeMovementsList, workResume);

                // Horas extra pós calculos
                HandleExtraHoursLimits(date, workResume, schedule, employeesWorkResumeInformation.Employee.IdEmployees);
            }
            
            // Fetched once and shared by AddExtraHours and HandleNightWork.
            List<TypeExtraHourDto> employeeTypeExtraHour = GetEmployeeTypeExtraHour(employeesWorkResumeInformation.Employee.IdEmployees, employeesWorkResumeInformation.Employee.Country, employeesWorkResumeInformation.EmployeeParameters.DifferentTypeExtraHours);
            // Extra hours are recorded unless hiding on scheduled days applies. Absence days,
            // vacancy days and full holidays not treated as normal days are recorded even then.
            if (!_logic.Parameters.ParametersDto.HiddeExtraHoursOnDayWithSchedule || !schedule.EmployeeHasSchedule || workResume.IsOnAbsences || workResume.IsOnVacancies || (workResume.IsHoliday && ((!_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule || !schedule.EmployeeHasSchedule) && !halfHoliday)))
            {
                TimeSpan tsWorkResumeExtraHours = workResume.ExtraHoursTimeSpan;
                
                // A manual value replaces the computed one, but only for what is recorded here.
                // ExtraHoursTimeSpan itself is unchanged.
                if (workResume.ExtraHoursManual)
                {
                    tsWorkResumeExtraHours = workResume.ExtraHoursManualValueTimeSpan;
                }

                if (tsWorkResumeExtraHours > TimeSpan.Zero)
                {
                    AddExtraHours(employeesWorkResumeInformation.Employee.IdEmployees, date, tsWorkResumeExtraHours, todayTimeMovementsList, employeesWorkResumeInformation.EmployeeParameters, schedule, employeeTypeExtraHour, workResume.IsHoliday);
                }
            }

            CheckAbsencesAndExtraHoursOnWeekSchedule(employeesWorkResumeInformation, date, schedule, listAbsencesOfDay);
            
            HandleNightWork(date, employeesWorkResumeInformation.EmployeeParameters, schedule, employeesWorkResumeInformation.Employee.IdEmployees, employeeTypeExtraHour, todayTimeMovementsList, workResume);

            // Passes the date of the last movement in the list, or the minimum date when there are
            // none.
            CalculateDateTimes(workResume, schedule, date, employeesWorkResumeInformation.EmployeeParameters, todayTimeMovementsList.Count > 0 ? todayTimeMovementsList.Last().Date : SharedUtils.GetMinimunDate());

            //Quantos minutos de compensação vai considerar do dia
            double compensatoryBreakMinutes = this.CalculateCompensatoryBreakMinutes(workResume, schedule, date, employeesWorkResumeInformation);

            CalculateCompensatoryBreak(employeesWorkResumeInformation.EmployeeParameters, schedule, workResume, compensatoryBreakMinutes, discountFromCompensatoryBreakTime);

            CalculateMeal(workResume, schedule);

            // Approved absences whose reason counts as work time are added to both effective
            // columns. Example: 2 hours 15 minutes adds 135 minutes. This happens after the
            // shortfall test, so the added time cannot cancel a fault already raised.
            if (listAbsencesOfDay.Count > 0)
            {
                foreach (AbsenceWithReasonDto absenceWithReasonDto in listAbsencesOfDay)
                {
                    if (absenceWithReasonDto.Reason != null)
                    {
                        if (absenceWithReasonDto.Reason.AbsenceTimeIsAddedToTheEffectiveHoursColumn && absenceWithReasonDto.Absence.Approved && absenceWithReasonDto.Absence.ApprovedBySuperior)
                        {
                            var absenceTime = TimeSpan.FromMinutes(absenceWithReasonDto.Absence.Hours * 60 + absenceWithReasonDto.Absence.Minutes);
                            workResume.EfectiveWorkHoursTimeSpan = workResume.EfectiveWorkHoursTimeSpan.Add(absenceTime);
                            workResume.FullEfectiveWorkHoursTimeSpan = workResume.FullEfectiveWorkHoursTimeSpan.Add(absenceTime);
                        }
                    }
                }
            }

            // A fault is also raised by a system fault or by any absence time accumulated through
            // the helpers above.
            if (!workResume.Fault)
            {
                if (hasSystemFault)
                {
                    workResume.Fault = true;
                }
                else if(tsTotalAbsences.TotalMinutes > 0)
                {
                    workResume.Fault = true;
                }
            }

            // A fault always marks the day as on absences. This step never clears the mark.
            if (!workResume.IsOnAbsences)
            {
                if (workResume.Fault)
                {
                    workResume.IsOnAbsences = true;
                }
            }
             
            GetApprovalStatus(employeesWorkResumeInformation.Employee.IdEmployees, workResume, date);

            // All four descriptions use the same filter: a reason is present and the absence has
            // both approvals. D2 pads to two digits, so 1 hour 5 minutes shows as 01:05.
            workResume.AbsenceDescription = string.Join(" | ", listAbsencesOfDay.Where(a => a.Reason != null && a.Absence.Approved && a.Absence.ApprovedBySuperior).Select(a => $"{a.Reason.Name} - {a.Absence.Hours:D2}:{a.Absence.Minutes:D2}"));
            workResume.AbsenceDescriptionDetails = string.Join(" | ", listAbsencesOfDay.Where(a => a.Reason != null && a.Absence.Approved && a.Absence.ApprovedBySuperior).Select(a => $"{a.Reason.Name} - {a.Absence.Hours:D2}:{a.Absence.Minutes:D2} ({a.Absence.Comments})"));
            workResume.AbsenceDescriptionCode = string.Join(" | ", listAbsencesOfDay.Where(a => a.Reason != null && a.Absence.Approved && a.Absence.ApprovedBySuperior).Select(a => $"{a.Reason.Code} - {a.Reason.Name}"));
            workResume.AbsenceDescriptionOnlyName = string.Join(" | ", listAbsencesOfDay.Where(a => a.Reason != null && a.Absence.Approved && a.Absence.ApprovedBySuperior).Select(a => $"{a.Reason.Name}"));

            // Colours receive every doubly approved absence, including those without a reason.
            DetermineColors(listAbsencesOfDay.Where(a => a.Absence.Approved && a.Absence.ApprovedBySuperior).ToList(), workResume, date, todayTimeMovementsList);

            DetermineExtraHoursToDisplay(workResume, employeesWorkResumeInformation.Employee.IgnoreExtraHours.Value, employeesWorkResumeInformation.EmployeeParameters);

            HandleToleranceTimeDoesNotCountToEffectiveHours(workResume, schedule, halfHoliday, todayTimeMovementsList, workResume.MinWorkHoursTimeSpan);

            HandleEmployeesCostCenterAllocation(employeesWorkResumeInformation, date, todayTimeMovementsList, employeesWorkResumeInformation.Employee.IdEmployees.ToString());

            // The original value is captured after DetermineExtraHoursToDisplay and the tolerance
            // handling have run.
            workResume.ExtraHoursOriginalValue = workResume.ExtraHours;


            // A new record is inserted only when worth keeping. An existing record is updated if
            // worth keeping and deleted otherwise.
            if (workResume.IsNew)
            {
                if (saveWorkResume)
                {
                    _logic.Database.AddWorkResumeDto(workResume);
                }
            }
            else
            {
                if (saveWorkResume)
                {
                    _logic.Database.UpdateWorkResumeDto(workResume);
                }
                else
                {
                    _logic.Database.DeleteWorkResumeDto(workResume.IdWorkResume);
                }
            }

            // The extra-hour details and package hours run whether or not the record was kept. The
            // details step receives the keep flag.
            SaveWorkResumeExtraHoursDetails(saveWorkResume, workResume, schedule, todayTimeMovementsList);

            ResumePackageHours(date, employeesWorkResumeInformation.Employee, schedule, workResume, employeesWorkResumeInformation.EmployeeParameters, listAbsencesOfDay);

            return true;
        }
    }
}
