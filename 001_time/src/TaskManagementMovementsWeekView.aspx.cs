/*
 * Shows a weekly grid with one row per selected employee and, for each of the seven days from
 * Monday, that day's movement times, the users who recorded them, the worked hours and the tasks.
 * A consult works out the Monday of the chosen date and fetches the whole week's movements and the
 * user list once. It then calls PopulateDayData for each employee and day, which formats the
 * movements and labels users through GetEmployeeName. PopulateDayData totals the hours by pairing
 * movements, and AdjustHoursForBreaks then subtracts any scheduled break.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DevExpress.Utils;
using DevExpress.Data;
using time.track.logic;
using System.Linq;
using time.track.logic.Resources.Localization;
using time.track.logic.Dtos;

public partial class TaskManagementMovementsWeekView : BasePageExtended
    {
        /// <summary>
        /// These four strings are reset to localized texts on every request by
        /// loadLanguageResources.
        /// </summary>
        public String refuse;
        public String delete;
        public String yes;
        public String no;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (ValidateUserAccess(time.track.logic.Oids.idFunctionstimetrackPortalTaskManagementReportMovementsWeekView))
            {
                loadLanguageResources();
                if (!IsCallback && !IsPostBack)
                {
                    //load
                    ASPxDateEditWeek.Date = DateTime.Now;

                    // A data-only role has the employee tree hidden; loadGrid then uses only that
                    // role's own employee.
                    if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                    {
                        this.SelectionTree.DdNodes.Visible = false;
                        ASPxLabelDepartamento.Visible = false;
                    }
                }

                // Rebinding the last built table on every load keeps the grid filled across
                // postbacks and callbacks.
                if (dtTaskManagementMovementsWeekView != null)
                {
                    ASPxGridView1.KeyFieldName = "idEmployees";
                    ASPxGridView1.DataSource = dtTaskManagementMovementsWeekView;
                    ASPxGridView1.DataBind();
                }
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.TaskManagement, "Movimentos por semana");

            SetActiveMenuItems("ParentTaskManagement", "ReportMovimentsByWeek");

            //page
            ConfigureGridResources(ASPxGridView1);

            PageHeaderLabel.Text = "Movimentos por semana";

            ASPxLabelDepartamento.Text = Resx.Employees + ":";

            ASPxButton2.Text = Resx.Consult;
            ASPxLabel3.Text = Resx.Week + ":";

            delete = Resx.DeleteQuestion;

            refuse = Resx.YouWillFailTheRequestForMissingIntendsToContinue;

            yes = Resx.Confirm;
            no = Resx.Cancel;

        }


        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            loadGrid();
        }

        /// <summary>
        /// Creates three key columns and then five columns per day: date, movs, employees, hours
        /// and tasks, numbered 1 to 7.
        /// </summary>
        private void InitializeDataTable()
        {
            dtTaskManagementMovementsWeekView = new DataTable();
            dtTaskManagementMovementsWeekView.Columns.Add("idEmployees", typeof(string));
            dtTaskManagementMovementsWeekView.Columns.Add("number", typeof(string));
            dtTaskManagementMovementsWeekView.Columns.Add("name", typeof(string));

            for (int i = 1; i <= 7; i++)
            {
                dtTaskManagementMovementsWeekView.Columns.Add(string.Format("date{0}", i), typeof(string));
                dtTaskManagementMovementsWeekView.Columns.Add(string.Format("movs{0}", i), typeof(string));
                dtTaskManagementMovementsWeekView.Columns.Add(string.Format("employees{0}", i), typeof(string));
                dtTaskManagementMovementsWeekView.Columns.Add(string.Format("hours{0}", i), typeof(string));
                dtTaskManagementMovementsWeekView.Columns.Add(string.Format("tasks{0}", i), typeof(string));
            }
        }

        /// <summary>
        /// idEmployees is the quoted, comma-joined list for the movements query, and employeeIds
        /// holds the same ids unquoted, one grid row each.
        /// </summary>
        private void loadGrid()
        {
            // Runs first, so the field holds an empty table even when the selection check below
            // returns early.
            InitializeDataTable();
            List<string> employeeIds = new List<string>();

            string idEmployees = "";
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                idEmployees = "'" + TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString() + "'";
                employeeIds.Add(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
            }
            else
            {
                // The count check uses the tree's selected nodes, but the ids themselves come from
                // GetSelectedNodesReport.
                if (this.SelectionTree.TreeDeps.GetSelectedNodes().Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }
                else
                {
                    var selectedNodeIds = this.SelectionTree
                        .GetSelectedNodesReport()
                        .Select(x => x.IdEmployees.ToString())
                        .ToList();

                    idEmployees = string.Join(", ", selectedNodeIds.Select(x => $"'{x}'"));
                    employeeIds = selectedNodeIds;
                }
            }

            // Calcular datas de início e fim da semana selecionada
            DateTime startOfWeek = GetStartDate(ASPxDateEditWeek.Date);
            // The week runs from Monday 00:00 to Sunday 23:59:59.
            DateTime endOfWeek = startOfWeek.AddDays(7).AddSeconds(-1);

            // Obter movimentos e usuários
            var dtValidatedResumeByDate = TimeTrackLogic.Logic.DbMethods.GetTaskManagementMovements(idEmployees, startOfWeek, endOfWeek);
            // Fetched once per consult and used by GetEmployeeName to look up names by idUsers.
            var dtUsers = TimeTrackLogic.Logic.DbMethods.getAllUsers("4a4ba34f-3395-4544-843c-db227dd9c1fb");

            foreach (var employeeId in employeeIds)
            {
                // Selected ids missing from the session's EmployeeList get no grid row.
                var employee = TimeTrackLogic.Logic.EmployeeDetails.EmployeeList.FirstOrDefault(x => x.IdEmployees == Guid.Parse(employeeId));
                if (employee != null)
                {
                    string employeeNumber = employee.Number.ToString();
                    string employeeName = employee.Name;

                    // The array names do not match what they receive: tasks gets the hours text,
                    // weekEmployees gets the tasks and hours gets the employee labels. Because of
                    // this, the positional order in Rows.Add below lines up with the columns date,
                    // movs, employees, hours and tasks.
                    string[] dates = new string[7], movements = new string[7], tasks = new string[7], weekEmployees = new string[7], hours = new string[7];
                    DateTime tDate = startOfWeek;

                    for (int i = 0; i < 7; i++)
                    {
                        PopulateDayData(employeeId, tDate, dtValidatedResumeByDate, employee.Employee, dtUsers, out dates[i], out movements[i], out tasks[i], out weekEmployees[i], out hours[i]);
                        tDate = tDate.AddDays(1);
                    }

                    dtTaskManagementMovementsWeekView.Rows.Add(employeeId, employeeNumber, employeeName,
                        dates[0], movements[0], hours[0], tasks[0], weekEmployees[0],
                        dates[1], movements[1], hours[1], tasks[1], weekEmployees[1],
                        dates[2], movements[2], hours[2], tasks[2], weekEmployees[2],
                        dates[3], movements[3], hours[3], tasks[3], weekEmployees[3],
                        dates[4], movements[4], hours[4], tasks[4], weekEmployees[4],
                        dates[5], movements[5], hours[5], tasks[5], weekEmployees[5],
                        dates[6], movements[6], hours[6], tasks[6], weekEmployees[6]);
                }
            }

            ASPxGridView1.DataSource = dtTaskManagementMovementsWeekView;
            ASPxGridView1.KeyFieldName = "idEmployees";
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Weeks start on Monday; for example, a Sunday maps back six days to the Monday before it.
        /// The time of day is dropped.
        /// </summary>
        private DateTime GetStartDate(DateTime selectedDate)
        {
            switch (selectedDate.DayOfWeek)
            {
                case DayOfWeek.Monday: return selectedDate.Date;
                case DayOfWeek.Tuesday: return selectedDate.Date.AddDays(-1);
                case DayOfWeek.Wednesday: return selectedDate.Date.AddDays(-2);
                case DayOfWeek.Thursday: return selectedDate.Date.AddDays(-3);
                case DayOfWeek.Friday: return selectedDate.Date.AddDays(-4);
                case DayOfWeek.Saturday: return selectedDate.Date.AddDays(-5);
                case DayOfWeek.Sunday: return selectedDate.Date.AddDays(-6);
                default: return selectedDate.Date;
            }
        }

        /// <summary>
        /// Fills one day's cells for one employee from the week's movements; it is called seven
        /// times per employee.
        /// </summary>
        private void PopulateDayData(string employeeId, DateTime date, DataTable dtMovements, EmployeeDto employee, DataTable dtUsers, out string dateStr, out string movs, out string hours, out string tasks, out string employees)
        {
            dateStr = date.ToString("yyyy-MM-dd");
            string tempMovs = string.Empty;
            TimeSpan tempHours = new TimeSpan();
            string tempTasks = string.Empty, tempEmployees = string.Empty;


            // The day window is half-open, from midnight up to but not including the next
            // midnight.
            var movements = dtMovements.Select($"idEmployees = '{employeeId}' AND date >= '{date:yyyy-MM-dd HH:mm:ss}' AND date < '{date.AddDays(1):yyyy-MM-dd HH:mm:ss}'");

            for (int i = 0; i < movements.Length; i++)
            {
                // Each time carries its own separator, with " (P)" for movements that are not yet
                // approved.
                var approved = Convert.ToBoolean(movements[i]["approved"]) ? "; " : " (P); ";
                // The label is often empty, but its separator is still appended, so every movement
                // adds an entry to the employees text.
                var objectUser = GetEmployeeName(movements[i], dtUsers);
                tempEmployees += $"{objectUser}; ";

                tempMovs += Convert.ToDateTime(movements[i]["date"]).ToString("HH:mm") + approved;
                if (!tempTasks.Contains(movements[i]["task"].ToString()))
                {
                    tempTasks += tempTasks == "" ? movements[i]["task"].ToString() : " | " + movements[i]["task"].ToString();
                }

                // Consecutive rows are paired as (0,1), (2,3) and so on, in the order Select
                // returns them; an odd last movement adds nothing.
                if (i % 2 == 1)
                {
                    tempHours += Convert.ToDateTime(movements[i]["date"]) - Convert.ToDateTime(movements[i - 1]["date"]);
                }
            }

            //OS 1551 - Correção do tóal de horas para remover tempo de pausa
            AdjustHoursForBreaks(employee, movements.Length, date, ref tempHours);

            movs = tempMovs;
            // "hh" keeps only the hours component, so 24 hours or more would lose the day part.
            hours = tempHours.ToString(@"hh\:mm");
            tasks = tempTasks;
            employees = tempEmployees;
        }

        /// <summary>
        /// Returns a label in parentheses only for movements whose device matches the given id; all
        /// other movements get an empty string.
        /// </summary>
        private string GetEmployeeName(DataRow movementRow, DataTable dtUsers)
        {
            string objectUser = string.Empty;
            if (movementRow["device"].ToString() == "1b427d1e-48e0-43b4-b960-30020af78eaa")
            {
                string userId = movementRow["idUser"].ToString();
                // These two user ids get a fixed label and skip the user table lookup.
                if (userId == "4a4ba34f-3395-4544-843c-db227dd9c1fb" || userId == "4a4ba34f-3395-4544-843c-db227dd9c1fc")
                {
                    objectUser = " (Administrador) ";
                }
                else
                {
                    var userRow = dtUsers.Select($"idUsers = '{userId}'");
                    if (userRow.Length > 0)
                    {
                        objectUser = userRow[0]["name"].ToString().Trim();
                        // Names with more than two words are shortened to the first and last, so
                        // "A B C" becomes " (A C) ". An id not found in the user table leaves the
                        // label empty.
                        var nameParts = objectUser.Split(' ');
                        if (nameParts.Length > 2)
                        {
                            objectUser = " (" + nameParts[0].ToString() + " " + nameParts[nameParts.Length - 1].ToString() + ") ";
                        }
                        else
                        {
                            objectUser = " (" + objectUser + ") ";
                        }
                    }
                }
            }
            return objectUser;
        }

        /// <summary>
        /// Changes totalHours in place; it can only shorten the total or leave it as it is.
        /// </summary>
        private void AdjustHoursForBreaks(EmployeeDto employee, int movementsCount, DateTime date, ref TimeSpan totalHours)
        {
            bool removeLunchHour = employee.RemoveLunchHour == 1, removeLunchHourWithoutMoviments = employee.RemoveLunchHourWithoutMoviments == 1;

            // A schedule is built for each employee and day, so one consult builds seven per
            // employee.
            var schedules = new Schedules(TimeTrackLogic.Logic, employee.IdEmployees.ToString(), date, false, true);

            // A break is deducted when the employee has a schedule and RemoveLunchHour is 1, or
            // when RemoveLunchHourWithoutMoviments is 1 and there are exactly two movements.
            if (schedules.SchedulesDto.EmployeeHasSchedule && (removeLunchHour || (removeLunchHourWithoutMoviments && movementsCount == 2)))
            {
                WorkResumeDto workResumeDto = new WorkResumeDto();
                // Fills the break length into the DTO from the schedule; a length of zero means
                // nothing is removed.
                TimeTrackLogic.Logic.Core.GetExpectedBreakTimeFromSchedule(schedules.SchedulesDto, workResumeDto);

                if (workResumeDto.BreakHoursToRemoveTimeSpan.TotalMinutes > 0)
                {
                    // With exactly two movements and a positive threshold, a short day keeps its
                    // full total. For example, with a threshold of 300 minutes, 4:00 worked stays
                    // 4:00.
                    if (schedules.SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes > 0 &&
                        movementsCount == 2 && totalHours.TotalMinutes < schedules.SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes)
                    {
                        return;
                    }

                    // The result is clamped at zero: 8:30 worked with a 1:00 break gives 7:30,
                    // while 0:40 worked gives 00:00.
                    if (totalHours - workResumeDto.BreakHoursToRemoveTimeSpan <= new TimeSpan(0, 0, 0))
                    {
                        totalHours = new TimeSpan(0, 0, 0);
                    }
                    else
                    {
                        totalHours -= workResumeDto.BreakHoursToRemoveTimeSpan;
                    }
                }
            }
        }
    }
