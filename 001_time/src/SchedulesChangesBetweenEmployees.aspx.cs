/*
 * Lets a user pick two employees and a date, see the schedule each one has on that date, and
 * submit a request to swap those schedules. GetIdEmployees reads both selections, and
 * LoadSchedulesTime then has UpdateTextBox fill the schedule id and name text boxes for each side.
 * The save click first refreshes those text boxes and then reads them back, so the stored request
 * uses the schedules shown for the current date and selection. When Role.OnlyIsDataBool is true,
 * the first employee is always the logged-in user rather than a tree choice.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using time.track.logic.Resources.Localization;
using time.track.logic;
using System.Security.Cryptography.X509Certificates;
using time.track.logic.Dtos;

public partial class Schedules_SchedulesChangesBetweenEmployees : BasePageExtended
{
    private DataTable employees = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalSchedulesChangesEmployees))
            return;

        // Unlike the report pages, labels here are set only on the first plain request, together
        // with the audit and the initial data.
        if (!IsCallback && !IsPostBack)
        {
            loadLanguageResources();

            AddViewPageAudit("Trocas entre Funcionários");

            LoadInitialData();
        }
    }

    #region HELP METHODS

    private void loadLanguageResources()
    {
        //Cadeia de Navegação
        UpdateBreadcrumbText(Resx.Schedules, "Trocas entre Funcionários");

        //Editar Menu
        SetActiveMenuItems("ParentSchedules", "SchedulesChangesBetweenEmployees");

        //Label -> Titulo da Pagina + Icon
        PageHeaderLabel.Text = "Trocas entre Funcionários";

        ASPxLabelDate.Text = Resx.Date + ":";
        ButtonSave.Text = Resx.Save;
    }

    private void LoadInitialData()
    {
        // With Role.OnlyIsDataBool set, the first tree is hidden because GetIdEmployees
        // substitutes the logged-in employee on that side.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            SelectionTree1.TreeDeps.Enabled = false;
            SelectionTree1.TreeDeps.Visible = false;
            ASPxLabelEmployee1.Visible = false;
            SelectionTree1.DdNodes.Visible = false;
        }

        sessionIdSchedulesChange = "0";
        sessionIdPrimarySchedule = "0";
        employees = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees;
        // The date picker starts on today, so a first consult shows the schedules in effect now.
        ASPxDateEdit.Date = DateTime.Now;
    }

    /// <summary>
    /// Método que valida se o que está selecionado no controlo da arovre de seleção é o colaborador ou um departamento
    /// </summary>
    private (string id, string selectedTree) GetIdEmployees()
    {
        // The first id comes from the logged-in employee or the first tree, and the second always
        // from the second tree; any failed check shows an alert and returns two empty strings,
        // which callers test with IsNullOrEmpty.
        string idSelectedTree1;
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            idSelectedTree1 = TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString();
        }
        else
        {
            TreeDto focusedNode1 = SelectionTree1.GetFocusedNode();

            if (focusedNode1 == null)
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error");
                return (string.Empty, string.Empty);
            }

            // A focused node whose Id equals any department id counts as a department and is
            // rejected, since only employees can swap schedules.
            if (TimeTrackLogic.Logic.AuxiliarTables.Departments.Any(x => x.IdDepartment == focusedNode1.Id))
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error");
                return (string.Empty, string.Empty);
            }

            idSelectedTree1 = focusedNode1.Id.ToString();
        }

        // The second employee is always taken from SelectionTree2 and checked the same way,
        // whatever the role.
        TreeDto focusedNode2 = SelectionTree2.GetFocusedNode();

        if (focusedNode2 == null)
        {
            ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error");
            return (string.Empty, string.Empty);
        }

        if (TimeTrackLogic.Logic.AuxiliarTables.Departments.Any(x => x.IdDepartment == focusedNode2.Id))
        {
            ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error");
            return (string.Empty, string.Empty);
        }

        string idSelectedTree2 = focusedNode2.Id.ToString();

        return (idSelectedTree1, idSelectedTree2);
    }

    private void LoadSchedulesTime()
    {
        (string tree1Id, string tree2Id) = GetIdEmployees();

        // An empty id means GetIdEmployees has already shown its alert, so the text boxes are left
        // as they were.
        if (string.IsNullOrEmpty(tree1Id) || string.IsNullOrEmpty(tree2Id))
            return;

        // The first argument picks the text-box pair: 1 fills the first employee's boxes and 2
        // fills the second's.
        UpdateTextBox(1, tree1Id, ASPxDateEdit.Date);
        UpdateTextBox(2, tree2Id, ASPxDateEdit.Date);
    }

    private void UpdateTextBox(int option, string idEmployees, DateTime date)
    {
        DataTable schedules;
        // A schedule change recorded for the employee from this date takes priority: its first
        // row's idScheduleAfter is loaded instead of the base schedule.
        DataTable changes = TimeTrackLogic.Logic.DbMethods.GetEmployeeScheduleChangeFromDate(idEmployees, date);
        if (changes != null && changes.Rows.Count > 0)
        {
            schedules = TimeTrackLogic.Logic.DbMethods.GetSchedule(changes.Rows[0]["idScheduleAfter"].ToString());
        }
        else
        {
            schedules = TimeTrackLogic.Logic.DbMethods.GetEmployeeScheduleFromDate(idEmployees, date);

        }

        // Only the first returned row is shown. If neither lookup returns rows, the text boxes
        // are cleared.
        var idx = 0;
        if (schedules != null && schedules.Rows.Count > 0)
        {
            if (option == 1)
            {
                ASPxTextBoxEmployee1IdSchedule.Text = schedules.Rows[idx]["idSchedules"].ToString();
                ASPxTextBoxEmployee1Schedule.Text = schedules.Rows[idx]["name"].ToString();
            }
            else
            {
                ASPxTextBoxEmployee2IdSchedule.Text = schedules.Rows[idx]["idSchedules"].ToString();
                ASPxTextBoxEmployee2Schedule.Text = schedules.Rows[idx]["name"].ToString();
            }
        }
        else if (option == 1)
        {
            ASPxTextBoxEmployee1IdSchedule.Text = string.Empty;
            ASPxTextBoxEmployee1Schedule.Text = string.Empty;
        }
        else
        {
            ASPxTextBoxEmployee2IdSchedule.Text = string.Empty;
            ASPxTextBoxEmployee2Schedule.Text = string.Empty;
        }
    }

    private TimeSpan convertDateTimeToTimeSpan(DateTime value)
    {
        // Keeps only the time of day to whole seconds, e.g. 14:05:30.750 becomes 14:05:30,
        // dropping the date.
        return new TimeSpan(value.Hour, value.Minute, value.Second);
    }
    #endregion

    #region EVENTS

    protected void ButtonAddSchedule_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("../Schedules/ScheduleDetails.aspx");
    }

    protected void ButtonChange_Click(object sender, EventArgs e)
    {
        // Refreshes the schedule text boxes for the current selection and date before they are
        // read below; without this, ids left from an earlier consult or date could be submitted.
        LoadSchedulesTime();
        (string idSelectedTree1, string idSelectedTree2) = GetIdEmployees();

        if (string.IsNullOrEmpty(idSelectedTree1) || string.IsNullOrEmpty(idSelectedTree2))
            return;

        DateTime date = ASPxDateEdit.Date;
        string idSchedule1 = ASPxTextBoxEmployee1IdSchedule.Text;
        string idSchedule2 = ASPxTextBoxEmployee2IdSchedule.Text;

        // An empty id means one employee has no schedule for that date, so no request is sent.
        if (string.IsNullOrEmpty(idSchedule1) || string.IsNullOrEmpty(idSchedule2))
        {
            ShowAlertBox(Resx.ErrorMakeTheChange, "Error");
            return;
        }

        // Requests from users whose role has OnlyIsDataBool set are stored with approved 0, all
        // others with 1; the same value fills both of the last two parameters.
        int approved = TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool ? 0 : 1;
        // The logged-in employee is passed first as the requester, followed by the two employees,
        // their schedules and the date.
        int result = TimeTrackLogic.Logic.DbMethods.AddSchedulesChangesRequest(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString(),
            idSelectedTree1, idSelectedTree2, idSchedule1, idSchedule2, date, approved, approved);

        // Any non-negative result counts as success.
        if (result >= 0)
            ShowAlertBox(Resx.ChangeWasSuccessful, "Success");
        else
            ShowAlertBox(Resx.ErrorMakeTheChange, "Error");
    }

    protected void ButtonCancelar_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Common/DashboardStack.aspx");
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // Consult only fills the schedule text boxes and saves nothing.
        LoadSchedulesTime();
    }

    #endregion
}
