/*
 * Data-access methods for employees, absences, vacations, approvals, hour packages, contingent
 * balances, RFID cards and QR codes, each building SQL text and passing values as parameters to
 * Select, Execute or Scalar. Shared filter fragments (approval flags, the user's departments) are
 * appended to base queries, so each fragment only works where the query uses its table alias. Rows
 * are soft-deleted by setting deletedAt, and reads skip rows where it is set. Personal employee
 * fields are encrypted with CryptorEngine on write and turned back into plain text on read by
 * DecryptColumns when asked. Some writes catch, log and return -1 or "-1", while others let
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace time.track.logic
{
    /// <summary>
    /// Queries on employees, absences, vacations, approvals, contingents, RFID cards and the
    /// employees' own parameters.
    /// </summary>
    public partial class DbMethods
    {
        // Employee columns kept as encrypted text (the ...Decrypt pairs of EmployeeDto and the
        // exit date, which is kept the same way).
        private static readonly string[] EncryptedEmployeeColumns =
        {
            "dateBirth", "joinDate", "publicFunctionJoinDate", "exitDate", "identityTicketDate",
            "identityTicket", "fiscalNumber", "socialSecurity", "passportNumber", "address", "postalCode",
            "companyEmail", "companyPhone", "companyMobilePhone", "personalEmail", "personalHousePhone",
            "personalMobilePhone", "bloodType", "emergencyName1", "emergencyPhone1", "emergencyName2",
            "emergencyPhone2", "notes"
        };

        // The approval filter the absence and vacation queries share: both approvals given.
        private const string ApprovedAbsence = " AND a.approved = 1 AND a.approvedBySuperior = 1";
        /// <summary>
        /// Uses the alias v, so it can only be appended to queries that name Vacations as v;
        /// ApprovedAbsence likewise needs Absences aliased as a.
        /// </summary>
        private const string ApprovedVacation = " AND v.approved = 1 AND v.approvedBySuperior = 1";

        // Only employees of the departments linked to the user.
        private const string EmployeesOfUserDepartments = " AND e.idDepartment IN (SELECT idDepartment FROM UsersDepartment WHERE deletedAt IS NULL AND idUsers = @idUsers)";

        /// <summary>
        /// Replaces the encrypted text of the given columns by the plain text.
        /// </summary>
        private static DataTable DecryptColumns(DataTable table, IEnumerable<string> columns)
        {
            // Each listed name is handled on its own, so one list serves both SELECT * tables and
            // narrower ones such as the superiors' contacts.
            foreach (string name in columns)
            {
                // A name the query did not return is skipped rather than failing, which lets
                // EncryptedEmployeeColumns be used on any employee query.
                if (!table.Columns.Contains(name))
                {
                    // Skips only this column; the other names in the list are still processed.
                    continue;
                }
                // The column is fetched once by name and then used as the index for every row
                // below.
                DataColumn column = table.Columns[name];
                // Cleared so that writing the plain text back cannot fail on a column the load
                // marked read-only.
                column.ReadOnly = false;
                // The text is replaced in place on every row, so the loaded table is changed
                // rather than copied.
                foreach (DataRow row in table.Rows)
                {
                    // The cell is read as text before decryption, so a null cell reaches Decrypt
                    // as an empty string and the result is stored in the same cell.
                    row[column] = CryptorEngine.Decrypt(row[column].ToString());
                }
            }
            // The same instance it was given is returned, already changed, so callers can chain it
            // after Select.
            return table;
        }

        /// <summary>
        /// Dates of employees are stored as encrypted text, so every date written to an encrypted
        /// column goes through this one format.
        /// </summary>
        private static string EncryptDate(DateTime date)
        {
            // Formats with year first and seconds included, then encrypts; a reader must decrypt
            // and parse with this same layout.
            return CryptorEngine.Encrypt(date.DateTimeToString("yyyy-MM-dd HH:mm:ss"));
        }

        #region Approvals

        /// <summary>
        /// Writes one approval record for a request (idGeneral) with the count and level reached;
        /// no value is returned and failures propagate.
        /// </summary>
        public void AddApprovals(string type, string idGeneral, string idEmployeesWhoApproved, int numberOfApprovals, int levelOfApproval, bool approved)
        {
            // The anonymous members map to the @ names, with type going into typeOfApproval and a
            // new GUID string as the row's id.
            Execute(@"
                INSERT INTO Approvals (idApprovals, idGeneral, typeOfApproval, approved, idEmployeesWhoApproved, levelOfApproval, numberOfApprovals, createdAt)
                VALUES (@idApprovals, @idGeneral, @type, @approved, @idEmployeesWhoApproved, @levelOfApproval, @numberOfApprovals, @now)",
                new { idApprovals = Guid.NewGuid().ToString(), idGeneral, type, approved, idEmployeesWhoApproved, levelOfApproval, numberOfApprovals, now = DateTime.Now });
        }

        /// <summary>
        /// Overwrites who approved, the counts, the level and the approved flag of one approval row
        /// found by its id.
        /// </summary>
        public void UpdateApprovals(string idApprovals, string idEmployeesWhoApproved, int numberOfApprovals, int levelOfApproval, bool approved)
        {
            // No deletedAt condition, so a soft-deleted approval row is also updated when its id
            // matches.
            Execute(@"
                UPDATE Approvals
                SET idEmployeesWhoApproved = @idEmployeesWhoApproved, numberOfApprovals = @numberOfApprovals,
                    levelOfApproval = @levelOfApproval, approved = @approved, updatedAt = @now
                WHERE idApprovals = @idApprovals",
                new { idApprovals, idEmployeesWhoApproved, numberOfApprovals, levelOfApproval, approved, now = DateTime.Now });
        }

        /// <summary>
        /// idGeneral may hold several ids joined as "a','b" (the alerts pass a request list so).
        /// </summary>
        public DataTable GetApprovalsById(string idGeneral)
        {
            // The joined id string is split into a list for the IN clause, and rows come oldest
            // first so callers see approvals in the order they were recorded.
            return Select(@"
                SELECT *
                FROM Approvals
                WHERE deletedAt IS NULL AND idGeneral IN @ids
                ORDER BY createdAt",
                new { ids = SplitQuotedIds(idGeneral) });
        }

        #endregion

        #region Absences

        /// <summary>
        /// Links an existing absence to the employee through a new row of EmployeesAbsences;
        /// nothing is returned.
        /// </summary>
        public void AddEmployeesAbsences(string idEmployees, string idAbsences)
        {
            // Only ids and the creation time are written; the absence's own data lives in
            // Absences.
            Execute(@"
                INSERT INTO EmployeesAbsences (idEmployeesAbsences, idEmployees, idAbsences, createdAt)
                VALUES (@id, @idEmployees, @idAbsences, @now)",
                new { id = Guid.NewGuid().ToString(), idEmployees, idAbsences, now = DateTime.Now });
        }

        /// <summary>
        /// Marks the absence and its employee link as deleted.
        /// </summary>
        public void delEmployeeAbsences(string idEmployees, string idAbsences)
        {
            // Both statements share one @now, so the absence and its link carry the same deletion
            // time; the link update skips rows already deleted, while the absence update does not
            // check deletedAt and rewrites the time on a second call.
            Execute(@"
                UPDATE Absences SET deletedAt = @now WHERE idAbsences = @idAbsences AND idEmployees = @idEmployees;
                UPDATE EmployeesAbsences SET deletedAt = @now WHERE idAbsences = @idAbsences AND idEmployees = @idEmployees AND deletedAt IS NULL;",
                new { idEmployees, idAbsences, now = DateTime.Now });
        }

        /// <summary>
        /// The absence with the approval settings of its reason.
        /// </summary>
        public DataTable GetAbsence(string idAbsences)
        {
            // The inner join to Reasons means an absence whose reason has no Reasons row gives an
            // empty table.
            return Select(@"
                SELECT a.*, r.allSuperiorLevels, r.customApprovalLevels, r.numberOfApprovalsRequired
                FROM Absences a
                JOIN Reasons r ON r.idReasons = a.reason
                WHERE a.deletedAt IS NULL AND a.idAbsences = @idAbsences",
                new { idAbsences });
        }

        /// <summary>
        /// Absences of the employee that overlap start..stop; on an exempt (isento) schedule, the
        /// absences processed on the day of date. Only fully approved absences unless
        /// onlyNotApproved (those still awaiting an approval) or all.
        /// </summary>
        public DataTable GetEmployeeAbsencesFromDate(string idEmployee, DateTime start, DateTime stop, DateTime date, bool isento = false, bool onlyNotApproved = false, bool all = false)
        {
            // On an exempt schedule only the calendar day of dateOfProccess is compared; otherwise
            // any overlap counts, e.g. an absence from day 10 to 12 matches a period from day 12
            // to 15 because 10 <= 15 and 12 >= 12.
            string period = isento
                ? " AND CAST(a.dateOfProccess AS DATE) = CAST(@date AS DATE)"
                : " AND a.startDate <= @stop AND a.endDate >= @start";
            // all wins over onlyNotApproved; onlyNotApproved keeps rows where either flag is still
            // 0, and the default keeps rows where both flags are 1.
            string approval = all ? string.Empty : onlyNotApproved ? " AND (a.approved = 0 OR a.approvedBySuperior = 0)" : ApprovedAbsence;

            // a.reason is repeated as idReason so callers reading idReason and those reading
            // reason both find the value.
            return Select(@"
                SELECT a.*, a.reason AS idReason
                FROM Absences a
                WHERE a.deletedAt IS NULL AND a.idEmployees = @idEmployee" + period + approval + @"
                ORDER BY a.startDate",
                new { idEmployee, start, stop, date });
        }

        /// <summary>
        /// As GetEmployeeAbsencesFromDate; option 1 keeps the absences awaiting approval, 2 keeps
        /// all, any other value the approved ones.
        /// </summary>
        public DataTable GetEmployeeAbsencesFromDateWithOptions(string idEmployee, DateTime start, DateTime stop, DateTime date, bool isento, int option)
        {
            // Option 1 gives onlyNotApproved true and all false; option 2 gives all true; option 0
            // or any other number leaves both false and so returns approved absences.
            return GetEmployeeAbsencesFromDate(idEmployee, start, stop, date, isento, option == 1, option == 2);
        }

        /// <summary>
        /// The absences the calculation wrote (system faults, hours balance included) without
        /// comments that touch startDate..endDate, or that were processed on the day of date on an
        /// exempt schedule.
        /// </summary>
        public DataTable GetEmployeeAbsencesToRemove(string idEmployee, DateTime startDate, DateTime endDate, DateTime date, bool isento)
        {
            // The three branches cover an absence starting inside the period, one that encloses
            // the period start and one that encloses the period end, which together match every
            // absence overlapping startDate..endDate.
            string period = isento
                ? " AND CAST(a.dateOfProccess AS DATE) = CAST(@date AS DATE)"
                : @" AND ((a.startDate >= @startDate AND a.startDate <= @endDate)
                        OR (@startDate >= a.startDate AND @startDate <= a.endDate)
                        OR (@endDate >= a.startDate AND @endDate <= a.endDate))";

            // The reason list is spliced into the SQL as text from
            // SharedUtils.GetQuerySystemFault, and absences with a comment are left out so
            // hand-annotated entries are kept; no approval filter is applied.
            return Select(@"
                SELECT a.*
                FROM Absences a
                WHERE a.deletedAt IS NULL AND a.idEmployees = @idEmployee
                    AND a.reason IN (" + SharedUtils.GetQuerySystemFault() + @")
                    AND (a.comments IS NULL OR a.comments = '')" + period + @"
                ORDER BY a.startDate",
                new { idEmployee, startDate, endDate, date });
        }

        /// <summary>
        /// Absences starting in the period, with the employee's numbers and the export settings of
        /// the reason.
        /// </summary>
        public DataTable GetEmployeeDatePeriodAbsencesAll(string idEmployee, DateTime start, DateTime end, bool onlyApproved)
        {
            // BETWEEN is inclusive at both ends and only startDate is tested, so an absence
            // starting before start is not returned even if it runs into the period.
            return Select(@"
                SELECT a.*, a.reason AS idReason, e.number, e.rhEmployeeNumber, r.code AS codeReason, r.exportedInDays
                FROM Absences a
                JOIN Employees e ON e.idEmployees = a.idEmployees
                JOIN Reasons r ON r.idReasons = a.reason
                WHERE a.deletedAt IS NULL AND a.idEmployees = @idEmployee
                    AND a.startDate BETWEEN @start AND @end" + (onlyApproved ? ApprovedAbsence : string.Empty) + @"
                ORDER BY a.startDate",
                new { idEmployee, start, end });
        }

        /// <summary>
        /// Absences of one reason starting in the period.
        /// </summary>
        public DataTable GetEmployeeDatePeriodAbsencesByReason(string idEmployee, DateTime start, DateTime end, string idReasons)
        {
            // Unlike the overlap queries, an absence counts only when its start falls in
            // start..end, whatever its approval state.
            return Select(@"
                SELECT a.*
                FROM Absences a
                WHERE a.deletedAt IS NULL AND a.idEmployees = @idEmployee AND a.reason = @idReasons
                    AND a.startDate BETWEEN @start AND @end
                ORDER BY a.startDate",
                new { idEmployee, start, end, idReasons });
        }

        /// <summary>
        /// Absences that overlap the period, including those that only partly fall in it.
        /// </summary>
        public DataTable GetEmployeeDatePeriodAbsencesWithInclude(string idEmployee, DateTime start, DateTime end)
        {
            // Plain overlap test with no approval filter, so pending and refused absences are
            // returned too.
            return Select(@"
                SELECT a.*
                FROM Absences a
                WHERE a.deletedAt IS NULL AND a.idEmployees = @idEmployee
                    AND a.startDate <= @end AND a.endDate >= @start
                ORDER BY a.startDate",
                new { idEmployee, start, end });
        }

        /// <summary>
        /// Approved absences of the year (and month, unless -1) whose reason discounts vacation
        /// days of the same year.
        /// </summary>
        public DataTable GetEmployeeAbsencesDiscountVacations(string idEmployee, int year, int month)
        {
            // Passes the Reasons column name that selects vacation-discounting reasons to the
            // shared query.
            return AbsencesOfFlaggedReasons("discountFromVacations", idEmployee, year, month);
        }

        /// <summary>
        /// As GetEmployeeAbsencesDiscountVacations, for reasons that discount the next year's
        /// vacation days.
        /// </summary>
        public DataTable GetEmployeeAbsencesDiscountVacationsNextYear(string idEmployee, int year, int month)
        {
            // Same query as the previous method with the next-year flag column instead.
            return AbsencesOfFlaggedReasons("discountFromVacationsNextYear", idEmployee, year, month);
        }

        /// <summary>
        /// reasonFlag becomes part of the SQL text as a column name of Reasons, so it must be one
        /// of the flag columns; the two callers above pass fixed names.
        /// </summary>
        private DataTable AbsencesOfFlaggedReasons(string reasonFlag, string idEmployee, int year, int month)
        {
            // month -1 drops the month test, e.g. year 5 and month -1 returns every approved
            // flagged absence starting in year 5, while month 3 keeps only those starting in
            // March.
            return Select(@"
                SELECT a.*
                FROM Absences a
                JOIN Reasons r ON r.idReasons = a.reason
                WHERE a.deletedAt IS NULL AND a.idEmployees = @idEmployee AND r." + reasonFlag + @" = 1" + ApprovedAbsence + @"
                    AND YEAR(a.startDate) = @year AND (@month = -1 OR MONTH(a.startDate) = @month)
                ORDER BY a.startDate",
                new { idEmployee, year, month });
        }

        /// <summary>
        /// Absences of the listed employees ("'a','b'") starting or ending in the period, with the
        /// reason's name.
        /// </summary>
        public DataTable GetAllEmployeesAbsences(string employees, DateTime start, DateTime end, bool onlyApproved)
        {
            // An absence must start or end inside start..end; one that starts before start and
            // ends after end does not meet either BETWEEN test.
            return Select(@"
                SELECT a.*, a.idEmployees AS idEmployee, a.reason AS idReason, r.name AS reasonName
                FROM Absences a
                JOIN Reasons r ON r.idReasons = a.reason
                WHERE a.deletedAt IS NULL AND a.idEmployees IN @ids
                    AND (a.startDate BETWEEN @start AND @end OR a.endDate BETWEEN @start AND @end)" + (onlyApproved ? ApprovedAbsence : string.Empty) + @"
                ORDER BY a.idEmployees, a.startDate",
                new { ids = SplitQuotedIds(employees), start, end });
        }

        /// <summary>
        /// The user's employees with an approved absence on the day of date; the employee id is
        /// the first column.
        /// </summary>
        public DataTable GetEmployeesOnAbsencesFromDate(DateTime date, string idUsers)
        {
            // Casting to DATE compares whole days, so an absence ending at any hour on date still
            // counts; the department fragment reads @idUsers from the same parameter object.
            return Select(@"
                SELECT a.idEmployees, a.reason, a.idAbsences
                FROM Absences a
                JOIN Employees e ON e.idEmployees = a.idEmployees
                WHERE a.deletedAt IS NULL AND e.deletedAt IS NULL" + ApprovedAbsence + @"
                    AND CAST(a.startDate AS DATE) <= CAST(@date AS DATE) AND CAST(a.endDate AS DATE) >= CAST(@date AS DATE)" + EmployeesOfUserDepartments + @"
                ORDER BY a.idEmployees, a.startDate",
                new { date, idUsers });
        }

        /// <summary>
        /// The justification files attached to the absence.
        /// </summary>
        public DataTable getJustificationNameFromDatabase(string idAbsences)
        {
            // Rows come in upload order; only the stored name and id of each file are read.
            return Select(@"
                SELECT idAbsencesJustification, justificationName
                FROM AbsencesJustification
                WHERE deletedAt IS NULL AND idAbsences = @idAbsences
                ORDER BY createdAt",
                new { idAbsences });
        }

        #endregion

        #region Vacations

        /// <summary>
        /// Adds one vacation entry; idVacations gets its id. Returns the rows written, or -1 when
        /// the insert fails.
        /// </summary>
        public int addEmployeeVacations(string idEmployee, DateTime startDate, DateTime endDate, double numberDays, string comments, bool approved, string idVacationsTypes, ref string idVacations, bool approvedBySuperior = true)
        {
            // Insert errors are caught here, so callers see -1 instead of an exception.
            try
            {
                // The id is made before the insert so it can be handed back through the ref
                // parameter.
                string id = Guid.NewGuid().ToString();
                // date and createdAt both get the same now value, while dateOfProccess is the
                // midnight of startDate.
                int result = Execute(@"
                    INSERT INTO Vacations (idVacations, idEmployees, date, dateOfProccess, startDate, endDate, numberDays, approved, approvedBySuperior, comments, idVacationsTypes, createdAt)
                    VALUES (@id, @idEmployee, @now, @day, @startDate, @endDate, @numberDays, @approved, @approvedBySuperior, @comments, @idVacationsTypes, @now)",
                    new { id, idEmployee, day = startDate.Date, startDate, endDate, numberDays, approved, approvedBySuperior, comments, idVacationsTypes, now = DateTime.Now });
                // Set only after Execute returns; when the insert throws, the caller's idVacations
                // keeps the value it passed in.
                idVacations = id;
                // The row count from Execute, normally 1 for the single insert.
                return result;
            }
            catch (Exception ex)
            {
                // Logged through the fully qualified Shared class of time.track.utils with the
                // method name as the label.
                global::time.track.utils.Shared.Log.Error("addEmployeeVacations", ex);
                // -1 marks failure; a successful insert returns a count of zero or more.
                return -1;
            }
        }

        /// <summary>
        /// Returns the rows written, or -1 when the update fails.
        /// </summary>
        public int updateVacations(string idVacations, DateTime startDate, DateTime endDate, double numberDays, string comments, bool approved, string idVacationsTypes)
        {
            // Errors are logged and turned into -1, matching addEmployeeVacations.
            try
            {
                // dateOfProccess is moved to the new start day; approvedBySuperior and idEmployees
                // are not changed by this update.
                return Execute(@"
                    UPDATE Vacations
                    SET dateOfProccess = @day, startDate = @startDate, endDate = @endDate, numberDays = @numberDays,
                        comments = @comments, approved = @approved, idVacationsTypes = @idVacationsTypes, updatedAt = @now
                    WHERE idVacations = @idVacations",
                    new { idVacations, day = startDate.Date, startDate, endDate, numberDays, comments, approved, idVacationsTypes, now = DateTime.Now });
            }
            catch (Exception ex)
            {
                // Logged with the method name only; the vacation id is not part of the label.
                global::time.track.utils.Shared.Log.Error("updateVacations", ex);
                // -1 tells the caller the update threw; 0 instead means no row had that id.
                return -1;
            }
        }

        /// <summary>
        /// Soft-deletes a vacation only when both the vacation id and the employee match; no count
        /// is returned and errors propagate.
        /// </summary>
        public void delEmployeeVacations(string idEmployee, string idVacations)
        {
            // A mismatched employee leaves the row untouched without any error.
            Execute("UPDATE Vacations SET deletedAt = @now WHERE idVacations = @idVacations AND idEmployees = @idEmployee",
                new { idEmployee, idVacations, now = DateTime.Now });
        }

        /// <summary>
        /// With onlyApproved the two approval flags must both be 1; otherwise every live entry is
        /// returned, oldest start first.
        /// </summary>
        public DataTable getEmployeeVacations(string idEmployee, bool onlyApproved = false)
        {
            // The approval fragment is inserted before ORDER BY, so it joins the WHERE conditions.
            return Select(@"
                SELECT v.*
                FROM Vacations v
                WHERE v.deletedAt IS NULL AND v.idEmployees = @idEmployee" + (onlyApproved ? ApprovedVacation : string.Empty) + @"
                ORDER BY v.startDate",
                new { idEmployee });
        }

        /// <summary>
        /// Vacation entries, approved or not, that overlap the period.
        /// </summary>
        public DataTable getEmployeeVacationsByPeriod(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Overlap test: an entry counts when it starts on or before endDate and ends on or
            // after startDate, approved or not.
            return Select(@"
                SELECT v.*
                FROM Vacations v
                WHERE v.deletedAt IS NULL AND v.idEmployees = @idEmployee
                    AND v.startDate <= @endDate AND v.endDate >= @startDate
                ORDER BY v.startDate",
                new { idEmployee, startDate, endDate });
        }

        /// <summary>
        /// Approved vacation entries that overlap the period, with the employee's numbers, for the
        /// payroll export.
        /// </summary>
        public DataTable getEmployeeVacationsByPeriodToPrimavera(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // The join adds the employee's number and HR number to each vacation row; only fully
            // approved entries are kept.
            return Select(@"
                SELECT v.*, e.number, e.rhEmployeeNumber
                FROM Vacations v
                JOIN Employees e ON e.idEmployees = v.idEmployees
                WHERE v.deletedAt IS NULL AND v.idEmployees = @idEmployee" + ApprovedVacation + @"
                    AND v.startDate <= @endDate AND v.endDate >= @startDate
                ORDER BY v.startDate",
                new { idEmployee, startDate, endDate });
        }

        /// <summary>
        /// Approved vacation entries on the day of date, or overlapping date..endDate when an end
        /// is given.
        /// </summary>
        public DataTable GetEmployeeVacationFromDate(string idEmployee, DateTime date, DateTime? endDate = null)
        {
            // With an end given, the exact time of date is the lower bound; without one, the bound
            // drops to midnight of that day.
            DateTime from = endDate.HasValue ? date : date.Date;
            // Without an end the window closes one second before the next midnight, e.g. a date at
            // 15:00 becomes 00:00:00 to 23:59:59 of the same day.
            DateTime to = endDate ?? date.Date.AddDays(1).AddSeconds(-1);

            // Any approved entry touching from..to is returned, using the overlap test of the
            // other period queries.
            return Select(@"
                SELECT v.*
                FROM Vacations v
                WHERE v.deletedAt IS NULL AND v.idEmployees = @idEmployee" + ApprovedVacation + @"
                    AND v.startDate <= @to AND v.endDate >= @from
                ORDER BY v.startDate",
                new { idEmployee, from, to });
        }

        /// <summary>
        /// Approved vacation entries starting in the year.
        /// </summary>
        public DataTable GetEmployeeAllVacationsYear(string idEmployee, int year)
        {
            // YEAR(startDate) means an entry spanning the turn of the year counts only for the
            // year it starts in.
            return Select(@"
                SELECT v.*
                FROM Vacations v
                WHERE v.deletedAt IS NULL AND v.idEmployees = @idEmployee" + ApprovedVacation + @"
                    AND YEAR(v.startDate) = @year
                ORDER BY v.startDate",
                new { idEmployee, year });
        }

        /// <summary>
        /// Vacation entries of the listed employees ("'a','b'") that overlap the period.
        /// </summary>
        public DataTable GetAllEmployeesVacations(string employees, DateTime start, DateTime end)
        {
            // The joined employee string is split into a list for IN; rows are grouped by employee
            // and then by start.
            return Select(@"
                SELECT v.*
                FROM Vacations v
                WHERE v.deletedAt IS NULL AND v.idEmployees IN @ids" + ApprovedVacation + @"
                    AND v.startDate <= @end AND v.endDate >= @start
                ORDER BY v.idEmployees, v.startDate",
                new { ids = SplitQuotedIds(employees), start, end });
        }

        /// <summary>
        /// The user's employees with an approved vacation on the day of date; the employee id is
        /// the first column.
        /// </summary>
        public DataTable GetEmployeesOnVacationsFromDate(DateTime date, string idUsers)
        {
            // Whole-day comparison as in GetEmployeesOnAbsencesFromDate; the result keeps
            // numberDays so callers can tell part-day entries.
            return Select(@"
                SELECT v.idEmployees, v.idVacations, v.numberDays
                FROM Vacations v
                JOIN Employees e ON e.idEmployees = v.idEmployees
                WHERE v.deletedAt IS NULL AND e.deletedAt IS NULL" + ApprovedVacation + @"
                    AND CAST(v.startDate AS DATE) <= CAST(@date AS DATE) AND CAST(v.endDate AS DATE) >= CAST(@date AS DATE)" + EmployeesOfUserDepartments + @"
                ORDER BY v.idEmployees",
                new { date, idUsers });
        }

        /// <summary>
        /// Vacation entries of the department's employees that overlap the period.
        /// </summary>
        public DataTable GetVacationsByDepartment(string idDepartment, DateTime startDate, DateTime endDate)
        {
            // No approval fragment is appended, so pending entries of the department appear too;
            // deleted employees are left out by the join.
            return Select(@"
                SELECT v.*
                FROM Vacations v
                JOIN Employees e ON e.idEmployees = v.idEmployees
                WHERE v.deletedAt IS NULL AND e.deletedAt IS NULL AND e.idDepartment = @idDepartment
                    AND v.startDate <= @endDate AND v.endDate >= @startDate
                ORDER BY v.startDate",
                new { idDepartment, startDate, endDate });
        }

        /// <summary>
        /// The type (whole day, morning, afternoon) of a vacation entry, in the first column.
        /// </summary>
        public DataTable GetVacationsType(string idVacations)
        {
            // No deletedAt filter, so the type of a soft-deleted entry is still returned.
            return Select("SELECT idVacationsTypes FROM Vacations WHERE idVacations = @idVacations", new { idVacations });
        }

        /// <summary>
        /// The stored yearly vacation totals of the employee for that year; the table is empty when
        /// none were written.
        /// </summary>
        public DataTable GetEmployeeYearVacationsResume(string idEmployee, int year)
        {
            // A table rather than one value, so callers must handle zero or several rows for the
            // year.
            return Select(@"
                SELECT *
                FROM VacationsResume
                WHERE deletedAt IS NULL AND idEmployee = @idEmployee AND year = @year",
                new { idEmployee, year });
        }

        /// <summary>
        /// Creates a yearly vacation summary; olderFixed and manualyClassified always start at 0.
        /// </summary>
        public void AddVacationsResume(string idEmployee, int year, double total, double used, double older, string code, string notes, bool olderApproved)
        {
            // A new GUID string is used as the id; nothing is returned and errors propagate.
            Execute(@"
                INSERT INTO VacationsResume (idVacationsResume, idEmployee, code, year, total, used, older, notes, olderApproved, olderFixed, manualyClassified, createdAt)
                VALUES (@id, @idEmployee, @code, @year, @total, @used, @older, @notes, @olderApproved, 0, 0, @now)",
                new { id = Guid.NewGuid().ToString(), idEmployee, code, year, total, used, older, notes, olderApproved, now = DateTime.Now });
        }

        /// <summary>
        /// Rewrites every summary field by id, including the employee and the year; olderApproved
        /// is not changed here.
        /// </summary>
        public void UpdateVacationsResume(string idVacationsResume, string idEmployee, int year, double total, double used, double older, string code, string notes)
        {
            // The summary id is the only match condition, so a deleted summary can still be
            // updated.
            Execute(@"
                UPDATE VacationsResume
                SET idEmployee = @idEmployee, year = @year, total = @total, used = @used, older = @older,
                    code = @code, notes = @notes, updatedAt = @now
                WHERE idVacationsResume = @idVacationsResume",
                new { idVacationsResume, idEmployee, year, total, used, older, code, notes, now = DateTime.Now });
        }

        /// <summary>
        /// Every live vacation configuration, ordered by firstYear so callers can walk them from
        /// the earliest.
        /// </summary>
        public DataTable GetAllVacationsConfiguration()
        {
            // Columns come as stored, with no decryption or joins.
            return Select("SELECT * FROM VacationsConfiguration WHERE deletedAt IS NULL ORDER BY firstYear");
        }

        /// <summary>
        /// The employee's periods (startDate..endDate) in which vacations are not allowed.
        /// </summary>
        public DataTable GetEmployeesNotAllowVacations(string idEmployee)
        {
            // Periods come ordered by startDate; callers decide how a vacation overlapping them is
            // handled.
            return Select(@"
                SELECT *
                FROM EmployeesNotAllowVacations
                WHERE deletedAt IS NULL AND idEmployees = @idEmployee
                ORDER BY startDate",
                new { idEmployee });
        }

        #endregion

        #region Employees

        /// <summary>
        /// The employee's row; with decrypt the personal fields come as plain text.
        /// </summary>
        public DataTable getEmployee(string idEmployee, bool decrypt = false)
        {
            // Reads every column of one live employee; the table is empty when the id is unknown
            // or deleted.
            DataTable table = Select("SELECT * FROM Employees WHERE deletedAt IS NULL AND idEmployees = @idEmployee", new { idEmployee });
            // Without decrypt the personal fields stay as the encrypted text stored in the table.
            return decrypt ? DecryptColumns(table, EncryptedEmployeeColumns) : table;
        }

        /// <summary>
        /// The active employees (approval type 0, 3 or 4, without the system employee) of the
        /// user's departments, or of every department with all.
        /// </summary>
        public DataTable getAllEmployeesDetails(string idUsers, bool all, bool decrypt)
        {
            // Approval types 0, 3 and 4 are kept and the system employee from Oids is excluded by
            // its text id; with all the department fragment is dropped, and @idUsers is then
            // passed but unused.
            DataTable table = Select(@"
                SELECT e.*
                FROM Employees e
                WHERE e.deletedAt IS NULL AND e.idEmployees <> @systemEmployee
                    AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)" + (all ? string.Empty : EmployeesOfUserDepartments) + @"
                ORDER BY e.number",
                new { idUsers, systemEmployee = Oids.idEmployee.ToString() });
            // Decryption is done after the query because the stored values are encrypted text and
            // cannot be filtered or sorted in SQL.
            return decrypt ? DecryptColumns(table, EncryptedEmployeeColumns) : table;
        }

        /// <summary>
        /// The enabled employee with the number (disabled ones too with includeDisabled), with
        /// the city as idCity and the work city as workCity.
        /// </summary>
        public DataTable GetEmployeeFromNumber(int number, bool includeDisabled = false, bool decrypt = false)
        {
            // The work city is the idCity of the employee's live EmployeeWorkCity row with the
            // latest startDate, or null when there is none; the enable test is appended unless
            // includeDisabled.
            DataTable table = Select(@"
                SELECT e.*, e.city AS idCity,
                    (SELECT TOP 1 wc.idCity FROM EmployeeWorkCity wc WHERE wc.deletedAt IS NULL AND wc.idEmployees = e.idEmployees ORDER BY wc.startDate DESC) AS workCity
                FROM Employees e
                WHERE e.deletedAt IS NULL AND e.number = @number" + (includeDisabled ? string.Empty : " AND e.enable = 1"),
                new { number });
            // Several employees can share a number when some are disabled, so with includeDisabled
            // the table may hold more than one row.
            return decrypt ? DecryptColumns(table, EncryptedEmployeeColumns) : table;
        }

        /// <summary>
        /// The employee holding the RFID card, whatever the session's user may see.
        /// </summary>
        public DataTable GetEmployeeFromCardNumberWithoutUser(string cardNumber)
        {
            // No department or enable filter; if one card number is linked to several employees,
            // each of them is returned.
            return Select(@"
                SELECT e.*
                FROM Employees e
                JOIN EmployeesRfidCards er ON er.idEmployees = e.idEmployees
                JOIN RfidCards r ON r.idRfidCards = er.idRfidCards
                WHERE e.deletedAt IS NULL AND er.deletedAt IS NULL AND r.deletedAt IS NULL AND r.number = @cardNumber",
                new { cardNumber });
        }

        /// <summary>
        /// Only the department id column is read, so callers do not load the whole employee row.
        /// </summary>
        public DataTable GetEmployeeDepartment(string idEmployee)
        {
            // Empty table when the employee is unknown or deleted.
            return Select("SELECT idDepartment FROM Employees WHERE deletedAt IS NULL AND idEmployees = @idEmployee", new { idEmployee });
        }

        /// <summary>
        /// The id of the department with that name, or "-1".
        /// </summary>
        public string GetDepartmentByName(string name)
        {
            // TOP 1 means only one id is returned even when several live departments share the
            // name.
            object id = Scalar<object>("SELECT TOP 1 idDepartment FROM Department WHERE deletedAt IS NULL AND name = @name", new { name });
            // Both a missing row (null) and a null column (DBNull) become "-1", so callers test a
            // single value.
            return id == null || id == DBNull.Value ? "-1" : id.ToString();
        }

        /// <summary>
        /// The employee's superiors (levels and the kinds of request each approves) with their
        /// contacts as plain text.
        /// </summary>
        public DataTable GetEmployeeSuperior(string idEmployee)
        {
            // The join to Employees fetches each superior's own contact fields, ordered by
            // approval level.
            DataTable table = Select(@"
                SELECT es.*, e.number, e.name, e.companyEmail, e.personalEmail, e.companyMobilePhone, e.personalMobilePhone
                FROM EmployeeSuperior es
                JOIN Employees e ON e.idEmployees = es.idEmployeesSuperior
                WHERE es.deletedAt IS NULL AND e.deletedAt IS NULL AND es.idEmployees = @idEmployee
                ORDER BY es.level",
                new { idEmployee });
            // Only the four contact columns are decrypted; the remaining columns come as read.
            return DecryptColumns(table, new[] { "companyEmail", "personalEmail", "companyMobilePhone", "personalMobilePhone" });
        }

        /// <summary>
        /// Employees with the profile on the date, of the user's departments.
        /// </summary>
        public DataTable GetAllProfileEmployees(string idProfile, string idUsers, DateTime date)
        {
            // The profile must cover the date with both ends inclusive, and only enabled employees
            // with approval type 0, 3 or 4 are returned.
            return Select(@"
                SELECT e.idEmployees, e.number, e.name
                FROM Employees e
                JOIN EmployeeProfile ep ON ep.idEmployee = e.idEmployees
                WHERE e.deletedAt IS NULL AND ep.deletedAt IS NULL AND e.enable = 1
                    AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
                    AND ep.idProfile = @idProfile AND ep.dataInit <= @date AND ep.dataEnd >= @date" + EmployeesOfUserDepartments + @"
                ORDER BY e.number",
                new { idProfile, idUsers, date });
        }

        /// <summary>
        /// The count comes from the Database object of _logic, not from a query in this class.
        /// </summary>
        public int getEmployeesCount()
        {
            // Any filtering of the count is done by GetEmployeesCount.
            return _logic.Database.GetEmployeesCount();
        }

        /// <summary>
        /// Inserts the employee (insert) and returns the new id, or updates the employee idEmployees
        /// and returns that id; "-1" when the write fails. Personal fields are stored encrypted.
        /// emergencyName and emergencyContact, when given, take the place of the first emergency
        /// contact. fixedCostCenter to differentPackageHoursConfigurations and idCostCenter are only
        /// written for a new employee; otherText, otherFlag1 and otherFlag2 are not stored.
        /// </summary>
        public string AddOrUpdateEmployee(int number, string name, int gender, int deficiency, DateTime dateBirth, string idDepartment,
            string fiscalNumber, string identityTicket, DateTime identityTicketDate, string identityTicketCity, string passportNumber,
            string passportCountry, DateTime joinDate, string nationality, string address, string postalCode, string companyMobilePhone,
            string city, string country, string personalHousePhone, string personalMobilePhone, string personalEmail, string companyPhone,
            string companyEmail, string password, string photo, string emergencyName1, string emergencyPhone1, string emergencyName2,
            string emergencyPhone2, string bloodType, bool enable, string notes, string idEmployees, bool insert, string idProfile,
            string socialSecurity, string idAcademicDegree, string workType, string deviceName, int devicePrivilege, string minWeekHours,
            string rhEmployeeNumber, string activeDirName, int hoursPackage, int maritalStatus, string vigilantNumber, string nib,
            int typeID1, int typeID2, int dependenceNumber, string initials, int removeLunchHour, string price,
            int removeLunchHourWithoutMoviments, string nib2, string nib3, string nib4, string workCity, bool ignoreHolidays,
            DateTime publicFunctionJoinDate, string professionalSituation, string numberProfessionalSituation, bool ignoreExtraHours,
            bool fixedCostCenter, int typeOfApproval, int allowAllTasks, int allowAllZones, bool differentParameters,
            bool differentPackageHoursConfigurations, string otherText, bool otherFlag1, bool otherFlag2, string companyNumber,
            string idCostCenter, string pharmaceuticalAssociationRegistrationNumber, string pharmaceuticalAssociationProfessionalCard,
            string extraInfo, string emergencyName, string emergencyContact, DateTime extraDate1, DateTime extraDate2, DateTime exitDate,
            DateTime endDate, bool different2TypeExtraHours = false, bool dislocated = false, string measure = "",
            string measureDescription = "", string humanResourcesArea = "", string humanResourcesAreaDescription = "",
            string humanResourcesSubarea = "", string humanResourcesSubareaDescription = "", string employeeGroup = "",
            string employeeGroupDescription = "", string employeeSubgroup = "", string employeeSubgroupDescription = "",
            string processingArea = "", string processingAreaDescription = "", string position = "", string positionDescription = "",
            string profession = "", string professionDescription = "", bool isPensioner = false, bool isDeceased = false,
            bool externalSync = false, string agtConfig = "", bool compensation = false, bool expatriate = false,
            string externalNumberShowInImports = "")
        {
            // The try also covers the work city update, so a failure there returns "-1" too.
            try
            {
                // A new GUID on insert; on update the given id, which must match an existing row
                // for anything to change.
                string id = insert ? Guid.NewGuid().ToString() : idEmployees;
                // One parameter object serves both statements, so values not named in the UPDATE
                // text are carried but not written; the emergency contact given as emergencyName
                // or emergencyContact, when not empty, replaces the first one.
                var values = new
                {
                    id, number, name, gender, deficiency, idDepartment, identityTicketCity, passportCountry, nationality, city, country,
                    password, photo, enable, idProfile, idAcademicDegree, workType, deviceName, devicePrivilege, minWeekHours,
                    rhEmployeeNumber, activeDirName, hoursPackage, maritalStatus, vigilantNumber, nib, typeID1, typeID2, dependenceNumber,
                    initials, removeLunchHour, price, removeLunchHourWithoutMoviments, nib2, nib3, nib4, ignoreHolidays,
                    professionalSituation, numberProfessionalSituation, ignoreExtraHours, fixedCostCenter, typeOfApproval, allowAllTasks,
                    allowAllZones, differentParameters, differentPackageHoursConfigurations, companyNumber, idCostCenter,
                    pharmaceuticalAssociationRegistrationNumber, pharmaceuticalAssociationProfessionalCard, extraInfo, extraDate1,
                    extraDate2, endDate, differentTypeExtraHours = different2TypeExtraHours, dislocated, measure, measureDescription,
                    humanResourcesArea, humanResourcesAreaDescription, humanResourcesSubarea, humanResourcesSubareaDescription,
                    employeeGroup, employeeGroupDescription, employeeSubgroup, employeeSubgroupDescription, processingArea,
                    processingAreaDescription, position, positionDescription, profession, professionDescription, isPensioner, isDeceased,
                    externalSync, agtConfig, compensation, expatriate, externalNumberShowInImports,
                    dateBirth = EncryptDate(dateBirth),
                    joinDate = EncryptDate(joinDate),
                    publicFunctionJoinDate = EncryptDate(publicFunctionJoinDate),
                    exitDate = EncryptDate(exitDate),
                    identityTicketDate = EncryptDate(identityTicketDate),
                    identityTicket = CryptorEngine.Encrypt(identityTicket),
                    fiscalNumber = CryptorEngine.Encrypt(fiscalNumber),
                    socialSecurity = CryptorEngine.Encrypt(socialSecurity),
                    passportNumber = CryptorEngine.Encrypt(passportNumber),
                    address = CryptorEngine.Encrypt(address),
                    postalCode = CryptorEngine.Encrypt(postalCode),
                    companyEmail = CryptorEngine.Encrypt(companyEmail),
                    companyPhone = CryptorEngine.Encrypt(companyPhone),
                    companyMobilePhone = CryptorEngine.Encrypt(companyMobilePhone),
                    personalEmail = CryptorEngine.Encrypt(personalEmail),
                    personalHousePhone = CryptorEngine.Encrypt(personalHousePhone),
                    personalMobilePhone = CryptorEngine.Encrypt(personalMobilePhone),
                    bloodType = CryptorEngine.Encrypt(bloodType),
                    emergencyName1 = CryptorEngine.Encrypt(string.IsNullOrEmpty(emergencyName) ? emergencyName1 : emergencyName),
                    emergencyPhone1 = CryptorEngine.Encrypt(string.IsNullOrEmpty(emergencyContact) ? emergencyPhone1 : emergencyContact),
                    emergencyName2 = CryptorEngine.Encrypt(emergencyName2),
                    emergencyPhone2 = CryptorEngine.Encrypt(emergencyPhone2),
                    notes = CryptorEngine.Encrypt(notes),
                    now = DateTime.Now
                };

                // insert alone decides between the two statements; an update with an unknown id
                // writes nothing and still returns that id.
                if (insert)
                {
                    // Every column of the parameter object is written, with createdAt from now.
                    Execute(@"
                        INSERT INTO Employees (idEmployees, number, name, gender, deficiency, dateBirth, idDepartment, fiscalNumber, identityTicket,
                            identityTicketDate, identityTicketCity, passportNumber, passportCountry, joinDate, nationality, address, postalCode,
                            companyMobilePhone, city, country, personalHousePhone, personalMobilePhone, personalEmail, companyPhone, companyEmail,
                            password, photo, emergencyName1, emergencyPhone1, emergencyName2, emergencyPhone2, bloodType, enable, notes, idProfile,
                            socialSecurity, idAcademicDegree, workType, deviceName, devicePrivilege, minWeekHours, rhEmployeeNumber, activeDirName,
                            hoursPackage, maritalStatus, vigilantNumber, nib, typeID1, typeID2, dependenceNumber, initials, removeLunchHour, price,
                            removeLunchHourWithoutMoviments, nib2, nib3, nib4, ignoreHolidays, publicFunctionJoinDate, professionalSituation,
                            numberProfessionalSituation, ignoreExtraHours, fixedCostCenter, typeOfApproval, allowAllTasks, allowAllZones,
                            differentParameters, differentPackageHoursConfigurations, companyNumber, idCostCenter,
                            pharmaceuticalAssociationRegistrationNumber, pharmaceuticalAssociationProfessionalCard, extraInfo, extraDate1, extraDate2,
                            exitDate, endDate, differentTypeExtraHours, dislocated, measure, measureDescription, humanResourcesArea,
                            humanResourcesAreaDescription, humanResourcesSubarea, humanResourcesSubareaDescription, employeeGroup,
                            employeeGroupDescription, employeeSubgroup, employeeSubgroupDescription, processingArea, processingAreaDescription,
                            position, positionDescription, profession, professionDescription, isPensioner, isDeceased, externalSync, agtConfig,
                            compensation, expatriate, externalNumberShowInImports, createdAt)
                        VALUES (@id, @number, @name, @gender, @deficiency, @dateBirth, @idDepartment, @fiscalNumber, @identityTicket,
                            @identityTicketDate, @identityTicketCity, @passportNumber, @passportCountry, @joinDate, @nationality, @address, @postalCode,
                            @companyMobilePhone, @city, @country, @personalHousePhone, @personalMobilePhone, @personalEmail, @companyPhone, @companyEmail,
                            @password, @photo, @emergencyName1, @emergencyPhone1, @emergencyName2, @emergencyPhone2, @bloodType, @enable, @notes, @idProfile,
                            @socialSecurity, @idAcademicDegree, @workType, @deviceName, @devicePrivilege, @minWeekHours, @rhEmployeeNumber, @activeDirName,
                            @hoursPackage, @maritalStatus, @vigilantNumber, @nib, @typeID1, @typeID2, @dependenceNumber, @initials, @removeLunchHour, @price,
                            @removeLunchHourWithoutMoviments, @nib2, @nib3, @nib4, @ignoreHolidays, @publicFunctionJoinDate, @professionalSituation,
                            @numberProfessionalSituation, @ignoreExtraHours, @fixedCostCenter, @typeOfApproval, @allowAllTasks, @allowAllZones,
                            @differentParameters, @differentPackageHoursConfigurations, @companyNumber, @idCostCenter,
                            @pharmaceuticalAssociationRegistrationNumber, @pharmaceuticalAssociationProfessionalCard, @extraInfo, @extraDate1, @extraDate2,
                            @exitDate, @endDate, @differentTypeExtraHours, @dislocated, @measure, @measureDescription, @humanResourcesArea,
                            @humanResourcesAreaDescription, @humanResourcesSubarea, @humanResourcesSubareaDescription, @employeeGroup,
                            @employeeGroupDescription, @employeeSubgroup, @employeeSubgroupDescription, @processingArea, @processingAreaDescription,
                            @position, @positionDescription, @profession, @professionDescription, @isPensioner, @isDeceased, @externalSync, @agtConfig,
                            @compensation, @expatriate, @externalNumberShowInImports, @now)",
                        values);
                }
                else
                {
                    // typeOfApproval, allowAllTasks, allowAllZones, differentParameters,
                    // fixedCostCenter, differentPackageHoursConfigurations and idCostCenter are
                    // left out, so the stored values stay.
                    Execute(@"
                        UPDATE Employees
                        SET number = @number, name = @name, gender = @gender, deficiency = @deficiency, dateBirth = @dateBirth,
                            idDepartment = @idDepartment, fiscalNumber = @fiscalNumber, identityTicket = @identityTicket,
                            identityTicketDate = @identityTicketDate, identityTicketCity = @identityTicketCity, passportNumber = @passportNumber,
                            passportCountry = @passportCountry, joinDate = @joinDate, nationality = @nationality, address = @address,
                            postalCode = @postalCode, companyMobilePhone = @companyMobilePhone, city = @city, country = @country,
                            personalHousePhone = @personalHousePhone, personalMobilePhone = @personalMobilePhone, personalEmail = @personalEmail,
                            companyPhone = @companyPhone, companyEmail = @companyEmail, password = @password, photo = @photo,
                            emergencyName1 = @emergencyName1, emergencyPhone1 = @emergencyPhone1, emergencyName2 = @emergencyName2,
                            emergencyPhone2 = @emergencyPhone2, bloodType = @bloodType, enable = @enable, notes = @notes, idProfile = @idProfile,
                            socialSecurity = @socialSecurity, idAcademicDegree = @idAcademicDegree, workType = @workType, deviceName = @deviceName,
                            devicePrivilege = @devicePrivilege, minWeekHours = @minWeekHours, rhEmployeeNumber = @rhEmployeeNumber,
                            activeDirName = @activeDirName, hoursPackage = @hoursPackage, maritalStatus = @maritalStatus,
                            vigilantNumber = @vigilantNumber, nib = @nib, typeID1 = @typeID1, typeID2 = @typeID2, dependenceNumber = @dependenceNumber,
                            initials = @initials, removeLunchHour = @removeLunchHour, price = @price,
                            removeLunchHourWithoutMoviments = @removeLunchHourWithoutMoviments, nib2 = @nib2, nib3 = @nib3, nib4 = @nib4,
                            ignoreHolidays = @ignoreHolidays, publicFunctionJoinDate = @publicFunctionJoinDate,
                            professionalSituation = @professionalSituation, numberProfessionalSituation = @numberProfessionalSituation,
                            ignoreExtraHours = @ignoreExtraHours, companyNumber = @companyNumber,
                            pharmaceuticalAssociationRegistrationNumber = @pharmaceuticalAssociationRegistrationNumber,
                            pharmaceuticalAssociationProfessionalCard = @pharmaceuticalAssociationProfessionalCard, extraInfo = @extraInfo,
                            extraDate1 = @extraDate1, extraDate2 = @extraDate2, exitDate = @exitDate, endDate = @endDate,
                            differentTypeExtraHours = @differentTypeExtraHours, dislocated = @dislocated, measure = @measure,
                            measureDescription = @measureDescription, humanResourcesArea = @humanResourcesArea,
                            humanResourcesAreaDescription = @humanResourcesAreaDescription, humanResourcesSubarea = @humanResourcesSubarea,
                            humanResourcesSubareaDescription = @humanResourcesSubareaDescription, employeeGroup = @employeeGroup,
                            employeeGroupDescription = @employeeGroupDescription, employeeSubgroup = @employeeSubgroup,
                            employeeSubgroupDescription = @employeeSubgroupDescription, processingArea = @processingArea,
                            processingAreaDescription = @processingAreaDescription, position = @position, positionDescription = @positionDescription,
                            profession = @profession, professionDescription = @professionDescription, isPensioner = @isPensioner,
                            isDeceased = @isDeceased, externalSync = @externalSync, agtConfig = @agtConfig, compensation = @compensation,
                            expatriate = @expatriate, externalNumberShowInImports = @externalNumberShowInImports, updatedAt = @now
                        WHERE idEmployees = @id",
                        values);
                }

                // Runs after either write so the employee always ends with a work city row; if it
                // throws, the catch returns "-1" although the employee row is already written.
                UpdateEmployeeWorkCity(id, workCity);
                // The id returned is the new GUID on insert, so callers can use it for the other
                // writes of the employee.
                return id;
            }
            catch (Exception ex)
            {
                // Logged with the method name only.
                global::time.track.utils.Shared.Log.Error("AddOrUpdateEmployee", ex);
                // "-1" is text because the success value is the employee id.
                return "-1";
            }
        }

        /// <summary>
        /// Writes the fields an HR synchronisation brings (employeeId is the HR number). Returns
        /// the rows written, or -1 when the update fails.
        /// </summary>
        public int UpdateEmployee(string idEmployee, int number, string name, DateTime dateBirth, bool enable, string employeeId, int gender)
        {
            // Errors are logged and mapped to -1.
            try
            {
                // dateBirth is encrypted with the same format as AddOrUpdateEmployee so both
                // writers store readable values; employeeId goes into rhEmployeeNumber.
                return Execute(@"
                    UPDATE Employees
                    SET number = @number, name = @name, dateBirth = @dateBirth, enable = @enable, rhEmployeeNumber = @employeeId,
                        gender = @gender, updatedAt = @now
                    WHERE idEmployees = @idEmployee",
                    new { idEmployee, number, name, dateBirth = EncryptDate(dateBirth), enable, employeeId, gender, now = DateTime.Now });
            }
            catch (Exception ex)
            {
                // Logged with the method name only; the employee id is not in the label.
                global::time.track.utils.Shared.Log.Error("UpdateEmployee", ex);
                // -1 is failure; 0 means the employee id matched no row.
                return -1;
            }
        }

        /// <summary>
        /// Sets one setting column of the employee (e.g. allowAllZones); the column name comes
        /// from the program, the value goes in as a parameter.
        /// </summary>
        public void UpdateEmployeeParameter(string idEmployee, string name, string value)
        {
            // The column name becomes part of the SQL text and the value goes as a parameter; a
            // name that is not an Employees column makes the statement fail, and with no catch the
            // exception reaches the caller.
            Execute("UPDATE Employees SET " + name + " = @value, updatedAt = @now WHERE idEmployees = @idEmployee",
                new { idEmployee, value, now = DateTime.Now });
        }

        /// <summary>
        /// Sets the city whose holidays apply to the employee.
        /// </summary>
        public void UpdateEmployeeWorkCity(string idEmployee, string idCity)
        {
            // One parameter object serves both statements; id and today are used only when a row
            // has to be inserted.
            var values = new { id = Guid.NewGuid().ToString(), idEmployee, idCity, today = DateTime.Today, now = DateTime.Now };
            // All live work city rows of the employee get the new city and keep their startDate;
            // only when none changed is a row inserted.
            if (Execute("UPDATE EmployeeWorkCity SET idCity = @idCity, updatedAt = @now WHERE deletedAt IS NULL AND idEmployees = @idEmployee", values) == 0)
            {
                // The new row starts today, which is the date GetEmployeeFromNumber orders by to
                // pick the current city.
                Execute(@"
                    INSERT INTO EmployeeWorkCity (idEmployeeWorkCity, idEmployees, idCity, startDate, createdAt)
                    VALUES (@id, @idEmployee, @idCity, @today, @now)",
                    values);
            }
        }

        #endregion

        #region Employees' parameters, package hours, contingents

        /// <summary>
        /// The employee's own settings as name/value rows.
        /// </summary>
        public DataTable GetEmployeesParameters(string idEmployee)
        {
            // Rows come in creation order; callers read the name/value pairs themselves.
            return Select(@"
                SELECT *
                FROM EmployeesParameters
                WHERE deletedAt IS NULL AND idEmployees = @idEmployee
                ORDER BY createdAt",
                new { idEmployee });
        }

        /// <summary>
        /// The employee's own hour-package settings as name/value rows.
        /// </summary>
        public DataTable getEmployeesPackageHours(string idEmployee)
        {
            // Same layout as GetEmployeesParameters, read from the hour-package table.
            return Select(@"
                SELECT *
                FROM EmployeesPackageHours
                WHERE deletedAt IS NULL AND idEmployees = @idEmployee
                ORDER BY createdAt",
                new { idEmployee });
        }

        /// <summary>
        /// Monthly hour-package balances of the listed employees ("'a','b'") for the months of
        /// start..end, with the employee's number and name.
        /// </summary>
        public DataTable GetAllHoursPackageFiltrerByAllEmployeesMonth(string employees, DateTime start, DateTime end)
        {
            // Months are compared as year and month pairs and days are ignored, e.g. start in
            // month 11 of year Y and end in month 2 of year Y+1 keeps months 11 and 12 of Y and 1
            // and 2 of Y+1.
            return Select(@"
                SELECT hp.*, e.number, e.name
                FROM HoursPackage hp
                JOIN Employees e ON e.idEmployees = hp.idEmployee
                WHERE hp.deletedAt IS NULL AND hp.idEmployee IN @ids
                    AND (hp.year > @startYear OR (hp.year = @startYear AND hp.month >= @startMonth))
                    AND (hp.year < @endYear OR (hp.year = @endYear AND hp.month <= @endMonth))
                ORDER BY e.number, hp.year, hp.month",
                new { ids = SplitQuotedIds(employees), startYear = start.Year, startMonth = start.Month, endYear = end.Year, endMonth = end.Month });
        }

        /// <summary>
        /// The employee's contingent balances whose period holds the date, with the unit
        /// (daysOrHours 1 = days) of the contingent and the days or hours used.
        /// </summary>
        public DataTable getEmployeeContingentValuesByDate(string idEmployee, DateTime date)
        {
            // Null used amounts come back as 0 so callers can subtract without a null check; the
            // inner join drops balances whose contingent is deleted.
            return Select(@"
                SELECT ecv.idEmployeesContingentValues, ecv.idEmployees, ecv.idContingent, ecv.idEmployeesContingent,
                    ecv.startDate, ecv.endDate, ecv.balanceDays, ecv.balanceHours,
                    ISNULL(ecv.usedDays, 0) AS usedDays, ISNULL(ecv.usedHours, 0) AS usedHours, ec.daysOrHours
                FROM EmployeesContingentValues ecv
                JOIN EmployeesContingent ec ON ec.idEmployeesContingent = ecv.idEmployeesContingent
                WHERE ecv.deletedAt IS NULL AND ec.deletedAt IS NULL AND ecv.idEmployees = @idEmployee
                    AND ecv.startDate <= @date AND ecv.endDate >= @date
                ORDER BY ecv.startDate",
                new { idEmployee, date });
        }

        /// <summary>
        /// The contingents the reason draws on.
        /// </summary>
        public DataTable getReasonsContingent(string idReasons)
        {
            // All live links of the reason to contingents are returned as stored.
            return Select("SELECT * FROM ReasonsContingent WHERE deletedAt IS NULL AND idReasons = @idReasons", new { idReasons });
        }

        /// <summary>
        /// Stores the used amount of a contingent balance, as days or hours after the unit of its
        /// contingent.
        /// </summary>
        public void updateEmployeeContingentValues(string idEmployeesContingentValues, double used)
        {
            // A correlated subquery reads the unit of the row's contingent: with daysOrHours 1
            // used goes to usedDays and usedHours is kept, otherwise it goes to usedHours; a
            // missing contingent gives null, which is not 1, so usedHours is set.
            Execute(@"
                UPDATE EmployeesContingentValues
                SET usedDays = CASE WHEN (SELECT ec.daysOrHours FROM EmployeesContingent ec WHERE ec.idEmployeesContingent = EmployeesContingentValues.idEmployeesContingent) = 1 THEN @used ELSE usedDays END,
                    usedHours = CASE WHEN (SELECT ec.daysOrHours FROM EmployeesContingent ec WHERE ec.idEmployeesContingent = EmployeesContingentValues.idEmployeesContingent) = 1 THEN usedHours ELSE @used END,
                    updatedAt = @now
                WHERE idEmployeesContingentValues = @idEmployeesContingentValues",
                new { idEmployeesContingentValues, used, now = DateTime.Now });
        }

        #endregion

        #region RFID cards and QR codes

        /// <summary>
        /// The employee's cards with their numbers. onlyEnabled and the card calls' enable and pin
        /// values are not kept: no column of RfidCards holds them.
        /// </summary>
        public DataTable GetEmployeeRfidCards(string idEmployee, bool onlyEnabled)
        {
            // Cards come from the link table joined to RfidCards, oldest link first, with the link
            // id added to each row.
            return Select(@"
                SELECT r.*, er.idEmployeesRfidCards, er.idEmployees
                FROM EmployeesRfidCards er
                JOIN RfidCards r ON r.idRfidCards = er.idRfidCards
                WHERE er.deletedAt IS NULL AND r.deletedAt IS NULL AND er.idEmployees = @idEmployee
                ORDER BY er.createdAt",
                new { idEmployee });
        }

        /// <summary>
        /// Adds a card with the number and links it to the employee. Returns 1, or -1 when the
        /// write fails.
        /// </summary>
        public int addRfidCards(string idEmployee, string cardNumber, bool enable, string pin)
        {
            // A failing insert is logged and returned as -1.
            try
            {
                // Both inserts run in one call with the same idRfidCards, so the link points at
                // the card just created; enable and pin are not in either statement.
                Execute(@"
                    INSERT INTO RfidCards (idRfidCards, number, createdAt) VALUES (@idRfidCards, @cardNumber, @now);
                    INSERT INTO EmployeesRfidCards (idEmployeesRfidCards, idEmployees, idRfidCards, createdAt) VALUES (@idLink, @idEmployee, @idRfidCards, @now);",
                    new { idRfidCards = Guid.NewGuid().ToString(), idLink = Guid.NewGuid().ToString(), idEmployee, cardNumber, now = DateTime.Now });
                // The count from Execute is not used, so success always reports 1.
                return 1;
            }
            catch (Exception ex)
            {
                // Logged with the method name only.
                global::time.track.utils.Shared.Log.Error("addRfidCards", ex);
                // -1 tells the caller the insert threw.
                return -1;
            }
        }

        /// <summary>
        /// Changes the card's number. Returns the rows written, or -1 when the update fails.
        /// </summary>
        public int UpdateRfidCard(string idRfidCards, string cardNumber, bool enable, string pin)
        {
            // Update errors are logged and mapped to -1.
            try
            {
                // Only the number and updatedAt change; enable and pin are accepted but not
                // written.
                return Execute("UPDATE RfidCards SET number = @cardNumber, updatedAt = @now WHERE idRfidCards = @idRfidCards",
                    new { idRfidCards, cardNumber, now = DateTime.Now });
            }
            catch (Exception ex)
            {
                // Logged with the method name only.
                global::time.track.utils.Shared.Log.Error("UpdateRfidCard", ex);
                // -1 means the update threw; 0 means no card had that id.
                return -1;
            }
        }

        /// <summary>
        /// The number of the employee's latest card, or "0" when the employee has none.
        /// </summary>
        public string getEmployeeCardNumber(string idEmployee)
        {
            // The link created last wins when the employee has several live cards.
            string number = Scalar<string>(@"
                SELECT TOP 1 r.number
                FROM EmployeesRfidCards er
                JOIN RfidCards r ON r.idRfidCards = er.idRfidCards
                WHERE er.deletedAt IS NULL AND r.deletedAt IS NULL AND er.idEmployees = @idEmployee
                ORDER BY er.createdAt DESC",
                new { idEmployee });
            // Both null (no card) and an empty number become "0", so callers compare against one
            // value.
            return string.IsNullOrEmpty(number) ? "0" : number;
        }

        /// <summary>
        /// Stores the employee's QR code text with its image.
        /// </summary>
        public void AddEmployeesQRCode(string qrCode, byte[] imageBytes, string idEmployee)
        {
            // generationDate and createdAt get the same now value; a new row is added each call
            // rather than replacing an older code.
            Execute(@"
                INSERT INTO EmployeesQRCode (idEmployeesQRCode, idEmployees, qrCode, imageBytes, generationDate, createdAt)
                VALUES (@id, @idEmployee, @qrCode, @imageBytes, @now, @now)",
                new { id = Guid.NewGuid().ToString(), idEmployee, qrCode, imageBytes, now = DateTime.Now });
        }

        #endregion
    }
}
