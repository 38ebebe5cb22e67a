/*
 * Works out an employee's task production target, and decides and records approvals for requests.
 * RecalcTaskManagementProduction takes an index type and value from the caller, the task or a
 * per-employee override, and turns them into a fixed value or a rounded average of stored
 * production over a window of days or months. CheckApprovedOrNot reads the parameter flags and any
 * stored approval row to decide whether a request is approved. AddOrUpdateApprovals writes that
 * row through UpdateApproval and AdjustLevelOfApproval, using the same level and count rules.
 * CheckTrackingRequests keeps semicolon-separated lists of who approved or deleted a request, and
 * MailBox writes message-box entries chosen by alert type id. Every public method logs exceptions,
 * with the client id as a prefix in cloud mode, instead of rethrowing.
 */
using DataLayer;
using System;
using System.Data;
using time.track.utils;

namespace time.track.logic
{
    public partial class Core
    {        
        /// <summary>
        /// Returns the production target for one employee and task on startDate. It returns -1 only
        /// when an exception reaches the outer catch. An index type not handled by the switch
        /// returns 0.
        /// </summary>
        public double RecalcTaskManagementProduction(string idEmployees, DateTime startDate, string idTaskManagement, int taskManagementIndexType, double taskManagementIndexValue)
        {
            try
            {
                // A type of -1 means the caller has no index settings, so both values are reset to
                // 0 and then read from the task row. If the task is not found they stay 0, which
                // gives a target of 0 unless the employee row below supplies values.
                if (taskManagementIndexType== -1)
                {
                    taskManagementIndexType = 0;
                    taskManagementIndexValue = 0;
                    DataTable dtTask = _logic.DbMethods.getTaskManagementById(idTaskManagement);
                    if (dtTask != null && dtTask.Rows.Count > 0)
                    {
                        taskManagementIndexType = Convert.ToInt32(dtTask.Rows[0]["taskManagementIndexType"]);
                        taskManagementIndexValue = SharedUtils.GetDouble(dtTask.Rows[0]["taskManagementIndexValue"]);
                    }
                }
                // An employee-specific index row overrides whatever came from the caller or the
                // task, so it is read after both.
                DataTable dt = _logic.DbMethods.getEmployeesTaskManagementIndexByTaskManagement(idEmployees, idTaskManagement);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // A conversion failure here is only logged. A value assigned before the
                    // failure stays, and the rest keep their earlier settings.
                    try
                    {
                        taskManagementIndexType = Convert.ToInt32(dt.Rows[0]["taskManagementIndexType"]);
                        taskManagementIndexValue = SharedUtils.GetDouble(dt.Rows[0]["taskManagementIndexValue"]);
                    }
                     catch (Exception ex)
                    {
                        Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : ""), ex);
                    }                
                }

