/*
 * Builds a per-day attendance sheet for the chosen employees and date range, shows it in a grid
 * and offers it as an Excel download. Page_Load checks access, sets labels and applies first-load
 * defaults. The generate handler queries the work resume, absences, vacations and clock movements
 * once for the whole range. It then walks each selected employee's days and fills a string-typed
 * working table with one row per entry/exit pair. That table is copied into a second one with
 * Portuguese headers and TimeSpan columns, and the XLS handler exports that copy, so a download
 * works only after a generate click has filled it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Collections.Generic;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Dtos;
using DevExpress.XtraReports.Web;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

namespace time.track
{
    public partial class ReportSYDALORCustomExcel : BasePageExtended
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected ASPxImage PageHeaderImage;
        protected ASPxLabel PageHeaderLabel;
        protected ASPxButton ASPxButtonGenerate;
        protected ASPxLabel ASPxLabel1;
        /// <summary>
        /// Employee picker: InitData hides it for self-only roles, and the generate handler reads
        /// it both as an id list for the queries and as report nodes for the output loop.
        /// </summary>
        protected SelectionTree SelectionTree;
        protected ASPxLabel ASPxLabel3;
        protected ASPxDateEdit ASPxDateEdit1;
        protected ASPxLabel ASPxLabel2;
        protected ASPxDateEdit ASPxDateEdit2;
        protected ASPxGridView ASPxGridView1;

        /// <summary>
        /// Access is checked before anything else. Labels are reapplied on every request, while the
        /// view audit, the date defaults and the role-based hiding run only on the first
        /// non-callback load, so postbacks keep the user's choices.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess()) { return; }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("SYDALOR");

                // Default dates are read from the session's employee details rather than from
                // today's date.
                ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

                InitData();
            }
        }

        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Reports, "SYDALOR");
            SetActiveMenuItems("ParentReports", "ReportSYDALORCustomExcel");

            PageHeaderLabel.Text = "SYDALOR";
            ASPxLabel1.Text = Resx.Employees + ":";
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
        }

        /// <summary>
        /// For roles limited to their own data, the tree and its label are disabled and hidden,
        /// because the generate handler then filters by the signed-in employee's id instead of the
        /// tree selection.
        /// </summary>
        private void InitData()
        {
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                SelectionTree.TreeDeps.Enabled = false;
                SelectionTree.TreeDeps.Visible = false;
                SelectionTree.DdNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }
        }
        /// <summary>
        /// On click evento that generate the report
        /// </summary>

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {

            try
            {
                // Working table bound to the grid, with every time kept as text; each row is one
                // entry/exit pair of one employee on one day.
                DtReportSYDALORCustomExcel = new DataTable();
                DtReportSYDALORCustomExcel.Columns.Add("number", typeof(int));
                DtReportSYDALORCustomExcel.Columns.Add("card", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("name", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("area", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("acronym", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("date", typeof(DateTime));
                DtReportSYDALORCustomExcel.Columns.Add("entry", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("exit", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("justification", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("fr", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("vacations", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("proc", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("schedule", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("scheduleEntry", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("scheduleExit", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("scheduleBreak", typeof(string));
                DtReportSYDALORCustomExcel.Columns.Add("scheduleHours", typeof(string));

                // The employee filter is a string of quoted ids handed to the database methods;
                // for self-only roles it holds just the own id.
                string employees = "";

                if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                {
                    employees = string.Format("'{0}'", TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
                }
                else
                {
                    employees = SelectionTree.GetSelectedIdEmployeesList();
                    // An empty selection stops here with a warning, before any query runs.
                    if (employees == "")
                    {
                        ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                        return;
                    }
                }

                // The range runs from midnight of the start date to the bound
                // SharedUtils.GetEndDay returns for the end date.
                DateTime ini = ASPxDateEdit1.Date.Date;
                DateTime fim = SharedUtils.GetEndDay(ASPxDateEdit2.Date);

                DataTable ds = TimeTrackLogic.Logic.DbMethods.GetWorkResume(ini, fim, "", employees, false, false, false, false, false, false);

                // Absences, vacations and movements are fetched once, widened by a day on each
                // side, and then filtered in memory per day. The margin lets day windows taken
                // from startOfDay and endOfDay, which can fall outside the calendar range, still
                // find their records.
                DataTable absencesData = TimeTrackLogic.Logic.DbMethods.GetAllEmployeesAbsences(employees, ini.AddDays(-1), fim.AddDays(1), true);
                DataTable vacationsData = TimeTrackLogic.Logic.DbMethods.GetAllEmployeesVacations(employees, ini.AddDays(-1), fim.AddDays(1));
                DataTable movementsData = TimeTrackLogic.Logic.DbMethods.GetAllEmployeesMovements(employees, ini.AddDays(-1), fim.AddDays(1));

                // Output follows the tree's selected report nodes; an employee without work-resume
                // rows adds nothing.
                foreach (EmployeeReportDto employee in SelectionTree.GetSelectedNodesReport())
                {
                    string idEmployee = employee.IdEmployees.ToString();
                    DataRow[] dados = ds.Select(String.Format("idEmployees = '{0}'", idEmployee));
                    if (dados != null && dados.Length > 0)
                    {
                        int num = employee.Number;
                        // The card number is looked up once per employee, and a value of "0" is
                        // written as an empty cell.
                        string card = TimeTrackLogic.Logic.DbMethods.getEmployeeCardNumber(idEmployee);
                        string name = employee.Name;
                        string departmentName = employee.DepartmentName;
                        // The acronym is never filled here, so that column stays empty.
                        string acronym = string.Empty;

                        foreach (DataRow dr in dados)
                        {
                            var absences = new List<string>();

                            // FR and vacations start as N and may turn to S below; proc is S when
                            // the row's isento value reads as true.
                            string fr = "N";
                            string proc = SharedUtils.GetBool(dr["isento"], false) ? "S" : "N";
                            string vacations = "N";
                            DateTime date = SharedUtils.GetDateTime(dr["date"]);
                            DateTime startOfDay = SharedUtils.GetDateTime(dr["startOfDay"]);
                            DateTime endOfDay = SharedUtils.GetDateTime(dr["endOfDay"]);

                            string schedule = dr["schedule"].ToString();
                            // Schedule entry and exit are left blank for the single idSchedules
                            // value compared here and are formatted as HH:mm otherwise. Break and
                            // hours are always formatted.
                            string scheduleEntry = dr["idSchedules"].ToString() != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af" ? SharedUtils.GetDateTime(dr["entryHour"]).ToString("HH:mm") : string.Empty;
                            string scheduleExit = dr["idSchedules"].ToString() != "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af" ? SharedUtils.GetDateTime(dr["exitHour"]).ToString("HH:mm") : string.Empty;
                            string scheduleBreak = SharedUtils.GetDateTime(dr["expectedBreakHours"]).ToString("HH:mm");
                            string scheduleHours = SharedUtils.GetDateTime(dr["minWorkHours"]).ToString("HH:mm");

                            // Movements are taken inside the day's own window from startOfDay to
                            // endOfDay, not the calendar date. A day with no movement produces no
                            // row, so its absences and vacations are not reported.
                            DataRow[] movements = movementsData.Select(String.Format("idEmployee = '{0}' AND date >= '{1}' AND date <= '{2}' ", idEmployee, SharedUtils.DateTimeToString(startOfDay, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endOfDay, "yyyy-MM-dd HH:mm:ss")));
                            if (movements.Length > 0)
                            {
                                // Only absences lying wholly inside the window count: both
                                // startDate and endDate must fall between startOfDay and endOfDay.
                                DataRow[] absencesDataRows = absencesData.Select(String.Format("idEmployee = '{0}' AND startDate >= '{1}' AND startDate <= '{2}' AND endDate >= '{1}' AND endDate <= '{2}'", idEmployee, SharedUtils.DateTimeToString(startOfDay, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endOfDay, "yyyy-MM-dd HH:mm:ss")));
                                if (absencesDataRows.Length > 0)
                                {
                                    // FR becomes S when the day has absences and none of their
                                    // reasons passes SharedUtils.IsSystemFault. For example,
                                    // absences A and B that both fail give justification "A, B"
                                    // and FR S, while a single passing reason keeps FR at N.
                                    bool isJustified = false;

                                    foreach (DataRow drAbsence in absencesDataRows)
                                    {
                                        absences.Add(drAbsence["reasonName"].ToString());

                                        if (SharedUtils.IsSystemFault(drAbsence["idReason"].ToString(), false))
                                        {
                                            isJustified = true;
                                        }
                                    }

                                    if (!isJustified)
                                    {
                                        fr = "S";
                                    }
                                }

                                // A vacation starting anywhere within the calendar day sets both
                                // FR and vacations to S, overriding the absence result.
                                if (vacationsData.Select(String.Format("idEmployees = '{0}' AND startDate >= '{1}' AND startDate <= '{2}'", idEmployee, SharedUtils.DateTimeToString(date.Date, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(SharedUtils.GetEndDay(date), "yyyy-MM-dd HH:mm:ss"))).Length > 0)
                                {
                                    fr = vacations = "S";
                                }

                                // Movements are paired in the order Select returns them: each even
                                // index is an entry and the next one is its exit. For 08:00, 12:00
                                // and 13:00 this yields two rows, 08:00 to 12:00 and 13:00 with an
                                // empty exit, each repeating the day's employee, flag and schedule
                                // columns.
                                for (int i = 0; i < movements.Length; i += 2)
                                {
                                    string entry = SharedUtils.GetDateTime(movements[i]["date"]).ToString("HH:mm:ss");
                                    string exit = i + 1 < movements.Length ? SharedUtils.GetDateTime(movements[i + 1]["date"]).ToString("HH:mm:ss") : string.Empty;

                                    DtReportSYDALORCustomExcel.Rows.Add(num, card == "0" ? "" : card, name, departmentName, acronym, date, entry, exit, string.Join(", ", absences), fr, vacations, proc, schedule, scheduleEntry, scheduleExit, scheduleBreak, scheduleHours);
                                }
                            }
                        }
                    }
                }

                if (DtReportSYDALORCustomExcel != null)
                {
                    // Export copy with Portuguese headers; the time text becomes TimeSpan values
                    // so the spreadsheet holds times rather than strings.
                    DtToExportReportSYDALORCustomExcel = new DataTable();
                    DtToExportReportSYDALORCustomExcel.Columns.Add("MEC", typeof(int));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Cartão", typeof(string));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Nome", typeof(string));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Área", typeof(string));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Acrónimo", typeof(string));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Data", typeof(DateTime));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Entrada", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Saída", typeof(TimeSpan));
                    // This total column and the six that follow it receive TimeSpan.Zero in every
                    // exported row.
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Total", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Tempo fora", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Atraso", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Total Horas Faltas", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Total Horas Extras", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Saldo Horas Extras", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("Saldo Horas Faltas", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("JUSTIFICAÇÃO", typeof(string));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("FR", typeof(string));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("FÉRIAS", typeof(string));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("PROC", typeof(string));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("TURNO", typeof(string));
                    // The trailing space keeps this column name distinct from the "Entrada" column
                    // added earlier.
                    DtToExportReportSYDALORCustomExcel.Columns.Add("ENTRADA ", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("SAIDA ", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("ALMOÇO", typeof(TimeSpan));
                    DtToExportReportSYDALORCustomExcel.Columns.Add("HORAS_DIA", typeof(TimeSpan));

                    for (int i = 0; i < DtReportSYDALORCustomExcel.Rows.Count; i++)
                    {
                        // Each time field is parsed with SharedUtils.GetTimeSpan only when its
                        // text is non-empty. Blanks, such as the exit of an unpaired entry or the
                        // blanked schedule times, stay null and leave the cell empty.
                        TimeSpan? entry = null;
                        if (!string.IsNullOrEmpty(DtReportSYDALORCustomExcel.Rows[i]["entry"].ToString()))
                        {
                            entry = SharedUtils.GetTimeSpan(DtReportSYDALORCustomExcel.Rows[i]["entry"]);
                        }

                        TimeSpan? exit = null;
                        if (!string.IsNullOrEmpty(DtReportSYDALORCustomExcel.Rows[i]["exit"].ToString()))
                        {
                            exit = SharedUtils.GetTimeSpan(DtReportSYDALORCustomExcel.Rows[i]["exit"]);
                        }

                        TimeSpan? scheduleEntry = null;
                        if (!string.IsNullOrEmpty(DtReportSYDALORCustomExcel.Rows[i]["scheduleEntry"].ToString()))
                        {
                            scheduleEntry = SharedUtils.GetTimeSpan(DtReportSYDALORCustomExcel.Rows[i]["scheduleEntry"]);
                        }

                        TimeSpan? scheduleExit = null;
                        if (!string.IsNullOrEmpty(DtReportSYDALORCustomExcel.Rows[i]["scheduleExit"].ToString()))
                        {
                            scheduleExit = SharedUtils.GetTimeSpan(DtReportSYDALORCustomExcel.Rows[i]["scheduleExit"]);
                        }

                        TimeSpan? scheduleBreak = null;
                        if (!string.IsNullOrEmpty(DtReportSYDALORCustomExcel.Rows[i]["scheduleBreak"].ToString()))
                        {
                            scheduleBreak = SharedUtils.GetTimeSpan(DtReportSYDALORCustomExcel.Rows[i]["scheduleBreak"]);
                        }

                        TimeSpan? scheduleHours = null;
                        if (!string.IsNullOrEmpty(DtReportSYDALORCustomExcel.Rows[i]["scheduleHours"].ToString()))
                        {
                            scheduleHours = SharedUtils.GetTimeSpan(DtReportSYDALORCustomExcel.Rows[i]["scheduleHours"]);
                        }

                        DtToExportReportSYDALORCustomExcel.Rows.Add(Convert.ToInt32(DtReportSYDALORCustomExcel.Rows[i]["number"]), DtReportSYDALORCustomExcel.Rows[i]["card"].ToString(), DtReportSYDALORCustomExcel.Rows[i]["name"].ToString(), DtReportSYDALORCustomExcel.Rows[i]["area"].ToString(), DtReportSYDALORCustomExcel.Rows[i]["acronym"].ToString(), Convert.ToDateTime(DtReportSYDALORCustomExcel.Rows[i]["date"]), entry, exit, TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero, DtReportSYDALORCustomExcel.Rows[i]["justification"].ToString(), DtReportSYDALORCustomExcel.Rows[i]["fr"].ToString(), DtReportSYDALORCustomExcel.Rows[i]["vacations"].ToString(), DtReportSYDALORCustomExcel.Rows[i]["proc"].ToString(), DtReportSYDALORCustomExcel.Rows[i]["schedule"].ToString(), scheduleEntry, scheduleExit, scheduleBreak, scheduleHours);
                    }
                }

                // The grid shows the string working table, while the typed copy is used only for
                // the Excel download.
                ASPxGridView1.DataSource = DtReportSYDALORCustomExcel;
                ASPxGridView1.KeyFieldName = "number";
                ASPxGridView1.DataBind();
            }
            catch (Exception ex)
            {
                // A failure is logged under this method's name, and the user sees no message.
                TimeTrackLogic.Logic.LogExceptions("", ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Exports only when the typed table from the last generate click holds rows; otherwise the
        /// click does nothing. Errors are logged and not shown.
        /// </summary>
        protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                if (DtToExportReportSYDALORCustomExcel != null && DtToExportReportSYDALORCustomExcel.Rows.Count > 0)
                {
                    DownloadExcelFile(Resx.CustomExport, DtToExportReportSYDALORCustomExcel);
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }
}
