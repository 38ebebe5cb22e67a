/*
 * Lists, for each employee and day in a date range, the clock movements that fall inside that
 * day's work window, and lets the user mark those days as validated for export or clear the mark.
 * A consult builds a table from the work resume rows and the task movements for the chosen
 * employees, then binds it to the grid. While the grid binds, each row shows either the approve or
 * the refuse button, depending on its flag. The single-row buttons and the bulk buttons all call
 * ChangeWorkResumeValidatedForExport and then rebuild the grid, so the buttons reflect the stored
 * flag.
 */
using DevExpress.Web;
using System;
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
using static time.track.utils.Shared;
using Microsoft.Win32;

public partial class TaskManagementMovementsValidation : BasePageExtended
    {
        /// <summary>
        /// These four strings are reset to localized texts on every request by
        /// loadLanguageResources, before any event handler runs.
        /// </summary>
        public String refuse;
        public String delete;
        public String yes;
        public String no;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without access, nothing below runs, so no labels are set and no grid is bound.
            if (ValidateUserAccess(time.track.logic.Oids.idFunctionstimetrackPortalTaskManagementValidatedForExport))
            {
                // Runs on postbacks and callbacks too, so labels and texts are set on every
                // request rather than kept from the first load.
                loadLanguageResources();
                // The date pickers are filled from the stored filters only on the first load, so
                // dates the user picked survive postbacks.
                if (!IsCallback && !IsPostBack)
                {
                    ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                    ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

                    // A data-only role sees just its own employee, so the employee tree and both
                    // bulk buttons are hidden; loadGrid then ignores the tree.
                    if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
                    {
                        this.SelectionTree.DdNodes.Visible = false;
                        ASPxLabelDepartamento.Visible = false;

                        ASPxButtonApproveSelected.Visible = false;
                        ASPxButtonDeleteSelected.Visible = false;
                    }
                }

                // Rebinding here happens before postback event handlers run, so the grid has its
                // rows and row templates when a button command or a selection read is handled.
                if (dtTaskManagementMovementsValidation != null)
                {
                    ASPxGridView1.KeyFieldName = "idWorkResume";
                    ASPxGridView1.DataSource = dtTaskManagementMovementsValidation;
                    ASPxGridView1.DataBind();
                }
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.TaskManagement, "Validar movimentos para exportação");

            SetActiveMenuItems("ParentTaskManagement", "ValidatedForExport");

            //page
            ConfigureGridResources(ASPxGridView1);

            PageHeaderLabel.Text = "Validar movimentos para exportação";

            ASPxLabelDepartamento.Text = Resx.Employees + ":";

            ASPxButton2.Text = Resx.Consult;
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";

            delete = Resx.DeleteQuestion;

            refuse = Resx.YouWillFailTheRequestForMissingIntendsToContinue;

            yes = Resx.Confirm;
            no = Resx.Cancel;
        }

        /// <summary>
        /// Runs for each grid row while binding and switches which template button is visible in
        /// the Validate column.
        /// </summary>
        protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            System.Web.UI.WebControls.ImageButton btnControlAprovar = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["Validate"] as GridViewDataColumn, "ButtonAprovar");
            System.Web.UI.WebControls.ImageButton btnControlRecusar = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["Validate"] as GridViewDataColumn, "ButtonRecusar");

            // Header, group and footer rows, or a missing session, leave the buttons untouched.
            if (e.RowType != GridViewRowType.Data || TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null)
            {
                return;
            }

            // A DBNull value turns into an empty string, so such rows show the approve button.
            // Only rows flagged true show the refuse button instead.
            if (!String.IsNullOrEmpty(e.GetValue("validatedForExport").ToString()) && Convert.ToBoolean(e.GetValue("validatedForExport")))
            {
                btnControlAprovar.Visible = false;
                btnControlRecusar.Visible = true;
            }
            else
            {
                btnControlAprovar.Visible = true;
                btnControlRecusar.Visible = false;
            }
        }

        /// <summary>
        /// The command argument is passed through unchanged as the work resume key; the reload that
        /// follows swaps the row to its refuse button.
        /// </summary>
        protected void ButtonAprovar_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(e.CommandArgument.ToString(), true);
            loadGrid();
        }

        /// <summary>
        /// Same call with false, which clears the flag; after the reload the row shows the approve
        /// button again.
        /// </summary>
        protected void ButtonRecusar_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(e.CommandArgument.ToString(), false);
            loadGrid();
        }

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            loadGrid();
        }

        /// <summary>
        /// Builds the grid table from scratch on each consult or change. The column order here must
        /// match the positional values in Rows.Add below.
        /// </summary>
        private void loadGrid()
        {
            // Stored back into the session details, which Page_Load uses to prefill the pickers on
            // a later first load.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

            // The field is replaced before the selection check, so an early return leaves it
            // holding this empty table for later loads.
            dtTaskManagementMovementsValidation = new DataTable();
            dtTaskManagementMovementsValidation.Columns.Add("idWorkResume", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("idEmployees", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("number", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("name", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("department", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("date", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov1", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov2", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov3", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov4", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov5", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov6", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov7", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov8", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov9", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("mov10", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("tasks", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("total", typeof(string));
            dtTaskManagementMovementsValidation.Columns.Add("validatedForExport", typeof(bool));

            // Holds a quoted id, or the tree's id list, in the form that GetWorkResume and
            // GetTaskManagementMovements take.
            string idEmployees = "";
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                idEmployees = "'" + TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString() + "'";
            }
            else
            {
                if (this.SelectionTree.TreeDeps.GetSelectedNodes().Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }
                else
                {
                    idEmployees = this.SelectionTree.GetSelectedIdEmployeesList();
                }
            }

            var db = TimeTrackLogic.Logic.DbMethods;
            DateTime startDate = ASPxDateEdit1.Date.Date;
            // The end day is widened to its last second: a chosen day D becomes D 23:59:59, so
            // movements on D are included.
            DateTime endDate = ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1);
            bool allReadyApproved = false, freqJust = false, absence = false, absencePeriodo = false;
            bool absenceAtestado = false, isHoliday = false;

            var dtWorkResume = db.GetWorkResume(startDate, endDate, "", idEmployees, allReadyApproved, freqJust, absence, absencePeriodo, absenceAtestado, isHoliday);

            // Movements are fetched only when there are work resume rows, and they are fetched
            // once for the whole range rather than once per row.
            if (dtWorkResume != null && dtWorkResume.Rows.Count > 0)
            {
                var dtTaskManagementMovements = db.GetTaskManagementMovements(idEmployees, startDate, endDate);

                foreach (DataRow item in dtWorkResume.Rows)
                {
                    DateTime startOfDay = Convert.ToDateTime(item["startOfDay"].ToString());
                    DateTime endOfDay = Convert.ToDateTime(item["endOfDay"].ToString());

                    // Keeps this employee's movements between the row's startOfDay and endOfDay,
                    // both ends included, so the window comes from the work resume and not from
                    // the calendar day.
                    DataRow[] filteredRows = dtTaskManagementMovements.Select($"idEmployees = '{item["idEmployees"]}' AND date >= '{startOfDay:yyyy-MM-dd HH:mm:ss}' AND date <= '{endOfDay:yyyy-MM-dd HH:mm:ss}'");

                    // Only the first ten movements fit the ten mov columns; later ones are
                    // dropped, and unused slots stay null and show as empty cells.
                    string[] movs = new string[10];
                    string tasks = "";
                    TimeSpan totalHours = new TimeSpan();
                    DateTime? aux = null;
                    for (int i = 0; i < filteredRows.Length && i < 10; i++)
                    {
                        DateTime date = Convert.ToDateTime(filteredRows[i]["date"]);
                        // Movements that are not yet approved get the " (P)" suffix after their
                        // time.
                        string approved = Convert.ToBoolean(filteredRows[i]["approved"]) ? "" : " (P)";
                        movs[i] = date.ToString("HH:mm") + approved;

                        // A task name is added only if the text built so far does not already
                        // contain it; names are joined with " | ".
                        if (!tasks.Contains(filteredRows[i]["task"].ToString()))
                        {
                            tasks += tasks == "" ? filteredRows[i]["task"].ToString() : " | " + filteredRows[i]["task"].ToString();
                        }

                        // Movements are paired as (0,1), (2,3) and so on; each odd index adds the
                        // time since the previous even one. For example, 08:00, 12:00, 13:00 and
                        // 17:30 give 4:00 plus 4:30, shown as 08:30. An unpaired last movement
                        // adds nothing.
                        if (i % 2 == 1)
                        {
                            totalHours = totalHours.Add(date - aux.Value);
                        }
                        else
                        {
                            aux = date;
                        }
                    }

                    {
                       
                        // The "hh" format shows only the hours part of the TimeSpan, so a total of
                        // 24 hours or more loses its day part.
                        dtTaskManagementMovementsValidation.Rows.Add(
                        item["idWorkResume"].ToString(), item["idEmployee"].ToString(), item["number"].ToString(),
                        item["name"].ToString(), item["department"].ToString(), Convert.ToDateTime(item["date"]).ToString("yyyy-MM-dd"),
                        movs[0], movs[1], movs[2], movs[3], movs[4], movs[5], movs[6], movs[7], movs[8], movs[9],
                        tasks, totalHours.ToString(@"hh\:mm"), Convert.ToBoolean(item["validatedForExport"]));
                    }


                }
            }
            // Bound even when no resume rows were found, so an empty consult clears the grid.
            ASPxGridView1.DataSource = dtTaskManagementMovementsValidation;
            ASPxGridView1.KeyFieldName = "idWorkResume";
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Sets the export flag on every selected row, then reloads once at the end.
        /// </summary>
        protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
        {
            try
            {

                var selectedValues = ASPxGridView1.GetSelectedFieldValues(new string[] { "idWorkResume" });

                if (selectedValues.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }

                // If a call throws, the rows already updated keep their new flag, the grid is not
                // reloaded, and the error is only logged.
                foreach (string selectedValue in selectedValues)
                {
                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(selectedValue, true);
                }
                loadGrid();
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }

        /// <summary>
        /// Clears the export flag on the selected rows with the same call as the refuse button; it
        /// removes no rows.
        /// </summary>
        protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
        {
            try
            {

                var selectedValues = ASPxGridView1.GetSelectedFieldValues(new string[] { "idWorkResume" });

                if (selectedValues.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }

                foreach (string selectedValue in selectedValues)
                {
                    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(selectedValue, false);
                }
                loadGrid();
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }
    }
