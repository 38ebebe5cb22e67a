/*
 * Builds a day-by-day report of clock movements for each selected employee, with up to five
 * entry/exit pairs per day in fixed columns and the worked time of the pairs that have both ends.
 * Movements are queried per employee, then walked day by day from searchStart while before
 * searchStop. A state counter places each movement in the next free entry or exit slot, and
 * processed rows are removed from the employee's table so none is used twice. An entry still open
 * at day end may be closed by the next day's first row. Days without movements get an empty row
 * only when the AllDaysInReports parameter is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.utils;
using Shared = time.track.logic.Shared;


namespace Reporting
{

    public class logicReportEmployeeDayResumeWithoutSchedule
    {
        #region ConsultData

        /// <summary>
        /// Fills two caller-owned tables through ref and also returns result: result gets one row
        /// per employee and day with ten movement columns and the worked time, and
        /// selectedEmployees gets one row per employee who had movements.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, ArrayList selectedIdEmployees, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedEmployees)
        {
            // Parsing happens before the try block, so an id whose text is not a GUID throws to
            // the caller rather than being logged.
            List<Guid> employees = selectedIdEmployees.Cast<object>().Select(x => Guid.Parse(x.ToString())).ToList();
            result = new DataTable();
            result.Columns.Add("idEmployees", typeof(System.String));
            result.Columns.Add("number", typeof(System.Int32));
            result.Columns.Add("rhEmployeeNumber", typeof(System.String));
            result.Columns.Add("name", typeof(System.String));
            result.Columns.Add("depName", typeof(System.String));
            result.Columns.Add("date", typeof(System.String));
            result.Columns.Add("weekDayName", typeof(System.String));
            result.Columns.Add("weekCalc", typeof(System.Int32));
            result.Columns.Add("movEntry1", typeof(System.String));
            result.Columns.Add("movExit1", typeof(System.String));
            result.Columns.Add("movEntry2", typeof(System.String));
            result.Columns.Add("movExit2", typeof(System.String));
            result.Columns.Add("movEntry3", typeof(System.String));
            result.Columns.Add("movExit3", typeof(System.String));
            result.Columns.Add("movEntry4", typeof(System.String));
            result.Columns.Add("movExit4", typeof(System.String));
            result.Columns.Add("movEntry5", typeof(System.String));
            result.Columns.Add("movExit5", typeof(System.String));
            result.Columns.Add("efectiveHours", typeof(System.String));
            result.Columns.Add("HoursEfectiveWork", typeof(System.Single));
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployees", typeof(System.String));
            selectedEmployees.Columns.Add("number", typeof(System.Int32));
            selectedEmployees.Columns.Add("name", typeof(System.String));
            selectedEmployees.Columns.Add("depName", typeof(System.String));
            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(System.String));
            try
            {
                foreach (Guid emp in employees)
                {
                    string idEmployees = emp.ToString();
                    DateTime aux = searchStart;
                    DateTime endDate = searchStop;
                    // Queried once per employee; an employee with no movements in the interval is
                    // skipped and appears in neither table, even with AllDaysInReports set.
                    DataTable movimentsOfEmployee = pLogic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, searchStart, searchStop, false);
                    if (movimentsOfEmployee != null && movimentsOfEmployee.Rows.Count > 0)
                    {
                        // Identity fields come from the first movement row, so every row of the
                        // employee is expected to carry the same employee data.
                        string idEmp = movimentsOfEmployee.Rows[0]["idEmployees"].ToString();
                        int numEmp = Convert.ToInt32(movimentsOfEmployee.Rows[0]["number"]);
                        string nameEmp = movimentsOfEmployee.Rows[0]["name"].ToString();
                        string depName = movimentsOfEmployee.Rows[0]["depName"].ToString();
                        string rhEmployeeNumber = movimentsOfEmployee.Rows[0]["rhEmployeeNumber"].ToString();
                        selectedEmployees.Rows.Add(idEmp, numEmp, nameEmp, depName, rhEmployeeNumber);

                        // searchStop is exclusive; the lower day bound in the select is inclusive
                        // and the upper one strict.
                        while (aux < endDate)
                        {
                            DataRow[] rows = movimentsOfEmployee.Select(string.Format("date >= '{0}' AND date < '{1}' ", Utils.DateTimeToString(aux), Utils.DateTimeToString(aux.AddDays(1))));
                            if (rows != null && rows.Length > 0)
                            {
                                // A year of 2000 is the "not set" marker for the ten pair times; a
                                // pair's hours are summed only when neither its entry nor its exit
                                // has that year.
                                DateTime entry1 = new DateTime(2000, 1, 1);
                                DateTime exit1 = new DateTime(2000, 1, 1);
                                DateTime entry2 = new DateTime(2000, 1, 1);
                                DateTime exit2 = new DateTime(2000, 1, 1);
                                DateTime entry3 = new DateTime(2000, 1, 1);
                                DateTime exit3 = new DateTime(2000, 1, 1);
                                DateTime entry4 = new DateTime(2000, 1, 1);
                                DateTime exit4 = new DateTime(2000, 1, 1);
                                DateTime entry5 = new DateTime(2000, 1, 1);
                                DateTime exit5 = new DateTime(2000, 1, 1);
                                // HH:mm text for the entry (x1) and exit (x2) of pairs 1 to 5; a
                                // slot with no movement stays an empty string in the report.
                                string date11 = "";
                                string date12 = "";
                                string date21 = "";
                                string date22 = "";
                                string date31 = "";
                                string date32 = "";
                                string date41 = "";
                                string date42 = "";
                                string date51 = "";
                                string date52 = "";

                                // last counts the slots used so far: an odd value means pair
                                // (last+1)/2 has an open entry, an even value means pairs 1 to
                                // last/2 are closed. Example: entry 08:00, exit 12:00, entry
                                // 13:00, exit 17:30 moves last 0, 1, 2, 3, 4 and fills pairs 1 and
                                // 2.
                                int last = 0;
                                foreach (DataRow row in rows)
                                {
                                    DateTime date = Convert.ToDateTime(row["date"]);
                                    string moveTypeId = row["movimentType"].ToString();

                                    // Rows that are neither entry nor exit leave last and every
                                    // slot unchanged.
                                    if (SharedUtils.IsEntryMovement(moveTypeId, false))
                                    {
                                        // An entry with an open pair (odd last) leaves that pair's
                                        // exit empty and starts the next pair. Example: entry
                                        // 08:00, entry 13:00, exit 17:00 gives entry1 08:00, no
                                        // exit1 and pair 2 13:00 to 17:00. At last 9 or 10 no case
                                        // matches, so a sixth entry is dropped.
                                        switch (last)
                                        {
                                            case 0:
                                                entry1 = date;
                                                date11 = date.ToString("HH:mm");
                                                last = 1;
                                                break;
                                            // Both an open pair 1 (last 1) and a closed pair 1
                                            // (last 2) send the entry to pair 2; the same shift
                                            // repeats for each later case.
                                            case 1:
                                            case 2:
                                                entry2 = date;
                                                date21 = date.ToString("HH:mm");
                                                last = 3;
                                                break;
                                            case 3:
                                            case 4:
                                                entry3 = date;
                                                date31 = date.ToString("HH:mm");
                                                last = 5;
                                                break;
                                            case 5:
                                            case 6:
                                                entry4 = date;
                                                date41 = date.ToString("HH:mm");
                                                last = 7;
                                                break;
                                            case 7:
                                            case 8:
                                                entry5 = date;
                                                date51 = date.ToString("HH:mm");
                                                last = 9;
                                                break;
                                        }
                                    }
                                    else if (SharedUtils.IsExitMovement(moveTypeId, false))
                                    {
                                        // An exit with no open entry (even last) fills the exit of
                                        // the next unused pair and leaves its entry empty; e.g. a
                                        // lone 12:00 exit from last 0 sets exit1 and moves last to
                                        // 2. At last 10 no case matches and the exit is dropped.
                                        switch (last)
                                        {
                                            case 0:
                                            case 1:
                                                exit1 = date;
                                                date12 = date.ToString("HH:mm");
                                                last = 2;
                                                break;
                                            case 2:
                                            case 3:
                                                exit2 = date;
                                                date22 = date.ToString("HH:mm");
                                                last = 4;
                                                break;
                                            case 4:
                                            case 5:
                                                exit3 = date;
                                                date32 = date.ToString("HH:mm");
                                                last = 6;
                                                break;
                                            case 6:
                                            case 7:
                                                exit4 = date;
                                                date42 = date.ToString("HH:mm");
                                                last = 8;
                                                break;
                                            case 8:
                                            case 9:
                                                exit5 = date;
                                                date52 = date.ToString("HH:mm");
                                                last = 10;
                                                break;
                                        }
                                    }
                                    // Removing the row keeps the next-day lookup and the following
                                    // days from seeing it again; rows that matched no case,
                                    // including those dropped past the fifth pair, are removed as
                                    // well.
                                    movimentsOfEmployee.Rows.Remove(row);
                                }

                                // An odd last means the day ended with an open entry; the first
                                // row returned for the next day closes it if that row is an exit.
                                // Example: entry 22:00 and next-day exit 06:00 give that pair 8
                                // hours.
                                if (last == 1 || last == 3 || last == 5 || last == 7 || last == 9)
                                {
                                    DataRow[] rowNextDay = movimentsOfEmployee.Select(string.Format("date >= '{0}' AND date < '{1}' ", Utils.DateTimeToString(aux.AddDays(1)), Utils.DateTimeToString(aux.AddDays(2))));
                                    if (rowNextDay != null && rowNextDay.Length > 0 && SharedUtils.IsExitMovement(rowNextDay[0]["movimentType"].ToString(), false))
                                    {
                                        DateTime date = Convert.ToDateTime(rowNextDay[0]["date"]);
                                        // Same slot choice as an ordinary exit, but the text gets
                                        // a trailing "*" to show the time comes from the next day.
                                        switch (last)
                                        {
                                            case 0:
                                            case 1:
                                                exit1 = date;
                                                date12 = date.ToString("HH:mm") + "*";
                                                last = 2;
                                                break;
                                            case 2:
                                            case 3:
                                                exit2 = date;
                                                date22 = date.ToString("HH:mm") + "*";
                                                last = 4;
                                                break;
                                            case 4:
                                            case 5:
                                                exit3 = date;
                                                date32 = date.ToString("HH:mm") + "*";
                                                last = 6;
                                                break;
                                            case 6:
                                            case 7:
                                                exit4 = date;
                                                date42 = date.ToString("HH:mm") + "*";
                                                last = 8;
                                                break;
                                            case 8:
                                            case 9:
                                                exit5 = date;
                                                date52 = date.ToString("HH:mm") + "*";
                                                last = 10;
                                                break;
                                        }
                                        // Removing the borrowed exit stops it from being listed
                                        // again on the next day.
                                        movimentsOfEmployee.Rows.Remove(rowNextDay[0]);
                                    }
                                }

                                // last stays 0 when the day only had movements that are neither
                                // entry nor exit; no row is written then, and the AllDaysInReports
                                // branch is not taken because the day did have rows.
                                if (last > 0)
                                {
                                    TimeSpan hoursEmployee = new TimeSpan();

                                    // A pair counts only once last has passed it and both its
                                    // times are set. In the 08:00 to 12:00 and 13:00 to 17:30
                                    // example the total is 4:00 + 4:30 = 08:30. In the 08:00,
                                    // 13:00, 17:00 example pair 1 has no exit, so only pair 2
                                    // counts and the total is 04:00.
                                    if (last >= 2)
                                    {
                                        if (entry1.Year != 2000 && exit1.Year != 2000)
                                        {
                                            hoursEmployee += (exit1 - entry1);
                                        }
                                    }
                                    if (last >= 4)
                                    {
                                        if (entry2.Year != 2000 && exit2.Year != 2000)
                                        {
                                            hoursEmployee += (exit2 - entry2);
                                        }
                                    }
                                    if (last >= 6)
                                    {
                                        if (entry3.Year != 2000 && exit3.Year != 2000)
                                        {
                                            hoursEmployee += (exit3 - entry3);
                                        }
                                    }
                                    if (last >= 8)
                                    {
                                        if (entry4.Year != 2000 && exit4.Year != 2000)
                                        {
                                            hoursEmployee += (exit4 - entry4);
                                        }
                                    }
                                    if (last >= 10)
                                    {
                                        if (entry5.Year != 2000 && exit5.Year != 2000)
                                        {
                                            hoursEmployee += (exit5 - entry5);
                                        }
                                    }

                                    // Pair times go in slot order; efectiveHours gets the hh:mm
                                    // text and HoursEfectiveWork the total in minutes, e.g. 510
                                    // for 08:30.
                                    result.Rows.Add(idEmp, numEmp, rhEmployeeNumber, nameEmp, depName, Utils.DateTimeToStringToShowToUser(aux),
                                        Utils.GetWeekDayName(aux), Utils.GetWeekCalc(aux),
                                        date11, date12, date21, date22, date31, date32, date41, date42, date51, date52,
                                        hoursEmployee.ToString("hh\\:mm"), hoursEmployee.TotalMinutes);
                                }
                            }
                            else
                            {
                                // A day without any movement appears only when this parameter is
                                // set, with all ten slots empty, "00:00" and 0 minutes.
                                if (pLogic.Parameters.ParametersDto.AllDaysInReports)
                                {
                                    result.Rows.Add(idEmp, numEmp, rhEmployeeNumber, nameEmp, depName, Utils.DateTimeToStringToShowToUser(aux),
                                        Utils.GetWeekDayName(aux), Utils.GetWeekCalc(aux),
                                        "", "", "", "", "", "", "", "", "", "", "00:00", 0
                                        );
                                }
                            }
                            // The day advances whether or not a row was written, so each day from
                            // searchStart up to searchStop is visited once per employee.
                            aux = aux.AddDays(1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure leaves result and selectedEmployees partly filled, and they are
                // returned as they are.
                Shared.Log.Error("", ex);
            }
            // The returned table is the same instance the caller receives through the ref
            // parameter.
            return result;
        }

        #endregion
    }
}
