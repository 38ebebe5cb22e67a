/*
 * Builds absence and vacation report view models from employee, absence, vacation and work-summary
 * data fetched through pLogic.Database. Each public method runs one bulk query per kind of data
 * for the whole employee list, then filters those results per employee in memory. Date ranges are
 * normalised first, and a null or empty employee list returns an empty result before any query
 * runs. Absence durations are rebuilt from the Hours and Minutes fields. The vacation-style
 * figures count an absence as one day above 300 minutes and as half a day otherwise.
 */
using DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.ReportViewModel;

namespace time.track.logic.Reporting
{
    /// <summary>
    /// Report builder that reaches the database, the parameters and the core services through the
    /// inherited pLogic reference.
    /// </summary>
    public class AbsenceReport : ReportBase
    {
        public AbsenceReport(Logic logic) : base(logic) { }

        #region ABSENTEEISM REPORT

        /// <summary>
        /// Computes each employee's share of expected time lost to counted absences. Expected time
        /// is each work summary's minimum hours plus the time of absences whose reason discounts
        /// from expected hours. Lost time is the counted absences, split into system faults and
        /// other absences. Example: two 8h summaries plus a 4h discounting absence give 20h
        /// expected; if that absence also counts for absenteeism, the result is 4/20*100 = 20%.
        /// </summary>
        public AbsenteeismReportResult GetAbsenteeismReport(List<Guid> idEmployeeList, DateTime startDate, DateTime endDate)
        {
            startDate = startDate.Date;
            // The start is truncated to midnight and the end passes through GetEndDay, so both
            // bounds are normalised before the range query.
            endDate = endDate.GetEndDay();

            var result = new AbsenteeismReportResult();

            // Collects the per-employee percentages for the overall average at the end;
            // percentCounter always equals the array length.
            var percentValuesList = new double[0];
            int percentCounter = 0;

            // On empty input the result has no items, and TotalAbsenteeism is never assigned.
            if (idEmployeeList == null || idEmployeeList.Count == 0)
                return result;

            // One query covers all employees; the loop filters it per employee on
            // Employee.IdEmployees.
            var workResumesList = pLogic.Database.GetWorkResumeAggregate(idEmployeeList, startDate, endDate);

            foreach (var idEmployee in idEmployeeList)
            {
                // A duplicate id in idEmployeeList produces a second identical row and is counted
                // twice in the totals and in the average.
                var employeeWorkResumes = workResumesList.Where(x => x.Employee.IdEmployees == idEmployee).ToList();

                // Employees without work summaries in the range get no row and do not take part in
                // the average.
                if (employeeWorkResumes.Count == 0)
                    continue;

                TimeSpan totalImpactingToTheAbsenteeism = TimeSpan.Zero;
                TimeSpan totalAbsences = TimeSpan.Zero;
                TimeSpan totalFaults = TimeSpan.Zero;
                int daysWork = 0;

                if (employeeWorkResumes != null && employeeWorkResumes.Count > 0)
                {
                    foreach (var workResumeAggregateDto in employeeWorkResumes)
                    {
                        // Every summary adds its minimum working time to the expected total,
                        // including summaries where that time is zero.
                        totalImpactingToTheAbsenteeism = totalImpactingToTheAbsenteeism.Add(workResumeAggregateDto.WorkResume.MinWorkHoursTimeSpan);

                        if (workResumeAggregateDto.Absences != null && workResumeAggregateDto.Absences.Count > 0)
                        {
                            foreach (var absenceWithReasonDto in workResumeAggregateDto.Absences)
                            {
                                // Absence length comes only from Hours and Minutes, with seconds
                                // at zero.
                                TimeSpan absenceTimeSpan = new TimeSpan(absenceWithReasonDto.Absence.Hours, absenceWithReasonDto.Absence.Minutes, 0);

                                // A reason flagged to discount from expected hours adds its time
                                // to the expected total, whether or not it also counts toward
                                // absenteeism.
                                if (absenceWithReasonDto.Reason.DiscountFromExpectedHours == (int)YesNo.Yes)
                                    totalImpactingToTheAbsenteeism = totalImpactingToTheAbsenteeism.Add(absenceTimeSpan);

                                if (absenceWithReasonDto.Reason.CountAbsenteeism == (int)YesNo.Yes)
                                {
                                    // IsSystemFault on the reason id only chooses the bucket. Both
                                    // buckets count equally in the percentage below.
                                    if (absenceWithReasonDto.Reason.IdReasons.IsSystemFault())
                                    {
                                        totalFaults = totalFaults.Add(absenceTimeSpan);
                                    }
                                    else
                                    {
                                        totalAbsences = totalAbsences.Add(absenceTimeSpan);
                                    }
                                }


                            }
                        }

                        // Only summaries with positive minimum hours count as days worked, so
                        // zero-hour days are left out even when they carry absences.
                        if (workResumeAggregateDto.WorkResume.MinWorkHoursTimeSpan.TotalMinutes > 0)
                        {
                            daysWork++;
                        }
                    }

                    var totImpactingHours = totalImpactingToTheAbsenteeism.TotalHours;
                    var totAbsencesHours = (totalAbsences + totalFaults).TotalHours;
                    // Zero expected hours yields 0% instead of a division by zero.
                    double absenteeismPercent = totImpactingHours > 0 ? totAbsencesHours / totImpactingHours * 100 : 0;

                    // Identity and department come from the first summary, so the row shows that
                    // summary's department even if later summaries in the range differ.
                    var firstWorkResume = employeeWorkResumes.First();

                    result.Items.Add(new AbsenteeismReportViewModel()
                    {
                        IdEmployee = firstWorkResume.Employee.IdEmployees,
                        Number = firstWorkResume.Employee.Number,
                        Name = firstWorkResume.Employee.Name,
                        RhEmployeeNumber = firstWorkResume.Employee.RhEmployeeNumber,
                        Department = firstWorkResume.Department.Name,
                        DaysWork = $"{daysWork} dia(s)",
                        MinWorkHours = totalImpactingToTheAbsenteeism.TimeSpanToHourFormat(),
                        Absences = totalAbsences.TimeSpanToHourFormat(),
                        TotalFaults = totalFaults.TimeSpanToHourFormat(),
                        Absenteeism = absenteeismPercent.ToString("0.##") + "%"
                    });

                    // Report totals sum the raw TimeSpans of every employee that received a row.
                    result.Totals.TotalMinHours += totalImpactingToTheAbsenteeism;
                    result.Totals.TotalAbsences += totalAbsences;
                    result.Totals.TotalFault += totalFaults;
                    percentValuesList = percentValuesList.Append(absenteeismPercent).ToArray();
                    percentCounter++;
                }
            }

            if (percentCounter > 0)
            {
                var absenteeismSum = percentValuesList.Sum();
                // The overall figure is the plain mean of the per-employee percentages, not total
                // absences over total expected hours. For example, 10% and 30% give 20% whatever
                // each employee's hours were.
                result.Totals.TotalAbsenteeism = (absenteeismSum / percentCounter).ToString("0.##") + "%";
            }

            return result;
        }

