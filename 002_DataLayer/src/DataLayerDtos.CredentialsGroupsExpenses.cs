/*
 * Read-only lookups for a time-tracking data layer: credentials such as QR codes, tags and plates,
 * visitor records, group memberships, profiles and schedules, user-scoped lists of cost centers,
 * departments, devices and employees, expenses with their approval trail, superiors, change
 * history, tracking requests, data-change requests and material requests. Each method builds one
 * SQL Server text, passes it to GenericRepository.QueryCustom, or to QueryMultipleObjects for the
 * employee aggregate, and materializes the result with ToList. GUID lists go through
 * SharedUtils.ListGuidToStringSql and dates through SharedUtils.DateTimeToString as "yyyy-MM-dd
 * HH:mm:ss", which matches the SET DATEFORMAT ymd that most queries begin with. The methods share
 * no state and need no call order. Most of them skip rows whose deletedAt is set.
 */
using Dapper;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Data.SqlClient;
using DataLayer.Repositories;
using time.track.logic;
using time.track.logic.Dtos;
using System.Net.Mail;
using Newtonsoft.Json;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        /// <summary>
        /// Returns the QR code rows of the given employees, oldest createdAt first. When
        /// randomGeneration is true, only rows with no image and no generation date are returned.
        /// When it is false, only rows that already have image bytes are returned. A row with a
        /// generation date but no image matches neither mode.
        /// </summary>
        public List<EmployeeQRCodeDto> GetEmployeeQRCodeListDto(List<Guid> idEmployeesList, bool randomGeneration)
        {
            // A null or empty list returns a new empty list without touching the database, so the
            // IN clause below always has at least one id.
            if (idEmployeesList == null || !idEmployeesList.Any()) return new List<EmployeeQRCodeDto>();

            // Both fragments start with AND, so they can be appended directly after the IN
            // condition.
            string sqlRandomGeneration = randomGeneration ? " AND er.imageBytes IS NULL AND er.generationDate IS NULL " : " AND er.imageBytes IS NOT NULL ";

            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT er.*
                FROM EmployeesQRCode er
                WHERE er.deletedAt IS NULL 
                AND er.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                {sqlRandomGeneration}
                ORDER BY er.createdAt ";

            var list = GenericRepository.QueryCustom<EmployeeQRCodeDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// Returns the tags of the given employees, ordered by tag number. A null or empty list
        /// returns an empty list.
        /// </summary>
        public List<TagDto> GetTagListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any()) return new List<TagDto>();

            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT er.*
                FROM Tag er
                WHERE er.deletedAt IS NULL 
                AND er.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY er.number ";

            var list = GenericRepository.QueryCustom<TagDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// Returns the plates of the given employees, ordered by plate text. A null or empty list
        /// returns an empty list.
        /// </summary>
        public List<PlateDto> GetPlateListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any()) return new List<PlateDto>();

            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT er.*
                FROM Plates er
                WHERE er.deletedAt IS NULL 
                AND er.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY er.plate ";

            var list = GenericRepository.QueryCustom<PlateDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// Single-visitor form of the plate lookup. It matches on idVisitors instead of
        /// idEmployees, and a Guid cannot be null, so it needs no guard.
        /// </summary>
        public List<PlateDto> GetPlateListDtoByVisitor(Guid idVisitors)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT er.*
                FROM Plates er
                WHERE er.deletedAt IS NULL 
                AND er.idVisitors = '{idVisitors}'
                ORDER BY er.plate ";

            var list = GenericRepository.QueryCustom<PlateDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// Returns the sport access zones of one visitor, earliest startDate first.
        /// </summary>
        public List<VisitorSportAccessZoneDto> GetVisitorSportAccessZoneListDtoByVisitor(Guid idVisitors)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT er.*
                FROM VisitorsSportAccessZones er
                WHERE er.deletedAt IS NULL 
                AND er.idVisitors = '{idVisitors}'
                ORDER BY er.startDate ";

            var list = GenericRepository.QueryCustom<VisitorSportAccessZoneDto>(sql).ToList();

            return list;
        }

        /// <summary>
        /// Returns only the card requisitions that are still out, meaning returnDate is null,
        /// oldest first. The filter column here is idVisitor, not idVisitors.
        /// </summary>
        public List<VisitorCardRequisitionDto> GetVisitorCardRequisitionListDtoByVisitor(Guid idVisitors)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT er.*
                FROM VisitorCardRequisition er
                WHERE er.deletedAt IS NULL AND er.returnDate IS NULL 
                AND er.idVisitor = '{idVisitors}'
                ORDER BY er.requisitionDate ";

            var list = GenericRepository.QueryCustom<VisitorCardRequisitionDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// The query has no ORDER BY, so callers must not rely on the order of the returned
        /// memberships.
        /// </summary>
        public List<GroupVisitorDto> GetGroupVisitorListDtoByVisitor(Guid idVisitors)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT er.*
                FROM GroupsVisitors er
                WHERE er.deletedAt IS NULL 
                AND er.idVisitors = '{idVisitors}'";

            var list = GenericRepository.QueryCustom<GroupVisitorDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// Returns Groups rows, not membership rows. There is one result per active membership and
        /// no DISTINCT, so a group shared by two listed employees comes back twice. Both the
        /// membership and the group must be non-deleted.
        /// </summary>
        public List<GroupDto> GetGroupListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any()) return new List<GroupDto>();

            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT g.*
                FROM GroupsEmployees eg
                JOIN Groups g ON g.idGroups = eg.idGroups
                WHERE eg.deletedAt IS NULL AND g.deletedAt IS NULL 
                AND eg.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY g.name ";

            var list = GenericRepository.QueryCustom<GroupDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// Returns the raw GroupsEmployees link rows for the given employees, with no ordering. Use
        /// GetGroupListDto when the group details are needed.
        /// </summary>
        public List<GroupEmployeeDto> GetGroupEmployeeListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any()) return new List<GroupEmployeeDto>();

            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT eg.*
                FROM GroupsEmployees eg
                WHERE eg.deletedAt IS NULL 
                AND eg.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)}); ";

            var list = GenericRepository.QueryCustom<GroupEmployeeDto>(sql).ToList();

            return list;
        }

        /// <summary>
        /// Same as GetGroupEmployeeListDto, but for the GroupsVisitors links of a list of visitors.
        /// A null or empty list returns an empty list.
        /// </summary>
        public List<GroupVisitorDto> GetGroupVisitorListDto(List<Guid> idVisitorsList)
        {
            if (idVisitorsList == null || !idVisitorsList.Any()) return new List<GroupVisitorDto>();

            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT eg.*
                FROM GroupsVisitors eg
                WHERE eg.deletedAt IS NULL 
                AND eg.idVisitors IN ({SharedUtils.ListGuidToStringSql(idVisitorsList)}); ";

            var list = GenericRepository.QueryCustom<GroupVisitorDto>(sql).ToList();

            return list;
        }

        /// <summary>
        /// idDepartmentList must not be null, because Count is read without a guard. An empty list
        /// adds no department filter, so every non-deleted profile is returned.
        /// </summary>
        public List<ProfileDto> GetProfileListDtos(List<Guid> idDepartmentList)
        {

            // With departments, a profile qualifies in three cases: it is flagged as available to
            // all departments, it has the one fixed id written here, or ProfileDepartments links
            // it to any listed department.
            string sqlDept = idDepartmentList.Count == 0 ? string.Empty : "AND (availableToAllDepartments = 1 OR idProfile = '88ef540a-3a00-4187-9cd8-89bd5877e692' OR idProfile in (SELECT idProfile FROM ProfileDepartments WHERE idDepartment in (" + SharedUtils.ListGuidToStringSql(idDepartmentList) + ")))";

            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM Profile 
                WHERE deletedAt IS NULL 
                {sqlDept}
                ORDER BY name ";

            var list = GenericRepository.QueryCustom<ProfileDto>(sql).ToList();

            return list;
        }

        /// <summary>
        /// Schedule counterpart of GetProfileListDtos, with the same rules. A null list throws, an
        /// empty list returns every non-deleted schedule ordered by name, and a non-empty list
        /// applies the filter below.
        /// </summary>
        public List<ScheduleDto> GetScheduleListDtos(List<Guid> idDepartmentList)
        {

            // Qualifies a schedule that is available to all departments, has the single fixed id
            // written here, or is linked through SchedulesDepartments to one of the listed
            // departments.
            string sqlDept = idDepartmentList.Count == 0 ? string.Empty : "AND (availableToAllDepartments = 1 OR idSchedules = '0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af' OR idSchedules in (SELECT idSchedules FROM SchedulesDepartments WHERE idDepartment in (" + SharedUtils.ListGuidToStringSql(idDepartmentList) + ")))";

            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM Schedules 
                WHERE deletedAt IS NULL 
                {sqlDept}
                ORDER BY name ";

            var list = GenericRepository.QueryCustom<ScheduleDto>(sql).ToList();

            return list;
        }

        /// <summary>
        /// Returns the non-deleted department links of one profile, in no particular order.
        /// </summary>
        public List<ProfileDepartmentDto> GetProfileDepartmentListDtoByProfile(Guid idProfile)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM ProfileDepartments
                WHERE deletedAt IS NULL
                    AND idProfile = '{idProfile}' ";

            var list = GenericRepository.QueryCustom<ProfileDepartmentDto>(sql).ToList();

            return list;
        }

        /// <summary>
        /// For an admin, idUsers is ignored and every non-deleted cost center is returned.
        /// Otherwise only centers linked to the user through a non-deleted UsersCostCenter row are
        /// returned. No date literal is used, so no SET DATEFORMAT is needed.
        /// </summary>
        public List<CostCenterDto> GetCostCenterListDtoByUser(Guid idUsers, bool isAdmin)
        {
            string sql;
            if (isAdmin)
            {
                sql = $@"
                SELECT *
                FROM CostCenter
                WHERE deletedAt IS NULL
                ORDER BY name";
            }
            else
            {
                sql = $@"
                SELECT cc.*
                FROM CostCenter cc
                JOIN UsersCostCenter ucc ON cc.idCostCenter = ucc.idCostCenter
                WHERE cc.deletedAt IS NULL AND ucc.deletedAt IS NULL AND ucc.idUsers = '{idUsers}'
                ORDER BY cc.name";
            }

            var list = GenericRepository.QueryCustom<CostCenterDto>(sql).ToList();
            return list;
        }
        /// <summary>
        /// Same admin and non-admin split as GetCostCenterListDtoByUser, applied to departments
        /// through UsersDepartment.
        /// </summary>
        public List<DepartmentDto> GetDepartmentListDtoByUser(Guid idUsers, bool isAdmin)
        {
            string sql;

            if (isAdmin)
            {
                sql = $@"
                SELECT *
                FROM Department
                WHERE deletedAt IS NULL
                ORDER BY name";
            }
            else
            {
                sql = $@"
                SELECT d.*
                FROM Department d
                JOIN UsersDepartment ud ON d.idDepartment = ud.idDepartment
                WHERE d.deletedAt IS NULL AND ud.deletedAt IS NULL AND ud.idUsers = '{idUsers}'
                ORDER BY d.name";
            }

            var list = GenericRepository.QueryCustom<DepartmentDto>(sql).ToList();
            return list;
        }
        /// <summary>
        /// Same admin and non-admin split, applied to devices through UsersDevices. Both the device
        /// and the link must be non-deleted.
        /// </summary>
        public List<DeviceDto> GetDeviceListDtoByUser(Guid idUsers, bool isAdmin)
        {
            string sql;

            if (isAdmin)
            {
                sql = $@"
                SELECT *
                FROM Devices
                WHERE deletedAt IS NULL
                ORDER BY name";
            }
            else
            {
                sql = $@"
                SELECT d.*
                FROM Devices d
                JOIN UsersDevices ud ON d.idDevices = ud.idDevices
                WHERE d.deletedAt IS NULL AND ud.deletedAt IS NULL AND ud.idUsers = '{idUsers}'
                ORDER BY d.name";
            }

            var list = GenericRepository.QueryCustom<DeviceDto>(sql).ToList();
            return list;
        }
        /// <summary>
        /// Builds a WHERE fragment for one of three cases, then runs a single multi-mapped query
        /// that yields the employee, department, city and current profile of each row.
        /// </summary>
        public List<EmployeeAggregateDto> GetEmployeeListDtoByUser(Guid idUsers, bool isAdmin, bool onlyIsData, Guid idEmployees)
        {
            string sql;

            if (isAdmin)
            {
                // Admin case: employees whose typeOfApproval is 0, 3 or 4, excluding the id held
                // in Oids.idEmployee. idUsers, idEmployees and onlyIsData are ignored.
                sql = $@"AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) AND e.idEmployees <> '{Oids.idEmployee}'";
            }
            else
            {
                if (onlyIsData)
                {
                    // Non-admin with onlyIsData: only the employee idEmployees itself, with no
                    // typeOfApproval filter.
                    sql = $@"AND e.idEmployees = '{idEmployees}'";
                }
                else
                {
                    // Non-admin otherwise: the typeOfApproval filter, plus any of three cases: the
                    // employee is in a department assigned to the user, is a subordinate of
                    // idEmployees through EmployeeSuperior, or is idEmployees itself.
                    sql = $@"AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
                    AND (
                        e.idDepartment IN (SELECT idDepartment FROM UsersDepartment WHERE deletedAt IS NULL AND idUsers = '{idUsers}')
                        OR e.idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '{idEmployees}')
                        OR e.idEmployees = '{idEmployees}'
                    ) ";
                }
            }

            // The literal Split1, Split2 and Split3 columns mark where each object's columns
            // begin. The inner joins drop employees whose department or city row is missing. OUTER
            // APPLY picks at most one profile assignment whose date range contains the current
            // time and whose profile is not deleted. When none exists, the LEFT JOIN leaves the
            // profile columns null.
            string sqlParcial = $@"
                SET DATEFORMAT ymd;
                SELECT e.*, '' AS Split1, d.*, '' AS Split2, c.*, '' AS Split3, p.*
                FROM Employees e
                INNER JOIN Department d ON e.idDepartment = d.idDepartment
                INNER JOIN City c ON e.city = c.idCity
                OUTER APPLY (
                    SELECT TOP 1 ep.idProfile
                    FROM EmployeeProfile ep
                    WHERE ep.deletedAt IS NULL 
                      AND ep.idEmployee = e.idEmployees
                      AND '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + @"' BETWEEN ep.dataInit AND ep.dataEnd
                      AND EXISTS (SELECT 1 FROM Profile p2 WHERE p2.idProfile = ep.idProfile AND p2.deletedAt IS NULL)
                ) ep
                LEFT JOIN Profile p ON p.idProfile = ep.idProfile AND p.deletedAt IS NULL

                WHERE e.deletedAt IS NULL " + sql + $@"
                ORDER BY e.number;";


            // The order of the type array must match the column groups in the SELECT, and the last
            // argument names the marker columns where the row is split. The null argument passes
            // no query parameters.
            var list = GenericRepository.QueryMultipleObjects<EmployeeAggregateDto>(sqlParcial, new Type[]
            {
                typeof(EmployeeDto),
                typeof(DepartmentDto),
                typeof(CityDto),
                typeof(ProfileDto)
            },
            objects =>
            {
                var employee = (EmployeeDto)objects[0];
                var department = (DepartmentDto)objects[1];
                var city = (CityDto)objects[2];
                // Callers always get a non-null Profile: when the mapper yields no profile, an
                // empty ProfileDto takes its place.
                var profile = (ProfileDto)objects[3] ?? new ProfileDto();

                return new EmployeeAggregateDto
                {
                    Employee = employee,
                    Department = department,
                    City = city,
                    Profile = profile
                };
            }, null, "Split1,Split2,Split3").ToList();

            return list;
        }
        /// <summary>
        /// Returns the non-deleted departments linked to one schedule through SchedulesDepartments.
        /// </summary>
        public List<DepartmentDto> GetDepartmentListDtoBySchedule(Guid idSchedules)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT d.*
                FROM SchedulesDepartments sd
                JOIN Department d ON sd.idDepartment = d.idDepartment
                WHERE sd.deletedAt IS NULL AND d.deletedAt IS NULL
                    AND sd.idSchedules = '{idSchedules}' ";

            var list = GenericRepository.QueryCustom<DepartmentDto>(sql).ToList();
            return list;
        }
        /// <summary>
        /// Returns the expenses of the given employees whose requestDate falls within the range,
        /// both ends inclusive because of BETWEEN. Rows are ordered by employee, then by request
        /// date.
        /// </summary>
        public List<ExpenseWithApprovalsDto> GetExpenseListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, int option)
        {
            if (idEmployeesList == null || !idEmployeesList.Any()) return new List<ExpenseWithApprovalsDto>();

            var sqlOption = string.Empty;

            // Option 1, 2 and 3 filter status 0, 1 and 2, and option 4 filters paid expenses. Any
            // other value, such as 0, adds no filter.
            if (option == 1)
            {
                sqlOption = $@"AND e.status = 0";
            }
            else if (option == 2)
            {
                sqlOption = $@"AND e.status = 1";
            }
            else if (option == 3)
            {
                sqlOption = $@"AND e.status = 2";
            }
            else if (option == 4)
            {
                sqlOption = $@"AND e.paid = 1";
            }

            // The column aliases match the DTO property names, so QueryCustom can map each column
            // by name.
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT 
                    e.id AS IdExpenses,
                    e.idEmployees AS IdEmployees,
                    e.idExpenseTypes AS IdExpenseTypes,
                    emp.number AS EmployeeNumber,
                    emp.name AS EmployeeName,
                    d.name AS DepartmentName,
                    et.name AS ExpenseType,
                    e.status AS Status,
                    e.description AS Description,
                    e.requestedValue AS RequestedValue,
                    e.approvedValue AS ApprovedValue,
                    e.approvalLevel AS ApprovalLevel,
                    e.expectedPaymentDate AS ExpectedPaymentDate,
                    e.paid AS Paid,
                    e.RequestDate AS RequestDate,
                    STUFF(
                        (
                            SELECT CHAR(10) + approver.name + ' (' + 
                                    CASE WHEN ea.approvalStatus = 1 THEN 'Aprovado' ELSE 'Rejeitado' END + 
                                    ' em ' + CONVERT(VARCHAR, ea.approvalDate, 120) + ')'
                            FROM ExpenseApprovals ea
                            LEFT JOIN Employees approver ON ea.idEmployees = approver.idEmployees
                            WHERE ea.idExpenses = e.id
                            ORDER BY ea.approvalDate ASC 
                            FOR XML PATH(''), TYPE
                        ).value('.', 'NVARCHAR(MAX)'), 1, 1, ''
                    ) AS Approvals
                FROM Expenses e
                JOIN Employees emp ON e.idEmployees = emp.idEmployees
                JOIN ExpenseTypes et ON e.idExpenseTypes = et.id
                JOIN Department d ON emp.idDepartment = d.idDepartment
                WHERE e.deletedAt IS NULL
                    AND e.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                    AND e.requestDate BETWEEN '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}'
                    {sqlOption}
                ORDER BY e.idEmployees, e.requestDate";

            var list = GenericRepository.QueryCustom<ExpenseWithApprovalsDto>(sql).ToList();
            return list;
        }
        /// <summary>
        /// Returns the non-deleted attachments of one expense, in no particular order.
        /// </summary>
        public List<ExpenseAttachmentDto> GetExpenseAttachmentListDtoByExpense(Guid id)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT ea.*
                FROM ExpenseAttachments ea
                WHERE ea.deletedAt IS NULL 
                    AND ea.idExpenses = '{id}' ";

            var list = GenericRepository.QueryCustom<ExpenseAttachmentDto>(sql).ToList();
            return list;
        }
        /// <summary>
        /// Returns the superior links where the given employee is the subordinate.
        /// </summary>
        public List<EmployeeSuperiorDto> GetEmployeeSuperiorListDtoByEmployee(Guid idEmployees)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM EmployeeSuperior
                WHERE deletedAt IS NULL
                    AND idEmployees = '{idEmployees}' ";

            var list = GenericRepository.QueryCustom<EmployeeSuperiorDto>(sql).ToList();
            return list;
        }
        /// <summary>
        /// Reverse of the method above: returns the links where the given employee is the superior,
        /// which lists that person's subordinates.
        /// </summary>
        public List<EmployeeSuperiorDto> GetEmployeeSuperiorListDtoBySuperior(Guid idEmployeesSuperior)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM EmployeeSuperior
                WHERE deletedAt IS NULL
                    AND idEmployeesSuperior = '{idEmployeesSuperior}' ";

            var list = GenericRepository.QueryCustom<EmployeeSuperiorDto>(sql).ToList();
            return list;
        }
        /// <summary>
        /// typeOfLevel is passed as a parameter and wrapped in %, so LIKE matches any value that
        /// contains it. A null typeOfLevel becomes "%%", which matches every non-null typeOfLevel.
        /// Rows are ordered by level.
        /// </summary>
        public List<EmployeeSuperiorDto> GetEmployeeSuperiorListDtoByEmployeeAndType(Guid idEmployees, string typeOfLevel)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM EmployeeSuperior
                WHERE deletedAt IS NULL
                    AND idEmployees = '{idEmployees}' 
                    AND typeOfLevel like @typeOfLevel
                ORDER BY level";

            // The anonymous object supplies the @typeOfLevel parameter named in the SQL.
            var list = GenericRepository.QueryCustom<EmployeeSuperiorDto>(sql, new { typeOfLevel = "%" + typeOfLevel + "%" }).ToList();
            return list;
        }
        /// <summary>
        /// Combines two kinds of history into one list. "Departamento" rows come from
        /// DepartmentHistory entries that started within the range. "Chefia" rows come from
        /// superior links created within the range whose superior is enabled and has typeOfApproval
        /// 0, 3 or 4. A null list returns an empty list.
        /// </summary>
        public List<EmployeeChangeHistory> GetEmployeeChangeHistoryDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || !idEmployeesList.Any()) return new List<EmployeeChangeHistory>();
            // The department column is always the employee's current department, while relatedName
            // holds the historical department or the superior's name. A superior link keeps its
            // deletedAt as endDate, so an active link has a null endDate. UNION drops identical
            // rows, and the final ORDER BY sorts the combined set by number and startDate.
            string sql = $@"
            SET DATEFORMAT ymd;
            SELECT e1.number, e1.name, d.name AS department, '' AS relatedNumber, d2.name AS relatedName, dh.startDate AS startDate, dh.endDate AS endDate, 'Departamento' AS type
            FROM Employees e1
            INNER JOIN Department d ON e1.idDepartment = d.idDepartment
            INNER JOIN DepartmentHistory dh ON e1.idEmployees = dh.idEmployee
            INNER JOIN Department d2 ON dh.idDepartment = d2.idDepartment
            WHERE e1.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
            AND dh.startDate BETWEEN '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}'

            UNION

            SELECT e1.number, e1.name, d.name AS department, e2.number AS relatedNumber, e2.name AS relatedName, es.createdAt AS startDate, es.deletedAt AS endDate, 'Chefia' AS type
            FROM Employees e1
            INNER JOIN Department d ON e1.idDepartment = d.idDepartment
            INNER JOIN EmployeeSuperior es ON e1.idEmployees = es.idEmployees
            INNER JOIN Employees e2 ON es.idEmployeesSuperior = e2.idEmployees
            WHERE e2.enable = 'True' AND e2.typeOfApproval IN (0, 3, 4)
            AND e1.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
            AND es.createdAt BETWEEN '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}'

            ORDER BY number, startDate;";

            var list = GenericRepository.QueryCustom<EmployeeChangeHistory>(sql).ToList();
            return list;
        }
        /// <summary>
        /// Returns the newest non-deleted tracking request for idGeneral. FirstOrDefault yields the
        /// default value when none matches.
        /// </summary>
        public TrackingRequestDto GetTrackingRequestDtoByIdGeneral(Guid idGeneral)
        {
            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT t.*
                FROM TrackingRequests AS t
                WHERE t.deletedAt IS NULL                 
                    AND t.idGeneral = '{idGeneral}'
                ORDER BY createdAt DESC ";

            return GenericRepository.QueryCustom<TrackingRequestDto>(sql).FirstOrDefault();
        }
        /// <summary>
        /// When deleted is true, soft-deleted rows are included as well.
        /// </summary>
        public List<EmployeeDataChangedDto> GetEmployeeDataChangedListDto(bool approved, bool deleted, string order)
        {
            var sqlDeleted = "";
            // The fragment ends in AND so that it joins directly to the approved condition that
            // follows it in the WHERE clause.
            if (!deleted) { sqlDeleted = "edc.deletedAt IS NULL AND"; }

            // After trimming, only a case-insensitive "DESC" sorts newest first. " desc " gives
            // DESC, while "descending", null or any other value gives ASC. This keeps the ORDER BY
            // limited to these two keywords.
            var sqlOrder = string.Equals(order?.Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";

            string sql = $@"
                SET DATEFORMAT ymd;
                SELECT edc.*
                FROM EmployeesDataChanged edc
                WHERE {sqlDeleted} edc.approved = '{SharedUtils.BoolToInt(approved)}' 
                ORDER BY edc.createdAt {sqlOrder} ";

            var list = GenericRepository.QueryCustom<EmployeeDataChangedDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// Returns the material requests of the given employees created within the range, both ends
        /// inclusive, oldest first. Option 1, 2 and 3 filter status 0, 1 and 2, and other values
        /// add no filter. A null or empty list returns an empty list.
        /// </summary>
        public List<MaterialRequestDto> GetMaterialRequestListDtoByEmployees(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, int option)

        {
            if (idEmployeesList == null || !idEmployeesList.Any()) return new List<MaterialRequestDto>();

            string sqlOption = "";

            if (option == 1) { sqlOption = "AND mr.status = 0"; }
            else if (option == 2) { sqlOption = "AND mr.status = 1"; }
            else if (option == 3) { sqlOption = "AND mr.status = 2"; }

            string sql = $@"SET DATEFORMAT ymd 
            SELECT mr.*
            FROM MaterialRequest mr
            INNER JOIN Employees e ON mr.idEmployees = e.idEmployees AND e.idEmployees in ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
            WHERE mr.deletedAt IS NULL AND mr.createdAt BETWEEN '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' {sqlOption}
            ORDER BY mr.createdAt ";
            var list = GenericRepository.QueryCustom<MaterialRequestDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// Returns the non-deleted files of one material request, ordered by file name.
        /// </summary>
        public List<MaterialRequestFileDto> GetMaterialRequestFileListDtoByMaterialRequest(Guid idMaterialRequest)
        {
            string sql = $@"SET DATEFORMAT ymd 
            SELECT mr.*
            FROM MaterialRequestFiles mr
            WHERE mr.deletedAt IS NULL AND mr.idMaterialRequest = '{idMaterialRequest}' 
            ORDER BY mr.fileName ";
            var list = GenericRepository.QueryCustom<MaterialRequestFileDto>(sql).ToList();

            return list;
        }
        /// <summary>
        /// Returns the non-deleted messages of one material request in chronological order of
        /// createdAt.
        /// </summary>
        public List<MaterialRequestMessageDto> GetMaterialRequestMessageListDtoByMaterialRequest(Guid idMaterialRequest)

        {
            string sql = $@"SET DATEFORMAT ymd 
            SELECT mr.*
            FROM MaterialRequestMessages mr
            WHERE mr.deletedAt IS NULL AND mr.idMaterialRequest = '{idMaterialRequest}' 
            ORDER BY mr.createdAt ";
            var list = GenericRepository.QueryCustom<MaterialRequestMessageDto>(sql).ToList();
            return list;
        }
    }
}
