/*
 * Serves a page where users consult daily work summaries for a set of employees over a date range
 * and edit them in place in a grid. RefreshData builds the employee list, optionally recalculates,
 * fetches the work-resume table through the general report query and binds it. The table is kept
 * in dtResultTreatment and rebound on every postback and callback, so grid events run against the
 * same rows. RowUpdating cancels the grid's own save, writes each changed field through the logic
 * layer, sending movement slots through ProcessMovements, then recalculates if needed and
 * re-consults. Image-button commands parse a semicolon-separated argument into page state and may
 * open one of four client panels.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils;
using static time.track.utils.Shared;
using Enums = time.track.utils.Enums;
using Resources = time.track.logic.Resources;

public partial class EmployeesTreatment : BasePageExtended
{
    /// <summary>
    /// Default captions for the four panels; loadLanguageResources replaces all four with localized
    /// text on every request.
    /// </summary>
    protected string textAbsences = "Ausências";
    protected string textVacations = "Férias";
    protected string textMoviments = "Movimentos";
    protected string textApprovals = "Aprovações";

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // A failed access check stops the whole load, so no labels are set and no grid is bound.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalEmployeesTreatment, null)) return;
        loadLanguageResources();
        EditTask = false;
        // Only a first, non-callback request restores the saved date filters; nothing is consulted
        // until the user asks.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("Treating");
            LoadInitialData();
        }
        else
        {
            // Later requests rebind the last consulted table so that grid callbacks such as
            // RowUpdating and HtmlRowCreated find the rows they refer to.
            gridExceptionList.DataSource = dtResultTreatment;
            gridExceptionList.DataBind();
        }
    }

    private void loadLanguageResources()
    {
        PageHeaderLabel.Text = Resources.Localization.Resx.Treating;
        UpdateBreadcrumbText(Resources.Localization.Resx.Time, PageHeaderLabel.Text);
        SetActiveMenuItems("ParentTime", "Treating");
        // Runs on every request, including postbacks, so captions follow the current language each
        // time.
        ConfigureGridResources(gridExceptionList);

        ASPxButtonConsult.Text = Resources.Localization.Resx.Consult;
        ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";

        textAbsences = Resources.Localization.Resx.Absences;
        textVacations = Resources.Localization.Resx.Vacations;
        textMoviments = Resources.Localization.Resx.Movements;
        textApprovals = Resources.Localization.Resx.Approvals;
    }

    private void LoadInitialData()
    {
        // Starts with an empty result so later rebinding in Page_Load has a table to bind.
        dtResultTreatment = new DataTable();
        // The dates come from the values RefreshData stored on the user's details, so the last
        // range used reappears on the next visit.
        ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
        ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
    }

    protected void ButtonRefreshData_Click(object sender, EventArgs e)
    {
        RefreshData(false);
    }

    protected void ImageButtonAbsencesPanel_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // Argument layout here is date;employee;exception id;exists, so "2024-03-01;abc;xyz;False"
        // sets the date, employee and exception and opens the absences panel.
        string[] commandParams = e.CommandArgument.ToString().Split(';');
        dateEmployeeEdit = Convert.ToDateTime(commandParams[0]);
        idEmployeesAux = commandParams[1].Trim();
        idAbsencesTreatment = "-1";
        idExceptionTrated = commandParams[2].Trim();
        var valueExists = Convert.ToBoolean(commandParams[3]);
        // The panel opens only when the exists flag is false; a true flag just records the
        // selection.
        if (valueExists == false) ScriptManager.RegisterStartupScript(this, GetType(), "showPanel", "showPanel();", true);
    }

    protected void ImageButtonVacationsPanel_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // Unlike the absences command, the exists flag comes third and the exception id fourth:
        // date;employee;exists;exception id.
        string[] commandParams = e.CommandArgument.ToString().Split(';');
        dateEmployeeEdit = Convert.ToDateTime(commandParams[0]);
        idEmployeesAux = commandParams[1].Trim();
        idVacationsTreatment = "-1";
        var valueExists = Convert.ToBoolean(commandParams[2]);
        idExceptionTrated = commandParams[3].Trim();
        if (valueExists == false) ScriptManager.RegisterStartupScript(this, GetType(), "showPanelVacations", "showPanelVacations();", true);
    }

    protected void ImageButtonMovimentsPanel_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // Same order as the absences command (date;employee;exception id;exists), but the employee
        // goes into idEmployeeEdit instead of idEmployeesAux.
        string[] commandParams = e.CommandArgument.ToString().Split(';');
        dateEmployeeEdit = Convert.ToDateTime(commandParams[0]);
        idEmployeeEdit = commandParams[1].Trim();
        idExceptionTrated = commandParams[2].Trim();
        var valueExists = Convert.ToBoolean(commandParams[3]);
        if (valueExists == false) ScriptManager.RegisterStartupScript(this, GetType(), "showPanelMoviments", "showPanelMoviments();", true);
    }

    protected void ImageButtonApprovalsPanel_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // Same order as the vacations command (date;employee;exists;exception id), with the
        // employee stored in idEmployeeEdit.
        string[] commandParams = e.CommandArgument.ToString().Split(';');
        dateEmployeeEdit = Convert.ToDateTime(commandParams[0]);
        idEmployeeEdit = commandParams[1].Trim();
        var valueExists = Convert.ToBoolean(commandParams[2]);
        idExceptionTrated = commandParams[3].Trim();
        if (valueExists == false) ScriptManager.RegisterStartupScript(this, GetType(), "showPanelApprovals", "showPanelApprovals();", true);
    }

    /// <summary>
    /// With recalc true the employees' data for the range is recalculated before it is read back;
    /// both buttons and every successful grid update end here.
    /// </summary>
    protected void RefreshData(bool recalc)
    {
        try
        {
            // Storing the filters first means LoadInitialData restores this range on the next
            // fresh load even if the query below fails.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;

            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;
            ArrayList ListEmployees = new ArrayList();
            // A role flagged OnlyIsDataBool sees only the signed-in employee, whatever is ticked
            // in the selection tree.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool) ListEmployees.Add(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString());
            else
                foreach (var employee in SelectionTree.GetSelectedEmployees())
                    ListEmployees.Add(employee.ToString());
            // An empty selection returns before any recalculation or query, leaving the grid as it
            // was.
            if (ListEmployees.Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            if (recalc) TimeTrackLogic.Logic.Core.ReportRecalData(ListEmployees, ASPxDateEdit1.Date, ASPxDateEdit2.Date);
            DataTable dtworkResume = new DataTable();
            DataTable dtGroupOccurrences = new DataTable();
            DataTable dtExceptionsList = new DataTable();
            DataTable ticketEntries = new DataTable();
            DataTable employees = new DataTable();
            DataTable vacations = new DataTable();
            DataTable dtHoursPackageBalance = new DataTable();
            DataTable dtOccurrenceBalance = new DataTable();
            DataTable dtApprovals = new DataTable();
            DataTable parameters = new DataTable();
            DataTable additionalData = new DataTable();

            // The query fills many tables by reference, but only the work-resume table is shown;
            // the others are filled and dropped.
            Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, ListEmployees, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
                TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false, ref dtworkResume,
                ref dtGroupOccurrences, ref dtExceptionsList, ref ticketEntries, ref employees, ref vacations, ref dtHoursPackageBalance, ref dtOccurrenceBalance,
                ref dtApprovals, ref parameters, ref additionalData);


            // The table is kept so Page_Load can rebind it and RowUpdating can look rows up by
            // idWorkResume.
            dtResultTreatment = dtworkResume;
            gridExceptionList.Visible = true;
            gridExceptionList.DataSource = dtResultTreatment;
            gridExceptionList.DataBind();
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                ShowAlertBox(Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            ListEmployees = null;
        }
        catch (Exception ex)
        {
            // The log entry starts with the line number of the first stack frame; the user sees
            // only a generic error.
            Log.Error(new StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " RefreshData: " + ex.Message, ex);
            ShowAlertBox(Resources.Localization.Resx.ErrorProcessingInformation, "Error", "");
        }
    }

    protected void ASPxButtonRecalc_Click(object sender, EventArgs e)
    {
        RefreshData(true);
    }

    /// <summary>
    /// Paints each data row with the text and background colours carried in its own backColor and
    /// textColor columns.
    /// </summary>
    protected void gridExceptionList_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Header, footer and group rows, or a page without loaded user details, get no
            // styling.
            if (e.RowType != DevExpress.Web.GridViewRowType.Data || TimeTrackLogic == null || TimeTrackLogic.Logic == null ||
                TimeTrackLogic.Logic.EmployeeDetails == null) return;

            DevExpress.Web.ASPxGridView evaluator = sender as DevExpress.Web.ASPxGridView;

            if (e.VisibleIndex >= 0)
            {
                DataRow row = evaluator.GetDataRow(e.VisibleIndex);

                // Both colour columns must be non-empty; a row with only one of them keeps the
                // default look.
                if (row != null && row["backColor"].ToString() != "" && row["textColor"].ToString() != "")
                {
                    for (int cell = 0; cell < e.Row.Cells.Count; ++cell)
                    {
                        // Each colour is parsed with FromHtml and written back with ToHtml, so a
                        // value FromHtml cannot parse throws and the catch logs it, leaving the
                        // rest of the row unstyled.
                        e.Row.Cells[cell].Style.Add("color",
                            System.Drawing.ColorTranslator.ToHtml((System.Drawing.ColorTranslator.FromHtml(row["textColor"].ToString()))));
                        e.Row.Cells[cell].Style.Add("background-color",
                            System.Drawing.ColorTranslator.ToHtml((System.Drawing.ColorTranslator.FromHtml(row["backColor"].ToString()))));
                    }
                }
            }
        }

        catch (Exception ex)
        {
            Log.Error(new StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " ", ex);
        }
    }

    /// <summary>
    /// Applies an inline grid edit by writing each changed field through the logic layer instead of
    /// letting the grid store the row.
    /// </summary>
    protected void gridExceptionList_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // Cancelling first keeps the grid from writing into its own data source; the saved state
        // returns through RefreshData at the end.
        gridExceptionList.CancelEdit();
        e.Cancel = true;
        try
        {
            string id = e.Keys["idWorkResume"].ToString();
            // The row is found in the stored result by its key; if none matches, nothing is saved
            // and the grid is not refreshed.
            var row = dtResultTreatment.Select(string.Format("idWorkResume = '{0}'", id));
            if (row != null && row.Length > 0)
            {
                string employeeStr = row[0]["idEmployee"].ToString();
                Guid idEmployee = Guid.Parse(employeeStr);
                string name = row[0]["name"].ToString();
                string idHoursPackageResume = row[0]["idHoursPackageResume"].ToString();
                DateTime date = Convert.ToDateTime(row[0]["date"].ToString());
                bool exists = Convert.ToBoolean(row[0]["exists"].ToString());
                bool closed = Convert.ToBoolean(row[0]["closed"].ToString());
                bool closedToEmployees = Convert.ToBoolean(row[0]["closedToEmployees"].ToString());
                DateTime startOfDay = Convert.ToDateTime(row[0]["startOfDay"].ToString());
                DateTime endOfDay = Convert.ToDateTime(row[0]["endOfDay"].ToString());
                // A day shown without a stored work resume gets one created with the grid's key as
                // its id, so later calls that use id find a record.
                if (exists == false)
                {
                    WorkResumeDto ResultDto = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse(id),
                        IdEmployee = idEmployee,
                        Date = date,
                        Day = date.Day,
                        Month = date.Month,
                        Year = date.Year,
                        IsNew = true,
                        ExtraHoursAproved = !TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalExtraHoursRequired
                    };
                    TimeTrackLogic.Logic.Database.AddWorkResumeDto(ResultDto);


                    // For a new day the schedule's start and end of day, when one exists, replace
                    // the row's values before movements are placed.
                    var schedule = TimeTrackLogic.Logic.Core.GetScheduleFromDate(idEmployee, date);
                    if (schedule != null)
                    {
                        startOfDay = schedule.StartOfDay;
                        endOfDay = schedule.EndOfDay;
                    }
                }

                if (e.OldValues["closed"].ToString() != e.NewValues["closed"].ToString())
                {
                    TimeTrackLogic.Logic.DbMethods.changeWorkResumeClosedState(id, Convert.ToBoolean(e.NewValues["closed"]));
                    closed = Convert.ToBoolean(e.NewValues["closed"]);
                    // Closing a day saves the flag, re-consults and returns, so any other fields
                    // changed in the same edit are dropped.
                    if (Convert.ToBoolean(e.NewValues["closed"]) == true)
                    {
                        RefreshData(false);
                        return;
                    }
                }


                if (e.OldValues["closedToEmployees"].ToString() != e.NewValues["closedToEmployees"].ToString())
                {
                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeClosedToEmployeesState(id, Convert.ToBoolean(e.NewValues["closedToEmployees"]));
                    closedToEmployees = Convert.ToBoolean(e.NewValues["closedToEmployees"]);
                    // Closing to employees behaves the same way; reopening either flag falls
                    // through so the other edits in this update are still applied.
                    if (closedToEmployees)
                    {
                        RefreshData(false);
                        return;
                    }
                }


                // A closed day refuses every edit. A day closed to employees still accepts edits
                // from supervisors; only the signed-in user's own record is refused.
                if (closed || closedToEmployees)
                    if (closed || employeeStr == TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString())
                    {
                        gridExceptionList.JSProperties["cpAlertIcon"] = "w";
                        gridExceptionList.JSProperties["cpAlertMessage"] = Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges;
                        return;
                    }

                bool needToRecalc = false;

                // Empty editors arrive as null and are treated as an empty slot, which
                // ProcessMovements reads as a removal.
                string movEntry1 = e.NewValues["movEntry1"] == null ? "" : e.NewValues["movEntry1"].ToString();
                string movExit1 = e.NewValues["movExit1"] == null ? "" : e.NewValues["movExit1"].ToString();
                string movEntry2 = e.NewValues["movEntry2"] == null ? "" : e.NewValues["movEntry2"].ToString();
                string movExit2 = e.NewValues["movExit2"] == null ? "" : e.NewValues["movExit2"].ToString();
                string movEntry3 = e.NewValues["movEntry3"] == null ? "" : e.NewValues["movEntry3"].ToString();
                string movExit3 = e.NewValues["movExit3"] == null ? "" : e.NewValues["movExit3"].ToString();
                string movEntry4 = e.NewValues["movEntry4"] == null ? "" : e.NewValues["movEntry4"].ToString();
                string movExit4 = e.NewValues["movExit4"] == null ? "" : e.NewValues["movExit4"].ToString();
                string movEntry5 = e.NewValues["movEntry5"] == null ? "" : e.NewValues["movEntry5"].ToString();
                string movExit5 = e.NewValues["movExit5"] == null ? "" : e.NewValues["movExit5"].ToString();
                // Each slot is checked on its own; the hidden columns m1 to m10 hold the original
                // timestamps for movEntry1, movExit1 and onward in that order, used to find the
                // movement to replace.
                if (e.OldValues["movEntry1"].ToString() != movEntry1)
                {
                    ProcessMovements(idEmployee, name, movEntry1, date, startOfDay, endOfDay, e.OldValues["movEntry1"].ToString(),
                        Convert.ToDateTime(row[0]["m1"]), ref needToRecalc);
                }

                if (e.OldValues["movExit1"].ToString() != movExit1)
                {
                    ProcessMovements(idEmployee, name, movExit1, date, startOfDay, endOfDay, e.OldValues["movExit1"].ToString(),
                        Convert.ToDateTime(row[0]["m2"]), ref needToRecalc);
                }

                if (e.OldValues["movEntry2"].ToString() != movEntry2)
                {
                    ProcessMovements(idEmployee, name, movEntry2, date, startOfDay, endOfDay, e.OldValues["movEntry2"].ToString(),
                        Convert.ToDateTime(row[0]["m3"]), ref needToRecalc);
                }

                if (e.OldValues["movExit2"].ToString() != movExit2)
                {
                    ProcessMovements(idEmployee, name, movExit2, date, startOfDay, endOfDay, e.OldValues["movExit2"].ToString(),
                        Convert.ToDateTime(row[0]["m4"]), ref needToRecalc);
                }

                if (e.OldValues["movEntry3"].ToString() != movEntry3)
                {
                    ProcessMovements(idEmployee, name, movEntry3, date, startOfDay, endOfDay, e.OldValues["movEntry3"].ToString(),
                        Convert.ToDateTime(row[0]["m5"]), ref needToRecalc);
                }

                if (e.OldValues["movExit3"].ToString() != movExit3)
                {
                    ProcessMovements(idEmployee, name, movExit3, date, startOfDay, endOfDay, e.OldValues["movExit3"].ToString(),
                        Convert.ToDateTime(row[0]["m6"]), ref needToRecalc);
                }

                if (e.OldValues["movEntry4"].ToString() != movEntry4)
                {
                    ProcessMovements(idEmployee, name, movEntry4, date, startOfDay, endOfDay, e.OldValues["movEntry4"].ToString(),
                        Convert.ToDateTime(row[0]["m7"]), ref needToRecalc);
                }

                if (e.OldValues["movExit4"].ToString() != movExit4)
                {
                    ProcessMovements(idEmployee, name, movExit4, date, startOfDay, endOfDay, e.OldValues["movExit4"].ToString(),
                        Convert.ToDateTime(row[0]["m8"]), ref needToRecalc);
                }

                if (e.OldValues["movEntry5"].ToString() != movEntry5)
                {
                    ProcessMovements(idEmployee, name, movEntry5, date, startOfDay, endOfDay, e.OldValues["movEntry5"].ToString(),
                        Convert.ToDateTime(row[0]["m9"]), ref needToRecalc);
                }

                if (e.OldValues["movExit5"].ToString() != movExit5)
                {
                    ProcessMovements(idEmployee, name, movExit5, date, startOfDay, endOfDay, e.OldValues["movExit5"].ToString(),
                        Convert.ToDateTime(row[0]["m10"]), ref needToRecalc);
                }

                if (e.OldValues["extraHoursManualValue"].ToString() != e.NewValues["extraHoursManualValue"].ToString())
                {
                    // An empty value or "00:00" turns the manual extra hours off.
                    if (e.NewValues["extraHoursManualValue"].ToString() == "" || e.NewValues["extraHoursManualValue"].ToString() == "00:00")
                        TimeTrackLogic.Logic.DbMethods.changeWorkResumeExtraHoursManual(id, false, new DateTime(1800, 1, 1, 0, 0, 0));
                    else
                    {
                        // "HH:MM" is stored as a time on 1 January 1800, e.g. "02:30" becomes
                        // 1800-01-01 02:30; hours outside 0 to 23 make the DateTime constructor
                        // throw, and the outer catch logs it and skips the remaining fields.
                        string[] hourMinute = e.NewValues["extraHoursManualValue"].ToString().Split(':');
                        TimeTrackLogic.Logic.DbMethods.changeWorkResumeExtraHoursManual(id, true,
                            new DateTime(1800, 1, 1, Convert.ToInt32(hourMinute[0]), Convert.ToInt32(hourMinute[1]), 0));
                    }

                    needToRecalc = true;
                }

                // Only runs when both the old and new values are present and differ.
                if (e.OldValues["packageHoursBalanceDayManual"] != null && e.NewValues["packageHoursBalanceDayManual"] != null &&
                    e.OldValues["packageHoursBalanceDayManual"].ToString() != e.NewValues["packageHoursBalanceDayManual"].ToString())
                {
                    // Without a package resume id for the row, one is looked up for that day, and
                    // created if none exists.
                    if (idHoursPackageResume == "" || idHoursPackageResume == "-1")
                    {
                        var hpds = TimeTrackLogic.Logic.DbMethods.GetHoursPackageResumeDay(employeeStr, date);
                        if (hpds != null && hpds.Rows.Count > 0)
                            idHoursPackageResume = hpds.Rows[0]["idHoursPackageResume"].ToString();
                        else
                        {
                            var employees = TimeTrackLogic.Logic.DbMethods.getEmployee(employeeStr, false);
                            // Global parameters give the defaults; an employee flagged
                            // differentPackageHoursConfigurations can override them with rows
                            // named as in the switch below.
                            bool hoursPackageAutomaticallyApproved =
                                TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved;
                            bool hourPackageNeedEmployeeJustification =
                                TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNeedEmployeeJustification;
                            try
                            {
                                if (Convert.ToBoolean(employees.Rows[0]["differentPackageHoursConfigurations"]))
                                {
                                    DataTable customHours = TimeTrackLogic.Logic.DbMethods.getEmployeesPackageHours(employeeStr);
                                    if (customHours != null && customHours.Rows.Count > 0)
                                    {
                                        for (int k = 0; k < customHours.Rows.Count; k++)
                                        {
                                            switch (customHours.Rows[k]["name"].ToString())
                                            {
                                                case "hoursPackageAutomaticallyApproved":
                                                    hoursPackageAutomaticallyApproved = Convert.ToBoolean(customHours.Rows[k]["value"]);
                                                    break;
                                                case "hourPackageNeedEmployeeJustification":
                                                    hourPackageNeedEmployeeJustification = Convert.ToBoolean(customHours.Rows[k]["value"]);
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure reading the per-employee settings is logged and the
                                // global defaults are kept, so the insert below still runs.
                                Log.Error(new StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " " + "differentPackageHoursConfigurations error",
                                    ex);
                            }

                            // The new resume starts at zero, with its approval state taken from
                            // the setting worked out above.
                            idHoursPackageResume = TimeTrackLogic.Logic.DbMethods.InsertHoursPackageResume(employeeStr, 0, date,
                                hoursPackageAutomaticallyApproved, "28e78659-e182-484f-9a16-3db0aaffd012", true);
                        }
                    }

                    if (idHoursPackageResume != "" && idHoursPackageResume != "-1")
                    {
                        string newHoursPackageDayManual = e.NewValues["packageHoursBalanceDayManual"].ToString();
                        // Zero or empty, with or without a sign, clears the manual value and
                        // unlocks the resume.
                        if (newHoursPackageDayManual == "" || newHoursPackageDayManual == "00:00" || newHoursPackageDayManual == "-00:00")
                        {
                            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeManual(idHoursPackageResume, false, 0);
                            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeLocked(idHoursPackageResume, false);
                        }
                        else
                        {
                            string[] hourMinute = newHoursPackageDayManual.Split(':');
                            // The value becomes signed minutes: "-01:30" gives 1*60 + 30 = 90,
                            // then the minus sign makes it -90.
                            int newValue = Convert.ToInt32(hourMinute[0].Replace("-", "")) * 60 + Convert.ToInt32(hourMinute[1].Replace("-", ""));
                            if (newHoursPackageDayManual.Contains("-")) newValue = newValue * -1;
                            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeManual(idHoursPackageResume, true, newValue);
                            // A manual value also locks the resume.
                            TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeLocked(idHoursPackageResume, true);
                        }

                        needToRecalc = true;
                    }
                }

                // The manual effective-hours flag and its value are saved separately and do not
                // set needToRecalc.
                if (e.OldValues["efectiveWorkHoursManual"].ToString() != e.NewValues["efectiveWorkHoursManual"].ToString())
                {
                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeEfectiveWorkHoursManual(id, Convert.ToBoolean(e.NewValues["efectiveWorkHoursManual"]));
                }

                if (e.OldValues["efectiveWorkHoursManualValue"].ToString() != e.NewValues["efectiveWorkHoursManualValue"].ToString())
                {
                    // Same 1 January 1800 "HH:MM" encoding as the manual extra hours, but there is
                    // no empty-value branch here.
                    string[] hourMinute = e.NewValues["efectiveWorkHoursManualValue"].ToString().Split(':');
                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeEfectiveWorkHoursManualValue(id, new DateTime(1800, 1, 1,
                        Convert.ToInt32(hourMinute[0]), Convert.ToInt32(hourMinute[1]), 0));
                }

                // Null observations count as empty, so clearing a field that was null is not
                // treated as a change.
                string oldObservations = e.OldValues["observations"] == null ? "" : e.OldValues["observations"].ToString();
                string newObservations = e.NewValues["observations"] == null ? "" : e.NewValues["observations"].ToString();
                if (oldObservations != newObservations)
                {
                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeObservations(id, newObservations);
                }

                // Recalculation covers only the edited day, from date to its end, and only when
                // the automatic recalculation parameter is on.
                if (needToRecalc == true && TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                {
                    TimeTrackLogic.Logic.Core.RecalcData(null, employeeStr, date, SharedUtils.GetEndDay(date));
                }

                // Re-consulting rebinds the grid with the stored values, including any
                // recalculated totals.
                RefreshData(false);
            }
        }
        catch (Exception ex)
        {
            // The error is only logged; the grid gets no alert message, and the refresh is
            // skipped.
            Log.Error(new StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " gridExceptionList_RowUpdating: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Replaces one movement slot: the movement at oldDate is marked ignored and, if movetime holds
    /// a time, a new manual entry is added; needToRecalc is set when either happens.
    /// </summary>
    private void ProcessMovements(Guid idEmployee, string name, string movetime, DateTime date, DateTime startOfDay, DateTime endOfDay, string oldValue,
        DateTime oldDate, ref bool needToRecalc)
    {
        try
        {
            // check if its hh:mm
            TimeSpan time = new TimeSpan();
            // Text that is neither empty nor a valid TimeSpan is skipped without any message.
            if (movetime == "" || (TimeSpan.TryParse(movetime, out time)))
            {
                // This runs for each changed slot. A locked day blocks everyone; a day locked to
                // employees blocks only edits to the signed-in user's own record.
                if (Database.CheckIfDayIsLocked(idEmployee, date) ||
                    (idEmployee == TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees &&
                     Database.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                {
                    gridExceptionList.JSProperties["cpAlertIcon"] = "w";
                    gridExceptionList.JSProperties["cpAlertMessage"] = Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges;
                    return;
                }

                // The old movement is flagged ignored rather than removed, and only when one is
                // found at exactly its original timestamp.
                if (oldValue != "")
                {
                    var result = TimeTrackLogic.Logic.DbMethods.GetMoviment(idEmployee.ToString(), oldDate);
                    if (result != null && result.Rows.Count > 0)
                    {
                        TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(result.Rows[0]["idMoviments"].ToString(), true);
                        needToRecalc = true;
                    }
                }

                if (movetime != "")
                {
                    // The typed time is attached to today's date and then passed, with the day's
                    // start and end, to SharedUtils.CorrectDate to place the movement.
                    DateTime newMovetimeDate = DateTime.Now.Date.Add(time);
                    newMovetimeDate = SharedUtils.CorrectDate(newMovetimeDate, startOfDay, endOfDay);
                    bool approved = true;
                    // Users with admin approval add movements already approved; for others the
                    // approval rules decide.
                    if (!TimeTrackLogic.Logic.EmployeeDetails.User.AdminApprovalBool)
                        approved = TimeTrackLogic.Logic.Core.CheckApprovedOrNot("moviments", Guid.Empty,
                                   TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees, idEmployee, TimeTrackLogic.Logic.EmployeeDetails.User.AutomaticApproval, true, true, null);

                    var result = Core.AddMovementDto(newMovetimeDate, idEmployee, Enums.MovementSource.Manually, Oids.idMovimentsTypeEntryWork, null, "",
                        false, false, "", EmployeeDetails.User.IdUsers, "0", 1, null, "", 0, 0.00, 0.00, 0, approved);

                    if (result.Success)
                    {
                        // A movement that is not approved gets an approval record so it can be
                        // approved later.
                        if (!approved)
                        {
                            TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("moviments", result.Data.IdMoviments, TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees, idEmployee, approved, true, null);
                        }
                        // check if we have to trigger employee notifications - tracking requests
                        TimeTrackLogic.Logic.Core.CheckTrackingRequests(result.Data.IdMoviments,
                            "moviments", idEmployee, approved, false, EmployeeDetails.Employee.IdEmployees);
                    }
                    else
                    {
                        // The failure is passed to the client through the grid's JSProperties with
                        // an "e" icon.
                        gridExceptionList.JSProperties["cpAlertIcon"] = "e";
                        gridExceptionList.JSProperties["cpAlertMessage"] = result.ErrorMessage;
                    }

                    // Set even when the add failed, so a recalculation can still follow.
                    needToRecalc = true;
                }
            }
        }
        catch (Exception ex)
        {
            // Errors here are logged and swallowed, so the caller goes on with the remaining slots
            // and fields.
            Log.Error(new StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " ProcessMovements: ", ex);
        }
    }
    #endregion Events
}
