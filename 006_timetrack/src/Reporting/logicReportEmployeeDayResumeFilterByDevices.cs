/*
 * Builds a day-by-day report of clock movements for the selected employees, with one row per
 * employee and day that has movements, listing the times and the worked hours of the entry/exit
 * pairs. A single query fetches the movements for the employee and device id lists. The code then
 * splits them per employee and walks each day from searchStart up to but not including searchStop,
 * pairing entries with exits into an ordered list of times. Each day's list is stored in a
 * dictionary under a fresh GUID that is also written to the result row. Once the longest list is
 * known, that many movement columns are added to both result and export and filled from the
 * dictionary.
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

    public class logicReportEmployeeDayResumeFilterByDevices
    {
        #region ConsultData

        /// <summary>
        /// Fills three caller-owned tables through ref and also returns result: result is the
        /// on-screen grid carrying the guid key and a minutes column, export holds the same rows
        /// under display headings without ids, and selectedEmployees gets one row per employee who
        /// had movements.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, ArrayList selectedIdEmployees, string listIdEmployees, string listIdDevices, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedEmployees, ref DataTable export)
        {
            // Ids are parsed before the try block, so an id whose text is not a GUID throws to the
            // caller instead of being logged.
            List<Guid> employees = selectedIdEmployees.Cast<object>().Select(x => Guid.Parse(x.ToString())).ToList();
            result = new DataTable();
            result.Columns.Add("guid", typeof(System.String));
            result.Columns.Add("idEmployees", typeof(System.String));
            result.Columns.Add("number", typeof(System.Int32));
            result.Columns.Add("rhEmployeeNumber", typeof(System.String));
            result.Columns.Add("name", typeof(System.String));
            result.Columns.Add("depName", typeof(System.String));
            result.Columns.Add("date", typeof(System.String));
            result.Columns.Add("weekDayName", typeof(System.String));
            result.Columns.Add("weekCalc", typeof(System.Int32));
            result.Columns.Add("efectiveHours", typeof(System.String));
            result.Columns.Add("HoursEfectiveWork", typeof(System.Single));

            export = new DataTable();
            export.Columns.Add("Número", typeof(System.Int32));
            export.Columns.Add("Número ERP", typeof(System.String));
            export.Columns.Add("Nome", typeof(System.String));
            export.Columns.Add("Departamento", typeof(System.String));
            export.Columns.Add("Data", typeof(System.String));
            export.Columns.Add("Dia da semana", typeof(System.String));
            export.Columns.Add("Semana", typeof(System.Int32));
            export.Columns.Add("Horas efetivas", typeof(System.String));
            
            // Maps each result row's guid to its ordered movement times; that guid column is the
            // only link used to fill the movement columns at the end.
            Dictionary<string, List<string>> movs = new Dictionary<string, List<string>>();
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployees", typeof(System.String));
            selectedEmployees.Columns.Add("number", typeof(System.Int32));
            selectedEmployees.Columns.Add("name", typeof(System.String));
            selectedEmployees.Columns.Add("depName", typeof(System.String));
            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(System.String));
            try
            {
                
                // One query covers every employee and device in the two lists; the rows are
                // divided per employee below.
                DataTable movements = pLogic.DbMethods.GetEmployeesMovimentsWithoutWorkCodeFromintervalAndFilterByDevices(listIdEmployees, listIdDevices, searchStart, searchStop, false);
                int max = 0;

                foreach (Guid emp in employees)
                {
                    DateTime aux = searchStart;
                    DateTime endDate = searchStop;
                    // Employees in selectedIdEmployees with no returned movement get no rows in
                    // any of the three tables.
                    DataRow[] rowsEmpCalc = movements.Select(string.Format("idEmployees = '{0}'", emp));
                    if (rowsEmpCalc != null && rowsEmpCalc.Length > 0)
                    {
                        // The employee's rows are copied into a private table because processed
                        // movements are removed from it, so no movement is counted on two days.
                        DataTable empCalc = movements.Clone();
                        foreach (DataRow row in rowsEmpCalc)
                        {
                            empCalc.ImportRow(row);
                        }

                        if (empCalc != null && empCalc.Rows.Count > 0)
                        {
                            // Identity fields come from the first movement row, so every row of
                            // one employee is expected to carry the same employee data.
                            string idEmp = empCalc.Rows[0]["idEmployees"].ToString();
                            int numEmp = Convert.ToInt32(empCalc.Rows[0]["number"]);
                            string nameEmp = empCalc.Rows[0]["name"].ToString();
                            string depName = empCalc.Rows[0]["depName"].ToString();
                            string rhEmployeeNumber = empCalc.Rows[0]["rhEmployeeNumber"].ToString();

                            selectedEmployees.Rows.Add(idEmp, numEmp, nameEmp, depName, rhEmployeeNumber);

                            while (aux < endDate)
                            {
                                // The lower bound is inclusive and the upper one strict, so a movement
                                // stamped exactly at midnight belongs to the day it starts.
                                DataRow[] rows = empCalc.Select(string.Format("date >= '{0}' AND date < '{1}' ", Utils.DateTimeToString(aux), Utils.DateTimeToString(aux.AddDays(1))));
                                if (rows != null && rows.Length > 0)
                                {
                                    // Fresh key that ties this day's result row to its movement
                                    // list in movs.
                                    string uid = Guid.NewGuid().ToString();
                                    // last is 0 while waiting for an entry and 1 while an entry is
                                    // open, and auxDateEntry holds that open entry's time.
                                    // Example: entry 08:00, exit 12:00, exit 13:00 gives mov
                                    // 08:00, 12:00, "", 13:00 and 04:00 worked, since the
                                    // unmatched exit gets an empty placeholder and adds no time.
                                    int last = 0;
                                    List<string> mov = new List<string>();
                                    TimeSpan hoursEmployee = new TimeSpan();
                                    DateTime auxDateEntry = new DateTime();
                                    foreach (DataRow row in rows)
                                    {
                                        DateTime date = Convert.ToDateTime(row["date"]);
                                        string moveTypeId = row["movimentType"].ToString();

                                        if (last % 2 == 0)
                                        {
                                            if (SharedUtils.IsEntryMovement(moveTypeId, false))
                                            {
                                                auxDateEntry = date;
                                                mov.Add(date.ToString("HH:mm"));
                                                last = 1;
                                            }
                                            else if (SharedUtils.IsExitMovement(moveTypeId, false))
                                            {
                                                // An exit without an open entry: the empty string
                                                // fills the missing entry slot so the list stays in
                                                // entry/exit pairs, and clearing auxDateEntry keeps
                                                // the exit from being paired.
                                                auxDateEntry = new DateTime();
                                                mov.Add("");
                                                mov.Add(date.ToString("HH:mm"));
                                                last = 0;
                                            }
                                        }
                                        else
                                        {
                                            // A new entry while another is open: the empty string
                                            // fills the missing exit slot and the new entry
                                            // replaces the old one, so the earlier entry adds no
                                            // hours.
                                            if (SharedUtils.IsEntryMovement(moveTypeId, false))
                                            {
                                                auxDateEntry = date;
                                                mov.Add("");
                                                mov.Add(date.ToString("HH:mm"));
                                                last = 1;
                                            }
                                            else if (SharedUtils.IsExitMovement(moveTypeId, false))
                                            {
                                                // A default DateTime in auxDateEntry is the marker
                                                // for "no entry to pair with".
                                                if (auxDateEntry != new DateTime())
                                                {
                                                    hoursEmployee += (date - auxDateEntry);
                                                }
                                                mov.Add(date.ToString("HH:mm"));
                                                last = 0;
                                            }
                                        }
                                        // Removing the row keeps later Selects on empCalc,
                                        // including the next-day lookup, from returning it again;
                                        // movements that are neither entry nor exit are removed
                                        // here too without touching mov.
                                        empCalc.Rows.Remove(row);
                                    }

                                    // An entry still open at day end is closed by the first row
                                    // returned for the next day if that row is an exit. Example:
                                    // entry 22:00 and next-day exit 06:00 add 8 hours to this day.
                                    if (last == 1)
                                    {
                                        DataRow[] rowNextDay = empCalc.Select(string.Format("date >= '{0}' AND date < '{1}' ", Utils.DateTimeToString(aux.AddDays(1)), Utils.DateTimeToString(aux.AddDays(2))));
                                        if (rowNextDay != null && rowNextDay.Length > 0 && SharedUtils.IsExitMovement(rowNextDay[0]["movimentType"].ToString(), false))
                                        {
                                            DateTime date = Convert.ToDateTime(rowNextDay[0]["date"]);
                                            if (auxDateEntry != new DateTime())
                                            {
                                                hoursEmployee += (date - auxDateEntry);
                                            }
                                            // The trailing "*" marks an exit taken from the next
                                            // day; removing the row stops it from reappearing on
                                            // that day.
                                            mov.Add(date.ToString("HH:mm") + "*");
                                            empCalc.Rows.Remove(rowNextDay[0]);
                                        }
                                    }

                                    // The longest list decides how many movement columns are
                                    // created after all employees are processed.
                                    if (mov.Count > max)
                                        max = mov.Count;

                                    movs.Add(uid, mov);


                                    // export and result always gain a row together, so row i of
                                    // export matches row i of result; the fill loop below relies
                                    // on that. HoursEfectiveWork receives TotalMinutes, e.g. 8h30
                                    // becomes 510.
                                    export.Rows.Add(numEmp, rhEmployeeNumber, nameEmp, depName, Utils.DateTimeToStringToShowToUser(aux), Utils.GetWeekDayName(aux), Utils.GetWeekCalc(aux), hoursEmployee.ToString("hh\\:mm"));
                                    result.Rows.Add(uid, idEmp, numEmp, rhEmployeeNumber, nameEmp, depName, Utils.DateTimeToStringToShowToUser(aux), Utils.GetWeekDayName(aux), Utils.GetWeekCalc(aux), hoursEmployee.ToString("hh\\:mm"), hoursEmployee.TotalMinutes);
                                }
                                aux = aux.AddDays(1);
                            }
                        }
                    }
                }

                // Columns are added only now because max is unknown until every day is processed;
                // rows with shorter lists leave their trailing columns as DBNull.
                for (int i = 0; i < max; i++)
                {
                    result.Columns.Add("mov" + (i + 1));
                    export.Columns.Add("Movimento " + (i + 1));
                }

                for (int i = 0; i < result.Rows.Count; i++)
                {
                    List<string> movements2 = movs[result.Rows[i]["guid"].ToString()];
                    for (int j = 0; j < movements2.Count; j++)
                    {
                        result.Rows[i]["mov" + (j + 1)] = movements2[j];
                        // export is indexed with result's row number, which is valid only while
                        // the two tables were filled in lockstep.
                        export.Rows[i]["Movimento " + (j + 1)] = movements2[j];
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the tables partly filled, and they are returned as they are.
                Shared.Log.Error("", ex);
            }
            return result;
        }
        #endregion
    }
}
