/*
 * Builds an accumulated-per-zone attendance report from movement records within a date range.
 * Movements with no zone are first assigned one from their coordinates, and those assignments are
 * written back to the Moviments table in a single batch. Movements in the selected zones are then
 * sorted by employee number and date, and consecutive ones are grouped by employee, calendar day
 * and zone. AddResult turns each group into one report row, and AddTime splits the worked time
 * into the 08:00–17:00, 17:00–18:00 and after-18:00 windows.
 */
using System;
using System.Collections;
using System.Data;
using time.track.logic;
using time.track.utils;
using Shared = time.track.logic.Shared;

namespace Reporting
{
    public class logicReportAccumulatedPerZone
    {
        /// <summary>
        /// Fills and returns result, and also hands back through the ref parameters the zones and
        /// distinct employees that have at least one movement. All three tables are created before
        /// the try block. If an exception is thrown, it is logged and the rows added so far are
        /// still returned.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, ArrayList selectedIdZones, DataTable dtZones, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedZones, ref DataTable selectedEmployees)
        {
            // Column order must match the object array built in AddResult, because rows are added
            // by position rather than by name.
            result = new DataTable();
            result.Columns.Add("idZones", typeof(string));
            result.Columns.Add("idEmployees", typeof(string));
            result.Columns.Add("zone", typeof(string));
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("weekDayName", typeof(string));
            result.Columns.Add("weekCalc", typeof(int));
            result.Columns.Add("mov1", typeof(string));
            result.Columns.Add("mov2", typeof(string));
            result.Columns.Add("mov3", typeof(string));
            result.Columns.Add("mov4", typeof(string));
            result.Columns.Add("mov5", typeof(string));
            result.Columns.Add("mov6", typeof(string));
            result.Columns.Add("mov7", typeof(string));
            result.Columns.Add("mov8", typeof(string));
            result.Columns.Add("mov9", typeof(string));
            result.Columns.Add("mov10", typeof(string));
            result.Columns.Add("numberHoursNormal", typeof(string));
            result.Columns.Add("numberHours1718", typeof(string));
            result.Columns.Add("numberHoursAfter18", typeof(string));
            result.Columns.Add("numberMinutesNormal", typeof(float));
            result.Columns.Add("numberMinutes1718", typeof(float));
            result.Columns.Add("numberMinutesAfter18", typeof(float));
            result.Columns.Add("rhEmployeeNumber", typeof(string));
            selectedZones = new DataTable();
            selectedZones.Columns.Add("idZones", typeof(string));
            selectedZones.Columns.Add("name", typeof(string));
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployees", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));
            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

            try
            {
                // Adding the zone column before Clone gives tmpResult the same schema, so copied
                // ItemArrays line up.
                DataTable dtMvts = pLogic.DbMethods.GetMovementsWithCoordinates(searchStart, searchStop);
                dtMvts.Columns.Add("zone", typeof(string));
                DataTable tmpResult = dtMvts.Clone();
                // Only movements with no zone go through the coordinate lookup. Their zone is set
                // on the in-memory row as well as in the database.
                DataRow[] drs = dtMvts.Select("idZones is null");
                if (drs != null && drs.Length > 0)
                {
                    string queries = "";
                    foreach (DataRow drMvt in drs)
                    {
                        // The lookup result counts only if it parses as a Guid and names a zone
                        // present in dtZones. A Guid that is absent from dtZones leaves the row
                        // unchanged and queues no update.
                        string idZone = pLogic.Core.CheckActualEmployeeZone(drMvt["idEmployees"].ToString(), drMvt["latitude"].ToString(), drMvt["longitude"].ToString(), false);
                        if (Guid.TryParse(idZone, out _))
                        {
                            DataRow[] drsZones = dtZones.Select(string.Format("idZones = '{0}'", idZone));
                            if (drsZones != null && drsZones.Length > 0)
                            {
                                drMvt["idZones"] = idZone;
                                drMvt["zone"] = drsZones[0]["name"].ToString();
                                queries += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", idZone, drMvt["idMoviments"]);
                            }
                        }
                        else
                        {
                            // A non-Guid result still queues an update, storing the constant GUID
                            // so the movement is no longer null in the table. The in-memory row
                            // keeps its null zone, so it matches no selected zone below.
                            queries += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", "00000000-0000-0000-0000-000000000000", drMvt["idMoviments"]);
                        }
                    }
                    // All updates are sent as one concatenated statement string, and only when at
                    // least one was queued.
                    if (queries != "")
                    {
                        pLogic.DbMethods.ExecuteQueries(queries, false);
                    }
                }

                // Selected ids missing from dtZones, or zones with no movements in range, add
                // nothing, not even a selectedZones row.
                foreach (string idZones in selectedIdZones)
                {
                    DataRow[] drsZones = dtZones.Select(string.Format("idZones = '{0}'", idZones));
                    if (drsZones.Length > 0)
                    {
                        string zoneName = drsZones[0]["name"].ToString();
                        drs = dtMvts.Select(string.Format("idZones = '{0}'", idZones));
                        if (drs != null && drs.Length > 0)
                        {
                            selectedZones.Rows.Add(new object[]{ idZones, zoneName });
                            foreach (DataRow dr in drs)
                            {
                                // The employee is added only once, even though it appears under
                                // several movements or zones.
                                if (selectedEmployees.Select(string.Format("idEmployees = '{0}'", dr["idEmployee"].ToString())).Length == 0)
                                {
                                    selectedEmployees.Rows.Add(new object[]{
                                        dr["idEmployee"].ToString()
                                        , Convert.ToInt32(dr["number"])
                                        , dr["name"].ToString()
                                        , dr["depName"].ToString()
                                        , dr["rhEmployeeNumber"].ToString()
                                    });
                                }
                                // After the copy, the zone name is set on the newly added last
                                // row, which is the copy just made.
                                tmpResult.Rows.Add(dr.ItemArray);
                                tmpResult.Rows[tmpResult.Rows.Count - 1]["zone"] = zoneName;
                            }
                        }
                    }
                }

                if (tmpResult != null && tmpResult.Rows.Count > 0)
                {
                    DataView dvMvtsSorted = tmpResult.DefaultView;
                    // Sorting by number and then date makes each employee's movements for a day
                    // contiguous and in time order, which the grouping loop below depends on.
                    dvMvtsSorted.Sort = "number, date";
                    tmpResult = dvMvtsSorted.ToTable();
                    // - percorremos os movimentos para ver os dias já existentes, contar os movimentos por dia
                    string prevIdEmpl = "";
                    string prevIdZone = "";
                    // These initial values are placeholders. The first row always takes the
                    // prevIdEmpl == "" branch and overwrites prevDate, prevDr and mov1 before any
                    // of them is read.
                    DateTime prevDate = DateTime.Now;
                    DataRow prevDr = null;
                    int iMvts = 0;
                    DateTime mov1 = DateTime.Now;
                    DateTime mov2 = DateTime.Now;
                    DateTime mov3 = DateTime.Now;
                    DateTime mov4 = DateTime.Now;
                    DateTime mov5 = DateTime.Now;
                    DateTime mov6 = DateTime.Now;
                    DateTime mov7 = DateTime.Now;
                    DateTime mov8 = DateTime.Now;
                    DateTime mov9 = DateTime.Now;
                    DateTime mov10 = DateTime.Now;
                    foreach (DataRow dr in tmpResult.Rows)
                    {
                        string curIdEmpl = dr["idEmployees"].ToString();
                        DateTime curDate = Convert.ToDateTime(dr["date"]);
                        string curIdZone = dr["idZones"].ToString();
                        string curZone = dr["zone"].ToString();
                        // A group is a run of consecutive rows with the same employee, calendar
                        // day and zone, and each group yields one report row. For example, 08:00
                        // and 12:00 in zone X followed by 13:00 and 17:00 in zone Y on the same
                        // day give two rows.
                        if (prevIdEmpl == "")
                        {
                            prevDate = curDate;
                            prevIdEmpl = curIdEmpl;
                            prevIdZone = curIdZone;
                            prevDr = dr;
                            mov1 = curDate;
                            iMvts++;
                        }
                        else if (curIdEmpl == prevIdEmpl && prevDate.Date == curDate.Date)
                        {
                            // A zone change within the same day closes the current group, just as
                            // a change of employee or day does.
                            if (prevIdZone == curIdZone)
                            {
                                // iMvts is the index of the next free slot. Only ten slots exist,
                                // so from the eleventh movement on no time is stored, but the
                                // count still increases.
                                switch (iMvts)
                                {
                                    case 0: mov1 = curDate; break;
                                    case 1: mov2 = curDate; break;
                                    case 2: mov3 = curDate; break;
                                    case 3: mov4 = curDate; break;
                                    case 4: mov5 = curDate; break;
                                    case 5: mov6 = curDate; break;
                                    case 6: mov7 = curDate; break;
                                    case 7: mov8 = curDate; break;
                                    case 8: mov9 = curDate; break;
                                    case 9: mov10 = curDate; break;
                                }
                                iMvts++;
                            }
                            else
                            {
                                // The finished group is written using the first row of that group
                                // (prevDr) for its employee and zone details. The current row then
                                // starts a new group with count 1.
                                AddResult(mov1, mov2, mov3, mov4, mov5, mov6, mov7, mov8, mov9, mov10, iMvts, prevDr, ref result);
                                prevDate = curDate;
                                prevIdEmpl = curIdEmpl;
                                prevIdZone = curIdZone;
                                prevDr = dr;
                                mov1 = curDate;
                                iMvts = 1;
                            }
                        }
                        else // caso seja outro dia, tem que guardar as diferenças do dia anterior
                        {
                            AddResult(mov1, mov2, mov3, mov4, mov5, mov6, mov7, mov8, mov9, mov10, iMvts, prevDr, ref result);
                            prevDate = curDate;
                            prevIdEmpl = curIdEmpl;
                            prevIdZone = curIdZone;
                            prevDr = dr;
                            mov1 = curDate;
                            iMvts = 1;
                        }
                    }
                    // The last group is never closed inside the loop, so it is written here.
                    if (prevIdEmpl != "")
                    {
                        AddResult(mov1, mov2, mov3, mov4, mov5, mov6, mov7, mov8, mov9, mov10, iMvts, prevDr, ref result);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends processing silently from the caller's view. It is only
                // logged.
                Shared.Log.Error("", ex);
            }
            return result;
        }
        /// <summary>
        /// Treats movements as in/out pairs (1–2, 3–4, up to 9–10). Each pair is clipped into three
        /// windows on the date of mov1: 08:00–17:00, 17:00–18:00 and 18:00–midnight. A trailing
        /// unpaired movement adds no time, and time before 08:00 is counted in no window. For
        /// example, mov1 07:30 and mov2 18:30 give 09:00 normal, 01:00 for 17–18 and 00:30 after
        /// 18.
        /// </summary>
        private static void AddResult(DateTime mov1, DateTime mov2, DateTime mov3, DateTime mov4, DateTime mov5, DateTime mov6, DateTime mov7, DateTime mov8, DateTime mov9, DateTime mov10, int count, DataRow dr, ref DataTable result)
        {
            TimeSpan total = new TimeSpan(0, 0, 0);
            TimeSpan total1718 = new TimeSpan(0, 0, 0);
            TimeSpan totalAfter18 = new TimeSpan(0, 0, 0);
            DateTime start = mov1.Date.AddHours(8);
            DateTime midlle1 = mov1.Date.AddHours(17);
            DateTime midlle2 = mov1.Date.AddHours(17);
            DateTime midlle3 = mov1.Date.AddHours(18);
            DateTime midlle4 = mov1.Date.AddHours(18);
            // Midnight of the following day caps the last window, so time past midnight in a pair
            // is not counted.
            DateTime end = mov1.Date.AddDays(1);
            // A pair is summed only when both of its movements exist. For example, count 3 sums
            // only the mov1–mov2 pair.
            if (count > 1)
            {
                total = total.Add(AddTime(mov1, mov2, start, midlle1));
                total1718 = total1718.Add(AddTime(mov1, mov2, midlle2, midlle3));
                totalAfter18 = totalAfter18.Add(AddTime(mov1, mov2, midlle4, end));
            }
            if (count > 3)
            {
                total = total.Add(AddTime(mov3, mov4, start, midlle1));
                total1718 = total1718.Add(AddTime(mov3, mov4, midlle2, midlle3));
                totalAfter18 = totalAfter18.Add(AddTime(mov3, mov4, midlle4, end));
            }
            if (count > 5)
            {
                total = total.Add(AddTime(mov5, mov6, start, midlle1));
                total1718 = total1718.Add(AddTime(mov5, mov6, midlle2, midlle3));
                totalAfter18 = totalAfter18.Add(AddTime(mov5, mov6, midlle4, end));
            }
            if (count > 7)
            {
                total = total.Add(AddTime(mov7, mov8, start, midlle1));
                total1718 = total1718.Add(AddTime(mov7, mov8, midlle2, midlle3));
                totalAfter18 = totalAfter18.Add(AddTime(mov7, mov8, midlle4, end));
            }
            if (count > 9)
            {
                total = total.Add(AddTime(mov9, mov10, start, midlle1));
                total1718 = total1718.Add(AddTime(mov9, mov10, midlle2, midlle3));
                totalAfter18 = totalAfter18.Add(AddTime(mov9, mov10, midlle4, end));
            }
            // Slots beyond count are left empty rather than showing their placeholder times.
            // Totals appear both as hh:mm text and as minutes for numeric use.
            result.Rows.Add(new object[]{
                dr["idZones"].ToString()
                , dr["idEmployees"].ToString()
                , dr["zone"].ToString()
                , dr["number"].ToString()
                , dr["name"].ToString()
                , dr["depName"].ToString()
                , mov1.ToString("yyyy-MM-dd")
                , time.track.logic.Utils.GetWeekDayName(mov1, 0)
                , time.track.logic.Utils.GetWeekCalc(mov1)
                , count > 0 ? mov1.ToString("HH:mm") : ""
                , count > 1 ? mov2.ToString("HH:mm") : ""
                , count > 2 ? mov3.ToString("HH:mm") : ""
                , count > 3 ? mov4.ToString("HH:mm") : ""
                , count > 4 ? mov5.ToString("HH:mm") : ""
                , count > 5 ? mov6.ToString("HH:mm") : ""
                , count > 6 ? mov7.ToString("HH:mm") : ""
                , count > 7 ? mov8.ToString("HH:mm") : ""
                , count > 8 ? mov9.ToString("HH:mm") : ""
                , count > 9 ? mov10.ToString("HH:mm") : ""
                , total.ToString(@"hh\:mm")
                , total1718.ToString(@"hh\:mm")
                , totalAfter18.ToString(@"hh\:mm")
                , total.TotalMinutes
                , total1718.TotalMinutes
                , totalAfter18.TotalMinutes
                , dr["rhEmployeeNumber"].ToString()
            });
        }
        /// <summary>
        /// Clamps both ends of an interval into [dateMin, dateMax] and returns the overlap. An
        /// interval lying wholly outside the window collapses to one bound and yields zero.
        /// </summary>
        private static TimeSpan AddTime(DateTime dateToCheckStart, DateTime dateToCheckEnd, DateTime dateMin, DateTime dateMax)
        {
            if (dateToCheckStart < dateMin)
                dateToCheckStart = dateMin;
            if (dateToCheckEnd < dateMin)
                dateToCheckEnd = dateMin;
            if (dateToCheckStart > dateMax)
                dateToCheckStart = dateMax;
            if (dateToCheckEnd > dateMax)
                dateToCheckEnd = dateMax;
            // If the end precedes the start, the difference is negative and is added to the totals
            // as it is.
            return dateToCheckEnd - dateToCheckStart;
        }
    }
}
