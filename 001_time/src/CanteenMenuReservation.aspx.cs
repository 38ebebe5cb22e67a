/*
 * Lets a user view one canteen menu's items for a chosen week and reserve or cancel them for an
 * employee. The first load fills the menu, year, month and week combos, and GetWeeks builds the
 * week list from the chosen month and year. The Consult button and both reservation commands then
 * go through RefreshData, which resolves the employee, queries reservations for the selected week
 * and binds them to the grid. The loaded table is rebound on every postback or callback, and each
 * grid row shows either the reserve or the cancel button according to its reserved flag. Users
 * whose role is data-only can act only for themselves.
 */
using DevExpress.Web;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.logic.Dtos;
using static time.track.utils.Shared;
using Oids = time.track.logic.Oids;

public partial class CanteenMenuReservation : BasePageExtended
{
    #region Declarations
    /// <summary>
    /// Cancel-confirmation prompt and its two button captions, reassigned on every request by
    /// loadLanguageResources.
    /// </summary>
    public string delete,yes,no;
    #endregion

    #region Protected Events
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Stops the request before any loading when the canteen module check fails.
            if (!ValidateUserAccess(module: TimeTrackLogic?.fLicence?.ModuleCanteen ?? false))
                return;

            //Load
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Menu");

                // Clearing the table on a fresh visit means the rebind below only shows results
                // that RefreshData loaded during this visit.
                dtCanteenMenuReservation = null;

