/*
 * Builds the data for the temperature dashboard on every load. Each temperature record becomes one
 * object in a comma-separated text stored in dataSourceMoviments. GetTable chooses the records:
 * when the role's OnlyIsDataBool flag is set it queries with filter 0 and fixed dates, and
 * otherwise it uses the selected filter and today's range. Any error while building clears the
 * text and logs the exception, so the page renders with an empty list instead of failing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
using time.track.logic;
using time.track.logic.Resources;
using time.track.utils;
using time.track.utils.Enums;
using static time.track.utils.Shared;

namespace time.track_portal.Temperature
{
    public partial class DashTemperatureSource : BasePageExtended
    {
        protected string _result;
        protected string dataSourceMoviments;
        /// <summary>
        /// This is a field, not a local, so it is overwritten for every row and ends up holding the
        /// last row's class.
        /// </summary>
        protected string classDivMovimentType;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                loadLanguageResources();
                updateGraphs();
            }
            catch (Exception ex)
            {
                Log.Error($"PageLoad error: {ex.Message}", ex);
            }
        }

        private void loadLanguageResources()
        {
        }

        public void updateGraphs()
        {
            try
            {
                // The text is built up row by row, so clearing it on an exception stops a
                // half-built list from reaching the page.
                buildDataSourceMoviments();
            }
            catch (Exception ex)
            {
                dataSourceMoviments = "";
                Log.Error($"buildDataSourceMoviments error: {ex.Message}", ex);
            }

            Log.Debug($"dataSourceMoviments: {dataSourceMoviments}");
        }

        public void buildDataSourceMoviments()
        {
            // Clearing first ensures the result reflects only this call.
            dataSourceMoviments = string.Empty;
            DataTable dt = GetTable();

            if (dt != null)
            {
                for (Int32 ix = 0; ix < dt.Rows.Count; ix++)
                {
                    // A separator goes before every row except the first, giving "A, B, C". No
                    // surrounding brackets are added here.
                    if (ix != 0)
                    {
                        dataSourceMoviments += ", ";
                    }

                    string employeeClass;
                    string imageMovimentType;

                    // A true elevated value gives the red image and classes, and false gives
                    // green. A DBNull value makes Convert.ToBoolean throw, which updateGraphs
                    // catches by clearing the whole list.
                    if (Convert.ToBoolean(dt.Rows[ix]["elevated"]))
                    {
                        imageMovimentType = "../images/image_moviment_type_red_temperature.png";
                        classDivMovimentType = "divMovimentTypeRed";
                        employeeClass = "red";
                    }
                    else
                    {
                        imageMovimentType = "../images/image_moviment_type_green_temperature.png";
                        classDivMovimentType = "divMovimentType";
                        employeeClass = "green";
                    }

                    // The timestamp is split into a yyyy-MM-dd date and a 24-hour HH:mm time, for
                    // example 09:05.
                    var moment = Convert.ToDateTime(dt.Rows[ix]["date"]);
                    var datePart = moment.ToString("yyyy-MM-dd");
                    var timePart = moment.ToString("HH:mm");

                    // Database text columns go through JavaScriptStringEncode so that quotes or
                    // backslashes in them cannot break the string literals. The class, image and
                    // date values are fixed or formatted here and are inserted as they are.
                    dataSourceMoviments +=
                        "{" +
                        "\"ID\": \"" + HttpUtility.JavaScriptStringEncode(dt.Rows[ix]["idTemperatureRecord"].ToString()) + "\"" +
                        ",\"divMovimentType\": \"" + classDivMovimentType + "\"" +
                        ",\"EmployeeClass\": \"" + employeeClass + "\"" +
                        ", \"Temperature\": \"" + HttpUtility.JavaScriptStringEncode(dt.Rows[ix]["temperature"].ToString()) + "\"" +
                        ", \"ImageMovimentType\": \"" + imageMovimentType + "\"" +
                        ", \"MovimentDate\": \"" + datePart + "\"" +
                        ", \"MovimentHour\": \"" + timePart + "\"" +
                        ", \"Device\": \"" + HttpUtility.JavaScriptStringEncode(dt.Rows[ix]["device"].ToString()) + "\"" +
                        " }";
                }
            }
        }

        private DataTable GetTable()
        {
            // If any of these objects is null the method returns null and the dashboard text stays
            // empty.
            if (TimeTrackLogic != null)
            {
                if (TimeTrackLogic.Logic != null && TimeTrackLogic.Logic.EmployeeDetails != null)
                {
                    if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                    {
                        // This query uses filter 0 and the same fixed date for both bounds,
                        // instead of the selected filter and today's range.
                        var dt = TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(0, new DateTime(1999, 1, 1), new DateTime(1999, 1, 1));
                        // The table is also kept in sDtMovs, and the row-count check reads it from
                        // there.
                        sDtMovs = dt;
                        if (sDtMovs.Rows.Count > 0)
                        {
                            // A primary key is set only when rows exist. Setting it throws if
                            // idTemperatureRecord values repeat, and updateGraphs would then clear
                            // the list.
                            dt.PrimaryKey = new DataColumn[] { dt.Columns["idTemperatureRecord"] };
                        }

                        return dt;
                    }
                    else
                    {
                        // The range runs from today's midnight up to the current time, and the
                        // filter comes from radioButtonTemperatureFilterSelected.
                        var dt = TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(radioButtonTemperatureFilterSelected, DateTime.Now.Date, DateTime.Now);
                        sDtMovs = dt;
                        if (sDtMovs.Rows.Count > 0)
                        {
                            dt.PrimaryKey = new DataColumn[] { dt.Columns["idTemperatureRecord"] };
                        }

                        return dt;
                    }
                }
            }

            return null;
        }
    }
}
