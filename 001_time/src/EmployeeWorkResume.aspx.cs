/*
 * Builds a monthly hours summary per employee for a chosen month and year and shows it in a grid.
 * The consult button and the combo changes call refreshDataView. That calls GetTable, which
 * queries each employee's daily rows, adds up minimum, effective and extra time, and stores the
 * finished table in dtWorkResume. Later postbacks rebind the grid from dtWorkResume without a new
 * query. The details button saves the employee, department, month and year in shared fields and
 * redirects to the movements page; the next first load of this page puts the month and year back
 * and clears those fields.
 */
using time.track.logic;
using Resources = time.track.logic.Resources;
using time.track.logic.Dtos;
using System;
using System.Data;

public partial class EmployeeWorkResume : BasePageExtended
{
    #region Funcoes

    /// <summary>
    /// Access is checked before anything else; without the function right the method returns and no
    /// control is filled.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalMonthResume))
            return;

        // Runs on every request, so the breadcrumb, captions and grid texts follow the current
        // language on postbacks too.
        loadLanguageResources();

        // Only the first plain request fills the combos; postbacks and callbacks keep the user's
        // selections.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("MonthSummary");

            // Clearing the stored table means no grid is rebound on later postbacks until GetTable
            // has run again.
            dtWorkResume = null;

            // The month combo defaults to the current month; the year combo below is filled after
            // it and set to the entry at index 10.
            BuildMonthComboBox();
            InitData();
            this.ASPxComboBoxYear.Items.Clear();
            this.ASPxComboBoxYear.Items.AddRange(Logic.Parameters.Years);
            this.ASPxComboBoxYear.SelectedIndex = 10;

