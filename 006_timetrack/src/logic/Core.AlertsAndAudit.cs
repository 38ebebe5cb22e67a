/*
 * Builds and queues notifications and records for the time-tracking backend: employee alerts by
 * email and SMS, localized system audit entries, cell display colors, the yearly vacation summary,
 * checks for odd movement counts, recalculation for selected employees, conversion of raw task
 * readings into work movements, and compensating movements for rejected off-schedule ones. Data is
 * read and written through _logic.DbMethods, _logic.Database and _logic.Core, and settings come
 * from _logic.Parameters.ParametersDto. Every public method except GetColorForCell wraps its work
 * in a try/catch that only logs the error. In cloud mode the client id is put before the log
 * message. The parameterless processTaskMoviments reads pending records and passes each one to the
 * overload that takes a single record.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;

#pragma warning disable DF0011
namespace time.track.logic
{
    /// <summary>
    ///Used for backend server core
    /// </summary>
    public partial class Core
    {
        /// <summary>
        /// Queues email and SMS alerts for one employee event. For each configured alert row there
        /// are up to three groups of recipients: the employee, the employee's superiors, and fixed
        /// addresses stored on the row. Text comes from the row's templates, filled in by
        /// Utils.replaceStringTemplates with the caller's values. Messages are only handed to
        /// AddAlertsEmail or AddAlertsSMS; nothing is sent from here. idGeneral may be a
        /// ';'-separated list of ids, and expenseLevel is read for only one alert type.
        /// </summary>
        public void needToSendAlert(string idEmployee, string idAlertsType, DateTime occurrenceDate, string movimentFailure, string alertLimit, string hoursTotal, string daysTotal, string documentType, string idGeneral, string strApprovedDeleted, string urlPath, string listOfDates, string timetrackPortalURL, string absencesVacationsMovements = "", string reasonName = "", int expenseLevel = -1)
        {
            // An exception stops work on all remaining alert rows and is only logged.
            // AddAlertsEmail and AddAlertsSMS calls made before the exception are not undone here.
            try
            {
                // MailBox is called before the alert configuration is read and does not depend on
                // it, so it runs even when the employee has no alert rows of this type.
                MailBox(idEmployee, idAlertsType, occurrenceDate, strApprovedDeleted);

                // Returns one row per alert configuration of this type for this employee. Each row
                // has its own channel flags, templates and merge setting, so one event can queue
                // several messages.
                DataTable dtAlerts = _logic.DbMethods.getEmployeesAlertsByEmployeeAndType(idEmployee, idAlertsType);
                if (dtAlerts != null && dtAlerts.Rows.Count > 0)
                {
                    // If no employee row is found, nothing is queued at all. This includes the
                    // fixed-address recipients further down, because they are nested inside this
                    // check.
                    DataTable dtEmployee = _logic.DbMethods.getEmployee(idEmployee, true);
                    if (dtEmployee != null  && dtEmployee.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtAlerts.Rows.Count; i++)
                        {
                            // The subject and body are rendered once and shared by the email and
                            // SMS branches. SMS uses only the body.
                            if (Convert.ToBoolean(dtAlerts.Rows[i]["sendToEmployees"]) || Convert.ToBoolean(dtAlerts.Rows[i]["sendToEmployeesSMS"]))
                            {
                                string subject1 = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["employeesSubjectTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, "", "", "", "", "", "", reasonName);
                                string body1 = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["employeesBodyTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, "", "", "", "", "", "", reasonName);

                                if (Convert.ToBoolean(dtAlerts.Rows[i]["sendToEmployees"]))
                                {
                                    string sendEmployeeEmail = dtEmployee.Rows[0]["companyEmail"].ToString();
                                    if (sendEmployeeEmail == "" || sendEmployeeEmail.Length < 6)
                                    {
                                        sendEmployeeEmail = dtEmployee.Rows[0]["personalEmail"].ToString();
                                    }

                                    // The length rule is checked again after the fallback. An
                                    // employee with no usable address is skipped without any log
                                    // entry.
                                    if (sendEmployeeEmail != "" && sendEmployeeEmail.Length >= 6)
                                    {
                                        // The mergeEmailsIntoOne flag comes from the alert row and
                                        // is passed through unchanged.
                                        _logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idEmployeesAlerts"].ToString(), sendEmployeeEmail, subject1, body1, "", false, false, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                    }
                                }
                                if (Convert.ToBoolean(dtAlerts.Rows[i]["sendToEmployeesSMS"]))
                                {
                                    // Same six-character rule as the email, applied first to the
                                    // company mobile number and then to the personal one.
                                    string sendEmployeeSMS = dtEmployee.Rows[0]["companyMobilePhone"].ToString();
                                    if (sendEmployeeSMS == "" || sendEmployeeSMS.Length < 6)
                                    {
                                        sendEmployeeSMS = dtEmployee.Rows[0]["personalMobilePhone"].ToString();
                                    }

                                    if (sendEmployeeSMS != "" && sendEmployeeSMS.Length >= 6)
                                    {
                                        _logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idEmployeesAlerts"].ToString(), sendEmployeeSMS, body1, false);
                                    }
                                }
                            }
                            if (Convert.ToBoolean(dtAlerts.Rows[i]["sendToSuperior"]) || Convert.ToBoolean(dtAlerts.Rows[i]["sendToSuperiorSMS"]))
                            {
                                // Turns a ';'-separated id list into one joined by "','", first
                                // trimming a single trailing separator. Example: "a;b;" becomes
                                // "a;b" and then "a','b". The parameter itself is overwritten, so
                                // later alert rows see the converted value. That value no longer
                                // contains ';', so it is not converted a second time.
                                if (idGeneral.Contains(";"))
                                {
                                    if (idGeneral.EndsWith(";"))
                                    {
                                        idGeneral = idGeneral.Remove(idGeneral.Length - 1);
                                    }
                                    idGeneral = idGeneral.Replace(";", "','");
                                }

                                // This superiors table drives both the superior email and SMS
                                // branches. Each row supplies level, typeOfLevel and contact
                                // columns that are used below.
                                DataTable dtEmployeeSuperior2 = _logic.DbMethods.GetEmployeeSuperior(idEmployee);
                                if (dtEmployeeSuperior2 != null && dtEmployeeSuperior2.Rows.Count > 0)
                                {
                                    // dtApprovals stays null unless level filtering applies. While
                                    // it is null, every superior passes the level check.
                                    DataTable dtApprovals = null;
                                    //vamos buscar as vacations em causa para filtrar só aquele nível
                                    if (_logic.Parameters.ParametersDto.ApprovalByLevels && _logic.Parameters.ParametersDto.ApprovalLevelUp && idGeneral != "" && idAlertsType != "08d8268f-7d1f-4cc5-9380-0238302a9f47" && idAlertsType != "08d8268f-7d1f-4cc5-9380-0238302a9f48")
                                    {
                                        // Reached only when ApprovalByLevels and ApprovalLevelUp
                                        // are both on, idGeneral is not empty, and the alert type
                                        // is not one of the two excluded ids. One of those two ids
                                        // is handled by the expenseLevel rule below instead.
                                        dtApprovals = _logic.DbMethods.GetApprovalsById(idGeneral);
                                        if (dtApprovals != null && dtApprovals.Rows.Count > 0)
                                        {
                                            // The type of the first approval row decides for the
                                            // whole set. The approvals are dropped, and no level
                                            // filter applies, when by-levels is off for that type:
                                            // vacations, absences or moviments, or extraHours when
                                            // ApprovalExtraHoursRequired is off. Any other type
                                            // string keeps the filter.
                                            string currentApprovalType = dtApprovals.Rows[0]["typeOfApproval"].ToString();
                                            if ((currentApprovalType == "vacations" && !_logic.Parameters.ParametersDto.ApprovalByLevelsVacations)
                                                || (currentApprovalType == "absences" && !_logic.Parameters.ParametersDto.ApprovalByLevelsAbsences)
                                                || (currentApprovalType == "moviments" && !_logic.Parameters.ParametersDto.ApprovalByLevelsMoviments
                                                    || currentApprovalType == "extraHours" && !_logic.Parameters.ParametersDto.ApprovalExtraHoursRequired))
                                            {
                                                dtApprovals = null;
                                            }
                                        }
                                    }

                                    // Superior templates are rendered from the employee's row, not
                                    // the superior's, so every superior gets the same subject and
                                    // body.
                                    string subject2 = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, "", "", "", "", "", "", reasonName);
                                    string body2 = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["superiorBodyTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, "", "", "", "", "", "", reasonName);
                                    // Collects the addresses of qualifying superiors as "x;y;" so
                                    // that a single email call after the loop covers all of them.
                                    string sendSuperiorEmails = "";
                                    for (int j = 0; j < dtEmployeeSuperior2.Rows.Count; j++)
                                    {
                                        bool sendEmail = true;

                                        //se é aprovação por níveis vamos ver se sao do nível selecionado
                                        if (dtApprovals != null)
                                        {
                                            // With approvals loaded, a superior qualifies only if
                                            // its level is exactly one above the levelOfApproval
                                            // of at least one approval. Example: approvals at
                                            // levels 1 and 2 let superiors at levels 2 and 3
                                            // through.
                                            sendEmail = false;
                                            foreach (DataRow dr in dtApprovals.Rows)
                                            {
                                                if (Convert.ToInt32(dtEmployeeSuperior2.Rows[j]["level"]) == Convert.ToInt32(dr["levelOfApproval"]) + 1)
                                                {
                                                    sendEmail = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // For this alert type the rule replaces whatever the
                                        // approvals check decided: only superiors at expenseLevel
                                        // + 1 qualify. Example: expenseLevel 0 selects level-1
                                        // superiors. A negative expenseLevel, such as the default
                                        // -1, skips the rule.
                                        if (_logic.Parameters.ParametersDto.ApprovalByLevels && _logic.Parameters.ParametersDto.ApprovalLevelUp && idAlertsType == "08d8268f-7d1f-4cc5-9380-0238302a9f47" && expenseLevel >= 0)
                                        {
                                            if (Convert.ToInt32(dtEmployeeSuperior2.Rows[j]["level"]) == expenseLevel + 1)
                                            {
                                                sendEmail = true;
                                            }
                                            else
                                            {
                                                sendEmail = false;
                                            }
                                        }
                                        if (sendEmail)
                                        {
                                            //vamos ver se o superior tem o tipo de nível correpondente ao alerta
                                            string superiorTypeOfLevel = dtEmployeeSuperior2.Rows[j]["typeOfLevel"].ToString();
                                            // A typeOfLevel containing none of the digits 0 to 3
                                            // skips this whole block, including the sending below.
                                            // Such a superior receives nothing, whatever the alert
                                            // type.
                                            if (superiorTypeOfLevel.Contains("0") ||
                                                superiorTypeOfLevel.Contains("1") ||
                                                superiorTypeOfLevel.Contains("2") ||
                                                superiorTypeOfLevel.Contains("3"))
                                            {
                                                // A typeOfLevel containing all four digits skips the
                                                // per-type check, and the earlier sendEmail decision
                                                // stands.
                                                if (superiorTypeOfLevel.Contains("0") &&
                                                    superiorTypeOfLevel.Contains("1") &&
                                                    superiorTypeOfLevel.Contains("2") &&
                                                    superiorTypeOfLevel.Contains("3"))
                                                {
                                                    //ignorar verificação todos os niveis
                                                }
                                                else
                                                {
                                                    // Only the listed alert types are filtered by
                                                    // typeOfLevel. Any other type keeps the sendEmail
                                                    // value set by the level rules above.
                                                    if (idAlertsType == "b73c72d0-0f94-44cd-8a1c-74c43cf1f3fc" ||
                                                        idAlertsType == "9b2888f4-b719-4c9c-9201-3964eab4e3e6" ||
                                                        idAlertsType == "48dedf33-5a46-4842-a112-01c15a3f46bb" ||
                                                        idAlertsType == "c843159b-7162-46b3-93fa-6620b5e95190" ||
                                                        idAlertsType == "6534b33a-e945-432a-90fa-645669c3eb03" ||
                                                        idAlertsType == "520c60be-a294-4a5d-a37a-e2b20fafb567" ||
                                                        idAlertsType == "08d8268f-7d1f-4cc5-9380-0238302a9f21" ||
                                                        idAlertsType == "08d8268f-7d1f-4cc5-9380-0238302a9f47" ||
                                                        idAlertsType == "08d8268f-7d1f-4cc5-9380-0238302a9f48")
                                                    {

                                                        // Each listed type maps to one digit, and the
                                                        // superior qualifies only if typeOfLevel contains
                                                        // that digit. The test is a plain substring search,
                                                        // so separators do not matter. Example: typeOfLevel
                                                        // "0;3" with a type mapped to "1" is skipped. A type
                                                        // mapped to "3" passes.
                                                        sendEmail = false;
                                                        string nivelSuperior = "";
                                                        if (idAlertsType == "b73c72d0-0f94-44cd-8a1c-74c43cf1f3fc" ||
                                                            idAlertsType == "c843159b-7162-46b3-93fa-6620b5e95190")
                                                        {
                                                            nivelSuperior = "0";
                                                        }
                                                        else if (idAlertsType == "48dedf33-5a46-4842-a112-01c15a3f46bb" ||
                                                                 idAlertsType == "520c60be-a294-4a5d-a37a-e2b20fafb567" ||
                                                                 idAlertsType == "08d8268f-7d1f-4cc5-9380-0238302a9f21")
                                                        {
                                                            nivelSuperior = "1";
                                                        }
                                                        else if (idAlertsType == "9b2888f4-b719-4c9c-9201-3964eab4e3e6" ||
                                                                 idAlertsType == "6534b33a-e945-432a-90fa-645669c3eb03")
                                                        {
                                                            nivelSuperior = "2";
                                                        }
                                                        else if (idAlertsType == "08d8268f-7d1f-4cc5-9380-0238302a9f48" ||
                                                                 idAlertsType == "08d8268f-7d1f-4cc5-9380-0238302a9f47")
                                                        {
                                                            nivelSuperior = "3";
                                                        }

                                                        // Every listed type gets a digit from the mapping
                                                        // above. The empty check matters only if a type is
                                                        // in the outer list but has no mapping.
                                                        if (nivelSuperior != "")
                                                        {
                                                            if (superiorTypeOfLevel.Contains(nivelSuperior))
                                                            {
                                                                sendEmail = true;
                                                            }
                                                            else
                                                            {
                                                                sendEmail = false;
                                                            }
                                                        }
                                                    }
                                                }

                                                if (sendEmail)
                                                {
                                                    // sendToSuperior and sendToSuperiorSMS are
                                                    // independent, so a qualifying superior can get an
                                                    // email, an SMS, both or neither.
                                                    if (Convert.ToBoolean(dtAlerts.Rows[i]["sendToSuperior"]))
                                                    {
                                                        // Same six-character rule as for the employee: the
                                                        // company address first, then the personal one.
                                                        string sendSuperiorEmail = dtEmployeeSuperior2.Rows[j]["companyEmail"].ToString();
                                                        if (sendSuperiorEmail == "" || sendSuperiorEmail.Length < 6)
                                                        {
                                                            sendSuperiorEmail = dtEmployeeSuperior2.Rows[j]["personalEmail"].ToString();
                                                        }

                                                        if (sendSuperiorEmail != "" && sendSuperiorEmail.Length >= 6)
                                                        {
                                                            sendSuperiorEmails = sendSuperiorEmails + sendSuperiorEmail + ";";
                                                        }
                                                    }

                                                    if (Convert.ToBoolean(dtAlerts.Rows[i]["sendToSuperiorSMS"]))
                                                    {
                                                        // Unlike email, an SMS is queued for each superior
                                                        // right away instead of being collected into one
                                                        // call.
                                                        string sendSuperiorSMS = dtEmployeeSuperior2.Rows[j]["companyMobilePhone"].ToString();
                                                        if (sendSuperiorSMS == "" || sendSuperiorSMS.Length < 6)
                                                        {
                                                            sendSuperiorSMS = dtEmployeeSuperior2.Rows[j]["personalMobilePhone"].ToString();
                                                        }

                                                        if (sendSuperiorSMS != "" && sendEmail && sendSuperiorSMS.Length >= 6)
                                                        {
                                                            _logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idEmployeesAlerts"].ToString(), sendSuperiorSMS, body2, false);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // A single email lists every qualifying superior. If none
                                    // qualified, or only SMS is enabled, no superior email is
                                    // queued.
                                    if (sendSuperiorEmails != "")
                                    {
                                        _logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idEmployeesAlerts"].ToString(), sendSuperiorEmails, subject2, body2, "", false, false, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                    }
                                }
                            }

                            // Fixed recipients are handled apart from the employee and superior
                            // flags, and they reuse the superior templates. This block runs even
                            // when the employee has no superiors.
                            if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "" || dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "")
                            {
                                string subject2 = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, "", "", "", "", "", "", reasonName);
                                string body2 = Utils.replaceStringTemplates(dtEmployee, dtAlerts.Rows[i]["superiorBodyTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, "", "", "", "", "", "", reasonName);


                                if (dtAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "")
                                {
                                    // The configured email string is passed as stored, without the
                                    // length check applied to employee and superior addresses.
                                    _logic.DbMethods.AddAlertsEmail(dtAlerts.Rows[i]["idEmployeesAlerts"].ToString(), dtAlerts.Rows[i]["sendToSpecificEmail"].ToString(), subject2, body2, "", false, false, Convert.ToBoolean(dtAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                }

                                if (dtAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "")
                                {
                                    // Each non-empty part between ';' separators gets its own SMS.
                                    // Example: "111;;222;" queues two messages.
                                    string[] phones = dtAlerts.Rows[i]["sendToSpecificSMS"].ToString().Split(';');
                                    foreach (var phone in phones)
                                    {
                                        if (phone != "")
                                        {
                                            _logic.DbMethods.AddAlertsSMS(dtAlerts.Rows[i]["idEmployeesAlerts"].ToString(), phone, body2, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The client id appears at the start of the log line only when running in cloud
                // mode.
                time.track.utils.Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") + "Error process alert: ", exc);
            }
        }

        /// <summary>
        /// Writes one audit record whose description appears in four languages. Each language
        /// version comes from a localized template chosen by the audit oid. Nothing is written when
        /// the acting user is one fixed id.
        /// </summary>
        public void addSystemAudit(string oid, string descriptionPT, string descriptionEN, string descriptionFR, string descriptionES, string user, string app)
        {
            try
            {
                // Actions by this user id are never audited. The method returns before any
                // template lookup or insert.
                if (user == "4a4ba34f-3395-4544-843c-db227dd9c1fc")
                {
                    //nao registar as alterações do servidor
                    return;
                }
                //buscar a description template e substituir a descrição do "user"
                string systemAudit = "";
                // Maps the audit oid to a resource key. An oid outside this list leaves the key
                // empty, and that empty key is still passed to Rm_GetString and the record is
                // still inserted.
                switch (oid)
                {
                    case "4a6e396f-1d89-4f5d-b315-097aa408b859":
                        systemAudit = "SystemAuditAction";
                        break;
                    case "4a6e396f-1d89-4f5d-b315-097aa408b850":
                        systemAudit = "SystemAuditAppStart";
                        break;
                    case "4a6e396f-1d89-4f5d-b315-097aa408b851":
                        systemAudit = "SystemAuditAppClose";
                        break;
                    case "4a6e396f-1d89-4f5d-b315-097aa408b852":
                        systemAudit = "SystemAuditUserLogin";
                        break;
                    case "4a6e396f-1d89-4f5d-b315-097aa408b853":
                        systemAudit = "SystemAuditUserLogout";
                        break;
                    case "4a6e396f-1d89-4f5d-b315-097aa408b854":
                        systemAudit = "SystemAuditUserLoginError";
                        break;
                    case "4a6e396f-1d89-4f5d-b315-097aa408b855":
                        systemAudit = "SystemAuditCreate";
                        break;
                    case "4a6e396f-1d89-4f5d-b315-097aa408b856":
                        systemAudit = "SystemAuditRead";
                        break;
                    case "4a6e396f-1d89-4f5d-b315-097aa408b857":
                        systemAudit = "SystemAuditUpdate";
                        break;
                    case "4a6e396f-1d89-4f5d-b315-097aa408b858":
                        systemAudit = "SystemAuditDelete";
                        break;
                }

                // Each localized template goes through string.Format with its own description as
                // argument {0}. A template without a placeholder drops the description. A
                // malformed template throws FormatException, which is caught and logged, so no
                // audit row is written. The timestamp is local time from DateTime.Now.
                _logic.DbMethods.insertSystemAudit(user, oid, DateTime.Now, string.Format(Shared.Rm_GetString(systemAudit, "PT"), descriptionPT), string.Format(Shared.Rm_GetString(systemAudit, "EN"), descriptionEN), string.Format(Shared.Rm_GetString(systemAudit, "FR"), descriptionFR), string.Format(Shared.Rm_GetString(systemAudit, "ES"), descriptionES), app);
            }
            catch (Exception e)
            {
                time.track.utils.Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") + "Error add system audit: " + e.Message, e);
            }
        }

        /// <summary>
        /// Picks a display color from the cell's text code. The text is lowercased and its spaces
        /// are removed before the prefix checks, so "F. 3" and "f.3" match the same branch. Only
        /// "f." reads configured colors. The other codes use fixed RGB values, and "h-", "f-", "a-"
        /// and exact "e" return the same color whether background or text is asked for. Any other
        /// text gives a white background and black text. A null cellText throws, since this method
        /// has no try/catch.
        /// </summary>
        public System.Drawing.Color GetColorForCell(string cellText, bool backColor)
        {
            string currentText = cellText.ToLower();
            currentText = currentText.Replace(" ", "");
            if (currentText.StartsWith("f."))
            {
                if (backColor)
                {
                    // The configured values are HTML color strings parsed by
                    // ColorTranslator.FromHtml. A value it cannot parse throws to the caller.
                    return System.Drawing.ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsBackColor);
                }
                else
                {
                    return System.Drawing.ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsTextColor);
                }
            }
            else if (currentText.StartsWith("j-"))
            {
                if (backColor)
                {
                    // Cells coded "j-" and "i-" keep a white background; only their text color
                    // differs.
                    return System.Drawing.Color.FromArgb(255, 255, 255);
                }
                else
                {
                    return System.Drawing.Color.FromArgb(124, 146, 202);
                }
            }
            else if (currentText.StartsWith("i-"))
            {
                if (backColor)
                {
                    return System.Drawing.Color.FromArgb(255, 255, 255);
                }
                else
                {
                    return System.Drawing.Color.FromArgb(231, 78, 52);
                }
            }
            else if (currentText.StartsWith("h-"))
            {
                return System.Drawing.Color.FromArgb(234, 132, 62);
            }
            else if (currentText.StartsWith("f-"))
            {
                return System.Drawing.Color.FromArgb(234, 216, 79);
            }
            else if (currentText.StartsWith("a-"))
            {
                return System.Drawing.Color.FromArgb(124, 146, 202);
            }
            else if (currentText == "e")
            {
                // Only the exact code "e" gets this color, after lowercasing and space removal. A
                // longer text starting with "e" falls through to black and white.
                return System.Drawing.Color.FromArgb(176, 99, 168);
            }
            else
            {
                if (backColor)
                {
                    return System.Drawing.Color.White;
                }
                else
                {
                    return System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Recomputes the approved vacation days for one employee and year and writes them into
        /// that year's summary row. The row's total, older and code values are kept, and so are its
        /// notes unless new ones are given. The count is the sum of numberDays over the year's
        /// vacations, plus day equivalents for absences that discount vacation days.
        /// </summary>
        public void RefreshVacationsResume(string idEmployee, int year, string notes = "-1")
        {
            try
            {
                // Held as a double because absences can add half days.
                double totalVacationsApproved = 0;
                DataTable dtAllVacations = _logic.DbMethods.GetEmployeeAllVacationsYear(idEmployee, year);
                // A null table throws here. The exception is logged and nothing is updated.
                for (int i = 0; i < dtAllVacations.Rows.Count; i++)
                {
                    totalVacationsApproved += SharedUtils.GetDouble(dtAllVacations.Rows[i]["numberDays"], 0);
                }

                //ver e dias de ausencias por conta de ferias
                DataTable absencesThatDiscountsDays = _logic.DbMethods.GetEmployeeAbsencesDiscountVacations(idEmployee, year, -1);
                if (absencesThatDiscountsDays != null)
                {
                    foreach (DataRow dr in absencesThatDiscountsDays.Rows)
                    {
                        // An absence longer than 300 minutes counts as a full day; one of 300
                        // minutes or less counts as half a day. Example: 5 h 00 is exactly 300
                        // minutes and adds 0.5, while 5 h 01 adds 1.
                        TimeSpan time = new TimeSpan(Convert.ToInt32(dr["hours"]), Convert.ToInt32(dr["minutes"]), 0);
                        if (time.TotalMinutes > 300)
                        {
                            totalVacationsApproved++;
                        }
                        else
                        {
                            totalVacationsApproved = totalVacationsApproved + 0.5;
                        }
                    }
                }

                // If the summary row is missing, CalcVacationsResume is called and the row is read
                // again. If it is still missing, the update is skipped without error.
                DataTable dtVacationsResume = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, year);
                if (dtVacationsResume == null || dtVacationsResume.Rows.Count == 0)
                {
                    CalcVacationsResume(idEmployee, year);
                    dtVacationsResume = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, year);
                }
                if (dtVacationsResume != null && dtVacationsResume.Rows.Count > 0)
                {
                    // Only the approved count is replaced. The default notes "-1" keeps the stored
                    // notes; any other value, including an empty string, overwrites them.
                    _logic.DbMethods.UpdateVacationsResume(dtVacationsResume.Rows[0]["idVacationsResume"].ToString(), idEmployee, year, SharedUtils.GetDouble(dtVacationsResume.Rows[0]["total"], 0), totalVacationsApproved, SharedUtils.GetDouble(dtVacationsResume.Rows[0]["older"], 0), dtVacationsResume.Rows[0]["code"].ToString(), notes == "-1" ? dtVacationsResume.Rows[0]["notes"].ToString() : notes);
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") + "Error refresh vacations resume" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns true when the day's movement list has an odd number of entries, after recording
        /// an exception for that date. An even count, including an empty list, returns false
        /// without writing anything.
        /// </summary>
        public bool CheckExceptions(string idEmployee, DateTime date, System.Collections.Generic.List<MovementDto> todayTimeMovementsList)
        {
            try
            {
                // An odd count means at least one movement has no partner. The stored exception
                // text, in Portuguese, says the employee has odd movements.
                if (todayTimeMovementsList.Count % 2 != 0)
                {
                    time.track.utils.Shared.Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "ApplicationCore (resumeWorkHours) - unable to calculate work hours because exist exceptions not trated.");
                    // The exception row refers only to the first movement's id, whichever movement
                    // is left without a partner.
                    _logic.DbMethods.addException(date, idEmployee, todayTimeMovementsList[0].IdMoviments.ToString(), "24c92363-f52f-44f1-b8c0-c10a09961cd8", 1, "O funcionário tem movimentos ímpares!");
                    return true;
                }
            }
            catch (Exception exc)
            {
                // A null list or a failing insert ends up here. The method then returns false, the
                // same result as an even count.
                time.track.utils.Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : ""), exc);
            }
            return false;
        }
   
        /// <summary>
        /// Converts the selected ids to Guids and runs RecalcData for the date range on those
        /// employees. Each item is turned into a string and parsed, so one entry that is not a Guid
        /// throws before recalculation starts. The only result then is a log entry.
        /// </summary>
        public void ReportRecalData(ArrayList selectedIdEmployees, DateTime startDate, DateTime endDate)
        {
            try
            {
                System.Collections.Generic.List<Guid> idEmployeesList = selectedIdEmployees.Cast<object>().Select(x => Guid.Parse(x.ToString())).ToList();
                RecalcData(null, "", startDate, endDate, true, null, idEmployeesList);
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : ""), ex);
            }
        }


        /// <summary>
        /// Handles the records returned by GetTaskMoviments(1, "") one at a time through the
        /// overload below. The overload catches its own errors, so one failing record does not stop
        /// the batch. A row whose date column cannot be converted, however, throws here, in this
        /// method, and ends the loop.
        /// </summary>
        public void processTaskMoviments()
        {
            try
            {
                DataTable dtTaskMoviments = _logic.DbMethods.GetTaskMoviments(1, "");
                if (dtTaskMoviments != null && dtTaskMoviments.Rows.Count > 0)
                {
                    time.track.utils.Shared.Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "Task moviments not trated: " + dtTaskMoviments.Rows.Count);

                    for (int i = 0; i < dtTaskMoviments.Rows.Count; i++)
                    {
                        processTaskMoviments(dtTaskMoviments.Rows[i]["idTaskManagementMoviments"].ToString(), dtTaskMoviments.Rows[i]["cardNumber"].ToString(), dtTaskMoviments.Rows[i]["taskNumber"].ToString(), Convert.ToDateTime(dtTaskMoviments.Rows[i]["date"]), dtTaskMoviments.Rows[i]["ip"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") ?? "", ex);
            }
        }

        /// <summary>
        /// Turns one raw task reading (card, task number, time, source IP) into a work movement.
        /// The task number is reduced to digits. The device and cost center come from the IP when a
        /// device matches it. The employee is found by card. The task is matched by code, then by
        /// barcode, or else created. The record's status becomes 1 when the movement is created and
        /// 2 when no employee matches the card; in every other case it is left as it was.
        /// </summary>
        public void processTaskMoviments(string idTaskManagementMoviments, string cardNumber, string taskNumber, DateTime date, string ip)
        {
            try
            {
                time.track.utils.Shared.Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "taskNumber before: " + taskNumber);
                // Keeps the Utils.GetNumbers output with any '%' removed. The debug lines around
                // it log the value before and after cleaning.
                taskNumber = Utils.GetNumbers(taskNumber).Replace("%", "");
                time.track.utils.Shared.Log.Debug((_logic.UseCloud ? _logic.ClientId + " " : "") + "taskNumber after: " + taskNumber);

                // Default device and cost center ids, used when no device matches the IP. The cost
                // center is also given to any task created below.
                string idDevices = "1b427d1e-48e0-43b4-b960-30020af78eaa";
               
                string idCostCenter = "623e6c22-5f51-469d-851e-818b95d5bf32";

                DataTable dtDevice = _logic.DbMethods.GetDeviceByIp(ip);
                if (dtDevice != null && dtDevice.Rows.Count > 0)
                {
                    idDevices = dtDevice.Rows[0]["idDevices"].ToString();
                    idCostCenter = dtDevice.Rows[0]["idCostCenter"].ToString();
                }

                DataTable dtEmployee = _logic.DbMethods.GetEmployeeFromCardNumberWithoutUser(cardNumber);
                if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                {
                    string taskManagementId = "";
                    // A task found by code keeps the cleaned number as its id. A task found by
                    // barcode uses its stored code instead.
                    DataTable dtTaskManagement = _logic.DbMethods.getTaskManagementByCode(taskNumber);
                    if(dtTaskManagement != null && dtTaskManagement.Rows.Count > 0)
                    {
                        taskManagementId = taskNumber;
                    }
                    else
                    {
                        //vamos buscar a tarefa pelo código de barras
                        dtTaskManagement = _logic.DbMethods.getTaskManagementByBarcodeNumber(taskNumber);
                        if(dtTaskManagement != null && dtTaskManagement.Rows.Count > 0)
                        {
                            taskManagementId = dtTaskManagement.Rows[0]["code"].ToString();
                        }
                        else
                        {
                            //vamos criar automaticamente a tarefa
                            string error = _logic.DbMethods.AddOrUpdateTaskManagement("-1", taskNumber, taskNumber, "0c478f84-30b1-4ee7-a636-295799c9be24", 1, taskNumber, "", "", Guid.Empty.ToString(),
                                Convert.ToInt32(0), Convert.ToInt32(0), Convert.ToInt32(0), 0, idCostCenter, taskNumber, "",
                                DateTime.Now.Date, "", "", null, "", "", "", "", "", "", "", "", "", "", false);
                            // A new task uses the cleaned number as code, name and barcode. A
                            // return value of "-1" counts as failure and leaves taskManagementId
                            // empty, so no movement is made.
                            if (error != "-1")
                            {
                                taskManagementId = taskNumber;
                            }
                        }
                    }

                    // With no task id there is no movement, and the record's status stays
                    // unchanged.
                    if (taskManagementId != "")
                    {
                        // The movement uses the number, id and name from the card lookup. The
                        // record is marked 1 only if NewMoviment reports success; on false its
                        // status stays unchanged.
                        if (_logic.Core.NewMoviment(idDevices, 0, date, Convert.ToInt32(dtEmployee.Rows[0]["number"]),
                            0, false, taskManagementId, false, -1, dtEmployee.Rows[0]["idEmployees"].ToString(), dtEmployee.Rows[0]["name"].ToString()))
                        {
                            _logic.DbMethods.UpdateTaskManagementMoviments(idTaskManagementMoviments, 1);
                        }
                    }
                }
                else
                {
                    // An unknown card marks the record with status 2, which differs from the
                    // success value 1.
                    _logic.DbMethods.UpdateTaskManagementMoviments(idTaskManagementMoviments, 2);
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") ?? "", ex);
            }

        }

        /// <summary>
        /// When the rejectedMovementsOutsideScheduleCreateMovementOnSchedule setting is on, finds
        /// the rejected movement in dtMovements and compares its time with the employee's schedule
        /// for that date. Depending on the result, it adds a system movement at the scheduled
        /// entry, exit or break time. A movement is added only when the matching time window has no
        /// movements yet.
        /// </summary>
        public void CheckRejectedMovementsOutsideScheduleCreateMovementOnSchedule(string idEmployees, string idMoviments, DataTable dtMovements)
        {
            try
            {
                // Starts from the global value. An employee with differentParameters set can
                // override it; if several rows match, the last one wins. GetBool falls back to
                // false when a value cannot be read.
                bool rejectedMovementsOutsideScheduleCreateMovementOnSchedule = _logic.Parameters.ParametersDto.RejectedMovementsOutsideScheduleCreateMovementOnSchedule;

                //buscar o employeeparameters neste caso
                DataTable dtEmployee = _logic.DbMethods.getEmployee(idEmployees, false);
                if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                {
                    if (Convert.ToBoolean(dtEmployee.Rows[0]["differentParameters"]))
                    {
                        DataTable dtEmployeesParameters = _logic.DbMethods.GetEmployeesParameters(idEmployees);
                        if (dtEmployeesParameters != null && dtEmployeesParameters.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtEmployeesParameters.Rows.Count; i++)
                            {
                                if (dtEmployeesParameters.Rows[i]["name"].ToString() == "rejectedMovementsOutsideScheduleCreateMovementOnSchedule")
                                {
                                    rejectedMovementsOutsideScheduleCreateMovementOnSchedule = SharedUtils.GetBool(dtEmployeesParameters.Rows[i]["value"], false);
                                }
                            }
                        }
                    }
                }

                if (rejectedMovementsOutsideScheduleCreateMovementOnSchedule)
                {
                    // Looks up the movement with a DataTable.Select filter on the quoted id. If
                    // the id is not in the table, nothing is done.
                    DataRow[] result = dtMovements.Select(string.Format("idMoviments = '{0}'", idMoviments));
                    if (result.Length > 0)
                    {

                        DateTime currentMovementTime = Convert.ToDateTime(result[0]["date"]);
                        string movimentType = result[0]["movimentType"].ToString();
                        // Gets the schedule for the movement's date. A null schedule, or
                        // EmployeeHasSchedule false, ends the method without changes.
                        var scheduleDto = _logic.Core.GetScheduleFromDate(idEmployees, currentMovementTime);

                        if (scheduleDto != null && scheduleDto.EmployeeHasSchedule)
                        {

                            // A movement earlier than the entry window adds an entry at
                            // EntryHourDate, but only if nothing exists between StartEntryHourDate
                            // and StopEntryHourDate. Example: window 08:30–09:30, scheduled entry
                            // 09:00, rejected movement at 07:10 and an empty window gives a new
                            // entry at 09:00.
                            if (currentMovementTime < scheduleDto.StartEntryHourDate)
                            {
                                //vamos ver se ja existe um movimento nesse horario
                                var moviments = _logic.Database.GetMovementListDto(new System.Collections.Generic.List<Guid>() { Guid.Parse(idEmployees) }, scheduleDto.StartEntryHourDate, scheduleDto.StopEntryHourDate, true, false);
                                if (moviments != null && moviments.Count == 0)
                                {
                                    // Created with source System, a fixed Portuguese note and the
                                    // user id read from _logic.EmployeeDetails. A missing user
                                    // there throws, and the exception is logged.
                                    _logic.Core.AddMovementDto(scheduleDto.EntryHourDate, Guid.Parse(idEmployees), time.track.utils.Enums.MovementSource.System, Oids.idMovimentsTypeEntryWork,
                                        null, "", false, false, "Movimento criado com a rejeição de um movimento fora do horário", _logic.EmployeeDetails.User.IdUsers);
                                }

                            }
                            else if (currentMovementTime > scheduleDto.StopExitHourDate)
                            {
                                // A movement later than the exit window mirrors the entry case. It
                                // checks StartExitHourDate to StopExitHourDate and adds an exit at
                                // ExitHourDate.
                                var moviments = _logic.Database.GetMovementListDto(new System.Collections.Generic.List<Guid>() { Guid.Parse(idEmployees) }, scheduleDto.StartExitHourDate, scheduleDto.StopExitHourDate, true, false);
                                if (moviments != null && moviments.Count == 0)
                                {
                                    _logic.Core.AddMovementDto(scheduleDto.ExitHourDate, Guid.Parse(idEmployees), time.track.utils.Enums.MovementSource.System, Oids.idMovimentsTypeExitWork,
                                        null, "", false, false, "Movimento criado com a rejeição de um movimento fora do horário", _logic.EmployeeDetails.User.IdUsers);
                                }
                            }
                            else if (movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53" || movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                            {
                                //ver se esta dentro dos horários para criar movimentos nos horários de refeição
                                foreach (BreakDto breakDto in scheduleDto.BreaksList)
                                {
                                    // Break checks apply only to the two listed movement types,
                                    // and only when the time lies within the working windows. Each
                                    // break is tested on its own, so a time before one break and
                                    // after another can add movements for both. Before a break's
                                    // StartEntryHourDate, an exit for break is added at
                                    // EntryHourDate. After its StopExitHourDate, an entry after
                                    // break is added at ExitHourDate.
                                    if (currentMovementTime < breakDto.StartEntryHourDate)
                                    {
                                        var moviments = _logic.Database.GetMovementListDto(new System.Collections.Generic.List<Guid>() { Guid.Parse(idEmployees) }, breakDto.StartEntryHourDate, breakDto.StopEntryHourDate, true, false);
                                        if (moviments != null && moviments.Count == 0)
                                        {
                                            _logic.Core.AddMovementDto(breakDto.EntryHourDate, Guid.Parse(idEmployees), time.track.utils.Enums.MovementSource.System, Oids.idMovimentsTypeExitForBreak,
                                                null, "", false, false, "Movimento criado com a rejeição de um movimento fora do horário", _logic.EmployeeDetails.User.IdUsers);
                                        }
                                    }
                                    else if (currentMovementTime > breakDto.StopExitHourDate)
                                    {
                                        // The window searched here is the break's exit window, and
                                        // the entry-after-break movement is placed at
                                        // ExitHourDate.
                                        var moviments = _logic.Database.GetMovementListDto(new System.Collections.Generic.List<Guid>() { Guid.Parse(idEmployees) }, breakDto.StartExitHourDate, breakDto.StopExitHourDate, true, false);
                                        if (moviments != null && moviments.Count == 0)
                                        {
                                            _logic.Core.AddMovementDto(breakDto.ExitHourDate, Guid.Parse(idEmployees), time.track.utils.Enums.MovementSource.System, Oids.idMovimentsTypeEntryAfterBreak,
                                                  null, "", false, false, "Movimento criado com a rejeição de um movimento fora do horário", _logic.EmployeeDetails.User.IdUsers);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure is logged and nothing further happens; movements added before the
                // failure remain. A failure can be an idEmployees that is not a Guid or a date
                // that cannot be converted.
                time.track.utils.Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") ?? "", ex);
            }
        }



    }
}