        #endregion ABSENTEEISM REPORT


        #region ABSENCE REPORT

        /// <summary>
        /// Builds one row per employee, in input order. Each row has a cell for every calendar day
        /// from startDate to endDate, plus totals of vacation days, non-fault absence time and
        /// fault absence time. Absences and vacations are each queried once for all employees.
        /// </summary>
        public List<AbsenceReportViewModel> GetAbsenceReport(List<EmployeeReportDto> employeeReportList, DateTime startDate, DateTime endDate)
        {
            startDate = startDate.Date;
            endDate = endDate.GetEndDay();

            var result = new List<AbsenceReportViewModel>();

            if (employeeReportList == null || employeeReportList.Count == 0)
                return result;

            List<Guid> employeeIdsList = employeeReportList.Select(x => x.IdEmployees).ToList();
            List<AbsenceWithReasonDto> absenceListDtos = pLogic.Database.GetAbsencesWithReasonListDto(employeeIdsList, startDate, endDate);
            List<VacationDto> vacationListDtos = pLogic.Database.GetVacationListDto(employeeIdsList, startDate, endDate, false);

            foreach (var employee in employeeReportList)
            {
                // Identity comes from the passed employee DTO, so every employee gets a row even
                // with no absences or vacations.
                var absenceReportViewModel = new AbsenceReportViewModel()
                {
                    IdEmployee = employee.IdEmployees,
                    Number = employee.Number,
                    Name = employee.Name,
                    Department = employee.DepartmentName,
                    RhEmployeeNumber = employee.RhEmployeeNumber
                };

                var employeeVacations = vacationListDtos.Where(x => x.IdEmployees == employee.IdEmployees).ToList();
                var employeeAbsences = absenceListDtos.Where(x => x.Absence.IdEmployees == employee.IdEmployees).ToList();

                // Sums NumberDays over the employee's returned vacations, so a record with 0.5
                // adds half a day.
                double totalVacations = employeeVacations.Sum(x => x.NumberDays);

                TimeSpan totalAbsences = TimeSpan.Zero;
                TimeSpan totalFaults = TimeSpan.Zero;

                // Every absence is totalled here regardless of the reason's CountAbsenteeism or
                // DiscountFromExpectedHours flags; only IsSystemFault separates the two totals.
                foreach (var absenceWithReasonDto in employeeAbsences)
                {
                    TimeSpan absenceTimeSpan = new TimeSpan(absenceWithReasonDto.Absence.Hours, absenceWithReasonDto.Absence.Minutes, 0);

                    if (absenceWithReasonDto.Reason.IdReasons.IsSystemFault())
                    {
                        totalFaults = totalFaults.Add(absenceTimeSpan);
                    }
                    else
                    {
                        totalAbsences = totalAbsences.Add(absenceTimeSpan);
                    }
                }

                // currentDate stays at midnight, so the loop includes the last calendar day
                // whenever endDate falls at or after midnight of that day.
                DateTime currentDate = startDate;

                while (currentDate <= endDate)
                {
                    // Default cell is empty text, white background and black text, kept when
                    // nothing falls on the day.
                    var absenceReportDaysViewModel = new AbsenceReportDaysViewModel()
                    {
                        Day = currentDate.Day,
                        DayOfWeek = currentDate.DayOfWeek,
                        Value = string.Empty,
                        BackgroundColor = "#FFFFFF",
                        ForegroundColor = "#000000"
                    };

                    // A vacation marks a day only when its DateOfProccess or its StartDate falls
                    // on it. Days between its start and end are not matched by this test.
                    var auxVacations = employeeVacations.Where(x => x.DateOfProccess.Date == currentDate.Date || x.StartDate.Date == currentDate.Date).ToList();
                    var auxAbsences = employeeAbsences.Where(x => x.Absence.DateOfProccess.Date == currentDate.Date).ToList();

                    List<string> cellValuesList = new List<string>();

                    if (auxVacations.Count > 0)
                    {
                        // Each matching vacation adds one "F" entry, so two matching records give
                        // "F; F".
                        cellValuesList.AddRange(auxVacations.Select(v => "F"));
                    }

                    if (auxAbsences.Count > 0)
                    {
                        foreach (var absenceWithReasonDto in auxAbsences)
                        {
                            // Absence entries read as the reason abbreviation, a dash, and the
                            // duration formatted by TimeSpanToHourFormat.
                            var cellValue = absenceWithReasonDto.Reason.Abbreviation + " - " + new TimeSpan(absenceWithReasonDto.Absence.Hours, absenceWithReasonDto.Absence.Minutes, 0).TimeSpanToHourFormat();

                            cellValuesList.Add(cellValue);
                        }
                    }

                    // Vacation entries come first in the joined text. Colours come from an absence
                    // reason when the day has an absence, otherwise from the vacation colours in
                    // the parameters.
                    if (cellValuesList.Count > 0)
                    {
                        absenceReportDaysViewModel.Value = String.Join("; ", cellValuesList);

                        if (auxAbsences.Count > 0)
                        {
                            // Only the first absence of the day sets the colours, even when
                            // absences with different reasons share the day.
                            var auxReason = auxAbsences.First().Reason;

                            absenceReportDaysViewModel.BackgroundColor = auxReason.BackColor;
                            absenceReportDaysViewModel.ForegroundColor = auxReason.TextColor;
                        }
                        else
                        {
                            absenceReportDaysViewModel.BackgroundColor = pLogic.Parameters.ParametersDto.VacationsBackColor;
                            absenceReportDaysViewModel.ForegroundColor = pLogic.Parameters.ParametersDto.VacationsTextColor;
                        }
                    }

                    absenceReportViewModel.Days.Add(absenceReportDaysViewModel);

                    currentDate = currentDate.AddDays(1);
                }

                // Invariant culture with up to two decimals: 2.5 stays "2.5" and 3 becomes "3".
                absenceReportViewModel.Vacancies = totalVacations.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
                absenceReportViewModel.JustAbsences = totalAbsences.TimeSpanToHourFormat();
                absenceReportViewModel.InjustAbsences = totalFaults.TimeSpanToHourFormat();

                result.Add(absenceReportViewModel);
            }

            return result;
        }

