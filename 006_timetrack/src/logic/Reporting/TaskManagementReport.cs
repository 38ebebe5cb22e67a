/*
 * Builds three time-on-task reports from clock movements that carry a work code, each returning a
 * view model with detail rows plus a per-task or per-employee total list. Each public method first
 * widens the date range with startDate.Date and SharedUtils.GetEndDay, loads the movements and
 * related records it needs in bulk through pLogic.Database, and then filters those lists in memory
 * by task, employee, day and interval. Time is measured by pairing sorted movement times into
 * start/stop intervals, summing their differences and passing the sum through Utils.RoundTaskTime
 * before it is totaled or formatted. The first method groups by task, including child task codes,
 * inside work-resume intervals; the second groups an employee's movements by work code inside
 * work-resume intervals; the third uses whole calendar days and the movement types instead of work
 * resumes. GetMovementDateTime applies the same IgnoreSecondsOfMovements setting that the inline
 * conversions use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils.ReportViewModel;

namespace time.track.logic.Reporting
{
    /// <summary>
    /// Report builder whose three public methods all work through the pLogic instance inherited
    /// from ReportBase; it keeps no state of its own between calls.
    /// </summary>
    public class TaskManagementReport : ReportBase
    {
        public TaskManagementReport(Logic logic) : base(logic)
        {
        }

        /// <summary>
        /// Returns, for the given tasks, one header row per task and day with the summed rounded
        /// time of every employee, optionally followed by one row per employee, plus one summary
        /// entry per task with its total over the range. includeEmployeeDetails only adds the
        /// per-employee rows; the totals are the same either way.
        /// </summary>
        public TaskManagementReportViewModel GetTaskManagementReport(List<Guid> idTaskManagementList, DateTime startDate, DateTime endDate, bool includeEmployeeDetails = false)
        {
            // (Date.Date..EndDay)
            startDate = startDate.Date;
            endDate = SharedUtils.GetEndDay(endDate);

            TaskManagementReportViewModel result = new TaskManagementReportViewModel
            {
                TaskManagement = new List<TaskManagementReportTaskViewModel>(),
                Rows = new List<TaskManagementReportRowsViewModel>()
            };

            // A null or empty id list yields the empty model with both lists initialized rather
            // than null, and no database call is made.
            if (idTaskManagementList == null || idTaskManagementList.Count == 0)
            {
                return result;
            }

            // Parent tasks and their children are loaded by separate calls; children are matched
            // back to their parent through IdParent further down.
            List<TaskManagementDto> taskList = pLogic.Database.GetTaskManagementList(idTaskManagementList);
            List<TaskManagementDto> childrenTaskList = pLogic.Database.GetTaskManagementChildrenList(idTaskManagementList);

            // Codes from parents and children are pooled, blank ones dropped, trimmed and
            // de-duplicated ignoring case, so one movement query covers every task; for example
            // "A1" and " a1 " collapse to the single entry "A1".
            List<string> workCodes = taskList
                .Select(x => x.Code)
                .Concat(childrenTaskList.Select(x => x.Code))
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Returned before the movement query, so no further database calls are made.
            if (workCodes.Count == 0)
            {
                // Filhos sem código, codigos vazios ou só espaços
                return new TaskManagementReportViewModel
                {
                    TaskManagement = new List<TaskManagementReportTaskViewModel>(),
                    Rows = new List<TaskManagementReportRowsViewModel>()
                };
            }

            // (Efetuar apenas 2 chamadas à BaseDados em vez de (nDias + 1) × 2
            List<MovementDto> allMovements = pLogic.Database.GetMovementListByWorkCodes(workCodes, startDate, endDate);

            // DTO work resumes for all involved employees (one call instead of numberOfEmployees × numberOfDays)
            List<Guid> involvedEmployeeIds = allMovements
                .Select(x => x.IdEmployee)
                .Distinct()
                .ToList();
            // Work resumes are fetched only for employees who have at least one movement on these
            // codes; an employee with movements but no work resume on a day is not visited for
            // that day.
            List<WorkResumeDto> allWorkResumes = pLogic.Database.GetWorkResumeListDto(involvedEmployeeIds, startDate, endDate);

            // Rows are appended per task in the order taskList returns them, then by date, with
            // each day's header row placed before that day's employee rows.
            foreach (TaskManagementDto task in taskList)
            {
                // Only tasks whose IdParent equals this task contribute their codes, so each
                // parent reports its own code plus its children's codes.
                List<string> childrenCodesForTask = childrenTaskList
                    .Where(c => c.IdParent == task.IdTaskManagement)
                    .Select(c => c.Code)
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .Select(x => x.Trim())
                    .ToList();

                // The set ignores case, so a movement code "a1" matches task code "A1"; a parent
                // without a code still reports through its children's codes.
                HashSet<string> codesForTask = new HashSet<string>(
                    new[] { task.Code }
                        .Concat(childrenCodesForTask)
                        .Where(x => !string.IsNullOrWhiteSpace(x)),
                    StringComparer.OrdinalIgnoreCase);

                // Busca lista de movimentos que possuam o código da tarefa (ou de filhos)
                if (allMovements
                    .Where(m => codesForTask.Contains(m.WorkCode) && SharedUtils.IsWorkCodeMovement(m.WorkCode))
                    .ToList()
                    .Count == 0)
                {
                    // A task with no matching work-code movement in the range produces neither
                    // rows nor a summary entry.
                    continue;
                }
                else
                {
                    // Loops no dia: buscar funcionarios/movimentos do trabalho do dia

                    TimeSpan taskTotalMinutes = TimeSpan.Zero;

                    // Set once any employee gets positive time for this task on any day; together
                    // with a positive total it gates the summary entry.
                    bool addedTask = false;

                    // Walks each calendar day from startDate to endDate inclusive; days are
                    // matched to work resumes by their Date part only.
                    for (DateTime currentDate = startDate.Date; currentDate <= endDate.Date; currentDate = currentDate.AddDays(1))
                    {
                        // Filter by the current date
                        List<Guid> employeeIdsForDay = allWorkResumes
                            .Where(w => w.Date.Date == currentDate.Date)
                            .Select(w => w.IdEmployee)
                            .Distinct()
                            .ToList();

                        // Days without any work resume are skipped; the employee set for a day
                        // comes from all fetched resumes, not from this task's movements, so
                        // employees with no time on this task end at zero and are dropped at the
                        // positive-total check.
                        if (employeeIdsForDay.Count == 0)
                        {
                            continue;
                        }

                        TimeSpan taskDayTotalMinutes = TimeSpan.Zero;
                        // Employee rows are buffered here so they can be emitted after the day's
                        // header row, whose total is only known once every employee has been
                        // processed.
                        List<TaskManagementReportRowsViewModel> employeeRowsForDay = new List<TaskManagementReportRowsViewModel>();

                        // An employee may have several work resumes on one day; they are processed
                        // in StartOfDay order and their times add up into a single value for the
                        // day.
                        foreach (Guid employeeId in employeeIdsForDay)
                        {
                            // Intervals for this employee on this day
                            List<WorkResumeDto> employeeDayWorkList = allWorkResumes
                                .Where(w => w.IdEmployee == employeeId && w.Date.Date == currentDate.Date)
                                .OrderBy(w => w.StartOfDay)
                                .ToList();

                            if (employeeDayWorkList.Count == 0)
                            {
                                continue;
                            }

                            // Total minutes for this employee and task (all elapsed intervals of the day)
                            TimeSpan employeeTotalMinutes = TimeSpan.Zero;

                            foreach (WorkResumeDto workDay in employeeDayWorkList)
                            {
                                DateTime intervalStart = workDay.StartOfDay;
                                DateTime intervalEnd = workDay.EndOfDay;

                                // Only this task's codes, parent or child, count, and only
                                // movements from StartOfDay to EndOfDay of this resume, both ends
                                // inclusive; times go through SharedUtils.GetDateTime with
                                // IgnoreSecondsOfMovements before sorting, so durations follow
                                // that setting.
                                List<DateTime> intervalMovements = allMovements
                                    .Where(m =>
                                        m.IdEmployee == employeeId &&
                                        codesForTask.Contains(m.WorkCode) &&
                                        SharedUtils.IsWorkCodeMovement(m.WorkCode) &&
                                        m.Date >= intervalStart &&
                                        m.Date <= intervalEnd
                                    )
                                    .Select(m => SharedUtils.GetDateTime(m.Date, pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements))
                                    .OrderBy(d => d)
                                    .ToList();

                                if (intervalMovements.Count == 0)
                                {
                                    continue;
                                }

                                // Pares: [0]->[1], [2]->[3], ... (ignore unpaired trailing entry)
                                bool isExit = false;
                                // Pairing restarts in every interval, so a start in one resume
                                // never pairs with a stop in the next. Example: 09:00, 10:30,
                                // 14:00 gives isExit false, true, false; at i=1 it adds 10:30 -
                                // 09:00 = 1h30, and 14:00 stays unpaired and uncounted. All codes
                                // of the task are paired together, whichever child code each
                                // movement carries.
                                for (int i = 0; i < intervalMovements.Count; i++)
                                {
                                    if (isExit)
                                    {
                                        employeeTotalMinutes = employeeTotalMinutes.Add(intervalMovements[i] - intervalMovements[i - 1]);
                                    }

                                    isExit = !isExit;
                                }
                            }

                            if (employeeTotalMinutes.TotalMinutes > 0)
                            {
                                // Rounding happens once per employee per day, after all intervals
                                // are summed, so day and task totals are sums of already rounded
                                // values.
                                employeeTotalMinutes = Utils.RoundTaskTime(pLogic, employeeTotalMinutes);

                                taskDayTotalMinutes = taskDayTotalMinutes.Add(employeeTotalMinutes);
                                addedTask = true;

                                if (includeEmployeeDetails)
                                {
                                    // Number and name come from the cached AuxiliarTables list; if
                                    // the employee is not found the row is still added with blank
                                    // Code and Name.
                                    EmployeeDto employee = pLogic.AuxiliarTables.Employees.FirstOrDefault(e => e.IdEmployees == employeeId);

                                    // EfectiveMinutes holds the total minutes, not the minutes
                                    // part: 1h30 gives "90" and 5 minutes gives "05"; the header
                                    // row below uses the same format.
                                    employeeRowsForDay.Add(new TaskManagementReportRowsViewModel
                                    {
                                        IdTaskManagement = task.IdTaskManagement,
                                        Code = employee?.Number.ToString() ?? string.Empty,
                                        Name = employee?.Name ?? string.Empty,
                                        Date = currentDate,
                                        EfectiveHours = SharedUtils.TimeSpanToHourFormat(employeeTotalMinutes),
                                        EfectiveMinutes = employeeTotalMinutes.TotalMinutes.ToString("00"),
                                        ExtraInfo = string.Empty
                                    });
                                }
                            }
                        }

                        // The header row carries the task's own Code and Name, while detail rows
                        // reuse those fields for the employee number and name; a day with zero
                        // total adds no rows at all.
                        if (taskDayTotalMinutes.TotalMinutes > 0)
                        {
                            // Day task header total hours formatted as HH:mm.
                            result.Rows.Add(new TaskManagementReportRowsViewModel
                            {
                                IdTaskManagement = task.IdTaskManagement,
                                Code = task.Code,
                                Name = task.Name,
                                Date = currentDate,
                                EfectiveHours = SharedUtils.TimeSpanToHourFormat(taskDayTotalMinutes),
                                EfectiveMinutes = taskDayTotalMinutes.TotalMinutes.ToString("00"),
                                ExtraInfo = string.Empty
                            });

                            if (includeEmployeeDetails && employeeRowsForDay.Count > 0)
                            {
                                foreach (TaskManagementReportRowsViewModel row in employeeRowsForDay)
                                {
                                    result.Rows.Add(row);
                                }
                            }

                            // The task total is the sum of day totals, each of which is a sum of
                            // rounded per-employee times.
                            taskTotalMinutes = taskTotalMinutes.Add(taskDayTotalMinutes);
                        }
                    }

                    // TotalEfectiveHours stays a TimeSpan; only the row values are formatted as
                    // strings.
                    if (addedTask && taskTotalMinutes.TotalMinutes > 0)
                    {
                        result.TaskManagement.Add(new TaskManagementReportTaskViewModel
                        {
                            IdTaskManagement = task.IdTaskManagement,
                            Name = task.Name,
                            TotalEfectiveHours = taskTotalMinutes
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns, per requested employee, one row per work resume and per work code with up to
        /// five start/stop pairs and the rounded paired time, plus one summary entry for each
        /// employee whose total is positive. Task names shown in ExtraInfo come from the task
        /// records matching the movement codes.
        /// </summary>
        public EmployeeTaskManagementReportViewModel GetEmployeeTaskManagementReport(List<Guid> idEmployeeList, DateTime startDate, DateTime endDate)
        {
            // (Date.Date..EndDay)
            startDate = startDate.Date;
            endDate = SharedUtils.GetEndDay(endDate);

            EmployeeTaskManagementReportViewModel result = new EmployeeTaskManagementReportViewModel
            {
                TaskManagement = new List<EmployeeTaskManagementReportTaskViewModel>(),
                Rows = new List<EmployeeTaskManagementReportRowsViewModel>()
            };

            if (idEmployeeList == null || idEmployeeList.Count == 0)
            {
                return result;
            }

            // DTO movements for all employees (one call instead of numberOfEmployees × numberOfDays)
            List<MovementDto> allEmployeeMovements = pLogic.Database.GetMovementListDto(idEmployeeList, startDate, endDate, true, false);

            // Work resumes define the intervals searched below; movements that fall outside every
            // resume interval of an employee are not reported.
            List<WorkResumeDto> allWorkResumes = pLogic.Database.GetWorkResumeListDto(idEmployeeList, startDate, endDate);

            // Resolve all task managements at once
            List<string> allTaskWorkCodes = allEmployeeMovements
                .Where(x => !string.IsNullOrWhiteSpace(x.WorkCode) && SharedUtils.IsWorkCodeMovement(x.WorkCode))
                .Select(x => x.WorkCode.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Task records are used only to look up names for ExtraInfo; a code without a task
            // record still produces rows, with an empty name.
            List<TaskManagementDto> allTaskManagements = pLogic.Database.GetTaskManagementListByCodes(allTaskWorkCodes);

            foreach (Guid idEmployee in idEmployeeList)
            {
                // Ids missing from EmployeeDetails.EmployeeList are skipped entirely, even if they
                // have movements and work resumes.
                EmployeeAggregateDto employee = pLogic.EmployeeDetails.EmployeeList.FirstOrDefault(x => x.IdEmployees == idEmployee);

                if (employee == null)
                {
                    continue;
                }

                TimeSpan employeeTotalMinutes = TimeSpan.Zero;

                // Sorting by Date keeps each employee's rows in date order.
                List<WorkResumeDto> employeeWorkList = allWorkResumes
                    .Where(x => x.IdEmployee == idEmployee)
                    .OrderBy(x => x.Date)
                    .ToList();

                foreach (WorkResumeDto workDay in employeeWorkList)
                {
                    DateTime intervalStart = workDay.StartOfDay;
                    DateTime intervalEnd = workDay.EndOfDay;
                    DateTime day = workDay.Date;

                    // All work-code movements of the interval are taken regardless of code and
                    // split per code below; both bounds are inclusive.
                    List<MovementDto> intervalMovements = allEmployeeMovements
                        .Where(p => p.IdEmployee == idEmployee && SharedUtils.IsWorkCodeMovement(p.WorkCode) && p.Date >= intervalStart && p.Date <= intervalEnd)
                        .OrderBy(p => p.Date)
                        .ToList();

                    if (intervalMovements.Count == 0)
                    {
                        continue;
                    }

                    // GroupBy uses default string equality, so codes that differ only in case or
                    // surrounding spaces form separate groups and rows, while the name lookup
                    // below ignores case. Each group yields exactly one row.
                    foreach (var group in intervalMovements.GroupBy(x => x.WorkCode))
                    {
                        string workCode = group.Key;

                        string taskName = allTaskManagements.FirstOrDefault(t => string.Equals(t.Code, workCode, StringComparison.OrdinalIgnoreCase))?.Name ?? string.Empty;

                        // GetMovementDateTime applies the IgnoreSecondsOfMovements setting before
                        // the times are sorted and paired.
                        List<DateTime> movementsDateList = group
                            .Select(GetMovementDateTime)
                            .OrderBy(x => x)
                            .ToList();

                        if (movementsDateList.Count == 0)
                        {
                            continue;
                        }

                        bool isExit = false;
                        TimeSpan totalTime = TimeSpan.Zero;

                        // Only the first five pairs are displayed; later pairs still add their
                        // duration to totalTime.
                        string[] entry = new string[5];
                        string[] exit = new string[5];

                        int index = 0;
                        // index counts completed pairs and picks the display slot. Example with
                        // 08:00, 12:00, 13:00: entry[0]=08:00, exit[0]=12:00 and 4h added, then
                        // entry[1]=13:00 with no exit and nothing added. With twelve movements the
                        // sixth pair has index 5, so its times are not shown but its duration is
                        // still summed.
                        for (int i = 0; i < movementsDateList.Count; i++)
                        {
                            if (isExit)
                            {
                                totalTime = totalTime.Add(movementsDateList[i] - movementsDateList[i - 1]);

                                if (index < 5)
                                {
                                    exit[index] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                }

                                index++;
                            }
                            else if (index < 5)
                            {
                                entry[index] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                            }

                            isExit = !isExit;
                        }

                        // Rounded per row; the employee total below is the sum of the rounded row
                        // values.
                        totalTime = Utils.RoundTaskTime(pLogic, totalTime);

                        // A row is added even when totalTime is zero, such as for a single
                        // unpaired movement; Date is the work resume's Date, not a movement time.
                        result.Rows.Add(new EmployeeTaskManagementReportRowsViewModel
                        {
                            IdEmployee = idEmployee,
                            Date = day,
                            WeekDayName = Utils.GetWeekDayName(day, 0),
                            MovEntry1 = entry[0] ?? string.Empty,
                            MovExit1 = exit[0] ?? string.Empty,
                            MovEntry2 = entry[1] ?? string.Empty,
                            MovExit2 = exit[1] ?? string.Empty,
                            MovEntry3 = entry[2] ?? string.Empty,
                            MovExit3 = exit[2] ?? string.Empty,
                            MovEntry4 = entry[3] ?? string.Empty,
                            MovExit4 = exit[3] ?? string.Empty,
                            MovEntry5 = entry[4] ?? string.Empty,
                            MovExit5 = exit[4] ?? string.Empty,
                            EfectiveHours = SharedUtils.TimeSpanToHourFormat(totalTime),
                            ExtraInfo = taskName
                        });

                        employeeTotalMinutes = employeeTotalMinutes.Add(totalTime);
                    }
                }

                // Employees whose rows are all zero keep those rows but get no summary entry.
                if (employeeTotalMinutes.TotalMinutes > 0)
                {
                    result.TaskManagement.Add(new EmployeeTaskManagementReportTaskViewModel
                    {
                        IdEmployee = idEmployee,
                        Number = employee.Number,
                        Name = employee.Name,
                        DepName = employee.DepartmentName,
                        RhEmployeeNumber = employee.RhEmployeeNumber,
                        TotalEfectiveHours = employeeTotalMinutes
                    });
                }
            }

            return result;
        }


        /// <summary>
        /// Like GetEmployeeTaskManagementReport but without work resumes: each calendar day from
        /// startDate to endDate is one interval, pairs are built from movement types rather than by
        /// alternation, and a start left open at the end of the day can be closed by a matching
        /// stop from the following day, marked with "*".
        /// </summary>
        public EmployeeTaskManagementReportViewModel GetEmployeeTaskManagementWithoutScheduleReport(
            List<Guid> idEmployeeList,
            DateTime startDate,
            DateTime endDate)
        {
            // (Date.Date..EndDay)
            startDate = startDate.Date;
            endDate = SharedUtils.GetEndDay(endDate);

            EmployeeTaskManagementReportViewModel result = new EmployeeTaskManagementReportViewModel
            {
                TaskManagement = new List<EmployeeTaskManagementReportTaskViewModel>(),
                Rows = new List<EmployeeTaskManagementReportRowsViewModel>()
            };

            if (idEmployeeList == null || idEmployeeList.Count == 0)
            {
                return result;
            }

            // Only movements are loaded; no work resume is read, so each day's interval is the
            // whole calendar day.
            List<MovementDto> allEmployeeMovements = pLogic.Database.GetMovementListDto(idEmployeeList, startDate, endDate, true, false);

            List<string> allTaskWorkCodes = allEmployeeMovements
                .Where(x => !string.IsNullOrWhiteSpace(x.WorkCode) && SharedUtils.IsWorkCodeMovement(x.WorkCode))
                .Select(x => x.WorkCode.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Task records serve only for the ExtraInfo name lookup, as in the previous method.
            List<TaskManagementDto> allTaskManagements = pLogic.Database.GetTaskManagementListByCodes(allTaskWorkCodes);

            foreach (Guid idEmployee in idEmployeeList)
            {
                // Ids missing from EmployeeDetails.EmployeeList are skipped, including their rows.
                EmployeeAggregateDto employee = pLogic.EmployeeDetails.EmployeeList.FirstOrDefault(x => x.IdEmployees == idEmployee);

                if (employee == null)
                {
                    continue;
                }

                TimeSpan employeeTotalMinutes = TimeSpan.Zero;

                // One iteration per calendar day; day starts at midnight of startDate and steps by
                // whole days.
                for (DateTime day = startDate; day <= endDate; day = day.AddDays(1))
                {
                    DateTime intervalStart = day.Date;
                    DateTime intervalEnd = SharedUtils.GetEndDay(day);

                    List<MovementDto> dayMovements = allEmployeeMovements
                        .Where(x =>
                            x.IdEmployee == idEmployee &&
                            SharedUtils.IsWorkCodeMovement(x.WorkCode) &&
                            x.Date >= intervalStart &&
                            x.Date <= intervalEnd)
                        .OrderBy(x => x.Date)
                        .ToList();

                    // Days with work-code movements give one row per work code; days without give
                    // a blank row only when AllDaysInReports is set.
                    if (dayMovements.Count > 0)
                    {
                        foreach (var group in dayMovements.GroupBy(x => x.WorkCode))
                        {
                            string workCode = group.Key;
                            string taskName = allTaskManagements.FirstOrDefault(t => string.Equals(t.Code, workCode, StringComparison.OrdinalIgnoreCase))?.Name ?? string.Empty;

                            List<DateTime> movementsDateList = group
                                .Select(x => SharedUtils.GetDateTime(x.Date, pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements))
                                .OrderBy(x => x)
                                .ToList();

                            string[] movEntries = new string[5];
                            string[] movExits = new string[5];

                            // state tracks progress through five start/stop pairs: an even value
                            // 2k means k pairs have been reached, an odd value 2k+1 means pair k
                            // has a start waiting for its stop. Pair k keeps its start in
                            // movDates[2k] and its stop in movDates[2k+1].
                            int state = 0;
                            DateTime[] movDates = new DateTime[10];
                            // Every slot starts at a year-2000 placeholder; the totals below treat
                            // a slot still holding that year as never filled.
                            for (int j = 0; j < 10; j++)
                            {
                                movDates[j] = new DateTime(2000, 1, 1);
                            }

                            for (int i = 0; i < movementsDateList.Count; i++)
                            {
                                // The type is read from the group at position i and the time from
                                // movementsDateList at i; this match holds only while GetDateTime
                                // leaves the group's Date order unchanged.
                                Guid movementType = group.ElementAt(i).MovimentType;

                                // TaskStart and ExitToExteriorWork both open a pair, TaskStop and
                                // EntryAfterExteriorWork both close one, and any other type is
                                // ignored.
                                if (movementType == Oids.idMovimentsTypeTaskStart || movementType == Oids.idMovimentsTypeExitToExteriorWork)
                                {
                                    // In state 9 or 10 a start matches no case and is ignored, so
                                    // at most five pairs are recorded and later movements add
                                    // nothing.
                                    switch (state)
                                    {
                                        case 0:
                                            movDates[0] = movementsDateList[i];
                                            movEntries[0] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 1;
                                            break;
                                        // A start while a pair is still open moves on to the next
                                        // pair, leaving the earlier pair without a stop, so its
                                        // time is not counted.
                                        case 1:
                                        case 2:
                                            movDates[2] = movementsDateList[i];
                                            movEntries[1] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 3;
                                            break;
                                        case 3:
                                        case 4:
                                            movDates[4] = movementsDateList[i];
                                            movEntries[2] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 5;
                                            break;
                                        case 5:
                                        case 6:
                                            movDates[6] = movementsDateList[i];
                                            movEntries[3] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 7;
                                            break;
                                        case 7:
                                        case 8:
                                            movDates[8] = movementsDateList[i];
                                            movEntries[4] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 9;
                                            break;
                                    }
                                }
                                else if (movementType == Oids.idMovimentsTypeTaskStop || movementType == Oids.idMovimentsTypeEntryAfterExteriorWork)
                                {
                                    // In state 10 a stop matches no case and is ignored.
                                    switch (state)
                                    {
                                        // A stop with no open pair fills the stop slot of the
                                        // current pair without a start, so that pair is shown but
                                        // its start stays at the placeholder and adds no time.
                                        case 0:
                                        case 1:
                                            movDates[1] = movementsDateList[i];
                                            movExits[0] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 2;
                                            break;
                                        case 2:
                                        case 3:
                                            movDates[3] = movementsDateList[i];
                                            movExits[1] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 4;
                                            break;
                                        case 4:
                                        case 5:
                                            movDates[5] = movementsDateList[i];
                                            movExits[2] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 6;
                                            break;
                                        case 6:
                                        case 7:
                                            movDates[7] = movementsDateList[i];
                                            movExits[3] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 8;
                                            break;
                                        case 8:
                                        case 9:
                                            movDates[9] = movementsDateList[i];
                                            movExits[4] = Utils.DateTimeToStringOnlyHourAbbreviated(movementsDateList[i], false);
                                            state = 10;
                                            break;
                                    }
                                }
                            }

                            // An odd state means the last pair has a start but no stop on this
                            // day.
                            if (state == 1 || state == 3 || state == 5 || state == 7 || state == 9)
                            {
                                // Looks for the earliest stop-type movement of the same code,
                                // ignoring case, after intervalEnd and up to intervalEnd plus one
                                // day.
                                MovementDto taskStopOnSpecifiedDayOrNextDay = allEmployeeMovements
                                    .Where(x =>
                                        x.IdEmployee == idEmployee &&
                                        SharedUtils.IsWorkCodeMovement(x.WorkCode) &&
                                        x.WorkCode.Equals(workCode, StringComparison.OrdinalIgnoreCase) &&
                                        x.Date > intervalEnd && x.Date <= intervalEnd.AddDays(1) &&
                                        (x.MovimentType == Oids.idMovimentsTypeTaskStop || x.MovimentType == Oids.idMovimentsTypeEntryAfterExteriorWork))
                                    .OrderBy(x => x.Date)
                                    .FirstOrDefault();

                                if (taskStopOnSpecifiedDayOrNextDay != null)
                                {
                                    DateTime endDate2 = SharedUtils.GetDateTime(taskStopOnSpecifiedDayOrNextDay.Date, pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                    // The "*" suffix marks a stop taken from the following day.
                                    string endStr = Utils.DateTimeToStringOnlyHourAbbreviated(endDate2, false) + "*";

                                    // Only odd states reach this switch; each closes the open pair
                                    // exactly as a same-day stop would.
                                    switch (state)
                                    {
                                        case 0:
                                        case 1:
                                            movDates[1] = endDate2;
                                            movExits[0] = endStr;
                                            state = 2;
                                            break;
                                        case 2:
                                        case 3:
                                            movDates[3] = endDate2;
                                            movExits[1] = endStr;
                                            state = 4;
                                            break;
                                        case 4:
                                        case 5:
                                            movDates[5] = endDate2;
                                            movExits[2] = endStr;
                                            state = 6;
                                            break;
                                        case 6:
                                        case 7:
                                            movDates[7] = endDate2;
                                            movExits[3] = endStr;
                                            state = 8;
                                            break;
                                        case 8:
                                        case 9:
                                            movDates[9] = endDate2;
                                            movExits[4] = endStr;
                                            state = 10;
                                            break;
                                    }
                                }
                            }

                            TimeSpan totalTimeInterval = TimeSpan.Zero;

                            // A pair counts only if state has gone past it and both of its slots
                            // were filled. Example: start 08:00, stop 12:00, start 13:00, stop
                            // 17:30 pass through states 1, 2, 3, 4 and give 4h + 4h30 = 8h30
                            // before rounding; a lone stop in state 0 reaches state 2, but pair 0
                            // is skipped because movDates[0] still holds the placeholder.
                            if (state >= 2 && movDates[0].Year != 2000 && movDates[1].Year != 2000)
                            {
                                totalTimeInterval = totalTimeInterval.Add(movDates[1] - movDates[0]);
                            }

                            if (state >= 4 && movDates[2].Year != 2000 && movDates[3].Year != 2000)
                            {
                                totalTimeInterval = totalTimeInterval.Add(movDates[3] - movDates[2]);
                            }

                            if (state >= 6 && movDates[4].Year != 2000 && movDates[5].Year != 2000)
                            {
                                totalTimeInterval = totalTimeInterval.Add(movDates[5] - movDates[4]);
                            }

                            if (state >= 8 && movDates[6].Year != 2000 && movDates[7].Year != 2000)
                            {
                                totalTimeInterval = totalTimeInterval.Add(movDates[7] - movDates[6]);
                            }

                            if (state >= 10 && movDates[8].Year != 2000 && movDates[9].Year != 2000)
                            {
                                totalTimeInterval = totalTimeInterval.Add(movDates[9] - movDates[8]);
                            }

                            // Rounded per row; the employee total sums the rounded values.
                            totalTimeInterval = Utils.RoundTaskTime(pLogic, totalTimeInterval);

                            // The row is added even with zero time, for example a lone start with
                            // no stop found on either day.
                            result.Rows.Add(new EmployeeTaskManagementReportRowsViewModel
                            {
                                IdEmployee = idEmployee,
                                Date = day,
                                WeekDayName = Utils.GetWeekDayName(day, 0),
                                MovEntry1 = movEntries[0] ?? string.Empty,
                                MovExit1 = movExits[0] ?? string.Empty,
                                MovEntry2 = movEntries[1] ?? string.Empty,
                                MovExit2 = movExits[1] ?? string.Empty,
                                MovEntry3 = movEntries[2] ?? string.Empty,
                                MovExit3 = movExits[2] ?? string.Empty,
                                MovEntry4 = movEntries[3] ?? string.Empty,
                                MovExit4 = movExits[3] ?? string.Empty,
                                MovEntry5 = movEntries[4] ?? string.Empty,
                                MovExit5 = movExits[4] ?? string.Empty,
                                EfectiveHours = SharedUtils.TimeSpanToHourFormat(totalTimeInterval),
                                ExtraInfo = taskName
                            });

                            employeeTotalMinutes = employeeTotalMinutes.Add(totalTimeInterval);
                        }
                    }
                    else
                    {
                        // Days without work-code movements appear as empty rows with "00:00" only
                        // when AllDaysInReports is set; such rows add nothing to the employee
                        // total.
                        if (pLogic.Parameters.ParametersDto.AllDaysInReports)
                        {
                            result.Rows.Add(new EmployeeTaskManagementReportRowsViewModel
                            {
                                IdEmployee = idEmployee,
                                Date = day,
                                WeekDayName = Utils.GetWeekDayName(day, 0),
                                MovEntry1 = string.Empty,
                                MovExit1 = string.Empty,
                                MovEntry2 = string.Empty,
                                MovExit2 = string.Empty,
                                MovEntry3 = string.Empty,
                                MovExit3 = string.Empty,
                                MovEntry4 = string.Empty,
                                MovExit4 = string.Empty,
                                MovEntry5 = string.Empty,
                                MovExit5 = string.Empty,
                                EfectiveHours = "00:00",
                                ExtraInfo = string.Empty
                            });
                        }
                    }
                }

                // Only employees with positive total time get a summary entry, even though their
                // zero rows were already added.
                if (employeeTotalMinutes.TotalMinutes > 0)
                {
                    result.TaskManagement.Add(new EmployeeTaskManagementReportTaskViewModel
                    {
                        IdEmployee = idEmployee,
                        Number = employee.Number,
                        Name = employee.Name,
                        DepName = employee.DepartmentName,
                        RhEmployeeNumber = employee.RhEmployeeNumber,
                        TotalEfectiveHours = employeeTotalMinutes
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Converts a movement's Date with the IgnoreSecondsOfMovements setting; used as a method
        /// group in GetEmployeeTaskManagementReport, while the other two methods inline the same
        /// call.
        /// </summary>
        private DateTime GetMovementDateTime(MovementDto m)
        {
            return SharedUtils.GetDateTime(m.Date, pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
        }
    }
}
