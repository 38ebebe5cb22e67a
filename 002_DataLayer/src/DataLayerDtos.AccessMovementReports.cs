/*
 * Reads access-control, scheduling and reporting data from SQL Server and returns it as DTO or
 * view-model lists, or as scalars. Each method builds one SQL text, passes it to GenericRepository
 * with a null parameter object and materializes the result. Ids and dates go straight into the
 * text: guid lists through SharedUtils.ListGuidToStringSql into IN clauses, and dates through
 * SharedUtils.DateTimeToString as "yyyy-MM-dd HH:mm:ss" literals, with SET DATEFORMAT ymd fixing
 * how the server reads them. Rows whose deletedAt is set are left out, and no state is kept
 * between calls, so the methods can run in any order.
 */
using System;
using System.Collections.Generic;
using time.track.logic.Dtos;
using System.Linq;
using time.track.utils.ViewModels;
using time.track.logic;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        /// <summary>
        /// Returns hour-package summaries that carry an employee justification for the listed
        /// employees, sorted by employee number and then date. Soft-deleted rows are excluded in
        /// both branches. The deleted flag only switches between approved rows of the
        /// Oids.idTypeHoursPackageRealIgnore type (true) and rows not yet approved (false).
        /// </summary>
        public List<HourPackageResumeDto> GetHourPackageResumeListDtoToApproveByEmployees(List<Guid> idEmployeesList, bool deleted)
        {
            // Each branch starts with AND because it is appended after the last WHERE condition.
            // For example, deleted = false adds "AND hpr.approved = 'false'".
            var fw = deleted ?
                string.Format(@"AND hpr.approved = 'true' AND hpr.idTypeHourPackageReal = '{0}'", Oids.idTypeHoursPackageRealIgnore) :
                @"AND hpr.approved = 'false'";

            // The employee list is applied in the INNER JOIN's ON clause, which filters the same
            // way as a WHERE condition would for an inner join. The join also supplies e.number
            // for the ORDER BY.
            var aux = @"SET DATEFORMAT ymd 
            SELECT hpr.*
            FROM HoursPackageResume hpr
            INNER JOIN Employees e ON hpr.idEmployee = e.idEmployees AND e.idEmployees in (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
            WHERE hpr.deletedAt IS NULL AND hpr.justificationByEmployee = 'true' " + fw + @"
            ORDER BY e.number, hpr.date ";

            // The null argument means no bound parameters, because every value is already part of
            // the text. ToList runs the query and buffers all rows before returning.
            return GenericRepository.QueryCustom<HourPackageResumeDto>(aux, null).ToList();
        }

        /// <summary>
        /// Gets the live justification rows of one absence in alphabetical order of
        /// justificationName. Formatting a Guid with {0} gives its default hyphenated form, and the
        /// surrounding quotes make it a string literal that SQL Server compares against the id
        /// column.
        /// </summary>
        public List<AbsencesJustificationDto> GetAbsencesJustificationListDtoByAbsence(Guid idAbsence)
        {
            string query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT a.*
                FROM AbsencesJustification a
                WHERE a.deletedAt IS NULL 
                    AND a.idAbsences = '{0}'
                ORDER BY a.justificationName", idAbsence);

            return GenericRepository.QueryCustom<AbsencesJustificationDto>(query, null).ToList();
        }

        /// <summary>
        /// Gets the live geofence rows of one zone. Ordering by idPolygons and then createdAt puts
        /// each polygon's rows next to each other, in the order they were inserted.
        /// </summary>
        public List<ZoneGeofenceDto> GetZoneGeofenceListDtoByZone(Guid idZones)
        {
            string query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT z.*
                FROM ZonesGeofences z
                WHERE z.deletedAt IS NULL 
                    AND z.idZones = '{0}'
                ORDER BY z.idPolygons, z.createdAt", idZones);

            return GenericRepository.QueryCustom<ZoneGeofenceDto>(query, null).ToList();
        }

        /// <summary>
        /// Gets the live task-management rows of one zone. There is no ORDER BY, so the caller must
        /// not depend on the row order.
        /// </summary>
        public List<ZoneTaskManagementDto> GetZoneTaskManagementListDtoByZone(Guid idZones)
        {
            string query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT z.*
                FROM ZonesTaskManagement z
                WHERE z.deletedAt IS NULL 
                    AND z.idZones = '{0}'", idZones);

            return GenericRepository.QueryCustom<ZoneTaskManagementDto>(query, null).ToList();
        }

        /// <summary>
        /// Gets the device links of one access zone. The join to Devices adds no columns; it only
        /// drops links whose device is soft-deleted. The query has no date literals, so it does not
        /// set DATEFORMAT.
        /// </summary>
        public List<AccessZoneDeviceDto> GetAccessZoneDeviceListDtoByAccessZone(Guid idAccessZone)
        {
            string query = string.Format(@"
                SELECT azd.*
                FROM AccessZonesDevices azd
                JOIN Devices d ON azd.idDevices = d.idDevices
                WHERE azd.deletedAt IS NULL AND d.deletedAt IS NULL 
                AND azd.[idAccessZones] = '{0}'", idAccessZone);

            return GenericRepository.QueryCustom<AccessZoneDeviceDto>(query, null).ToList();
        }

        /// <summary>
        /// Builds one UserWithRoleDto per live user-role pair. A user with two live roles therefore
        /// appears in two entries, and a user with no live role does not appear at all.
        /// </summary>
        public List<UserWithRoleDto> GetUserWithRoleListDto()
        {
            // The constant Split1 column sits between the user and role columns and marks where
            // the second object's columns begin. Both tables' columns come through the same row,
            // in the same order as the Type array.
            string query = @"
                SET DATEFORMAT ymd;
                SELECT u.*, '' AS Split1, r.*
                FROM Users u
                JOIN UsersRoles ur ON u.idUsers = ur.idUsers
                JOIN Roles r ON ur.idRoles = r.idRoles
                WHERE u.deletedAt IS NULL AND ur.deletedAt IS NULL AND r.deletedAt IS NULL ";

            // The Type array, the split column name passed last and the SELECT must stay in step.
            // If a type is reordered or the Split1 alias is renamed, the columns map onto the
            // wrong objects.
            return GenericRepository.QueryMultipleObjects(query,
                 new Type[] { typeof(UserDto), typeof(RoleDto) },
                 (objects) =>
                 {
                     // The indexes follow the Type array: 0 is UserDto and 1 is RoleDto.
                     UserDto user = (UserDto)objects[0];
                     RoleDto role = (RoleDto)objects[1];
                     return new UserWithRoleDto
                     {
                         User = user,
                         Role = role
                     };
                 },
                 null, "Split1"
                 ).ToList();
        }

        /// <summary>
        /// Returns alert emails that were actually sent (dateSend set) within the window, for
        /// alerts belonging to the listed employees, oldest first. Every column is aliased to its
        /// view-model property name so the mapper can match it by name. BETWEEN includes both ends,
        /// so an endDate at midnight keeps only sends at exactly that instant on the last day.
        /// </summary>
        public List<AlertEmailViewModel> GetAlertEmailViewModelList(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            var query = @"
                SET DATEFORMAT ymd;
                SELECT 
                    ae.idAlertsEmail AS IdAlertsEmail,
                    ae.idEmployeesAlerts AS IdEmployeesAlerts,
                    ea.idEmployees AS IdEmployee,
                    ea.idAlerts AS IdAlerts,
                    ae.emailsToSend AS EmailsToSend,
                    ae.subjecToSend AS SubjecToSend,
                    ae.bodyToSend AS BodyToSend,
                    ae.attachPath AS AttachPath,
                    ae.dateSend AS DateSend
                FROM AlertsEmail ae
                INNER JOIN EmployeesAlerts ea ON ae.idEmployeesAlerts = ea.idEmployeesAlerts
                WHERE 
                    ae.deletedAt IS NULL 
                    AND ae.dateSend IS NOT NULL
                    AND ea.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                    AND ae.dateSend BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                ORDER BY ae.dateSend";

            return GenericRepository.QueryCustom<AlertEmailViewModel>(query, null).ToList();
        }

        /// <summary>
        /// MAX over no rows yields NULL. Reading it as int? and falling back with ?? 0 turns an
        /// empty or fully deleted table into 0; for example, live levels 1, 2 and 3 return 3.
        /// Deleted rows do not count toward the maximum.
        /// </summary>
        public int GetMaxEmployeeSuperior()
        {
            string initialQuery = "SELECT MAX(level) FROM EmployeeSuperior WHERE deletedAt IS NULL";
            return GenericRepository.QueryScalar<int?>(initialQuery, null) ?? 0;
        }

        /// <summary>
        /// Uses the same NULL-to-0 fallback. Because soft-deleted employees are ignored, a deleted
        /// employee holding the highest number does not raise the result.
        /// </summary>
        public int GetMaxEmployeeNumber()
        {
            string initialQuery = "SELECT MAX(number) FROM Employees WHERE deletedAt IS NULL";
            return GenericRepository.QueryScalar<int?>(initialQuery, null) ?? 0;
        }

        /// <summary>
        /// Uses the same pattern for visitors: an empty table gives 0, and only live rows are
        /// considered.
        /// </summary>
        public int GetMaxVisitorNumber()
        {
            string initialQuery = "SELECT MAX(number) FROM Visitors WHERE deletedAt IS NULL";
            return GenericRepository.QueryScalar<int?>(initialQuery, null) ?? 0;
        }

        /// <summary>
        /// Returns the live devices of one authentication path sorted by orderPath, so the caller
        /// gets them in path sequence.
        /// </summary>
        public List<AuthenticationPathDeviceDto> GetAuthenticationPathDeviceListDtoByAuthenticationPath(Guid idAuthenticationPath)
        {
            string query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT a.*
                FROM AuthenticationPathDevices a
                WHERE a.deletedAt IS NULL 
                    AND a.idAuthenticationPath = '{0}'
                ORDER BY a.orderPath", idAuthenticationPath);

            return GenericRepository.QueryCustom<AuthenticationPathDeviceDto>(query, null).ToList();
        }

        /// <summary>
        /// Gets the live schedule rows of one time zone, with no guaranteed order.
        /// </summary>
        public List<TimeZoneScheduleDto> GetTimeZoneScheduleListDtoByTimeZone(Guid idTimeZones)
        {
            string query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT a.*
                FROM TimeZonesSchedules a
                WHERE a.deletedAt IS NULL 
                    AND a.idTimeZones = '{0}' ", idTimeZones);

            return GenericRepository.QueryCustom<TimeZoneScheduleDto>(query, null).ToList();
        }

        /// <summary>
        /// Gets the live sport-class links of one team class, with no guaranteed order.
        /// </summary>
        public List<SportTeamClassSportClassDto> GetSportTeamClassSportClassListDtoBySportTeamClass(Guid idSportTeamClasses)
        {
            string query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT a.*
                FROM SportTeamClassesSportClasses a
                WHERE a.deletedAt IS NULL 
                    AND a.idSportTeamClasses = '{0}' ", idSportTeamClasses);

            return GenericRepository.QueryCustom<SportTeamClassSportClassDto>(query, null).ToList();
        }

        /// <summary>
        /// The option value picks one of six queries. Every query returns the same seven columns
        /// (Id, Code, Name, Device, Schedule, startDate, endDate), so AccessScheduleConsultDto maps
        /// all of them. The "without access" variants fill Device and Schedule with '' and both
        /// dates with NULL.
        /// </summary>
        public List<AccessScheduleConsultDto> GetAccessScheduleConsultListDto(int option)
        {
            string query = string.Empty;

            switch (option)
            {
                // Produces one row per live schedule assignment, so an employee scheduled on two
                // devices appears twice. Only enabled employees with typeOfApproval 0, 3 or 4 are
                // included.
                case 0: // Funcionários com acesso
                    query = @"
                SET DATEFORMAT ymd;
                SELECT te.idTimeZonesEmployeesSchedules AS Id,
                       e.number AS Code,
                       e.name AS Name,
                       d.name AS Device,
                       t.name AS Schedule,
                       te.startDate,
                       te.endDate
                FROM TimeZonesEmployeesSchedules te
                INNER JOIN Employees e ON e.idEmployees = te.idEmployees
                INNER JOIN TimeZones t ON t.idTimeZones = te.idTimeZones
                INNER JOIN Devices d ON d.idDevices = te.idDevices
                WHERE e.deletedAt IS NULL
                  AND e.enable = 'true'
                  AND te.deletedAt IS NULL
                  AND t.deletedAt IS NULL
                  AND (e.typeOfApproval IN (0, 3, 4))
                ORDER BY e.number, d.name, te.startDate";
                    break;

                // NOT IN keeps enabled employees, with the same typeOfApproval filter as case 0,
                // that have no live schedule row at all.
                case 1: // Funcionários sem acesso
                    query = @"
                SET DATEFORMAT ymd;
                SELECT e.idEmployees AS Id,
                       e.number AS Code,
                       e.name AS Name,
                       '' AS Device,
                       '' AS Schedule,
                       NULL AS startDate,
                       NULL AS endDate
                FROM Employees e
                WHERE e.deletedAt IS NULL
                  AND e.enable = 'true'
                  AND e.idEmployees NOT IN (
                      SELECT idEmployees FROM TimeZonesEmployeesSchedules WHERE deletedAt IS NULL
                  )
                  AND (e.typeOfApproval IN (0, 3, 4))
                ORDER BY e.number, e.name";
                    break;

                // Uses the same shape as case 0 for visitors, and also drops rows whose device is
                // soft-deleted.
                case 2: // Visitantes com acesso
                    query = @"
                SET DATEFORMAT ymd;
                SELECT te.idTimeZonesVisitorsSchedules AS Id,
                       e.number AS Code,
                       e.name AS Name,
                       d.name AS Device,
                       t.name AS Schedule,
                       te.startDate,
                       te.endDate
                FROM TimeZonesVisitorsSchedules te
                INNER JOIN Visitors e ON e.idVisitors = te.idVisitors
                INNER JOIN TimeZones t ON t.idTimeZones = te.idTimeZones
                INNER JOIN Devices d ON d.idDevices = te.idDevices
                WHERE e.deletedAt IS NULL
                  AND te.deletedAt IS NULL
                  AND t.deletedAt IS NULL
                  AND d.deletedAt IS NULL
                ORDER BY e.number, d.name, te.startDate";
                    break;

                // Lists only active visitors with no live schedule row, sorted by name alone.
                case 3: // Visitantes sem acesso
                    query = @"
                SET DATEFORMAT ymd;
                SELECT e.idVisitors AS Id,
                       e.number AS Code,
                       e.name AS Name,
                       '' AS Device,
                       '' AS Schedule,
                       NULL AS startDate,
                       NULL AS endDate
                FROM Visitors e
                WHERE e.deletedAt IS NULL
                  AND e.active = 'true'
                  AND e.idVisitors NOT IN (
                      SELECT idVisitors FROM TimeZonesVisitorsSchedules WHERE deletedAt IS NULL
                  )
                ORDER BY e.name";
                    break;

                // Groups have no number column, so Code is the constant text '0'. Rows are sorted
                // by group name instead of a code.
                case 4: // Grupos com acesso
                    query = @"
                SET DATEFORMAT ymd;
                SELECT te.idTimeZonesGroupsSchedules AS Id,
                       '0' AS Code,
                       g.name AS Name,
                       d.name AS Device,
                       t.name AS Schedule,
                       te.startDate,
                       te.endDate
                FROM TimeZonesGroupsSchedules te
                INNER JOIN Groups g ON g.idGroups = te.idGroups
                INNER JOIN TimeZones t ON t.idTimeZones = te.idTimeZones
                INNER JOIN Devices d ON d.idDevices = te.idDevices
                WHERE g.deletedAt IS NULL
                  AND te.deletedAt IS NULL
                  AND t.deletedAt IS NULL
                ORDER BY g.name, d.name, te.startDate";
                    break;

                // Lists live groups that have no live schedule row.
                case 5: // Grupos sem acesso
                    query = @"
                SET DATEFORMAT ymd;
                SELECT g.idGroups AS Id,
                       '0' AS Code,
                       g.name AS Name,
                       '' AS Device,
                       '' AS Schedule,
                       NULL AS startDate,
                       NULL AS endDate
                FROM Groups g
                WHERE g.deletedAt IS NULL
                  AND g.idGroups NOT IN (
                      SELECT idGroups FROM TimeZonesGroupsSchedules WHERE deletedAt IS NULL
                  )
                ORDER BY g.name";
                    break;
            }

            // One call serves every option, because the column shape is the same in all queries.
            return GenericRepository.QueryCustom<AccessScheduleConsultDto>(query, null).ToList();
        }

        /// <summary>
        /// Lists access movements of the listed employees between the two dates, inclusive at both
        /// ends, oldest first. A movement counts as access when isAccessMoviment is 'True' or NULL.
        /// The inner joins drop any movement whose type, direction, device or employee department
        /// row is missing.
        /// </summary>
        public List<ReportAccessMovementsDto> GetReportAccessMovementsListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            string query = @"
                SET DATEFORMAT ymd;
                SELECT e.idEmployees, e.number, e.name, dep.name as DepartmentName, m.date, d.name as DeviceName, md.nameMovimentsDirection as MovimentDirection
                FROM Employees e
                INNER JOIN Moviments m ON m.idEmployee = e.idEmployees
                INNER JOIN MovimentsType mt ON m.movimentType = mt.idMovimentsType
                INNER JOIN MovimentsDirection md ON m.idMovimentsDirection = md.idMovimentsDirection
                INNER JOIN Devices d ON m.device = d.idDevices
                INNER JOIN department dep ON e.idDepartment = dep.idDepartment
                WHERE e.deletedAt IS NULL AND m.deletedAt IS NULL AND d.deletedAt IS NULL
                    AND e.idEmployees in (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                    AND (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL)
                    AND m.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                ORDER BY m.date";

            return GenericRepository.QueryCustom<ReportAccessMovementsDto>(query, null).ToList();
        }

        /// <summary>
        /// Uses the same filter as the previous method and also returns the device location and the
        /// movement type name. The overload below narrows it further to given devices and to
        /// access-granted movements.
        /// </summary>
        public List<ReportAccessEmployeeMovementsDto> GetReportAccessEmployeeMovementsListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            string query = @"
                SET DATEFORMAT ymd;
                SELECT e.idEmployees, e.number, e.name, dep.name as DepartmentName, m.date, d.name as DeviceName, md.nameMovimentsDirection as MovimentDirection, d.location, mt.name as MovimentsType
                FROM Employees e
                INNER JOIN Moviments m ON m.idEmployee = e.idEmployees
                INNER JOIN MovimentsType mt ON m.movimentType = mt.idMovimentsType
                INNER JOIN MovimentsDirection md ON m.idMovimentsDirection = md.idMovimentsDirection
                INNER JOIN Devices d ON m.device = d.idDevices
                INNER JOIN department dep ON e.idDepartment = dep.idDepartment
                WHERE e.deletedAt IS NULL AND m.deletedAt IS NULL AND d.deletedAt IS NULL
                    AND e.idEmployees in (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                    AND (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL)
                    AND m.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                ORDER BY m.date";

            return GenericRepository.QueryCustom<ReportAccessEmployeeMovementsDto>(query, null).ToList();
        }

        /// <summary>
        /// Lists movements of the listed visitors from MovimentsVisitors between the dates,
        /// skipping rows flagged as ignored. Columns are aliased to
        /// ReportAccessVisitorsMovementsDto property names.
        /// </summary>
        public List<ReportAccessVisitorsMovementsDto> GetReportAccessVisitorsMovementsListDto(List<Guid> idVisitorsList, DateTime startDate, DateTime endDate)
        {
            string query = @"
                SET DATEFORMAT ymd;
                SELECT 
                    v.idVisitors AS IdVisitors,
                    v.number AS Number,
                    v.name AS Name,
                    v.company AS Company,
                    mt.name AS MovimentsType,
                    md.nameMovimentsDirection AS MovimentDirection,
                    mv.infoString AS InfoString,
                    mv.date AS Date,
                    d.name AS DeviceName,
                    d.location AS Location
                FROM MovimentsVisitors mv
                INNER JOIN Visitors v ON mv.idVisitors = v.idVisitors
                INNER JOIN Devices d ON mv.device = d.idDevices
                INNER JOIN MovimentsType mt ON mv.movimentType = mt.idMovimentsType
                INNER JOIN MovimentsDirection md ON mv.idMovimentsDirection = md.idMovimentsDirection
                WHERE mv.deletedAt IS NULL 
                  AND v.deletedAt IS NULL 
                  AND d.deletedAt IS NULL 
                  AND mv.ignored = 0
                  AND v.idVisitors IN (" + SharedUtils.ListGuidToStringSql(idVisitorsList) + @")
                  AND mv.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                ORDER BY mv.date";

            return GenericRepository.QueryCustom<ReportAccessVisitorsMovementsDto>(query, null).ToList();
        }

        /// <summary>
        /// Filters employee movements by device instead of by employee. Only rows that join to
        /// Employees are returned, so visitor movements, which are stored in MovimentsVisitors, do
        /// not appear here.
        /// </summary>
        public List<ReportAccessDeviceMovementsDto> GetReportAccessDeviceMovementsListDto(List<Guid> idDeviceList, DateTime startDate, DateTime endDate)
        {
            string query = @"
                SET DATEFORMAT ymd;
                SELECT e.idEmployees, e.number, e.name, dep.name as DepartmentName, m.date, d.name as DeviceName, md.nameMovimentsDirection as MovimentDirection, d.location, mt.name as MovimentsType
                FROM Employees e
                INNER JOIN Moviments m ON m.idEmployee = e.idEmployees
                INNER JOIN MovimentsType mt ON m.movimentType = mt.idMovimentsType
                INNER JOIN MovimentsDirection md ON m.idMovimentsDirection = md.idMovimentsDirection
                INNER JOIN Devices d ON m.device = d.idDevices
                INNER JOIN department dep ON e.idDepartment = dep.idDepartment
                WHERE e.deletedAt IS NULL AND m.deletedAt IS NULL AND d.deletedAt IS NULL
                    AND m.device in (" + SharedUtils.ListGuidToStringSql(idDeviceList) + @")
                    AND (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL)
                    AND m.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
                ORDER BY m.date";

            return GenericRepository.QueryCustom<ReportAccessDeviceMovementsDto>(query, null).ToList();
        }

        /// <summary>
        /// Returns one row per device and calendar day, with a movement count for each hour from
        /// Hour00 to Hour23 and a TotalDay sum.
        /// </summary>
        public List<ReportAccessDeviceHourDto> GetReportAccessDeviceHourListDto(
     List<Guid> idDeviceList,
     DateTime startDate,
     DateTime endDate,
     int filterOption)
        {
            // filterOption 1 keeps only access-granted movements and 2 keeps only access-denied
            // ones. Any other value leaves this string empty, so every access movement type is
            // counted.
            string movimentTypeFilter = "";
            if (filterOption == 1)
                movimentTypeFilter = $" AND m.movimentType = '{Oids.idMovimentsTypeAccessGranted}' ";
            else if (filterOption == 2)
                movimentTypeFilter = $" AND m.movimentType = '{Oids.idMovimentsTypeAccessDenied}' ";

            // The device list and both dates are converted once here and then spliced into the
            // CTE.
            string devicesList = SharedUtils.ListGuidToStringSql(idDeviceList);
            string start = SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss");
            string end = SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss");

            // Base counts movements per device, date and hour of the day. The outer query then
            // pivots those hours into 24 columns using conditional SUMs, and ISNULL turns hours
            // without movements into 0. For example, 3 movements at 08:xx and 2 at 17:xx on one
            // day give Hour08 = 3, Hour17 = 2, the other hours 0 and TotalDay = 5. A day with no
            // movements produces no row.
            string query = @"
            SET DATEFORMAT ymd;

            WITH Base AS (
                SELECT 
                    d.idDevices,
                    d.name AS DeviceName,
                    CAST(m.date AS date) AS Dia,
                    DATEPART(HOUR, m.date) AS HourSlot,
                    COUNT(*) AS Qty
                FROM Moviments m
                INNER JOIN Devices d ON m.device = d.idDevices
                WHERE (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL)
                  AND m.deletedAt IS NULL
                  AND d.deletedAt IS NULL
                  AND m.device IN (" + devicesList + @")
                  AND m.date BETWEEN '" + start + @"' AND '" + end + @"'
                  " + movimentTypeFilter + @"
                GROUP BY d.idDevices, d.name, CAST(m.date AS date), DATEPART(HOUR, m.date)
            )
            SELECT 
                b.idDevices AS IdDevice,
                b.DeviceName,
                b.Dia AS Day,
                ISNULL(SUM(CASE WHEN HourSlot = 0 THEN Qty END),0) AS Hour00,
                ISNULL(SUM(CASE WHEN HourSlot = 1 THEN Qty END),0) AS Hour01,
                ISNULL(SUM(CASE WHEN HourSlot = 2 THEN Qty END),0) AS Hour02,
                ISNULL(SUM(CASE WHEN HourSlot = 3 THEN Qty END),0) AS Hour03,
                ISNULL(SUM(CASE WHEN HourSlot = 4 THEN Qty END),0) AS Hour04,
                ISNULL(SUM(CASE WHEN HourSlot = 5 THEN Qty END),0) AS Hour05,
                ISNULL(SUM(CASE WHEN HourSlot = 6 THEN Qty END),0) AS Hour06,
                ISNULL(SUM(CASE WHEN HourSlot = 7 THEN Qty END),0) AS Hour07,
                ISNULL(SUM(CASE WHEN HourSlot = 8 THEN Qty END),0) AS Hour08,
                ISNULL(SUM(CASE WHEN HourSlot = 9 THEN Qty END),0) AS Hour09,
                ISNULL(SUM(CASE WHEN HourSlot = 10 THEN Qty END),0) AS Hour10,
                ISNULL(SUM(CASE WHEN HourSlot = 11 THEN Qty END),0) AS Hour11,
                ISNULL(SUM(CASE WHEN HourSlot = 12 THEN Qty END),0) AS Hour12,
                ISNULL(SUM(CASE WHEN HourSlot = 13 THEN Qty END),0) AS Hour13,
                ISNULL(SUM(CASE WHEN HourSlot = 14 THEN Qty END),0) AS Hour14,
                ISNULL(SUM(CASE WHEN HourSlot = 15 THEN Qty END),0) AS Hour15,
                ISNULL(SUM(CASE WHEN HourSlot = 16 THEN Qty END),0) AS Hour16,
                ISNULL(SUM(CASE WHEN HourSlot = 17 THEN Qty END),0) AS Hour17,
                ISNULL(SUM(CASE WHEN HourSlot = 18 THEN Qty END),0) AS Hour18,
                ISNULL(SUM(CASE WHEN HourSlot = 19 THEN Qty END),0) AS Hour19,
                ISNULL(SUM(CASE WHEN HourSlot = 20 THEN Qty END),0) AS Hour20,
                ISNULL(SUM(CASE WHEN HourSlot = 21 THEN Qty END),0) AS Hour21,
                ISNULL(SUM(CASE WHEN HourSlot = 22 THEN Qty END),0) AS Hour22,
                ISNULL(SUM(CASE WHEN HourSlot = 23 THEN Qty END),0) AS Hour23,
                SUM(Qty) AS TotalDay
            FROM Base b
            GROUP BY b.idDevices, b.DeviceName, b.Dia

            ORDER BY DeviceName, Day;";

            // Maps the pivoted columns by name onto ReportAccessDeviceHourDto.
            return GenericRepository.QueryCustom<ReportAccessDeviceHourDto>(query, null).ToList();
        }

        /// <summary>
        /// Narrows the employee movement report to the given devices and to
        /// Oids.idMovimentsTypeAccessGranted movements only. Sorting by employee number and then
        /// date keeps each employee's movements together and in time order.
        /// </summary>
        public List<ReportAccessEmployeeMovementsDto> GetReportAccessEmployeeMovementsListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, List<Guid> idDeviceList)
        {
            // Placeholders {0} to {4} take the five arguments below in order. The SQL text has no
            // other braces, so string.Format needs no escaping.
            string query = string.Format(@"
    SET DATEFORMAT ymd;
    SELECT e.idEmployees, e.number, e.name, dep.name as DepartmentName, m.date, d.name as DeviceName, md.nameMovimentsDirection as MovimentDirection, d.location, mt.name as MovimentsType
    FROM Employees e
    INNER JOIN Moviments m ON m.idEmployee = e.idEmployees
    INNER JOIN MovimentsType mt ON m.movimentType = mt.idMovimentsType
    INNER JOIN MovimentsDirection md ON m.idMovimentsDirection = md.idMovimentsDirection
    INNER JOIN Devices d ON m.device = d.idDevices
    INNER JOIN department dep ON e.idDepartment = dep.idDepartment
    WHERE e.deletedAt IS NULL AND m.deletedAt IS NULL AND d.deletedAt IS NULL
        AND e.idEmployees in ({0})
        AND d.idDevices in ({1})
        AND (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL)
        AND m.movimentType = '{2}'
        AND m.date BETWEEN '{3}' AND '{4}'
    ORDER BY e.number, m.date
    ",
    SharedUtils.ListGuidToStringSql(idEmployeesList),
    SharedUtils.ListGuidToStringSql(idDeviceList),
    Oids.idMovimentsTypeAccessGranted,
    SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"),
    SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            // The columns match those of the three-argument overload, so both overloads fill the
            // same ReportAccessEmployeeMovementsDto.
            return GenericRepository.QueryCustom<ReportAccessEmployeeMovementsDto>(query, null).ToList();
        }
    }
}