                double newAverage = 0;
                switch (taskManagementIndexType)
                {
                    // Type 0 uses the index value itself as the target.
                    case 0: newAverage = taskManagementIndexValue; break;
                    // Type 1 averages the stored "average" column over a window of days that ends
                    // just before startDate's day. Example: startDate 10 Mar 14:00 with value 7
                    // gives toDate 9 Mar 23:59:59 and a start of 2 Mar 00:00, because AddDays(-7)
                    // lands on 2 Mar 23:59:59 and .Date truncates it.
                    case 1:
                    {
                        int count = 0;
                        double sumAverage = 0;
                        // Subtracting one second from midnight keeps startDate's own day out of
                        // the window.
                        DateTime toDate = startDate.Date.AddSeconds(-1);
                        if (toDate != null)
                        {
                            DataTable dtTaskInsert = _logic.DbMethods.getTaskManagementProductionByDateAndIdEmployees(toDate.AddDays(-taskManagementIndexValue).Date, toDate, idEmployees);
                            if (dtTaskInsert != null && dtTaskInsert.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtTaskInsert.Rows)
                                {
                                    count++;
                                    sumAverage += SharedUtils.GetDouble(dr["average"]);
                                }
                            }
                            // With no rows the target stays 0 instead of dividing by zero.
                            // Otherwise rows averaging 4, 5 and 6 give 5.00 after rounding to two
                            // decimals.
                            if (count > 0)
                                newAverage = Math.Round(sumAverage / count,2);
                        }
                        break;
                    }
                    // Type 2 averages over whole calendar months before startDate's month. The
                    // value is cast to int, so a fractional number of months is truncated.
                    case 2:
                    {
                        int count = 0;
                        double sumAverage = 0;
                        DateTime toDate = startDate.Date;
                        // Example: startDate 15 Mar with value 3 moves to 15 Dec, then to 1 Dec.
                        // The query then runs from 1 Dec to 1 Mar minus one second, which is the
                        // last second of February.
                        toDate = toDate.AddMonths(-(int)taskManagementIndexValue);
                        toDate = new DateTime(toDate.Year, toDate.Month, 1);
                        if (toDate != null)
                        {
                            DataTable dtTaskInsert = _logic.DbMethods.getTaskManagementProductionByDateAndIdEmployees(toDate, toDate.AddMonths((int)taskManagementIndexValue).AddSeconds(-1), idEmployees);
                            if (dtTaskInsert != null && dtTaskInsert.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtTaskInsert.Rows)
                                {
                                    count++;
                                    sumAverage += SharedUtils.GetDouble(dr["average"]);
                                }
                            }
                            // Same zero-row rule and two-decimal rounding as type 1.
                            if (count > 0)
                                newAverage = Math.Round(sumAverage / count, 2);
                        }
                        break;
                    }
                }

                return newAverage;

            }
            catch (Exception ex)
            {
                Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : ""), ex);
            }
            return -1;
        }

        /// <summary>
        /// Decides whether a request of the given type counts as approved after the current action.
        /// insert marks a new request with no stored approval row yet. isToApprove says whether the
        /// calling employee is adding an approval now. Returns false if an exception is logged.
        /// </summary>
        public bool CheckApprovedOrNot(string type, string idGeneral, string idEmployeeMakesRequest, string idEmployeeForWichIsRequest, bool automaticApproval, bool insert, bool isToApprove = true)
        {
            bool approved = false;
            try
            {
                // A request someone makes for themselves skips all rules and takes the
                // automaticApproval flag as it is.
                if (idEmployeeForWichIsRequest == idEmployeeMakesRequest)
                    approved = automaticApproval;
                else
                {
                    // Starts as an empty table so the Rows.Count checks below read zero stored
                    // approvals for inserts or for an id of "-1".
                    DataTable dtApprovals = new DataTable();
                    if (!insert && idGeneral != "-1")
                        dtApprovals = _logic.DbMethods.GetApprovalsById(idGeneral);

                    // Types whose approval flag is off, and any type not listed here, are approved
                    // at once by the final else.
                    if ((type == "vacations" && _logic.Parameters.ParametersDto.ApprovalVacationsRequired) ||
                        (type == "absences" && _logic.Parameters.ParametersDto.ApprovalAbsencesRequired) ||
                        (type == "moviments" && _logic.Parameters.ParametersDto.ApprovalMovimentsRequired) ||
                        (type == "extraHours" && _logic.Parameters.ParametersDto.ApprovalExtraHoursRequired) ||
                        (type == "newEmployee" && _logic.Parameters.ParametersDto.ApprovalNewEmployeesRequired) ||
                        (type == "editEmployee" && _logic.Parameters.ParametersDto.ApprovalEditEmployeesRequired) ||
                        (type == "deleteEmployee" && _logic.Parameters.ParametersDto.ApprovalDeleteEmployeesRequired)
                        )
                    {
                        // Level mode applies only to the four types listed here. newEmployee,
                        // editEmployee and deleteEmployee go to the count branch or the default
                        // approval.
                        if (_logic.Parameters.ParametersDto.ApprovalByLevels &&
                            ((type == "vacations" && _logic.Parameters.ParametersDto.ApprovalByLevelsVacations) ||
                            (type == "absences" && _logic.Parameters.ParametersDto.ApprovalByLevelsAbsences) ||
                            (type == "moviments" && _logic.Parameters.ParametersDto.ApprovalByLevelsMoviments) ||
                            (type == "extraHours" && _logic.Parameters.ParametersDto.ApprovalByLevelsExtraHours)))
                        {
                            // A missingLevel of -1 means no custom level limit applies.
                            int currentLevel = 0;
                            int missingLevel = -1;
                            // An absence that does not need all superior levels stores a comma
                            // list of custom levels, and the last entry becomes the level that
                            // completes approval. Example: "1,3" gives missingLevel 3. A
                            // non-numeric last entry resets it to -1.
                            if (type == "absences" && idGeneral != "-1")
                            {
                                DataTable dtAbsences = _logic.DbMethods.GetAbsence(idGeneral);
                                if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                                {
                                    if (!Convert.ToBoolean(dtAbsences.Rows[0]["allSuperiorLevels"]))
                                    {
                                        string[] splLevel = dtAbsences.Rows[0]["customApprovalLevels"].ToString().Split(',');
                                        if (splLevel.Length > 0 && int.TryParse(splLevel[splLevel.Length - 1], out missingLevel))
                                        { }
                                        else
                                            missingLevel = -1;
                                    }
                                }
                            }

                            //Verificar se já foi aprovado por alguém                                
                            if (dtApprovals.Rows.Count > 0)
                                currentLevel = Convert.ToInt32(dtApprovals.Rows[0]["levelOfApproval"]);
                            // Superiors of the employee the request is for, each row carrying a
                            // level and a typeOfLevel text.
                            DataTable dtEmployeeSuperiorList = _logic.DbMethods.GetEmployeeSuperior(idEmployeeForWichIsRequest);

                            // The approver raises currentLevel only when they are a superior of
                            // the target employee at a higher level than already reached. The
                            // first matching row wins.
                            if (isToApprove)
                            {
                                foreach (DataRow dr in dtEmployeeSuperiorList.Rows)
                                {
                                    if (dr["idEmployeesSuperior"].ToString() == idEmployeeMakesRequest &&
                                        currentLevel < Convert.ToInt32(dr["level"]))
                                    {
                                        currentLevel = Convert.ToInt32(dr["level"]);
                                        break;
                                    }
                                }
                            }

                            // Maps the request type to the code searched for in typeOfLevel.
                            // extraHours keeps an empty string, and string.Contains("") is true,
                            // so every superior row counts toward its maximum.
                            string type1 = "";
                            if (type == "absences")
                                type1 = "0";
                            else if (type == "vacations")
                                type1 = "1";
                            else if (type == "moviments")
                                type1 = "2";

                            // maxLevel is the highest level among superiors who handle this type.
                            // It stays 0 when none match, and any currentLevel then passes the
                            // check.
                            int maxLevel = 0;
                            foreach (DataRow dr in dtEmployeeSuperiorList.Rows)
                            {
                                string valueType = dr["typeOfLevel"].ToString();
                                int level = Convert.ToInt32(dr["level"]);
                                if (valueType.Contains(type1) && level > maxLevel)
                                    maxLevel = level;
                            }                                

                            // Approved when the employee has no superiors, when the highest
                            // relevant level is reached, or when the custom last level is reached.
                            // Example: with custom levels "1,3" and maxLevel 5, an approver at
                            // level 3 gives currentLevel 3 and approval through missingLevel.
                            if (dtEmployeeSuperiorList.Rows.Count == 0 || (currentLevel >= maxLevel || (missingLevel > -1 && currentLevel >= missingLevel)))
                            {
                                approved = true;
                            }
                        }
                        else if (_logic.Parameters.ParametersDto.RequiredNumberOfApprovals)
                        {
                            // The global required count, which an absence record may replace with
                            // its own positive numberOfApprovalsRequired.
                            int numberOfApprovel = _logic.Parameters.ParametersDto.NumberOfApprovals;
                            if (type == "absences" && idGeneral != "-1")
                            {
                                DataTable dtAbsences = _logic.DbMethods.GetAbsence(idGeneral);
                                if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                                {
                                    if (int.TryParse(dtAbsences.Rows[0]["numberOfApprovalsRequired"].ToString(), out int val) && val > 0)
                                    {
                                        numberOfApprovel = val;
                                    }
                                }
                            }
                            // The approval being given now counts as one, added to the count
                            // already stored. Example: 2 required and 1 stored with isToApprove
                            // true gives 2 and approval.
                            int count = 0;
                            if (isToApprove)
                                count = 1;
                            if (dtApprovals.Rows.Count > 0)
                                count += Convert.ToInt32(dtApprovals.Rows[0]["numberOfApprovals"]);

                            if (count >= numberOfApprovel)
                                approved = true;
                        }
                        else
                            approved = true;
                    }
                    else
                        approved = true;

                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : ""), ex);
            }
            return approved;
        }

        /// <summary>
        /// Creates or updates the stored approval row for idGeneral, adding the approver to its
        /// list and moving its level or count. Returns -2 when the approver is already in the
        /// stored list, and 1 otherwise, including after a logged exception.
        /// </summary>
        public int AddOrUpdateApprovals(string type, string idGeneral, string idEmployeeMakesRequest, string idEmployeeForWichIsRequest, bool approved, bool isToApprove = true)
        {
            try
            {
                string idApprovals = "";
                int numberOfApprovals = 0;
                int levelOfApproval = 0;
                string listIdEmployees = "";

                DataTable dtApprovals = _logic.DbMethods.GetApprovalsById(idGeneral);
                if (dtApprovals != null && dtApprovals.Rows.Count > 0)
                {
                    DataRow dr = dtApprovals.Rows[0];
                    idApprovals = dr["idApprovals"].ToString();
                    listIdEmployees = dr["idEmployeesWhoApproved"].ToString();
                    numberOfApprovals = Convert.ToInt32(dr["numberOfApprovals"]);
                    levelOfApproval = Convert.ToInt32(dr["levelOfApproval"]);

                    // Checked before any write, so the same approver cannot advance the row a
                    // second time.
                    if (listIdEmployees.Contains(idEmployeeMakesRequest))
                        return -2;

                    // With isToApprove false, an existing row is left unchanged.
                    if (isToApprove)
                    {
                        UpdateApproval(ref listIdEmployees, idEmployeeMakesRequest, ref numberOfApprovals, ref levelOfApproval, type, idEmployeeForWichIsRequest, approved, idGeneral);
                        _logic.DbMethods.UpdateApprovals(idApprovals, listIdEmployees, numberOfApprovals, levelOfApproval, approved);
                    }
                }
                else
                {
                    // A new row is always inserted, even when isToApprove is false. In that case
                    // the list stays empty and the count stays 0.
                    if (isToApprove)
                    {
                        listIdEmployees = idEmployeeMakesRequest;
                        UpdateApproval(ref listIdEmployees, idEmployeeMakesRequest, ref numberOfApprovals, ref levelOfApproval, type, idEmployeeForWichIsRequest, approved, idGeneral);
                    }
                    else if (_logic.Parameters.ParametersDto.ApprovalByLevels &&type == "absences" && _logic.Parameters.ParametersDto.ApprovalByLevelsAbsences)
                    {
                        // Without an approver, only the custom-level skip in AdjustLevelOfApproval
                        // can move the starting level, and only for absences that are not
                        // approved.
                        AdjustLevelOfApproval(type, idGeneral, ref levelOfApproval, approved);
                    }
                    _logic.DbMethods.AddApprovals(type, idGeneral, listIdEmployees, numberOfApprovals, levelOfApproval, approved);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : ""), ex);
            }
            return 1;
        }

        /// <summary>
        /// Appends the approver to the semicolon-separated list, then advances either the level
        /// (level mode for this type) or the count (count mode). Level mode is checked first, so
        /// when both are on only the level moves.
        /// </summary>
        private void UpdateApproval(ref string listIdEmployees, string idEmployeeMakesRequest, ref int numberOfApprovals, ref int levelOfApproval, string type, string idEmployeeForWichIsRequest, bool approved, string idGeneral)
        {
            if (!string.IsNullOrEmpty(listIdEmployees))
                listIdEmployees += ";";
            listIdEmployees += idEmployeeMakesRequest;

            if (IsApprovalByLevelsRequired(type, false))
                AdjustLevelOfApproval(type, idGeneral, ref levelOfApproval, approved, idEmployeeMakesRequest, idEmployeeForWichIsRequest);
            else if (_logic.Parameters.ParametersDto.RequiredNumberOfApprovals)
                numberOfApprovals++;
        }
        /// <summary>
        /// With numberOfApprovals true, count mode also counts as needing per-person tracking. The
        /// false form checks level mode alone. Unlike CheckApprovedOrNot, this does not look at the
        /// per-type approval-required flags.
        /// </summary>
        private bool IsApprovalByLevelsRequired(string type, bool numberOfApprovals)
        {
            return (_logic.Parameters.ParametersDto.ApprovalByLevels && 
                ((type == "vacations" && _logic.Parameters.ParametersDto.ApprovalByLevelsVacations) ||
                (type == "absences" && _logic.Parameters.ParametersDto.ApprovalByLevelsAbsences) ||
                (type == "moviments" && _logic.Parameters.ParametersDto.ApprovalByLevelsMoviments) || 
                (type == "extraHours" && _logic.Parameters.ParametersDto.ApprovalByLevelsExtraHours)))
                || (numberOfApprovals && _logic.Parameters.ParametersDto.RequiredNumberOfApprovals);
        }

        /// <summary>
        /// Raises levelOfApproval to the approver's superior level when both ids are given. Then,
        /// for an absence that is not approved and has custom levels, it moves the level up past
        /// levels that are not in the list.
        /// </summary>
        private void AdjustLevelOfApproval(string type, string idGeneral, ref int levelOfApproval, bool approved, string idEmployeeMakesRequest = null, string idEmployeeForWichIsRequest = null)
        {
            // Only the first superior row for the approver that sits above the current level is
            // used. A lower or equal level leaves the value unchanged.
            if (!string.IsNullOrEmpty(idEmployeeMakesRequest) && !string.IsNullOrEmpty(idEmployeeForWichIsRequest))
            {
                DataTable dtEmployeeSuperiorList = _logic.DbMethods.GetEmployeeSuperior(idEmployeeForWichIsRequest);
                foreach (DataRow dr in dtEmployeeSuperiorList.Rows)
                {
                    if (dr["idEmployeesSuperior"].ToString() == idEmployeeMakesRequest && levelOfApproval < Convert.ToInt32(dr["level"]))
                    {
                        levelOfApproval = Convert.ToInt32(dr["level"]);
                        break;
                    }
                }
            }

            // The skip runs only for absences with a real id and approved false.
            if (type == "absences" && idGeneral != "-1" && !approved)
            {
                DataTable dtAbsences = _logic.DbMethods.GetAbsence(idGeneral);
                if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                {
                    if (!Convert.ToBoolean(dtAbsences.Rows[0]["allSuperiorLevels"]))
                    {
                        string levels = dtAbsences.Rows[0]["customApprovalLevels"].ToString();
                        // Advances until the next level number appears in the stored text, with a
                        // cap of 20. Example: with levels "1,3" and level 1, "2" is absent so the
                        // level becomes 2; "3" is present, so it stops at 2.
                        while (!levels.Contains((levelOfApproval + 1).ToString()) && levelOfApproval < 20)
                            levelOfApproval++;
                    }
                }
            }
        }

        /// <summary>
        /// Records who approved or deleted a tracked request, and an empty approver id falls back
        /// to the logged-in employee. The first call for idGeneral creates the tracking row. Later
        /// calls change it only when approved or delete is set.
        /// </summary>
        public void CheckTrackingRequests(string idGeneral, string type, string idEmployee, bool approved, bool delete, string idEmployeeApproveReject = "")
        {
            try
            {
                idEmployeeApproveReject = string.IsNullOrEmpty(idEmployeeApproveReject) ? _logic.EmployeeDetails.Employee.IdEmployees.ToString() : idEmployeeApproveReject;
                DataTable dtTrackingRequests = _logic.DbMethods.getTrackingRequestsByIdGeneral(idGeneral);
                if (dtTrackingRequests != null && dtTrackingRequests.Rows.Count > 0)
                {
                    string idTrackingRequests = dtTrackingRequests.Rows[0]["idTrackingRequests"].ToString();
                    string listEmployeesApproved = dtTrackingRequests.Rows[0]["idEmployeesApprovedRejected"].ToString();
                    string listEmployeesDeleted = dtTrackingRequests.Rows[0]["idEmployeesDeleted"].ToString();

                    if (approved | delete)
                    {
                        UpdateApprovalAndDeletion(type, approved, delete, idEmployeeApproveReject, idTrackingRequests, ref listEmployeesApproved, ref listEmployeesDeleted);
                    }
                }
                else
                {
                    // The new row stores the approver id and the current time before
                    // HandleNewTrackingRequest sets its flags.
                    string idTrackingRequests = _logic.DbMethods.addTrackingRequests(type, idGeneral, idEmployee, DateTime.Now, idEmployeeApproveReject);
                    HandleNewTrackingRequest(idTrackingRequests, approved, delete, idEmployeeApproveReject);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : ""), ex);
            }
        }

        /// <summary>
        /// In level or count mode every distinct approver or deleter is appended. Otherwise only
        /// the first one is recorded, and later calls leave a non-empty list alone.
        /// </summary>
        private void UpdateApprovalAndDeletion(string type, bool approved, bool delete, string idEmployeeApproveReject, string idTrackingRequests, ref string listEmployeesApproved, ref string listEmployeesDeleted)
        {
            if (IsApprovalByLevelsRequired(type, true))
            {
                if (approved && !listEmployeesApproved.Contains(idEmployeeApproveReject))
                {
                    UpdateListAndDb(ref listEmployeesApproved, idEmployeeApproveReject, idTrackingRequests, approved, true);
                }
                if (delete && !listEmployeesDeleted.Contains(idEmployeeApproveReject))
                {
                    UpdateListAndDb(ref listEmployeesDeleted, idEmployeeApproveReject, idTrackingRequests, delete, false);
                }
            }
            else
            {
                if (approved && string.IsNullOrEmpty(listEmployeesApproved))
                {
                    UpdateListAndDb(ref listEmployeesApproved, idEmployeeApproveReject, idTrackingRequests, approved, true);
                }
                if (delete && string.IsNullOrEmpty(listEmployeesDeleted))
                {
                    UpdateListAndDb(ref listEmployeesDeleted, idEmployeeApproveReject, idTrackingRequests, delete, false);
                }
            }
        }

        /// <summary>
        /// Marks a newly created tracking row. Deletion runs after approval and writes approved
        /// "false", so when both flags are set the row ends up not approved and deleted.
        /// </summary>
        private void HandleNewTrackingRequest(string idTrackingRequests, bool approved, bool delete, string idEmployeeApproveReject)
        {
            if (approved)
            {
                _logic.DbMethods.updateTrackingRequestsApproved(idTrackingRequests, "true", idEmployeeApproveReject, DateTime.Now);
            }
            if (delete)
            {
                _logic.DbMethods.updateTrackingRequestsApproved(idTrackingRequests, "false", idEmployeeApproveReject, DateTime.Now);
                _logic.DbMethods.updateTrackingRequestsDeleted(idTrackingRequests, "true", idEmployeeApproveReject, DateTime.Now);
            }
        }

        /// <summary>
        /// Appends the id to the list with a ';' separator, then writes the whole list and the
        /// status to the approved or the deleted columns, as isApproval chooses. The status is
        /// written as bool.ToString text.
        /// </summary>
        private void UpdateListAndDb(ref string list, string idEmployeeApproveReject, string idTrackingRequests, bool status, bool isApproval)
        {
            if (!string.IsNullOrEmpty(list))
                list += ";";
            list += idEmployeeApproveReject;

            if (isApproval)
            {
                _logic.DbMethods.updateTrackingRequestsApproved(idTrackingRequests, status.ToString(), list, DateTime.Now);
            }
            else
            {
                _logic.DbMethods.updateTrackingRequestsDeleted(idTrackingRequests, status.ToString(), list, DateTime.Now);
            }
        }

        /// <summary>
        /// Writes one message-box entry for an employee, with text chosen by the alert type id, and
        /// an id that matches no branch writes nothing. The last AddMailBox argument is false for
        /// the first group and true for the others.
        /// </summary>
        public void MailBox(string idEmployee, string idAlertsType, DateTime occurrenceDate, string strApprovedDeleted)
        {
            try
            {
                // Each of these three ids picks its own request word. The message reports the
                // request with strApprovedDeleted and the formatted date, and needs no employee
                // lookup.
                if (idAlertsType == "b73c72d0-0f94-44cd-8a1c-74c43cf1f3fc" ||
                idAlertsType == "9b2888f4-b719-4c9c-9201-3964eab4e3e6" ||
                idAlertsType == "48dedf33-5a46-4842-a112-01c15a3f46bb")
                {
                    string text = "ausência/movimento/férias";

                    if (idAlertsType == "b73c72d0-0f94-44cd-8a1c-74c43cf1f3fc")
                        text = "ausência";
                    else if (idAlertsType == "9b2888f4-b719-4c9c-9201-3964eab4e3e6")
                        text = "movimento";
                    else if (idAlertsType == "48dedf33-5a46-4842-a112-01c15a3f46bb")
                        text = "férias";

                    string message = $"O seu pedido de {text} foi {strApprovedDeleted} no dia {Utils.DateTimeToString(occurrenceDate)}";

                    _logic.DbMethods.AddMailBox(idEmployee, idAlertsType, occurrenceDate, message, false);
                }
                else if (idAlertsType == "c843159b-7162-46b3-93fa-6620b5e95190" ||
                    idAlertsType == "6534b33a-e945-432a-90fa-645669c3eb03" ||
                    idAlertsType == "520c60be-a294-4a5d-a37a-e2b20fafb567")
                {
                    // For this group the employee's name and number are read first, and if the
                    // employee is not found no entry is written.
                    DataTable dtEmp = _logic.DbMethods.getEmployee(idEmployee, false);
                    if (dtEmp != null && dtEmp.Rows.Count > 0)
                    {
                        string text = "ausência/movimento/férias";

                        if (idAlertsType == "c843159b-7162-46b3-93fa-6620b5e95190")
                            text = "ausência";
                        else if (idAlertsType == "6534b33a-e945-432a-90fa-645669c3eb03")
                            text = "movimento";
                        else if (idAlertsType == "520c60be-a294-4a5d-a37a-e2b20fafb567")
                            text = "férias";

                        string message = $"O funcionário {dtEmp.Rows[0]["name"].ToString()}, com o número {dtEmp.Rows[0]["number"].ToString()} submeteu um pedido de {text} na data {Utils.DateTimeToString(occurrenceDate)}";

                        _logic.DbMethods.AddMailBox(idEmployee, idAlertsType, occurrenceDate, message, true);
                    }
                }
                else if (idAlertsType == "08d8268f-7d1f-4cc5-9380-0238302a9f21")
                {
                    // This id uses a fixed férias word and the same name-and-number lookup.
                    DataTable dtEmp = _logic.DbMethods.getEmployee(idEmployee, false);
                    if (dtEmp != null && dtEmp.Rows.Count > 0)
                    {
                        string text = "férias";
                        string message = $"O funcionário {dtEmp.Rows[0]["name"].ToString()}, com o número {dtEmp.Rows[0]["number"].ToString()} desmarcou um dia de {text} na data {Utils.DateTimeToString(occurrenceDate)}";

                        _logic.DbMethods.AddMailBox(idEmployee, idAlertsType, occurrenceDate, message, true);
                    }
                }
                else if (idAlertsType == "employees")
                {
                    // For "employees", the strApprovedDeleted text goes in brackets inside the
                    // message instead of serving as an outcome word.
                    DataTable dtEmp = _logic.DbMethods.getEmployee(idEmployee, false);
                    if (dtEmp != null && dtEmp.Rows.Count > 0)
                    {
                        string message = $"O funcionário {dtEmp.Rows[0]["name"].ToString()}, com o número {dtEmp.Rows[0]["number"].ToString()} submeteu um pedido de alteração de dados ({strApprovedDeleted}) na data {Utils.DateTimeToString(occurrenceDate)}";

                        _logic.DbMethods.AddMailBox(idEmployee, idAlertsType, occurrenceDate, message, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : ""), ex);
            }
        }
    }
}
