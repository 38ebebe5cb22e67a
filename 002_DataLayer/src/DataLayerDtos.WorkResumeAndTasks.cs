/*
 * Loads daily work summaries, extra hours, task records, task-coded movements and warning-read
 * reports. Each method builds SQL text with its ID lists and date bounds inlined, then maps the
 * rows to DTOs through GenericRepository. Most methods return an empty list without querying when
 * their required ID list is null or empty. GetWorkResumeAggregate runs one multi-mapped query,
 * fetches movements, vacations, absences and WorkResume extra hours (via
 * GetWorkResumeExtraHoursListDto) in separate calls, and attaches them to each row in memory.
 * Dates are written as yyyy-MM-dd HH:mm:ss, and each query starts with SET DATEFORMAT ymd so SQL
 * Server reads them year first.
 */
using Dapper;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using time.track.logic.Dtos;
using time.track.utils.ReportViewModel;
using time.track.utils.ViewModels;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        /// <summary>
        /// Builds one aggregate per matching WorkResume row with its work information, employee,
        /// department, schedule and approved hour package, then fills per-day movements, vacations,
        /// absences and extra-hour rows. The boolean flags only add WHERE clauses or change the
        /// sort, and they combine with AND.
        /// </summary>
        public List<WorkResumeAggregateDto> GetWorkResumeAggregate(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, bool onlyWithErrors = false, bool orderDesc = false, bool onlyExtraHoursApproved = false, bool onlyExtraHoursGreaterThan0 = false, bool errorsAndNotApproved = false, bool onlyValidated = false)
        {
            #region SQL QUERY
            // With no employees there is nothing to put inside the IN (...) list, so the method
            // returns early and never reaches the database.
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<WorkResumeAggregateDto>();

            var querySQLEmployeesIds = $"AND wr.idEmployee in ({SharedUtils.ListGuidToStringSql(idEmployeesList)})";

            // onlyWithErrors wins over errorsAndNotApproved. With both true, only the
            // fault/hasExceptions clause is added. With only errorsAndNotApproved true, days with
            // any pending movement, absence or vacation approval are also kept.
            var querySQLOnlyWithErrors = onlyWithErrors ? "AND (fault = '1' OR hasExceptions = '1')" : errorsAndNotApproved ? "AND (fault = '1' OR hasExceptions = '1' OR hasMovementsToApprove = '1' OR hasAbsencesToApprove = '1' OR hasVacationsToApprove = '1')" : "";

            // The direction flag only affects the date. Rows stay grouped by employee number
            // ascending either way.
            var querySQLOrderBy = orderDesc ? "ORDER BY e.number, wr.date DESC" : "ORDER BY e.number, wr.date";

            var querySQLOnlyExtraHoursApproved = onlyExtraHoursApproved ?
                " AND wr.extraHoursAproved = 1 " : "";

            // Turns the time-of-day value in extraHours into whole minutes, so 01:30 gives 60 + 30
            // = 90 and passes. Seconds are ignored, so 00:00:45 gives 0 and the row is dropped.
            var querySQLOnlyExtraHoursGreaterThan0 = onlyExtraHoursGreaterThan0 ?
                " AND CAST(DATEPART(hour, wr.[extraHours]) as float) * 60 + CAST(DATEPART(minute, wr.[extraHours]) as float) > 0 " : "";

            var querySQLOnlyValidated = onlyValidated ? " AND wr.closed = 1 " : "";

            // The empty columns Split1 to Split5 mark where each mapped object starts, and their
            // order must match the splitOn string and the Type array below. The hour-package join
            // matches on calendar day and keeps only approved, undeleted packages justified by the
            // employee. Each such package yields its own result row, so one day can appear more
            // than once. BETWEEN includes both endpoints.
            var querySQL = $@"
                SET DATEFORMAT ymd;

                SELECT wr.*, '' AS Split1, wi.*, '' AS Split2, e.*, '' AS Split3, dep.*, '' AS Split4, s.*, '' AS Split5, hpr.*
                FROM WorkResume wr
                LEFT JOIN WorkInformation wi ON wi.idWorkInformation = wr.idWorkInformation
                LEFT JOIN Employees e ON e.idEmployees = wr.idEmployee
                LEFT JOIN Department dep ON dep.idDepartment = e.idDepartment
                LEFT JOIN Schedules s ON s.idSchedules = wr.idSchedule
                LEFT JOIN HoursPackageResume hpr ON CAST(wr.date as date) = CAST(hpr.date as date) AND wr.idEmployee = hpr.idEmployee AND hpr.approved = 1 AND hpr.deletedAt IS NULL AND hpr.justificationByEmployee = 1
                WHERE wr.deletedAt IS NULL AND e.deletedAt IS NULL AND wr.date BETWEEN '{startDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND '{endDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' {querySQLEmployeesIds} {querySQLOnlyWithErrors} {querySQLOnlyExtraHoursApproved} {querySQLOnlyExtraHoursGreaterThan0} {querySQLOnlyValidated}
                {querySQLOrderBy};
            ";

            // The objects array follows the order of the Type array, so the casts by index must
            // stay in step with it and with the SELECT column groups.
            var workResumeAggregateUngroupedList = GenericRepository.QueryMultipleObjects<WorkResumeAggregateDto>(querySQL, new Type[] { typeof(WorkResumeDto), typeof(WorkInformationDto), typeof(EmployeeDto), typeof(DepartmentDto), typeof(ScheduleDto), typeof(HourPackageResumeDto) }, objects =>
            {
                var wr = (WorkResumeDto)objects[0];
                var wi = (WorkInformationDto)objects[1];
                var employee = (EmployeeDto)objects[2];
                var department = (DepartmentDto)objects[3];
                var schedule = (ScheduleDto)objects[4];
                var hourPackageResume = (HourPackageResumeDto)objects[5];

                return new WorkResumeAggregateDto
                {
                    WorkResume = wr,
                    WorkInformation = wi,
                    Employee = employee,
                    Department = department,
                    Schedule = schedule,
                    HoursPackageResume = hourPackageResume
                };
            }, null, "Split1,Split2,Split3,Split4,Split5").ToList();
            #endregion

            // The related data is fetched once for the whole employee list and date range and then
            // matched per row in memory, instead of one query per day. These calls ignore the
            // optional filters above, so they can return records for days that were filtered out.
            var movementDtoList = GetMovementListDto(idEmployeesList, startDate, endDate);
            var vacationDtoList = GetVacationListDto(idEmployeesList, startDate, endDate);
            var absenceDtoList = GetAbsencesWithReasonListDto(idEmployeesList, startDate, endDate);
            // If the main query returned no rows, this list is empty, and
            // GetWorkResumeExtraHoursListDto returns an empty list without querying.
            var idWorkResumeList = workResumeAggregateUngroupedList.Select(x => x.WorkResume.IdWorkResume).ToList();
            var workResumeExtraHoursDtoList = GetWorkResumeExtraHoursListDto(idWorkResumeList);


            // Each row scans every related list in full, so the cost grows with rows times related
            // records.
            foreach (var item in workResumeAggregateUngroupedList)
            {
                var workResumeDto = item.WorkResume;

                // Movements are matched on the summary's own StartOfDay to EndOfDay window, both
                // ends inclusive, not on the calendar date. A movement that falls in two
                // overlapping windows is attached to both days.
                item.Moviments = movementDtoList.
                    Where(x => x.IdEmployee == item.Employee.IdEmployees && x.Date >= workResumeDto.StartOfDay && x.Date <= workResumeDto.EndOfDay).ToList();

                // Vacations and absences are matched by calendar date only, comparing the date
                // part of DateOfProccess with the summary's Date.
                item.Vacations = vacationDtoList.
                    Where(x => x.IdEmployees == item.Employee.IdEmployees && x.DateOfProccess.Date == workResumeDto.Date.Date).ToList();

                item.Absences = absenceDtoList.
                    Where(x => x.Absence.IdEmployees == item.Employee.IdEmployees && x.Absence.DateOfProccess.Date == workResumeDto.Date.Date).ToList();

                // Extra-hour rows link directly by WorkResume ID, so no date comparison is needed.
                item.WorkResumeExtraHours = workResumeExtraHoursDtoList.
                    Where(x => x.IdWorkResume == workResumeDto.IdWorkResume).ToList();
            }

            // The rows built by the query are returned, now carrying the related lists attached in
            // the loop.
            return workResumeAggregateUngroupedList;
        }

        /// <summary>
        /// Lighter variant of GetWorkResumeAggregate without the optional filters. It maps only the
        /// WorkResume and the matching approved hour package into each view model. The Employees
        /// join is still needed for the deleted-employee filter and the ordering by employee
        /// number.
        /// </summary>
        public List<EmployeeTreatmentViewModel> GetWorkResumeEmployeeTreatmentViewModel(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            #region SQL QUERY
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeTreatmentViewModel>();

            var querySQLEmployeesIds = $"AND wr.idEmployee in ({SharedUtils.ListGuidToStringSql(idEmployeesList)})";

            var querySQL = $@"
                SET DATEFORMAT ymd;

                SELECT wr.*, '' AS Split1, hpr.*
                FROM WorkResume wr
                LEFT JOIN WorkInformation wi ON wi.idWorkInformation = wr.idWorkInformation
                LEFT JOIN Employees e ON e.idEmployees = wr.idEmployee
                LEFT JOIN Department dep ON dep.idDepartment = e.idDepartment
                LEFT JOIN Schedules s ON s.idSchedules = wr.idSchedule
                LEFT JOIN HoursPackageResume hpr ON CAST(wr.date as date) = CAST(hpr.date as date) AND wr.idEmployee = hpr.idEmployee AND hpr.approved = 1 AND hpr.deletedAt IS NULL AND hpr.justificationByEmployee = 1
                WHERE wr.deletedAt IS NULL AND e.deletedAt IS NULL AND wr.date BETWEEN '{startDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND '{endDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND wr.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY e.number, wr.date;
            ";

            // One split point gives two objects per row. A day with several qualifying hour
            // packages produces several view models.
            var workResumeAggregateUngroupedList = GenericRepository.QueryMultipleObjects<EmployeeTreatmentViewModel>(querySQL, new Type[] { typeof(WorkResumeDto), typeof(HourPackageResumeDto) }, objects =>
            {
                var wr = (WorkResumeDto)objects[0];
                var hourPackageResume = (HourPackageResumeDto)objects[1];

                return new EmployeeTreatmentViewModel
                {
                    WorkResume = wr,
                    HourPackageResume = hourPackageResume
                };
            }, null, "Split1").ToList();
            #endregion

            return workResumeAggregateUngroupedList;            
        }

        /// <summary>
        /// Returns the undeleted WorkResumeExtraHours rows for the given summary IDs, ordered by
        /// idWorkResume. GetWorkResumeAggregate uses it to attach extra hours per day.
        /// </summary>
        public List<WorkResumeExtraHourDto> GetWorkResumeExtraHoursListDto(List<Guid> idWorkResumeList)
        {
            if (idWorkResumeList == null || !idWorkResumeList.Any())
                return new List<WorkResumeExtraHourDto>();

            var querySQL = $@"
                SET DATEFORMAT ymd;
                SELECT weh.*
                FROM WorkResumeExtraHours weh
                WHERE weh.deletedAt IS NULL
                  AND weh.idWorkResume IN ({SharedUtils.ListGuidToStringSql(idWorkResumeList)})
                ORDER BY weh.idWorkResume";

            return GenericRepository.QueryCustom<WorkResumeExtraHourDto>(querySQL).ToList();
        }

        /// <summary>
        /// Returns undeleted ExtraHours rows for the employees whose date falls in the inclusive
        /// range, oldest first.
        /// </summary>
        public List<ExtraHourDto> GetExtraHoursListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<ExtraHourDto>();

            var querySQL = $@"
                SET DATEFORMAT ymd;
                SELECT eh.*
                FROM ExtraHours eh
                WHERE eh.deletedAt IS NULL
                    AND eh.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                    AND eh.date BETWEEN '{startDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND '{endDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}'
                ORDER BY eh.date";

            return GenericRepository.QueryCustom<ExtraHourDto>(querySQL).ToList();
        }

        /// <summary>
        /// Fetches undeleted tasks by their own IDs. IDs with no live row simply produce no result.
        /// </summary>
        public List<TaskManagementDto> GetTaskManagementList(List<Guid> idTaskManagementList)
        {
            if (idTaskManagementList == null || !idTaskManagementList.Any())
                return new List<TaskManagementDto>();

            var querySQL = $@"
            SET DATEFORMAT ymd;
            SELECT *
            FROM TaskManagement
            WHERE deletedAt IS NULL AND idTaskManagement IN ({SharedUtils.ListGuidToStringSql(idTaskManagementList)});";

            return GenericRepository.QueryCustom<TaskManagementDto>(querySQL).ToList();
        }

        /// <summary>
        /// Fetches only the direct children, meaning tasks whose idParent is in the list.
        /// Grandchildren need another call with these children's IDs.
        /// </summary>
        public List<TaskManagementDto> GetTaskManagementChildrenList(List<Guid> idTaskManagementList)
        {
            if (idTaskManagementList == null || !idTaskManagementList.Any())
                return new List<TaskManagementDto>();

            var querySQL = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM TaskManagement
                WHERE deletedAt IS NULL AND idParent IN ({SharedUtils.ListGuidToStringSql(idTaskManagementList)});";

            return GenericRepository.QueryCustom<TaskManagementDto>(querySQL).ToList();
        }

        /// <summary>
        /// Looks up undeleted tasks by code instead of ID.
        /// </summary>
        public List<TaskManagementDto> GetTaskManagementListByCodes(List<string> workCodeList)
        {
            if (workCodeList == null || workCodeList.Count == 0)
                return new List<TaskManagementDto>();

            // Each code is quoted and its single quotes are doubled, so A'B becomes 'A''B' in the
            // IN list. Repeated codes are harmless there.
            var codesSql = string.Join(",", workCodeList.Select(x => $"'{x.Replace("'", "''")}'"));

            var querySQL = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM TaskManagement
                WHERE deletedAt IS NULL
                  AND code IN ({codesSql});";

            return GenericRepository.QueryCustom<TaskManagementDto>(querySQL).ToList();
        }

        /// <summary>
        /// Builds report rows for movements that carry a task code, one per movement with employee,
        /// department, movement type, task and device names, oldest first.
        /// </summary>
        public List<TaskManagementMovementReportViewModel> GetTaskManagementMovementReportViewModelList(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || idEmployeesList.Count == 0)
                return new List<TaskManagementMovementReportViewModel>();

            // The INNER JOINs drop any movement whose type, device, employee, department or task
            // code has no matching row. If several undeleted tasks share a code, the movement
            // appears once per task. A movement must be a time movement (flag True or NULL), not
            // ignored, approved or unset, and approved by a superior. Its work code must not be
            // NULL, empty or one of the listed reserved values, since ISNULL turns NULL into the
            // empty string in that list.
            var querySQL = $@"
                SET DATEFORMAT ymd;
                SELECT e.idEmployees AS IdEmployee, e.number AS Number, e.name AS Name, dep.name AS DepName, e.rhEmployeeNumber AS RhEmployeeNumber, mt.name AS MtName, tm.name AS TaskName, m.date AS Date, m.justification AS Justification, d.name AS DeviceName
                FROM Moviments AS m
                INNER JOIN MovimentsType AS mt ON m.movimentType = mt.idMovimentsType
                INNER JOIN Devices AS d ON m.device = d.idDevices
                INNER JOIN Employees AS e ON m.idEmployee = e.idEmployees
                INNER JOIN Department AS dep ON e.idDepartment = dep.idDepartment
                INNER JOIN TaskManagement AS tm ON tm.code = m.workCode
                WHERE 
                    m.deletedAt IS NULL 
                    AND mt.deletedAt IS NULL 
                    AND e.deletedAt IS NULL 
                    AND dep.deletedAt IS NULL 
                    AND tm.deletedAt IS NULL 
                    AND (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL)
                    AND m.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                    AND m.ignored = 0
                    AND m.date BETWEEN '{startDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND '{endDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}'
                    AND (m.approved IS NULL OR m.approved = 'True')
                    AND m.approvedBySuperior = 1
                    AND ISNULL(m.workCode, '') NOT IN ('0','1','-1','2','3','4','5','6','7','8','9','10','')
                ORDER BY m.date ASC;";

            return GenericRepository.QueryCustom<TaskManagementMovementReportViewModel>(querySQL).ToList();
        }

        /// <summary>
        /// Reports, per employee, whether each selected warning was downloaded and read. The
        /// warning list is required, and the employee list is optional, so null or empty means all
        /// matching employees.
        /// </summary>
        public List<WarningDocumentEmployeeReportViewModel> GetWarningsDocumentsEmployeesByWarnings(List<Guid> idWarningsList, List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idWarningsList == null || !idWarningsList.Any())
                return new List<WarningDocumentEmployeeReportViewModel>();

            var idWarningsSql = SharedUtils.ListGuidToStringSql(idWarningsList);
            // The same employee clause goes into both halves of the UNION. That works because each
            // half uses the alias wde for the table holding idEmployees.
            var extraEmployeesSql = string.Empty;

            if (idEmployeesList != null && idEmployeesList.Count > 0)
            {
                extraEmployeesSql = $" AND wde.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})";
            }

            // The first half gives one row per warning document per employee. The second covers
            // warnings with no undeleted document, reading EmployeeWarnings with an empty
            // DocumentName, Download false and no DateDownload. A row qualifies if it was created,
            // downloaded or read inside the range. Only enabled employees with typeOfApproval 0, 3
            // or 4 are included. UNION removes identical rows, and the final ORDER BY sorts the
            // combined result.
            var querySQL = $@"
                SET DATEFORMAT ymd;
                SELECT wde.idEmployees AS IdEmployee, e.number AS Number, e.name AS Name, d.name AS Department, e.rhEmployeeNumber AS RhEmployeeNumber, w.title AS Title, wd.documentName AS DocumentName, wde.download AS Download, wde.dateDownload AS DateDownload, wde.readed AS Readed, wde.dateReaded AS DateReaded
                FROM Warnings w
                JOIN WarningsDocuments wd ON w.idWarnings = wd.idWarnings
                JOIN WarningsDocumentsEmployees wde ON wd.idWarningsDocuments = wde.idWarningsDocuments
                JOIN Employees e ON wde.idEmployees = e.idEmployees
                JOIN Department d ON e.idDepartment = d.idDepartment
                WHERE w.deletedAt IS NULL AND wd.deletedAt IS NULL AND wde.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL
                AND e.enable = 'True' AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
                AND w.idWarnings IN ({idWarningsSql}) {extraEmployeesSql}
                AND (wde.createdAt BETWEEN '{startDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND '{endDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}'
                OR wde.dateDownload BETWEEN '{startDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND '{endDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}'
                OR wde.dateReaded BETWEEN '{startDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND '{endDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}')

                UNION

                SELECT wde.idEmployees AS IdEmployee, e.number AS Number, e.name AS Name, d.name AS Department, e.rhEmployeeNumber AS RhEmployeeNumber, w.title AS Title, '' AS DocumentName, CAST(0 AS bit) AS Download, NULL AS DateDownload, wde.readed AS Readed, wde.dateReaded AS DateReaded
                FROM Warnings w
                JOIN EmployeeWarnings wde ON w.idWarnings = wde.idWarnings
                JOIN Employees e ON wde.idEmployees = e.idEmployees
                JOIN Department d ON e.idDepartment = d.idDepartment
                WHERE w.deletedAt IS NULL AND wde.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL
                AND e.enable = 'True' AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
                AND w.idWarnings NOT IN (SELECT idWarnings FROM WarningsDocuments WHERE deletedAt IS NULL)
                AND w.idWarnings IN ({idWarningsSql}) {extraEmployeesSql}
                AND (wde.createdAt BETWEEN '{startDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND '{endDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}'
                OR wde.dateReaded BETWEEN '{startDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}' AND '{endDate.DateTimeToString("yyyy-MM-dd HH:mm:ss")}')

                ORDER BY Title, DocumentName, Number;";

            return GenericRepository.QueryCustom<WarningDocumentEmployeeReportViewModel>(querySQL).ToList();
        }
    }
}
