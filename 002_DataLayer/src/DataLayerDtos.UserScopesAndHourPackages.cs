/*
 * Loads rows from user-link, device, sector, scale, contract, contingent, hour-package, vacation,
 * movement, task and audit tables and returns them as DTOs. Each method builds one SQL text,
 * passes it to GenericRepository and materializes the result with ToList or FirstOrDefault. All
 * queries except the audit log query drop soft-deleted rows by requiring deletedAt IS NULL on
 * every table they touch. Methods that take a list of employee ids return an empty list without
 * querying when the list is null or empty. The methods share no state and can be called in any
 * order.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils;

namespace DataLayer
{
    /// <summary>
    /// Dtos separados por tabla para evitar queries multiples y lentas
    /// </summary>
    public partial class DataLayerDtos
    {
        /// <summary>
        /// Obtener lista de dispositivos por usuario
        /// </summary>
        /// <param name="idUsers"></param>
        /// <returns></returns>
        public List<DeviceDto> GetDeviceListDtoByUser(Guid idUsers)
        {
            // The join through UsersDevices needs both the device and its link row to be
            // undeleted, so removing the link hides the device even though the device row itself
            // remains. Results are sorted by device name.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT d.*
                FROM Devices AS d
                JOIN UsersDevices AS ud ON d.idDevices = ud.idDevices
                WHERE d.deletedAt IS NULL AND ud.deletedAt IS NULL AND ud.idUsers = '{0}'
                ORDER BY d.name", idUsers);
            // ToList runs the query right away, so the caller gets a filled list, or an empty one
            // when the user has no live devices.
            return GenericRepository.QueryCustom<DeviceDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de relaciones por usuario
        /// </summary>
        /// <param name="idUsers"></param>
        /// <returns></returns>
        public List<UserReasonDto> GetUserReasonListDtoByUser(Guid idUsers)
        {
            // Reads only the link rows and does not join to the reasons table, so a link to a
            // deleted reason is still returned. No ORDER BY is given, so the row order is whatever
            // the database returns.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ur.*
                FROM UsersReasons AS ur 
                WHERE ur.deletedAt IS NULL AND ur.idUsers = '{0}'", idUsers);
            // An empty list comes back when the user has no live reason links.
            return GenericRepository.QueryCustom<UserReasonDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de relaciones por usuario
        /// </summary>
        /// <param name="idUsers"></param>
        /// <returns></returns>
        public List<UserSectorDto> GetUserSectorListDtoByUser(Guid idUsers)
        {
            // Like the reason links, this does not join to Sectors, so it can return links to
            // deleted sectors. GetSectorListDtoByUser does filter those out.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ur.*
                FROM UsersSectors AS ur 
                WHERE ur.deletedAt IS NULL AND ur.idUsers = '{0}'", idUsers);
            // An empty list means the user has no live sector links.
            return GenericRepository.QueryCustom<UserSectorDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de relaciones por usuario
        /// </summary>
        /// <param name="idUsers"></param>
        /// <returns></returns>
        public List<UserScaleDto> GetUserScaleListDtoByUser(Guid idUsers)
        {
            // Returns the raw UsersScales link rows with no join and no ordering. Use
            // GetScaleServiceListDtoByUser when only live scale services are wanted.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ur.*
                FROM UsersScales AS ur 
                WHERE ur.deletedAt IS NULL AND ur.idUsers = '{0}'", idUsers);
            // An empty list means the user has no live scale links.
            return GenericRepository.QueryCustom<UserScaleDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de relaciones por usuario
        /// </summary>
        /// <param name="idUsers"></param>
        /// <returns></returns>
        public List<UserDepartmentDto> GetUserDepartmentListDtoByUser(Guid idUsers)
        {
            // The table here is named UsersDepartment, in the singular. Only the link row's
            // deletedAt is checked.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ur.*
                FROM UsersDepartment AS ur 
                WHERE ur.deletedAt IS NULL AND ur.idUsers = '{0}'", idUsers);
            // An empty list means the user has no live department links.
            return GenericRepository.QueryCustom<UserDepartmentDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de relaciones por usuario
        /// </summary>
        /// <param name="idUsers"></param>
        /// <returns></returns>
        public List<UserCostCenterDto> GetUserCostCenterListDtoByUser(Guid idUsers)
        {
            // Only the link row's deletedAt is checked, and the table name UsersCostCenter is
            // singular.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ur.*
                FROM UsersCostCenter AS ur 
                WHERE ur.deletedAt IS NULL AND ur.idUsers = '{0}'", idUsers);
            // An empty list means the user has no live cost center links.
            return GenericRepository.QueryCustom<UserCostCenterDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de relaciones por usuario
        /// </summary>
        /// <param name="idUsers"></param>
        /// <returns></returns>
        public List<UserDeviceDto> GetUserDeviceListDtoByUser(Guid idUsers)
        {
            // Returns the same UsersDevices rows that GetDeviceListDtoByUser joins through, but as
            // link DTOs and without checking whether the device itself is deleted.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ur.*
                FROM UsersDevices AS ur 
                WHERE ur.deletedAt IS NULL AND ur.idUsers = '{0}'", idUsers);
            // An empty list means the user has no live device links.
            return GenericRepository.QueryCustom<UserDeviceDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de sectores por usuario
        /// </summary>
        /// <param name="idUsers"></param>
        /// <returns></returns>
        public List<SectorDto> GetSectorListDtoByUser(Guid idUsers)
        {
            // Sectors are joined through UsersSectors, and both rows must be undeleted. Results
            // are sorted by sector name.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT s.*
                FROM Sectors AS s
                JOIN UsersSectors AS us ON s.idSectors = us.idSectors
                WHERE s.deletedAt IS NULL AND us.deletedAt IS NULL AND us.idUsers = '{0}'
                ORDER BY s.name", idUsers);
            // An empty list comes back when the user has no live sectors.
            return GenericRepository.QueryCustom<SectorDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de servicios de escala por usuario
        /// </summary>
        /// <param name="idUsers"></param>
        /// <returns></returns>
        public List<ScaleServiceDto> GetScaleServiceListDtoByUser(Guid idUsers)
        {
            // The join key here is id_ScalesServices, not idScales. Both the service and its link
            // must be undeleted, and results are sorted by service name.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT s.*
                FROM ScalesServices AS s
                JOIN UsersScales AS us ON s.id_ScalesServices = us.id_ScalesServices
                WHERE s.deletedAt IS NULL AND us.deletedAt IS NULL AND us.idUsers = '{0}'
                ORDER BY s.name", idUsers);
            // An empty list comes back when the user has no live scale services.
            return GenericRepository.QueryCustom<ScaleServiceDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de contingentes por razón
        /// </summary>
        /// <param name="idReasons"></param>
        /// <returns></returns>
        public List<ReasonContingentDto> GetReasonContingentListDtoByReason(Guid idReasons)
        {
            // Only the ReasonsContingent row's deletedAt is checked. There is no join to
            // Contingent, so a row pointing to a deleted contingent is still returned.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT r.*
                FROM ReasonsContingent AS r
                WHERE r.deletedAt IS NULL AND r.idReasons = '{0}'", idReasons);
            // An empty list means the reason has no live contingent rows.
            return GenericRepository.QueryCustom<ReasonContingentDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de registros de auditoría con filtros
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="actionFilter"></param>
        /// <returns></returns>
        public List<AuditLogDto> GetAuditLogDto(DateTime? startDate = null, DateTime? endDate = null, string actionFilter = null)
        {
            // WHERE 1 = 1 lets each optional filter below be appended as " AND ..." without
            // tracking whether it is the first condition. AuditLog has no deletedAt filter, so
            // every row that passes the filters is returned.
            string query = @"
            SET DATEFORMAT ymd;
            SELECT * 
            FROM AuditLog
            WHERE 1 = 1";

            // Both bounds are inclusive. If ActionDate stores times of day, an endDate at midnight
            // keeps only actions up to that exact instant, not the rest of that day.
            if (startDate.HasValue)
            {
                query += " AND ActionDate >= @StartDate";
            }

            if (endDate.HasValue)
            {
                query += " AND ActionDate <= @EndDate";
            }

            // An empty actionFilter is treated like null, so it adds no condition at all instead
            // of matching rows whose Action is empty.
            if (!string.IsNullOrEmpty(actionFilter))
            {
                query += " AND Action = @ActionFilter";
            }

            // The ORDER BY must be appended after every filter, because adding a condition after
            // it would produce invalid SQL.
            query += " ORDER BY actionDate";

            // The anonymous object always carries all three values. A value whose clause was not
            // appended is simply not referenced in the SQL text.
            var parameters = new
            {
                StartDate = startDate,
                EndDate = endDate,
                ActionFilter = actionFilter
            };

            // The values reach the query as named parameters matching @StartDate, @EndDate and
            // @ActionFilter, not as text in the string.
            return GenericRepository.QueryCustom<AuditLogDto>(query, parameters).ToList();
        }

        /// <summary>
        /// Obtener lista de contratos de empleados DTO
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <returns></returns>
        public List<EmployeeContractDto> GetEmployeeContractListDto(List<Guid> idEmployeesList)
        {
            // An IN clause with nothing inside is invalid SQL, so a null or empty id list returns
            // an empty list here instead of querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<EmployeeContractDto>();
            }

            // The join to Contracts only removes employee contracts whose contract is deleted, and
            // just the ec columns are selected. The sort is by startDate across all employees, not
            // grouped by employee.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT ec.*
                FROM EmployeeContract ec
                JOIN Contracts c ON c.idContract = ec.idContract
                WHERE ec.deletedAt IS NULL AND c.deletedAt IS NULL AND ec.idEmployee IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                ORDER BY ec.startDate ";
            // An empty list means none of the listed employees has a live contract.
            return GenericRepository.QueryCustom<EmployeeContractDto>(sql).ToList();
        }

        /// <summary>
        /// Get list of EmployeeParameterDto
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <returns></returns>
        public List<EmployeeParameterDto> GetEmployeeParameterListDto(Guid idEmployees)
        {
            // Rows are matched on idEmployees, with the plural column name, and come back in no
            // particular order.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ec.*
                FROM EmployeesParameters ec
                WHERE ec.deletedAt IS NULL AND ec.idEmployees = '{0}' ", idEmployees);
            // An empty list means the employee has no live parameters.
            return GenericRepository.QueryCustom<EmployeeParameterDto>(sql).ToList();
        }

        /// <summary>
        /// Get list of EmployeePackageHourDto
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <returns></returns>
        public List<EmployeePackageHourDto> GetEmployeePackageHourListDto(Guid idEmployees)
        {
            // Returns the employee's live hour-package assignments in no particular order.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ec.*
                FROM EmployeesPackageHours ec
                WHERE ec.deletedAt IS NULL AND ec.idEmployees = '{0}' ", idEmployees);
            // An empty list means the employee has no live hour-package rows.
            return GenericRepository.QueryCustom<EmployeePackageHourDto>(sql).ToList();
        }

        /// <summary>
        /// Obtener lista de EmployeeContractAggregateDto
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <returns></returns>
        public List<EmployeeContractAggregateDto> GetEmployeeContractAggregateListDto(Guid idEmployees)
        {
            // The empty Split1 column sits between ec.* and c.*. "Split1", passed as the last
            // argument below, marks where the EmployeeContract columns end and the Contract
            // columns begin. Renaming the column on only one side would break the mapping. The
            // inner join drops contracts whose contract row is deleted.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ec.*, '' AS Split1, c.*
                FROM EmployeeContract ec
                INNER JOIN Contracts c ON ec.idContract = c.idContract
                WHERE ec.deletedAt IS NULL AND c.deletedAt IS NULL AND ec.idEmployee = '{0}' ", idEmployees);
            // The objects array arrives in the order of the Type array, so index 0 is
            // EmployeeContractDto and index 1 is ContractDto. Reordering one without the other
            // makes the casts fail.
            List<EmployeeContractAggregateDto> list = GenericRepository.QueryMultipleObjects<EmployeeContractAggregateDto>(sql, new Type[] { typeof(EmployeeContractDto), typeof(ContractDto) },
                objects => {
                    var employeeContract = (EmployeeContractDto)objects[0];
                    var contract = (ContractDto)objects[1];
                    return new EmployeeContractAggregateDto
                    {
                        EmployeeContract = employeeContract,
                        Contract = contract
                    };
                }, null, "Split1").ToList();
            // The result holds one aggregate per live employee contract, in no defined order.
            return list;
        }

        /// <summary>
        /// Obtener MovementDto por empleado y fecha
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public MovementDto GetMovementDtoByEmployeeAndDate(Guid idEmployees, DateTime date, bool onlyApproved = false)
        {
            // With onlyApproved, a movement passes when approved is NULL or 'True' and
            // approvedBySuperior is 1. A row that was never approved or rejected still counts as
            // long as the superior approved it.
            var filterApproved = onlyApproved ? "AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1" : string.Empty;
            // Rows with ignored set are always excluded. Placeholder {2} is either the approval
            // filter or an empty string, so the trailing semicolon follows either form.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT m.*
                FROM Moviments AS m
                WHERE m.deletedAt IS NULL AND m.ignored = 0
                    AND m.idEmployee = '{0}'
                    AND m.date = '{1}'
                    {2};", idEmployees, SharedUtils.DateTimeToString(date), filterApproved);
            // Returns null when no movement matches. If several rows match the same employee and
            // date, the one returned is unspecified because there is no ORDER BY.
            return GenericRepository.QueryCustom<MovementDto>(sql).FirstOrDefault();
        }

        /// <summary>
        /// Obtener TaskManagementDto por code
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public TaskManagementDto GetTaskManagementDtoByCode(string code)
        {
            // The code is sent as the @Code parameter rather than being formatted into the text.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT t.*
                FROM TaskManagement AS t
                WHERE t.deletedAt IS NULL                 
                    AND t.code = @Code";
            // A null code is replaced with an empty string, so the lookup then looks for code = ''
            // instead of passing a null parameter. Returns null when nothing matches.
            TaskManagementDto manager = GenericRepository.QueryCustom<TaskManagementDto>(sql, new { Code = code ?? string.Empty }).FirstOrDefault();
            return manager;
        }

        /// <summary>
        /// Get list of WorkResumeDto
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public List<WorkResumeDto> GetWorkResumeListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<WorkResumeDto>();
            }

            // BETWEEN includes both startDate and endDate. Ordering by employee and then date lets
            // callers walk each employee's days in sequence.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT w.*
                FROM WorkResume w
                WHERE w.deletedAt IS NULL
                  AND w.idEmployee IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                  AND w.date BETWEEN '" + SharedUtils.DateTimeToString(startDate) + "' AND '" + SharedUtils.DateTimeToString(endDate) + @"'
                ORDER BY w.idEmployee, w.date";
            // An empty list means no live work summaries fall in the range.
            var list = GenericRepository.QueryCustom<WorkResumeDto>(sql).ToList();
            return list;
        }

        /// <summary>
        /// Get list of HourPackageResumeDto
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public List<HourPackageResumeDto> GetHourPackageResumeListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<HourPackageResumeDto>();
            }

            // Besides the inclusive date range, rows must have idTypeHourPackageReal equal to
            // Oids.idTypeHoursPackageRealPackageHours or NULL. Rows of any other type are left
            // out.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM HoursPackageResume 
                WHERE deletedAt IS NULL
                  AND idEmployee IN ({0})
                  AND date BETWEEN '{1}' AND '{2}'
                  AND (idTypeHourPackageReal = '{3}' OR idTypeHourPackageReal IS NULL)
                ORDER BY idEmployee, date"
, SharedUtils.ListGuidToStringSql(idEmployeesList), SharedUtils.DateTimeToString(startDate), SharedUtils.DateTimeToString(endDate), Oids.idTypeHoursPackageRealPackageHours);

            // Results are ordered by employee and then date.
            var list = GenericRepository.QueryCustom<HourPackageResumeDto>(sql).ToList();
            return list;
        }

        /// <summary>
        /// Get list of HourPackageResumeDto to justification by employees
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <returns></returns>
        public List<HourPackageResumeDto> GetHourPackageResumeListDtoToJustificationByEmployee(List<Guid> idEmployeesList)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<HourPackageResumeDto>();
            }

            // There is no date range here. Every live row that is neither justified by the
            // employee nor locked is returned for the listed employees.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT *
                FROM HoursPackageResume 
                WHERE deletedAt IS NULL
                  AND idEmployee IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                  AND justificationByEmployee = 0 AND locked = 0
                ORDER BY idEmployee, date";

            // An empty list means nothing is waiting for an employee justification.
            var list = GenericRepository.QueryCustom<HourPackageResumeDto>(sql).ToList();
            return list;
        }

        /// <summary>
        /// Get list of HourPackageDto
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <returns></returns>
        public List<HourPackageDto> GetHourPackageListDto(List<Guid> idEmployeesList, DateTime? startDate = null, DateTime? endDate = null)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<HourPackageDto>();
            }

            // The date filter is added only when both bounds are given. With startDate set and
            // endDate null, no range is applied and all dates come back.
            string filters = string.Empty;
            if (startDate != null && endDate != null)
            {
                filters = "AND date BETWEEN '" + SharedUtils.DateTimeToString(startDate.Value) + "' AND '" + SharedUtils.DateTimeToString(endDate.Value) + @"'";
            }
            // The filters text is spliced in before ORDER BY and is empty when no range applies.
            // Dates sort newest first within each employee.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT *
                FROM HoursPackage 
                WHERE deletedAt IS NULL
                  AND idEmployee IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                  " + filters + @"
                ORDER BY idEmployee, date DESC";

            // An empty list means the listed employees have no live hour packages in the range.
            var list = GenericRepository.QueryCustom<HourPackageDto>(sql).ToList();
            return list;
        }


        /// <summary>
        /// Get list of HourPackageManualAdjustmentDto
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <returns></returns>
        public List<HourPackageManualAdjustmentDto> GetHourPackageManualAdjustmentListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<HourPackageManualAdjustmentDto>();
            }

            // The range compares year and month and ignores the day. For example, a start in month
            // 11 of year Y and an end in month 2 of year Y+1 keep months 11 and 12 of Y and months
            // 1 and 2 of Y+1. This table's key column is idEmployees.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM HoursPackageManualAdjustments 
                WHERE deletedAt IS NULL
                  AND idEmployees IN ({0})
                  AND (year > {1} OR (year = {2} AND month >= {3}))
                  AND (year < {4} OR (year = {5} AND month <= {6}))
                ORDER BY idEmployees, year, month"
, SharedUtils.ListGuidToStringSql(idEmployeesList), startDate.Year, startDate.Year, startDate.Month, endDate.Year, endDate.Year, endDate.Month);

            // Results are ordered by employee, year and month.
            var list = GenericRepository.QueryCustom<HourPackageManualAdjustmentDto>(sql).ToList();
            return list;
        }

        /// <summary>
        /// Obtener un solo registro de VacationResumeDto por empleado y año
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public VacationResumeDto GetVacationResumeDtoByEmployeeAndYear(Guid idEmployees, int year)
        {
            // Returns the summary for one employee and year. The year is placed in quotes in the
            // SQL text.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT vr.*
                FROM VacationsResume vr
                WHERE vr.deletedAt IS NULL
                  AND vr.idEmployee = '{0}'
                  AND vr.year = '{1}'", idEmployees, year);

            // Returns null when no live summary exists for that year. If several exist, the one
            // returned is unspecified.
            VacationResumeDto dto = GenericRepository.QueryCustom<VacationResumeDto>(sql).FirstOrDefault();
            return dto;
        }

        /// <summary>
        /// Obtener lista de VacationResumeDto por lista de empleado y año específico
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public List<VacationResumeDto> GetVacationResumeListDtoByEmployeeAndYear(List<Guid> idEmployeesList, int year)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<VacationResumeDto>();
            }

            // Returns at most the rows for one year, and employees without a summary for that year
            // are simply missing from the list.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT vr.*
                FROM VacationsResume vr
                WHERE vr.deletedAt IS NULL
                  AND vr.idEmployee IN ({0})
                  AND vr.year = '{1}'", SharedUtils.ListGuidToStringSql(idEmployeesList), (year));

            // The list is not ordered, so callers should match rows by idEmployee rather than by
            // position.
            var list = GenericRepository.QueryCustom<VacationResumeDto>(sql).ToList();
            return list;
        }

        /// <summary>
        /// Get list of HourPackageResumeDto to justification by supervisor
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <returns></returns>
        public List<HourPackageResumeDto> GetHourPackageResumeListDtoNotApproved(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<HourPackageResumeDto>();
            }

            // Selects rows in the inclusive date range that the employee has justified but that
            // are not yet approved, which are the ones waiting for a supervisor.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT hpr.*
                FROM HoursPackageResume hpr
                WHERE hpr.deletedAt IS NULL
                    AND hpr.idEmployee IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                    AND hpr.date BETWEEN '" + SharedUtils.DateTimeToString(startDate) + "' AND '" + SharedUtils.DateTimeToString(endDate) + @"'
                    AND hpr.approved = 0 
                    AND hpr.justificationByEmployee = 1
                ORDER BY hpr.idEmployee, hpr.date";
            

            // Results are ordered by employee and then date.
            var list = GenericRepository.QueryCustom<HourPackageResumeDto>(sql).ToList();
            return list;
        }

        /// <summary>
        /// Get list of TaskManagementEmployeeOrMachineMovementDto to close all movements
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <returns></returns>
        public List<TaskManagementEmployeeOrMachineMovementDto> GetTaskManagementEmployeeOrMachineMovementListDtoToClose(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<TaskManagementEmployeeOrMachineMovementDto>();
            }

            // The id list is inserted twice, so a movement matches whether the employee is its
            // assignee or the one who started it. Only rows not yet done, with a startDate inside
            // the inclusive range, are returned.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT tmemm.*
                FROM TaskManagementEmployeesOrMachinesMovements tmemm
                WHERE tmemm.deletedAt IS NULL
                    AND (tmemm.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @") OR tmemm.idEmployeesThatStarted IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @"))
                    AND tmemm.startDate BETWEEN '" + SharedUtils.DateTimeToString(startDate) + "' AND '" + SharedUtils.DateTimeToString(endDate) + @"'
                    AND tmemm.done = 0 
                ORDER BY tmemm.idEmployees, tmemm.startDate";


            // Ordering is by idEmployees. Movements matched only through idEmployeesThatStarted
            // are sorted by their own assignee.
            var list = GenericRepository.QueryCustom<TaskManagementEmployeeOrMachineMovementDto>(sql).ToList();
            return list;
        }

        /// <summary>
        /// Get list of EmployeeContingentDto
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <returns></returns>
        public List<EmployeeContingentDto> GetEmployeeContingentListDto(List<Guid> idEmployeesList)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<EmployeeContingentDto>();
            }

            // The join to Contingent drops employee contingents whose contingent is deleted. Rows
            // are ordered per employee by startDate.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT ec.*
                FROM EmployeesContingent ec
                JOIN Contingent c ON c.idContingent = ec.idContingent
                WHERE ec.deletedAt IS NULL AND c.deletedAt IS NULL 
                    AND ec.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                ORDER BY ec.idEmployees, ec.startDate";
            // An empty list means none of the listed employees has a live contingent.
            return GenericRepository.QueryCustom<EmployeeContingentDto>(sql).ToList();
        }

        /// <summary>
        /// Get list of EmployeeContingentValueDto
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <returns></returns>
        public List<EmployeeContingentValueDto> GetEmployeeContingentValueListDto(List<Guid> idEmployeesList)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<EmployeeContingentValueDto>();
            }

            // A value row is kept only when it, its EmployeesContingent parent and its Contingent
            // are all undeleted. Deleting either parent hides the value.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT ecv.*
                FROM EmployeesContingentValues ecv
                JOIN EmployeesContingent ec ON ec.idEmployeesContingent = ecv.idEmployeesContingent
                JOIN Contingent c ON c.idContingent = ecv.idContingent
                WHERE ecv.deletedAt IS NULL AND ec.deletedAt IS NULL AND c.deletedAt IS NULL 
                    AND ecv.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                ORDER BY ecv.idEmployees, ecv.startDate";
            // Rows are ordered per employee by startDate.
            return GenericRepository.QueryCustom<EmployeeContingentValueDto>(sql).ToList();
        }

        /// <summary>
        /// Get list of EmployeeContingentValueDto
        /// </summary>
        /// <param name="idEmployeesContingent"></param>
        /// <returns></returns>
        public List<EmployeeContingentValueDto> GetEmployeeContingentListDto(Guid idEmployeesContingent)
        {
            // This overload shares its name with the list-based method but takes a single
            // idEmployeesContingent and returns value rows, so the argument type decides which one
            // runs. It uses the same three-table deleted filter.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT ecv.*
                FROM EmployeesContingentValues ecv
                JOIN EmployeesContingent ec ON ec.idEmployeesContingent = ecv.idEmployeesContingent
                JOIN Contingent c ON c.idContingent = ecv.idContingent
                WHERE ecv.deletedAt IS NULL AND ec.deletedAt IS NULL AND c.deletedAt IS NULL 
                    AND ecv.idEmployeesContingent = '{0}' ", idEmployeesContingent);
            // An empty list means the employee contingent has no live values.
            return GenericRepository.QueryCustom<EmployeeContingentValueDto>(sql).ToList();
        }

        /// <summary>
        /// Get list of ReasonContingentDto
        /// </summary>
        /// <param name="idContingent"></param>
        /// <returns></returns>
        public List<ReasonContingentDto> GetReasonContingentListDtoByContingent(Guid idContingent)
        {
            // Only the ReasonsContingent row's deletedAt is checked. There is no join to Reasons,
            // and no ordering is applied.
            string sql = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT rc.*
                FROM ReasonsContingent rc
                WHERE rc.deletedAt IS NULL
                    AND rc.idContingent = '{0}' ", idContingent);
            // An empty list means no live reasons are linked to that contingent.
            var list = GenericRepository.QueryCustom<ReasonContingentDto>(sql).ToList();
            return list;
        }

        /// <summary>
        /// Obtener lista de centros de costo de empleados DTO
        /// </summary>
        /// <param name="idEmployeesList"></param>
        /// <returns></returns>
        public List<EmployeeCostCenterDto> GetEmployeeCostCenterListDto(List<Guid> idEmployeesList)
        {
            // A null or empty id list returns an empty list without querying.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return new List<EmployeeCostCenterDto>();
            }

            // The join to CostCenter drops assignments to deleted cost centers. The sort is only
            // by employee, so rows for one employee come back in no defined order.
            string sql = @"
                SET DATEFORMAT ymd;
                SELECT ecc.*
                FROM EmployeesCostCenter ecc
                JOIN CostCenter c ON c.idCostCenter = ecc.idCostCenter
                WHERE ecc.deletedAt IS NULL AND c.deletedAt IS NULL
                    AND ecc.idEmployees IN (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                ORDER BY ecc.idEmployees ";
            // An empty list means none of the listed employees has a live cost center assignment.
            return GenericRepository.QueryCustom<EmployeeCostCenterDto>(sql).ToList();
        }
    }
}