        #endregion ABSENCE REPORT


        #region ABSENCE TYPE REPORT

        /// <summary>
        /// Returns one row per employee and reason, sorted by employee number and then reason name.
        /// reasonList and option are passed straight to the absence query to choose which absences
        /// come back. Each row carries the count of absence records, their summed time, how many
        /// GetAbsenceFullDay counts as full days, and the distinct dates covered.
        /// </summary>
        public List<AbsenceTypeReportViewModel> GetAbsenceTypeReport(List<EmployeeReportDto> employeeReportList, DateTime startDate, DateTime endDate, List<Guid> reasonList, int option)
        {
            startDate = startDate.Date;
            endDate = endDate.GetEndDay();

            var result = new List<AbsenceTypeReportViewModel>();

            if (employeeReportList == null || employeeReportList.Count == 0)
                return result;

            List<Guid> employeeIdsList = employeeReportList.Select(x => x.IdEmployees).ToList();
            List<AbsenceWithReasonDto> absenceList = pLogic.Database.GetAbsencesWithReasonListDto(employeeIdsList, startDate, endDate, reasonList, option);
            // Work summaries are fetched once so GetAbsenceFullDay can find the expected hours for
            // each absence without further queries.
            List<WorkResumeAggregateDto> workResumeAggregateDtos = pLogic.Database.GetWorkResumeAggregate(employeeIdsList, startDate, endDate);

            foreach (var employee in employeeReportList)
            {
                var employeeAbsences = absenceList.Where(x => x.Absence.IdEmployees == employee.IdEmployees).ToList();
                // Summaries are filtered here by WorkResume.IdEmployee, while GetAbsenceFullDay
                // matches them by Employee.IdEmployees.
                var employeeWorkResumes = workResumeAggregateDtos.Where(x => x.WorkResume.IdEmployee == employee.IdEmployees).ToList();

                // An employee with no matching absences yields no groups and so no rows.
                var groupedByReasonList = employeeAbsences.GroupBy(x => x.Reason.IdReasons).Select(g =>
                {
                    TimeSpan timeSpan = TimeSpan.Zero;
                    double fullDays = 0;

                    List<string> allDaysList = new List<string>();
                    foreach (var item in g)
                    {
                        fullDays += GetAbsenceFullDay(item, employeeWorkResumes);

                        timeSpan = timeSpan.Add(new TimeSpan(item.Absence.Hours, item.Absence.Minutes, 0));

                        // Lists every date from the absence's start date to its end date
                        // inclusive, in day and abbreviated-month form in the current culture. For
                        // example, the 3rd to the 5th gives three entries.
                        var absencesDaysList = Enumerable.Range(0, (item.Absence.EndDate.Date - item.Absence.StartDate.Date).Days + 1).Select(offset => item.Absence.StartDate.AddDays(offset).ToString("dd MMM"));
                        allDaysList.AddRange(absencesDaysList);
                    }

                    var reason = g.First().Reason.Name;
                    var absencesTime = timeSpan.TimeSpanToHourFormat();
                    // Distinct drops dates shared by several absences. The ordering compares
                    // strings, so "02 Mar" sorts before "15 Jan".
                    var absencesDays = string.Join("; ", allDaysList.Distinct().OrderBy(x => x));

                    // AbsenceDays is the number of absence records in the group, not the number of
                    // calendar days covered.
                    return new AbsenceTypeReportViewModel()
                    {
                        IdEmployee = employee.IdEmployees,
                        Number = employee.Number,
                        EmployeeName = employee.Name,
                        Department = employee.DepartmentName,
                        RhEmployeeNumber = employee.RhEmployeeNumber,
                        Reason = reason,
                        EntireDays = fullDays.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture),
                        AbsenceDays = g.Count().ToString(),
                        AbsenceTime = absencesTime,
                        Days = absencesDays
                    };
                }).ToList();

                result.AddRange(groupedByReasonList);
            }