            try
            {

                // A non-zero employee id here was left by ImageButtonDetails_Command before
                // redirecting. The saved 1-based month and the year restore the combos: month 3
                // selects index 2, and the year is found by its text.
                if (idEmpWorkRes != null && idEmpWorkRes != "0")
                {
                    // Resetting the ids to "0" and the month and year to zero makes the restore
                    // happen only once, so the next fresh load keeps the defaults.
                    idDepWorkRes = "0";
                    idEmpWorkRes = "0";
                    this.ASPxComboBoxMonth.SelectedIndex = monthWorkRes - 1;
                    this.ASPxComboBoxYear.SelectedIndex = this.ASPxComboBoxYear.Items.IndexOfText(Convert.ToString(yearWorkRes));
                    monthWorkRes = 0;
                    yearWorkRes = 0;
                }
            }
            catch (Exception) { }
        }

        // On postbacks the grid is rebound from the table GetTable stored, so grid actions keep
        // their rows without another database query. KeyFieldName is set first because rows are
        // keyed by idEmployee.
        if (IsPostBack)
            if (dtWorkResume != null)
            {
                ASPxGridView1.KeyFieldName = "idEmployee";
                ASPxGridView1.DataSource = dtWorkResume;

                ASPxGridView1.DataBind();
            }
    }
    /// <summary>
    /// Sets the breadcrumb, active menu entries, grid texts and control captions from the localized
    /// resources; the field labels get a trailing colon.
    /// </summary>
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resources.Localization.Resx.Time,
                           Resources.Localization.Resx.MonthSummary);

        SetActiveMenuItems("ParentTime", "MonthSummary");

        ConfigureGridResources(ASPxGridView1);

        PageHeaderLabel.Text = Resources.Localization.Resx.MonthSummary;
        ASPxLabelDepartamento.Text = Resources.Localization.Resx.Department + ":";
        ASPxLabel3.Text = Resources.Localization.Resx.Year + ":";
        ASPxLabel000.Text = Resources.Localization.Resx.Month + ":";
        ASPxButtonConsult.Text = Resources.Localization.Resx.Consult;

    }

    /// <summary>
    /// A user limited to their own data sees no department tree, label or node drop-down, because
    /// GetTable then ignores the tree and reports only that user's employee id.
    /// </summary>
    private void InitData()
    {
        if (Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            SelectionTree.TreeDeps.Visible = false;
            ASPxLabelDepartamento.Visible = false;
            SelectionTree.DdNodes.Visible = false;
        }
        else
        {
            SelectionTree.TreeDeps.Visible = true;
            ASPxLabelDepartamento.Visible = true;
            SelectionTree.DdNodes.Visible = true;
        }
    }

    /// <summary>
    /// Months are listed in the order of Logic.Parameters.Months. GetTable turns the selected index
    /// back into a month number by adding one, so entry 0 stands for January.
    /// </summary>
    private void BuildMonthComboBox()
    {
        this.ASPxComboBoxMonth.Items.Clear();
        this.ASPxComboBoxMonth.Items.AddRange(Logic.Parameters.Months);
        this.ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
    }

    /// <summary>
    /// Creates the summary table for the chosen month, fills one row per employee that has data,
    /// and saves it in dtWorkResume before returning it. The time columns hold strings such as
    /// "176:05", while app, val and preApp hold booleans.
    /// </summary>
    private DataTable GetTable()
    {
        movs = new DataTable();

        DataTable wresume = new DataTable();

        // Rows are added by position, so the values passed to Rows.Add must keep this column
        // order. The thirteen values supplied fill every column except Aprovar, which stays empty.
        wresume.Columns.Add("idEmployee", typeof(string));
        wresume.Columns.Add("emplName", typeof(string));
        wresume.Columns.Add("minWorkHours", typeof(string));
        wresume.Columns.Add("efectiveWorkHours", typeof(string));
        wresume.Columns.Add("extraHours", typeof(string));
        wresume.Columns.Add("saldoHoras", typeof(string));
        wresume.Columns.Add("bolsa", typeof(string));
        wresume.Columns.Add("ignored", typeof(string));
        wresume.Columns.Add("lateTime", typeof(string));
        wresume.Columns.Add("hComp", typeof(string));
        wresume.Columns.Add("app", typeof(bool));
        wresume.Columns.Add("val", typeof(bool));
        wresume.Columns.Add("preApp", typeof(bool));
        wresume.Columns.Add("Aprovar", typeof(string));

        // The period starts at midnight on day 1 of the selected month; the year is parsed from
        // the combo text and the month is the combo index plus one.
        var mo = new DateTime(Convert.ToInt32(this.ASPxComboBoxYear.SelectedItem.Text), this.ASPxComboBoxMonth.SelectedIndex + 1, 1);
        var to = mo.AddMonths(1);
        to = to.AddDays(-1); //Date of last day of month

        mo = mo.AddHours(-mo.Hour);
        mo = mo.AddMinutes(-mo.Minute);
        mo = mo.AddMinutes(-mo.Second);

        to = to.AddHours(-to.Hour);
        to = to.AddMinutes(-to.Minute);
        to = to.AddMinutes(-to.Second);
        // Moving to the next midnight and back one second ends the period at 23:59:59 of the last
        // day, so February 2024 runs from 1 Feb 00:00:00 to 29 Feb 23:59:59.
        to = to.AddDays(1);
        to = to.AddSeconds(-1);

        string nome = "";
        bool app = false;
        bool val = false;

        // Users limited to their own data get a single row for their own employee id, whatever the
        // tree holds.
        if (Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            // These values start at midnight on 1 January of year 1 and serve as duration
            // counters. Each row's time of day is added on, so every full 24 hours moves Day one
            // step forward.
            DateTime min = new DateTime();
            DateTime efetHours = new DateTime();
            DateTime extraHours = new DateTime();
            string idEmployee = Logic.EmployeeDetails.Employee.IdEmployees.ToString();

            DataTable listemployeeDrop = Logic.DbMethods.GetWorkResume(mo, to, idEmployee, "", false, false, false, false, false, false);

            // With no rows this returns the empty summary table. It shows an alert and replaces
            // dtWorkResume with it.
            if (listemployeeDrop == null || listemployeeDrop.Rows.Count == 0)
            {
                dtWorkResume = wresume;
                ShowAlertBox(Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info");
                return wresume;
            }

            for (int x = 0; x < listemployeeDrop.Rows.Count; x++)
            {
                // Only the hour, minute and second of each row's value are added; the date part of
                // the column is not used.
                var tmpMin = Convert.ToDateTime(listemployeeDrop.Rows[x]["minWorkHours"]);
                min = min.AddHours(tmpMin.Hour);
                min = min.AddMinutes(tmpMin.Minute);
                min = min.AddSeconds(tmpMin.Second);


                var effectiveMin = Convert.ToDateTime(listemployeeDrop.Rows[x]["efectiveWorkHours"]);
                efetHours = efetHours.AddHours(effectiveMin.Hour);
                efetHours = efetHours.AddMinutes(effectiveMin.Minute);
                efetHours = efetHours.AddSeconds(effectiveMin.Second);

                var tmpextraHours = Convert.ToDateTime(listemployeeDrop.Rows[x]["extraHours"]);

                extraHours = extraHours.AddHours(tmpextraHours.Hour);
                extraHours = extraHours.AddMinutes(tmpextraHours.Minute);
                extraHours = extraHours.AddSeconds(tmpextraHours.Second);

                // The name and the app/val flags are overwritten on each row, so the summary takes
                // them from the last row returned; both flags read the closed column.
                nome = listemployeeDrop.Rows[x]["emplName"].ToString();
                app = Convert.ToBoolean(listemployeeDrop.Rows[x]["closed"]);
                val = Convert.ToBoolean(listemployeeDrop.Rows[x]["closed"]);
            }


            // Total hours are Hour plus 24 for each day past the first. For example, 22 rows of
            // 08:00 reach day 8 at 08:00, giving 8 + 7*24 = 176; minutes under 10 get a leading
            // zero, so 5 minutes shows as 176:05.
            var minHoras = (min.Hour + (min.Day - 1) * 24) + ":";
            if (min.Minute < 10)
            {
                minHoras += "0";
            }
            minHoras += min.Minute;

            var efetHoras = (efetHours.Hour + (efetHours.Day - 1) * 24) + ":";
            if (efetHours.Minute < 10)
            {
                efetHoras += "0";
            }

            efetHoras += efetHours.Minute;

            var extraHoras = (extraHours.Hour + (extraHours.Day - 1) * 24) + ":";

            // Extra time uses the same hour formula; its minutes are padded with a zero when they
            // lie between 0 and 9.
            if (extraHours.Minute < 10 && extraHours.Minute >= 0)
            {
                extraHoras += "0";
            }

            if (extraHours.Minute < 0 && extraHoras[0] != '-')
            {
                extraHoras = "-" + extraHoras + extraHours.Minute;
            }
            else
            {
                extraHoras += extraHours.Minute;
            }

            // The balance is effective minus minimum time as a TimeSpan, so it is negative when
            // fewer hours were worked. For example, 170:30 against 176:00 gives minus 5 hours 30
            // minutes, formatted by ConvertTimeSpanToHour as -5:30.
            var tempo = efetHours - min;
            var saldoHoras = ConvertTimeSpanToHour(tempo);


            // These four strings fill the bolsa, ignored, lateTime and hComp columns in that order
            // and are always empty in this summary.
            string total = "";
            string bolsa = "";
            string falta = "";
            string atraso = "";

            // The final false goes to preApp, which is never set to true by this method.
            wresume.Rows.Add(idEmployee,
                             nome,
                             minHoras,
                             efetHoras,
                             extraHoras,
                             saldoHoras,
                             bolsa,
                             falta,
                             atraso,
                             total,
                             app,
                             val,
                             false
                             );

            // The single row is keyed by idEmployee, the same column the grid uses as
            // KeyFieldName.
            wresume.PrimaryKey = new DataColumn[] {
                                                   wresume.Columns["idEmployee"]
                                               };
            dtWorkResume = wresume;
            if (dtWorkResume.Rows.Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info");
            }
            return wresume;
        }

        // For other users, each employee selected in the tree is queried on its own. Employees
        // with no rows in the period get no summary row, and if none have data the table stays
        // empty and an alert is shown.
        foreach (EmployeeReportDto emp in this.SelectionTree.GetSelectedNodesReport())
        {
            DateTime min = new DateTime();
            DateTime efetHours = new DateTime();
            DateTime extraHours = new DateTime();

            string idEmployee = emp.IdEmployees.ToString();

            DataTable listemployeeDrop = Logic.DbMethods.GetWorkResume(mo, to, idEmployee, "", false, false, false, false, false, false);

            if (listemployeeDrop != null && listemployeeDrop.Rows.Count != 0)
            {
                for (int x = 0; x < listemployeeDrop.Rows.Count; x++)
                {
                    var tmpMin = Convert.ToDateTime(listemployeeDrop.Rows[x]["minWorkHours"]);
                    min = min.AddHours(tmpMin.Hour);
                    min = min.AddMinutes(tmpMin.Minute);
                    min = min.AddSeconds(tmpMin.Second);


                    var effectiveMin = Convert.ToDateTime(listemployeeDrop.Rows[x]["efectiveWorkHours"]);
                    efetHours = efetHours.AddHours(effectiveMin.Hour);
                    efetHours = efetHours.AddMinutes(effectiveMin.Minute);
                    efetHours = efetHours.AddSeconds(effectiveMin.Second);

                    var tmpextraHours = Convert.ToDateTime(listemployeeDrop.Rows[x]["extraHours"]);

                    extraHours = extraHours.AddHours(tmpextraHours.Hour);
                    extraHours = extraHours.AddMinutes(tmpextraHours.Minute);
                    extraHours = extraHours.AddSeconds(tmpextraHours.Second);

                    nome = listemployeeDrop.Rows[x]["emplName"].ToString();
                    app = Convert.ToBoolean(listemployeeDrop.Rows[x]["closed"]);
                    val = Convert.ToBoolean(listemployeeDrop.Rows[x]["closed"]);
                }

                // Same formatting as the single-employee branch: the hours include 24 for each day
                // past the first, and the minutes are padded to two digits.
                var minHoras = (min.Hour + (min.Day - 1) * 24) + ":";
                if (min.Minute < 10)
                {
                    minHoras += "0";
                }
                minHoras += min.Minute;

                var efetHoras = (efetHours.Hour + (efetHours.Day - 1) * 24) + ":";
                if (efetHours.Minute < 10)
                {
                    efetHoras += "0";
                }

                efetHoras += efetHours.Minute;

                var extraHoras = (extraHours.Hour + (extraHours.Day - 1) * 24) + ":";

                if (extraHours.Minute < 10 && extraHours.Minute >= 0)
                {
                    extraHoras += "0";
                }

                if (extraHours.Minute < 0 && extraHoras[0] != '-')
                {
                    extraHoras = "-" + extraHoras + extraHours.Minute;
                }
                else
                {
                    extraHoras += extraHours.Minute;
                }

                // The balance may be negative here too; ConvertTimeSpanToHour adds the sign.
                var tempo = efetHours - min;
                var saldoHoras = ConvertTimeSpanToHour(tempo);

                string total = "";
                string bolsa = "";
                string falta = "";
                string atraso = "";

                wresume.Rows.Add(idEmployee,
                                 nome,
                                 minHoras,
                                 efetHoras,
                                 extraHoras,
                                 saldoHoras,
                                 bolsa,
                                 falta,
                                 atraso,
                                 total,
                                 app,
                                 val,
                                 false
                                 );
                min = new DateTime();
                efetHours = new DateTime();
                extraHours = new DateTime();
            }

        }

        // Setting the key throws if the same employee id was added twice, because a primary key
        // column needs distinct values.
        wresume.PrimaryKey = new DataColumn[] {
                                               wresume.Columns["idEmployee"]
                                           };
        // The table is stored before the empty check, so the next postback rebinds it even when it
        // has no rows.
        dtWorkResume = wresume;
        if (dtWorkResume.Rows.Count == 0)
        {
            ShowAlertBox(Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info");
        }
        return wresume;
    }

    /// <summary>
    /// Formats a TimeSpan as total hours and minutes, with a leading minus when negative; seconds
    /// are dropped. Days are folded into the hours: 1 day 3 hours 7 minutes gives 27:07, and minus
    /// 2 hours 5 minutes gives -2:05.
    /// </summary>
    private string ConvertTimeSpanToHour(TimeSpan tmpsaldoHoras)
    {
        string saldohoras = "";

        // The components of a TimeSpan all share the sign of the whole value, so one negative part
        // marks the result negative, and Math.Abs then gives the digits.
        if (tmpsaldoHoras.Hours < 0 || tmpsaldoHoras.Minutes < 0 || tmpsaldoHoras.Days < 0)
        {
            saldohoras += "-";
        }

        var horas = Math.Abs(tmpsaldoHoras.Days * 24) + Math.Abs(tmpsaldoHoras.Hours);
        saldohoras += horas;

        saldohoras += ":";

        if (Math.Abs(tmpsaldoHoras.Minutes) < 10)
        {
            saldohoras += "0";
        }
        saldohoras += Math.Abs(tmpsaldoHoras.Minutes);

        return saldohoras;
    }

    /// <summary>
    /// Rebuilds the table through GetTable, which also stores it for later postbacks, then binds it
    /// keyed by idEmployee and sorts the grid by employee name, ascending.
    /// </summary>
    protected void refreshDataView()
    {
        DataTable table = GetTable();
        ASPxGridView1.DataSource = table;
        ASPxGridView1.KeyFieldName = "idEmployee";
        ASPxGridView1.DataBind();
        ASPxGridView1.SortBy(ASPxGridView1.Columns["emplName"], DevExpress.Data.ColumnSortOrder.Ascending);
    }

    /// <summary>
    /// Shows Yes or No in the current language for the listed flag fields when the value's text is
    /// true or false in any letter case; any other value or field keeps the grid's default text.
    /// </summary>
    private void GridView_CustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridViewColumnDisplayTextEventArgs e)
    {
        switch (e.Column.FieldName)
        {
            case "fault":
                if (e.Value.ToString().ToLower() == "false")
                {
                    e.DisplayText = Resources.Localization.Resx.No;
                }
                if (e.Value.ToString().ToLower() == "true")
                {
                    e.DisplayText = Resources.Localization.Resx.Yes;
                }
                break;
            case "late":
                if (e.Value.ToString().ToLower() == "false")
                {
                    e.DisplayText = Resources.Localization.Resx.No;
                }
                if (e.Value.ToString().ToLower() == "true")
                {
                    e.DisplayText = Resources.Localization.Resx.Yes;
                }
                break;
            case "isento":
                if (e.Value.ToString().ToLower() == "false")
                {
                    e.DisplayText = Resources.Localization.Resx.No;
                }
                if (e.Value.ToString().ToLower() == "true")
                {
                    e.DisplayText = Resources.Localization.Resx.Yes;
                }
                break;
            case "changedSchedule":
                if (e.Value.ToString().ToLower() == "false")
                {
                    e.DisplayText = Resources.Localization.Resx.No;
                }
                if (e.Value.ToString().ToLower() == "true")
                {
                    e.DisplayText = Resources.Localization.Resx.Yes;
                }
                break;
            case "isOnAbsences":
                if (e.Value.ToString().ToLower() == "false")
                {
                    e.DisplayText = Resources.Localization.Resx.No;
                }
                if (e.Value.ToString().ToLower() == "true")
                {
                    e.DisplayText = Resources.Localization.Resx.Yes;
                }
                break;
            case "isOnVacancies":
                if (e.Value.ToString().ToLower() == "false")
                {
                    e.DisplayText = Resources.Localization.Resx.No;
                }
                if (e.Value.ToString().ToLower() == "true")
                {
                    e.DisplayText = Resources.Localization.Resx.Yes;
                }
                break;
        }
    }

    /// <summary>
    /// Formats the same audit description in Portuguese, English, French and Spanish from the
    /// localized message, the page name, the selected node text, the month and the year.
    /// </summary>
    protected void ButtonLoad_Click(object sender, EventArgs e)
    {
        string desPT = string.Format(Shared.Rm_GetString("ConsultEditMovements", "PT"),
                                     Shared.Rm_GetString("MonthSummary", "PT"),
                                     SelectionTree.DdNodes.Text,
                                     ASPxComboBoxMonth.SelectedItem.Text,
                                     ASPxComboBoxYear.SelectedItem.Text);
        string desEN = string.Format(Shared.Rm_GetString("ConsultEditMovements", "EN"),
                                     Shared.Rm_GetString("MonthSummary", "EN"),
                                     SelectionTree.DdNodes.Text,
                                     ASPxComboBoxMonth.SelectedItem.Text,
                                     ASPxComboBoxYear.SelectedItem.Text);
        string desFR = string.Format(Shared.Rm_GetString("ConsultEditMovements", "FR"),
                                     Shared.Rm_GetString("MonthSummary", "FR"),
                                     SelectionTree.DdNodes.Text,
                                     ASPxComboBoxMonth.SelectedItem.Text,
                                     ASPxComboBoxYear.SelectedItem.Text);
        string desES = string.Format(Shared.Rm_GetString("ConsultEditMovements", "ES"),
                                     Shared.Rm_GetString("MonthSummary", "ES"),
                                     SelectionTree.DdNodes.Text,
                                     ASPxComboBoxMonth.SelectedItem.Text,
                                     ASPxComboBoxYear.SelectedItem.Text);
        // The audit entry is written before the query runs, so it is recorded even if building the
        // table then fails.
        Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", desPT, desEN, desFR, desES, Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");
        refreshDataView();
    }

    /// <summary>
    /// The command argument is the employee id. The department is read from getEmployee and falls
    /// back to "0" when no row is found, and the month is stored 1-based.
    /// </summary>
    protected void ImageButtonDetails_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string txt = e.CommandArgument.ToString();
        DataTable dep = Logic.DbMethods.getEmployee(txt, false);
        string depID = "0";
        if (dep != null && dep.Rows.Count > 0)
        {
            depID = dep.Rows[0]["idDepartment"].ToString();
        }
        int selM = ASPxComboBoxMonth.SelectedIndex + 1;
        int selY = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text); // Year

        // These values carry the selection to the movements page; on its next first load, this
        // page's Page_Load restores the month and year from them and then clears them.
        idEmpWorkRes = txt;
        idDepWorkRes = depID;
        monthWorkRes = selM;
        yearWorkRes = selY;

        // Response.Redirect with only a URL ends the current response, so no code after it runs in
        // this request.
        this.Page.Response.Redirect("../Attendance/EmployeeMovements.aspx");
    }

    #endregion Funcoes

    /// <summary>
    /// Changing the month or the year queries again at once with the current tree selection,
    /// without writing the audit entry that the consult button writes.
    /// </summary>
    protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        refreshDataView();
    }

    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        refreshDataView();
    }
}