                LoadInitData();
            }

            if (IsCallback || IsPostBack)
            {
                // The grid is bound by hand, so it is rebound on each postback or callback, but
                // only once a consult has loaded a table.
                if (dtCanteenMenuReservation != null)
                {
                    ASPxGridView1.DataSource = dtCanteenMenuReservation;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error(ex.Message, ex);
        }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Load Language Resources
    /// </summary>
    private void loadLanguageResources()
    {
        //Breadcrumb
        UpdateBreadcrumbText(Resx.Canteen, "Menu");

        //Set right tree side menu item expanded
        SetActiveMenuItems("ParentCanteen", "CanteenMenuReservation");

        // GridView
        ConfigureGridResources(ASPxGridView1);

        //Page Header Title
        PageHeaderLabel.Text = "Menu";

        delete = "Pretende cancelar o pedido de reserva?";
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }

    /// <summary>
    /// Load Consult and Grid
    /// </summary>
    private void LoadInitData()
    {
        // Data-only users cannot pick other employees, so the tree and its label are hidden;
        // RefreshData and ImageMakereservation then use the user's own employee id instead.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;
            ASPxLabelEmployees.Visible = false;
            SelectionTree.DdNodes.Visible = false;
        }

        idsCanteenMenuPlates = "";
        DataTable dtMenu = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");

        // The menu's id column becomes the combo value that RefreshData passes to the reservation
        // query.
        ASPxComboBoxMenu.ValueField = "id";
        ASPxComboBoxMenu.TextField = "name";  
        ASPxComboBoxMenu.DataSource = dtMenu;
        ASPxComboBoxMenu.DataBind();

        // The year combo must be filled before LoadWeekArrayListData, which derives the year from
        // its selected index.
        LoadDataComboBoxYear();

        //Combo Month
        LoadComboMonth();

        // Week rows keep the week-of-year number as id and the interval text as name;
        // LoadWeekArrayListData clears and refills the rows, so the table must exist before that
        // call.
        dtWeeks = new DataTable();

        dtWeeks.Columns.Add("id", typeof(int));
        dtWeeks.Columns.Add("name", typeof(string));

        LoadWeekArrayListData();
    }

    /// <summary>
    /// Consult
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshData();
    }

    private void RefreshData()
    {
        // A menu must be chosen before anything is queried.
        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning");
            return;
        }

        string idEmplDepartment;
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            idEmplDepartment = TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString();
        }
        else
        {
            TreeDto selectedNode = SelectionTree.GetFocusedNode();

            if (selectedNode == null)
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error");
                return;
            }
            // The tree holds both departments and employees; a focused node whose id matches a
            // department is rejected, so only an employee id reaches the query.
            if (TimeTrackLogic.Logic.AuxiliarTables.Departments.Any(x => x.IdDepartment == selectedNode.Id))
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error");
                return;
            }

            idEmplDepartment = selectedNode.Id.ToString();
        }

        // The week combo rows are added in the same order as the weeks list, so the selected index
        // picks the matching Week and its start and stop dates.
        Week week = (Week)weeks[Convert.ToInt32(ASPxComboBoxWeek.SelectedIndex)];
        dtCanteenMenuReservation = TimeTrackLogic.Logic.DbMethods.GetCanteenMenuReservations(ASPxComboBoxMenu.Value.ToString(), idEmplDepartment, week.StartWeek, week.StopWeek);

        ASPxGridView1.DataSource = dtCanteenMenuReservation;
        ASPxGridView1.DataBind();
    }

    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadWeekArrayListData();
    }

    private void LoadComboMonth()
    {
        // With no configured months the combo is left untouched; otherwise the current month is
        // selected by index, so the list is taken to start at January: in March, index 2.
        if (TimeTrackLogic.Logic.Parameters.Months.Count != 0)
        {
            ASPxComboBoxMonth.Items.Clear();
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
        }
    }

    private void LoadWeekArrayListData()
    {
        dtWeeks.Rows.Clear();

        // The year combo holds last, current and next year at indexes 0 to 2, so adding the index
        // to last year's number gives the year: index 1 gives the current year, index 2 the next.
        int iMonth = ASPxComboBoxMonth.SelectedIndex + 1;
        int iYear = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 1);

        weeks = GetWeeks(new DateTime(iYear, iMonth, 1), DayOfWeek.Monday);

        int vIndex = 0;
        for (int i = 0; i < weeks.Count; i++)
        {
            // Each row's id is the week-of-year of day (i*7)+1 of the month, counted with Monday
            // as first day and the FirstDay rule; for i = 2 that is day 15. These days always fall
            // inside the month, because GetNrWeeksInMonth counts exactly them.
            DateTime monday = new DateTime(iYear, iMonth, (i * 7) + 1);
            int weekOfYear = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(monday, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            Week w = (Week)weeks[i];

            dtWeeks.Rows.Add(new object[] { weekOfYear, w.WeekIntervalText });

            // Preselects the week that contains the current time; when none does, as in another
            // month, the first week stays selected.
            if (DateTime.Now >= ((Week)weeks[i]).StartWeek && DateTime.Now <= ((Week)weeks[i]).StopWeek)
            {
                vIndex = i;
            }
        }

        ASPxComboBoxWeek.DataSource = dtWeeks;
        ASPxComboBoxWeek.ValueField = "id";
        ASPxComboBoxWeek.TextField = "name";
        ASPxComboBoxWeek.DataBind();
        ASPxComboBoxWeek.SelectedIndex = vIndex;
    }

    public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
    {
        DateTime startOfMonth = new DateTime(month.Year, month.Month, 1);

        // Offset from the month's first day back to the week start: if the month begins on a
        // Wednesday and startOfWeek is Monday, difference is 1 - 3 = -2, so the first week starts
        // two days before the 1st, in the previous month.
        int difference = (int)startOfWeek - (int)month.DayOfWeek;
        DateTime monday = startOfMonth.AddDays(difference);
        int nrWeeks = GetNrWeeksInMonth(month.Year, month.Month);

        ArrayList weeks = new ArrayList();

        DateTime firstweek = monday;
        for (var i = 0; i < nrWeeks; i++)
        {
            // The first pass keeps the computed start; later passes step forward seven days,
            // giving back-to-back spans that each end six days after their start.
            if (i > 0)
                firstweek = firstweek.AddDays(7);
            DateTime endweek = firstweek.AddDays(6);

            weeks.Add(new Week(TimeTrackLogic.Logic, firstweek, endweek));
            
        }

        return weeks;
    }

    private int GetNrWeeksInMonth(int iYear, int iMonth)
    {
        int nrWeeks = 0;

        DateTime date = new DateTime(iYear, iMonth, 1);
        // Counts how many of days 1, 8, 15, 22 and 29 lie in the month: 4 for a 28-day February, 5
        // for any month of 29 days or more.
        while (date.Month == iMonth)
        {
            nrWeeks++;
            date = date.AddDays(7);
        }
        return nrWeeks;
    }

    private void LoadDataComboBoxYear()
    {
        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year - 1), DateTime.Now.Year - 1);
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year), DateTime.Now.Year);
        ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year + 1), DateTime.Now.Year + 1);
        // Index 1 is the current year, which LoadWeekArrayListData turns back into a year number
        // by adding last year's value to the index.
        ASPxComboBoxYear.SelectedIndex = 1;
    }

    protected void ImageCancelReservation_Command(object sender, CommandEventArgs e)
    {
        // The command argument carries two ids separated by a semicolon: the first finds the grid
        // row, the second is passed to the delete call.
        string[] id = e.CommandArgument.ToString().Split(';');

        try
        {
            string idRegime = id[0];

            // Single quotes are doubled so the id can sit inside the quoted DataTable filter
            // expression.
            DataRow[] rows = dtCanteenMenuReservation.Select(" id = '" + idRegime.Replace("'", "''") + "'", "");

            // The row supplies the date and the menu's reservation rules that the delete call
            // needs; if no row matches, rows[0] throws and the catch below only logs it.
            int retValue = TimeTrackLogic.Logic.DbMethods.DeleteCanteenMenuReservations(id[1], Convert.ToDateTime(rows[0]["date"]), Convert.ToBoolean(rows[0]["reservationsNeedToBeInWeekBefore"]), Convert.ToInt32(rows[0]["dayOfWeekUntilAllowReservation"]), Convert.ToInt32(rows[0]["minNumberOfDaysToCancel"]), Convert.ToDateTime(rows[0]["startTime"]));

            // Any negative code other than -1 or -2 shows no message.
            if (retValue >= 0)
            {
                ShowAlertBox("Reserva cancelada com sucesso!", "Success");
                // Reloading updates the reserved flag so each row swaps its buttons; RefreshData
                // repeats the menu and employee checks and may alert instead of reloading.
                RefreshData();
            }
            else if (retValue == -1)
                ShowAlertBox("Erro ao cancelar reserva!", "Error");
            else if (retValue == -2)
                ShowAlertBox("Já passou a data limite para permitir cancelar esta reserva!", "Warning");
        }
        catch (Exception ex)
        {
            Shared.Log.Error((ex.Message), ex);
        }
    }

    protected void ImageMakereservation_Command(object sender, CommandEventArgs e)
    {
        // Only the first id of the command argument is used here, both to find the row and as the
        // item passed to the reservation call.
        string[] id = e.CommandArgument.ToString().Split(';');

        if (ASPxComboBoxMenu.SelectedItem == null)
        {
            ShowAlertBox("Tem de escolher um menu!", "Warning");
            return;
        }

        string idEmplDepartment;
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            idEmplDepartment = TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString();
        }
        else
        {
            TreeDto selectedNode = SelectionTree.GetFocusedNode();

            if (selectedNode == null)
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error");
                return;
            }
            if (TimeTrackLogic.Logic.AuxiliarTables.Departments.Any(x => x.IdDepartment == selectedNode.Id))
            {
                ShowAlertBox(Resx.YouMustSelectTheEmployeeYouWantToLook, "Error");
                return;
            }

            idEmplDepartment = selectedNode.Id.ToString();
        }

        string idRegime = id[0];
        DataRow[] rows = dtCanteenMenuReservation.Select(" id = '" + idRegime.Replace("'", "''") + "'", "");

        // When the row is not in the loaded table nothing happens and no message is shown.
        if (rows.Length != 0)
        {
            // Besides the date, the row carries the menu's rules on plate types, individual
            // plates, week-before reservations, cutoff weekday, minimum days and start time, all
            // passed through to the reservation call.
            int retValue = TimeTrackLogic.Logic.DbMethods.MakeCanteenMenuReservations(idEmplDepartment, id[0], Convert.ToDateTime(rows[0]["date"]), Convert.ToBoolean(rows[0]["onlyOnePlateType"]), Convert.ToBoolean(rows[0]["allowSelectIndividualPlates"]), Convert.ToBoolean(rows[0]["reservationsNeedToBeInWeekBefore"]), Convert.ToInt32(rows[0]["dayOfWeekUntilAllowReservation"]), Convert.ToInt32(rows[0]["minNumberDaysToMakeReservation"]), Convert.ToDateTime(rows[0]["startTime"]));

            // Codes -3 and -4 report an existing reservation of the same plate type or for the
            // same day.
            if (retValue >= 0)
            {
                ShowAlertBox("Reserva feita com sucesso!", "Success");
                RefreshData();
            }
            else if (retValue == -1)
                ShowAlertBox("Erro ao fazer reserva!", "Error");
            else if (retValue == -2)
                ShowAlertBox("Já passou a data limite para permitir fazer esta reserva!", "Warning");
            else if (retValue == -3)
                ShowAlertBox("Já tem uma reserva de um prato do mesmo tipo!", "Warning");
            else if (retValue == -4)
                ShowAlertBox("Já tem uma reserva para este dia!", "Warning");
        }
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        var grid = sender as ASPxGridView;

        // The reserve and cancel buttons live in the reservation column's template; the two status
        // images are looked up without naming a column.
        ImageButton imgMakeReservation = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["reservation"], "ImageMakereservation");
        ImageButton imgCancelReservation = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["reservation"], "ImageCancelReservation");

        Image imgNotReserved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotReserved");
        Image imgReserved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageReserved");

        // Non-data rows, or a missing logic or employee context, leave the controls as they are.
        if (e.RowType != GridViewRowType.Data || TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null)
            return;

        // Exactly one of each pair is shown: a reserved row offers cancel plus the reserved image,
        // and any other row offers reserve plus the not-reserved image.
        bool reservaAtiva = Convert.ToBoolean(e.GetValue("reserved"));

        if (reservaAtiva)
        {
            imgMakeReservation.Visible = false;
            imgNotReserved.Visible = false;
            imgCancelReservation.Visible = true;
            imgReserved.Visible = true;
        }
        else
        {
            imgMakeReservation.Visible = true;
            imgNotReserved.Visible = true;
            imgCancelReservation.Visible = false;
            imgReserved.Visible = false;
        }
    }
    #endregion
}