            // The final order uses the rows' Number and then the reason name, regardless of input
            // order.
            result = result.OrderBy(x => x.Number).ThenBy(x => x.Reason).ToList();

            return result;
        }

        /// <summary>
        /// Returns 1 when an absence counts as a whole day and 0 otherwise, judged by the work
        /// summary whose window holds the absence start. With no such summary it returns 1. For a
        /// reason that discounts from expected hours, it returns 1 only when that day's minimum
        /// hours are zero. For any other reason, it returns 1 when the absence reaches the minimum:
        /// 8h against 8h gives 1, 4h gives 0.
        /// </summary>
        private int GetAbsenceFullDay(AbsenceWithReasonDto absence, List<WorkResumeAggregateDto> workResumeList)
        {
            int absenceFullDay = 0;

            try
            {
                var currentDate = absence.Absence.StartDate;
                // Takes the first summary for the same employee whose StartOfDay to EndOfDay
                // window contains the absence's start time.
                var currentWorkResume = workResumeList.FirstOrDefault(x => x.Employee.IdEmployees == absence.Absence.IdEmployees && x.WorkResume.StartOfDay <= currentDate && x.WorkResume.EndOfDay >= currentDate);

                if (currentWorkResume != null)
                {
                    var minWorkHours = currentWorkResume.WorkResume.MinWorkHoursTimeSpan;

                    if (absence.Reason.DiscountFromExpectedHours == (int)YesNo.Yes)
                    {
                        if (minWorkHours.TotalMinutes == 0)
                        {
                            absenceFullDay = 1;
                        }
                    }
                    else
                    {
                        var absenceTotalTime = new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0);

                        if (absenceTotalTime.TotalMinutes >= minWorkHours.TotalMinutes)
                            absenceFullDay = 1;
                    }
                }
                else
                {
                    absenceFullDay = 1;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a failure adds 0 to the group's
                // full-day count instead of aborting the report.
                time.track.utils.Shared.Log.Error("GetAbsenceFullDay: " + ex.Message, ex);
            }

            return absenceFullDay;
        }

        #endregion ABSENCE TYPE REPORT


        #region VACATION REPORT

