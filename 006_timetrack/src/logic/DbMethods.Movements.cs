/*
 * Reads and updates an employee-time database: clock and task movements, day schedules and
 * schedule changes or swaps, per-day work resumes, extra-hour intervals, hour-package resumes and
 * exceptions. Most reads build their SQL by joining MovementRowsSelect or another base query with
 * the shared filter constants, then add per-method conditions that begin with " AND". An anonymous
 * object supplies the values for the @-named parameters. Text ids are turned into Guids with
 * Guid.Parse, so a malformed id throws before any SQL runs. Most writes are single-row UPDATEs
 * that also stamp updatedAt with DateTime.Now, and reads skip rows whose deletedAt is set. A few
 * writes go through _logic.Database Dto methods instead, and their bool result is turned into
 * 1/-1, 0/-1 or an id/"-1" code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.logic
{
    /// <summary>
    /// Movements, schedules and schedule changes, work resume, extra hours, hour-package resume and
    /// exceptions.
    /// </summary>
    public partial class DbMethods
    {
        // A movement row with its employee's number, name and department, as the reports and the
        // alert service read it.
        private const string MovementRowsSelect = @"
                SELECT m.*, e.idEmployees, e.number, e.name, e.rhEmployeeNumber, dep.name AS depName
                FROM Moviments AS m
                INNER JOIN Employees AS e ON e.idEmployees = m.idEmployee
                LEFT JOIN Department AS dep ON dep.idDepartment = e.idDepartment
                WHERE m.deletedAt IS NULL AND m.ignored = 0";

        // Work codes -1 to 10 (and none) are clock states; any other code is a task.
        private const string WithoutWorkCode = " AND ISNULL(m.workCode, '') IN ('0','1','-1','2','3','4','5','6','7','8','9','10','')";
        /// <summary>
        /// This is the exact complement of WithoutWorkCode, because both use the same ISNULL and
        /// the same list. A NULL code is read as '' and so falls on the clock side. For example,
        /// workCode '11' lands here, while '10' and NULL do not.
        /// </summary>
        private const string WithWorkCode = " AND ISNULL(m.workCode, '') NOT IN ('0','1','-1','2','3','4','5','6','7','8','9','10','')";
        /// <summary>
        /// A NULL flag counts as a time movement, so rows stored without it still show when access
        /// movements are left out.
        /// </summary>
        private const string OnlyTimeMovements = " AND (m.isTimeMoviment = 1 OR m.isTimeMoviment IS NULL)";
        /// <summary>
        /// A NULL in approved passes, but approvedBySuperior must be exactly 1. A NULL there drops
        /// the row, because NULL = 1 is not true in SQL.
        /// </summary>
        private const string OnlyApprovedMovements = " AND (m.approved IS NULL OR m.approved = 1) AND m.approvedBySuperior = 1";

        #region Movements

        /// <summary>
        /// The employee's approved clock movements without a task code in [start, end], oldest
        /// first; access movements only when includeAccessMovements is set.
        /// </summary>
        public DataTable GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end, bool includeAccessMovements)
        {
            // The fragments are added after the base WHERE, so each " AND" attaches to it. An
            // empty string here keeps access movements. BETWEEN includes both start and end.
            return Select(MovementRowsSelect + WithoutWorkCode + OnlyApprovedMovements + (includeAccessMovements ? "" : OnlyTimeMovements) + @"
                    AND m.idEmployee = @idEmployee
                    AND m.date BETWEEN @start AND @end
                ORDER BY m.date ASC",
                new { idEmployee = Guid.Parse(idEmployee), start, end });
        }

        /// <summary>
        /// Same as GetLastEmployeeMovimentsWithoutWorkCodeFrominterval for a list of employees.
        /// </summary>
        public DataTable GetEmployeesMovimentsWithoutWorkCodeFrominterval(string idEmployees, DateTime start, DateTime end, bool includeAccessMovements)
        {
            // Each id from SplitQuotedIds goes into the IN list, so one query covers every listed
            // employee. Rows from all of them come back mixed, ordered only by date.
            return Select(MovementRowsSelect + WithoutWorkCode + OnlyApprovedMovements + (includeAccessMovements ? "" : OnlyTimeMovements) + @"
                    AND m.idEmployee IN @ids
                    AND m.date BETWEEN @start AND @end
                ORDER BY m.date ASC",
                new { ids = SplitQuotedIds(idEmployees), start, end });
        }

        /// <summary>
        /// The employee's approved task movements (with a work code) in [start, end], oldest first.
        /// </summary>
        public DataTable GetLastEmployeeMovimentsWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            // There is no includeAccessMovements switch here: task movements are always narrowed
            // to time movements.
            return Select(MovementRowsSelect + WithWorkCode + OnlyApprovedMovements + OnlyTimeMovements + @"
                    AND m.idEmployee = @idEmployee
                    AND m.date BETWEEN @start AND @end
                ORDER BY m.date ASC",
                new { idEmployee = Guid.Parse(idEmployee), start, end });
        }

        /// <summary>
        /// Every movement of the employee in [start, end] whatever its approval or work code, oldest
        /// first, leaving out the one at excludedDate.
        /// </summary>
        public DataTable GetLastEmployeeMovimentsFromintervalAll(string idEmployee, DateTime start, DateTime end, bool includeAccessMovements, DateTime excludedDate)
        {
            // Only the base deleted and ignored filters apply, so pending, refused and task
            // movements are all included. The <> drops every row whose date equals excludedDate
            // exactly, not just one row.
            return Select(MovementRowsSelect + (includeAccessMovements ? "" : OnlyTimeMovements) + @"
                    AND m.idEmployee = @idEmployee
                    AND m.date BETWEEN @start AND @end
                    AND m.date <> @excludedDate
                ORDER BY m.date ASC",
                new { idEmployee = Guid.Parse(idEmployee), start, end, excludedDate });
        }

        /// <summary>
        /// The movements without a task code that the edit panel shows, approved or not, oldest
        /// first.
        /// </summary>
        public DataTable GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end, bool includeAccessMovements)
        {
            // This is the same as GetLastEmployeeMovimentsWithoutWorkCodeFrominterval but without
            // OnlyApprovedMovements, so movements that are not yet approved, or that were refused,
            // also appear.
            return Select(MovementRowsSelect + WithoutWorkCode + (includeAccessMovements ? "" : OnlyTimeMovements) + @"
                    AND m.idEmployee = @idEmployee
                    AND m.date BETWEEN @start AND @end
                ORDER BY m.date ASC",
                new { idEmployee = Guid.Parse(idEmployee), start, end });
        }

        /// <summary>
        /// The task movements the edit panel shows, approved or not, oldest first.
        /// </summary>
        public DataTable GetAllEmployeeMovimentsWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            // This matches GetLastEmployeeMovimentsWorkCodeFrominterval without the approval
            // filter.
            return Select(MovementRowsSelect + WithWorkCode + OnlyTimeMovements + @"
                    AND m.idEmployee = @idEmployee
                    AND m.date BETWEEN @start AND @end
                ORDER BY m.date ASC",
                new { idEmployee = Guid.Parse(idEmployee), start, end });
        }

        /// <summary>
        /// The approved clock movements of the listed employees in [start, end], oldest first.
        /// </summary>
        public DataTable GetEmployeesMovimentsFromInterval(string idEmployees, DateTime start, DateTime end)
        {
            // No work-code filter is added, so rows with any work code come back, task codes
            // included, as long as they are approved time movements.
            return Select(MovementRowsSelect + OnlyApprovedMovements + OnlyTimeMovements + @"
                    AND m.idEmployee IN @ids
                    AND m.date BETWEEN @start AND @end
                ORDER BY m.date ASC",
                new { ids = SplitQuotedIds(idEmployees), start, end });
        }

        /// <summary>
        /// Delegates unchanged, so the same approval and time-movement filters apply.
        /// </summary>
        public DataTable GetAllEmployeesMovements(string idEmployees, DateTime start, DateTime end)
        {
            return GetEmployeesMovimentsFromInterval(idEmployees, start, end);
        }

        /// <summary>
        /// Movements in [start, stop] that carry a GPS position (0,0 means none), oldest first.
        /// </summary>
        public DataTable GetMovementsWithCoordinates(DateTime start, DateTime stop)
        {
            // There is no employee, approval or type filter; every live movement in the range with
            // a position is returned. Only the exact pair (0,0) is dropped, so a point with a
            // single zero coordinate is kept.
            return Select(MovementRowsSelect + @"
                    AND m.latitude IS NOT NULL AND m.longitude IS NOT NULL
                    AND NOT (m.latitude = 0 AND m.longitude = 0)
                    AND m.date BETWEEN @start AND @stop
                ORDER BY m.date ASC",
                new { start, stop });
        }

        /// <summary>
        /// The employee's live movement at that exact date, with the employee's differentParameters
        /// flag.
        /// </summary>
        public DataTable GetMoviment(string idEmployee, DateTime date)
        {
            // This uses its own SELECT instead of MovementRowsSelect, so only differentParameters
            // is taken from the employee. The match on date is exact, so the caller must pass the
            // same timestamp as the stored row.
            return Select(@"
                SELECT m.*, e.differentParameters
                FROM Moviments AS m
                INNER JOIN Employees AS e ON e.idEmployees = m.idEmployee
                WHERE m.deletedAt IS NULL AND m.ignored = 0
                    AND m.idEmployee = @idEmployee
                    AND m.date = @date",
                new { idEmployee = Guid.Parse(idEmployee), date });
        }

        /// <summary>
        /// Any stored movement of the employee at that exact date, ignored or deleted ones too.
        /// </summary>
        public DataTable GetMovimentInDB(string idEmployee, DateTime date)
        {
            // No deletedAt or ignored filter is applied, so this finds rows that GetMoviment hides
            // at the same instant.
            return Select(@"
                SELECT m.*
                FROM Moviments AS m
                WHERE m.idEmployee = @idEmployee
                    AND m.date = @date",
                new { idEmployee = Guid.Parse(idEmployee), date });
        }

        /// <summary>
        /// The last top clock movements of the employee before date, latest first.
        /// </summary>
        public DataTable GetLastMovimentFromDateTime(int top, string idEmployee, DateTime date)
        {
            // The strict < leaves out a movement at exactly date. DESC with TOP keeps the nearest
            // ones, so top 1 gives the movement just before. There is no approval or work-code
            // filter.
            return Select(@"
                SELECT TOP ({=top}) m.*
                FROM Moviments AS m
                WHERE m.deletedAt IS NULL AND m.ignored = 0" + OnlyTimeMovements + @"
                    AND m.idEmployee = @idEmployee
                    AND m.date < @date
                ORDER BY m.date DESC",
                new { top, idEmployee = Guid.Parse(idEmployee), date });
        }

        /// <summary>
        /// The next top clock movements of the employee after date, earliest first.
        /// </summary>
        public DataTable GetNextMovimentFromDateTime(int top, string idEmployee, DateTime date)
        {
            // This mirrors GetLastMovimentFromDateTime: strict > and ascending order, so top 1
            // gives the movement just after date.
            return Select(@"
                SELECT TOP ({=top}) m.*
                FROM Moviments AS m
                WHERE m.deletedAt IS NULL AND m.ignored = 0" + OnlyTimeMovements + @"
                    AND m.idEmployee = @idEmployee
                    AND m.date > @date
                ORDER BY m.date ASC",
                new { top, idEmployee = Guid.Parse(idEmployee), date });
        }

        /// <summary>
        /// The last top task or exterior-work movements of the employee before date, latest first.
        /// </summary>
        public DataTable GetLastMovimentFromDateTimeExteriorWork(int top, string idEmployee, DateTime date)
        {
            // Rows are chosen by movement type Guid instead of workCode, and OnlyTimeMovements is
            // not applied. The four types listed are task start, task stop, exit to exterior work
            // and entry after exterior work.
            return Select(@"
                SELECT TOP ({=top}) m.*
                FROM Moviments AS m
                WHERE m.deletedAt IS NULL AND m.ignored = 0
                    AND m.movimentType IN @types
                    AND m.idEmployee = @idEmployee
                    AND m.date < @date
                ORDER BY m.date DESC",
                new
                {
                    top,
                    types = new[] { Oids.idMovimentsTypeTaskStart, Oids.idMovimentsTypeTaskStop, Oids.idMovimentsTypeExitToExteriorWork, Oids.idMovimentsTypeEntryAfterExteriorWork },
                    idEmployee = Guid.Parse(idEmployee),
                    date
                });
        }

        public void setMovimentIgnored(string idMoviments, bool ignored)
        {
            // An ignored row drops out of every query here that filters on m.ignored = 0, which
            // includes MovementRowsSelect, GetMoviment and the previous/next lookups.
            // GetMovimentInDB still finds it.
            Execute("UPDATE Moviments SET ignored = @ignored, updatedAt = @now WHERE idMoviments = @idMoviments",
                new { ignored, now = DateTime.Now, idMoviments = Guid.Parse(idMoviments) });
        }

        public void updateManualyClassified(string idMoviments)
        {
            // This can only set the flag to 1; nothing in this class clears it.
            Execute("UPDATE Moviments SET manualyClassified = 1, updatedAt = @now WHERE idMoviments = @idMoviments",
                new { now = DateTime.Now, idMoviments = Guid.Parse(idMoviments) });
        }

        public void updateMovimentApproved(string idMoviments, bool approved)
        {
            // false makes the row fail OnlyApprovedMovements. true passes only if
            // approvedBySuperior is also 1, which this call does not change.
            Execute("UPDATE Moviments SET approved = @approved, updatedAt = @now WHERE idMoviments = @idMoviments",
                new { approved, now = DateTime.Now, idMoviments = Guid.Parse(idMoviments) });
        }

        public void updateMovimentInsertType(string idMoviments, int insertType, bool isTimeMoviment, bool isAccessMoviment, string movimentType)
        {
            // Setting isTimeMoviment to false removes the row from every query that appends
            // OnlyTimeMovements. movimentType must be Guid text.
            Execute(@"
                UPDATE Moviments
                SET insertType = @insertType, isTimeMoviment = @isTimeMoviment, isAccessMoviment = @isAccessMoviment,
                    movimentType = @movimentType, updatedAt = @now
                WHERE idMoviments = @idMoviments",
                new { insertType, isTimeMoviment, isAccessMoviment, movimentType = Guid.Parse(movimentType), now = DateTime.Now, idMoviments = Guid.Parse(idMoviments) });
        }

        public void updateMovimentType(string idMoviments, string movimentType)
        {
            // This overload changes only the type and leaves the time and access flags as they
            // were.
            Execute("UPDATE Moviments SET movimentType = @movimentType, updatedAt = @now WHERE idMoviments = @idMoviments",
                new { movimentType = Guid.Parse(movimentType), now = DateTime.Now, idMoviments = Guid.Parse(idMoviments) });
        }

        /// <summary>
        /// The edit panel's form: new type, time/access flags and zone ("" for none).
        /// </summary>
        public void updateMovimentType(string idMoviments, string movimentType, bool isTimeMoviment, bool isAccessMoviment, bool ignoreToBreakTime, string idZones)
        {
            // Only "" becomes a NULL zone. Any other text must parse as a Guid, and a null idZones
            // reaches Guid.Parse and throws.
            Execute(@"
                UPDATE Moviments
                SET movimentType = @movimentType, isTimeMoviment = @isTimeMoviment, isAccessMoviment = @isAccessMoviment,
                    ignoreToBreakTime = @ignoreToBreakTime, idZones = @idZones, updatedAt = @now
                WHERE idMoviments = @idMoviments",
                new
                {
                    movimentType = Guid.Parse(movimentType),
                    isTimeMoviment,
                    isAccessMoviment,
                    ignoreToBreakTime,
                    idZones = idZones == "" ? (Guid?)null : Guid.Parse(idZones),
                    now = DateTime.Now,
                    idMoviments = Guid.Parse(idMoviments)
                });
        }

        /// <summary>
        /// Returns the number of rows changed.
        /// </summary>
        public int updateMovimentWorkCode(string idMoviments, string workCode)
        {
            // The result is 0 when no movement has that id. workCode is stored as text, so a code
            // outside the clock-state list moves the row from the WithoutWorkCode queries to the
            // WithWorkCode ones.
            return Execute("UPDATE Moviments SET workCode = @workCode, updatedAt = @now WHERE idMoviments = @idMoviments",
                new { workCode, now = DateTime.Now, idMoviments = Guid.Parse(idMoviments) });
        }

        #endregion

        #region Schedules and schedule changes

        /// <summary>
        /// The live schedule row.
        /// </summary>
        public DataTable GetSchedule(string idSchedules)
        {
            // A deleted schedule returns an empty table instead of its row.
            return Select("SELECT s.* FROM Schedules AS s WHERE s.deletedAt IS NULL AND s.idSchedules = @idSchedules",
                new { idSchedules = Guid.Parse(idSchedules) });
        }

        /// <summary>
        /// The schedule's breaks, by exit hour.
        /// </summary>
        public DataTable getSchedulesBreaks(string idSchedules)
        {
            // The inner join with BreakType drops breaks whose type is deleted or missing, as well
            // as breaks that are deleted themselves.
            return Select(@"
                SELECT b.*
                FROM Breaks AS b
                INNER JOIN BreakType AS bt ON bt.idBreakType = b.breakType
                WHERE b.deletedAt IS NULL AND bt.deletedAt IS NULL
                    AND b.idSchedules = @idSchedules
                ORDER BY b.exitHour",
                new { idSchedules = Guid.Parse(idSchedules) });
        }

        /// <summary>
        /// For each profile, the schedule its month plan gives on that date (idProfile,
        /// idSchedule, isento).
        /// </summary>
        public DataTable GetDateIdSchedules(DateTime date)
        {
            // The day picks the plan's dayN column.
            string dayColumn = "ms.day" + date.Day;
            // date.Day (1 to 31) is put directly into the SQL as a column name; for example, the
            // 14th of a month reads ms.day14. Because the join on Schedules is an inner join, a
            // profile with no schedule in that column drops out. DISTINCT merges profiles that
            // have several plan rows giving the same result.
            return Select(@"
                SELECT DISTINCT pms.idProfile, " + dayColumn + @" AS idSchedule, s.isento
                FROM ProfileMonthSchedules AS pms
                INNER JOIN Profile AS p ON p.idProfile = pms.idProfile
                INNER JOIN MonthSchedules AS ms ON ms.idMonthSchedules = pms.idMonthSchedules
                INNER JOIN Schedules AS s ON s.idSchedules = " + dayColumn + @"
                WHERE pms.deletedAt IS NULL AND p.deletedAt IS NULL AND ms.deletedAt IS NULL AND s.deletedAt IS NULL
                    AND pms.year = @year AND pms.month = @month",
                new { year = date.Year, month = date.Month });
        }

        /// <summary>
        /// The schedule the employee's profile plan gives on that date.
        /// </summary>
        public DataTable GetEmployeeScheduleFromDate(string idEmployee, DateTime date)
        {
            // The column is chosen from the day of the month, the same way as in
            // GetDateIdSchedules.
            string dayColumn = "ms.day" + date.Day;
            // The profile must be valid on that calendar day, with both dataInit and dataEnd
            // inclusive. If several profiles overlap that day, several schedule rows come back.
            return Select(@"
                SELECT s.*
                FROM EmployeeProfile AS ep
                INNER JOIN ProfileMonthSchedules AS pms ON pms.idProfile = ep.idProfile
                INNER JOIN MonthSchedules AS ms ON ms.idMonthSchedules = pms.idMonthSchedules
                INNER JOIN Schedules AS s ON s.idSchedules = " + dayColumn + @"
                WHERE ep.deletedAt IS NULL AND pms.deletedAt IS NULL AND ms.deletedAt IS NULL AND s.deletedAt IS NULL
                    AND ep.idEmployee = @idEmployee
                    AND ep.dataInit <= @day AND ep.dataEnd >= @day
                    AND pms.year = @year AND pms.month = @month",
                new { idEmployee = Guid.Parse(idEmployee), day = date.Date, year = date.Year, month = date.Month });
        }

        /// <summary>
        /// The employee's approved schedule change on that day (idScheduleBefore, idScheduleAfter).
        /// </summary>
        public DataTable GetEmployeeScheduleChangeFromDate(string idEmployee, DateTime date)
        {
            // The half-open range [day, nextDay) covers the whole day whatever the stored time of
            // day. Only approved changes (status 1) are kept, and sorting by createdAt DESC puts
            // the latest change in the first row.
            return Select(@"
                SELECT sc.*
                FROM SchedulesChanges AS sc
                WHERE sc.deletedAt IS NULL AND sc.status = 1
                    AND sc.idEmployee = @idEmployee
                    AND sc.date >= @day AND sc.date < @nextDay
                ORDER BY sc.createdAt DESC",
                new { idEmployee = Guid.Parse(idEmployee), day = date.Date, nextDay = date.Date.AddDays(1) });
        }

        /// <summary>
        /// The listed employees' schedule changes in [start, end]. option 1, 2 and 3 keep status 0
        /// (pending), 1 (approved) and 2 (refused); any other value keeps all.
        /// </summary>
        public DataTable GetSchedulesChanges(string idEmployees, DateTime start, DateTime end, int option)
        {
            // status is option - 1, so option 2 keeps status 1. For other options the parameter is
            // still passed but no condition uses it. Rows are sorted by employee number, then by
            // date.
            return Select(@"
                SELECT sc.idSchedulesChanges AS idSchedulesChange, sc.idEmployee, e.number, e.name, dep.name AS department, sc.date,
                    sc.idScheduleBefore, sb.name AS scheduleBefore, sc.idScheduleAfter, sa.name AS scheduleAfter, sc.status
                FROM SchedulesChanges AS sc
                INNER JOIN Employees AS e ON e.idEmployees = sc.idEmployee
                LEFT JOIN Department AS dep ON dep.idDepartment = e.idDepartment
                LEFT JOIN Schedules AS sb ON sb.idSchedules = sc.idScheduleBefore
                LEFT JOIN Schedules AS sa ON sa.idSchedules = sc.idScheduleAfter
                WHERE sc.deletedAt IS NULL
                    AND sc.idEmployee IN @ids
                    AND sc.date BETWEEN @start AND @end" + (option >= 1 && option <= 3 ? " AND sc.status = @status" : "") + @"
                ORDER BY e.number, sc.date",
                new { ids = SplitQuotedIds(idEmployees), start, end, status = option - 1 });
        }

        /// <summary>
        /// Every schedule change of the listed employees in [start, end], for the changes report.
        /// </summary>
        public DataTable GetAllChanges(string idEmployees, DateTime start, DateTime end)
        {
            // 0 is outside 1 to 3, so no status condition is added.
            return GetSchedulesChanges(idEmployees, start, end, 0);
        }

        public void UpdateSchedulesChangesStatus(string idSchedulesChanges, int status)
        {
            // This writes the status value as given and does not check it against 0, 1 or 2.
            Execute("UPDATE SchedulesChanges SET status = @status, updatedAt = @now WHERE idSchedulesChanges = @id",
                new { status, now = DateTime.Now, id = Guid.Parse(idSchedulesChanges) });
        }

        /// <summary>
        /// Swaps in [start, end] where one of the listed employees takes part. option and
        /// optionSuperior filter status and statusSuperior: 1, 2 and 3 keep 0 (pending), 1
        /// (approved) and 2 (refused); any other value keeps all.
        /// </summary>
        public DataTable GetSchedulesChangesRequests(string idEmployees, DateTime start, DateTime end, int option, int optionSuperior)
        {
            // A swap matches when either slot holds a listed employee, and the same id list is
            // bound to both IN conditions. Each filter is added on its own; for example, option 3
            // with optionSuperior 0 keeps refused swaps whatever the superior decided.
            return Select(@"
                SELECT scr.idSchedulesChangesRequests AS id, scr.date,
                    scr.idEmployeesTarget1, e1.number AS number1, e1.name AS name1, scr.idSchedulesEmployee1, s1.name AS schedule1,
                    scr.idEmployeesTarget2, e2.number AS number2, e2.name AS name2, scr.idSchedulesEmployee2, s2.name AS schedule2,
                    scr.status, scr.statusSuperior
                FROM SchedulesChangesRequests AS scr
                LEFT JOIN Employees AS e1 ON e1.idEmployees = scr.idEmployeesTarget1
                LEFT JOIN Employees AS e2 ON e2.idEmployees = scr.idEmployeesTarget2
                LEFT JOIN Schedules AS s1 ON s1.idSchedules = scr.idSchedulesEmployee1
                LEFT JOIN Schedules AS s2 ON s2.idSchedules = scr.idSchedulesEmployee2
                WHERE scr.deletedAt IS NULL
                    AND (scr.idEmployeesTarget1 IN @ids OR scr.idEmployeesTarget2 IN @ids)
                    AND scr.date BETWEEN @start AND @end"
                    + (option >= 1 && option <= 3 ? " AND scr.status = @status" : "")
                    + (optionSuperior >= 1 && optionSuperior <= 3 ? " AND scr.statusSuperior = @statusSuperior" : "") + @"
                ORDER BY scr.date",
                new { ids = SplitQuotedIds(idEmployees), start, end, status = option - 1, statusSuperior = optionSuperior - 1 });
        }

        /// <summary>
        /// Records a swap: employee 1 takes schedule 2 and employee 2 takes schedule 1 on that
        /// date. Returns 1, or -1 when it was not stored. The requesting employee is not kept: the
        /// table has no column for it.
        /// </summary>
        public int AddSchedulesChangesRequest(string idEmployeeRequester, string idEmployee1, string idEmployee2, string idSchedule1, string idSchedule2,
            DateTime date, int status, int statusSuperior)
        {
            // idEmployeeRequester is not read. Every other id is parsed first, so one malformed id
            // throws before anything is stored.
            var request = new ScheduleChangeRequestDto
            {
                Date = date,
                IdEmployeesTarget1 = Guid.Parse(idEmployee1),
                IdSchedulesEmployee1 = Guid.Parse(idSchedule1),
                IdEmployeesTarget2 = Guid.Parse(idEmployee2),
                IdSchedulesEmployee2 = Guid.Parse(idSchedule2),
                Status = status,
                StatusSuperior = statusSuperior
            };
            // A false result from the Dto add becomes -1 and success becomes 1, the opposite of
            // DelScheduleSequence, where success is 0.
            return _logic.Database.AddScheduleChangeRequestDto(request) ? 1 : -1;
        }

        public void UpdateSchedulesChangesRequestStatus(string idSchedulesChangesRequests, int status)
        {
            // status and statusSuperior are separate columns, set by this method and the next one,
            // and neither write touches the other.
            Execute("UPDATE SchedulesChangesRequests SET status = @status, updatedAt = @now WHERE idSchedulesChangesRequests = @id",
                new { status, now = DateTime.Now, id = Guid.Parse(idSchedulesChangesRequests) });
        }

        public void UpdateSchedulesChangesRequestStatusSuperior(string idSchedulesChangesRequests, int statusSuperior)
        {
            Execute("UPDATE SchedulesChangesRequests SET statusSuperior = @statusSuperior, updatedAt = @now WHERE idSchedulesChangesRequests = @id",
                new { statusSuperior, now = DateTime.Now, id = Guid.Parse(idSchedulesChangesRequests) });
        }

        public DataTable GetAllScheduleSequence()
        {
            // Only id and name are returned, sorted by name, with deleted sequences left out.
            return Select("SELECT ss.idScheduleSequence, ss.name FROM ScheduleSequence AS ss WHERE ss.deletedAt IS NULL ORDER BY ss.name");
        }

        /// <summary>
        /// Returns 0 when the sequence was deleted, -1 otherwise.
        /// </summary>
        public int DelScheduleSequence(string idScheduleSequence)
        {
            // The Dto delete's bool maps to 0 for success and -1 for failure.
            return _logic.Database.DeleteScheduleSequenceDto(Guid.Parse(idScheduleSequence)) ? 0 : -1;
        }

        #endregion

        #region Work resume

        /// <summary>
        /// Work resume days in [start, end] of idEmployee or of the quoted list idEmployees, with
        /// the employee (number, name, emplName, department) and schedule (idSchedules, schedule,
        /// entryHour, exitHour). The six flags would narrow the days to special cases; every
        /// caller passes false, so no such filter is applied.
        /// </summary>
        public DataTable GetWorkResume(DateTime start, DateTime end, string idEmployee, string idEmployees = "", bool allReadyApproved = false, bool freqJust = false,
            bool absence = false, bool absencePeriodo = false, bool absenceAtestado = false, bool isHoliday = false)
        {
            // The id lists from both parameters are split and joined into one IN list, so either
            // or both may name employees. e.name appears twice, as name and emplName. Because
            // Schedules is a LEFT JOIN, days without a schedule keep NULL schedule columns.
            return Select(@"
                SELECT wr.*, e.idEmployees, e.number, e.name, e.name AS emplName, e.rhEmployeeNumber, dep.name AS department,
                    s.idSchedules, s.name AS schedule, s.entryHour, s.exitHour
                FROM WorkResume AS wr
                INNER JOIN Employees AS e ON e.idEmployees = wr.idEmployee
                LEFT JOIN Department AS dep ON dep.idDepartment = e.idDepartment
                LEFT JOIN Schedules AS s ON s.idSchedules = wr.idSchedule
                WHERE wr.deletedAt IS NULL
                    AND wr.idEmployee IN @ids
                    AND wr.date BETWEEN @start AND @end
                ORDER BY e.number, wr.date",
                new { ids = SplitQuotedIds(idEmployee).Concat(SplitQuotedIds(idEmployees)).ToArray(), start, end });
        }

        public void changeWorkResumeClosedState(string idWorkResume, bool closed)
        {
            // closed and closedToEmployees are separate flags, each set by its own method.
            Execute("UPDATE WorkResume SET closed = @closed, updatedAt = @now WHERE idWorkResume = @id",
                new { closed, now = DateTime.Now, id = Guid.Parse(idWorkResume) });
        }

        public void ChangeWorkResumeClosedToEmployeesState(string idWorkResume, bool closedToEmployees)
        {
            Execute("UPDATE WorkResume SET closedToEmployees = @closedToEmployees, updatedAt = @now WHERE idWorkResume = @id",
                new { closedToEmployees, now = DateTime.Now, id = Guid.Parse(idWorkResume) });
        }

        public void ChangeWorkResumeEfectiveWorkHoursManual(string idWorkResume, bool efectiveWorkHoursManual)
        {
            // This sets only the flag; the manual value is written separately by
            // ChangeWorkResumeEfectiveWorkHoursManualValue.
            Execute("UPDATE WorkResume SET efectiveWorkHoursManual = @efectiveWorkHoursManual, updatedAt = @now WHERE idWorkResume = @id",
                new { efectiveWorkHoursManual, now = DateTime.Now, id = Guid.Parse(idWorkResume) });
        }

        public void ChangeWorkResumeEfectiveWorkHoursManualValue(string idWorkResume, DateTime efectiveWorkHoursManualValue)
        {
            // The value is written whatever the state of efectiveWorkHoursManual.
            Execute("UPDATE WorkResume SET efectiveWorkHoursManualValue = @efectiveWorkHoursManualValue, updatedAt = @now WHERE idWorkResume = @id",
                new { efectiveWorkHoursManualValue, now = DateTime.Now, id = Guid.Parse(idWorkResume) });
        }

        public void ChangeWorkResumeObservations(string idWorkResume, string observations)
        {
            Execute("UPDATE WorkResume SET observations = @observations, updatedAt = @now WHERE idWorkResume = @id",
                new { observations, now = DateTime.Now, id = Guid.Parse(idWorkResume) });
        }

        public void ChangeWorkResumeValidatedForExport(string idWorkResume, bool validatedForExport)
        {
            Execute("UPDATE WorkResume SET validatedForExport = @validatedForExport, updatedAt = @now WHERE idWorkResume = @id",
                new { validatedForExport, now = DateTime.Now, id = Guid.Parse(idWorkResume) });
        }

        public void changeWorkResumeExtraHoursManual(string idWorkResume, bool extraHoursManual, DateTime extraHoursManualValue)
        {
            // Unlike the effective-hours pair above, this writes the flag and its value in one
            // statement.
            Execute(@"
                UPDATE WorkResume SET extraHoursManual = @extraHoursManual, extraHoursManualValue = @extraHoursManualValue, updatedAt = @now
                WHERE idWorkResume = @id",
                new { extraHoursManual, extraHoursManualValue, now = DateTime.Now, id = Guid.Parse(idWorkResume) });
        }

        public void UpdateWorkResumeIsHoliday(string idWorkResume, bool isHoliday)
        {
            // This stores the holiday flag on the day and does not touch its movements or extra
            // hours.
            Execute("UPDATE WorkResume SET isHoliday = @isHoliday, updatedAt = @now WHERE idWorkResume = @id",
                new { isHoliday, now = DateTime.Now, id = Guid.Parse(idWorkResume) });
        }

        #endregion

        #region Extra hours

        /// <summary>
        /// The stored extra-hour intervals of a work resume. toDelete starts at 1; the caller sets
        /// it to 0 on the rows it keeps.
        /// </summary>
        public DataTable GetWorkResumeExtraHoursDetails(string idWorkResume)
        {
            // Every row gets the constant 1 in toDelete, so a row the caller does not clear counts
            // as one to delete.
            DataTable details = Select(@"
                SELECT weh.*, 1 AS toDelete
                FROM WorkResumeExtraHours AS weh
                WHERE weh.deletedAt IS NULL AND weh.idWorkResume = @idWorkResume
                ORDER BY weh.extraStart",
                new { idWorkResume = Guid.Parse(idWorkResume) });
            // A computed column comes back read-only.
            details.Columns["toDelete"].ReadOnly = false;
            // toDelete has been made writable by this point, so the caller can mark rows in the
            // returned table directly.
            return details;
        }

        /// <summary>
        /// Stores one extra-hour interval; extraHours is its length as a time of day.
        /// </summary>
        public void AddWorkResumeExtraHours(string idWorkResume, DateTime extraStart, DateTime extraEnd, DateTime extraHours, bool approved)
        {
            // Each call makes a new Guid and does not check for overlapping or repeated intervals,
            // so calling it twice stores two rows.
            Execute(@"
                INSERT INTO WorkResumeExtraHours (idWorkResumeExtraHours, idWorkResume, extraStart, extraEnd, extraHours, extraHoursApproved, createdAt)
                VALUES (@id, @idWorkResume, @extraStart, @extraEnd, @extraHours, @approved, @now)",
                new { id = Guid.NewGuid(), idWorkResume = Guid.Parse(idWorkResume), extraStart, extraEnd, extraHours, approved, now = DateTime.Now });
        }

        public void DeleteWorkResumeExtraHoursById(string idWorkResumeExtraHours)
        {
            // Only this single interval is removed, and how that is done is left to the Dto
            // method.
            _logic.Database.DeleteWorkResumeExtraHourDto(Guid.Parse(idWorkResumeExtraHours));
        }

        /// <summary>
        /// Soft-deletes every interval of the work resume.
        /// </summary>
        public void DeleteWorkResumeExtraHours(string idWorkResume)
        {
            // The deletedAt IS NULL condition leaves rows that are already deleted with their
            // earlier deletion time.
            Execute("UPDATE WorkResumeExtraHours SET deletedAt = @now WHERE deletedAt IS NULL AND idWorkResume = @idWorkResume",
                new { now = DateTime.Now, idWorkResume = Guid.Parse(idWorkResume) });
        }

        /// <summary>
        /// The employee's extra hours dated in [start, end], with the employee's number and HR
        /// number and the type's code; idTypeExtraHours "" means every type.
        /// </summary>
        public DataTable GetEmployeeDatePeriodExtraHours(string idEmployee, DateTime start, DateTime end, string idTypeExtraHours)
        {
            // ISNULL prefers the country-specific code and falls back to the general type's code.
            // When idTypeExtraHours is "", Guid.Empty is bound but not used. A null value is not
            // "", so it reaches Guid.Parse and throws.
            return Select(@"
                SELECT eh.*, e.number, e.rhEmployeeNumber, ISNULL(tehc.code, teh.code) AS code
                FROM ExtraHours AS eh
                INNER JOIN Employees AS e ON e.idEmployees = eh.idEmployees
                LEFT JOIN TypeExtraHours AS teh ON teh.idTypeExtraHours = eh.idTypeExtraHours
                LEFT JOIN TypeExtraHoursByCountry AS tehc ON tehc.idTypeExtraHoursByCountry = eh.idTypeExtraHoursByCountry
                WHERE eh.deletedAt IS NULL
                    AND eh.idEmployees = @idEmployee
                    AND eh.date BETWEEN @start AND @end" + (idTypeExtraHours != "" ? " AND eh.idTypeExtraHours = @idType" : "") + @"
                ORDER BY eh.date",
                new { idEmployee = Guid.Parse(idEmployee), start, end, idType = idTypeExtraHours != "" ? Guid.Parse(idTypeExtraHours) : Guid.Empty });
        }

        public void DeleteExtraHoursFromEmployeeOnPeriod(string idEmployees, DateTime start, DateTime end)
        {
            // Every id is parsed before the delete call, so one malformed id throws and nothing is
            // deleted.
            _logic.Database.DeleteExtraHoursFromEmployeeOnPeriodDto(SplitQuotedIds(idEmployees).Select(Guid.Parse).ToList(), start, end);
        }

        #endregion

        #region Hour-package resume

        public DataTable GetHoursPackageResumeDay(string idEmployee, DateTime date)
        {
            // The range [day, nextDay) matches any time on that calendar day.
            return Select(@"
                SELECT hpr.*
                FROM HoursPackageResume AS hpr
                WHERE hpr.deletedAt IS NULL
                    AND hpr.idEmployee = @idEmployee
                    AND hpr.date >= @day AND hpr.date < @nextDay",
                new { idEmployee = Guid.Parse(idEmployee), day = date.Date, nextDay = date.Date.AddDays(1) });
        }

        /// <summary>
        /// Returns the new row's id, or "-1" when it was not stored.
        /// </summary>
        public string InsertHoursPackageResume(string idEmployee, int total, DateTime date, bool approved, string idTypeHourPackageReal, bool justificationByEmployee)
        {
            // Day, Month and Year repeat the parts of date. The id is not set here and is read
            // from the Dto after the add.
            var resume = new HourPackageResumeDto
            {
                IdEmployee = Guid.Parse(idEmployee),
                Date = date,
                Day = date.Day,
                Month = date.Month,
                Year = date.Year,
                Total = total,
                Approved = approved,
                IdTypeHourPackageReal = Guid.Parse(idTypeHourPackageReal),
                JustificationByEmployee = justificationByEmployee
            };
            // The id is returned as text, and "-1" is returned when the Dto add fails.
            return _logic.Database.AddHourPackageResumeDto(resume) ? resume.IdHoursPackageResume.ToString() : "-1";
        }

        /// <summary>
        /// totalManual is in minutes.
        /// </summary>
        public void UpdateHoursPackageResumeManual(string idHoursPackageResume, bool manual, int totalManual)
        {
            // manual and totalManual are written together, so a call that clears manual also
            // overwrites totalManual.
            Execute("UPDATE HoursPackageResume SET manual = @manual, totalManual = @totalManual, updatedAt = @now WHERE idHoursPackageResume = @id",
                new { manual, totalManual, now = DateTime.Now, id = Guid.Parse(idHoursPackageResume) });
        }

        public void UpdateHoursPackageResumeLocked(string idHoursPackageResume, bool locked)
        {
            // This sets only the locked flag; the totals are left as they are.
            Execute("UPDATE HoursPackageResume SET locked = @locked, updatedAt = @now WHERE idHoursPackageResume = @id",
                new { locked, now = DateTime.Now, id = Guid.Parse(idHoursPackageResume) });
        }

        #endregion

        #region Exceptions

        public void addException(DateTime date, string idEmployee, string idMoviments, string idExceptionsType, int level, string description)
        {
            // A new exception starts with ignored = 0 and trated = 0. idMoviments must be Guid
            // text, so an exception cannot be added without a movement.
            Execute(@"
                INSERT INTO Exceptions (idExceptions, idEmployee, date, idMoviments, idExceptionsType, level, description, ignored, trated, createdAt)
                VALUES (@id, @idEmployee, @date, @idMoviments, @idExceptionsType, @level, @description, 0, 0, @now)",
                new
                {
                    id = Guid.NewGuid(),
                    idEmployee = Guid.Parse(idEmployee),
                    date,
                    idMoviments = Guid.Parse(idMoviments),
                    idExceptionsType = Guid.Parse(idExceptionsType),
                    level,
                    description,
                    now = DateTime.Now
                });
        }

        /// <summary>
        /// idExceptions is the text the treatment grid passes; it may be empty, then no row matches.
        /// </summary>
        public void setExceptionTrated(string idExceptions, bool trated)
        {
            // Unlike every other method here, this does not call Guid.Parse: the text goes
            // straight into the query, so malformed text does not throw in C#.
            Execute("UPDATE Exceptions SET trated = @trated, updatedAt = @now WHERE idExceptions = @idExceptions",
                new { trated, now = DateTime.Now, idExceptions });
        }

        #endregion
    }
}
