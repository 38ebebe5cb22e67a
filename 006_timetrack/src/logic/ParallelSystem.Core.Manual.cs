/*
 * Classifies clock movements by work code and records them through AddMovement or UpdateMovement,
 * using type ids that are hard-coded as strings. It also decides whether a raw movement should be
 * dropped: IgnoreMinInterval checks how close it is to its neighbours, and IsDuplicatedMoviment
 * checks for an existing record at the same time. CheckIfTaskAsEmployee handles the case where a
 * task code is punched like an employee badge. It attaches that code to the latest real employee
 * movement and feeds the result back through NewMoviment. Every method reads its thresholds from
 * _logic.Parameters.ParametersDto and reaches the database only through _logic.DbMethods.
 */
#region

using System;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using static time.track.utils.Shared;

#endregion

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Returns true only when each step succeeds: the feature flag is on, enrollNumber matches
        /// a task record, a recent movement exists, and its work code update returns zero or more.
        /// Every other path, including the flag being off, reaches the warning log below and
        /// returns false.
        /// </summary>
        private bool CheckIfTaskAsEmployee(string enrollNumber, DateTime movementDate)
        {
            if (_logic.Parameters.ParametersDto.TasksAreExportedAsEmployees)
            {
                var dtEmployee = _logic.DbMethods.getTaskManagementByCode(enrollNumber);
                if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                {
                    // Asks for one movement from devices other than task devices, in the window
                    // that ends at movementDate and starts ToleranceForAssigningTasksToEmployees
                    // seconds earlier. With a tolerance of 30 and a movement at 10:00:30, the
                    // window is 10:00:00 to 10:00:30.
                    var dt = _logic.DbMethods.GetLastMovimentsExclusiveOfTaskdevices(1,
                       movementDate.AddSeconds(-_logic.Parameters.ParametersDto.ToleranceForAssigningTasksToEmployees),
                        movementDate);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The work code is saved first, so the NewMoviment call below only runs
                        // once the stored row already carries enrollNumber.
                        if (_logic.DbMethods.updateMovimentWorkCode(dt.Rows[0]["idMoviments"].ToString(), enrollNumber) >= 0)
                        {
                            // Re-processes the matched row with its own device, date, number,
                            // employee id and name, and passes enrollNumber in the work code
                            // position.
                            NewMoviment(
                                dt.Rows[0]["device"].ToString(),
                                0,
                                Convert.ToDateTime(dt.Rows[0]["date"]),
                                Convert.ToInt32(dt.Rows[0]["number"]),
                                0,
                                false,
                                enrollNumber,
                                true,
                                -1,
                                dt.Rows[0]["idEmployees"].ToString(),
                                dt.Rows[0]["name"].ToString());

                            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Moviment from employee " + dt.Rows[0]["number"].ToString() + " updated to WorkCode " + enrollNumber +
                                       " on date " + dt.Rows[0]["date"].ToString());
                            return true;

                        }
                    }
                }
            }

            AddLogInformation("Error selecting employee id from database in enrollNumber: " + enrollNumber.ToString(), 1);

            return false;
        }

        /// <summary>
        /// Picks one of two movement type ids from the work code alone and records the movement
        /// with it. When update is true, the existing movement at movementDate is changed;
        /// otherwise a new one is added under the schedule. enrollNumber is only used for logging.
        /// </summary>
        public bool ProcessTimeMovementsClassifiedWithWorkCode(string enrollNumber, string workCode, bool update, DateTime movementDate, string idEmployees, string nameEmployee, ScheduleDto schedule, string idDevice, int tnaEvent)
        {
            Log.Debug("Movement (entry/exit) classified with work code " + enrollNumber);
            string idMoviments;
            // Only the single-character strings "1", "3", "5", "7" and "9" take this branch. Any
            // other value, such as "2", "11" or an empty string, takes the else branch.
            if (workCode == "1" || workCode == "3" || workCode == "5" || workCode == "7" || workCode == "9")
            {
                if (update)
                {

                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "classified with task scheduleIN");

                    idMoviments = UpdateMovement(movementDate, idEmployees, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce",  schedule, null);
                }
                else
                {
                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "classified with task scheduleIN");
                    idMoviments = AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(),
                        "47dbbf47-5a16-4c7b-85eb-f85f88e83cce", idDevice, "", "Employee -" + nameEmployee + " task classified: " + movementDate.ToString(), workCode, tnaEvent);
                }
            }
            else
            {
                if (update)
                {
                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "classified with task scheduleOUT");
                    idMoviments = UpdateMovement(movementDate, idEmployees, "15fdeb65-f005-4af2-bce3-b65007b2044a",  schedule, null);
                }
                else
                {

                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "classified with task scheduleOUT");
                    idMoviments = AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(),
                        "15fdeb65-f005-4af2-bce3-b65007b2044a", idDevice, "", "Employee -" + nameEmployee + " task classified: " + movementDate.ToString(), workCode, tnaEvent);
                }

            }

            // AddMovement and UpdateMovement report failure as "-1", "" or "0". Only a real id
            // gets the manual-classification flag, and only then does the method return true.
            if (idMoviments != "-1" && idMoviments != "" && idMoviments != "0")
            {
                _logic.DbMethods.updateManualyClassified(idMoviments);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether a work-code punch opens or closes an exterior task, based on the
        /// employee's last exterior-work movement before movementDate. Each path that records
        /// anything returns true, so the result carries no failure information.
        /// </summary>
        public bool ProcessTaskMovement(string idEmployees, string workCode, DateTime movementDate, string idDevice, string nameEmployee, ScheduleDto schedule, int tnaEvent, bool update)
        {
            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "workCode: " + workCode);
            DataTable dtLastMoviments = _logic.DbMethods.GetLastMovimentFromDateTimeExteriorWork(1, idEmployees, movementDate);

            if (dtLastMoviments.Rows.Count > 0)
            {
                var lastMovDate = Convert.ToDateTime(dtLastMoviments.Rows[0]["date"]);
                // A last movement that falls outside the schedule's day is discarded, but only if
                // the new movement comes after StartOfDay. Example: the last movement is yesterday
                // at 17:00, today's day starts at 06:00, and the punch is at 08:00, so the
                // employee is treated as having no open task.
                if (lastMovDate < schedule.StartOfDay || lastMovDate > schedule.EndOfDay)
                {
                    if (movementDate > schedule.StartOfDay)
                    {
                        dtLastMoviments.Rows.Clear();
                    }
                }
            }

            // With no usable previous movement, the punch always becomes the start type id.
            if (dtLastMoviments.Rows.Count == 0)
            {
                if (update)
                {
                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "updateMove(schedule.IdSchedules.ToString(), date, idEmployee, logic.Oids.oidMovimentsTypeTaskStart);");
                    UpdateMovement(movementDate, idEmployees, "84d060d0-e5a8-45f9-b867-5f3553d9418c", schedule, null);
                }
                else
                {
                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "workExteriorIN");
                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), "84d060d0-e5a8-45f9-b867-5f3553d9418c",
                        idDevice, "", "Employee -" + nameEmployee + " Work exterior IN on date: " + movementDate.ToString(), workCode, tnaEvent);
                }
                return true;
            }

             var lastMovimentType = dtLastMoviments.Rows[0]["movimentType"].ToString();
             var lastWorkCode = dtLastMoviments.Rows[0]["workCode"].ToString();
             // True when the last movement's work code equals the new one; a repeat punch of the
             // same code lands in this branch.
             var isWorkCodeDiffrent = lastWorkCode == workCode;
             // The previous movement counts as a finish marker when its type is either of these
             // two ids. One of them is the same id this method writes when it starts a task.
             var isTaskFinish = (lastMovimentType == "9143b070-d77b-4109-9998-0f3fa0d3e3f6" || lastMovimentType == "84d060d0-e5a8-45f9-b867-5f3553d9418c");
            if (isWorkCodeDiffrent)
            {
                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + (isTaskFinish ? "task stop" : "task start"));

                if (update)
                {
                    // When the previous type counts as a finish marker, the repeat punch is
                    // written with the closing type id; otherwise it is written with the start id.
                    UpdateMovement(movementDate, idEmployees,
                        isTaskFinish ? "414bd01e-d4f4-4873-a2f2-30b748b36440" : "84d060d0-e5a8-45f9-b867-5f3553d9418c",
                        schedule, null);
                }
                else
                {
                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), isTaskFinish ? "414bd01e-d4f4-4873-a2f2-30b748b36440" : "84d060d0-e5a8-45f9-b867-5f3553d9418c",
                        idDevice,
                        "",
                        "Employee - " + nameEmployee + " Work exterior " + (isTaskFinish ? "OUT" : "IN") +
                        " on date: " + movementDate.ToString(), workCode, tnaEvent);
                }

                // When TimeIgnoreTaskMovs is above zero, a window of that many minutes ending at
                // movementDate is checked. If it holds more than one work-code movement, every row
                // in it is marked ignored, including the one just written. With 5 minutes and a
                // punch at 10:00, the window is 09:55 to 10:00.
                if (_logic.Parameters.ParametersDto.TimeIgnoreTaskMovs > 0)
                {
                    var dtLastEmpMoviments =
                        _logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployees,
                            movementDate.AddMinutes(-_logic.Parameters.ParametersDto.TimeIgnoreTaskMovs),
                            movementDate);

                    if (dtLastEmpMoviments.Rows.Count > 1)
                    {
                        foreach (DataRow row in dtLastEmpMoviments.Rows)
                            _logic.DbMethods.setMovimentIgnored(row["idMoviments"].ToString(), true);
                    }
                }

                return true;
            }

            // A different work code arriving while the previous movement is a finish marker closes
            // the previous task before the new one starts.
            if (isTaskFinish)
            {
                //Fecho a wrk EXterior
                var aux = movementDate.AddSeconds(-1);

                // The closing movement is stamped one second before the new punch and carries the
                // previous work code, so it sorts before the new start. It is always added, never
                // updated, even when update is true, and it is skipped when simultaneous tasks are
                // allowed.
                if (!_logic.Parameters.ParametersDto.AllowMultipleTasksSimultaneously)
                {
                    AddMovement(aux, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), "414bd01e-d4f4-4873-a2f2-30b748b36440",
                    idDevice,
                    "",
                    "Employee - " + nameEmployee + " Work exterior OUT on date: " + movementDate.ToString(),
                    lastWorkCode, tnaEvent);
                }

                // Runs the same ignore-window check as above, but ends the window at the
                // one-second-earlier closing time.
                if (_logic.Parameters.ParametersDto.TimeIgnoreTaskMovs > 0)
                {
                    var dtLastEmpMoviments =
                        _logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployees,
                            aux.AddMinutes(-_logic.Parameters.ParametersDto.TimeIgnoreTaskMovs), aux);

                    if (dtLastEmpMoviments.Rows.Count > 1)
                    {
                        foreach (DataRow row in dtLastEmpMoviments.Rows)
                            _logic.DbMethods.setMovimentIgnored(row["idMoviments"].ToString(), true);
                    }
                }

            }
            // Every path that reaches here records the new work code as a task start, whether or
            // not a closing movement was written.
            Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Task Start");

            if (update)
            {
                UpdateMovement(movementDate, idEmployees, "84d060d0-e5a8-45f9-b867-5f3553d9418c", schedule, null);
            }
            else
            {
                AddMovement(movementDate, idEmployees, nameEmployee, schedule.IdSchedules.ToString(), "84d060d0-e5a8-45f9-b867-5f3553d9418c",
                    idDevice,
                    "",
                    "Employee - " + nameEmployee + " Work exterior IN on date: " + movementDate.ToString(), workCode, tnaEvent);
            }
            return true;
        }

        /// <summary>
        /// Maps type 0 to Debug, 1 to Warn and 2 to Fatal, and sends any other value to Info. A
        /// non-empty ClientId is prefixed to each message.
        /// </summary>
        public void AddLogInformation(string text, int type)
        {
            const int information = 0;
            const int warnning = 1;
            const int exception = 2;
            switch (type)
            {
                case information:
                    Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + text);
                    break;
                case warnning:
                    Log.Warn((_logic.ClientId != "" ? _logic.ClientId + " " : "") + text);
                    break;
                case exception:
                    Log.Fatal((_logic.ClientId != "" ? _logic.ClientId + " " : "") + text);
                    break;
                default:
                    Log.Info((_logic.ClientId != "" ? _logic.ClientId + " " : "") + text);
                    break;
            }
        }

        /// <summary>
        /// Returns true when date falls within TimeBetweenMovs minutes of either the given previous
        /// movement or the next stored movement, boundaries included. If either table is null,
        /// neither side is checked and the result is false.
        /// </summary>
        public bool IgnoreMinInterval(string idEmployee, DateTime date, DataTable lastMov)
        {
            DataTable nextMov = _logic.DbMethods.GetNextMovimentFromDateTime(1, idEmployee, date);

            if (lastMov != null && nextMov != null)
            {
                if (lastMov.Rows.Count != 0)
                {
                    DateTime dateLastMov = Convert.ToDateTime(lastMov.Rows[0]["date"]);
                    // With TimeBetweenMovs at 2 and the last movement at 08:00, any date up to and
                    // including 08:02 is ignored.
                    DateTime newDateLastMov = dateLastMov.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenMovs);

                    if (date <= newDateLastMov)
                    {
                        Log.Debug("ApplicationCore (NewMoviment) - Ignored Moviment - time bettween movs(" + _logic.Parameters.ParametersDto.TimeBetweenMovs.ToString() + ") DateMOV ->" + date.ToString() +
                                    " || lastMovDate ->" + dateLastMov.ToString());
                        return true;
                    }
                }

                if (nextMov.Rows.Count != 0)
                {
                    DateTime dateNextMov = Convert.ToDateTime(nextMov.Rows[0]["date"]);
                    // With TimeBetweenMovs at 2 and the next movement at 08:10, any date from
                    // 08:08 onward is ignored. The check uses only the lower bound, so a date
                    // later than the next movement is also ignored.
                    DateTime newDateNextMov = dateNextMov.AddMinutes(-_logic.Parameters.ParametersDto.TimeBetweenMovs);

                    if (date >= newDateNextMov)
                    {
                        Log.Debug("ApplicationCore (NewMoviment) - Ignored Moviment Next - time bettween movs(" + _logic.Parameters.ParametersDto.TimeBetweenMovs.ToString() + ") DateMOV ->" + date.ToString() +
                            " || nextMovDate ->" + dateNextMov.ToString());
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// An employee id of "0" is never treated as a duplicate, and no query is made for it.
        /// Otherwise, checkAll selects which of the two database lookups is used. Any returned row
        /// counts as a duplicate, while a null table counts as no duplicate.
        /// </summary>
        public bool IsDuplicatedMoviment(DateTime date, string idEmployee, bool checkAll = false)
        {
            if (idEmployee == "0")
            {
                return false;
            }
            DataTable dtMoviment;

            if (checkAll)
            {
                dtMoviment = _logic.DbMethods.GetMovimentInDB(idEmployee, date);
            }
            else
            {
                dtMoviment = _logic.DbMethods.GetMoviment(idEmployee, date);
            }

            if (dtMoviment != null && dtMoviment.Rows.Count > 0)
            {
                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "IsDuplicatedMoviment has return true");
                return true;
            }
            else
            {
                Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "IsDuplicatedMoviment has return false");
                return false;
            }
        }
    }
}
