/*
 * Builds the proof-of-life dashboard data from optional startDate, endDate and optionSelected
 * request values, which default to the current time, the current time and 0. updateGraphs makes
 * four text fragments, all limited to the current user's department ids: one object per employee
 * for the list, two status counts for a pie chart, daily totals for a line chart, and yearly
 * status counts for a bar chart. The employee list and pie use the date range and option, the line
 * chart uses only the dates, and the bar chart uses neither. Errors are logged and leave the
 * affected fragments unbuilt.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
using DevExpress.Web;
using time.track.logic;
using static time.track.utils.Shared;

namespace time.track_portal.Temperature
{
    public partial class ProofOfLifeDashboardSource : BasePageExtended
    {
        protected string _result;
        protected string dataSourceProofOfLife;
        protected string dataSourceProofOfLifePie;
        protected string dataSourceProofOfLifeLine;
        protected string dataSourceProofOfLifeBar;
        /// <summary>
        /// This is reset to 0 on each load before the request is read.
        /// </summary>
        private int optionSelected;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Both defaults include the current time of day, not just the date.
                DateTime startDate = DateTime.Now;
                DateTime endDate = DateTime.Now;
                optionSelected = 0;

                // The first value that fails to parse ends the parsing. Values read before it are
                // kept and later ones keep their defaults. For example, a valid startDate with
                // endDate "abc" leaves endDate at the current time and optionSelected at 0 even if
                // one was sent.
                try
                {
                    // HttpRequest's indexer looks through the query string, form, cookies and
                    // server variables. A missing key gives null, which the ?? turns into an empty
                    // string.
                    if ((Request["startDate"] ?? "") != "")
                    {
                        // DateTime.Parse uses the server's current culture, so the same text can
                        // read differently under different cultures.
                        startDate = DateTime.Parse(Request["startDate"] ?? "");
                    }

                    if ((Request["endDate"] ?? "") != "")
                    {
                        endDate = DateTime.Parse(Request["endDate"] ?? "");
                    }

                    if ((Request["optionSelected"] ?? "") != "")
                    {
                        optionSelected = int.Parse(Request["optionSelected"] ?? "");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error($"PageLoad error: {ex.Message}", ex);
                }

                loadLanguageResources();
                updateGraphs(startDate, endDate);
            }
            catch (Exception ex)
            {
                Log.Error($"PageLoad error: {ex.Message}", ex);
            }
        }

        private void loadLanguageResources()
        {
        }

        public void updateGraphs(DateTime startDate, DateTime endDate)
        {
            // Without employee details all four fragments stay unset and nothing is queried.
            if (TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null)
            {
                return;
            }

            dataSourceProofOfLife = string.Empty;
            
            DataTable dtEmployeesProofOfLife = TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLife(optionSelected, startDate, endDate, TimeTrackLogic.Logic.EmployeeDetails.DepartmentIds);

            if (dtEmployeesProofOfLife != null)
            {
                for (int ix = 0; ix < dtEmployeesProofOfLife.Rows.Count; ix++)
                {
                    if (ix != 0)
                    {
                        dataSourceProofOfLife += ", ";
                    }

                    string divClass;
                    string linkImage;

                    // Status 0 shows the red class and image, and any other value shows green. The
                    // pie counts only statuses 0 and 1, so a status-2 row appears green in the
                    // list but is missing from the pie.
                    if (Convert.ToInt32(dtEmployeesProofOfLife.Rows[ix]["status"]) == 0)
                    {
                        linkImage = "../images/Delete.png";
                        divClass = "proofOlLifeClassRed";
                    }
                    else
                    {
                        linkImage = "../images/validar.png";
                        divClass = "proofOlLifeClassGreen";
                    }

                    // A date that is null or does not parse is shown as "-".
                    string formattedDateProofOfLife = "-";
                    if (DateTime.TryParse(dtEmployeesProofOfLife.Rows[ix]["DateProofOfLife"].ToString(), out var dateProofOfLifeValue))
                    {
                        formattedDateProofOfLife = dateProofOfLifeValue.ToString("yyyy-MM-dd");
                    }

                    string formattedNextDateProofOfLife = "-";
                    if (DateTime.TryParse(dtEmployeesProofOfLife.Rows[ix]["dateNextProofOfLife"].ToString(), out var dateNextProofOfLifeValue))
                    {
                        formattedNextDateProofOfLife = dateNextProofOfLifeValue.ToString("yyyy-MM-dd");
                    }

                    dataSourceProofOfLife +=
                        "{" +
                        "\"Number\": \"" + HttpUtility.JavaScriptStringEncode(dtEmployeesProofOfLife.Rows[ix]["rhEmployeeNumber"].ToString()) + "\"" +
                        ",\"Name\": \"" + HttpUtility.JavaScriptStringEncode(dtEmployeesProofOfLife.Rows[ix]["name"].ToString()) + "\"" +
                        ",\"Department\": \"" + HttpUtility.JavaScriptStringEncode(dtEmployeesProofOfLife.Rows[ix]["department"].ToString()) + "\"" +
                        ",\"DateProofOfLife\": \"" + formattedDateProofOfLife + "\"" +
                        ",\"DateNextProofOfLife\": \"" + formattedNextDateProofOfLife + "\"" +
                        ",\"Notes\": \"" + HttpUtility.JavaScriptStringEncode(dtEmployeesProofOfLife.Rows[ix]["notes"].ToString()) + "\"" +
                        ", \"Status\": \"" + linkImage + "\"" +
                        ", \"divClass\": \"" + divClass + "\"" +
                        " }";
                }

                // "percent" holds raw row counts, not percentages. For example, 3 rows with status
                // 0 and 7 with status 1 give 3 for Suspended and 7 for Regular, with fixed colors.
                // The pie is left unset when the employee table is null.
                dataSourceProofOfLifePie = " { \"language\": \"" + time.track.logic.Resources.Localization.Resx.Suspended + "\"" +
                                           ", \"percent\": " + dtEmployeesProofOfLife.Select("status = 0").Length.ToString() +
                                           ", \"color\": \"#E74E34\" },";
                dataSourceProofOfLifePie += " { \"language\": \"" + time.track.logic.Resources.Localization.Resx.Regular + "\"" +
                                            ", \"percent\": " + dtEmployeesProofOfLife.Select("status = 1").Length.ToString() +
                                            ", \"color\": \"#93C949\" }";
            }

            dataSourceProofOfLifeLine = "";

            // This result is used without a null check. Any exception here goes to Page_Load's
            // outer catch, which logs it and leaves the bar data unbuilt.
            foreach (DataRow row in TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLifeTotalByDay(startDate, endDate, TimeTrackLogic.Logic.EmployeeDetails.DepartmentIds).Rows)
            {
                dataSourceProofOfLifeLine += (dataSourceProofOfLifeLine == "" ? "" : ", ");
                // The keys are unquoted, so the fragment is a JavaScript object literal rather
                // than strict JSON. The total is converted through its string form to an integer.
                dataSourceProofOfLifeLine += string.Format("{{date: \"{0:yyyy-MM-dd}\", total: {1}}}", Convert.ToDateTime(row["date"]), Convert.ToInt32(row["total"].ToString()));
            }

            dataSourceProofOfLifeBar = "";
            // The yearly series depends only on the departments, not on the requested dates or
            // option. Each row gives one year with pending, suspended and success counts.
            DataTable dtEmployeesProofOfLifeByYear = TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLifeByYear(TimeTrackLogic.Logic.EmployeeDetails.DepartmentIds);
            if (dtEmployeesProofOfLifeByYear != null && dtEmployeesProofOfLifeByYear.Rows.Count > 0)
            {
                foreach (DataRow row in dtEmployeesProofOfLifeByYear.Rows)
                {
                    dataSourceProofOfLifeBar += (dataSourceProofOfLifeBar == "" ? "" : ", ");
                    dataSourceProofOfLifeBar += string.Format("{{year: \"{0}\", totalPendent: {1}, totalSuspended: {2}, totalSuccess: {3}}}",
                        HttpUtility.JavaScriptStringEncode(Convert.ToString(row["year"])),
                        Convert.ToInt32(row["totalPendent"]),
                        Convert.ToInt32(row["totalSuspended"]),
                        Convert.ToInt32(row["totalSuccess"]));
                }
            }

            // Only the employee list fragment is logged. The chart fragments are not.
            Log.Debug($"dataSourceProofOfLife: {dataSourceProofOfLife}");
        }
    }
}
