using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The alert service: on start it opens the portal's database, and its timer runs the alert pass
    /// (CheckAlerts) over and over. This part holds the start and stop, the state the pass keeps
    /// between runs and the helpers the pass calls.
    /// </summary>
    public partial class timetrackService : ServiceBase
    {
        // The 1-minute windows of the missing-punch alerts need a pass in every minute.
        private const double TimerIntervalMilliseconds = 30000;

        private readonly System.Timers.Timer timer = new System.Timers.Timer(TimerIntervalMilliseconds);

        private Logic Logic;
        private bool UseCloud;
        private string ClientId = "";
        // Put into the alert templates as [PortalUrl]: the portal's PortalURL setting.
        private string TimetrackPortalURL = "";
        // Where the report PDFs attached to the queued e-mails are written.
        private string ReportsPath = Path.Combine(Path.GetTempPath(), "timetrackService");

        // Start of the next window of the interval-based alerts (temperatures, movements outside the
        // schedule, entries/exits between hierarchies); each pass moves them on.
        private DateTime lastTemperatureNotificationCheck;
        private DateTime lastImmediateWhenMovementsOutsideSchedule;
        private DateTime lastEntryExitDependencies;

        // Filled by ProcessEmployeesAlerts on each pass: the report PDFs, the access reports and
        // the one e-mail listing the employees without a schedule (a single row; an empty
        // idEmployeesAlerts means there is none).
        private DataTable _dtEmployeesReport;
        private DataTable _dtAccessReport;
        private DataTable _dtEmployeesMissingSchedule;

        public timetrackService()
        {
            ServiceName = "timetrackService";
            timer.Elapsed += (sender, e) =>
            {
                // A tick that comes while the previous pass still runs is skipped.
                if (!System.Threading.Monitor.TryEnter(timer))
                    return;
                try
                {
                    CheckAlerts();
                }
                finally
                {
                    System.Threading.Monitor.Exit(timer);
                }
            };
        }

        /// <summary>
        /// Opens the portal's database the way the portal does: the settings file AppDatabase.txt
        /// in the portal's folder (setting PortalPath) gives the database name and the cloud flag,
        /// and the connection string "timetrack" takes the name. Then the settings are loaded and
        /// the timer started.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                string portalPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PortalPath"] ?? ""));
                ClientId = ConfigurationManager.AppSettings["ClientId"] ?? "";
                TimetrackPortalURL = ConfigurationManager.AppSettings["PortalURL"] ?? "";

                string fileName = Path.Combine(portalPath, "AppDatabase.txt");
                if (!File.Exists(fileName))
                {
                    fileName = Path.Combine(Directory.GetParent(portalPath.TrimEnd(Path.DirectorySeparatorChar)).FullName, "AppDatabase.txt");
                }

                string[] settings = File.ReadAllText(fileName).Trim().Split('|');
                string databaseName = settings[1];
                UseCloud = Convert.ToBoolean(settings[2]);
                string licence = settings[4];

                // A database file named relative to the portal is the portal's file.
                if (databaseName != "" && !Path.IsPathRooted(databaseName))
                {
                    databaseName = Path.Combine(portalPath, databaseName);
                }

                string picturesPath = Path.Combine(portalPath, "Content", "Public", "Images", "Pictures", ClientId);
                Logic = new Logic(ClientId, picturesPath, databaseName, UseCloud, portalPath, licence, "", false);
                Logic.Parameters.AllAuxTab = Logic.DbMethods.getAllAuxTables(Oids.idUsers.ToString());
                Logic.LoadParameters(picturesPath);
                Logic.LoadDetails(false, new Dictionary<string, bool>());

                Shared.ServiceLog.Info((UseCloud ? ClientId : "") + " Alert service started on " + databaseName);
                timer.Start();
            }
            catch (Exception exp)
            {
                Shared.ServiceLog.Fatal((UseCloud ? ClientId : "") + " Alert service could not start", exp);
                throw;
            }
        }

        protected override void OnStop()
        {
            timer.Stop();
            Shared.ServiceLog.Info((UseCloud ? ClientId : "") + " Alert service stopped");
        }

        /// <summary>
        /// Gets a pass ready: empty result tables, and on the first pass the window starts, taken
        /// from when the alerts of those types were last processed (now if never).
        /// </summary>
        private void LoadAlertsVariables()
        {
            _dtEmployeesReport = new DataTable();
            _dtEmployeesReport.Columns.Add("idAlerts");
            _dtEmployeesReport.Columns.Add("idEmployees");
            _dtEmployeesReport.Columns.Add("report", typeof(int));
            _dtEmployeesReport.Columns.Add("startDate", typeof(DateTime));
            _dtEmployeesReport.Columns.Add("endDate", typeof(DateTime));

            _dtAccessReport = _dtEmployeesReport.Clone();

            _dtEmployeesMissingSchedule = new DataTable();
            _dtEmployeesMissingSchedule.Columns.Add("idEmployeesAlerts");
            _dtEmployeesMissingSchedule.Columns.Add("emails");
            _dtEmployeesMissingSchedule.Columns.Add("subject");
            _dtEmployeesMissingSchedule.Columns.Add("body");
            _dtEmployeesMissingSchedule.Rows.Add("", "", "", "");

            if (lastTemperatureNotificationCheck != DateTime.MinValue)
                return;

            DateTime now = DateTime.Now;
            DataTable dtAlerts = Logic.DbMethods.getAlertsByLastProcess(now, true);
            DateTime LastProcessOf(string idAlertType)
            {
                var dates = (dtAlerts?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
                    .Where(r => r["idAlertType"].ToString() == idAlertType && r["lastProcess"] != DBNull.Value)
                    .Select(r => Convert.ToDateTime(r["lastProcess"])).ToList();
                return dates.Count > 0 ? dates.Max() : now;
            }

            lastTemperatureNotificationCheck = LastProcessOf(Oids.idAlertsTypeTemperature.ToString());
            lastImmediateWhenMovementsOutsideSchedule = LastProcessOf(Oids.idAlertsTypeImmediateWhenMovementsOutsideSchedule.ToString());
            lastEntryExitDependencies = LastProcessOf(Oids.idAlertsTypeEntryExitDependencies.ToString());
        }

        #region Periodic alerts of employees and visitors

        /// <summary>
        /// The employee links that are due: reports available (the chosen reports of the day, week
        /// or month before, and the access movements of the day before) and schedule information
        /// (the employees without a schedule today). Each handled link is set to its next run.
        /// </summary>
        private void ProcessEmployeesAlerts(DataTable dtEmployeesAlerts)
        {
            DateTime now = DateTime.Now;
            DateTime yesterday = now.Date.AddDays(-1);
            List<string> withoutSchedule = new List<string>();

            foreach (DataRow dr in dtEmployeesAlerts.Rows)
            {
                string idAlertType = dr["idAlertType"].ToString();
                if (idAlertType != Oids.idAlertsTypeReportsAvailaible.ToString() && idAlertType != Oids.idAlertsTypeInfoOfSchedule.ToString())
                    continue;

                try
                {
                    if (RunsNow(dr, now))
                    {
                        if (idAlertType == Oids.idAlertsTypeReportsAvailaible.ToString())
                        {
                            // properties holds the chosen report ids, e.g. "1;4;": 1 daily summary,
                            // 2 week, 3 month, 4 faults and exceptions.
                            foreach (string report in dr["properties"].ToString().Split(';').Where(x => x != ""))
                            {
                                DateTime start = report == "2" ? yesterday.AddDays(-6) : report == "3" ? new DateTime(yesterday.Year, yesterday.Month, 1) : yesterday;
                                DateTime end = report == "3" ? start.AddMonths(1).AddSeconds(-1) : yesterday.AddDays(1).AddSeconds(-1);
                                _dtEmployeesReport.Rows.Add(dr["idAlerts"], dr["idEmployees"], Convert.ToInt32(report), start, end);
                            }
                            _dtAccessReport.Rows.Add(dr["idAlerts"], dr["idEmployees"], 0, yesterday, yesterday.AddDays(1).AddSeconds(-1));
                        }
                        else
                        {
                            ScheduleDto schedule = Logic.Core.GetScheduleFromDate(dr["idEmployees"].ToString(), now);
                            if (schedule == null || !schedule.EmployeeHasSchedule)
                            {
                                DataTable dtEmployee = Logic.DbMethods.getEmployee(dr["idEmployees"].ToString(), true);
                                withoutSchedule.Add(dtEmployee.Rows[0]["number"] + " - " + dtEmployee.Rows[0]["name"]);

                                // One e-mail for all of them, to the recipients of the first alert found.
                                DataRow missing = _dtEmployeesMissingSchedule.Rows[0];
                                if (missing["idEmployeesAlerts"].ToString() == "")
                                {
                                    missing["idEmployeesAlerts"] = dr["idEmployeesAlerts"];
                                    missing["emails"] = dr["sendToSpecificEmail"].ToString().Replace(',', ';');
                                    missing["subject"] = dr["superiorSubjectTemplate"].ToString();
                                    missing["body"] = dr["superiorBodyTemplate"].ToString();
                                }
                            }
                        }
                    }

                    Logic.Database.GenericRepository.UpdateDeleteCustom("UPDATE EmployeesAlerts SET lastProcess = @next WHERE idEmployeesAlerts = @id",
                        parameters: new { next = NextProcess(dr, now), id = dr["idEmployeesAlerts"].ToString() });
                }
                catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }
            }

            if (withoutSchedule.Count > 0)
            {
                DataRow missing = _dtEmployeesMissingSchedule.Rows[0];
                string list = string.Join("\n", withoutSchedule);
                string subject = Utils.replaceStringTemplates(null, missing["subject"].ToString(), now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL, "", list);
                string body = Utils.replaceStringTemplates(null, missing["body"].ToString(), now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL, "", list);
                missing["subject"] = subject != "" ? subject : Resx.WithoutSchedule;
                missing["body"] = body != "" ? body : Resx.WithoutSchedule + ":\n" + list;
                // Without a recipient there is nothing to queue.
                if (missing["emails"].ToString() == "")
                    missing["idEmployeesAlerts"] = "";
            }
        }

        /// <summary>
        /// The visitor links that are due: the alert's texts, filled with the visitor's data, go
        /// to the fixed recipients and, when the alert goes to the people it is linked to, to the
        /// visitor. Each link is set to its next run.
        /// </summary>
        private void ProcessAlertsVisitors(DataTable dtVisitorsAlert)
        {
            DateTime now = DateTime.Now;
            foreach (DataRow dr in dtVisitorsAlert.Rows)
            {
                try
                {
                    DataTable dtVisitor = Logic.DbMethods.getVisitor(dr["idVisitors"].ToString());
                    if (RunsNow(dr, now) && dtVisitor != null && dtVisitor.Rows.Count > 0)
                    {
                        DataRow visitor = dtVisitor.Rows[0];
                        string subject = Utils.replaceStringTemplates(null, dr["superiorSubjectTemplate"].ToString(), now, "", "", "", "", "", visitor, "", "", "", "", TimetrackPortalURL);
                        string body = Utils.replaceStringTemplates(null, dr["superiorBodyTemplate"].ToString(), now, "", "", "", "", "", visitor, "", "", "", "", TimetrackPortalURL);
                        string emails = dr["sendToSpecificEmail"].ToString().Replace(',', ';');

                        if (Convert.ToBoolean(dr["sendToEmployees"]))
                        {
                            string email = visitor["email"].ToString();
                            if (email.Length >= 6)
                                emails += (emails == "" || emails.EndsWith(";") ? "" : ";") + email;
                        }

                        if (emails != "" && subject != "" && body != "")
                        {
                            Logic.DbMethods.AddAlertsEmail(dr["idAlerts"].ToString(), emails, subject, body, "", false, false, Convert.ToBoolean(dr["mergeEmailsIntoOne"]));
                        }

                        if (body != "")
                        {
                            foreach (string phone in dr["sendToSpecificSMS"].ToString().Split(';').Where(x => x != ""))
                            {
                                Logic.DbMethods.AddAlertsSMS(dr["idAlerts"].ToString(), phone, body, false);
                            }
                        }
                    }

                    Logic.Database.GenericRepository.UpdateDeleteCustom("UPDATE VisitorsAlerts SET lastProcess = @next WHERE idVisitorsAlerts = @id",
                        parameters: new { next = NextProcess(dr, now), id = dr["idVisitorsAlerts"].ToString() });
                }
                catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }
            }
        }

        /// <summary>
        /// Whether a due periodic alert is to be sent at this moment: on a day it runs on and from
        /// its time of day on.
        /// </summary>
        private static bool RunsNow(DataRow dr, DateTime now)
        {
            return RunsOn(dr, now.Date) && now >= now.Date + TimeOfDay(dr);
        }

        /// <summary>
        /// The moment the alert runs next after this pass: later today when its time has not come
        /// yet, otherwise at its time on the next day it runs on.
        /// </summary>
        private static DateTime NextProcess(DataRow dr, DateTime now)
        {
            if (RunsOn(dr, now.Date) && now < now.Date + TimeOfDay(dr))
                return now.Date + TimeOfDay(dr);

            for (DateTime day = now.Date.AddDays(1); day <= now.Date.AddYears(1); day = day.AddDays(1))
            {
                if (RunsOn(dr, day))
                    return day + TimeOfDay(dr);
            }
            return now.Date.AddYears(100);
        }

        /// <summary>
        /// The days an alert runs on, from its date on: the ticked week days when it repeats
        /// (daysToRepeat "2;6;" is Monday and Friday, 1 being Sunday), the chosen day of the month
        /// when it runs once a month, every day otherwise.
        /// </summary>
        private static bool RunsOn(DataRow dr, DateTime day)
        {
            if (dr["date"] != DBNull.Value && day < Convert.ToDateTime(dr["date"]).Date)
                return false;
            if (Convert.ToInt32(dr["repeat"] == DBNull.Value ? 0 : dr["repeat"]) == 1
                && !dr["daysToRepeat"].ToString().Split(';').Contains(((int)day.DayOfWeek + 1).ToString()))
                return false;
            if (Utils.GetBoolFromString(dr["oneTimePerMonth"].ToString(), false)
                && day.Day != Convert.ToInt32(dr["dayOfMonth"] == DBNull.Value ? 0 : dr["dayOfMonth"]))
                return false;
            return true;
        }

        /// <summary>
        /// The alert's time of day, kept as the text the portal's time editor shows (e.g. "08:30").
        /// </summary>
        private static TimeSpan TimeOfDay(DataRow dr)
        {
            return DateTime.TryParse("2000-01-01 " + dr["time"], out DateTime time) ? time.TimeOfDay : TimeSpan.Zero;
        }

        #endregion

        #region Report PDFs

        /// <summary>
        /// One PDF per alert, report and recipient, of the recipient's employees, attached to a
        /// queued e-mail.
        /// </summary>
        private void ProcessPDFs()
        {
            foreach (var group in _dtEmployeesReport.Rows.Cast<DataRow>().GroupBy(r => r["idAlerts"].ToString() + "|" + r["report"]))
            {
                try
                {
                    DataRow first = group.First();
                    int report = Convert.ToInt32(first["report"]);
                    DateTime start = Convert.ToDateTime(first["startDate"]), end = Convert.ToDateTime(first["endDate"]);
                    DataRow alert = Logic.DbMethods.getEmployeesAlertsByAlerts(first["idAlerts"].ToString()).Rows[0];

                    foreach (var recipient in ReportRecipients(alert, group.Select(r => r["idEmployees"].ToString())))
                    {
                        ArrayList idEmployees = new ArrayList(recipient.Value.Item1.Distinct().ToList());
                        DataTable result, absences, delays, extraHours, faults, selectedEmployees, employeesAbsences, employeesDelays, employeesExtraHours, employeesFaults, totals, resume;
                        Reporting.logicReportGeneral.ConsultData(Logic, idEmployees, start, end, Logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false,
                            out result, out absences, out delays, out extraHours, out faults, out selectedEmployees, out employeesAbsences, out employeesDelays, out employeesExtraHours,
                            out employeesFaults, out totals, out resume);

                        DevExpress.XtraReports.UI.XtraReport xtraReport;
                        if (report == 1)
                        {
                            var daily = new EmplDayResumeMovsWithoutExtraHoursXtraReport(Logic);
                            daily.addData(selectedEmployees, result, start, end, Logic.Parameters.ParametersDto.CompanyName, Resx.DailySummaryByEmployee, false);
                            xtraReport = daily;
                        }
                        else if (report == 2)
                        {
                            var week = new EmplDayResumeMovs_WeekXtraReport(Logic, Resx.WeekReport);
                            week.addData(selectedEmployees, result, start, end, "", false);
                            xtraReport = week;
                        }
                        else
                        {
                            var days = new EmplDayResumeMovsXtraReport(Logic);
                            days.addData(selectedEmployees, report == 4 ? faults : result, start, end, report == 4 ? Resx.ReportFaultsAndExceptions : Resx.MonthResume, false);
                            xtraReport = days;
                        }

                        string title = report == 1 ? Resx.DailySummaryByEmployee : report == 2 ? Resx.WeekReport : report == 4 ? Resx.ReportFaultsAndExceptions : Resx.MonthResume;
                        QueueReport(alert, recipient.Key, recipient.Value.Item2, xtraReport, title, start, end);
                    }
                }
                catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " Error report pdf", exp); }
            }
        }

        /// <summary>
        /// The access movements of the day before, one PDF per alert and recipient, when the
        /// recipient's employees have any.
        /// </summary>
        private void ProcessAccessReport()
        {
            foreach (var group in _dtAccessReport.Rows.Cast<DataRow>().GroupBy(r => r["idAlerts"].ToString()))
            {
                try
                {
                    DateTime start = Convert.ToDateTime(group.First()["startDate"]), end = Convert.ToDateTime(group.First()["endDate"]);
                    DataRow alert = Logic.DbMethods.getEmployeesAlertsByAlerts(group.Key).Rows[0];
                    foreach (var recipient in ReportRecipients(alert, group.Select(r => r["idEmployees"].ToString())))
                    {
                        var movements = Logic.Database.GetReportAccessEmployeeMovementsListDto(recipient.Value.Item1.Distinct().Select(Guid.Parse).ToList(), start, end);
                        if (movements.Count == 0)
                            continue;

                        var xtraReport = new XtraReportAccessEmployeeMovements(Logic);
                        xtraReport.addReportData(movements, start.ToString("yyyy-MM-dd") + " - " + end.ToString("yyyy-MM-dd"), false);
                        QueueReport(alert, recipient.Key, recipient.Value.Item2, xtraReport, Resx.Access, start, end);
                    }
                }
                catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " Error access report pdf", exp); }
            }
        }

        /// <summary>
        /// Who gets a report of an alert's employees (alert: a row of getEmployeesAlertsByAlerts),
        /// each with the employees of theirs: the fixed addresses all of them, each superior
        /// (sendToSuperior) their own, each employee (sendToEmployees) themselves. The second item
        /// is the employee of an employee's own copy, which takes the employee texts.
        /// </summary>
        private Dictionary<string, Tuple<List<string>, string>> ReportRecipients(DataRow alert, IEnumerable<string> idEmployees)
        {
            var recipients = new Dictionary<string, Tuple<List<string>, string>>(StringComparer.OrdinalIgnoreCase);
            void Add(string email, string idEmployee, string own)
            {
                if (email.Length < 6) return;
                if (!recipients.ContainsKey(email)) recipients[email] = Tuple.Create(new List<string>(), own);
                recipients[email].Item1.Add(idEmployee);
            }

            foreach (string idEmployee in idEmployees)
            {
                foreach (string email in alert["sendToSpecificEmail"].ToString().Split(';', ','))
                    Add(email.Trim(), idEmployee, null);

                if (Convert.ToBoolean(alert["sendToSuperior"]))
                {
                    foreach (DataRow superior in Logic.DbMethods.GetEmployeeSuperior(idEmployee).Rows)
                        Add(superior["companyEmail"].ToString().Length >= 6 ? superior["companyEmail"].ToString() : superior["personalEmail"].ToString(), idEmployee, null);
                }

                if (Convert.ToBoolean(alert["sendToEmployees"]))
                {
                    DataRow employee = Logic.DbMethods.getEmployee(idEmployee, true).Rows[0];
                    Add(employee["companyEmail"].ToString().Length >= 6 ? employee["companyEmail"].ToString() : employee["personalEmail"].ToString(), idEmployee, idEmployee);
                }
            }
            return recipients;
        }

        /// <summary>
        /// Writes the report as a PDF and queues it by e-mail with the alert's texts ([Dates] is the
        /// report's period; an employee's own copy takes the employee texts and data) and the
        /// report's title after the subject.
        /// </summary>
        private void QueueReport(DataRow alert, string email, string ownEmployee, DevExpress.XtraReports.UI.XtraReport xtraReport, string title, DateTime start, DateTime end)
        {
            Directory.CreateDirectory(ReportsPath);
            string fileName = Path.Combine(ReportsPath, Guid.NewGuid().ToString("N") + ".pdf");
            xtraReport.ExportToPdf(fileName);

            bool own = ownEmployee != null;
            DataTable dtEmployee = own ? Logic.DbMethods.getEmployee(ownEmployee, true) : null;
            string period = Utils.DateTimeToStringOnlyDate(start) + " - " + Utils.DateTimeToStringOnlyDate(end);
            string subject = Utils.replaceStringTemplates(dtEmployee, alert[own ? "employeesSubjectTemplate" : "superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", "", period, TimetrackPortalURL);
            string body = Utils.replaceStringTemplates(dtEmployee, alert[own ? "employeesBodyTemplate" : "superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", "", period, TimetrackPortalURL);

            // The title in the subject keeps each report its own e-mail: the queue drops an e-mail
            // whose address, subject and body it already holds.
            Logic.DbMethods.AddAlertsEmail(alert["idAlerts"].ToString(), email, (subject != "" ? subject + " - " : "") + title, body != "" ? body : title + " " + period, fileName, false, false, false);
        }

        #endregion

        #region Sending

        /// <summary>
        /// Queues one alert (dr: a row of getEmployeesAlertsByAlerts, the alert and one of its
        /// employees) to whom the alert names: the employee (employee texts), the superiors and the
        /// fixed recipients (superior texts), by e-mail and SMS. The texts are filled with the
        /// employee's data and the values given; listOfDates is [Dates], details [Details].
        /// checkOnlyEmail and checkEmailSendOnDate choose the e-mail queue's duplicate check;
        /// sendSMS false leaves out the SMS.
        /// </summary>
        private void NeedToSendEmails(DataRow dr, DateTime occurrenceDate, string movimentFailure, string alertLimit, string hoursTotal, string daysTotal, string documentType,
            bool checkOnlyEmail, bool checkEmailSendOnDate, string attachPath, bool sendSMS, string listOfDates = "", string details = "")
        {
            DataTable dtEmployee = Logic.DbMethods.getEmployee(dr["idEmployees"].ToString(), true);
            if (dtEmployee == null || dtEmployee.Rows.Count == 0)
                return;

            string idEmployeesAlerts = dr["idEmployeesAlerts"].ToString();
            bool merge = Convert.ToBoolean(dr["mergeEmailsIntoOne"]);
            string Fill(string column) => Utils.replaceStringTemplates(dtEmployee, dr[column].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType,
                null, "", "", "", listOfDates, TimetrackPortalURL, "", details);
            string Contact(DataRow row, string company, string personal) => row[company].ToString().Length >= 6 ? row[company].ToString() : row[personal].ToString();

            string employeeSubject = Fill("employeesSubjectTemplate"), employeeBody = Fill("employeesBodyTemplate");
            string superiorSubject = Fill("superiorSubjectTemplate"), superiorBody = Fill("superiorBodyTemplate");
            List<string> phones = new List<string>();

            if (Convert.ToBoolean(dr["sendToEmployees"]))
            {
                string email = Contact(dtEmployee.Rows[0], "companyEmail", "personalEmail");
                if (email.Length >= 6 && employeeSubject != "" && employeeBody != "")
                    Logic.DbMethods.AddAlertsEmail(idEmployeesAlerts, email, employeeSubject, employeeBody, attachPath, checkOnlyEmail, checkEmailSendOnDate, merge);
            }
            if (sendSMS && Convert.ToBoolean(dr["sendToEmployeesSMS"]) && employeeBody != "")
            {
                string phone = Contact(dtEmployee.Rows[0], "companyMobilePhone", "personalMobilePhone");
                if (phone.Length >= 6)
                    Logic.DbMethods.AddAlertsSMS(idEmployeesAlerts, phone, employeeBody, false);
            }

            string emails = "";
            if (Convert.ToBoolean(dr["sendToSuperior"]) || Convert.ToBoolean(dr["sendToSuperiorSMS"]))
            {
                foreach (DataRow superior in Logic.DbMethods.GetEmployeeSuperior(dr["idEmployees"].ToString()).Rows)
                {
                    string email = Contact(superior, "companyEmail", "personalEmail");
                    if (Convert.ToBoolean(dr["sendToSuperior"]) && email.Length >= 6)
                        emails += email + ";";
                    string phone = Contact(superior, "companyMobilePhone", "personalMobilePhone");
                    if (Convert.ToBoolean(dr["sendToSuperiorSMS"]) && phone.Length >= 6)
                        phones.Add(phone);
                }
            }

            if (dr["sendToSpecificEmail"].ToString() != "")
                emails += dr["sendToSpecificEmail"].ToString().Replace(',', ';') + ";";
            phones.AddRange(dr["sendToSpecificSMS"].ToString().Split(';').Where(x => x != ""));

            if (emails != "" && superiorSubject != "" && superiorBody != "")
                Logic.DbMethods.AddAlertsEmail(idEmployeesAlerts, emails, superiorSubject, superiorBody, attachPath, checkOnlyEmail, checkEmailSendOnDate, merge);
            if (sendSMS && superiorBody != "")
            {
                foreach (string phone in phones.Distinct())
                    Logic.DbMethods.AddAlertsSMS(idEmployeesAlerts, phone, superiorBody, false);
            }
        }

        /// <summary>
        /// True when the employee is to be left out: the alert only goes to employees with a
        /// fingerprint enrolled and this one has none.
        /// </summary>
        private bool NeedFingerPrintToSendAlert(bool onlySendIfEmployeeHasFingerPrint, string idEmployee)
        {
            if (!onlySendIfEmployeeHasFingerPrint)
                return false;

            Guid id = Guid.Parse(idEmployee);
            return !Logic.Database.GetAllEmployeeFingerPrintDto().Any(f => f.IdEmployees == id && f.DeletedAt == null);
        }

        #endregion
    }
}
