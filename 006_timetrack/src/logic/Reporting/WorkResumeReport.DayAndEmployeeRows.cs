/*
 * Supplies helpers that fill a WorkResumeReportViewModel with per-day rows and the matching
 * per-employee lists. AddDay turns one employee's day into a WorkResumeDayViewModel and appends it
 * to the main day list. Its four flags can also add it to the absence, extra-hours, delay and
 * fault lists. For every list it touches, AddEmployee keeps one entry per employee. GetFunction
 * resolves the current career function name that callers pass into AddDay for those employee
 * entries. GetMovementLocation and ParseDateTime are static helpers: one turns a movement into a
 * short tag, the other turns a string into a DateTime with a minimum-date fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils.ReportViewModel;

namespace time.track.logic.Reporting
{
    public partial class WorkResumeReport : ReportBase
    {

        /// <summary>
        /// Returns a tag for the movement whose Date equals movementDate exactly. The tag is "(T)"
        /// when MovimentType is anything other than Oids.idDevices, "(A)" when it is Oids.idDevices
        /// and Justification matches the text compared below, and "(M)" for any other
        /// Oids.idDevices movement. A null list or no match yields an empty string.
        /// </summary>
        public static string GetMovementLocation(List<MovementDto> listMovements, DateTime movementDate)
        {
            string movementLocation = "";
            if (listMovements != null)
            {
                // Equality includes the time part down to the tick, so a movement a second apart
                // is not found. With duplicate dates, the first in list order wins.
                MovementDto movement = listMovements.FirstOrDefault(x => x.Date == movementDate);
                if (movement != null)
                {
                    if (movement.MovimentType != Oids.idDevices)
                    {
                        movementLocation = "(T)";
                    }
                    else
                    {
                        // The == comparison on strings is ordinal and case-sensitive, so a
                        // justification with different casing or extra spaces falls through to
                        // "(M)".
                        if (movement.Justification == "Marcação Automática")
                        {
                            movementLocation = "(A)";
                        }
                        else
                        {
                            movementLocation = "(M)";
                        }
                    }
                }
            }
            return movementLocation;
        }

        /// <summary>
        /// Queries the employee's career functions only when getResume is true; otherwise it
        /// returns an empty string and skips the database. The result is the name of the first
        /// career function, in the order the database call returns them, whose period contains the
        /// current moment.
        /// </summary>
        private string GetFunction(Guid idEmployees, bool getResume)
        {
            string function = string.Empty;
            if (getResume)
            {
                List<EmployeeCareerFunctionDto> careerFunctions = pLogic.Database.GetEmployeeCareerFunctionListDto(new List<Guid> { idEmployees });
                if (careerFunctions != null && careerFunctions.Count > 0)
                {
                    foreach (EmployeeCareerFunctionDto careerFunction in careerFunctions)
                    {
                        // Both bounds are strict, so a period starting or ending exactly now does
                        // not match. DateTime.Now is read twice, so the two checks can see
                        // slightly different instants.
                        if (DateTime.Now > careerFunction.StartDate && DateTime.Now < careerFunction.EndDate)
                        {
                            // If the id is missing from the auxiliary tables, or those tables are
                            // null, the name is empty and the loop still breaks, so a later
                            // matching period is never tried.
                            function = pLogic.AuxiliarTables?.CareerFunctions?.FirstOrDefault(x => x.IdCareerFunction == careerFunction.IdCareerFunction)?.Name ?? string.Empty;
                            break;
                        }
                    }
                }
            }
            return function;
        }

        /// <summary>
        /// Only the view model, employee, departmentName, function, date and idWorkResume are
        /// required; every other value defaults to empty, false, zero or null, so callers pass by
        /// name just the fields they know. employee must not be null, since its members are read
        /// while building the row.
        /// </summary>
        private void AddDay(
            WorkResumeReportViewModel workResumeReportView,
            EmployeeDto employee,
            string departmentName,
            string function,
            DateTime date,
            Guid idWorkResume,
            bool addToAbsence = false,
            bool AddToExtraHours = false,
            bool AddToDelay = false,
            bool AddToFault = false,
            string movEntry1 = "",
            string movExit1 = "",
            string movEntry2 = "",
            string movExit2 = "",
            string movEntry3 = "",
            string movExit3 = "",
            string movEntry4 = "",
            string movExit4 = "",
            string movEntry5 = "",
            string movExit5 = "",
            string expectedHours = "",
            string efectiveHoursOriginal = "",
            string extraHours = "",
            string late = "",
            string extraInfo = "",
            string absenceInfo = "",
            bool hasErrors = false,
            float hoursExpectedWork = 0,
            float hoursEfectiveWork = 0,
            float hoursLateTime = 0,
            float hoursExtra = 0,
            string textColor = "",
            string backColor = "",
            string scheduleInfo = "",
            string packageHoursMonthBefore = "",
            string packageHoursBalanceDay = "",
            string packageHoursBalanceMonth = "",
            string packageHoursBalanceMonthAccumulated = "",
            DateTime? m1 = null,
            DateTime? m2 = null,
            DateTime? m3 = null,
            DateTime? m4 = null,
            DateTime? m5 = null,
            DateTime? m6 = null,
            DateTime? m7 = null,
            DateTime? m8 = null,
            DateTime? m9 = null,
            DateTime? m10 = null,
            DateTime? startOfDay = null,
            DateTime? endOfDay = null,
            string nightWork = "",
            string extraHoursOriginalValue = "",
            string extraHoursManualValue = "",
            string packageHoursBalanceDayManual = "",
            Guid? idHoursPackageResume = null,
            string packageHoursBalanceDayOriginal = "",
            bool closed = false,
            string movementsDetails = "",
            bool exists = false,
            bool faults = false,
            string extraHoursDefault = "",
            string extraHoursFirstExtraHour = "",
            string extraHoursSecondExtraHour = "",
            string extraHoursThirdExtraHour = "",
            string extraHoursSaturdays = "",
            string extraHoursSundays = "",
            string extraHoursHolidays = "",
            string extraHoursDay = "",
            string extraHoursNight = "",
            string extraHoursNocturnal = "",
            string extraHoursUntilLimit = "",
            string extraHoursAfterLimit = "",
            string extraHoursOnDayOff = "",
            string extraHoursWorkOnHolidays = "",
            string extraHoursWorkOnSundays = "",
            string extraHoursWorkOnSaturdays = "",
            string extraHoursFirstExtraHourNight = "",
            string extraHoursSecondExtraHourNight = "",
            string extraHoursOnDayOffNight = "",
            string zones = "",
            bool efectiveWorkHoursManual = false,
            string efectiveWorkHoursManualValue = "",
            string efectiveHours = "",
            string fullEfectiveWorkHours = "",
            bool closedToEmployees = false,
            string observations = "",
            string diurnalWork = "",
            string hasVacations = "",
            string hasAbsences = "",
            string isDayOff = "")
        {
            // A null m1 to m10 becomes the shared minimum date and a null startOfDay becomes
            // midnight of date. A null endOfDay becomes SharedUtils.GetEndDay(date), and a null
            // idHoursPackageResume becomes Guid.Empty, so those row fields never hold null.
            // DateStr, WeekDayName and WeekCalc are derived from date here rather than passed in.
            var workResumeDayView = new WorkResumeDayViewModel
            {
                IdWorkResume = idWorkResume,
                IdEmployee = employee.IdEmployees,
                Number = employee.Number,
                Name = employee.Name,
                RhEmployeeNumber = employee.RhEmployeeNumber,
                Department = departmentName,

                Date = date,
                DateStr = SharedUtils.DateTimeToStringOnlyDate(date),
                WeekDayName = Utils.GetWeekDayName(date),
                WeekCalc = Utils.GetWeekCalc(date),

                MovEntry1 = movEntry1,
                MovExit1 = movExit1,
                MovEntry2 = movEntry2,
                MovExit2 = movExit2,
                MovEntry3 = movEntry3,
                MovExit3 = movExit3,
                MovEntry4 = movEntry4,
                MovExit4 = movExit4,
                MovEntry5 = movEntry5,
                MovExit5 = movExit5,

                ExpectedHours = expectedHours,
                EfectiveHoursOriginal = efectiveHoursOriginal,

                ExtraHours = extraHours,
                Late = late,

                ExtraInfo = extraInfo,
                AbsenceInfo = absenceInfo,
                HasErrors = hasErrors,

                HoursExpectedWork = hoursExpectedWork,
                HoursEfectiveWork = hoursEfectiveWork,
                HoursLateTime = hoursLateTime,
                HoursExtra = hoursExtra,

                TextColor = textColor,
                BackColor = backColor,

                ScheduleInfo = scheduleInfo,

                PackageHoursMonthBefore = packageHoursMonthBefore,
                PackageHoursBalanceDay = packageHoursBalanceDay,
                PackageHoursBalanceMonth = packageHoursBalanceMonth,
                PackageHoursBalanceMonthAccumulated = packageHoursBalanceMonthAccumulated,

                M1 = m1 == null ? SharedUtils.GetMinimunDate() : m1.Value,
                M2 = m2 == null ? SharedUtils.GetMinimunDate() : m2.Value,
                M3 = m3 == null ? SharedUtils.GetMinimunDate() : m3.Value,
                M4 = m4 == null ? SharedUtils.GetMinimunDate() : m4.Value,
                M5 = m5 == null ? SharedUtils.GetMinimunDate() : m5.Value,
                M6 = m6 == null ? SharedUtils.GetMinimunDate() : m6.Value,
                M7 = m7 == null ? SharedUtils.GetMinimunDate() : m7.Value,
                M8 = m8 == null ? SharedUtils.GetMinimunDate() : m8.Value,
                M9 = m9 == null ? SharedUtils.GetMinimunDate() : m9.Value,
                M10 = m10 == null ? SharedUtils.GetMinimunDate() : m10.Value,
                StartOfDay = startOfDay == null ? date.Date : startOfDay.GetValueOrDefault(),
                EndOfDay = endOfDay == null ? SharedUtils.GetEndDay(date) : endOfDay.GetValueOrDefault(),

                NightWork = nightWork,
                ExtraHoursOriginalValue = extraHoursOriginalValue,
                ExtraHoursManualValue = extraHoursManualValue,
                PackageHoursBalanceDayManual = packageHoursBalanceDayManual,
                IdHoursPackageResume = idHoursPackageResume == null ? Guid.Empty : idHoursPackageResume.GetValueOrDefault(),
                PackageHoursBalanceDayOriginal = packageHoursBalanceDayOriginal,

                Closed = closed,
                MovementsDetails = movementsDetails,
                Exists = exists,
                Faults = faults,
                ExtraHoursDefault = extraHoursDefault,
                ExtraHoursFirstExtraHour = extraHoursFirstExtraHour,
                ExtraHoursSecondExtraHour = extraHoursSecondExtraHour,
                ExtraHoursThirdExtraHour = extraHoursThirdExtraHour,
                ExtraHoursSaturdays = extraHoursSaturdays,
                ExtraHoursSundays = extraHoursSundays,
                ExtraHoursHolidays = extraHoursHolidays,
                ExtraHoursDay = extraHoursDay,
                ExtraHoursNight = extraHoursNight,
                ExtraHoursNocturnal = extraHoursNocturnal,
                ExtraHoursUntilLimit = extraHoursUntilLimit,
                ExtraHoursAfterLimit = extraHoursAfterLimit,
                ExtraHoursOnDayOff = extraHoursOnDayOff,
                ExtraHoursWorkOnHolidays = extraHoursWorkOnHolidays,
                ExtraHoursWorkOnSundays = extraHoursWorkOnSundays,
                ExtraHoursWorkOnSaturdays = extraHoursWorkOnSaturdays,
                ExtraHoursFirstExtraHourNight = extraHoursFirstExtraHourNight,
                ExtraHoursSecondExtraHourNight = extraHoursSecondExtraHourNight,
                ExtraHoursOnDayOffNight = extraHoursOnDayOffNight,
                Zones = zones,
                EfectiveWorkHoursManual = efectiveWorkHoursManual,
                EfectiveWorkHoursManualValue = efectiveWorkHoursManualValue,
                EfectiveHours = efectiveHours,
                FullEfectiveWorkHours = fullEfectiveWorkHours,
                ClosedToEmployees = closedToEmployees,
                Observations = observations,
                DiurnalWork = diurnalWork,
                HasVacations = hasVacations,
                HasAbsences = hasAbsences,
                IsDayOff = isDayOff
            };

            // Every row goes into the main list and its employee into SelectedEmployees, whatever
            // the flags say.
            workResumeReportView.DayViewModel.Add(workResumeDayView);
            AddEmployee(workResumeReportView.SelectedEmployees, employee, departmentName, function);

            // The same row instance, not a copy, goes into each flagged list. A day flagged as
            // both absence and fault therefore appears in both lists, and a later change to that
            // object shows in every list holding it.
            if (addToAbsence)
            {
                workResumeReportView.DayAbsencesViewModel.Add(workResumeDayView);
                AddEmployee(workResumeReportView.SelectedEmployeesAbsences, employee, departmentName, function);
            }

            if (AddToExtraHours)
            {
                workResumeReportView.DayExtraHoursViewModel.Add(workResumeDayView);
                AddEmployee(workResumeReportView.SelectedEmployeesExtraHours, employee, departmentName, function);
            }

            if (AddToDelay)
            {
                workResumeReportView.DayDelaysViewModel.Add(workResumeDayView);
                AddEmployee(workResumeReportView.SelectedEmployeesDelays, employee, departmentName, function);
            }

            if (AddToFault)
            {
                workResumeReportView.DayFaultsViewModel.Add(workResumeDayView);
                AddEmployee(workResumeReportView.SelectedEmployeesFaults, employee, departmentName, function);
            }
        }

        /// <summary>
        /// Adds an employee entry only if none with the same IdEmployees is present. The department
        /// and function from the first call for that employee therefore stay even if later calls
        /// pass different ones. The duplicate check scans the whole list on each call.
        /// </summary>
        private void AddEmployee(
            List<WorkResumeEmployeeViewModel> selectedEmployees,
            EmployeeDto employee,
            string departmentName,
            string function)
        {
            if (!selectedEmployees.Any(x => x.IdEmployee == employee.IdEmployees))
            {
                selectedEmployees.Add(new WorkResumeEmployeeViewModel
                {
                    IdEmployee = employee.IdEmployees,
                    Number = employee.Number,
                    Name = employee.Name,
                    Department = departmentName,
                    RhEmployeeNumber = employee.RhEmployeeNumber,
                    Function = function
                });
            }
        }

        /// <summary>
        /// Returns SharedUtils.GetMinimunDate() for null, empty or unparseable input instead of
        /// throwing, so callers must treat that value as "no date"; for example "abc" yields the
        /// minimum date. DateTime.TryParse uses the current culture's formats, so the same string
        /// can parse differently on machines with different regional settings.
        /// </summary>
        static internal DateTime ParseDateTime(string dateTimeStr)
        {
            if (string.IsNullOrEmpty(dateTimeStr)) return SharedUtils.GetMinimunDate();

            if (DateTime.TryParse(dateTimeStr, out var resultado))
            {
                return resultado;
            }
            return SharedUtils.GetMinimunDate();
        }
    }
}
