/*
 * Loads task-management production rows for a set of employees and a date range. It adds an
 * accumulated column and recomputes the production index and package hours for rows that hold -1
 * or when a recalculation is forced. Each recomputed pair is written back to the database and also
 * into the row, and every row then gets its accumulated value from a separate query.
 */
using System;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using SharedUtils = time.track.logic.utils.SharedUtils;

namespace time.track.logic.Reporting
{
    public class logicReportTaskManagementProductionEmployees
    {
        /// <summary>
        /// idEmployeeslist is passed through as a single string to the query; recalc true forces
        /// recomputation of every row.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, string idEmployeeslist, DateTime searchStart, DateTime searchStop, bool recalc)
        {
            DataTable TableData = null;
            // Any exception is logged, and the table is returned as it stands: null if loading
            // failed, or partly updated if a later row failed.
            try
            {
                //BEGIN DATA
                TableData = pLogic.DbMethods.getTaskManagementProductionByDateAndIdEmployees(searchStart, searchStop, idEmployeeslist);
                TableData.Columns.Add("accumulated", typeof(float));

                if (TableData != null)
                {
                    for (int i = 0; i < TableData.Rows.Count; i++)
                    {
                        // The single | evaluates every test; a row is recomputed when any stored
                        // value reads "-1" or when recalc is set.
                        if ((TableData.Rows[i]["indexProduction"].ToString() == "-1" || TableData.Rows[i]["packageHours"].ToString() == "-1" || TableData.Rows[i]["accumulated"].ToString() == "-1") | recalc)
                        {
                            // Rows whose production id equals this literal are not recomputed, but
                            // they still receive an accumulated value below.
                            if (TableData.Rows[i]["idTaskManagementProduction"].ToString() != "00000000-0000-0000-0000-000000000000")
                            {
                                //Calculo do index de produção
                                double indexProduction = pLogic.Core.RecalcTaskManagementProduction(TableData.Rows[i]["idEmployees"].ToString(), Convert.ToDateTime(TableData.Rows[i]["startDate"]), TableData.Rows[i]["idTaskManagement"].ToString(), Convert.ToInt32(TableData.Rows[i]["taskManagementIndexType"]), SharedUtils.GetDouble(TableData.Rows[i]["taskManagementIndexValue"], 0));

                                //Calculo do package hours
                                double packageHours = 0;
                                // Package hours are minutes × (average − index) / average, rounded
                                // to 2 places; for example, average 10, 60 minutes and index 8
                                // give (600 − 480) / 10 = 12. They stay 0 unless the row counts to
                                // package hours and average is above zero, which also avoids
                                // dividing by zero.
                                if (Convert.ToBoolean(TableData.Rows[i]["countToPackageHours"]))
                                    if (SharedUtils.GetDouble(TableData.Rows[i]["average"], 0) > 0)
                                        packageHours = Math.Round(((SharedUtils.GetDouble(TableData.Rows[i]["average"], 0) * Convert.ToInt32(TableData.Rows[i]["numberMinutes"])) - (indexProduction * Convert.ToInt32(TableData.Rows[i]["numberMinutes"]))) / SharedUtils.GetDouble(TableData.Rows[i]["average"], 0), 2);

                                //Update da producao
                                pLogic.DbMethods.changeTaskManagementProduction(TableData.Rows[i]["idTaskManagementProduction"].ToString(), indexProduction, packageHours);

                                // The row is updated after the database write, so the returned
                                // table matches what was stored.
                                TableData.Rows[i]["indexProduction"] = indexProduction;
                                TableData.Rows[i]["packageHours"] = packageHours;
                            }
                        }

                        // Computed for every row, recomputed or not, from the row's end date and
                        // employee.
                        TableData.Rows[i]["accumulated"] = pLogic.DbMethods.getTaskManagementProductionAccumulatedByDateAndIdEmployees(Convert.ToDateTime(TableData.Rows[i]["endDate"]), TableData.Rows[i]["idEmployees"].ToString());
                    }
                }
                //END DATA
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("", ex);
            }

            return TableData;
        }
    }
}
