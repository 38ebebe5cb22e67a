/*
 * Recalculates stored attendance data for a set of employees over a date range. The public
 * RecalcData overloads turn their inputs into a list of employee ids and pass it to the
 * list/start/end overload. That overload reloads employee work cities and deletes the period's
 * system faults, extra hours and exceptions. It then builds work resume information per employee
 * and walks each employee day by day, resuming work hours and recalculating contingent values.
 * Errors are logged, with the client id prefixed in cloud mode, and are not rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native;
using System.Xml.XPath;
using time.track.utils;
using time.track.logic.Dtos;

namespace time.track.logic
{
    public partial class Core
    {
          /// <summary>
          /// Ids come from the first source that is set: idEmployeesList, then the idEmployees
          /// column of dtEmployees, then the single idEmployees string, then selectedIdEmployees.
          /// If no source gives an id, an empty list goes on and the main overload returns without
          /// changes.
          /// </summary>
          public void RecalcData(DataTable dtEmployees, string idEmployees, DateTime startDate, DateTime endDate, bool recalcMovements = false, ArrayList selectedIdEmployees = null, List<Guid> idEmployeesList = null)        {
            if (idEmployeesList == null)
            {
                idEmployeesList = new List<Guid>();
                if (dtEmployees != null)
                {
                    idEmployeesList = dtEmployees.AsEnumerable().Select(x => x.Field<Guid>("idEmployees")).ToList();
                }
                else if (!string.IsNullOrEmpty(idEmployees))
                {
                    idEmployeesList.Add(Guid.Parse(idEmployees));
                }
                else if (selectedIdEmployees.Count > 0)
                {
                    // Each selected item must be a string holding a Guid, or Cast or Guid.Parse
                    // throws.
                    idEmployeesList = selectedIdEmployees.Cast<string>().Select(Guid.Parse).ToList();
                }
            }

            RecalcData(idEmployeesList, startDate, endDate, recalcMovements);
        }

        /// <summary>
        /// A single date becomes a one-day range, because start and end are the same date.
        /// </summary>
        public void RecalcData(Guid idEmployee, DateTime date, bool recalcMovements)
        {
            RecalcData(new List<Guid> { idEmployee }, date, date, recalcMovements);
        }
        
        public void RecalcData(List<Guid> idEmployeesList, DateTime date, bool recalcMovements)
        {
            RecalcData(idEmployeesList, date, date, recalcMovements);
        }

        public void RecalcData(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, bool recalcMovements)
        {
            try
            {

                // Returning here means nothing is deleted when no employee is given.
                if (idEmployeesList == null || idEmployeesList.Count == 0)
                {
                    return;
                }

                startDate = startDate.Date;
                endDate = endDate.GetEndDay();

                // The auxiliary work city table is reloaded from the database on every call,
                // before any deletion or recalculation runs.
                _logic.AuxiliarTables.EmployeeWorkCities = _logic.Database.GetAllEmployeeWorkCityDto();

                
                //apagar os SystemFaults de todos os trabalhadores para o periodo indicado.
                _logic.Database.DeleteAllEmployeesSystemFaultsDto(idEmployeesList, startDate, endDate.GetEndDay());

                //apagar as horas extraordinárias de todos os trabalhadores para o periodo indicado.
                _logic.Database.DeleteExtraHoursFromEmployeeOnPeriodDto(idEmployeesList, startDate, endDate);

                //apagar as exceções de todos os trabalhadores para o periodo desejado.
                _logic.Database.DeleteExceptionsDto(idEmployeesList, startDate, endDate);

                // The deletions above run before this rebuild, so each recalculation starts from a
                // period cleared of earlier faults, extra hours and exceptions.
                BuildEmployeesDataToWorkResume(idEmployeesList, startDate, endDate, recalcMovements)
                    .ForEach(employeesData => RecalcEmployeeData(employeesData, startDate, endDate));
            }

            catch (Exception ex)
            {
                // A failure anywhere in deletion or building stops the whole batch.
                // RecalcEmployeeData catches its own errors, so one employee's failure does not
                // stop the others.
                Shared.Log.Error($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}", ex);
            }
        }

        private void RecalcEmployeeData(EmployeesWorkResumeInformation employeesWorkResumeInformation, DateTime startDate, DateTime endDate)
        {
            try
            {
                startDate = startDate.Date;
                // The end becomes 23:59:59 of its day, for example 3 March 23:59:59.
                endDate = endDate.Date.AddDays(1).AddSeconds(-1);

                // Days run from start through the end day but never past today. Example: start 1
                // March, end 3 March, today 2 March processes 1 and 2 March only.
                while (startDate <= endDate.Date.AddMinutes(1) && startDate <= DateTime.Now.Date)
                {
                    ResumeWorkHours(employeesWorkResumeInformation, startDate);

                    // This inner catch logs a contingent failure and moves on to the next day. A
                    // failure in ResumeWorkHours instead ends the loop through the outer catch.
                    try
                    {
                        if (employeesWorkResumeInformation.EmployeeContingentList != null && employeesWorkResumeInformation.EmployeeContingentList.Count > 0)
                        {
                            CalcEmployeeContingent(employeesWorkResumeInformation.Employee, employeesWorkResumeInformation.EmployeeContingentList, startDate);

                            foreach (EmployeeContingentDto contingentDto in employeesWorkResumeInformation.EmployeeContingentList)
                            {
                                // Reasons are fetched from the database once per contingent for
                                // every day in the range.
                                List<ReasonContingentDto> reasonContingents = _logic.Database.GetReasonContingentListDtoByContingent(contingentDto.IdContingent);

                                if (reasonContingents != null && reasonContingents.Count > 0)
                                {
                                    foreach (ReasonContingentDto reasonContingent in reasonContingents)
                                    {
                                        RecalcEmployeeContingentValues(employeesWorkResumeInformation.Employee.IdEmployees, startDate, reasonContingent.IdReasons);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}", ex);
                    }


                    startDate = startDate.AddDays(1);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}", ex);
            }
        }

        private void AddMonthAbsence(Guid idEmployees, DateTime date)
        {
            try
            {
                // This runs only when the parameter is enabled and the date is the first of a
                // month. It then evaluates the whole previous month.
                if (_logic.Parameters.ParametersDto.AddMonthlyAbsence && date.Day == 1)
                {
                    // Example: 1 March 2024 gives dateMonthBefore 1 Feb 2024 and dateEndMonth 29
                    // Feb 2024 23:59:59.
                    DateTime dateMonthBefore = new DateTime(date.AddMonths(-1).Year, date.AddMonths(-1).Month, 1);
                    DateTime dateEndMonth = dateMonthBefore.AddMonths(1).AddSeconds(-1);

                    List<WorkResumeDto> workResumeList = _logic.Database.GetWorkResumeListDto(new List<Guid> { idEmployees }, dateMonthBefore, dateEndMonth);
                    int expectedHours = 0;
                    int workHours = 0;

                    CalculateWorkAndExpectedHours(workResumeList, ref expectedHours, ref workHours);
                    AdjustWorkHoursForAbsences(idEmployees, dateMonthBefore, dateEndMonth, ref workHours);

                    // All values are minutes. Only a shortfall, meaning worked minus expected
                    // below zero, records an absence.
                    int difference = workHours - expectedHours;
                    if (difference < 0)
                    {
                        TimeSpan timespan = TimeSpan.FromMinutes(difference * -1);
                        // Example: a difference of -90 gives 1h30 with Days 0, so an absence runs
                        // from 22:29:59 to 23:59:59 on the month's last day. Shortfalls of 1440
                        // minutes or more are not recorded.
                        if (timespan.Days < 1)
                        {
                            AddAbsence(idEmployees, Oids.idReasonsMonthAbsence, dateEndMonth.Date, dateEndMonth.AddMinutes(difference), dateEndMonth, timespan, "", _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults, true, "", !_logic.Parameters.ParametersDto.NeedApprovedBySuperior, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error($"{(_logic.UseCloud ? _logic.ClientId + " " : "")}", ex);
            }
        }

        private void CalculateWorkAndExpectedHours(List<WorkResumeDto> workResumeList, ref int expectedHours, ref int workHours)
        {
            if (workResumeList != null)
            {
                foreach (var workResume in workResumeList)
                {
                    // Each resume's minutes are truncated separately before they are summed.
                    expectedHours += (int)workResume.MinWorkHoursTimeSpan.TotalMinutes;
                    workHours += (int)workResume.EfectiveWorkHoursTimeSpan.TotalMinutes;
                    // When FullEffectiveHours is off, extra hours also count as worked minutes.
                    if (!_logic.Parameters.ParametersDto.FullEffectiveHours)
                        workHours += (int)workResume.ExtraHoursTimeSpan.TotalMinutes;
                }
            }
        }

        private void AdjustWorkHoursForAbsences(Guid idEmployees, DateTime dateMonthBefore, DateTime dateEndMonth, ref int workHours)
        {
            List<AbsenceWithReasonDto> absenceWithReasonDtoList = _logic.Database.GetAbsencesWithReasonListDto(new List<Guid> { idEmployees }, dateMonthBefore, dateEndMonth, null, 0);
            if (absenceWithReasonDtoList != null)
            {
                foreach (var absence in absenceWithReasonDtoList)
                {
                    // Only absences whose reason counts toward effective hours add to the worked
                    // minutes. For example, 2h15 adds 135.
                    if (absence.Reason.CountToEffectiveHours)
                    {
                        workHours += absence.Absence.Hours * 60 + absence.Absence.Minutes;
                    }
                }
            }
        }

        private void DiscountVacationsDayIfWork(Guid idEmployees, WorkResumeDto workResume, bool haveMovs, DateTime date, VacationDto vacationOfDay)
        {
            // All conditions must hold: the day is marked as vacation, the parameter is on,
            // movements exist, and the day's vacation record covers at least one day.
            if (workResume.IsOnVacancies && _logic.Parameters.ParametersDto.DiscountVacationsIfWork && haveMovs && vacationOfDay != null && vacationOfDay.NumberDays >= 1)
            {
                _logic.Database.DeleteVacationDto(vacationOfDay.IdVacations);
                VacationResumeDto vacationResume = _logic.Database.GetVacationResumeDtoByEmployeeAndYear(idEmployees, date.Year);
                if (vacationResume != null)
                {
                    // The yearly used count drops by the deleted vacation's NumberDays, using the
                    // year of the date being processed.
                    vacationResume.Used -= vacationOfDay.NumberDays;
                    _logic.Database.UpdateVacationResumeDto(vacationResume);
                }

                // The flag is cleared even when no vacation resume exists for that year, so the
                // caller treats the day as worked.
                workResume.IsOnVacancies = false;
            }
        }
        
    }
}
