/*
 * Builds SQL text for access, evacuation, people-count and zone-capacity reports, for headcounts
 * and for employee parameter upserts, then runs it through GenericRepository and maps the rows
 * onto DTOs. Most queries splice ids and dates into the SQL with the SharedUtils helpers and begin
 * with SET DATEFORMAT ymd, so those date literals are read in year-month-day order. The cloud
 * count and the two upserts pass their values as named parameters instead. GetNumberOfUsersCloud
 * is the only method that opens other databases: it opens one for each active cloud account and
 * adds up their counts.
 */
using DataLayer.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using static time.track.utils.Shared;
using time.track.utils;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        /// <summary>
        /// Returns one row per employee in idEmployeesList: the movement that was their latest one
        /// on the chosen devices between startDate and endDate. The row appears only when that
        /// latest movement carries the fixed type and direction ids in the WHERE clause. The MAX
        /// subquery ignores type and direction, so any later non-deleted movement on those devices
        /// in the range drops the employee. Two movements sharing the maximum timestamp give two
        /// rows. The INNER JOIN on Department drops employees with no matching department row.
        /// </summary>
        public List<ReportAccessEvacuationDto> GetReportAccessEvacuationListDto(
        List<Guid> idEmployeesList,
        DateTime startDate,
        DateTime endDate,
        List<Guid> idDeviceList,
        bool includeVisitors = false)
        {
            // Query: último acesso (entrada) dos colaboradores
            string sqlEmployees = @"
                SELECT 
                    e.idEmployees AS IdEmployees,
                    e.number AS Number,
                    e.name AS Name,
                    dep.name AS DepartmentName,
                    mt.name AS type,
                    m.date AS Date,
                    d.name AS DeviceName
                FROM Employees e
                INNER JOIN Moviments m ON m.idEmployee = e.idEmployees
                INNER JOIN MovimentsType mt ON m.movimentType = mt.idMovimentsType
                INNER JOIN MovimentsDirection md ON m.idMovimentsDirection = md.idMovimentsDirection
                INNER JOIN Devices d ON m.device = d.idDevices
                INNER JOIN Department dep ON e.idDepartment = dep.idDepartment
                WHERE e.deletedAt IS NULL 
                  AND m.deletedAt IS NULL 
                  AND d.deletedAt IS NULL
                  AND e.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                  AND d.idDevices IN (" + SharedUtils.ListGuidToStringSql(idDeviceList) + @")
                  AND (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL)
                  AND m.movimentType = '36fed3ea-aede-4fa4-b826-b2e647d372b4'
                  AND m.idMovimentsDirection = 'd4a7affe-5bb3-421f-a164-9165291a737f'
                  AND m.date = (
                      SELECT MAX(m2.date)
                      FROM Moviments m2
                      WHERE m2.idEmployee = m.idEmployee
                        AND m2.deletedAt IS NULL
                        AND m2.device IN (" + SharedUtils.ListGuidToStringSql(idDeviceList) + @")
                        AND m2.date BETWEEN '" + SharedUtils.DateTimeToString(startDate) + @"' AND '" + SharedUtils.DateTimeToString(endDate) + @"'
                  )";

            // sql holds the whole batch; SET DATEFORMAT ymd must come first so the date literals
            // spliced in by DateTimeToString are read in year-month-day order.
            string sql;
            if (includeVisitors)
            {
                // Mirrors the employee query column for column, because UNION ALL needs matching
                // column counts and takes its column names from the first SELECT. Visitors have no
                // department, so DepartmentName is an empty string, and idVisitors lands in
                // IdEmployees. Visitor movements flagged ignored are left out of both the row and
                // the MAX subquery. The employee query has no such filter, but it requires
                // isAccessMoviment to be true or null, and only on the outer row.
                string sqlVisitors = @"
                    SELECT 
                        v.idVisitors AS IdEmployees, -- mapeia para a mesma coluna
                        v.number AS Number,
                        v.name AS Name,
                        '' AS DepartmentName,
                        mt.name AS type,
                        mv.date AS Date,
                        d.name AS DeviceName
                    FROM Visitors v
                    INNER JOIN MovimentsVisitors mv ON mv.idVisitors = v.idVisitors
                    INNER JOIN Devices d ON mv.device = d.idDevices
                    INNER JOIN MovimentsType mt ON mv.movimentType = mt.idMovimentsType
                    INNER JOIN MovimentsDirection md ON mv.idMovimentsDirection = md.idMovimentsDirection
                    WHERE v.deletedAt IS NULL 
                      AND mv.deletedAt IS NULL 
                      AND d.deletedAt IS NULL
                      AND mv.ignored = 0
                      AND d.idDevices IN (" + SharedUtils.ListGuidToStringSql(idDeviceList) + @")
                      AND mv.movimentType = '36fed3ea-aede-4fa4-b826-b2e647d372b4'
                      AND mv.idMovimentsDirection = 'd4a7affe-5bb3-421f-a164-9165291a737f'
                      AND mv.date = (
                          SELECT MAX(mv2.date)
                          FROM MovimentsVisitors mv2
                          WHERE mv2.idVisitors = mv.idVisitors
                            AND mv2.deletedAt IS NULL
                            AND mv2.ignored = 0
                            AND mv2.device IN (" + SharedUtils.ListGuidToStringSql(idDeviceList) + @")
                            AND mv2.date BETWEEN '" + SharedUtils.DateTimeToString(startDate) + @"' AND '" + SharedUtils.DateTimeToString(endDate) + @"'
                      )";

                // The ORDER BY after the second SELECT sorts the combined result, so employees and
                // visitors come out interleaved by Number and then Date, not in two separate
                // blocks.
                sql = @"
                    SET DATEFORMAT ymd;
                    " + sqlEmployees + @"
                    UNION ALL
                    " + sqlVisitors + @"
                    ORDER BY Number, Date";
            }
            else
            {
                sql = @"
                    SET DATEFORMAT ymd;
                    " + sqlEmployees + @"
                    ORDER BY Number, Date";
            }

            return GenericRepository.QueryCustom<ReportAccessEvacuationDto>(sql).ToList();
        }

        /// <summary>
        /// Counts enabled, non-deleted employees whose typeOfApproval is 0, 3 or 4, leaving out the
        /// one employee whose id is time.track.logic.Oids.idEmployee; a null scalar result becomes
        /// 0.
        /// </summary>
        public int GetEmployeesCount()
        {
            string sql = string.Format(@"SET DATEFORMAT ymd SELECT COUNT(*) FROM Employees WHERE deletedAt IS NULL AND idEmployees <> '{0}' AND enable = 'True' AND (typeOfApproval = 0 OR typeOfApproval = 3 OR typeOfApproval = 4) ", time.track.logic.Oids.idEmployee);
            return GenericRepository.QueryScalar<int?>(sql) ?? 0;
        }
        /// <summary>
        /// Counts active, non-deleted user rows whose linked employee passes the same enable and
        /// typeOfApproval filter as GetEmployeesCount. Unlike that method, it does not exclude
        /// Oids.idEmployee. An employee with several user rows is counted once per row.
        /// </summary>
        public int GetUsersCount()
        {
            string sql = @"SET DATEFORMAT ymd
            SELECT COUNT(*)
            FROM Users as u
            JOIN Employees as e ON e.idEmployees = u.idEmployees
            WHERE  u.deletedAt IS NULL AND e.deletedAt IS NULL AND u.active = 1 
                AND e.enable = 'True' AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) ";
            return GenericRepository.QueryScalar<int?>(sql) ?? 0;
        }

        /// <summary>
        /// Adds up, across each tenant database listed in the cloud Accounts table, the employees
        /// that pass the local filter plus number &lt;&gt; 0. It returns 0 when
        /// CloudConnectionString is blank. Failures are logged and swallowed. A failing tenant is
        /// skipped and its count left out. A failure while reading the account list returns
        /// whatever was summed so far. Example: tenants returning 12, an exception and 5 give 17.
        /// </summary>
        public int GetNumberOfUsersCloud()
        {
            int count = 0;

            if (!string.IsNullOrWhiteSpace(CloudConnectionString))
            {
                try
                {
                    var cloud = new GenericRepository(CloudConnectionString);

                    // Obter connection strings das contas ativas
                    var dbsCloud = cloud.QueryCustom<dynamic>(@"SELECT ConnectionString
                          FROM Accounts
                          WHERE AccountType_id = @AccountType
                            AND state > 0
                            AND ExpirationDate >= @Today", new { AccountType = "TIMETRACK_CLOUD", Today = DateTime.Today })?.ToList() ?? new List<dynamic>();

                    // Only TIMETRACK_CLOUD accounts with state above 0 and an ExpirationDate on or
                    // after DateTime.Today are listed, so an account expiring today still counts.
                    // A null query result becomes an empty list and count stays 0.
                    foreach (var row in dbsCloud)
                    {
                        // This inner try keeps one tenant's failure from stopping the loop over
                        // the remaining accounts.
                        try
                        {
                            // Rows are read through IDictionary<string, object>. A row that does
                            // not expose that interface, lacks a ConnectionString column or holds
                            // a blank value is skipped silently, with no log entry.
                            var dict = row as IDictionary<string, object>;
                            string connectionString = null;

                            if (dict != null && dict.ContainsKey("ConnectionString"))
                            {
                                connectionString = dict["ConnectionString"]?.ToString();
                            }

                            if (string.IsNullOrWhiteSpace(connectionString))
                                continue;

                            var conn = new GenericRepository(connectionString);

                            // Unlike GetEmployeesCount, this filter also drops employees with
                            // number 0, compares enable with 1 instead of 'True', and passes the
                            // excluded id as a parameter.
                            var sql = @"SELECT COUNT(*)
                                                        FROM Employees
                                                        WHERE deletedAt IS NULL
                                                          AND enable = 1
                                                          AND number <> 0
                                                          AND idEmployees <> @ExcludedId
                                                          AND typeOfApproval IN (0,3,4)";

                            var partial = conn.QueryScalar<int?>(sql, new { ExcludedId = time.track.logic.Oids.idEmployee });

                            // A null scalar from a tenant adds 0, so an empty result never breaks
                            // the running total.
                            count += partial ?? 0;
                        }
                        catch (Exception ex)
                        {
                            Log.Error("", ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }
            }

            return count;
        }

        /// <summary>
        /// Writes each name/value pair as an EmployeesParameters row for the employee. A live row
        /// whose name matches case-insensitively (both sides go through LOWER) is updated only when
        /// its Value differs; otherwise a new row is inserted. Null keys or values are stored as
        /// empty strings. A null or empty list returns true without touching the database.
        /// </summary>
        public bool UpsertEmployeeParameters(Guid idEmployees, IList<KeyValuePair<string, string>> entries)
        {
            if (entries == null || entries.Count == 0) return true;

            // ok is combined with &=, which on bool does not short-circuit, so later entries are
            // still written after a failure. The result is false if any Update or Insert returned
            // false. Example: with three entries where the second Insert returns false, the third
            // is still attempted and the method returns false.
            bool ok = true;

            foreach (var pair in entries)
            {
                var name = pair.Key ?? string.Empty;
                var value = pair.Value ?? string.Empty;

                // The lookup runs for each entry just before its write. If a name repeats in
                // entries, the first pair inserts the row, the later pair finds and updates it,
                // and the last value wins.
                var existing = GenericRepository
                    .QueryCustom<EmployeeParameterDto>(@"SELECT TOP 1 *
                          FROM EmployeesParameters
                          WHERE deletedAt IS NULL
                            AND idEmployees = @IdEmployees
                            AND LOWER(name) = LOWER(@Name)", new { IdEmployees = idEmployees, Name = name })
                    .FirstOrDefault();

                if (existing != null)
                {
                    // The comparison is ordinal and case-sensitive; equal values skip the write,
                    // so UpdatedAt moves only when the stored value changes.
                    if (existing.Value != value)
                    {
                        existing.Value = value;
                        existing.UpdatedAt = DateTime.Now;
                        ok &= GenericRepository.Update(existing);
                    }
                    continue;
                }

                // Only these four members are set here; the new row gets CreatedAt and no
                // UpdatedAt.
                var dtoNew = new EmployeeParameterDto
                {
                    IdEmployees = idEmployees,
                    Name = name,
                    Value = value,
                    CreatedAt = DateTime.Now
                };

                ok &= GenericRepository.Insert(dtoNew);
            }

            return ok;
        }

        /// <summary>
        /// Same algorithm as UpsertEmployeeParameters, applied to EmployeesPackageHours rows
        /// through EmployeePackageHourDto. Names match case-insensitively, a row is updated only
        /// when its value changes and inserted otherwise. Null keys or values become empty strings.
        /// The result is false if any write failed, while the remaining entries are still
        /// processed.
        /// </summary>
        public bool UpsertEmployeePackageHours(Guid idEmployees, IList<KeyValuePair<string, string>> entries)
        {
            if (entries == null || entries.Count == 0) return true;

            bool ok = true;

            foreach (var pair in entries)
            {
                var name = pair.Key ?? string.Empty;
                var value = pair.Value ?? string.Empty;

                var existing = GenericRepository
                    .QueryCustom<EmployeePackageHourDto>(@"SELECT TOP 1 *
                          FROM EmployeesPackageHours
                          WHERE deletedAt IS NULL
                            AND idEmployees = @IdEmployees
                            AND LOWER(name) = LOWER(@Name)", new { IdEmployees = idEmployees, Name = name })
                    .FirstOrDefault();

                if (existing != null)
                {
                    if (existing.Value != value)
                    {
                        existing.Value = value;
                        existing.UpdatedAt = DateTime.Now;
                        ok &= GenericRepository.Update(existing);
                    }
                    continue;
                }

                var dtoNew = new EmployeePackageHourDto
                {
                    IdEmployees = idEmployees,
                    Name = name,
                    Value = value,
                    CreatedAt = DateTime.Now
                };

                ok &= GenericRepository.Insert(dtoNew);
            }

            return ok;
        }

        /// <summary>
        /// Get the list of EmployeeAlertDto objects according to the alert id
        /// </summary>
        /// <param name="idAlerts">Alert id</param>
        /// <returns>List of EmployeeAlertDto objects</returns>
        public List<EmployeeAlertDto> GetEmployeeAlertListDtoByAlert(Guid idAlerts)
        {
            // Returns every non-deleted EmployeesAlerts row for the alert with all its columns;
            // the Guid is interpolated into a quoted literal, and an alert with no rows yields an
            // empty list.
            var sql = $@"
                SET DATEFORMAT ymd
                SELECT ea.*
                FROM EmployeesAlerts ea
                WHERE ea.deletedAt IS NULL 
                  AND ea.idAlerts = '{idAlerts}'";
            return GenericRepository.QueryCustom<EmployeeAlertDto>(sql).ToList();
        }

        /// <summary>
        /// Get the list of DashboardCountPeopleDto objects registered between start and end date.
        /// </summary>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        /// <param name="idDevices">Device identification code. Can be null.</param>
        /// <param name="idAccessZones">Access zone identification codes.</param>
        /// <returns></returns>
        public List<DashboardCountPeopleDto> GetDashboardCountPeopleListDto(DateTime startDate, DateTime endDate, Guid? idDevices, List<Guid> idAccessZones)
        {

            // filterSql is appended after the date range, so each optional filter must start with
            // AND. A null idDevices adds no device filter. idAccessZones must not be null because
            // its Count is read, and an empty list adds no zone filter.
            var filterSql = "";
            if (idDevices.HasValue)
            {
                filterSql += $" AND c.idDevices = '{idDevices}'";
            }
            if (idAccessZones.Count > 0)
            {
                filterSql += $" AND az.idAccessZones IN (" + SharedUtils.ListGuidToStringSql(idAccessZones) + ")";
            }



            // Reads only typeRegister = 0 rows, while the hourly reports below read typeRegister =
            // 1. A device linked to several access zones appears once per zone, so one CountPeople
            // row can be returned several times unless a zone filter narrows it. NumberEntryExit
            // and MovimentTypeImg are constant 0 columns, and rows come newest first.
            var sql = $@"
                SET DATEFORMAT ymd
                SELECT c.idCountPeople, d.idDevices, az.idAccessZones, c.entryValue, c.exitValue, c.registerDate, 0 as NumberEntryExit, d.name as Device, 0 as MovimentTypeImg, az.name as zone
                FROM CountPeople c
                JOIN Devices as d ON c.idDevices = d.idDevices
                JOIN AccessZonesDevices ad ON d.idDevices = ad.idDevices
                JOIN AccessZones az ON az.idAccessZones = ad.idAccessZones
                WHERE c.deletedAt IS NULL AND d.deletedAt IS NULL AND ad.deletedAt IS NULL 
                AND c.typeRegister = 0 AND c.registerDate BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}' {filterSql}
                ORDER BY c.registerDate DESC;";

            return GenericRepository.QueryCustom<DashboardCountPeopleDto>(sql).ToList();
        }

        /// <summary>
        /// Get the list of ReportAccessZonesCapacityDto objects by identification codes of access zones and start and end date.
        /// </summary>
        /// <param name="idAccessZones">Identification codes of access zones.</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        /// <returns></returns>
        public List<ReportAccessZonesCapacityDto> GetReportAccessZonesCapacityListDto(List<Guid> idAccessZones, DateTime startDate, DateTime endDate)
        {
            // Joins each capacity log row to its zone through the WHERE clause. updatedAt falls
            // back to createdAt for rows never updated. statusText takes the first label for
            // status 0 and the second for any other status. Rows are ordered by createdAt, newest
            // first.
            var sql = $@"
                SET DATEFORMAT ymd
                SELECT azcl.status, azcl.actualCapacity, azcl.actualMaxCapacity, azcl.createdAt, ISNULL(azcl.updatedAt, azcl.createdAt) as updatedAt, az.name, CASE WHEN azcl.[status] = 0 then 'Lotação livre' ELSE 'Lotação máxima atingida' END AS statusText
                FROM AccessZonesCapacityLog azcl, AccessZones az
                WHERE azcl.deletedAt IS NULL AND azcl.idAccessZones = az.idAccessZones AND az.idAccessZones in ({SharedUtils.ListGuidToStringSql(idAccessZones)}) 
                AND azcl.createdAt BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}'
                ORDER BY azcl.createdAt desc ;";

            return GenericRepository.QueryCustom<ReportAccessZonesCapacityDto>(sql).ToList();
        }

        /// <summary>
        /// Get the list of ReportCountPeopleDto objects by the data call of the page Alerta Saturacao.
        /// </summary>
        /// <param name="idDevices">Device identification code. Can be null.</param>
        /// <param name="listIdDevices">Device identification codes.</param>
        /// <param name="date">Date of selection</param>
        /// <returns></returns>
        public List<ReportCountPeopleDto> GetReportCountPeopleListDto(Guid? idDevices, List<Guid> listIdDevices, DateTime date, int type)
        {

            // filterSql is assigned, not appended. When listIdDevices has items, that filter
            // replaces any idDevices filter, so the single id applies only when the list is empty.
            // listIdDevices must not be null, and with neither filter every device is summed
            // together.
            var filterSql = "";
            if (idDevices.HasValue)
            {
                filterSql = string.Format($"AND c.idDevices = '{idDevices}'");
            }
            if (listIdDevices.Count > 0)
            {
                filterSql = $"AND c.idDevices IN ({SharedUtils.ListGuidToStringSql(listIdDevices)})";
            }

            // valueQuery is the aggregate placed in each hourly subquery: type 1 or any unknown
            // value sums entries, 2 sums exits, and 3 adds both sums. Example: one hour holds rows
            // with entry 4/exit 1 and entry 2/exit 3. That hour gives 6 for type 1, 4 for type 2
            // and 10 for type 3.
            string valueQuery = "SUM(c.entryValue)";
            // Entrada
            if (type == 1)
            {
                valueQuery = "SUM(c.entryValue) ";
            }
            // Saida
            else if (type == 2)
            {
                valueQuery = "SUM(c.exitValue) ";
            }
            // Entrada e Saida
            else if (type == 3)
            {
                valueQuery = "(SUM(c.entryValue) + SUM(c.exitValue)) ";
            }

            // Each H column is an independent subquery over the table for one hour of the given
            // day, using its own alias c and the same device filter, so it does not depend on the
            // outer row. The outer query only decides whether a row exists: it groups that day's
            // typeRegister = 1 records into at most one row and returns none when the day has no
            // records. ISNULL turns an empty hour's NULL SUM into 0, total spans 00:00:00 to
            // 23:59:59, and device is always an empty string.
            var sql = string.Format(@" SET DATEFORMAT ymd  
            SELECT 
            CONVERT(varchar(10), CAST(c.registerDate AS DATE), 23) AS Date,
            '' as device,
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 00:00:00' AND '{0} 00:59:59' {2}), 0) as 'H0',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 01:00:00' AND '{0} 01:59:59' {2}), 0) as 'H1',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 02:00:00' AND '{0} 02:59:59' {2}), 0) as 'H2',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 03:00:00' AND '{0} 03:59:59' {2}), 0) as 'H3',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 04:00:00' AND '{0} 04:59:59' {2}), 0) as 'H4',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 05:00:00' AND '{0} 05:59:59' {2}), 0) as 'H5',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 06:00:00' AND '{0} 06:59:59' {2}), 0) as 'H6',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 07:00:00' AND '{0} 07:59:59' {2}), 0) as 'H7',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 08:00:00' AND '{0} 08:59:59' {2}), 0) as 'H8',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 09:00:00' AND '{0} 09:59:59' {2}), 0) as 'H9',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 10:00:00' AND '{0} 10:59:59' {2}), 0) as 'H10',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 11:00:00' AND '{0} 11:59:59' {2}), 0) as 'H11',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 12:00:00' AND '{0} 12:59:59' {2}), 0) as 'H12',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 13:00:00' AND '{0} 13:59:59' {2}), 0) as 'H13',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 14:00:00' AND '{0} 14:59:59' {2}), 0) as 'H14',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 15:00:00' AND '{0} 15:59:59' {2}), 0) as 'H15',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 16:00:00' AND '{0} 16:59:59' {2}), 0) as 'H16',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 17:00:00' AND '{0} 17:59:59' {2}), 0) as 'H17',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 18:00:00' AND '{0} 18:59:59' {2}), 0) as 'H18',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 19:00:00' AND '{0} 19:59:59' {2}), 0) as 'H19',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 20:00:00' AND '{0} 20:59:59' {2}), 0) as 'H20',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 21:00:00' AND '{0} 21:59:59' {2}), 0) as 'H21',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 22:00:00' AND '{0} 22:59:59' {2}), 0) as 'H22',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 23:00:00' AND '{0} 23:59:59' {2}), 0) as 'H23',
            ISNULL((SELECT {1} FROM CountPeople c WHERE c.deletedAt IS NULL AND c.typeRegister = 1 AND c.registerDate BETWEEN '{0} 00:00:00' AND '{0} 23:59:59' {2}), 0) as 'total'
            FROM CountPeople c
            WHERE c.deletedAt IS NULL
            AND c.typeRegister = 1
            AND c.registerDate BETWEEN '{0} 00:00:00' AND '{0} 23:59:59' {2}
            GROUP BY CAST(c.registerDate AS DATE) ", SharedUtils.DateTimeToStringOnlyDate(date), valueQuery, filterSql);

            return GenericRepository.QueryCustom<ReportCountPeopleDto>(sql).ToList();
        }

        /// <summary>
        /// Obtém o relatório de contagem de pessoas agrupado por data, dispositivo e horário.
        /// </summary>
        /// <param name="listIdDevices">Lista de IDs dos dispositivos.</param>
        /// <param name="startDate">Data de início do período.</param>
        /// <param name="endDate">Data de fim do período.</param>
        /// <param name="type">Tipo de contagem (1=Entrada, 2=Saída, 3=Entrada+Saída).</param>
        /// <returns>Lista de ReportCountPeopleDto.</returns>
        public List<ReportCountPeopleDto> GetReportCountPeopleListDto(List<Guid> listIdDevices, DateTime startDate, DateTime endDate, int type)
        {
            // Picks the per-row expression summed into each hour bucket: 1 or an unknown type uses
            // entries, 2 uses exits, and 3 uses entries plus exits for the same record.
            string valueColumn;
            switch (type)
            {
                case 1:
                    valueColumn = "c.entryValue";
                    break;
                case 2:
                    valueColumn = "c.exitValue";
                    break;
                case 3:
                    valueColumn = "(c.entryValue + c.exitValue)";
                    break;
                default:
                    valueColumn = "c.entryValue";
                    break;
            }

            // Unlike the single-day overload, this pivots in one pass over the joined rows. Each H
            // column sums valueColumn only for rows whose DATEPART(HOUR) matches, and Total sums
            // all of them, so Total equals H0 through H23 added together. Rows are grouped per
            // calendar day and device name across the whole range. Style 23 formats Date as
            // yyyy-mm-dd, so sorting by the string is chronological. Example: with type 3, a
            // record at 09:15 with entry 4 and exit 2 adds 6 to H9 and to Total for that day and
            // device.
            var sql = $@"
        SET DATEFORMAT ymd;
        SELECT 
            CONVERT(varchar(10), CAST(c.registerDate AS DATE), 23) AS Date,
            d.name AS DeviceName,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 0 THEN {valueColumn} ELSE 0 END) AS H0,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 1 THEN {valueColumn} ELSE 0 END) AS H1,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 2 THEN {valueColumn} ELSE 0 END) AS H2,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 3 THEN {valueColumn} ELSE 0 END) AS H3,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 4 THEN {valueColumn} ELSE 0 END) AS H4,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 5 THEN {valueColumn} ELSE 0 END) AS H5,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 6 THEN {valueColumn} ELSE 0 END) AS H6,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 7 THEN {valueColumn} ELSE 0 END) AS H7,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 8 THEN {valueColumn} ELSE 0 END) AS H8,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 9 THEN {valueColumn} ELSE 0 END) AS H9,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 10 THEN {valueColumn} ELSE 0 END) AS H10,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 11 THEN {valueColumn} ELSE 0 END) AS H11,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 12 THEN {valueColumn} ELSE 0 END) AS H12,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 13 THEN {valueColumn} ELSE 0 END) AS H13,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 14 THEN {valueColumn} ELSE 0 END) AS H14,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 15 THEN {valueColumn} ELSE 0 END) AS H15,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 16 THEN {valueColumn} ELSE 0 END) AS H16,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 17 THEN {valueColumn} ELSE 0 END) AS H17,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 18 THEN {valueColumn} ELSE 0 END) AS H18,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 19 THEN {valueColumn} ELSE 0 END) AS H19,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 20 THEN {valueColumn} ELSE 0 END) AS H20,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 21 THEN {valueColumn} ELSE 0 END) AS H21,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 22 THEN {valueColumn} ELSE 0 END) AS H22,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 23 THEN {valueColumn} ELSE 0 END) AS H23,
            SUM({valueColumn}) AS Total
        FROM CountPeople c
        INNER JOIN Devices d ON c.idDevices = d.idDevices
        WHERE c.deletedAt IS NULL
          AND d.deletedAt IS NULL
          AND c.typeRegister = 1
          AND c.registerDate BETWEEN '{SharedUtils.DateTimeToString(startDate)}' AND '{SharedUtils.DateTimeToString(endDate)}'
          AND c.idDevices IN ({SharedUtils.ListGuidToStringSql(listIdDevices)})
        GROUP BY CAST(c.registerDate AS DATE), d.name
        ORDER BY Date, DeviceName;";

            return GenericRepository.QueryCustom<ReportCountPeopleDto>(sql).ToList();
        }




    }



}
