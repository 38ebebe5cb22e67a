using System;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using time.track.logic.Dtos;

namespace time.track.logic
{
    /// <summary>
    /// Devices and their commands, access zones and movements, count people, temperature,
    /// telework and zones (geofences).
    /// </summary>
    public partial class DbMethods
    {
        #region Devices

        /// <summary>
        /// Every device that is not deleted, with its communication times.
        /// </summary>
        public DataTable getAllDevices()
        {
            return Select(@"
                SELECT d.idDevices, d.name, d.type, d.enable, d.ip, d.lastCommunication, d.lastEmailSend, d.idCostCenter
                FROM Devices d
                WHERE d.deletedAt IS NULL
                ORDER BY d.name");
        }

        public DataTable getDevicesById(string idDevices)
        {
            return Select(@"
                SELECT d.idDevices, d.name, d.type, d.enable, d.ip, d.idCostCenter, d.isAccessDevice, d.isTimeDevice, d.allMovsTimeAndAccess
                FROM Devices d
                WHERE d.deletedAt IS NULL AND d.idDevices = @idDevices", new { idDevices });
        }

        public DataTable GetDeviceByIp(string ip)
        {
            return Select(@"
                SELECT d.idDevices, d.name, d.type, d.idCostCenter
                FROM Devices d
                WHERE d.deletedAt IS NULL AND d.ip = @ip", new { ip });
        }

        /// <summary>
        /// Stamps the moment the device's failed-communication notice was last sent.
        /// </summary>
        public int UpdateLastEmailSend(string idDevices)
        {
            return Execute("UPDATE Devices SET lastEmailSend = @now WHERE idDevices = @idDevices", new { idDevices, now = DateTime.Now });
        }

        /// <summary>
        /// The name of a door (by its number) of an Inbio controller.
        /// </summary>
        public DataTable GetInbioDoorName(string idDevices, int doorID)
        {
            return Select(@"
                SELECT c.doorID, c.doorName
                FROM DevicesInbioConfigurations c
                WHERE c.deletedAt IS NULL AND c.idDevices = @idDevices AND c.doorID = @doorID", new { idDevices, doorID });
        }

        #endregion

        #region Device commands

        /// <summary>
        /// Commands sent to devices, created between two moments. done: 4 done only, 7 not done,
        /// anything else all. idDevices filters one device and idsDevices a quoted id list;
        /// idCommandsDevicesType and idUsers filter when not empty; deleted commands come only
        /// with includeDeleted.
        /// </summary>
        public DataTable GetCommands(int done, DateTime startDate, DateTime endDate, string idDevices, string idCommandsDevicesType, bool includeDeleted,
            string idsDevices, string idUsers)
        {
            var ids = SplitQuotedIds(idsDevices);
            return Select(@"
                SELECT c.idCommandsDevices, c.idDevices, d.name AS device, c.idCommandsDevicesType, ct.name AS commandType,
                    c.description, c.command, c.done, c.dateDone, c.result, c.resultData, c.createdAt AS date, c.idUsers
                FROM CommandsDevices c
                INNER JOIN Devices d ON d.idDevices = c.idDevices
                LEFT JOIN CommandsDevicesType ct ON ct.idCommandsDevicesType = c.idCommandsDevicesType
                WHERE (@includeDeleted = 1 OR c.deletedAt IS NULL)
                    AND c.createdAt BETWEEN @startDate AND @endDate
                    AND (@done <> 4 OR c.done = 1)
                    AND (@done <> 7 OR c.done IS NULL OR c.done = 0)
                    AND (@idDevices = '' OR c.idDevices = @idDevices)
                    AND (@idCommandsDevicesType = '' OR c.idCommandsDevicesType = @idCommandsDevicesType)
                    AND (@idUsers = '' OR c.idUsers = @idUsers)
                    " + (ids.Length > 0 ? "AND c.idDevices IN @ids" : "") + @"
                ORDER BY c.createdAt DESC",
                new { done, startDate, endDate, idDevices = idDevices ?? "", idCommandsDevicesType = idCommandsDevicesType ?? "", includeDeleted, idUsers = idUsers ?? "", ids });
        }

        /// <summary>
        /// Closes a command with the given done state and result, and removes it (soft delete) so
        /// the device no longer gets it.
        /// </summary>
        public int DeleteCommand(string idCommandsDevices, int done, string result, string resultData)
        {
            return Execute(@"
                UPDATE CommandsDevices
                SET done = @done, dateDone = @now, result = @result, resultData = @resultData, updatedAt = @now, deletedAt = @now
                WHERE idCommandsDevices = @idCommandsDevices",
                new { idCommandsDevices, done, result, resultData, now = DateTime.Now });
        }

        #endregion

        #region Access zones and count people

        public DataTable GetAllAcessZones()
        {
            return Select(@"
                SELECT az.idAccessZones, az.name, az.code, az.description, az.enable, az.maxCapacity
                FROM AccessZones az
                WHERE az.deletedAt IS NULL
                ORDER BY az.name");
        }

        public DataTable GetAllAccessZonesDevices(string idAccessZones)
        {
            return Select(@"
                SELECT azd.idAccessZonesDevices, azd.idAccessZones, azd.idDevices, d.name
                FROM AccessZonesDevices azd
                INNER JOIN Devices d ON d.idDevices = azd.idDevices
                WHERE azd.deletedAt IS NULL AND d.deletedAt IS NULL
                    AND azd.idAccessZones = @idAccessZones", new { idAccessZones });
        }

        /// <summary>
        /// The latest running count (typeRegister 0) of each of the given devices (quoted id list).
        /// </summary>
        public DataTable GetLastCountPeopleRegisterByDevices(string idsDevices)
        {
            return Select(@"
                SELECT c.idCountPeople, c.idDevices, c.entryValue, c.exitValue, c.registerDate
                FROM CountPeople c
                WHERE c.deletedAt IS NULL AND c.typeRegister = 0
                    AND c.idDevices IN @ids
                    AND c.registerDate = (SELECT MAX(c2.registerDate) FROM CountPeople c2
                        WHERE c2.deletedAt IS NULL AND c2.typeRegister = 0 AND c2.idDevices = c.idDevices)",
                new { ids = SplitQuotedIds(idsDevices) });
        }

        #endregion

        #region Movements

        /// <summary>
        /// Denied access movements of employees after start and up to end.
        /// </summary>
        public DataTable GetMovimentsDenied(DateTime startDate, DateTime endDate)
        {
            return Select(@"
                SELECT m.idMoviments, m.idEmployee, m.date, m.device, d.name AS deviceName, m.doorID
                FROM Moviments m
                INNER JOIN Devices d ON d.idDevices = m.device
                WHERE m.deletedAt IS NULL
                    AND m.movimentType = @denied
                    AND m.date > @startDate AND m.date <= @endDate
                ORDER BY m.date",
                new { startDate, endDate, denied = Oids.idMovimentsTypeAccessDenied.ToString() });
        }

        /// <summary>
        /// Denied access movements of visitors after start and up to end.
        /// </summary>
        public DataTable GetMovimentsVisitorsDenied(DateTime startDate, DateTime endDate)
        {
            return Select(@"
                SELECT mv.idMovimentsVisitors, mv.idVisitors, mv.date, mv.device, d.name AS deviceName
                FROM MovimentsVisitors mv
                INNER JOIN Devices d ON d.idDevices = mv.device
                WHERE mv.deletedAt IS NULL
                    AND mv.movimentType = @denied
                    AND mv.date > @startDate AND mv.date <= @endDate
                ORDER BY mv.date",
                new { startDate, endDate, denied = Oids.idMovimentsTypeAccessDenied.ToString() });
        }

        /// <summary>
        /// Access movements of the given employees (quoted id list) after start and up to end.
        /// </summary>
        public DataTable GetAccessMovimentsFrominterval(string idEmployees, DateTime startDate, DateTime endDate)
        {
            return Select(@"
                SELECT m.idMoviments, m.idEmployee AS idEmployees, m.date, m.device, m.doorID, m.movimentType, m.idMovimentsDirection
                FROM Moviments m
                WHERE m.deletedAt IS NULL
                    AND m.isAccessMoviment = 1
                    AND m.idEmployee IN @ids
                    AND m.date > @startDate AND m.date <= @endDate
                ORDER BY m.date",
                new { ids = SplitQuotedIds(idEmployees), startDate, endDate });
        }

        /// <summary>
        /// The superiors an employee is linked to as a dependant, with their contacts (stored
        /// encrypted).
        /// </summary>
        public DataTable GetEmployeesDependencies(string idEmployees)
        {
            return Select(@"
                SELECT ed.idEmployeesDependencies, ed.idEmployees, ed.idEmployeesSuperior, e.name, e.number,
                    e.companyEmail, e.personalEmail, e.companyMobilePhone, e.personalMobilePhone
                FROM EmployeesDependencies ed
                INNER JOIN Employees e ON e.idEmployees = ed.idEmployeesSuperior
                WHERE ed.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND ed.idEmployees = @idEmployees", new { idEmployees });
        }

        /// <summary>
        /// Same as GetEmployeesMovimentsWithoutWorkCodeFrominterval, kept to the given devices
        /// (quoted id lists).
        /// </summary>
        public DataTable GetEmployeesMovimentsWithoutWorkCodeFromintervalAndFilterByDevices(string idEmployees, string idDevices, DateTime start, DateTime end, bool includeAccessMovements)
        {
            return Select(MovementRowsSelect + WithoutWorkCode + OnlyApprovedMovements + (includeAccessMovements ? "" : OnlyTimeMovements) + @"
                    AND m.idEmployee IN @ids
                    AND m.device IN @devices
                    AND m.date BETWEEN @start AND @end
                ORDER BY m.date ASC",
                new { ids = SplitQuotedIds(idEmployees), devices = SplitQuotedIds(idDevices), start, end });
        }

        /// <summary>
        /// The newest movements (top) from start to end made on devices kept for tasks, with the
        /// employee's number and name.
        /// </summary>
        public DataTable GetLastMovimentsExclusiveOfTaskdevices(int top, DateTime startDate, DateTime endDate)
        {
            return Select(@"
                SELECT TOP " + top + @" m.idMoviments, m.device, m.date, m.workCode, e.idEmployees, e.number, e.name
                FROM Moviments m
                INNER JOIN Employees e ON e.idEmployees = m.idEmployee
                INNER JOIN Devices d ON d.idDevices = m.device
                WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND d.exclusiveOfTasks = 1
                    AND m.date BETWEEN @startDate AND @endDate
                ORDER BY m.date DESC", new { startDate, endDate });
        }

        /// <summary>
        /// Sets whether a movement counts for time and for access, whether it is left out of break
        /// time, and its zone ("" for none).
        /// </summary>
        public int updateTimeAccessMoviment(string idMoviments, bool isTimeMoviment, bool isAccessMoviment, bool ignoreToBreakTime, string idZones)
        {
            return Execute(@"
                UPDATE Moviments
                SET isTimeMoviment = @isTimeMoviment, isAccessMoviment = @isAccessMoviment, ignoreToBreakTime = @ignoreToBreakTime,
                    idZones = @idZones, updatedAt = @now
                WHERE idMoviments = @idMoviments",
                new { idMoviments, isTimeMoviment, isAccessMoviment, ignoreToBreakTime, idZones = string.IsNullOrEmpty(idZones) ? null : idZones, now = DateTime.Now });
        }

        /// <summary>
        /// Runs a batch of statements built by the caller; inTransaction runs them all or none.
        /// </summary>
        public int ExecuteQueries(string queries, bool inTransaction)
        {
            if (!inTransaction)
            {
                return Execute(queries);
            }

            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    int count = connection.Execute(queries, null, transaction);
                    transaction.Commit();
                    return count;
                }
            }
        }

        #endregion

        #region Temperature

        /// <summary>
        /// Temperature readings from start to end with the device name. filter: 1 elevated only,
        /// 2 normal only, anything else all.
        /// </summary>
        public DataTable GetTemperatureRecord(int filter, DateTime startDate, DateTime endDate)
        {
            return Select(@"
                SELECT t.idTemperatureRecord, t.idDevices, d.name AS device, t.temperature, t.elevated, t.date
                FROM TemperatureRecord t
                LEFT JOIN Devices d ON d.idDevices = t.idDevices
                WHERE t.deletedAt IS NULL
                    AND t.date BETWEEN @startDate AND @endDate
                    AND (@filter <> 1 OR t.elevated = 1)
                    AND (@filter <> 2 OR t.elevated = 0)
                ORDER BY t.date DESC", new { filter, startDate, endDate });
        }

        #endregion

        #region Telework

        // A telework movement is one that has pictures taken with it.
        private const string TeleworkMovementColumnsSql = @"m.idMoviments, m.idEmployee AS idEmployees, e.number, e.name, e.photo, p.name AS profile,
                    m.movimentType, mt.name AS mtName, m.date, m.latitude, m.longitude,
                    (SELECT COUNT(*) FROM TeleworkPictures tp WHERE tp.deletedAt IS NULL AND tp.idMoviments = m.idMoviments) AS totalImages
                FROM Moviments m
                INNER JOIN Employees e ON e.idEmployees = m.idEmployee
                LEFT JOIN Profile p ON p.idProfile = e.idProfile
                LEFT JOIN MovimentsType mt ON mt.idMovimentsType = m.movimentType
                WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND m.idMoviments IN (SELECT tp.idMoviments FROM TeleworkPictures tp WHERE tp.deletedAt IS NULL)";

        /// <summary>
        /// The newest telework movements (top) from start to end of the employees in the user's
        /// departments.
        /// </summary>
        public DataTable GetLastMovimentsTelework(int top, string idUsers, DateTime startDate, DateTime endDate)
        {
            return Select(@"
                SELECT TOP " + top + " " + TeleworkMovementColumnsSql + @"
                    AND e.idDepartment IN (SELECT ud.idDepartment FROM UsersDepartment ud WHERE ud.deletedAt IS NULL AND ud.idUsers = @idUsers)
                    AND m.date BETWEEN @startDate AND @endDate
                ORDER BY m.date DESC", new { idUsers, startDate, endDate });
        }

        /// <summary>
        /// The newest telework movements (top) of one employee.
        /// </summary>
        public DataTable GetLastEmployeeMovimentsTelework(string idEmployees, int top)
        {
            return Select(@"
                SELECT TOP " + top + " " + TeleworkMovementColumnsSql + @"
                    AND m.idEmployee = @idEmployees
                ORDER BY m.date DESC", new { idEmployees });
        }

        /// <summary>
        /// The pictures taken with a movement, oldest first, with the employee's number; top limits
        /// them to the newest ones, 0 means all.
        /// </summary>
        public DataTable GetTeleworkPicturesByMovement(string idMoviments, int top)
        {
            string sql = @"
                SELECT tp.idTeleworkPictures, tp.idMoviments, tp.date, tp.imageName, tp.imageBytes, e.number
                FROM TeleworkPictures tp
                INNER JOIN Moviments m ON m.idMoviments = tp.idMoviments
                INNER JOIN Employees e ON e.idEmployees = m.idEmployee
                WHERE tp.deletedAt IS NULL AND tp.idMoviments = @idMoviments
                ORDER BY tp.date";
            DataTable pictures = Select(sql, new { idMoviments });
            while (top > 0 && pictures.Rows.Count > top)
            {
                pictures.Rows.RemoveAt(0);
            }
            return pictures;
        }

        #endregion

        #region Zones

        /// <summary>
        /// Zones by id ("" for all), only the active ones with onlyActive.
        /// </summary>
        public DataTable GetZones(string idZones = "", bool onlyActive = true)
        {
            return Select(@"
                SELECT z.idZones, z.name, z.startHour, z.endHour, z.active
                FROM Zones z
                WHERE z.deletedAt IS NULL
                    AND (@idZones = '' OR z.idZones = @idZones)
                    AND (@onlyActive = 0 OR z.active = 1)
                ORDER BY z.name", new { idZones = idZones ?? "", onlyActive });
        }

        /// <summary>
        /// The zones an employee is assigned to.
        /// </summary>
        public DataTable GetEmployeesZones(string idEmployees)
        {
            return Select(@"
                SELECT ez.idEmployeesZones, ez.idEmployees, z.idZones, z.name, z.startHour, z.endHour, z.active
                FROM EmployeesZones ez
                INNER JOIN Zones z ON z.idZones = ez.idZones
                WHERE ez.deletedAt IS NULL AND z.deletedAt IS NULL
                    AND ez.idEmployees = @idEmployees
                ORDER BY z.name", new { idEmployees });
        }

        public bool AddEmployeesZones(string idEmployees, string idZones)
        {
            return _logic.Database.AddEmployeeZoneDto(new EmployeeZoneDto { IdEmployees = Guid.Parse(idEmployees), IdZones = Guid.Parse(idZones) });
        }

        /// <summary>
        /// The shapes of a zone, one row per point, the points of each shape together in the order
        /// they were created.
        /// </summary>
        public DataTable GetPolygons(string idZones)
        {
            return Select(@"
                SELECT z.idPolygons, z.idZones, z.type, z.coordinates, z.radius
                FROM ZonesGeofences z
                WHERE z.deletedAt IS NULL AND z.idZones = @idZones
                ORDER BY z.idPolygons, z.createdAt", new { idZones });
        }

        #endregion
    }
}