        /// <summary>
        /// Builds a yearly grid per employee with one day-list string per month. It also computes
        /// totals of expected, enjoyed, not-approved and next-year days, and a balance against the
        /// employee's vacation summary for the year. For each month it walks every vacation and
        /// every qualifying absence day by day, keeping only days in that month and year. This way
        /// ranges that cross month or year borders are split between the right months.
        /// </summary>
        public List<VacationReportViewModel> GetVacationReport(List<EmployeeReportDto> employeeReportList, int year, bool showPeriodTotal, bool groupConsecutivePeriods)
        {
            var result = new List<VacationReportViewModel>();

            if (employeeReportList == null || employeeReportList.Count == 0)
                return result;

            var startDate = new DateTime(year, 1, 1);
            var endDate = new DateTime(year, 12, 31);

            var employeeIdsList = employeeReportList.Select(x => x.IdEmployees).ToList();
            // false is passed to GetVacationListDto here, while the resume and group reports pass
            // true.
            var vacations = pLogic.Database.GetVacationListDto(employeeIdsList, startDate, endDate, false);
            var absences = pLogic.Database.GetAbsencesWithReasonListDto(employeeIdsList, startDate, endDate);
            var vacationsResume = pLogic.Database.GetVacationResumeListDtoByEmployeeAndYear(employeeIdsList, year);

            // Rows follow employee number, then name, not input order.
            foreach (var employee in employeeReportList.OrderBy(x => x.Number).ThenBy(x => x.Name))
            {
                var vacationReportViewModel = new VacationReportViewModel()
                {
                    IdEmployee = employee.IdEmployees,
                    Number = employee.Number,
                    Name = employee.Name,
                    Department = employee.DepartmentName,
                    RhEmployeeNumber = employee.RhEmployeeNumber
                };

                var employeeVacations = vacations.Where(v => v.IdEmployees == employee.IdEmployees).ToList();
                var employeeAbsences = absences.Where(a => a.Absence.IdEmployees == employee.IdEmployees).ToList();

                double totalEnjoyedVacations = 0;
                double totalNotApprovedVacations = 0;
                double totalExpectedVacations = 0;
                double totalApprovedVacations = 0;
                // Expected collects approved vacation days plus vacation-discounting absence days.
                // Enjoyed is the part of those before today. NotApproved counts unapproved
                // vacation days. NextYear counts absences whose reason has
                // DiscountFromVacationsNextYear set.
                double totalAbsencesNextYear = 0;

                for (int month = 1; month <= 12; month++)
                {
                    List<int> daysList = new List<int>();
                    double totalVacationsByMonth = 0;

                    // The vacation list is rescanned for each of the twelve months, walking every
                    // day of every vacation each time.
                    foreach (var vacationDto in employeeVacations)
                    {
                        bool approved = vacationDto.Approved;
                        var currentDate = vacationDto.StartDate.Date;
                        var lastDate = vacationDto.EndDate.Date;

                        while (currentDate <= lastDate)
                        {
                            if (currentDate.Year == year && currentDate.Month == month)
                            {
                                if (approved)
                                {
                                    daysList.Add(currentDate.Day);
                                    // Each day of a vacation whose NumberDays is below 1 counts
                                    // 0.5, and any other day counts 1. For example, an approved
                                    // three-day vacation adds 3, and a half-day one adds 0.5.
                                    double auxVacationDays = vacationDto.NumberDays < 1 ? 0.5 : 1;
                                    totalVacationsByMonth += auxVacationDays;

                                    // Enjoyed compares against today's local date, so the same
                                    // data gives different figures on different days.
                                    if (currentDate < DateTime.Now.Date)
                                        totalEnjoyedVacations += auxVacationDays;
                                }
                                else
                                {
                                    // Unapproved days raise NotApproved and lower the balance but
                                    // are not put in daysList, so they do not appear in the month
                                    // string.
                                    totalNotApprovedVacations += vacationDto.NumberDays < 1 ? 0.5 : 1;
                                }
                            }
                            currentDate = currentDate.AddDays(1);
                        }
                    }
                    // Absences whose reason discounts from vacations count like vacation days.
                    // Each day in the month adds 1 when the absence lasts over 300 minutes, else
                    // 0.5, so a 6h absence over two days adds 2. Their days are not added to
                    // daysList here.
                    foreach (var absenceDto in employeeAbsences.Where(a => a.Reason.DiscountFromVacations == (int)YesNo.Yes).ToList())
                    {
                        var absenceStartDate = absenceDto.Absence.StartDate.Date;
                        var absenceEndDate = absenceDto.Absence.EndDate.Date;

                        while (absenceStartDate <= absenceEndDate)
                        {
                            if (absenceStartDate.Year == year && absenceStartDate.Month == month)
                            {
                                TimeSpan absenceDurationTimespan = new TimeSpan(absenceDto.Absence.Hours, absenceDto.Absence.Minutes, 0);

                                double absenceDaysValue = (absenceDurationTimespan.TotalMinutes > 300) ? 1 : 0.5;

                                totalVacationsByMonth += absenceDaysValue;
                                totalApprovedVacations += absenceDaysValue;

                                if (absenceStartDate < DateTime.Now.Date)
                                    totalEnjoyedVacations += absenceDaysValue;
                            }

                            absenceStartDate = absenceStartDate.AddDays(1);
                        }
                    }
                    // Absences marked ShowInVacations only add their day numbers to the month
                    // string and change no totals. daysList can hold the same day twice when a
                    // vacation also covers it.
                    foreach (var absence in employeeAbsences.Where(a => a.Reason.ShowInVacations == (int)YesNo.Yes).ToList())
                    {
                        var absenceStartDate = absence.Absence.StartDate.Date;
                        var absenceEndDate = absence.Absence.EndDate.Date;

                        while (absenceStartDate <= absenceEndDate)
                        {
                            if (absenceStartDate.Year == year && absenceStartDate.Month == month)
                            {
                                daysList.Add(absenceStartDate.Day);
                            }
                            absenceStartDate = absenceStartDate.AddDays(1);
                        }
                    }
                    // Each absence counts once, in the month it starts.
                    foreach (var absence in employeeAbsences.Where(a => a.Reason.DiscountFromVacationsNextYear > 0 && a.Absence.StartDate.Month == month).ToList())
                    {
                        // The filter tests the flag with > 0, where the resume report compares
                        // with YesNo.Yes, and it ignores the year of StartDate. The weight is 1
                        // above 300 minutes and 0.5 otherwise.
                        TimeSpan absenceDurationTimespan = new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0);
                        double absenceDaysValue = (absenceDurationTimespan.TotalMinutes > 300) ? 1 : 0.5;

                        totalAbsencesNextYear += absenceDaysValue;
                    }

                    // Sorted ascending before being passed, with the total and grouping flags, to
                    // BuildVacationsString.
                    daysList.Sort();

                    var daysString = Utils.BuildVacationsString(pLogic, employee.IdEmployees, month, year, daysList, showPeriodTotal, groupConsecutivePeriods);

                    // Maps the month number to its grid column property.
                    switch (month)
                    {
                        case 1: vacationReportViewModel.GridColumnEmployee1 = daysString; break;
                        case 2: vacationReportViewModel.GridColumnEmployee2 = daysString; break;
                        case 3: vacationReportViewModel.GridColumnEmployee3 = daysString; break;
                        case 4: vacationReportViewModel.GridColumnEmployee4 = daysString; break;
                        case 5: vacationReportViewModel.GridColumnEmployee5 = daysString; break;
                        case 6: vacationReportViewModel.GridColumnEmployee6 = daysString; break;
                        case 7: vacationReportViewModel.GridColumnEmployee7 = daysString; break;
                        case 8: vacationReportViewModel.GridColumnEmployee8 = daysString; break;
                        case 9: vacationReportViewModel.GridColumnEmployee9 = daysString; break;
                        case 10: vacationReportViewModel.GridColumnEmployee10 = daysString; break;
                        case 11: vacationReportViewModel.GridColumnEmployee11 = daysString; break;
                        case 12: vacationReportViewModel.GridColumnEmployee12 = daysString; break;
                    }

                    totalExpectedVacations += totalVacationsByMonth;
                }

                double totalNormalVacation = 0;
                double totalOlderVacation = 0;
                double totalVacation = 0;

                var employeeVacationResume = vacationsResume.FirstOrDefault(x => x.IdEmployee == employee.IdEmployees);

                // Without a vacation summary for the year the available total stays 0, so the
                // balance becomes minus the days used.
                if (employeeVacationResume != null)
                {
                    totalNormalVacation = employeeVacationResume.Total.GetDouble(0);
                    totalOlderVacation = employeeVacationResume.Older.GetDouble(0);
                    totalVacation = totalNormalVacation + totalOlderVacation;
                }

                // Balance is the available total minus expected days minus not-approved days. For
                // example, 22 available, 10 expected and 2 pending give 10.0.
                double currentVacationBalance = totalVacation - totalExpectedVacations - totalNotApprovedVacations;

                // "#0.0" with invariant culture always shows one decimal, so 3 becomes "3.0".
                vacationReportViewModel.Vacancies = totalExpectedVacations.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture);
                vacationReportViewModel.TotVacancies = totalVacation.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture);
                vacationReportViewModel.Saldo = currentVacationBalance.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture);
                vacationReportViewModel.Enjoyed = totalEnjoyedVacations.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture);
                vacationReportViewModel.NotApproved = totalNotApprovedVacations.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture);
                vacationReportViewModel.Older = totalOlderVacation.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture);
                vacationReportViewModel.AbsencesNextYear = totalAbsencesNextYear.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture);

                result.Add(vacationReportViewModel);
            }

            return result;
        }

        /// <summary>
        /// Produces one summary line per employee for the year, ordered by number and then name,
        /// and skips employees without a vacation summary. It works on whole records rather than
        /// walking days. Vacation figures sum NumberDays. Each vacation-discounting absence counts
        /// once, as 1 day above 300 minutes or 0.5 otherwise, however many days it spans.
        /// </summary>
        public List<VacationResumeReportViewModel> GetVacationResumeReport(List<EmployeeReportDto> employeeReportList, int year)
        {
            var result = new List<VacationResumeReportViewModel>();

            if (employeeReportList == null || employeeReportList.Count == 0)
                return result;

            var startDate = new DateTime(year, 1, 1);
            var endDate = new DateTime(year, 12, 31);

            var employeeIdsList = employeeReportList.Select(x => x.IdEmployees).ToList();
            var vacationsList = pLogic.Database.GetVacationListDto(employeeIdsList, startDate, endDate, true);
            var absenceList = pLogic.Database.GetAbsencesWithReasonListDto(employeeIdsList, startDate, endDate);
            var vacationsResume = pLogic.Database.GetVacationResumeListDtoByEmployeeAndYear(employeeIdsList, year);

            foreach (var employee in employeeReportList.OrderBy(x => x.Number).ThenBy(x => x.Name))
            {
                var employeeVacations = vacationsList.Where(v => v.IdEmployees == employee.IdEmployees).ToList();
                var employeeAbsences = absenceList.Where(a => a.Absence.IdEmployees == employee.IdEmployees).ToList();
                var employeeVacationResume = vacationsResume.FirstOrDefault(x => x.IdEmployee == employee.IdEmployees);

                if (employeeVacationResume != null)
                {
                    double totalNormalVacation = employeeVacationResume.Total;
                    double totalOlderVacation = employeeVacationResume.Older;
                    double totalVacation = totalNormalVacation + totalOlderVacation;

                    // Only vacations with both Approved and ApprovedBySuperior set count as
                    // approved.
                    double totalApprovedVacations = employeeVacations.Where(v => v.Approved && v.ApprovedBySuperior).Sum(v => v.NumberDays);
                    double totalAbsencesYear = 0;

                    foreach (var absence in employeeAbsences.Where(a => a.Reason.DiscountFromVacations == (int)YesNo.Yes))
                    {
                        TimeSpan absenceDurationTimespan = new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0);
                        totalAbsencesYear += (absenceDurationTimespan.TotalMinutes > 300) ? 1 : 0.5;
                    }

                    double totalAbsencesNextYear = 0;

                    foreach (var absence in employeeAbsences.Where(a => a.Reason.DiscountFromVacationsNextYear == (int)YesNo.Yes))
                    {
                        TimeSpan absenceDurationTimespan = new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0);
                        totalAbsencesNextYear += (absenceDurationTimespan.TotalMinutes > 300) ? 1 : 0.5;
                    }

                    // Enjoyed tests StartDate against the current time, so a vacation that has
                    // already started counts in full even if it ends later.
                    double totalEnjoyedVacations = employeeVacations.Where(v => v.Approved && v.ApprovedBySuperior && v.StartDate < DateTime.Now).Sum(v => v.NumberDays);

                    foreach (var absence in employeeAbsences.Where(a => a.Reason.DiscountFromVacations == (int)YesNo.Yes && a.Absence.StartDate < DateTime.Now))
                    {
                        TimeSpan absenceDurationTimespan = new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0);
                        totalEnjoyedVacations += (absenceDurationTimespan.TotalMinutes > 300) ? 1 : 0.5;
                    }

                    double totalEnjoyed = totalEnjoyedVacations;
                    // Example: total 25, approved vacations 10 and absences 1.5 give approved 11.5
                    // and balance 13.5. Next-year absences are reported but do not enter the
                    // balance.
                    double totalApproved = totalApprovedVacations + totalAbsencesYear;
                    double totalBalance = totalVacation - totalApproved;

                    var employeeResumeReportViewModel = new VacationResumeReportViewModel()
                    {
                        IdEmployee = employee.IdEmployees,
                        Number = employee.Number,
                        Name = employee.Name,
                        Department = employee.DepartmentName,
                        RhEmployeeNumber = employee.RhEmployeeNumber,
                        Expected = totalNormalVacation.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture),
                        Older = totalOlderVacation.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture),
                        Total = totalVacation.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture),
                        Approved = totalApproved.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture),
                        AbsencesYear = totalAbsencesYear.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture),
                        Balance = totalBalance.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture),
                        Enjoyed = totalEnjoyed.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture),
                        AbsencesNextYear = totalAbsencesNextYear.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture)
                    };

                    result.Add(employeeResumeReportViewModel);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a month-by-day calendar per employee over a chosen period, plus per-day totals of
        /// approved and unapproved vacation. option chooses the span: 0 a single month, 1 a
        /// quarter, 2 a half-year, and any other value the whole year. Every row has 31 cells, with
        /// days past the month's end greyed out. Each cell shows the weekday name plus holiday,
        /// vacation or absence codes, coloured from parameters, fixed values or the absence reason.
        /// </summary>
        public VacationByGroupReportResult GetVacationByGroupReport(List<EmployeeReportDto> employeeReportList, int year, int option, int optionValue)
        {
            var result = new VacationByGroupReportResult();

            if (employeeReportList == null || employeeReportList.Count == 0)
                return result;

            var months = new List<int>();

            switch (option)
            {
                // The month is clamped to 1..12, so optionValue 14 becomes 12 and 0 becomes 1.
                case 0:
                    var aux1 = optionValue;
                    if (aux1 < 1)
                        aux1 = 1;
                    if (aux1 > 12)
                        aux1 = 12;
                    months.Add(aux1);
                    break;
                case 1:
                    // optionValue 0, 1 and 2 select the first three quarters; any other value,
                    // negatives included, selects the last.
                    if (optionValue == 0)
                        months.AddRange(new int[] { 1, 2, 3 });
                    else if (optionValue == 1)
                        months.AddRange(new int[] { 4, 5, 6 });
                    else if (optionValue == 2)
                        months.AddRange(new int[] { 7, 8, 9 });
                    else
                        months.AddRange(new int[] { 10, 11, 12 });
                    break;
                case 2:
                    // 0 selects January to June; any other value selects July to December.
                    if (optionValue == 0)
                        months.AddRange(new int[] { 1, 2, 3, 4, 5, 6 });
                    else
                        months.AddRange(new int[] { 7, 8, 9, 10, 11, 12 });
                    break;
                default:
                    months.AddRange(Enumerable.Range(1, 12));
                    break;
            }

            foreach (var month in months)
            {
                result.SelectedMonths.Add(new SelectedMonthViewModel
                {
                    Year = year,
                    Month = month,
                    MonthText = Utils.GetMonthText(month)
                });
            }

            var employeeIds = employeeReportList.Select(x => x.IdEmployees).ToList();
            var firstMonth = new DateTime(year, months.Min(), 1);
            // The query spans the first day of the earliest month to the last day of the latest;
            // quarter 2 gives 1 April to 30 June. Every option yields consecutive months, so no
            // unselected month falls inside this range.
            var lastMonth = new DateTime(year, months.Max(), DateTime.DaysInMonth(year, months.Max()));

            var vacationList = pLogic.Database.GetVacationListDto(employeeIds, firstMonth, lastMonth, true);
            // Only absences with a reason marked ShowInVacations are kept for the calendar.
            var absenceList = pLogic.Database.GetAbsencesWithReasonListDto(employeeIds, firstMonth, lastMonth).Where(a => a.Reason != null && a.Reason.ShowInVacations == (int)YesNo.Yes).ToList();

            // One totals row per selected month, keyed by month number and filled as employee
            // cells are marked.
            var totalsByMonth = new Dictionary<int, VacationByGroupTotalsRowViewModel>();

            foreach (var month in months)
            {
                totalsByMonth[month] = new VacationByGroupTotalsRowViewModel
                {
                    Year = year,
                    Month = month,
                    MonthText = Utils.GetMonthText(month)
                };
            }

            foreach (var employee in employeeReportList.OrderBy(x => x.Number).ThenBy(x => x.Name))
            {
                foreach (var month in months)
                {
                    int daysInMonth = DateTime.DaysInMonth(year, month);

                    var row = new VacationByGroupReportViewModel
                    {
                        IdEmployee = employee.IdEmployees,
                        Number = employee.Number,
                        Name = employee.Name,
                        Department = employee.DepartmentName,
                        RhEmployeeNumber = employee.RhEmployeeNumber,
                        Year = year,
                        Month = month,
                        MonthText = Utils.GetMonthText(month),
                    };

                    // Always 31 cells so all rows have the same width.
                    for (int day = 1; day <= 31; day++)
                    {
                        if (day <= daysInMonth)
                        {
                            var date = new DateTime(year, month, day);
                            var value = Utils.GetWeekDayName(date);
                            var textColor = "#000000";
                            var backColor = "#FFFFFF";

                            if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                            {
                                textColor = pLogic.Parameters.ParametersDto.WeekendsTextColor;
                                backColor = pLogic.Parameters.ParametersDto.WeekendsBackColor;
                            }

                            // VerifyHolidays runs once per employee per day; a holiday's colours
                            // override the weekend colours.
                            if (pLogic.Core.VerifyHolidays(date, employee.IdEmployees))
                            {
                                value += " H";
                                textColor = pLogic.Parameters.ParametersDto.HolidaysTextColor;
                                backColor = pLogic.Parameters.ParametersDto.HolidaysBackColor;
                            }

                            // Only the first vacation covering the date is used. A vacation takes
                            // precedence, and absences are checked only when no vacation matches.
                            var vacation = vacationList.FirstOrDefault(v => v.IdEmployees == employee.IdEmployees && v.StartDate.Date <= date && v.EndDate.Date >= date);

                            if (vacation != null)
                            {
                                // Approval needs both flags. NumberDays below 1 marks a half day,
                                // which adds 0.5 to the day total and uses the code ending in 2.
                                bool isApproved = vacation.Approved && vacation.ApprovedBySuperior;
                                bool isHalfDay = vacation.NumberDays < 1;

                                if (isApproved)
                                {
                                    value += isHalfDay ? " FA2" : " FA";
                                    // day - 1 indexes the per-day totals from zero.
                                    totalsByMonth[month].ApprovedByDay[day - 1] += isHalfDay ? 0.5 : 1;
                                    textColor = "#000000";
                                    backColor = "#93C949";
                                }
                                else
                                {
                                    value += isHalfDay ? " FM2" : " FM";
                                    totalsByMonth[month].NotApprovedByDay[day - 1] += isHalfDay ? 0.5 : 1;
                                    textColor = "#000000";
                                    backColor = "#EFE15F";
                                }
                            }
                            else
                            {
                                var absence = absenceList.FirstOrDefault(a => a.Absence.IdEmployees == employee.IdEmployees && a.Absence.StartDate.Date <= date && a.Absence.EndDate.Date >= date);

                                if (absence != null)
                                {
                                    value = $"{value} {absence.Reason.Code}";
                                    // Reason colours replace any weekend or holiday colours,
                                    // falling back to black on white when blank.
                                    textColor = string.IsNullOrWhiteSpace(absence.Reason.TextColor) ? "#000000" : absence.Reason.TextColor;
                                    backColor = string.IsNullOrWhiteSpace(absence.Reason.BackColor) ? "#FFFFFF" : absence.Reason.BackColor;
                                }
                            }

                            row.Days.Add(new VacationByGroupDayViewModel
                            {
                                Day = day,
                                Value = value,
                                TextColor = textColor,
                                BackColor = backColor,
                            });
                        }
                        else
                        {
                            row.Days.Add(new VacationByGroupDayViewModel
                            {
                                Day = day,
                                Value = string.Empty,
                                TextColor = "#e3e3e3",
                                BackColor = "#e3e3e3"
                            });
                        }
                    }

                    result.Rows.Add(row);
                }
            }

            // Totals follow the order of the selected months.
            result.Totals = months.Select(m => totalsByMonth[m]).ToList();
            // Rows were built employee by employee; this reorders them month first, then by number
            // and name.
            result.Rows = result.Rows
                .OrderBy(r => r.Month)
                .ThenBy(r => r.Number)
                .ThenBy(r => r.Name)
                .ToList();

            return result;
        }

        #endregion VACATION REPORT

    }
}
