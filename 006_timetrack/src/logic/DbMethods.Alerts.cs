using System;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.logic
{
    /// <summary>
    /// Alerts bookkeeping, the e-mail/SMS queues, visitors, mailbox, warning read marks, system
    /// audit, apps version and tracking requests.
    /// </summary>
    public partial class DbMethods
    {
        // The alert settings the alert passes read from each row (templates, recipients, flags).
        private const string AlertColumnsSql = @"a.idAlerts, a.idAlertType, a.name, a.time, a.date, a.active, a.repeat, a.daysToRepeat,
                    a.oneTimePerMonth, a.dayOfMonth, a.sendToEmployees, a.employeesSubjectTemplate, a.employeesBodyTemplate,
                    a.sendToSuperior, a.superiorSubjectTemplate, a.superiorBodyTemplate, a.sendToSpecificEmail, a.sendToSpecificSMS,
                    a.sendToEmployeesSMS, a.sendToSuperiorSMS, a.associateWithNewEmployees, a.onlySendIfEmployeeHasFingerPrint,
                    a.onlySendOnScheduledTime, a.mergeEmailsIntoOne, a.properties";

        #region Alerts

        /// <summary>
        /// Active alerts not processed after the given moment, one row per alert. idEmployeesAlerts
        /// repeats idAlerts: queue rows of alerts with no employee are keyed by the alert. An alert
        /// never processed gives its creation as lastProcess, so its first pass covers what
        /// happened since it was made.
        /// </summary>
        public DataTable getAlertsByLastProcess(DateTime date, bool onlyActive)
        {
            return Select(@"
                SELECT " + AlertColumnsSql + @", ISNULL(a.lastProcess, a.createdAt) AS lastProcess, a.idAlerts AS idEmployeesAlerts
                FROM Alerts a
                WHERE a.deletedAt IS NULL
                    AND (@onlyActive = 0 OR a.active = 1)
                    AND (a.lastProcess IS NULL OR a.lastProcess <= @date)
                ORDER BY a.name", new { date, onlyActive });
        }

        public int UpdateAlertsLastProcess(string idAlerts, DateTime lastProcess)
        {
            return Execute("UPDATE Alerts SET lastProcess = @lastProcess WHERE idAlerts = @idAlerts",
                new { idAlerts, lastProcess });
        }

        /// <summary>
        /// The employees of active alerts whose employee link was not processed after the given
        /// moment, with the alert settings.
        /// </summary>
        public DataTable getEmployeesAlertsByLastProcess(DateTime date)
        {
            return Select(@"
                SELECT " + AlertColumnsSql + @", ea.idEmployeesAlerts, ea.idEmployees, ea.lastProcess
                FROM EmployeesAlerts ea
                INNER JOIN Alerts a ON a.idAlerts = ea.idAlerts
                INNER JOIN Employees e ON e.idEmployees = ea.idEmployees
                WHERE ea.deletedAt IS NULL AND a.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND a.active = 1
                    AND (ea.lastProcess IS NULL OR ea.lastProcess <= @date)
                ORDER BY a.idAlerts, e.number", new { date });
        }

        /// <summary>
        /// The employees linked to an alert, with the alert settings.
        /// </summary>
        public DataTable getEmployeesAlertsByAlerts(string idAlerts)
        {
            return Select(@"
                SELECT " + AlertColumnsSql + @", ea.idEmployeesAlerts, ea.idEmployees, ea.lastProcess
                FROM EmployeesAlerts ea
                INNER JOIN Alerts a ON a.idAlerts = ea.idAlerts
                INNER JOIN Employees e ON e.idEmployees = ea.idEmployees
                WHERE ea.deletedAt IS NULL AND a.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND ea.idAlerts = @idAlerts
                ORDER BY e.number", new { idAlerts });
        }

        /// <summary>
        /// The active alerts of one type that the employee is linked to, with the alert settings.
        /// </summary>
        public DataTable getEmployeesAlertsByEmployeeAndType(string idEmployee, string idAlertsType)
        {
            return Select(@"
                SELECT " + AlertColumnsSql + @", ea.idEmployeesAlerts, ea.idEmployees, ea.lastProcess
                FROM EmployeesAlerts ea
                INNER JOIN Alerts a ON a.idAlerts = ea.idAlerts
                WHERE ea.deletedAt IS NULL AND a.deletedAt IS NULL
                    AND a.active = 1
                    AND ea.idEmployees = @idEmployee
                    AND a.idAlertType = @idAlertsType", new { idEmployee, idAlertsType });
        }

        /// <summary>
        /// The visitors of active alerts whose visitor link was not processed after the given
        /// moment, with the alert settings.
        /// </summary>
        public DataTable getVisitorsAlertsByLastProcess(DateTime date)
        {
            return Select(@"
                SELECT " + AlertColumnsSql + @", va.idVisitorsAlerts, va.idVisitors, va.lastProcess
                FROM VisitorsAlerts va
                INNER JOIN Alerts a ON a.idAlerts = va.idAlerts
                INNER JOIN Visitors v ON v.idVisitors = va.idVisitors
                WHERE va.deletedAt IS NULL AND a.deletedAt IS NULL AND v.deletedAt IS NULL
                    AND a.active = 1
                    AND (va.lastProcess IS NULL OR va.lastProcess <= @date)
                ORDER BY a.idAlerts, v.number", new { date });
        }

        #endregion

        #region E-mail and SMS queues

        /// <summary>
        /// Queues an e-mail. idEmployeesAlerts is the employee-alert link, or the alert itself for
        /// alerts with no employee; merging and the duplicate checks are Core's.
        /// </summary>
        public bool AddAlertsEmail(string idEmployeesAlerts, string emailsToSend, string subjecToSend, string bodyToSend, string attachPath,
            bool checkOnlyEmail, bool checkEmailSendOnDate, bool mergeEmailsIntoOne)
        {
            return _logic.Core.AddAlertEmailToEmployee(Guid.Parse(idEmployeesAlerts), emailsToSend, subjecToSend, bodyToSend, attachPath,
                checkOnlyEmail, checkEmailSendOnDate, mergeEmailsIntoOne);
        }

        /// <summary>
        /// Queues an SMS unless the same one is still waiting to be sent: the same number and text,
        /// or with checkOnlyPhone the same number.
        /// </summary>
        public bool AddAlertsSMS(string idEmployeesAlerts, string phone, string message, bool checkOnlyPhone)
        {
            int pending = Scalar<int>(@"
                SELECT COUNT(*)
                FROM AlertsSMS
                WHERE deletedAt IS NULL AND dateSend IS NULL
                    AND phone = @phone
                    AND (@checkOnlyPhone = 1 OR message = @message)", new { phone, message, checkOnlyPhone });
            if (pending > 0)
            {
                return true;
            }

            return Execute(@"
                INSERT INTO AlertsSMS (idAlertsSMS, idEmployeesAlerts, phone, message, createdAt)
                VALUES (@idAlertsSMS, @idEmployeesAlerts, @phone, @message, @createdAt)",
                new { idAlertsSMS = Guid.NewGuid().ToString(), idEmployeesAlerts, phone, message, createdAt = DateTime.Now }) > 0;
        }

        /// <summary>
        /// The last e-mail queued for an alert (the alert id is the queue key of alerts with no
        /// employee).
        /// </summary>
        public DataTable GetAlertsEmailByAlert(string idAlerts)
        {
            return Select(@"
                SELECT TOP 1 ae.idAlertsEmail, ae.idEmployeesAlerts, ae.emailsToSend, ae.subjecToSend, ae.bodyToSend, ae.dateSend, ae.createdAt
                FROM AlertsEmail ae
                WHERE ae.deletedAt IS NULL
                    AND ae.idEmployeesAlerts = @idAlerts
                ORDER BY ae.createdAt DESC", new { idAlerts });
        }

        public int GetTotalOfSMSSended()
        {
            return Scalar<int>("SELECT COUNT(*) FROM AlertsSMS WHERE deletedAt IS NULL AND dateSend IS NOT NULL");
        }

        #endregion

        #region Visitors

        // Visitor columns kept as encrypted text (the ...Decrypt pairs of VisitorDto).
        private static readonly string[] EncryptedVisitorColumns =
        {
            "company", "observations", "docNumber", "registerDate", "dateBirth", "profession", "address", "fiscalNumber",
            "maritalStatus", "phone", "cellphone", "email", "protocol", "package", "family", "dateRegistration",
            "healthObservations", "emergencyName", "emergencyPhone", "weight", "goals", "preferences",
            "personalTrainerName", "personalTrainerSchedule", "lastPayment", "annuity", "monthlyPayment"
        };

        /// <summary>
        /// Visits whose host employee has not been told yet. companyEmail and personalEmail are the
        /// host's (stored encrypted); the visitor's fields follow as plain text.
        /// </summary>
        public DataTable GetVisitorsToNotify()
        {
            return DecryptColumns(Select(@"
                SELECT vn.idVisitorsNotification, vn.idEmployees, vn.idVisitors, vn.dateNotify,
                    e.name AS employeeName, e.companyEmail, e.personalEmail,
                    v.name, v.number, v.company, v.email, v.phone, v.cellphone, v.docNumber
                FROM VisitorsNotification vn
                INNER JOIN Employees e ON e.idEmployees = vn.idEmployees
                INNER JOIN Visitors v ON v.idVisitors = vn.idVisitors
                WHERE vn.deletedAt IS NULL AND e.deletedAt IS NULL AND v.deletedAt IS NULL
                    AND vn.notify = 0
                    AND vn.dateNotify <= @now
                ORDER BY vn.dateNotify", new { now = DateTime.Now }), EncryptedVisitorColumns);
        }

        public int UpdateVisitorsNotification(string idVisitorsNotification)
        {
            return Execute("UPDATE VisitorsNotification SET notify = 1, updatedAt = @now WHERE idVisitorsNotification = @idVisitorsNotification",
                new { idVisitorsNotification, now = DateTime.Now });
        }

        /// <summary>
        /// One visitor, with the personal fields as plain text.
        /// </summary>
        public DataTable getVisitor(string idVisitors)
        {
            return DecryptColumns(Select("SELECT v.* FROM Visitors v WHERE v.deletedAt IS NULL AND v.idVisitors = @idVisitors", new { idVisitors }), EncryptedVisitorColumns);
        }

        #endregion

        #region Mailbox and warnings

        /// <summary>
        /// Writes an inbox notice about an employee; toSuperiors marks a notice meant for the
        /// employee's superiors rather than for the employee.
        /// </summary>
        public int AddMailBox(string idEmployee, string idAlertsType, DateTime occurrenceDate, string message, bool toSuperiors)
        {
            return Execute(@"
                INSERT INTO MailBox (idMailBox, idEmployees, idAlertsType, date, message, toSuperiors, readed, createdAt)
                VALUES (@idMailBox, @idEmployee, @idAlertsType, @occurrenceDate, @message, @toSuperiors, 0, @createdAt)",
                new { idMailBox = Guid.NewGuid().ToString(), idEmployee, idAlertsType, occurrenceDate, message, toSuperiors, createdAt = DateTime.Now });
        }

        public int UpdateMailBoxReaded(string idMailBox)
        {
            return Execute("UPDATE MailBox SET readed = 1, dateReaded = @now, updatedAt = @now WHERE idMailBox = @idMailBox",
                new { idMailBox, now = DateTime.Now });
        }

        /// <summary>
        /// Marks an employee's copy of a warning document (WarningsDocumentsEmployees row) as
        /// downloaded.
        /// </summary>
        public int UpdateWarningsDocumentsEmployeesDownload(string id)
        {
            return Execute("UPDATE WarningsDocumentsEmployees SET download = 1, dateDownload = @now, updatedAt = @now WHERE id = @id",
                new { id, now = DateTime.Now });
        }

        public int UpdateWarningsDocumentsEmployeesReaded(string id)
        {
            return Execute("UPDATE WarningsDocumentsEmployees SET readed = 1, dateReaded = @now, updatedAt = @now WHERE id = @id",
                new { id, now = DateTime.Now });
        }

        /// <summary>
        /// Marks an employee's warning (EmployeeWarnings row) as read.
        /// </summary>
        public int UpdateWarningsEmployeesReaded(string id)
        {
            return Execute("UPDATE EmployeeWarnings SET readed = 1, dateReaded = @now, updatedAt = @now WHERE idEmployeeWarnings = @id",
                new { id, now = DateTime.Now });
        }

        #endregion

        #region System audit and apps version

        public int insertSystemAudit(string idUsers, string idSystemAuditTypes, DateTime date, string descriptionPT, string descriptionEN,
            string descriptionFR, string descriptionES, string app)
        {
            return Execute(@"
                INSERT INTO SystemAudits (idSystemAudits, idUsers, idSystemAuditTypes, date, descriptionPT, descriptionEN, descriptionFR, descriptionES, app, createdAt)
                VALUES (@idSystemAudits, @idUsers, @idSystemAuditTypes, @date, @descriptionPT, @descriptionEN, @descriptionFR, @descriptionES, @app, @createdAt)",
                new { idSystemAudits = Guid.NewGuid().ToString(), idUsers, idSystemAuditTypes, date, descriptionPT, descriptionEN, descriptionFR, descriptionES, app, createdAt = DateTime.Now });
        }

        /// <summary>
        /// Audit entries between two moments with the user's names (name of the employee, nameUser
        /// and username of the user). idEmployees is a quoted id list of the users' employees; empty
        /// means every user. top limits the newest rows; -1 means all.
        /// </summary>
        public DataTable GetSystemAuditByDate(DateTime startDate, DateTime endDate, string idEmployees, int top)
        {
            var ids = SplitQuotedIds(idEmployees);
            return Select(@"
                SELECT " + (top > 0 ? "TOP " + top + " " : "") + @"sa.idSystemAudits, sa.date, sa.idSystemAuditTypes, sa.descriptionPT, sa.descriptionEN,
                    sa.descriptionFR, sa.descriptionES, sa.app, e.name, u.name AS nameUser, u.username
                FROM SystemAudits sa
                LEFT JOIN Users u ON u.idUsers = sa.idUsers
                LEFT JOIN Employees e ON e.idEmployees = u.idEmployees
                WHERE sa.deletedAt IS NULL
                    AND sa.date BETWEEN @startDate AND @endDate
                    " + (ids.Length > 0 ? "AND u.idEmployees IN @ids" : "") + @"
                ORDER BY sa.date DESC", new { startDate, endDate, ids });
        }

        /// <summary>
        /// Records the version an application runs with (one row per application and hardware id).
        /// </summary>
        public int UpdateAppsVersion(string app, string version, string hardwareId, string url)
        {
            var values = new { app, version, hardwareId, url, now = DateTime.Now, idAppsVersion = Guid.NewGuid().ToString() };
            int updated = Execute(@"
                UPDATE AppsVersion SET version = @version, url = @url, updatedAt = @now
                WHERE app = @app AND hardwareId = @hardwareId AND deletedAt IS NULL", values);
            if (updated > 0)
            {
                return updated;
            }

            return Execute(@"
                INSERT INTO AppsVersion (idAppsVersion, app, version, hardwareId, url, createdAt, updatedAt)
                VALUES (@idAppsVersion, @app, @version, @hardwareId, @url, @now, @now)", values);
        }

        #endregion

        #region Tracking requests

        /// <summary>
        /// The newest tracking request of a record (absence, vacation, movement...).
        /// </summary>
        public DataTable getTrackingRequestsByIdGeneral(string idGeneral)
        {
            return Select(@"
                SELECT TOP 1 t.*
                FROM TrackingRequests t
                WHERE t.deletedAt IS NULL
                    AND t.idGeneral = @idGeneral
                ORDER BY t.createdAt DESC", new { idGeneral });
        }

        /// <summary>
        /// Creates the tracking request of a record and returns its id, or "" when it was not
        /// stored.
        /// </summary>
        public string addTrackingRequests(string typeOfTracking, string idGeneral, string idEmployeesRequest, DateTime dateRequest, string idEmployeesWhoMadeTheRequest)
        {
            var dto = new TrackingRequestDto
            {
                TypeOfTracking = typeOfTracking,
                IdGeneral = Guid.Parse(idGeneral),
                IdEmployeesRequest = Guid.Parse(idEmployeesRequest),
                IdEmployeesWhoMadeTheRequest = Guid.Parse(idEmployeesWhoMadeTheRequest),
                DateRequest = dateRequest
            };
            return _logic.Database.AddTrackingRequestDto(dto) ? dto.IdTrackingRequests.ToString() : "";
        }

        /// <summary>
        /// Stores the approval state and the ';' list of employees who approved or rejected.
        /// </summary>
        public int updateTrackingRequestsApproved(string idTrackingRequests, string approvedRejected, string idEmployeesApprovedRejected, DateTime dateApprovedRejected)
        {
            return Execute(@"
                UPDATE TrackingRequests
                SET approvedRejected = @approvedRejected, idEmployeesApprovedRejected = @idEmployeesApprovedRejected,
                    dateApprovedRejected = @dateApprovedRejected, updatedAt = @now
                WHERE idTrackingRequests = @idTrackingRequests",
                new { idTrackingRequests, approvedRejected, idEmployeesApprovedRejected, dateApprovedRejected, now = DateTime.Now });
        }

        /// <summary>
        /// Stores the deleted state and the ';' list of employees who deleted.
        /// </summary>
        public int updateTrackingRequestsDeleted(string idTrackingRequests, string deleted, string idEmployeesDeleted, DateTime dateDeleted)
        {
            return Execute(@"
                UPDATE TrackingRequests
                SET deleted = @deleted, idEmployeesDeleted = @idEmployeesDeleted, dateDeleted = @dateDeleted, updatedAt = @now
                WHERE idTrackingRequests = @idTrackingRequests",
                new { idTrackingRequests, deleted, idEmployeesDeleted, dateDeleted, now = DateTime.Now });
        }

        #endregion

        #region Proof of life

        // Status of a proof of life: 0 suspended, 1 regular (done), 2 pending.

        /// <summary>
        /// Proofs of life made between two days by employees of the given departments (quoted id
        /// list). option: 0 all, 1 suspended, 2 regular.
        /// </summary>
        public DataTable GetEmployeesProofOfLife(int option, DateTime startDate, DateTime endDate, string idDepartments)
        {
            return Select(@"
                SELECT pl.idEmployeesProofOfLife, e.idEmployees, e.number, e.rhEmployeeNumber, e.name, d.name AS department,
                    pl.dateProofOfLife AS DateProofOfLife, pl.dateNextProofOfLife, pl.notes, pl.status
                FROM EmployeesProofOfLife pl
                INNER JOIN Employees e ON e.idEmployees = pl.idEmployees
                INNER JOIN Department d ON d.idDepartment = e.idDepartment
                WHERE pl.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND e.idDepartment IN @departments
                    AND pl.dateProofOfLife BETWEEN @start AND @end
                    AND (@option = 0 OR (@option = 1 AND pl.status = 0) OR (@option = 2 AND pl.status = 1))
                ORDER BY pl.dateProofOfLife DESC, e.name",
                new { option, start = startDate.Date, end = endDate.Date.AddDays(1).AddSeconds(-1), departments = SplitQuotedIds(idDepartments) });
        }

        /// <summary>
        /// Number of proofs of life per day between two days (date, total).
        /// </summary>
        public DataTable GetEmployeesProofOfLifeTotalByDay(DateTime startDate, DateTime endDate, string idDepartments)
        {
            return Select(@"
                SELECT CAST(pl.dateProofOfLife AS DATE) AS date, COUNT(*) AS total
                FROM EmployeesProofOfLife pl
                INNER JOIN Employees e ON e.idEmployees = pl.idEmployees
                WHERE pl.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND e.idDepartment IN @departments
                    AND pl.dateProofOfLife BETWEEN @start AND @end
                GROUP BY CAST(pl.dateProofOfLife AS DATE)
                ORDER BY CAST(pl.dateProofOfLife AS DATE)",
                new { start = startDate.Date, end = endDate.Date.AddDays(1).AddSeconds(-1), departments = SplitQuotedIds(idDepartments) });
        }

        /// <summary>
        /// Proofs of life per year and status (year, totalPendent, totalSuspended, totalSuccess).
        /// </summary>
        public DataTable GetEmployeesProofOfLifeByYear(string idDepartments)
        {
            return Select(@"
                SELECT YEAR(pl.dateProofOfLife) AS year,
                    SUM(CASE WHEN pl.status = 2 THEN 1 ELSE 0 END) AS totalPendent,
                    SUM(CASE WHEN pl.status = 0 THEN 1 ELSE 0 END) AS totalSuspended,
                    SUM(CASE WHEN pl.status = 1 THEN 1 ELSE 0 END) AS totalSuccess
                FROM EmployeesProofOfLife pl
                INNER JOIN Employees e ON e.idEmployees = pl.idEmployees
                WHERE pl.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND e.idDepartment IN @departments
                GROUP BY YEAR(pl.dateProofOfLife)
                ORDER BY YEAR(pl.dateProofOfLife)", new { departments = SplitQuotedIds(idDepartments) });
        }

        /// <summary>
        /// The proofs of life made between two moments by employees of the given departments.
        /// option: 0 all, 1 suspended, 2 regular. showNotDone adds the enabled employees with no
        /// proof of life in the period, as pending (status 2) with no dates.
        /// </summary>
        public DataTable GetProofOfLifeReportEmployees(DateTime startDate, DateTime endDate, int option, string idDepartments, bool showNotDone)
        {
            string sql = @"
                SELECT e.idEmployees, e.number, e.rhEmployeeNumber, e.name AS name, d.name AS department,
                    pl.dateProofOfLife, pl.dateNextProofOfLife, pl.status, pl.notes
                FROM EmployeesProofOfLife pl
                INNER JOIN Employees e ON e.idEmployees = pl.idEmployees
                INNER JOIN Department d ON d.idDepartment = e.idDepartment
                WHERE pl.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND e.idDepartment IN @departments
                    AND pl.dateProofOfLife BETWEEN @startDate AND @endDate
                    AND (@option = 0 OR (@option = 1 AND pl.status = 0) OR (@option = 2 AND pl.status = 1))";
            if (showNotDone)
            {
                sql += @"
                UNION ALL
                SELECT e.idEmployees, e.number, e.rhEmployeeNumber, e.name AS name, d.name AS department,
                    NULL AS dateProofOfLife, NULL AS dateNextProofOfLife, 2 AS status, '' AS notes
                FROM Employees e
                INNER JOIN Department d ON d.idDepartment = e.idDepartment
                WHERE e.deletedAt IS NULL AND e.enable = 1
                    AND e.idDepartment IN @departments
                    AND e.idEmployees NOT IN (SELECT pl.idEmployees FROM EmployeesProofOfLife pl
                        WHERE pl.deletedAt IS NULL AND pl.dateProofOfLife BETWEEN @startDate AND @endDate)";
            }
            sql += @"
                ORDER BY department, name";

            return Select(sql, new { startDate, endDate, option, departments = SplitQuotedIds(idDepartments) });
        }

        /// <summary>
        /// Proofs of life between two moments counted per department by status (totalSuccess,
        /// totalSuspended, totalPendent, total); groupByDay counts per day as well (date).
        /// </summary>
        public DataTable GetProofOfLifeReportStatistics(DateTime startDate, DateTime endDate, string idDepartments, bool groupByDay)
        {
            string day = groupByDay ? "CAST(pl.dateProofOfLife AS DATE)" : "NULL";
            return Select(@"
                SELECT " + day + @" AS date, d.name AS department,
                    SUM(CASE WHEN pl.status = 1 THEN 1 ELSE 0 END) AS totalSuccess,
                    SUM(CASE WHEN pl.status = 0 THEN 1 ELSE 0 END) AS totalSuspended,
                    SUM(CASE WHEN pl.status = 2 THEN 1 ELSE 0 END) AS totalPendent,
                    COUNT(*) AS total
                FROM EmployeesProofOfLife pl
                INNER JOIN Employees e ON e.idEmployees = pl.idEmployees
                INNER JOIN Department d ON d.idDepartment = e.idDepartment
                WHERE pl.deletedAt IS NULL AND e.deletedAt IS NULL
                    AND e.idDepartment IN @departments
                    AND pl.dateProofOfLife BETWEEN @startDate AND @endDate
                GROUP BY " + (groupByDay ? day + ", " : "") + @"d.name
                ORDER BY " + (groupByDay ? day + ", " : "") + @"d.name",
                new { startDate, endDate, departments = SplitQuotedIds(idDepartments) });
        }

        #endregion
    }
}
