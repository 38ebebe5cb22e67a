/*
 * Sorts employees into the IN, LATE, LATEOUT, ONBREAK, FAULTS, VACANCIES, ABCENSES, EXTRAHOURS and
 * Others lists for the current moment and stores them through addStatisticsToDB. calcStatistics
 * drives each run. It resets the nine lists on _logic.Core, loads today's day information, appends
 * its schedule operations to the shared Operations list through AddNewOperations, and uses the
 * sorted operations to choose which schedules to skip. LoadEmployeesInfoBasedOnTheLastMovs then
 * reads each controlled employee's latest movement since the schedule's day-change hour, compares
 * it with the schedule's entry window and fills the lists in place. A fixed precedence pass
 * removes each id from lower-ranked lists before saving, while isEmployeeOnAbcence and
 * RemoveEmployeesOnAbsencesOrOnVacations check one day's absence and vacation records.
 */
using DataLayer;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using Microsoft.ApplicationBlocks.Data;
using ClosedXML.Excel;

using time.track.logic.Dtos;
using SharedUtils = time.track.logic.utils.SharedUtils;

using static time.track.utils.Shared;
using Newtonsoft.Json;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Fills the ref lists in place and never reassigns any of them, so the caller's list
        /// objects receive the results. schedulesUnfinished is changed as well: every schedule
        /// whose Id appears in notStartedSchedulesCoreId is removed from it. Ids are added as
        /// strings. The ABCENSES and FAULTS lists passed in are read, and FAULTS loses an employee
        /// once a qualifying movement is found.
        /// </summary>
        public void LoadEmployeesInfoBasedOnTheLastMovs(ArrayList schedulesUnfinished, ArrayList notStartedSchedulesCoreId, DateTime dateToday,
            ref ArrayList employeesIN, ref ArrayList employeesLATE, ref ArrayList employeesLATEOUT, ref ArrayList employeesONBREAK,
            ref ArrayList employeesFAULTS, ref ArrayList employeesVACANCIES, ref ArrayList employeesABCENSES,
            ref ArrayList employeesEXTRAHOURS, ref ArrayList employeesOthers)
        {
            // Holds the employees the statistics cover: enabled, with one of the three listed
            // approval types. Each schedule loop removes an employee from this list the first time
            // it handles them, so an employee listed in several schedules is classified by the
            // first schedule reached. Whoever is left is classified by the final loop from today's
            // movements. Guid.Parse throws a FormatException for a schedule employee id that is
            // not a GUID.
            var employeesControlled = _logic.AuxiliarTables.Employees.Where(x => x.Enable && (x.TypeOfApproval == TypeOfApproval.Habilitado || x.TypeOfApproval == TypeOfApproval.Conformado || x.TypeOfApproval == TypeOfApproval.ConformadoAutomatico)).Select(x => x.IdEmployees).ToList();

            // clone the list
            var scheds = new ArrayList();
            // The loop iterates this copy because it removes items from schedulesUnfinished, and
            // changing an ArrayList while enumerating it makes the enumerator throw
            // InvalidOperationException.
            scheds.AddRange(schedulesUnfinished);

            foreach (CoreSchedules coreSchedules in scheds)
            {
                foreach (int id in notStartedSchedulesCoreId)
                {
                    // One matching id is enough to drop the schedule from the caller's list, hence
                    // the break.
                    if (coreSchedules.Id == id)
                    {
                        schedulesUnfinished.Remove(coreSchedules);
                        break;
                    }
                }
            }

            foreach (CoreSchedules coreSchedules in schedulesUnfinished)
            {
                // Schedules with no rows are skipped entirely, which leaves their employees in
                // employeesControlled for the final loop.
                if (coreSchedules.Schedule.Rows.Count > 0)
                {
                    // The work day starts at midnight of the schedule date unless hourToChangeDay
                    // converts. A missing or unconvertible value is logged, and midnight is kept.
                    DateTime dateToChangeTheWorkDay = new DateTime(coreSchedules.Date.Year, coreSchedules.Date.Month, coreSchedules.Date.Day, 0, 0, 0);
                    try
                    {
                        dateToChangeTheWorkDay = Convert.ToDateTime(coreSchedules.Schedule.Rows[0]["hourToChangeDay"]);
                    }
                    catch(Exception ex)
                    {
                        Log.Error((_logic.UseCloud ? _logic.ClientId : "") + "Error: hourToChangeDay not defined. Use default (00:00)", ex);
                    }
                    // Only the time of day is taken from hourToChangeDay and placed on the
                    // schedule date. For example, a value at 04:00 on a schedule dated day D gives
                    // D at 04:00, which then starts every movement query for this schedule.
                    dateToChangeTheWorkDay = new DateTime(coreSchedules.Date.Year, coreSchedules.Date.Month,
                        coreSchedules.Date.Day, dateToChangeTheWorkDay.Hour, dateToChangeTheWorkDay.Minute, dateToChangeTheWorkDay.Second);


                    // Schedules flagged isento have no entry window. An employee counts as IN only
                    // if the last movement since the day-change hour is one of the two movement
                    // type ids mapped to IN here and is dated on dateToday's day. Every other
                    // case, including no movements at all, goes to Others, and the continue skips
                    // the entry-window logic.
                    if (Convert.ToBoolean(coreSchedules.Schedule.Rows[0]["isento"]))
                    {
                        foreach (string idEmployee in coreSchedules.Employees)
                        {
                            if (employeesControlled.Contains(Guid.Parse(idEmployee)))
                            {
                                employeesControlled.Remove(Guid.Parse(idEmployee));
                                bool addToother = true;

                                // Covers movements from the work-day start up to now. The code
                                // takes the last row of the result as the one that decides the
                                // state.
                                DataTable dtLastMov = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee,
                                    dateToChangeTheWorkDay, DateTime.Now, false);
                                if (dtLastMov != null && dtLastMov.Rows.Count != 0)
                                {
                                    string movementType = dtLastMov.Rows[dtLastMov.Rows.Count - 1]["movimentType"].ToString();
                                    DateTime dateLastMov = Convert.ToDateTime(dtLastMov.Rows[dtLastMov.Rows.Count - 1]["date"]);
                                    if (movementType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" || movementType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                                    {
                                        if (dateLastMov.Date == dateToday.Date)
                                        {
                                            employeesIN.Add(idEmployee);
                                            addToother = false;
                                        }
                                    }
                                }

                                if (addToother)
                                {
                                    employeesOthers.Add(idEmployee);
                                }
                            }
                        }

                        continue;
                    }

                    DateTime entryHour = Convert.ToDateTime(coreSchedules.Schedule.Rows[0]["entryHour"]);
                    // Builds the entry window. entryHourFrom is entryHour's time of day on the
                    // schedule date; the window opens startEntryHour earlier and closes
                    // stopEntryHour later, each read as a duration from its time of day. Example:
                    // entryHour 09:00, startEntryHour 00:30 and stopEntryHour 00:15 give a window
                    // from 08:30 to 09:15.
                    DateTime entryHourFrom = new DateTime(coreSchedules.Date.Year, coreSchedules.Date.Month, coreSchedules.Date.Day, entryHour.Hour, entryHour.Minute, entryHour.Second);
                    DateTime entryStartTime = Convert.ToDateTime(coreSchedules.Schedule.Rows[0]["startEntryHour"]);
                    DateTime entryStartHourFrom = entryHourFrom;
                    entryStartHourFrom = entryStartHourFrom.AddHours(-entryStartTime.Hour);
                    entryStartHourFrom = entryStartHourFrom.AddMinutes(-entryStartTime.Minute);
                    entryStartHourFrom = entryStartHourFrom.AddSeconds(-entryStartTime.Second);
                    DateTime entryEndTime = Convert.ToDateTime(coreSchedules.Schedule.Rows[0]["stopEntryHour"]);
                    DateTime entryEndHourFrom = entryHourFrom;
                    entryEndHourFrom = entryEndHourFrom.AddHours(entryEndTime.Hour);
                    entryEndHourFrom = entryEndHourFrom.AddMinutes(entryEndTime.Minute);
                    entryEndHourFrom = entryEndHourFrom.AddSeconds(entryEndTime.Second);

                    DateTime exitHour = Convert.ToDateTime(coreSchedules.Schedule.Rows[0]["exitHour"]);
                    DateTime exitHourTo = new DateTime(coreSchedules.Date.Year, coreSchedules.Date.Month, coreSchedules.Date.Day, exitHour.Hour, exitHour.Minute, exitHour.Second);
                    DateTime exitStartTime = Convert.ToDateTime(coreSchedules.Schedule.Rows[0]["startExitHour"]);
                    DateTime exitStartHourFrom = exitHourTo;
                    exitStartHourFrom = exitStartHourFrom.AddHours(-exitStartTime.Hour);
                    exitStartHourFrom = exitStartHourFrom.AddMinutes(-exitStartTime.Minute);
                    exitStartHourFrom = exitStartHourFrom.AddSeconds(-exitStartTime.Second);
                    DateTime exitEndTime = Convert.ToDateTime(coreSchedules.Schedule.Rows[0]["stopExitHour"]);
                    DateTime exitEndHourFrom = exitHourTo;
                    exitEndHourFrom = exitEndHourFrom.AddHours(exitEndTime.Hour);
                    exitEndHourFrom = exitEndHourFrom.AddMinutes(exitEndTime.Minute);
                    exitEndHourFrom = exitEndHourFrom.AddSeconds(exitEndTime.Second);

                    // the entry time is already over
                    if (entryStartHourFrom < dateToday)
                    {
                        // Runs only after the entry window has opened. Before that, the schedule's
                        // employees stay in employeesControlled, and the final loop classifies
                        // them from today's movements unless a later schedule in the list handles
                        // them first.
                        foreach (string idEmployee in coreSchedules.Employees)
                        {
                            if (employeesControlled.Contains(Guid.Parse(idEmployee)))
                            {
                                employeesControlled.Remove(Guid.Parse(idEmployee));
                                DataTable dt = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee,
                                    dateToChangeTheWorkDay, DateTime.Now, false);

                                // These flags are set from the last movement. hasAlreadyMovInRight
                                // means the employee was just placed in IN or ONBREAK, while
                                // hasExtraHours and hasWorkCode keep the employee out of LATEOUT
                                // below.
                                bool hasExtraHours = false;
                                bool hasAlreadyMovInRight = false;
                                bool hasWorkCode = false;
                                bool addToother = true;

                                // check if the last mov is an IN. If yes, it is late
                                if (dt != null && dt.Rows.Count != 0)
                                {
                                    // The last row decides the state. If it is dated before
                                    // yesterday's midnight and the employee is already in ABCENSES
                                    // or FAULTS, the continue skips the employee without adding
                                    // them to Others. Otherwise an old movement sets no flag. The
                                    // other branches map the movement type ids to IN, ONBREAK or
                                    // EXTRAHOURS and take the employee out of FAULTS. The two ids
                                    // in the last branch only set hasWorkCode.
                                    String movementType = dt.Rows[dt.Rows.Count - 1]["movimentType"].ToString();
                                    DateTime dateLastMov = Convert.ToDateTime(dt.Rows[dt.Rows.Count - 1]["date"]);
                                    if (dateLastMov < DateTime.Now.Date.AddDays(-1))
                                    {
                                        if (employeesABCENSES.Contains(idEmployee) || employeesFAULTS.Contains(idEmployee))
                                        {
                                            continue;
                                        }
                                    }
                                    else if (movementType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" || movementType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                                    {
                                        employeesIN.Add(idEmployee);
                                        hasAlreadyMovInRight = true;
                                        addToother = false;
                                        if (employeesFAULTS.Contains(idEmployee))
                                        {
                                            employeesFAULTS.Remove(idEmployee);
                                        }
                                    }
                                    else if (movementType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                                    {
                                        employeesONBREAK.Add(idEmployee);
                                        hasAlreadyMovInRight = true;
                                        addToother = false;
                                        if (employeesFAULTS.Contains(idEmployee))
                                        {
                                            employeesFAULTS.Remove(idEmployee);
                                        }
                                    }
                                    else if (movementType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                                    {
                                        hasExtraHours = true;
                                        employeesEXTRAHOURS.Add(idEmployee);
                                        addToother = false;
                                        if (employeesFAULTS.Contains(idEmployee))
                                        {
                                            employeesFAULTS.Remove(idEmployee);
                                        }
                                    }
                                    else if (movementType == "15fdeb65-f005-4af2-bce3-b65007b2044a" || movementType == "537680e4-965b-4464-a75d-9571fca36bb5")
                                    {
                                        hasWorkCode = true;
                                    }
                                }

                                // the entry time and the tolerance is already over
                                if (entryEndHourFrom < dateToday)
                                {
                                    // check if is from the right schedule
                                    if (hasAlreadyMovInRight)
                                    {
                                        // Queries movements between the work-day start and the
                                        // close of the entry window. An empty result means nothing
                                        // was recorded in time, so an employee who is IN or
                                        // ONBREAK now is also put in LATE. Example: with the
                                        // window closing at 09:15 and a first movement at 09:40,
                                        // this result is empty and the employee is LATE as well as
                                        // IN.
                                        DataTable dtOut = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, dateToChangeTheWorkDay, entryEndHourFrom, false);
                                        if (dtOut == null || dtOut.Rows.Count == 0)
                                        {
                                            employeesLATE.Add(idEmployee);
                                            addToother = false;
                                        }
                                    }
                                    else
                                    {
                                        // check if he has already some work code
                                        if (!hasExtraHours && !hasWorkCode)
                                        {
                                            // Applies once the window has closed. An employee with
                                            // no IN or break movement, no extra-hours movement and
                                            // no work-code movement goes to LATEOUT, and so does
                                            // an employee with no movements at all.
                                            employeesLATEOUT.Add(idEmployee);
                                            addToother = false;
                                        }
                                    }

                                }

                                // Others receives employees who matched no list here. One example
                                // is a last movement of a type not checked above while the entry
                                // window is still open.
                                if (addToother)
                                {
                                    employeesOthers.Add(idEmployee);
                                }
                            }
                        }
                    }
                }
            }

            //now check if other employees of this company made some move
            foreach (Guid idEmployee in employeesControlled)
            {
                // Handles controlled employees not taken by any schedule above, using their
                // movements from today's midnight to now. A null result adds the employee to no
                // list, while an empty result adds them to Others.
                DataTable dtLastMov = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee.ToString(),
                    DateTime.Now.Date, DateTime.Now, false);
                if (dtLastMov != null)
                {
                    if (dtLastMov.Rows.Count != 0)
                    {
                        // Like the schedule loops above, this loop reads the last row.
                        string movementType = dtLastMov.Rows[dtLastMov.Rows.Count - 1]["movimentType"].ToString();
                        // A last movement before yesterday's midnight, or a type not listed here,
                        // sends the employee to Others. IN and EXTRAHOURS also take the id out of
                        // FAULTS; ONBREAK does not.
                        DateTime dateLastMov = Convert.ToDateTime(dtLastMov.Rows[dtLastMov.Rows.Count - 1]["date"]);
                        if (dateLastMov < DateTime.Now.Date.AddDays(-1))
                        {
                            employeesOthers.Add(idEmployee.ToString());
                        }
                        else if (movementType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" || movementType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                        {
                            employeesIN.Add(idEmployee.ToString());
                            if (employeesFAULTS.Contains(idEmployee.ToString()))
                            {
                                employeesFAULTS.Remove(idEmployee.ToString());
                            }
                        }
                        else if (movementType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                        {
                            employeesONBREAK.Add(idEmployee.ToString());
                        }
                        else if (movementType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                        {
                            employeesEXTRAHOURS.Add(idEmployee.ToString());
                            if (employeesFAULTS.Contains(idEmployee.ToString()))
                            {
                                employeesFAULTS.Remove(idEmployee.ToString());
                            }
                        }
                        else
                        {
                            employeesOthers.Add(idEmployee.ToString());
                        }

                    }
                    else
                    {
                        employeesOthers.Add(idEmployee.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Returns, as strings, the idEmployees values of rows whose employee has neither an
        /// absence on date, searched within that day's 00:00:00 to 23:59:59, nor vacations on date.
        /// Because of the &amp;&amp;, vacations are looked up only when no absence is found. Both
        /// out values are discarded.
        /// </summary>
        private ArrayList RemoveEmployeesOnAbsencesOrOnVacations(DataTable employees, DateTime date, bool isento)
        {
            ArrayList result = new ArrayList();
            for (int i = 0; i < employees.Rows.Count; i++)
            {
                String idEmployee = employees.Rows[i]["idEmployees"].ToString();
                TimeSpan timeOfAbsence;
                int timeOfVacations;
                if (!isEmployeeOnAbcence(idEmployee, date, out timeOfAbsence, new DateTime(date.Year, date.Month, date.Day, 0, 0, 0), new DateTime(date.Year, date.Month, date.Day, 23, 59, 59), isento) && !IsEmployeeOnVacations(idEmployee, date, out timeOfVacations))
                {
                    result.Add(idEmployee);
                }
            }

            return result;
        }

        /// <summary>
        /// Queries the employee's absences with start and stop as the window and reports whether
        /// date lies inside any absence whose reason SharedUtils.IsSystemFault does not flag.
        /// timeOfAbsenceBlock stays zero unless a row matches. It then holds that row's length; for
        /// example, startDate 14:00 and endDate 18:00 on the same day give 4 hours. A null table is
        /// logged and treated as no absence.
        /// </summary>
        public bool isEmployeeOnAbcence(String idEmployee, DateTime date, out TimeSpan timeOfAbsenceBlock, DateTime start, DateTime stop, bool isento)
        {
            DateTime begin = start;
            DateTime end = stop;
            timeOfAbsenceBlock = new TimeSpan(0, 0, 0);

            DataTable dt = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, begin, end, date, isento, false, true);
            if (dt != null)
            {
                if (dt.Rows.Count == 0)
                {
                    return false;
                }

                bool found = false;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (!SharedUtils.IsSystemFault(dt.Rows[i]["idReason"].ToString(), false))
                    {
                        DataRow dr = dt.Rows[i];
                        // begin and end are reused for each row. The start and stop parameters
                        // only bound the database query.
                        begin = Convert.ToDateTime(dr["startDate"]);
                        end = Convert.ToDateTime(dr["endDate"]);
                        // Both bounds are inclusive. When several rows match, the last one sets
                        // the duration, but found stays true either way.
                        if (date >= begin && date <= end)
                        {
                            timeOfAbsenceBlock = end.Subtract(begin);
                            found = true;
                        }
                    }
                }

                return found;
            }

            Log.Error((_logic.UseCloud ? _logic.ClientId : "") + " Error quering database for the absences of the employee: " + idEmployee + " for " + date + "!");
            return false;
        }

        /// <summary>
        /// Recomputes every presence list for the current moment and stores them with
        /// addStatisticsToDB. Any exception is logged and swallowed, so the lists on _logic.Core
        /// keep whatever was filled before the failure. The finish message is logged in every case.
        /// </summary>
        public void calcStatistics()
        {
            try
            {
                Log.Info((_logic.UseCloud ? _logic.ClientId + " " : "") + " Start Recalc statistics " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (Operations == null)
                {
                    // Operations persists between runs and must exist before AddNewOperations
                    // appends to it.
                    Operations = new ArrayList();
                }

                // The nine lists are replaced before any work, so each run starts empty instead of
                // adding to the previous run's results.
                _logic.Core.EmployeesIN = new ArrayList();
                _logic.Core.EmployeesLATE = new ArrayList();
                _logic.Core.EmployeesONBREAK = new ArrayList();
                _logic.Core.EmployeesLATEOUT = new ArrayList();
                _logic.Core.EmployeesFAULTS = new ArrayList();
                _logic.Core.EmployeesEXTRAHOURS = new ArrayList();
                _logic.Core.EmployeesVACANCIES = new ArrayList();
                _logic.Core.EmployeesABCENSES = new ArrayList();
                _logic.Core.EmployeesOthers = new ArrayList();

                _logic.Core.DateToday = DateTime.Now;

                ArrayList notFinishedIds = new ArrayList();
                ArrayList notStartedIds = new ArrayList();

                // load the today schedules
                DaysInformation today = _logic.Core.LoadDayInformation(_logic.Core.DateToday);
                AddNewOperations(today);

                // Ascending order lets the loop below consume operations from the front until it
                // reaches the first one still in the future.
                Operations.Sort(new OperationComparer(SortDirection.Asc));

                if (Operations.Count != 0)
                {
                    CoreOperations operation = (CoreOperations)Operations[0];

                    // Removes operations whose time has passed from the shared list for good, and
                    // each passed Start operation records its schedule id. Example: with a Start
                    // at 08:00, a NotStart at 20:00 and a run at 12:00, the Start is removed and
                    // its id recorded, while the NotStart stays.
                    while (_logic.Core.DateToday > operation.OperationTime)
                    {
                        if (operation.OperationType == (int)OperationType.Start)
                        {
                            notFinishedIds.Add(operation.IdCoreSchedule);
                        }

                        Operations.Remove(Operations[0]);
                        if (Operations.Count <= 0)
                        {
                            break;
                        }

                        operation = (CoreOperations)Operations[0];
                    }

                    // Among the operations still ahead, those of type NotStart give the ids that
                    // LoadEmployeesInfoBasedOnTheLastMovs drops from the schedules it examines.
                    for (int i = 0; i < Operations.Count; i++)
                    {
                        CoreOperations op = (CoreOperations)Operations[i];
                        if (op.OperationType == (int)OperationType.NotStart)
                        {
                            notStartedIds.Add(op.IdCoreSchedule);
                        }
                    }

                }

                // Today's vacations, absences and faults are added before classification, because
                // the movement logic reads ABCENSES and FAULTS and removes employees with a
                // qualifying movement from FAULTS.
                _logic.Core.EmployeesVACANCIES.AddRange(today.EmployeesOnVacations);
                _logic.Core.EmployeesABCENSES.AddRange(today.EmployeesOnAbsences);
                _logic.Core.EmployeesFAULTS.AddRange(today.EmployeesFault);

                ArrayList unfinisheGroupsOfEmployeesNotNotifieds = new ArrayList();
                // Every schedule in today's information starts as a candidate. filteredUnfinished
                // is a separate copy so groups can be removed from it while the original is
                // enumerated.
                unfinisheGroupsOfEmployeesNotNotifieds.AddRange(today.CoreSchedules);

                ArrayList filteredUnfinished = new ArrayList();
                filteredUnfinished.AddRange(unfinisheGroupsOfEmployeesNotNotifieds);

                foreach (CoreSchedules unfinishedGroup in unfinisheGroupsOfEmployeesNotNotifieds)
                {
                    // Only the Day component of the two dates is compared. The continue for
                    // earlier groups also skips the id check below, so such a group stays in
                    // filteredUnfinished even when its Start operation has passed.
                    if (unfinishedGroup.Schedule.Rows.Count > 0 && Convert.ToBoolean(unfinishedGroup.Schedule.Rows[0]["isento"]))
                    {
                        // can't remove from the last day
                        if (unfinishedGroup.Date.Day < _logic.Core.DateToday.Day)
                        {
                            continue;
                        }

                        // if is another day, just add the employees of the next day if they don't already has an end or a exit
                        if (unfinishedGroup.Date.Day > _logic.Core.DateToday.Day)
                        {
                            notStartedIds.Add(unfinishedGroup.Id);
                        }
                    }

                    // Groups whose Start operation has already passed in this run are removed from
                    // the list handed to the classification.
                    foreach (int id in notFinishedIds)
                    {
                        if (unfinishedGroup.Id == id)
                        {
                            filteredUnfinished.Remove(unfinishedGroup);
                            break;
                        }
                    }
                }

                // These locals refer to the same list objects as the _logic.Core properties. They
                // are passed by ref and written back afterwards.
                ArrayList EmployeesIN, EmployeesLate, EmployeesLateOut, EmployeesOnBreak, EmployeesFaults, EmployeesVacantions, EmployeesAbsences,
                    EmployeesExtraHours, EmployeesOthers;

                EmployeesIN = _logic.Core.EmployeesIN;
                EmployeesLate = _logic.Core.EmployeesLATE;
                EmployeesLateOut = _logic.Core.EmployeesLATEOUT;
                EmployeesOnBreak = _logic.Core.EmployeesONBREAK;
                EmployeesFaults = _logic.Core.EmployeesFAULTS;
                EmployeesVacantions = _logic.Core.EmployeesVACANCIES;
                EmployeesAbsences = _logic.Core.EmployeesABCENSES;
                EmployeesExtraHours = _logic.Core.EmployeesEXTRAHOURS;
                EmployeesOthers = _logic.Core.EmployeesOthers;


                _logic.Core.LoadEmployeesInfoBasedOnTheLastMovs(filteredUnfinished, notStartedIds, _logic.Core.DateToday,
                    ref EmployeesIN, ref EmployeesLate, ref EmployeesLateOut, ref EmployeesOnBreak, ref EmployeesFaults,
                    ref EmployeesVacantions, ref EmployeesAbsences, ref EmployeesExtraHours, ref EmployeesOthers);

                // Starts the precedence pass: each loop removes its ids from lower-ranked lists in
                // the order IN, ONBREAK, EXTRAHOURS, VACANCIES, ABCENSES, FAULTS, LATE, LATEOUT,
                // and Others keeps only ids found in no other list. IN, ONBREAK and EXTRAHOURS
                // never clear LATE, so a late arrival stays in both IN and LATE.
                foreach (string id in EmployeesIN)
                {
                    if (EmployeesLateOut.Contains(id)) { EmployeesLateOut.Remove(id); }
                    if (EmployeesOnBreak.Contains(id)) { EmployeesOnBreak.Remove(id); }
                    if (EmployeesFaults.Contains(id)) { EmployeesFaults.Remove(id); }
                    if (EmployeesVacantions.Contains(id)) { EmployeesVacantions.Remove(id); }
                    if (EmployeesAbsences.Contains(id)) { EmployeesAbsences.Remove(id); }
                    if (EmployeesExtraHours.Contains(id)) { EmployeesExtraHours.Remove(id); }
                    if (EmployeesOthers.Contains(id)) { EmployeesOthers.Remove(id); }
                }

                foreach (string id in EmployeesOnBreak)
                {
                    if (EmployeesLateOut.Contains(id)) { EmployeesLateOut.Remove(id); }
                    if (EmployeesFaults.Contains(id)) { EmployeesFaults.Remove(id); }
                    if (EmployeesVacantions.Contains(id)) { EmployeesVacantions.Remove(id); }
                    if (EmployeesAbsences.Contains(id)) { EmployeesAbsences.Remove(id); }
                    if (EmployeesExtraHours.Contains(id)) { EmployeesExtraHours.Remove(id); }
                    if (EmployeesOthers.Contains(id)) { EmployeesOthers.Remove(id); }
                }

                foreach (string id in EmployeesExtraHours)
                {
                    if (EmployeesLateOut.Contains(id)) { EmployeesLateOut.Remove(id); }
                    if (EmployeesFaults.Contains(id)) { EmployeesFaults.Remove(id); }
                    if (EmployeesVacantions.Contains(id)) { EmployeesVacantions.Remove(id); }
                    if (EmployeesAbsences.Contains(id)) { EmployeesAbsences.Remove(id); }
                    if (EmployeesOthers.Contains(id)) { EmployeesOthers.Remove(id); }
                }

                // The order of the loops matters. An id in IN, VACANCIES and LATE is removed from
                // VACANCIES by the IN loop first, so this loop never sees it and its LATE entry
                // remains.
                foreach (string id in EmployeesVacantions)
                {
                    if (EmployeesLate.Contains(id)) { EmployeesLate.Remove(id); }
                    if (EmployeesLateOut.Contains(id)) { EmployeesLateOut.Remove(id); }
                    if (EmployeesFaults.Contains(id)) { EmployeesFaults.Remove(id); }
                    if (EmployeesAbsences.Contains(id)) { EmployeesAbsences.Remove(id); }
                    if (EmployeesOthers.Contains(id)) { EmployeesOthers.Remove(id); }
                }

                foreach (string id in EmployeesAbsences)
                {
                    if (EmployeesLate.Contains(id)) { EmployeesLate.Remove(id); }
                    if (EmployeesLateOut.Contains(id)) { EmployeesLateOut.Remove(id); }
                    if (EmployeesFaults.Contains(id)) { EmployeesFaults.Remove(id); }
                    if (EmployeesOthers.Contains(id)) { EmployeesOthers.Remove(id); }
                }

                foreach (string id in EmployeesFaults)
                {
                    if (EmployeesLate.Contains(id)) { EmployeesLate.Remove(id); }
                    if (EmployeesLateOut.Contains(id)) { EmployeesLateOut.Remove(id); }
                    if (EmployeesOthers.Contains(id)) { EmployeesOthers.Remove(id); }
                }

                foreach (string id in EmployeesLate)
                {
                    if (EmployeesLateOut.Contains(id)) { EmployeesLateOut.Remove(id); }
                    if (EmployeesOthers.Contains(id)) { EmployeesOthers.Remove(id); }
                }

                foreach (string id in EmployeesLateOut)
                {
                    if (EmployeesOthers.Contains(id)) { EmployeesOthers.Remove(id); }
                }

                // The callee fills the lists in place without reassigning them, so these
                // assignments store the same objects the properties already hold.
                _logic.Core.EmployeesIN = EmployeesIN;
                _logic.Core.EmployeesLATE = EmployeesLate;
                _logic.Core.EmployeesLATEOUT = EmployeesLateOut;
                _logic.Core.EmployeesONBREAK = EmployeesOnBreak;
                _logic.Core.EmployeesFAULTS = EmployeesFaults;
                _logic.Core.EmployeesVACANCIES = EmployeesVacantions;
                _logic.Core.EmployeesABCENSES = EmployeesAbsences;
                _logic.Core.EmployeesEXTRAHOURS = EmployeesExtraHours;
                _logic.Core.EmployeesOthers = EmployeesOthers;

                string idGroups = string.Empty;

                // Stores the lists after the precedence pass, with idGroups left as an empty
                // string.
                _logic.Core.addStatisticsToDB(_logic.Core.EmployeesIN, _logic.Core.EmployeesLATE, _logic.Core.EmployeesLATEOUT,
                    _logic.Core.EmployeesFAULTS, _logic.Core.EmployeesONBREAK, _logic.Core.EmployeesVACANCIES, _logic.Core.EmployeesABCENSES,
                    _logic.Core.EmployeesEXTRAHOURS, idGroups, _logic.Core.EmployeesOthers);
            }
            catch (Exception ex)
            {
                Log.Error((_logic.UseCloud ? _logic.ClientId : "") + " Error calc statistics: " + ex.Message, ex);
            }
            finally
            {
                Log.Info((_logic.UseCloud ? _logic.ClientId : "") + " Finish Recalc statistics " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// Appends each schedule's operations to the shared Operations list, skipping schedules
        /// whose Operations is null. The list must already exist, which calcStatistics ensures
        /// before calling. Nothing is sorted here; calcStatistics sorts the list afterwards.
        /// </summary>
        public void AddNewOperations(DaysInformation newDay)
        {
            for (int i = 0; i < newDay.CoreSchedules.Count; i++)
            {
                CoreSchedules coreSchedules = (CoreSchedules)newDay.CoreSchedules[i];
                if (coreSchedules.Operations != null)
                {
                    Operations.AddRange(coreSchedules.Operations);
                }
            }
        }
    }
}
