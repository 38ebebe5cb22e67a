/*
 * Runs one pass of the alert engine. It first loads alert settings, then handles the per-employee
 * report alerts and the visitor alerts, then walks every row returned by getAlertsByLastProcess.
 * For each row it branches on idAlertType to code that looks up matching events and builds a
 * subject and body from the alert's templates with Utils.replaceStringTemplates. The results go to
 * Logic.DbMethods.AddAlertsEmail and AddAlertsSMS, or to NeedToSendEmails for employee-bound
 * alerts. After each branch the alert's lastProcess is stamped with the time taken at the start of
 * that iteration, even when the branch's own try caught an exception. Three instance fields
 * (lastTemperatureNotificationCheck, lastImmediateWhenMovementsOutsideSchedule and
 * lastEntryExitDependencies) carry the start of the next scan window from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using DevExpress.XtraReports.UI;
using System.Net.Mail;

namespace time.track
{
    partial class timetrackService
    {
        /// <summary>
        /// Any exception not caught inside a branch reaches the outer catch, which logs it and ends
        /// the whole pass, so the remaining alert rows wait for the next call. A row whose
        /// idAlertType matches none of the branches is skipped without its lastProcess being
        /// stamped.
        /// </summary>
        private void CheckAlerts()
        {
            // These two locals only receive out arguments from IsEmployeeOnVacations and
            // IsEmployeeOnAbsenceForDate. They are shared by every branch and overwritten per
            // employee; the decisions below use only the boolean results of those calls.
            int idVacationRulesMark = 0;
            DataTable dtAbsences = null;
            try
            {
                // Runs before any alert query. It sits inside the try, so a failure here is logged
                // by the outer catch and no alert is processed in this pass.
                LoadAlertsVariables();

                // The same instant is passed to both "ByLastProcess" queries below, so the
                // monthly-justification and receptionist queries see one common cut-off. The
                // generic alerts query and each loop iteration read DateTime.Now again instead.
                DateTime dateNow = DateTime.Now;
                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f09 - Justificação mensal por Email
                DataTable dtEmployeesAlerts = Logic.DbMethods.getEmployeesAlertsByLastProcess(dateNow);
                // A null table and an empty table are treated alike: nothing is processed and the
                // report fields below are not inspected.
                if (dtEmployeesAlerts != null && dtEmployeesAlerts.Rows.Count > 0)
                {
                    // Every log line in this method follows the same pattern: in cloud mode it is
                    // prefixed with ClientId, otherwise the prefix is an empty string.
                    Shared.Log.Debug(string.Format("{0} Process alerts", (UseCloud ? ClientId : "")));
                    // _dtEmployeesReport, _dtAccessReport and _dtEmployeesMissingSchedule are read
                    // immediately after this call. Keep this call ahead of those checks.
                    ProcessEmployeesAlerts(dtEmployeesAlerts);

                    // The PDF step runs only when the report table holds at least one row; an
                    // empty table skips it.
                    if (_dtEmployeesReport.Rows.Count > 0)
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " dtEmployeesReport have data");
                        ProcessPDFs();
                    }

                    // The access report step is likewise skipped when its table is empty.
                    if (_dtAccessReport.Rows.Count > 0)
                    {
                        ProcessAccessReport();
                    }

                    // Only the first row of _dtEmployeesMissingSchedule is used. An empty
                    // idEmployeesAlerts there means there is nothing to send. Otherwise that row's
                    // emails, subject and body are passed as one email, with all three trailing
                    // flags false.
                    if (_dtEmployeesMissingSchedule.Rows[0]["idEmployeesAlerts"].ToString() != "")
                    {
                        Logic.DbMethods.AddAlertsEmail(_dtEmployeesMissingSchedule.Rows[0]["idEmployeesAlerts"].ToString(), _dtEmployeesMissingSchedule.Rows[0]["emails"].ToString(), _dtEmployeesMissingSchedule.Rows[0]["subject"].ToString(),
                            _dtEmployeesMissingSchedule.Rows[0]["body"].ToString(), "", false, false, false);
                    }
                }

                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f09 - Justificação rececionista
                DataTable dtVisitorsAlert = Logic.DbMethods.getVisitorsAlertsByLastProcess(dateNow);
                // Visitor alerts are handed to ProcessAlertsVisitors only when the query returns
                // at least one row.
                if (dtVisitorsAlert != null && dtVisitorsAlert.Rows.Count > 0)
                {
                    ProcessAlertsVisitors(dtVisitorsAlert);
                }

                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f10 - Informar chefias visita
                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f11 - Informar entradas recusadas por catracas ou leitores
                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f13 - Email/SMS Falha de Comunicação(s)
                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f16 - Envio notificação de temperaturas
                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f18 - Email/SMS caso existam entradas/saídas fora da escala que não justificadas no dia atual // Substitui o 08d8268f-7d1f-4cc5-9380-0238302a9f23
                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f14 - Email/SMS caso não existissem picagens no horário dos colaboradores até X minutos -> 08d8268f-7d1f-4cc5-9380-0238302a9f19
                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f24 - Email/SMS Alertar para picagens em falta na hora exata
                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f32 - Número de pessoas dentro de uma área de acessos
                 // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f34 - Email/SMS caso não existissem picagens num determinado dia, no início da jornada
                // ALERT:08d8268f-7d1f-4cc5-9380-0238302a9f36 - Email caso existam entradas entre hierarquias (verificar quem entrou num determinado sítio e saiu noutro no período de X minutos)
                DataTable dtAlerts = Logic.DbMethods.getAlertsByLastProcess(DateTime.Now, true);
                // Each row is one configured alert. Its settings (templates, sendToSpecificEmail,
                // sendToSpecificSMS, mergeEmailsIntoOne, properties and others) are read again
                // from dtAlerts.Rows[i] wherever they are needed.
                if (dtAlerts != null && dtAlerts.Rows.Count > 0)
                {
                    for (int i = 0; i < dtAlerts.Rows.Count; i++)
                    {
                        // Each alert gets its own timestamp. It serves as "now" for the schedule
                        // checks and as the value written by UpdateAlertsLastProcess at the end of
                        // the branch.
                        DateTime today = DateTime.Now;
                        string idAlertType = dtAlerts.Rows[i]["idAlertType"].ToString();
                        // A missing or unparsable value counts as false. The employee-based
                        // branches pass this flag to NeedFingerPrintToSendAlert, and a true result
                        // there skips that employee.
                        bool onlySendIfEmployeeHasFingerPrint = Utils.GetBoolFromString(dtAlerts.Rows[i]["onlySendIfEmployeeHasFingerPrint"].ToString(), false);

                        // Visitor-notification branch. It works from the list returned by
                        // GetVisitorsToNotify rather than from a time window. The messages go to
                        // the notified person's own address, plus any fixed SMS numbers set on the
                        // alert.
                        if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f10")
                        {
                            #region oidAlertsTypeVisitors
                            try
                            {
                                DateTime lastProcess = Convert.ToDateTime(dtAlerts.Rows[i]["lastProcess"]);
                                DataTable dtVisitorsNotification = Logic.DbMethods.GetVisitorsToNotify();

                                // today is refreshed after the visitors query, so the lastProcess
                                // stamp written at the end of this branch is taken after the fetch
                                // rather than at the start of the iteration.
                                today = DateTime.Now;
                                if (dtVisitorsNotification != null && dtVisitorsNotification.Rows.Count > 0)
                                {
                                    for (int ii = 0; ii < dtVisitorsNotification.Rows.Count; ii++)
                                    {
                                        // Both addresses are stored encrypted. The company address
                                        // is preferred, and the personal one is used only when the
                                        // decrypted company value is empty. With neither address
                                        // present, no email or SMS is produced for this visitor
                                        // row.
                                        string email = CryptorEngine.Decrypt(dtVisitorsNotification.Rows[ii]["companyEmail"].ToString());
                                        if (email == "")
                                        {
                                            email = CryptorEngine.Decrypt(dtVisitorsNotification.Rows[ii]["personalEmail"].ToString());
                                        }
                                        if (email != "")
                                        {
                                            // The visitor-notification row is the data row for the
                                            // template and the employee table is null, so
                                            // placeholders are filled from the visitor data.
                                            // TimetrackPortalURL is passed so templates can
                                            // include the portal link.
                                            string subject = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", dtVisitorsNotification.Rows[ii], "", "", "", "", TimetrackPortalURL);
                                            string body = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", dtVisitorsNotification.Rows[ii], "", "", "", "", TimetrackPortalURL);
                                            // An email needs both a non-empty subject and a
                                            // non-empty body; a template that resolves to empty
                                            // suppresses it.
                                            if (subject != "" && body != "")
                                            {
                                                Logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idAlerts"].ToString(), email, subject, body, "", false, false, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                            }

                                            // The SMS numbers are split on ';' and empty pieces
                                            // are skipped. For example, "911;922;" yields two
                                            // messages, each carrying only the body text. These
                                            // SMS are sent once per visitor row that has an
                                            // address.
                                            if (dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "" && body != "")
                                            {
                                                string[] smsArr = dtAlerts.Rows[i]["sendToSpecificSMS"].ToString().Split(';');
                                                foreach (string specificphone in smsArr)
                                                {
                                                    if (specificphone != "")
                                                    {
                                                        Logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idAlerts"].ToString(), specificphone, body, false);
                                                    }
                                                }
                                            }
                                        }


                                        // This call is made for every fetched row, including rows
                                        // where no address was found and nothing was sent.
                                        Logic.DbMethods.UpdateVisitorsNotification(dtVisitorsNotification.Rows[ii]["idVisitorsNotification"].ToString());
                                    }
                                }
                            }
                            catch(Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " " , exp); }

                            // This sits outside the try, so the alert is stamped even if
                            // processing a visitor row threw.
                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                            #endregion
                        }
                        else if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f11")
                        {
                            #region oidAlertsTypeDeniedmoviments
                            try
                            {
                                // The window for denied movements runs from this alert's previous
                                // lastProcess stamp up to the current time.
                                DateTime lastProcess = Convert.ToDateTime(dtAlerts.Rows[i]["lastProcess"]);
                                DataTable dtMovimentsDenied = Logic.DbMethods.GetMovimentsDenied(lastProcess, DateTime.Now);
                                if (dtMovimentsDenied != null && dtMovimentsDenied.Rows.Count > 0)
                                {
                                    for (int ii = 0; ii < dtMovimentsDenied.Rows.Count; ii++)
                                    {
                                        // Denied movements only produce messages when the alert
                                        // has at least one fixed email or SMS recipient. Otherwise
                                        // every row is skipped without an employee lookup.
                                        if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" || dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "")
                                        {
                                            // A movement whose employee cannot be found is skipped
                                            // silently.
                                            DataTable dtEmployee = Logic.DbMethods.getEmployee(dtMovimentsDenied.Rows[ii]["idEmployee"].ToString(), true);
                                            if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                            {
                                                string deviceName = dtMovimentsDenied.Rows[ii]["deviceName"].ToString();
                                                int doorID = -1;
                                                // A doorID that is missing or not numeric leaves -1,
                                                // which skips the door-name lookup.
                                                try{doorID = Convert.ToInt32(dtMovimentsDenied.Rows[ii]["doorID"]);}catch { }

                                                if (doorID > 0)
                                                {
                                                    // When the device and door resolve to a named door,
                                                    // the name is appended. For example, device "Gate"
                                                    // with door "Main" becomes "Gate - Main".
                                                    DataTable dtDeviceDoor = Logic.DbMethods.GetInbioDoorName(dtMovimentsDenied.Rows[ii]["device"].ToString(), doorID);
                                                    if (dtDeviceDoor != null && dtDeviceDoor.Rows.Count > 0)
                                                    {
                                                        deviceName += " - " + dtDeviceDoor.Rows[0]["doorName"].ToString();
                                                    }
                                                }

                                                // The combined device and door name fills the device
                                                // slot of the template, alongside the employee data.
                                                string subject = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", deviceName, "", TimetrackPortalURL);
                                                string body = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", deviceName, "", TimetrackPortalURL);
                                                if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" && subject != "" && body != "")
                                                {
                                                    // Commas in the configured recipient list are turned
                                                    // into semicolons, so "a,b" and "a;b" give the same
                                                    // recipients.
                                                    Logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idAlerts"].ToString(), dtAlerts.Rows[i]["sendToSpecificEmail"].ToString().Replace(',', ';'), subject, body, "", false, false, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                                }

                                                if (dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "" && body != "")
                                                {
                                                    string[] smsArr = dtAlerts.Rows[i]["sendToSpecificSMS"].ToString().Split(';');
                                                    foreach (string specificphone in smsArr)
                                                    {
                                                        if (specificphone != "")
                                                        {
                                                            Logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idAlerts"].ToString(), specificphone, body, false);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // A second pass over the same time window covers denied movements
                                // by visitors, with the same recipient rules as the employee pass
                                // above.
                                dtMovimentsDenied = Logic.DbMethods.GetMovimentsVisitorsDenied(lastProcess, DateTime.Now);
                                if (dtMovimentsDenied != null && dtMovimentsDenied.Rows.Count > 0)
                                {
                                    for (int ii = 0; ii < dtMovimentsDenied.Rows.Count; ii++)
                                    {
                                        if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" || dtAlerts.Rows[i]["sendToSpecificSms"].ToString() != "")
                                        {
                                            // The visitor row is passed as the template data row
                                            // with a null employee table. A visitor that cannot be
                                            // found is skipped.
                                            DataTable dtVisitors = Logic.DbMethods.getVisitor(dtMovimentsDenied.Rows[ii]["idVisitors"].ToString());
                                            if (dtVisitors != null && dtVisitors.Rows.Count > 0)
                                            {
                                                string subject = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", dtVisitors.Rows[0], "", "", "","", TimetrackPortalURL);
                                                string body = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", dtVisitors.Rows[0], "", "", "", "", TimetrackPortalURL);
                                                if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" && subject != "" && body != "")
                                                {
                                                    // Same recipient normalisation and the same
                                                    // AddAlertsEmail flags as the employee
                                                    // denied-movement case.
                                                    Logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idAlerts"].ToString(), dtAlerts.Rows[i]["sendToSpecificEmail"].ToString().Replace(',', ';'), subject, body, "", false, false, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                                }

                                                if (dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "" && body != "")
                                                {
                                                    string[] smsArr = dtAlerts.Rows[i]["sendToSpecificSMS"].ToString().Split(';');
                                                    foreach (string specificphone in smsArr)
                                                    {
                                                        if (specificphone != "")
                                                        {
                                                            Logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idAlerts"].ToString(), specificphone, body, false);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }

                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                            #endregion
                        }
                        else if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f13")
                        {
                            #region oidAlertsTypeDevicesCommunication
                            try
                            {
                                // The properties column has the form
                                // "alertMinutes|idsDevices|minutesToSendAgain", and both minute
                                // values default to 30. For example, "15|x|60" alerts after 15
                                // silent minutes and repeats at most every 60 minutes.
                                int alertMinutes = 30;
                                string idsDevices = "";
                                int minutesToSendAgain = 30;
                                string[] ss = dtAlerts.Rows[i]["properties"].ToString().Split('|');
                                // If a number fails to parse, the exception leaves this try at
                                // once. The fields after it keep their defaults: with "abc|x|60"
                                // all three stay at 30, "" and 30.
                                try
                                {
                                    if (ss.Length > 0) alertMinutes = Convert.ToInt32(ss[0]);
                                    if (ss.Length > 1) idsDevices = ss[1];
                                    if (ss.Length > 2) minutesToSendAgain = Convert.ToInt32(ss[2]);
                                }
                                catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }

                                // All devices are checked on every run. Only the filter below
                                // decides which ones can trigger this alert.
                                DataTable dtDevices = Logic.DbMethods.getAllDevices();
                                if (dtDevices != null && dtDevices.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dtDevices.Rows)
                                    {
                                        string lastComm = dr["lastCommunication"].ToString();
                                        // A device qualifies when the id list is empty or contains
                                        // its id (a plain substring test on the text), when its id
                                        // differs from the one fixed id excluded here, when it is
                                        // enabled, and when it has a lastCommunication value.
                                        if ((idsDevices == "" || idsDevices.Contains(dr["idDevices"].ToString()))
                                            && dr["idDevices"].ToString() != "1b427d1e-48e0-43b4-b960-30020af78eaa"
                                            && Convert.ToBoolean(dr["enable"])
                                            && lastComm != "")
                                        {
                                            DateTime dateNowAlert = DateTime.Now;
                                            DateTime lastcommdt = Convert.ToDateTime(lastComm);
                                            // This is the silence test. With lastCommunication at
                                            // 10:00 and alertMinutes 30, the device is reported on
                                            // any run after 10:30.
                                            if (dateNowAlert > lastcommdt.AddMinutes(alertMinutes))
                                            {
                                                string lastemailsend = dr["lastEmailSend"].ToString();
                                                // If the device has no lastEmailSend, or the value
                                                // fails to parse, a time one year ago is used. This
                                                // lets a device that has never been reported pass
                                                // the resend check below.
                                                DateTime lastsenddt = DateTime.Now;
                                                lastsenddt = lastsenddt.AddYears(-1);
                                                try
                                                {
                                                    if (lastemailsend != "")
                                                        lastsenddt = Convert.ToDateTime(lastemailsend);
                                                }
                                                catch(Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }

                                                // This throttles repeats per device. With
                                                // lastEmailSend at 10:00 and minutesToSendAgain 30,
                                                // the next message can go out only on a run after
                                                // 10:30.
                                                if (DateTime.Now > lastsenddt.AddMinutes(minutesToSendAgain))
                                                {
                                                    // The device's send stamp is updated before any
                                                    // message is built. It is updated even when the
                                                    // alert has no fixed recipients, so the throttle
                                                    // applies either way.
                                                    Logic.DbMethods.UpdateLastEmailSend(dr["idDevices"].ToString());

                                                    if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" || dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "")
                                                    {
                                                        // The device name fills the device slot of the
                                                        // templates; no employee or visitor data is passed.
                                                        string subject = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", dr["name"].ToString(), "", TimetrackPortalURL);
                                                        string body = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", dr["name"].ToString(), "", TimetrackPortalURL);
                                                        if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" && subject != "" && body != "")
                                                        {
                                                            // The seventh AddAlertsEmail argument is true here,
                                                            // as in the temperature and people-count branches.
                                                            // The person-related branches pass false.
                                                            Logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idAlerts"].ToString(), dtAlerts.Rows[i]["sendToSpecificEmail"].ToString().Replace(',', ';'), subject, body, "", false, true, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                                        }

                                                        if (dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "" && body != "")
                                                        {
                                                            string[] smsArr = dtAlerts.Rows[i]["sendToSpecificSMS"].ToString().Split(';');
                                                            foreach (string specificphone in smsArr)
                                                            {
                                                                if (specificphone != "")
                                                                {
                                                                    Logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idAlerts"].ToString(), specificphone, body, false);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }

                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                            #endregion
                        }
                        else if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f16")
                        {
                            #region oidAlertsTypeTemperatures
                            try
                            {
                                // The record scan covers the span from
                                // lastTemperatureNotificationCheck to now. The first argument is a
                                // fixed 1 passed to GetTemperatureRecord.
                                DataTable dtTemperature = Logic.DbMethods.GetTemperatureRecord(1, lastTemperatureNotificationCheck, DateTime.Now);
                                if (dtTemperature != null && dtTemperature.Rows.Count > 0)
                                {
                                    Shared.Log.Debug((UseCloud ? ClientId : "") + " Have temperature records to notify");
                                    // Each temperature record produces its own email and SMS set,
                                    // with the record's device in the template. Three records mean
                                    // three separate emails.
                                    for (int ii = 0; ii < dtTemperature.Rows.Count; ii++)
                                    {
                                        if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" || dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "")
                                        {
                                            string subject = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", dtTemperature.Rows[ii]["device"].ToString(), "", TimetrackPortalURL);
                                            string body = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", dtTemperature.Rows[ii]["device"].ToString(), "", TimetrackPortalURL);
                                            if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" && subject != "" && body != "")
                                            {
                                                Shared.Log.Debug(string.Format("{0} Send email to {1}, body {2} ", (UseCloud ? ClientId : ""), dtAlerts.Rows[i]["sendToSpecificEmail"], body));
                                                Logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idAlerts"].ToString(), dtAlerts.Rows[i]["sendToSpecificEmail"].ToString().Replace(',', ';'), subject, body, "", false, true, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                            }

                                            if (dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "" && body != "")
                                            {
                                                string[] smsArr = dtAlerts.Rows[i]["sendToSpecificSMS"].ToString().Split(';');
                                                foreach (string specificphone in smsArr)
                                                {
                                                    if (specificphone != "")
                                                    {
                                                        Shared.Log.Debug((UseCloud ? ClientId : "")  + " Send SMS to " + specificphone + ", body " + body + " ");
                                                        Logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idAlerts"].ToString(), specificphone, body, false);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // The window start moves forward only when the whole branch
                                // succeeds. After a failure, the next run rescans the same
                                // records, although the alert's lastProcess is still stamped
                                // below.
                                lastTemperatureNotificationCheck = DateTime.Now;
                            }
                            catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }

                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                            #endregion
                        }
                        else if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f18")
                        {
                            #region oidAlertsTypeImmediateMovimentsOuteSchedule
                            try
                            {
                                // These are the employee-alert rows attached to this alert. They
                                // supply both the list of employees to watch and the row later
                                // passed to NeedToSendEmails.
                                DataTable dtEmployeesAlertsLate = Logic.DbMethods.getEmployeesAlertsByAlerts(dtAlerts.Rows[i]["idAlerts"].ToString());
                                if (dtEmployeesAlertsLate != null && dtEmployeesAlertsLate.Rows.Count > 0)
                                {
                                    // This builds a quoted, comma-separated id list such as 'A',
                                    // 'B'. Employees rejected by the fingerprint check are left
                                    // out, and an empty list skips the movement query entirely.
                                    string idEmployeesAre = "";
                                    foreach (DataRow dr in dtEmployeesAlertsLate.Rows)
                                    {
                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, dr["idEmployees"].ToString())) continue;

                                        idEmployeesAre += idEmployeesAre == "" ? "'" + dr["idEmployees"].ToString() + "'" : ", '" + dr["idEmployees"].ToString() + "'";
                                    }

                                    if (idEmployeesAre != "")
                                    {
                                        // Only movements without a work code are considered. They
                                        // must fall between the previous pass of this branch and
                                        // today's timestamp.
                                        DataTable dtMovFromInterval = Logic.DbMethods.GetEmployeesMovimentsWithoutWorkCodeFrominterval(idEmployeesAre, lastImmediateWhenMovementsOutsideSchedule, today, false);
                                        if(dtMovFromInterval != null && dtMovFromInterval.Rows.Count > 0)
                                        {
                                            foreach (DataRow movrow in dtMovFromInterval.Rows)
                                            {
                                                DateTime dtMov = Convert.ToDateTime(movrow["date"]);
                                                // This finds the employee's own alert row. The first
                                                // match is what NeedToSendEmails receives for this
                                                // movement.
                                                DataRow[] drs = dtEmployeesAlertsLate.Select(string.Format("idEmployees = '{0}' ", movrow["idEmployees"].ToString()));
                                                if (drs.Length > 0)
                                                {
                                                    // The schedule is looked up for today, not for the
                                                    // movement's own date. A movement from an earlier
                                                    // day in the window is therefore judged against
                                                    // today's hours.
                                                    ScheduleDto thesch = Logic.Core.GetScheduleFromDate(movrow["idEmployees"].ToString(), today);
                                                    // When a normal working schedule exists for today,
                                                    // the movement is classified against it, and exempt
                                                    // (Isento) schedules never alert. Any other case
                                                    // alerts for every movement: no schedule, no
                                                    // schedule data, or a holiday.
                                                    if (thesch != null && thesch.EmployeeHasSchedule && !Logic.Core.VerifyHolidays(today, movrow["idEmployees"].ToString()))
                                                    {
                                                        // Não é isento
                                                        if (!thesch.Isento)
                                                        {
                                                            // A movement before the entry window opens counts as
                                                            // outside the schedule. For example, with entry
                                                            // allowed from 08:30, a movement at 07:50 alerts.
                                                            if (dtMov < thesch.StartEntryHourDate)
                                                            {
                                                                NeedToSendEmails(drs[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                            }
                                                            else if (dtMov > thesch.StopEntryHourDate && dtMov < thesch.StartExitHourDate)
                                                            {
                                                                // Only breaks whose ProccessTimeAndMovs is false can
                                                                // excuse a movement made between the close of the
                                                                // entry window and the opening of the exit window.
                                                                List<BreakDto> theBreaks = thesch.BreaksList.Where(x => x.ProccessTimeAndMovs == false).ToList();
                                                                if (theBreaks != null && theBreaks.Count > 0)
                                                                {
                                                                    bool checkIfOutSchedule = true;
                                                                    foreach(BreakDto dtBreak in theBreaks)
                                                                    {
                                                                        if (dtBreak.ProccessTimeAndMovs) continue;

                                                                        // A movement inside a break's entry window or its
                                                                        // exit window is considered expected, so no alert is
                                                                        // sent. For example, with a break exit window of
                                                                        // 12:30 to 13:00, a movement at 12:45 is excused.
                                                                        if ((dtMov >= dtBreak.StartEntryHourDate && dtMov <= dtBreak.StopEntryHourDate))
                                                                        {
                                                                            checkIfOutSchedule = false;
                                                                            break;
                                                                        }
                                                                        else if ((dtMov >= dtBreak.StartExitHourDate && dtMov <= dtBreak.StopExitHourDate))
                                                                        {
                                                                            checkIfOutSchedule = false;
                                                                            break;
                                                                        }
                                                                    }

                                                                    if (checkIfOutSchedule)
                                                                    {
                                                                        NeedToSendEmails(drs[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // With no qualifying breaks, any movement after the
                                                                    // entry window closes and before the exit window
                                                                    // opens alerts.
                                                                    NeedToSendEmails(drs[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                }
                                                            }
                                                            else if (dtMov > thesch.StopExitHourDate)
                                                            {
                                                                // A movement after the exit window closes alerts.
                                                                // Movements inside the entry window or the exit
                                                                // window themselves never alert.
                                                                NeedToSendEmails(drs[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // HOJE TEM MARCAÇÃO MAS NÃO É DIA DE TRABALHO
                                                        NeedToSendEmails(drs[0], DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }
                            // This sits after the catch, so the window start advances even when
                            // the branch failed. Movements in the failed window are not rescanned.
                            lastImmediateWhenMovementsOutsideSchedule = today;
                            #endregion
                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                        }
                        else if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f19")
                        {
                            #region oidAlertsTypeDailyMovimentsFaults
                            try
                            {
                                // Missing-punch branch. For each watched employee, it checks
                                // whether the required movement exists at the moment each punch
                                // window closes.
                                DataTable dtEmployeesAlertsLate = Logic.DbMethods.getEmployeesAlertsByAlerts(dtAlerts.Rows[i]["idAlerts"].ToString());
                                if (dtEmployeesAlertsLate != null && dtEmployeesAlertsLate.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dtEmployeesAlertsLate.Rows)
                                    {
                                        String idEmployee = dr["idEmployees"].ToString();
                                        // The skip order is: fingerprint rule, holiday, vacation,
                                        // then no schedule or an exempt schedule, then an absence
                                        // covering the working day. Any one of these excludes the
                                        // employee for this run.
                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, idEmployee)) continue;

                                        if (Logic.Core.VerifyHolidays(today, idEmployee)) continue;
                                        if (Logic.Core.IsEmployeeOnVacations(idEmployee, today, out idVacationRulesMark)) continue;

                                        time.track.logic.Schedules schedules = new time.track.logic.Schedules(Logic, idEmployee, today, true, false, true, false);
                                        if (!schedules.SchedulesDto.EmployeeHasSchedule || schedules.SchedulesDto.Isento) continue;

                                        if (Logic.Core.IsEmployeeOnAbsenceForDate(idEmployee, today, out dtAbsences, schedules.SchedulesDto.StartOfDay, schedules.SchedulesDto.EndOfDay, false))
                                            continue;


                                        // The entry check fires only while now is strictly inside
                                        // the minute after the entry window closes. For example,
                                        // with the entry window closing at 09:30, it fires only
                                        // for a run between 09:30:00 and 09:31:00, and then it
                                        // searches the whole entry window.
                                        if (today > schedules.SchedulesDto.StopEntryHourDate && today < schedules.SchedulesDto.StopEntryHourDate.AddMinutes(1))
                                        {
                                            DataTable dtMovFromInterval = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(dr["idEmployees"].ToString(), schedules.SchedulesDto.StartEntryHourDate, schedules.SchedulesDto.StopEntryHourDate, false);
                                            // The alert needs a non-null, empty result. A null
                                            // result from the query sends nothing.
                                            if (dtMovFromInterval != null && dtMovFromInterval.Rows.Count == 0)
                                            {
                                                NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                            }
                                        }
                                        else if (today > schedules.SchedulesDto.StopExitHourDate && today < schedules.SchedulesDto.StopExitHourDate.AddMinutes(1))
                                        {
                                            // The exit check works the same way: within the minute
                                            // after the exit window closes, it looks for a
                                            // movement anywhere in the exit window.
                                            DataTable dtMovFromInterval = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(dr["idEmployees"].ToString(), schedules.SchedulesDto.StartExitHourDate, schedules.SchedulesDto.StopExitHourDate, false);
                                            if (dtMovFromInterval != null && dtMovFromInterval.Rows.Count == 0)
                                            {
                                                NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                            }
                                        }
                                        else if(today > schedules.SchedulesDto.StopEntryHourDate && today < schedules.SchedulesDto.StartExitHourDate)
                                        {
                                            DataTable dtBreaks = Logic.DbMethods.getSchedulesBreaks(schedules.SchedulesDto.IdSchedules.ToString());
                                            if(dtBreaks != null && dtBreaks.Rows.Count > 0)
                                            {
                                                foreach(DataRow drBreaks in dtBreaks.Rows)
                                                {
                                                    // exitHour and entryHour keep only their time of day
                                                    // and are moved onto today's date, so the
                                                    // comparisons with now work on the same day.
                                                    DateTime dtExitNull = Convert.ToDateTime(drBreaks["exitHour"]);
                                                    dtExitNull = new DateTime(today.Year, today.Month, today.Day, dtExitNull.Hour, dtExitNull.Minute, dtExitNull.Second);
                                                    DateTime dtEntryNull = Convert.ToDateTime(drBreaks["entryHour"]);
                                                    dtEntryNull = new DateTime(today.Year, today.Month, today.Day, dtEntryNull.Hour, dtEntryNull.Minute, dtEntryNull.Second);

                                                    DateTime dtStartExitHour = Convert.ToDateTime(drBreaks["startExitHour"]);
                                                    // startExitHour is read as an offset subtracted from
                                                    // exitHour and stopExitHour as an offset added to
                                                    // it. For example, exitHour 12:00 with 00:15 and
                                                    // 00:30 gives an exit window of 11:45 to 12:30.
                                                    dtStartExitHour = dtExitNull.AddHours(-dtStartExitHour.Hour).AddMinutes(-dtStartExitHour.Minute).AddSeconds(-dtStartExitHour.Second);
                                                    
                                                    DateTime dtStopExitHour = Convert.ToDateTime(drBreaks["stopExitHour"]);
                                                    dtStopExitHour = dtExitNull.AddHours(dtStopExitHour.Hour).AddMinutes(dtStopExitHour.Minute).AddSeconds(dtStopExitHour.Second);
                                                    
                                                    DateTime dtStartEntryHour = Convert.ToDateTime(drBreaks["startEntryHour"]);
                                                    // The break's entry window is built the same way
                                                    // around entryHour. For example, entryHour 13:00
                                                    // with offsets 00:10 and 00:20 gives 12:50 to 13:20.
                                                    dtStartEntryHour = dtEntryNull.AddHours(-dtStartEntryHour.Hour).AddMinutes(-dtStartEntryHour.Minute).AddSeconds(-dtStartEntryHour.Second);
                                                    
                                                    DateTime dtStopEntryHour = Convert.ToDateTime(drBreaks["stopEntryHour"]);
                                                    dtStopEntryHour = dtEntryNull.AddHours(dtStopEntryHour.Hour).AddMinutes(dtStopEntryHour.Minute).AddSeconds(dtStopEntryHour.Second);

                                                    // Within the minute after the break exit window
                                                    // closes (12:30 to 12:31 in the example above), the
                                                    // alert fires if that exit window holds no movement.
                                                    if (today > dtStopExitHour && today < dtStopExitHour.AddMinutes(1))
                                                    {
                                                        DataTable dtMovFromInterval = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(dr["idEmployees"].ToString(), dtStartExitHour, dtStopExitHour, false);
                                                        if (dtMovFromInterval != null && dtMovFromInterval.Rows.Count == 0)
                                                        {
                                                            NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                        }
                                                    }
                                                    else if (today > dtStopEntryHour && today < dtStopEntryHour.AddMinutes(1))
                                                    {
                                                        // This is the same check for the break entry window.
                                                        // The exit test is tried first, so a break whose two
                                                        // windows close in the same minute only gets its
                                                        // exit checked.
                                                        DataTable dtMovFromInterval = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(dr["idEmployees"].ToString(), dtStartEntryHour, dtStopEntryHour, false);
                                                        if (dtMovFromInterval != null && dtMovFromInterval.Rows.Count == 0)
                                                        {
                                                            NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }
                            #endregion
                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                        }
                        else if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f32" || idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f33")
                        {
                            #region oidAlertsTypeAccessCountPeopleInZone
                            try
                            {
                                // The properties column has the form
                                // "maxCount|intervalTypeSendAgain", and both values default to 0.
                                // For example, "5|60" uses a threshold of 5 people and waits at
                                // least 60 minutes between sends. A parse failure leaves the
                                // values not yet read at 0.
                                int maxCount = 0;
                                int intervalTypeSendAgain = 0;
                                string[] ss = dtAlerts.Rows[i]["properties"].ToString().Split('|');
                                try
                                {
                                    if (ss.Length > 0) maxCount = Convert.ToInt32(ss[0]);
                                    if (ss.Length > 1) intervalTypeSendAgain = Convert.ToInt32(ss[1]);
                                }
                                catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }


                                // When a resend interval is set, the dateSend of the first row
                                // from GetAlertsEmailByAlert is compared with now. Inside the
                                // interval, continue jumps straight to the next alert, which also
                                // skips the lastProcess stamp at the end of this branch. An
                                // unreadable dateSend is ignored and processing goes on.
                                if (intervalTypeSendAgain > 0)
                                {
                                    DataTable dtAlert = Logic.DbMethods.GetAlertsEmailByAlert(dtAlerts.Rows[i]["idAlerts"].ToString());
                                    if (dtAlert != null && dtAlert.Rows.Count > 0)
                                    {
                                        try
                                        {
                                            DateTime lastSendedAlert = Convert.ToDateTime(dtAlert.Rows[0]["dateSend"]);
                                            if (DateTime.Now <= lastSendedAlert.AddMinutes(intervalTypeSendAgain))
                                                continue;
                                        }
                                        catch { }
                                    }
                                }

                                // A threshold of 0 still lets the zone check run; only a negative
                                // configured value skips it.
                                if (maxCount >= 0)
                                {
                                    DataTable dtAccessZones = Logic.DbMethods.GetAllAcessZones();
                                    foreach (DataRow dr in dtAccessZones.Rows)
                                    {
                                        // Each zone's devices are joined into a quoted,
                                        // comma-separated id list. A zone with no devices is
                                        // skipped.
                                        DataTable dtAccessZonesDevices = Logic.DbMethods.GetAllAccessZonesDevices(dr["idAccessZones"].ToString());
                                        if (dtAccessZonesDevices != null && dtAccessZonesDevices.Rows.Count > 0)
                                        {
                                            string idsDevices = "";
                                            foreach (DataRow dr2 in dtAccessZonesDevices.Rows)
                                            {
                                                if (idsDevices != "")
                                                {
                                                    idsDevices += ", ";
                                                }

                                                idsDevices += "'" + dr2["idDevices"].ToString() + "'";
                                            }

                                            int countPeople = 0;
                                            // The zone's head count is the sum over its devices of
                                            // entryValue minus exitValue, with blank values
                                            // counted as 0. For example, (12-5)+(3-4)=6. A
                                            // negative total is clamped to 0.
                                            DataTable dt = Logic.DbMethods.GetLastCountPeopleRegisterByDevices(idsDevices);
                                            if (dt != null && dt.Rows.Count > 0)
                                            {
                                                foreach (DataRow dr1 in dt.Rows)
                                                {
                                                    int entryvalue = dr1["entryValue"].ToString() != "" ? Convert.ToInt32(dr1["entryValue"]) : 0;
                                                    int exitvalue = dr1["exitValue"].ToString() != "" ? Convert.ToInt32(dr1["exitValue"]) : 0;
                                                    countPeople += (entryvalue - exitvalue);
                                                }
                                            }

                                            if (countPeople < 0) countPeople = 0;

                                            // The two alert types share this code with opposite
                                            // tests. One fires when the count is at or below
                                            // maxCount, the other when it is above. For example,
                                            // with maxCount 5 and a count of 6, only the second
                                            // fires.
                                            if ((idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f32" && countPeople <= maxCount) ||
                                                (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f33" && countPeople > maxCount))
                                            {
                                                if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" || dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "")
                                                {
                                                    // No zone name or count is passed to the templates.
                                                    // Every zone that meets the condition produces the
                                                    // same subject and body, once per zone.
                                                    string subject = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL);
                                                    string body = Utils.replaceStringTemplates(null, dtAlerts.Rows[i]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL);
                                                    if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" && subject != "" && body != "")
                                                    {
                                                        Shared.Log.Debug(string.Format("{0}Send email to {1}, body {2} ", (UseCloud ? ClientId : ""), dtAlerts.Rows[i]["sendToSpecificEmail"], body));
                                                        Logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idAlerts"].ToString(), dtAlerts.Rows[i]["sendToSpecificEmail"].ToString().Replace(',', ';'), subject, body, "", false, true, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                                    }

                                                    if (dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "" && body != "")
                                                    {
                                                        string[] smsArr = dtAlerts.Rows[i]["sendToSpecificSMS"].ToString().Split(';');
                                                        foreach (string specificphone in smsArr)
                                                        {
                                                            if (specificphone != "")
                                                            {
                                                                Shared.Log.Debug((UseCloud ? ClientId : "") + "Send SMS to " + specificphone + ", body " + body + " ");
                                                                Logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idAlerts"].ToString(), specificphone, body, false);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }

                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                            #endregion
                        }
                        else if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f34" || idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f12")
                        {
                            #region oidAlertsTypeLate & oidAlertsTypeMissingFingerprint
                            try
                            {
                                // This branch handles two alert types. For each watched employee,
                                // it checks at the minute the entry window closes whether any
                                // movement has been recorded since the start of the working day.
                                DataTable dtEmployeesAlertsLate = Logic.DbMethods.getEmployeesAlertsByAlerts(dtAlerts.Rows[i]["idAlerts"].ToString());
                                if (dtEmployeesAlertsLate != null && dtEmployeesAlertsLate.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dtEmployeesAlertsLate.Rows)
                                    {
                                        String idEmployee = dr["idEmployees"].ToString();
                                        // The same skip chain as the missing-punch branch applies:
                                        // fingerprint rule, holiday, vacation, no schedule or an
                                        // exempt schedule, and an absence.
                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, idEmployee)) continue;

                                        if (Logic.Core.VerifyHolidays(today, idEmployee)) continue;
                                        if (Logic.Core.IsEmployeeOnVacations(idEmployee, today, out idVacationRulesMark)) continue;

                                        time.track.logic.Schedules schedules = new time.track.logic.Schedules(Logic, idEmployee, today, true, false, true, false);
                                        if (!schedules.SchedulesDto.EmployeeHasSchedule || schedules.SchedulesDto.Isento) continue;

                                        if (Logic.Core.IsEmployeeOnAbsenceForDate(idEmployee, today, out dtAbsences, schedules.SchedulesDto.StartOfDay, schedules.SchedulesDto.EndOfDay, false))
                                            continue;

                                        // Only the hour and minute are compared, so every run
                                        // during the closing minute (for example 09:30:00 to
                                        // 09:30:59) carries out the check.
                                        if (schedules.SchedulesDto.StopEntryHourDate.Hour == today.Hour && schedules.SchedulesDto.StopEntryHourDate.Minute == today.Minute)
                                        {
                                            DataTable dtMovFromInterval = Logic.DbMethods.GetEmployeesMovimentsWithoutWorkCodeFrominterval(dr["idEmployees"].ToString(), schedules.SchedulesDto.StartOfDay, schedules.SchedulesDto.StopEntryHourDate, false);
                                            // Unlike the missing-punch branch, a null result here
                                            // is treated the same as no movements and triggers the
                                            // alert.
                                            if (dtMovFromInterval == null || dtMovFromInterval.Rows.Count == 0)
                                            {
                                                // The extra last argument is the length of the entry
                                                // tolerance, formatted as hours and minutes. For
                                                // example, an entry hour of 09:00 with the window
                                                // closing at 09:30 gives "00:30".
                                                NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, true, "", true, "", (schedules.SchedulesDto.StopEntryHourDate - schedules.SchedulesDto.EntryHourDate).ToString(@"hh\:mm"));
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }

                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                            #endregion
                        }
                        else if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f24")
                        {
                            #region oidAlertsTypeImmediateMovimentFailure
                            try
                            {
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " oidAlertsTypeImmediateMovimentFailure");
                                // The watched-employee rows and several intermediate values in
                                // this branch are logged at debug level.
                                DataTable dtEmployeesAlertsLate = Logic.DbMethods.getEmployeesAlertsByAlerts(dtAlerts.Rows[i]["idAlerts"].ToString());
                                Shared.Log.Debug(string.Format("{0} dtEmployeesAlertsLate.Rows.Count: {1}", (UseCloud ? ClientId : ""), dtEmployeesAlertsLate.Rows.Count));
                                if (dtEmployeesAlertsLate != null && dtEmployeesAlertsLate.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dtEmployeesAlertsLate.Rows)
                                    {
                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, dr["idEmployees"].ToString()))
                                        {
                                            Shared.Log.Debug((UseCloud ? ClientId : "") + " need fingerprint");
                                            continue;
                                        }

                                        string idEmployee = dr["idEmployees"].ToString();
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + " idEmployees: " + idEmployee);
                                        ScheduleDto schedules = Logic.Core.GetScheduleFromDate(dr["idEmployees"].ToString(), today);
                                        // Processing needs a schedule that applies today, and the
                                        // day must be neither a holiday nor a vacation day. Exempt
                                        // schedules are filtered just below, and absences after
                                        // that.
                                        if(schedules != null && schedules.EmployeeHasSchedule && !Logic.Core.VerifyHolidays(today, idEmployee) && !Logic.Core.IsEmployeeOnVacations(idEmployee, today, out idVacationRulesMark))
                                        {
                                            // Não é isento
                                            Shared.Log.Debug((UseCloud ? ClientId : "") + " proccess");
                                            if (!schedules.Isento)
                                            {
                                                Shared.Log.Debug((UseCloud ? ClientId : "") + " !isento");
                                                // Absences are read directly for the working-day
                                                // span here. Any returned row skips the employee.
                                                DataTable dtAbsence = Logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, schedules.StartOfDay, schedules.EndOfDay, today.Date, schedules.Isento, false, true);
                                                if (dtAbsence != null && dtAbsence.Rows.Count > 0)
                                                {
                                                    Shared.Log.Debug((UseCloud ? ClientId : "") + " absence");
                                                    continue;
                                                }

                                                // The movements are taken for the whole working day
                                                // (StartOfDay to EndOfDay). Each of the checks below
                                                // reuses this one result.
                                                DataTable dtMovFromInterval = Logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, schedules.StartOfDay, schedules.EndOfDay, false);
                                                Shared.Log.Debug(string.Format("{0} dateNow: {1}", (UseCloud ? ClientId : ""), today));
                                                Shared.Log.Debug(string.Format("{0} stopEntryHour: {1}", (UseCloud ? ClientId : ""), schedules.StopEntryHourDate));
                                                Shared.Log.Debug(string.Format("{0} stopExitHour: {1}", (UseCloud ? ClientId : ""), schedules.StopExitHourDate));
                                                Shared.Log.Debug(string.Format("{0} todayMoviments.Rows.Count: {1}", (UseCloud ? ClientId : ""), dtMovFromInterval.Rows.Count));
                                                Shared.Log.Debug(string.Format("{0} stopEntryHour: {1}", (UseCloud ? ClientId : ""), schedules.StopEntryHourDate));
                                                Shared.Log.Debug(string.Format("{0} startExitHour: {1}", (UseCloud ? ClientId : ""), schedules.StartExitHourDate));
                                                // The entry check applies from the close of the
                                                // entry window through one minute later, with both
                                                // ends inclusive. It alerts only if the whole day
                                                // has no movement so far.
                                                if (today >= schedules.StopEntryHourDate && today <= schedules.StopEntryHourDate.AddMinutes(1))
                                                {
                                                    // Entry
                                                    if (dtMovFromInterval.Rows.Count == 0)
                                                    {
                                                        NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                    }
                                                }
                                                else if (today >= schedules.StopExitHourDate && today <= schedules.StopExitHourDate.AddMinutes(1))
                                                {
                                                    // Exit
                                                    if (dtMovFromInterval.Rows.Count == 0)
                                                    {
                                                        NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                    }
                                                    else
                                                    {
                                                        // The expected number of movements is 2 plus 2 per
                                                        // break. For example, two breaks give 6. Any other
                                                        // count leads to the closer look below.
                                                        int nMinMov = 2;
                                                        if (schedules.BreaksList != null && schedules.BreaksList.Count > 0)
                                                            nMinMov += (2 * schedules.BreaksList.Count);
                                                        if (dtMovFromInterval.Rows.Count != nMinMov)
                                                        {
                                                            // When the count is unexpected, the alert is
                                                            // suppressed only if a movement lies between two
                                                            // hours before the exit window opens and the close
                                                            // of the exit window. The comparison uses minute
                                                            // precision. For example, with an exit window of
                                                            // 17:00 to 18:00, the range searched is 15:00 to
                                                            // 18:00.
                                                            DataRow[] drExit = dtMovFromInterval.Select(string.Format("date <= '{0:yyyy-MM-dd HH:mm}' AND date >= '{1:yyyy-MM-dd HH:mm}'", schedules.StopExitHourDate, schedules.StartExitHourDate.AddHours(-2)));
                                                            if (drExit == null || drExit.Length == 0)
                                                            {
                                                                NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (today >= schedules.StopEntryHourDate && today <= schedules.StartExitHourDate)
                                                {
                                                    if (schedules.BreaksList != null && schedules.BreaksList.Count > 0)
                                                    {
                                                        // SE TIVER PAUSAS
                                                        foreach (BreakDto br in schedules.BreaksList)
                                                        {
                                                            if (br.ProccessTimeAndMovs) continue;

                                                            // Here the break minute is exclusive at both ends,
                                                            // unlike the inclusive entry and exit checks above.
                                                            if (today > br.StopExitHourDate && today < br.StopExitHourDate.AddMinutes(1))
                                                            {
                                                                if (dtMovFromInterval.Rows.Count == 0)
                                                                {
                                                                    NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                }
                                                                else
                                                                {
                                                                    // VERIFICAR SE FOI ACABADO PARA ESTA PAUSA
                                                                    DataRow[] dr1 = dtMovFromInterval.Select(string.Format("date >= '{0:yyyy-MM-dd HH:mm}' AND date <= '{1:yyyy-MM-dd HH:mm}'", br.StartEntryHourDate, br.StopExitHourDate));
                                                                    if (dr1.Length < 2)
                                                                    {
                                                                        NeedToSendEmails(dr, DateTime.Now, "", "", "", "", "", false, false, "", true);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }

                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                            #endregion
                        }
                        else if (idAlertType == "08d8268f-7d1f-4cc5-9380-0238302a9f36")
                        {
                            #region oidAlertsTypeAccessEntryExitBetweenSuperiors
                            try
                            {
                                // For each watched employee's access movement since the last pass,
                                // this branch notifies that employee's superiors, plus any fixed
                                // recipients. The message is labelled as an entry or an exit.
                                DataTable dtEmployeesAlertsLate = Logic.DbMethods.getEmployeesAlertsByAlerts(dtAlerts.Rows[i]["idAlerts"].ToString());
                                if (dtEmployeesAlertsLate != null && dtEmployeesAlertsLate.Rows.Count > 0)
                                {
                                    string idEmployeesAre = "";
                                    foreach (DataRow dr in dtEmployeesAlertsLate.Rows)
                                    {
                                        if (NeedFingerPrintToSendAlert(onlySendIfEmployeeHasFingerPrint, dr["idEmployees"].ToString())) continue;

                                        // This builds the same kind of quoted id list as the
                                        // outside-schedule branch, with fingerprint-rejected
                                        // employees left out.
                                        idEmployeesAre += idEmployeesAre == "" ? "'" + dr["idEmployees"].ToString() + "'" : ", '" + dr["idEmployees"].ToString() + "'";
                                    }

                                    if (idEmployeesAre != "")
                                    {
                                        // The window runs from lastEntryExitDependencies to this
                                        // iteration's timestamp.
                                        DataTable dtMovFromInterval = Logic.DbMethods.GetAccessMovimentsFrominterval(idEmployeesAre, lastEntryExitDependencies, today);
                                        if (dtMovFromInterval != null && dtMovFromInterval.Rows.Count > 0)
                                        {
                                            foreach (DataRow movrow in dtMovFromInterval.Rows)
                                            {
                                                // The rows returned by GetEmployeesDependencies
                                                // supply the superiors' contact data. A movement by
                                                // an employee with no such rows sends nothing, not
                                                // even to fixed recipients.
                                                DataTable dtEDeps = Logic.DbMethods.GetEmployeesDependencies(movrow["idEmployees"].ToString());
                                                if (dtEDeps != null && dtEDeps.Rows.Count > 0)
                                                {
                                                    DataTable dtEmployee = Logic.DbMethods.getEmployee(movrow["idEmployees"].ToString(), true);

                                                    // A doorID of "1" labels the movement "Entrada";
                                                    // every other value, including an empty one, gives
                                                    // "Saída". The label is passed as the last template
                                                    // argument.
                                                    string dooridname = movrow["doorID"].ToString();
                                                    
                                                    string subject = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL, "", dooridname == "1" ? "Entrada" : "Saída");
                                                    string body = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["superiorBodyTemplate"].ToString(), DateTime.Now, "", "", "", "", "", null, "", "", "", "", TimetrackPortalURL, "", dooridname == "1" ? "Entrada" : "Saída");
                                                    // An empty body stops this movement from sending
                                                    // anything, whether by email or by SMS.
                                                    if (body != "")
                                                    {
                                                        string emailsSuperiors = "";
                                                        foreach (DataRow drED in dtEDeps.Rows)
                                                        {
                                                            if (Convert.ToBoolean(dtAlerts.Rows[i]["sendToSuperior"]))
                                                            {
                                                                // The company email is tried first. A decrypted
                                                                // value that is empty or shorter than 6 characters
                                                                // counts as missing, and the personal email is tried
                                                                // instead. A result still shorter than 6 characters
                                                                // is dropped.
                                                                string emailSuperior = CryptorEngine.Decrypt(drED["companyEmail"].ToString());
                                                                if (emailSuperior == "" || emailSuperior.Length < 6)
                                                                {
                                                                    emailSuperior = CryptorEngine.Decrypt(drED["personalEmail"].ToString());
                                                                }

                                                                // Accepted addresses are joined with a trailing ';',
                                                                // so all superiors end up on a single email.
                                                                if (emailSuperior != "" && emailSuperior.Length >= 6)
                                                                {
                                                                    emailsSuperiors += emailSuperior + ";";
                                                                }
                                                            }

                                                            if (Convert.ToBoolean(dtAlerts.Rows[i]["sendToSuperiorSMS"]))
                                                            {
                                                                // SMS numbers follow the same rule as the emails:
                                                                // company mobile first, personal mobile as the
                                                                // fallback, and at least 6 characters required.
                                                                string mobilePhone = CryptorEngine.Decrypt(drED["companyMobilePhone"].ToString());
                                                                if (mobilePhone == "" || mobilePhone.Length < 6)
                                                                {
                                                                    mobilePhone = CryptorEngine.Decrypt(drED["personalMobilePhone"].ToString());
                                                                }

                                                                if (mobilePhone != "" && mobilePhone.Length >= 6)
                                                                {
                                                                    // Superior SMS are passed the alert row's
                                                                    // idEmployeesAlerts column as their id. The
                                                                    // fixed-number SMS below and the email use idAlerts.
                                                                    Logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idEmployeesAlerts"].ToString(), mobilePhone, body, false);
                                                                }
                                                            }
                                                        }

                                                        if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "")
                                                        {
                                                            // Fixed email recipients are appended to the
                                                            // superiors' addresses, so they receive the same
                                                            // email rather than a separate one.
                                                            emailsSuperiors += dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() + ";";
                                                        }

                                                        if (dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "")
                                                        {
                                                            string[] smsArr = dtAlerts.Rows[i]["sendToSpecificSMS"].ToString().Split(';');
                                                            foreach (string specificphone in smsArr)
                                                            {
                                                                if (specificphone != "")
                                                                {
                                                                    Logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idAlerts"].ToString(), specificphone, body, false);
                                                                }
                                                            }
                                                        }

                                                        // One email goes to all collected recipients, with
                                                        // commas normalised to ';', provided the subject is
                                                        // non-empty. The body was checked above.
                                                        if (emailsSuperiors != "" && subject != "")
                                                        {
                                                            Logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idAlerts"].ToString(), emailsSuperiors.Replace(',', ';'), subject, body, "", false, false, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exp) { Shared.Log.Error((UseCloud ? ClientId : "") + " ", exp); }

                            // This sits after the catch, so the window start advances even when
                            // the branch failed. The movements in that window are not revisited.
                            lastEntryExitDependencies = today;
                            Logic.DbMethods.UpdateAlertsLastProcess(dtAlerts.Rows[i]["idAlerts"].ToString(), today);
                            #endregion
                        }
                    }
                }
            }
            catch(Exception exp)
            {
                // This catches only what escaped the per-branch catches. The message is logged
                // with the exception, and the remaining alerts in this pass are abandoned.
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error recalc data: " + exp.Message, exp);
            }
        }
    }
}
