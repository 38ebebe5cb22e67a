using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.utils;

namespace time.track.logic
{
    public partial class DbMethods
    {
        #region Task management

        /// <summary>
        /// Adds a task (idTaskManagement "-1") or updates it. Returns the task's id, or "-1" on
        /// error. An empty or all-zero idParent makes a root task. Only these values have a column:
        /// code, name, idParent, barcodeNumber, idCostCenter, startDate, endDate, the production
        /// index (type and value) and countToPackageHours; the other values are taken in the form
        /// the callers pass them and are not stored.
        /// </summary>
        public string AddOrUpdateTaskManagement(string idTaskManagement, string code, string name, string idTaskManagementProfiles, int state, string barcodeNumber,
            string description, string observations, string idParent, int estimatedHours, int estimatedMinutes, int taskManagementIndexType,
            double taskManagementIndexValue, string idCostCenter, string reference, string extraInfo1, DateTime startDate, string extraInfo2, string extraInfo3,
            DateTime? endDate, string extraField1, string extraField2, string extraField3, string extraField4, string extraField5, string extraField6,
            string extraField7, string extraField8, string extraField9, string extraField10, bool countToPackageHours)
        {
            try
            {
                string id = idTaskManagement == "-1" ? Guid.NewGuid().ToString() : idTaskManagement;
                var parameters = new
                {
                    Id = id,
                    Code = code,
                    Name = name,
                    IdParent = string.IsNullOrEmpty(idParent) || idParent == Guid.Empty.ToString() ? null : idParent,
                    BarcodeNumber = barcodeNumber,
                    IdCostCenter = idCostCenter,
                    StartDate = startDate,
                    EndDate = endDate,
                    TaskManagementIndexType = taskManagementIndexType,
                    TaskManagementIndexValue = taskManagementIndexValue,
                    CountToPackageHours = countToPackageHours,
                    Now = DateTime.Now
                };

                if (idTaskManagement == "-1")
                {
                    Execute(@"
                        INSERT INTO TaskManagement (IdTaskManagement, IdParent, Code, Name, BarcodeNumber, IdCostCenter, StartDate, EndDate,
                            TaskManagementIndexType, TaskManagementIndexValue, CountToPackageHours, CreatedAt)
                        VALUES (@Id, @IdParent, @Code, @Name, @BarcodeNumber, @IdCostCenter, @StartDate, @EndDate,
                            @TaskManagementIndexType, @TaskManagementIndexValue, @CountToPackageHours, @Now)", parameters);
                }
                else
                {
                    Execute(@"
                        UPDATE TaskManagement
                        SET IdParent = @IdParent, Code = @Code, Name = @Name, BarcodeNumber = @BarcodeNumber, IdCostCenter = @IdCostCenter,
                            StartDate = @StartDate, EndDate = @EndDate, TaskManagementIndexType = @TaskManagementIndexType,
                            TaskManagementIndexValue = @TaskManagementIndexValue, CountToPackageHours = @CountToPackageHours, UpdatedAt = @Now
                        WHERE IdTaskManagement = @Id", parameters);
                }
                return id;
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("AddOrUpdateTaskManagement " + code, ex);
                return "-1";
            }
        }

        /// <summary>
        /// The task with its production index (taskManagementIndexType/Value).
        /// </summary>
        public DataTable getTaskManagementById(string idTaskManagement)
        {
            string sql = @"
                SELECT IdTaskManagement AS idTaskManagement, Code AS code, Name AS name, TaskManagementIndexType AS taskManagementIndexType,
                    TaskManagementIndexValue AS taskManagementIndexValue, CountToPackageHours AS countToPackageHours
                FROM TaskManagement
                WHERE DeletedAt IS NULL AND IdTaskManagement = @Id";
            return Select(sql, new { Id = idTaskManagement });
        }

        public DataTable getTaskManagementByCode(string code)
        {
            string sql = @"
                SELECT IdTaskManagement AS idTaskManagement, Code AS code, Name AS name, BarcodeNumber AS barcodeNumber
                FROM TaskManagement
                WHERE DeletedAt IS NULL AND Code = @Code";
            return Select(sql, new { Code = code });
        }

        /// <summary>
        /// The task whose bar code is barcodeNumber; callers punch its code.
        /// </summary>
        public DataTable getTaskManagementByBarcodeNumber(string barcodeNumber)
        {
            string sql = @"
                SELECT IdTaskManagement AS idTaskManagement, Code AS code, Name AS name, BarcodeNumber AS barcodeNumber
                FROM TaskManagement
                WHERE DeletedAt IS NULL AND BarcodeNumber = @BarcodeNumber";
            return Select(sql, new { BarcodeNumber = barcodeNumber });
        }

        /// <summary>
        /// Tasks for a pick list (code, name, codeName "code - name"), ordered by code or name:
        /// one task (idTaskManagement) or all (""), only the root tasks when onlyRoots. The list is
        /// the same whichever user asks (idUsers), and the last two flags select nothing here;
        /// they are taken in the form the callers pass them. No id column: callers add their own
        /// rows.
        /// </summary>
        public DataTable getAllTaskManagement(string idTaskManagement, bool onlyRoots, string idUsers, bool orderByCode, bool flag1, bool flag2)
        {
            string sql = @"
                SELECT Code AS code, Name AS name, Code + ' - ' + Name AS codeName
                FROM TaskManagement
                WHERE DeletedAt IS NULL
                    AND (@Id = '' OR IdTaskManagement = @Id)
                    AND (@OnlyRoots = 0 OR IdParent IS NULL OR IdParent = @EmptyId)
                ORDER BY " + (orderByCode ? "Code" : "Name");
            return Select(sql, new { Id = idTaskManagement ?? "", OnlyRoots = onlyRoots, EmptyId = Guid.Empty });
        }

        /// <summary>
        /// The tasks assigned to the employee (code, name, codeName "code - name"). No id column:
        /// callers add their own rows.
        /// </summary>
        public DataTable GetEmployeesTaskManagement(string idEmployees)
        {
            string sql = @"
                SELECT t.Code AS code, t.Name AS name, t.Code + ' - ' + t.Name AS codeName
                FROM EmployeesTaskManagement et
                INNER JOIN TaskManagement t ON t.IdTaskManagement = et.IdTaskManagement
                WHERE et.DeletedAt IS NULL AND t.DeletedAt IS NULL AND et.IdEmployees = @IdEmployees
                ORDER BY t.Code";
            return Select(sql, new { IdEmployees = idEmployees });
        }

        /// <summary>
        /// The employee's own production index for the task, when one is set.
        /// </summary>
        public DataTable getEmployeesTaskManagementIndexByTaskManagement(string idEmployees, string idTaskManagement)
        {
            string sql = @"
                SELECT IdEmployeesTaskManagement AS idEmployeesTaskManagement, TaskManagementIndexType AS taskManagementIndexType,
                    TaskManagementIndexValue AS taskManagementIndexValue
                FROM EmployeesTaskManagement
                WHERE DeletedAt IS NULL AND IdEmployees = @IdEmployees AND IdTaskManagement = @IdTaskManagement
                    AND TaskManagementIndexType IS NOT NULL";
            return Select(sql, new { IdEmployees = idEmployees, IdTaskManagement = idTaskManagement });
        }

        #endregion

        #region Task scans (card and task number read by a task device)

        /// <summary>
        /// The task scans, oldest first: only those not yet handled (status 0) when onlyNotTreated
        /// is 1, and only the one scan idTaskManagementMoviments when it is not empty.
        /// </summary>
        public DataTable GetTaskMoviments(int onlyNotTreated, string idTaskManagementMoviments)
        {
            string sql = @"
                SELECT IdTaskManagementMoviments AS idTaskManagementMoviments, CardNumber AS cardNumber, TaskNumber AS taskNumber,
                    Date AS date, Ip AS ip, Status AS status
                FROM TaskManagementMoviments
                WHERE DeletedAt IS NULL
                    AND (@OnlyNotTreated <> 1 OR ISNULL(Status, 0) = 0)
                    AND (@Id = '' OR IdTaskManagementMoviments = @Id)
                ORDER BY Date";
            return Select(sql, new { OnlyNotTreated = onlyNotTreated, Id = idTaskManagementMoviments ?? "" });
        }

        /// <summary>
        /// Sets a scan's status: 1 when its movement was created, 2 when no employee has the card.
        /// </summary>
        public int UpdateTaskManagementMoviments(string idTaskManagementMoviments, int status)
        {
            return Execute("UPDATE TaskManagementMoviments SET Status = @Status, UpdatedAt = @Now WHERE IdTaskManagementMoviments = @Id",
                new { Id = idTaskManagementMoviments, Status = status, Now = DateTime.Now });
        }

        #endregion

        #region Task time of employees and machines

        /// <summary>
        /// The open (not done) task rows of the employee, and of the machines the employee started.
        /// </summary>
        public DataTable GetEmployeesOrMachinesRunningByEmployeeToClose(string idEmployees)
        {
            string sql = @"
                SELECT IdTaskManagementEmployeesOrMachinesMovements AS idTaskManagementEmployeesOrMachinesMovements, IdEmployees AS idEmployees,
                    IdEmployeesThatStarted AS idEmployeesThatStarted, StartDate AS startDate, OnBreak AS onBreak
                FROM TaskManagementEmployeesOrMachinesMovements
                WHERE DeletedAt IS NULL AND Done = 0
                    AND (IdEmployees = @IdEmployees OR IdEmployeesThatStarted = @IdEmployees)
                ORDER BY StartDate";
            return Select(sql, new { IdEmployees = idEmployees });
        }

        /// <summary>
        /// Closes a task row at endDate, by the employee idEmployeesThatFinished.
        /// </summary>
        public int UpdateTaskManagementEmployeesOrMachinesMovementsDone(string idTaskManagementEmployeesOrMachinesMovements, string idEmployeesThatFinished, DateTime endDate, bool onBreak)
        {
            string sql = @"
                UPDATE TaskManagementEmployeesOrMachinesMovements
                SET Done = 1, EndDate = @EndDate, IdEmployeesThatFinished = @IdEmployeesThatFinished, OnBreak = @OnBreak, UpdatedAt = @Now
                WHERE IdTaskManagementEmployeesOrMachinesMovements = @Id";
            return Execute(sql, new { Id = idTaskManagementEmployeesOrMachinesMovements, IdEmployeesThatFinished = idEmployeesThatFinished, EndDate = endDate, OnBreak = onBreak, Now = DateTime.Now });
        }

        /// <summary>
        /// The movements punched with a task code by the employees (a comma list of ids, quoted or
        /// not) from startDate to endDate: idEmployees, date, approved (a movement with no
        /// approval counts as approved), task (the task's name), device and idUser. The conditions
        /// follow DataLayerDtos.GetTaskManagementMovementReportViewModelList, without its approval
        /// filter.
        /// </summary>
        public DataTable GetTaskManagementMovements(string idEmployees, DateTime startDate, DateTime endDate)
        {
            List<string> ids = (idEmployees ?? "").Split(',').Select(x => x.Trim().Trim('\'')).Where(x => x != "").ToList();
            string sql = @"
                SELECT CAST(m.IdMoviments AS nvarchar(36)) AS idMoviments, CAST(m.IdEmployee AS nvarchar(36)) AS idEmployees, m.Date AS date,
                    ISNULL(m.Approved, 1) AS approved, tm.Name AS task, tm.Code AS code, CAST(m.Device AS nvarchar(36)) AS device,
                    CAST(m.IdUser AS nvarchar(36)) AS idUser
                FROM Moviments AS m
                INNER JOIN TaskManagement AS tm ON tm.Code = m.WorkCode
                WHERE m.DeletedAt IS NULL
                    AND tm.DeletedAt IS NULL
                    AND (m.IsTimeMoviment = 1 OR m.IsTimeMoviment IS NULL)
                    AND m.Ignored = 0
                    AND m.IdEmployee IN @Ids
                    AND m.Date BETWEEN @StartDate AND @EndDate
                    AND ISNULL(m.WorkCode, '') NOT IN ('0','1','-1','2','3','4','5','6','7','8','9','10','')
                ORDER BY m.Date ASC";
            return Select(sql, new { Ids = ids, StartDate = startDate, EndDate = endDate });
        }

        #endregion

        #region Task production

        /// <summary>
        /// The production rows of the employees (a comma list of ids, quoted or not, or one id)
        /// that start from startDate to endDate, with the task's production index
        /// (taskManagementIndexType/Value) and whether it counts toward the hours package.
        /// </summary>
        public DataTable getTaskManagementProductionByDateAndIdEmployees(DateTime startDate, DateTime endDate, string idEmployees)
        {
            List<string> ids = (idEmployees ?? "").Split(',').Select(x => x.Trim().Trim('\'')).Where(x => x != "").ToList();
            string sql = @"
                SELECT CAST(p.IdTaskManagementProduction AS nvarchar(36)) AS idTaskManagementProduction, CAST(p.IdEmployees AS nvarchar(36)) AS idEmployees,
                    e.Number AS number, e.Name AS name, CAST(p.IdTaskManagement AS nvarchar(36)) AS idTaskManagement, t.Code AS code, t.Name AS task,
                    p.StartDate AS startDate, p.EndDate AS endDate, p.NumberMinutes AS numberMinutes, p.Average AS average,
                    p.IndexProduction AS indexProduction, p.PackageHours AS packageHours,
                    ISNULL(t.TaskManagementIndexType, 0) AS taskManagementIndexType, ISNULL(t.TaskManagementIndexValue, 0) AS taskManagementIndexValue,
                    ISNULL(t.CountToPackageHours, 0) AS countToPackageHours
                FROM TaskManagementProduction p
                INNER JOIN TaskManagement t ON t.IdTaskManagement = p.IdTaskManagement
                LEFT JOIN Employees e ON e.IdEmployees = p.IdEmployees
                WHERE p.DeletedAt IS NULL
                    AND p.IdEmployees IN @Ids
                    AND p.StartDate BETWEEN @StartDate AND @EndDate
                ORDER BY e.Number, p.StartDate";
            return Select(sql, new { Ids = ids, StartDate = startDate, EndDate = endDate });
        }

        /// <summary>
        /// The employee's package hours from production up to endDate (rows still marked -1, not
        /// yet calculated, are left out).
        /// </summary>
        public double getTaskManagementProductionAccumulatedByDateAndIdEmployees(DateTime endDate, string idEmployees)
        {
            string sql = @"
                SELECT ISNULL(SUM(PackageHours), 0)
                FROM TaskManagementProduction
                WHERE DeletedAt IS NULL AND IdEmployees = @IdEmployees AND EndDate <= @EndDate AND PackageHours <> -1";
            return Scalar<double>(sql, new { IdEmployees = idEmployees, EndDate = endDate });
        }

        public int changeTaskManagementProduction(string idTaskManagementProduction, double indexProduction, double packageHours)
        {
            return Execute("UPDATE TaskManagementProduction SET IndexProduction = @IndexProduction, PackageHours = @PackageHours, UpdatedAt = @Now WHERE IdTaskManagementProduction = @Id",
                new { Id = idTaskManagementProduction, IndexProduction = indexProduction, PackageHours = packageHours, Now = DateTime.Now });
        }

        #endregion

        #region Machines

        /// <summary>
        /// Every machine; active is 1 for an active machine, 0 otherwise.
        /// </summary>
        public DataTable getAllMachines()
        {
            return Select("SELECT IdMachines AS idMachines, Name AS name, ISNULL(Active, 0) AS active FROM Machines WHERE DeletedAt IS NULL ORDER BY Name");
        }

        /// <summary>
        /// Sets the machine active (1) or inactive (0). Returns 0 once done; an error is thrown to
        /// the caller.
        /// </summary>
        public int deleteMachine(string idMachines, int active)
        {
            Execute("UPDATE Machines SET Active = @Active, UpdatedAt = @Now WHERE IdMachines = @Id", new { Id = idMachines, Active = active, Now = DateTime.Now });
            return 0;
        }

        #endregion

        #region Cost center allocation

        /// <summary>
        /// The employee's allocation rows that start from startDate to endDate.
        /// </summary>
        public DataTable GetEmployeesCostCenterAllocation(string idEmployees, DateTime startDate, DateTime endDate)
        {
            string sql = @"
                SELECT Id AS id, IdEmployees AS idEmployees, IdCostCenter AS idCostCenter, StartDate AS startDate, EndDate AS endDate,
                    Minutes AS minutes, ManualChange AS manualChange, AllDay AS allDay
                FROM EmployeesCostCenterAllocation
                WHERE DeletedAt IS NULL AND IdEmployees = @IdEmployees AND StartDate BETWEEN @StartDate AND @EndDate
                ORDER BY StartDate";
            return Select(sql, new { IdEmployees = idEmployees, StartDate = startDate, EndDate = endDate });
        }

        /// <summary>
        /// Allocates the employee to a cost center from startDate to endDate (minutes, or the whole
        /// period when allDay); manualChange marks a row set by hand, which the calculation keeps.
        /// </summary>
        public int AddEmployeesCostCenterAllocation(string idEmployees, string idCostCenter, DateTime startDate, DateTime endDate, int minutes, bool manualChange, bool allDay)
        {
            string sql = @"
                INSERT INTO EmployeesCostCenterAllocation (Id, IdEmployees, IdCostCenter, StartDate, EndDate, Minutes, ManualChange, AllDay, CreatedAt)
                VALUES (@Id, @IdEmployees, @IdCostCenter, @StartDate, @EndDate, @Minutes, @ManualChange, @AllDay, @Now)";
            return Execute(sql, new
            {
                Id = Guid.NewGuid(),
                IdEmployees = idEmployees,
                IdCostCenter = idCostCenter,
                StartDate = startDate,
                EndDate = endDate,
                Minutes = minutes,
                ManualChange = manualChange,
                AllDay = allDay,
                Now = DateTime.Now
            });
        }

        public int UpdateEmployeesCostCenterAllocation(string id, string idEmployees, string idCostCenter, DateTime startDate, DateTime endDate, int minutes, bool manualChange, bool allDay)
        {
            string sql = @"
                UPDATE EmployeesCostCenterAllocation
                SET IdEmployees = @IdEmployees, IdCostCenter = @IdCostCenter, StartDate = @StartDate, EndDate = @EndDate, Minutes = @Minutes,
                    ManualChange = @ManualChange, AllDay = @AllDay, UpdatedAt = @Now
                WHERE Id = @Id";
            return Execute(sql, new
            {
                Id = id,
                IdEmployees = idEmployees,
                IdCostCenter = idCostCenter,
                StartDate = startDate,
                EndDate = endDate,
                Minutes = minutes,
                ManualChange = manualChange,
                AllDay = allDay,
                Now = DateTime.Now
            });
        }

        /// <summary>
        /// The cost centers the employee works for, oldest link first.
        /// </summary>
        public DataTable GetEmployeesCostCenter(string idEmployees)
        {
            string sql = @"
                SELECT CAST(ec.IdEmployeesCostCenter AS nvarchar(36)) AS idEmployeesCostCenter, CAST(ec.IdCostCenter AS nvarchar(36)) AS idCostCenter, c.Name AS name
                FROM EmployeesCostCenter ec
                LEFT JOIN CostCenter c ON c.IdCostCenter = ec.IdCostCenter
                WHERE ec.DeletedAt IS NULL AND ec.IdEmployees = @IdEmployees
                ORDER BY ec.CreatedAt";
            return Select(sql, new { IdEmployees = idEmployees });
        }

        #endregion

        #region Extra hour types

        public DataTable GetAllTypeExtraHours()
        {
            return Select(@"
                SELECT IdTypeExtraHours AS idTypeExtraHours, Code AS code, Factor AS factor, NumberHours AS numberHours
                FROM TypeExtraHours
                WHERE DeletedAt IS NULL
                ORDER BY Code");
        }

        /// <summary>
        /// The country's own values of the extra hour types.
        /// </summary>
        public DataTable GetTypeExtraHoursByCountry(string idCountry)
        {
            string sql = @"
                SELECT IdTypeExtraHoursByCountry AS idTypeExtraHoursByCountry, IdTypeExtraHours AS idTypeExtraHours, Code AS code,
                    Factor AS factor, NumberHours AS numberHours
                FROM TypeExtraHoursByCountry
                WHERE DeletedAt IS NULL AND IdCountry = @IdCountry
                ORDER BY Code";
            return Select(sql, new { IdCountry = idCountry });
        }

        /// <summary>
        /// The extra hour types defined for the employee.
        /// </summary>
        public DataTable GetEmployeesTypeExtraHours(string idEmployees)
        {
            string sql = @"
                SELECT IdEmployeesTypeExtraHours AS idEmployeesTypeExtraHours, IdEmployees AS idEmployees, Code AS code
                FROM EmployeesTypeExtraHours
                WHERE DeletedAt IS NULL AND IdEmployees = @IdEmployees
                ORDER BY Code";
            return Select(sql, new { IdEmployees = idEmployees });
        }

        #endregion

        #region Statistics

        /// <summary>
        /// The statistics row of date's day.
        /// </summary>
        public DataTable GetStatisticsFromDate(DateTime date)
        {
            string sql = @"
                SELECT IdStatistics AS idStatistics, Date AS date, EmployeesIn AS employeesIn, EmployeesLate AS employeesLate,
                    EmployeesLateOut AS employeesLateOut, EmployeesOnBreak AS employeesOnBreak, EmployeesFault AS employeesFault,
                    EmployeesVacation AS employeesVacation, EmployeesAbsences AS employeesAbsences, EmployeesExtraHours AS employeesExtraHours,
                    ConnectedDevices AS connectedDevices, EmployeesOthers AS employeesOthers
                FROM Statistics
                WHERE DeletedAt IS NULL AND Date >= @Start AND Date < @End";
            return Select(sql, new { Start = date.Date, End = date.Date.AddDays(1) });
        }

        public int addStatistic(DateTime date, string employeesIn, string employeesLate, string employeesLateOut, string employeesOnBreak, string employeesFault,
            string employeesVacation, string employeesAbsences, string employeesExtraHours, string connectedDevices, string employeesOthers)
        {
            string sql = @"
                INSERT INTO Statistics (IdStatistics, Date, EmployeesIn, EmployeesLate, EmployeesLateOut, EmployeesOnBreak, EmployeesFault, EmployeesVacation,
                    EmployeesAbsences, EmployeesExtraHours, ConnectedDevices, EmployeesOthers, CreatedAt)
                VALUES (@Id, @Date, @EmployeesIn, @EmployeesLate, @EmployeesLateOut, @EmployeesOnBreak, @EmployeesFault, @EmployeesVacation,
                    @EmployeesAbsences, @EmployeesExtraHours, @ConnectedDevices, @EmployeesOthers, @Now)";
            return Execute(sql, new
            {
                Id = Guid.NewGuid(),
                Date = date,
                EmployeesIn = employeesIn,
                EmployeesLate = employeesLate,
                EmployeesLateOut = employeesLateOut,
                EmployeesOnBreak = employeesOnBreak,
                EmployeesFault = employeesFault,
                EmployeesVacation = employeesVacation,
                EmployeesAbsences = employeesAbsences,
                EmployeesExtraHours = employeesExtraHours,
                ConnectedDevices = connectedDevices,
                EmployeesOthers = employeesOthers,
                Now = DateTime.Now
            });
        }

        public int changeStatistics(string idStatistics, DateTime date, string employeesIn, string employeesLate, string employeesLateOut, string employeesOnBreak,
            string employeesFault, string employeesVacation, string employeesAbsences, string employeesExtraHours, string connectedDevices, string employeesOthers)
        {
            string sql = @"
                UPDATE Statistics
                SET Date = @Date, EmployeesIn = @EmployeesIn, EmployeesLate = @EmployeesLate, EmployeesLateOut = @EmployeesLateOut,
                    EmployeesOnBreak = @EmployeesOnBreak, EmployeesFault = @EmployeesFault, EmployeesVacation = @EmployeesVacation,
                    EmployeesAbsences = @EmployeesAbsences, EmployeesExtraHours = @EmployeesExtraHours, ConnectedDevices = @ConnectedDevices,
                    EmployeesOthers = @EmployeesOthers, UpdatedAt = @Now
                WHERE IdStatistics = @Id";
            return Execute(sql, new
            {
                Id = idStatistics,
                Date = date,
                EmployeesIn = employeesIn,
                EmployeesLate = employeesLate,
                EmployeesLateOut = employeesLateOut,
                EmployeesOnBreak = employeesOnBreak,
                EmployeesFault = employeesFault,
                EmployeesVacation = employeesVacation,
                EmployeesAbsences = employeesAbsences,
                EmployeesExtraHours = employeesExtraHours,
                ConnectedDevices = connectedDevices,
                EmployeesOthers = employeesOthers,
                Now = DateTime.Now
            });
        }

        #endregion
    }
}
