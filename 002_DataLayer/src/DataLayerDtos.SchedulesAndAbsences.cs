/*
 * Reads employee profiles, month schedules, schedule changes and requests, scales, breaks,
 * absences and reasons from SQL. It builds each query as text with the ids and dates interpolated,
 * then runs it through GenericRepository. Most methods take a list of employee ids plus a date
 * range, and return an empty list without touching the database when that list is null or empty.
 * GetEmployeeProfileSchedulesListDto first calls GetEmployeeProfileListDto to learn which profile
 * covers each day, then builds one SELECT per employee with one column per day and joins them with
 * UNION ALL. The absence methods split each joined row into an AbsenceDto and a ReasonDto at a
 * marker column.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;

namespace DataLayer
{
    public partial class DataLayerDtos
    {


        /// <summary>
        /// Returns one item per enabled, not-deleted employee, whose Schedule maps each day of the
        /// range to the Guid stored in that day's column of the active profile's month schedule. It
        /// uses Guid.Empty when no profile covers the day or the value is missing or not a Guid.
        /// Ids whose employee fails the WHERE filter yield no item.
        /// </summary>
        public List<EmployeeProfileSchedulesDto> GetEmployeeProfileSchedulesListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<EmployeeProfileSchedulesDto>();
            }


            // Fetches every profile assignment overlapping the range for all employees at once, so
            // the per-day lookups below run in memory instead of querying per day.
            var employeeProfileDto = this.GetEmployeeProfileListDto(idEmployeesList, startDate, endDate);
            List<string> queries = new List<string>();

            foreach (var id in idEmployeesList)
            {
                var columns = new List<string>();
                var joins = new List<string>();
                // Each month segment gets its own alias pair (pms1/ms1, pms2/ms2, ...); the
                // counter restarts per employee because each employee gets a separate SELECT.
                int joinIndex = 1;

                var currentDate = startDate;

                // The inner loop advances currentDate across a whole covered segment, so this
                // outer loop runs once per segment or once per uncovered day.
                while (currentDate <= endDate)
                {



                    // Takes the first assignment, in the dataInit order of the profile query,
                    // whose inclusive DataInit..DataEnd contains the day; when assignments
                    // overlap, the earlier-starting one wins.
                    var profileRow = employeeProfileDto
                        .AsEnumerable()
                        .FirstOrDefault(row => row.IdEmployee == id && currentDate >= row.DataInit && currentDate <= row.DataEnd);

                    if (profileRow != null)
                    {

                        var idProfile = profileRow.IdProfile;
                        var profileEndDate = profileRow.DataEnd;

                        // calcula o fim do mês dentro do período
                        DateTime monthEnd = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(1);
                        // A segment ends at the earlier of the month's last day and endDate.
                        // Starting on day 20 of a 31-day month with endDate in a later month,
                        // monthEnd is the 1st of the next month and localEndDate is day 31. With
                        // endDate on day 25 of the same month, it is day 25. Clipping to
                        // profileEndDate below makes the next outer pass look up the profile
                        // again.
                        DateTime localEndDate = monthEnd <= endDate ? monthEnd.AddDays(-1) : endDate;

                        // garante que não ultrapasse o profileEndDate
                        if (localEndDate > profileEndDate)
                            localEndDate = profileEndDate;

                        // adiciona join para o mês específico
                        joins.Add($@"
            LEFT JOIN ProfileMonthSchedules pms{joinIndex} ON pms{joinIndex}.idProfile = '{idProfile}' AND pms{joinIndex}.deletedAt IS NULL AND pms{joinIndex}.year = {currentDate.Year} AND pms{joinIndex}.month = {currentDate.Month}
            LEFT JOIN MonthSchedules ms{joinIndex} ON ms{joinIndex}.idMonthSchedules = pms{joinIndex}.idMonthSchedules");

                        // gera colunas para cada dia no intervalo correto
                        while (currentDate <= localEndDate)
                        {
                            // The day number picks the dayN column of the joined month row, and
                            // the alias is the ISO date so the column can be parsed back into a
                            // date when reading results.
                            var dayColumn = $"ms{joinIndex}.day{currentDate.Day} as [{currentDate:yyyy-MM-dd}]";
                            columns.Add(dayColumn);
                            currentDate = currentDate.AddDays(1);
                        }

                        // Incremented only when a join was added, so aliases stay contiguous and
                        // match the joins list.
                        joinIndex++;
                    }
                    else
                    {
                        // A day with no covering profile still gets a column, a literal empty
                        // Guid. Every branch of the UNION ALL must have the same number of
                        // columns, in the same date order.
                        var guidZerado = $"'{Guid.Empty}' as [{currentDate:yyyy-MM-dd}]";
                        columns.Add(guidZerado);
                        currentDate = currentDate.AddDays(1);
                    }


                }

                // When startDate is after endDate no day columns exist, and no leading comma is
                // added, so the SELECT stays valid.
                var dynamicColumns = columns.Count > 0 ? ", " + string.Join(", ", columns) : string.Empty;

                // The joins are LEFT, so the employee row is kept even when a month has no
                // schedule; its day columns then come back NULL.
                var query = $@"
            SELECT e.idEmployees, 
                e.number, 
                e.name{dynamicColumns}
            FROM Employees e
                {string.Join(Environment.NewLine, joins)}
            WHERE e.deletedAt IS NULL 
                AND e.enable = 1
                AND e.idEmployees = '{id}'";

                queries.Add(query);
            }


            // All employees are fetched in one round trip. Result column names come from the first
            // branch, which lines up because every branch lists the same dates in the same order.
            var unionQuery = string.Join(" UNION ALL ", queries);
            var result = "SET DATEFORMAT ymd;\r\n" +
                "                " + @unionQuery;

            // Rows come back as dynamic Dapper rows, which can also be enumerated as
            // IDictionary<string, object> for the column walk below.
            var results = GenericRepository.QueryCustom<object>(result);

            var list = new List<EmployeeProfileSchedulesDto>();

            foreach (dynamic row in results)
            {
                var item = new EmployeeProfileSchedulesDto
                {
                    IdEmployees = Guid.Parse(row.idEmployees.ToString()),
                    Number = int.Parse(row.number.ToString()),
                    Name = row.name.ToString()
                };

                // Every column is visited, but only names that parse as dates enter Schedule, so
                // idEmployees, number and name are skipped.
                foreach (var kvp in row as IDictionary<string, object>)
                {
                    if (DateTime.TryParse(kvp.Key, out var parsedDate))
                    {
                        // NULL from an unmatched LEFT JOIN, empty text and non-Guid text all
                        // become Guid.Empty.
                        if (kvp.Value != null && !string.IsNullOrEmpty(kvp.Value.ToString()) && Guid.TryParse(kvp.Value.ToString(), out var parsedGuid))
                        {
                            item.Schedule[parsedDate] = parsedGuid;
                        }
                        else
                        {
                            item.Schedule[parsedDate] = Guid.Empty;
                        }
                    }
                }

                list.Add(item);
            }

            return list;
        }


        /// <summary>
        /// Returns assignments that start on or before endDate and end on or after startDate, i.e.
        /// that overlap the range. Assignments that are deleted, or whose profile is deleted, are
        /// left out. The order by employee then dataInit decides which assignment
        /// GetEmployeeProfileSchedulesListDto picks when several cover a day.
        /// </summary>
        public List<EmployeeProfileDto> GetEmployeeProfileListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<EmployeeProfileDto>();
            }

            var query = $@"
                SELECT ep.*
                FROM EmployeeProfile ep
                JOIN Profile p ON ep.idProfile = p.idProfile
                WHERE ep.deletedAt IS NULL AND p.deletedAt IS NULL 
                    AND ep.idEmployee in ({SharedUtils.ListGuidToStringSql(idEmployeesList)})                     
                    AND ep.dataInit <= '{SharedUtils.DateTimeToString(endDate)}' 
                    AND ep.dataEnd >= '{SharedUtils.DateTimeToString(startDate)}'
                ORDER BY ep.idEmployee, ep.dataInit";

            var itens = GenericRepository.QueryCustom<EmployeeProfileDto>(query).ToList();

            return itens;
        }

        /// <summary>
        /// Keeps only changes with status 1 whose date falls within the inclusive range, ordered by
        /// employee then date.
        /// </summary>
        public List<ScheduleChangeDto> GetScheduleChangeListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<ScheduleChangeDto>();
            }

            var query = $@"
                SELECT sc.*
                FROM SchedulesChanges sc
                WHERE sc.deletedAt IS NULL AND sc.status = 1
                    AND sc.idEmployee in ({SharedUtils.ListGuidToStringSql(idEmployeesList)})                     
                    AND sc.date BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}' 
                ORDER BY sc.idEmployee, sc.date";

            var itens = GenericRepository.QueryCustom<ScheduleChangeDto>(query).ToList();

            return itens;
        }

        /// <summary>
        /// A request matches when either target is in the list, so one naming two listed employees
        /// is returned once. Both status and statusSuperior must be 1. Rows are ordered by the
        /// first target only.
        /// </summary>
        public List<ScheduleChangeRequestDto> GetScheduleChangeRequestListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<ScheduleChangeRequestDto>();
            }

            string idsStr = SharedUtils.ListGuidToStringSql(idEmployeesList);
            var query = $@"
                SELECT sc.*
                FROM SchedulesChangesRequests sc
                WHERE sc.deletedAt IS NULL AND sc.status = 1 AND sc.statusSuperior = 1
                    AND (sc.idEmployeesTarget1 in ({idsStr}) OR sc.idEmployeesTarget2 in ({idsStr}))
                    AND sc.date BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}' 
                ORDER BY sc.idEmployeesTarget1, sc.date";

            var itens = GenericRepository.QueryCustom<ScheduleChangeRequestDto>(query).ToList();

            return itens;
        }

        /// <summary>
        /// Returns non-deleted scale rows for the listed employees with a date inside the inclusive
        /// BETWEEN range, ordered by employee and date.
        /// </summary>
        public List<ScaleDto> GetScaleListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<ScaleDto>();
            }

            var query = $@"SET DATEFORMAT ymd
                SELECT s.*
                FROM Scale s
                WHERE s.deletedAt IS NULL
                    AND s.idEmployees in ({SharedUtils.ListGuidToStringSql(idEmployeesList)}) 
                    AND s.date BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}'
                ORDER BY s.idEmployees, s.date ";

            var itens = GenericRepository.QueryCustom<ScaleDto>(query).ToList();

            return itens;
        }

        /// <summary>
        /// Has no id-list guard. The inner join to BreakType drops breaks whose type is missing or
        /// deleted, and results are ordered by exitHour.
        /// </summary>
        public List<BreakDto> GetBreakListDtoBySchedule(Guid idSchedules)
        {
            var query = $@"
                SET DATEFORMAT ymd
                SELECT b.*
                FROM Breaks b
                JOIN BreakType bt ON bt.idBreakType = b.breakType
                WHERE b.deletedAt IS NULL AND bt.deletedAt IS NULL 
                  AND b.idSchedules = '{idSchedules}'
                ORDER BY b.exitHour";

            var itens = GenericRepository.QueryCustom<BreakDto>(query).ToList();

            return itens;
        }

        /// <summary>
        /// A null or empty reasonList adds no reason filter. countAbsenteeismOption 1 keeps reasons
        /// with countAbsenteeism = 1, 2 keeps those with 0, and any other value adds no filter.
        /// Only absences approved at both levels are returned.
        /// </summary>
        public List<AbsenceWithReasonDto> GetAbsencesWithReasonListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, List<Guid> reasonList = null, int countAbsenteeismOption = 0)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<AbsenceWithReasonDto>();
            }

            string queryReason = "";

            if (reasonList != null && reasonList.Any())
            {
                queryReason = $@" AND a.reason IN ({SharedUtils.ListGuidToStringSql(reasonList)})";
            }

            string countAbsenteeismQuery = "";
            switch (countAbsenteeismOption)
            {
                case 1:
                    countAbsenteeismQuery = @" AND r.countAbsenteeism = 1";
                    break;
                case 2:
                    countAbsenteeismQuery = @" AND r.countAbsenteeism = 0";
                    break;
            }

            // The empty Split1 column marks where the reason columns begin. The subquery counts
            // the absence's non-deleted justifications. An absence is included when its startDate,
            // endDate or dateOfProccess falls inside the range.
            var query = $@"
                SET DATEFORMAT ymd;
                SELECT a.*,
                    '' AS Split1, r.*,
                    (SELECT COUNT(*) FROM AbsencesJustification aj WHERE aj.deletedAt IS NULL AND aj.idAbsences = a.idAbsences) AS justificationsCount
                FROM Absences a
                JOIN Reasons r ON a.reason = r.idReasons
                WHERE a.deletedAt IS NULL
                    AND a.approved = 1 
                    AND a.approvedBySuperior = 1
                    AND a.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                    {queryReason}
                    {countAbsenteeismQuery}
                    AND (
                        a.startDate BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}'
                        OR a.endDate BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}'
                        OR a.dateOfProccess BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}'
                    )
                ORDER BY a.idEmployees, a.startDate";

            // The lambda expects the split objects in the order of the Type array: absence,
            // reason, then the count. The split string names the columns where the second and
            // third objects start.
            var itens = GenericRepository.QueryMultipleObjects<AbsenceWithReasonDto>(query, new Type[] { typeof(AbsenceDto), typeof(ReasonDto), typeof(int) }, (objects) =>
            {
                var absence = (AbsenceDto)objects[0];
                var reason = (ReasonDto)objects[1];
                var justificationsCount = (int)objects[2];
                return new AbsenceWithReasonDto { Absence = absence, Reason = reason, JustificationsCount = justificationsCount };

            }, null, "Split1,justificationsCount").ToList();
            return itens;
        }

        /// <summary>
        /// Selects absences missing either approval flag. It reads no justification count, so
        /// JustificationsCount keeps its default value.
        /// </summary>
        public List<AbsenceWithReasonDto> GetAbsencesWithReasonListDtoNotApproved(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<AbsenceWithReasonDto>();
            }

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT a.*, '' AS Split1, r.*
                FROM Absences a
                JOIN Reasons r ON a.reason = r.idReasons
                WHERE a.deletedAt IS NULL
                    AND (a.approved = 0 OR a.approvedBySuperior = 0)
                    AND a.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                    AND (
                        a.startDate BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}'
                        OR a.endDate BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}'
                        OR a.dateOfProccess BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}'
                    )
                ORDER BY a.idEmployees, a.startDate";

            var itens = GenericRepository.QueryMultipleObjects<AbsenceWithReasonDto>(query, new Type[] { typeof(AbsenceDto), typeof(ReasonDto) }, (objects) =>
            {
                var absence = (AbsenceDto)objects[0];
                var reason = (ReasonDto)objects[1];
                return new AbsenceWithReasonDto { Absence = absence, Reason = reason };

            }, null, "Split1").ToList();
            return itens;
        }
        /// <summary>
        /// Returns reasons linked to the user through UsersReasons, skipping deleted reasons or
        /// links, sorted by name.
        /// </summary>
        public List<ReasonDto> GetReasonListDtoByUser(Guid idUsers)
        {
            var query = $@"
                SET DATEFORMAT ymd;
                SELECT r.*
                FROM Reasons AS r
                JOIN UsersReasons AS ur ON r.idReasons = ur.idReasons
                WHERE r.deletedAt IS NULL AND ur.deletedAt IS NULL AND ur.idUsers = '{idUsers}'
                ORDER BY r.name";

            var itens = GenericRepository.QueryCustom<ReasonDto>(query).ToList();

            return itens;
        }
    }
}
