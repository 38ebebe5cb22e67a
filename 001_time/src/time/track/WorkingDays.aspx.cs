/*
 * Lists schedule changes over a date range and lets the page user set a single status on each. The
 * Consult button checks the range and calls GetTable, which queries DbMethods.GetSchedulesChanges
 * for the user's own id or the tree's selected ids and binds a DataTable keyed by
 * "idSchedulesChange". HtmlRowCreated picks the status image and buttons for each row. Each
 * command handler writes a status through UpdateSchedulesChangesStatus and reloads the grid with
 * the same filters. The dates used are saved on EmployeeDetails and offered again on the next
 * visit.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using log4net;
using time.track.utils;
using time.track.utils.ViewModels;
using time.track.logic;
using Shared = time.track.logic.Shared;

namespace time.track
{
    public partial class SchedulesChangesList : BasePageExtended
    {
        #region Page load functions
        private void Page_Load(object sender, EventArgs e)
        {
            // Checks access to the schedules-changes list function before any other work.
            if(!ValidateUserAccess(Oids.idFunctionstimetrackPortalSchedulesChangesList)) return;
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("SchedulesChanges");
                // On a first visit, clears the previous result and pre-fills both dates from the
                // range GetTable stored last.
                DtSchedulesChangesList = null;
                ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
                InitData();
            }
            // The last result is bound on every request, so the grid keeps its rows across
            // postbacks. Before any consult it is null and the grid is empty.
            ASPxGridView1.KeyFieldName = "idSchedulesChange";
            ASPxGridView1.DataSource = DtSchedulesChangesList;
            ASPxGridView1.DataBind();
        }


        #region Aux functions


        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Schedules, "Consulta de trocas");
            SetActiveMenuItems("ParentSchedules", "SchedulesChanges");
            ConfigureGridResources(ASPxGridView1); // Usar sempre as funções do masterpage para esta funcionalidade
            PageHeaderLabel.Text = "Consulta de trocas";
            ASPxLabel3.Text = Resx.Departments + ":";
            ASPxLabel000.Text = Resx.StartDate + ":";
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxButtonConsult.Text = Resx.Consult;
        }

        #endregion

        #endregion

        #region Table methods

        private void GetTable()
        {
            // Filters are saved first, even when the query below does not run.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;
            // The field is replaced with an empty table up front. After the early return below,
            // the next Page_Load binds this empty table.
            DtSchedulesChangesList = new DataTable();
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                // The end day is widened to its last second, so day D becomes D 23:59:59 and
                // changes on that day are kept. The single own id is wrapped in single quotes in
                // the parameter that otherwise takes GetSelectedIdEmployeesList's string.
                DtSchedulesChangesList = TimeTrackLogic.Logic.DbMethods.GetSchedulesChanges(String.Format("'{0}'", TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString()), ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), Convert.ToInt32(ASPxRadioButtonList.Value));
            }
            else
            {
                var idEmployees = "";
                // With no selection, the user is warned and the method stops without querying or
                // rebinding.
                if (this.SelectionTree.TreeDeps.GetSelectedNodes().Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }
                idEmployees = this.SelectionTree.GetSelectedIdEmployeesList();
                DtSchedulesChangesList = TimeTrackLogic.Logic.DbMethods.GetSchedulesChanges(idEmployees, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), Convert.ToInt32(ASPxRadioButtonList.Value));
            }
            // Empty results are still bound, which clears old rows, and an info message is shown.
            if (DtSchedulesChangesList.Rows.Count == 0) ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval, "Info");
            ASPxGridView1.DataSource = DtSchedulesChangesList;
            ASPxGridView1.KeyFieldName = "idSchedulesChange";
            ASPxGridView1.DataBind();
        }
        #endregion

        #region init data
        private void InitData()
        {
            // OnlyIsDataBool users lose the tree, its dropdown and its label, since GetTable uses
            // only their own id.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                this.SelectionTree.TreeDeps.Enabled = false;
                this.SelectionTree.TreeDeps.Visible = false;
                ASPxLabel3.Visible = false;
                this.SelectionTree.DdNodes.Visible = false;
            }
        }

        #endregion

        protected void ASPxGridView1_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
        {
            try
            {
                // Only data rows have the template images and buttons.
                if (e.RowType != DevExpress.Web.GridViewRowType.Data || TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null) return;
                var grid = sender as DevExpress.Web.ASPxGridView;

                var rowImageNotApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
                var rowImageApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");
                var rowImagePending = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImagePending");
                // All three buttons are looked up in the "alterarEstado" column.
                var rowButtonApprove = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonAprovar");
                var rowButtonRecuse = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonRecusar");
                var rowButtonDisapprove = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ImageButtonDisapprove");

                // All six controls are hidden first, so a status other than 0, 1 or 2 keeps them
                // all hidden.
                rowImagePending.Visible = false;
                rowImageNotApproved.Visible = false;
                rowImageApproved.Visible = false;
                rowButtonApprove.Visible = false;
                rowButtonRecuse.Visible = false;
                rowButtonDisapprove.Visible = false;

                if (e.RowType != DevExpress.Web.GridViewRowType.Data || TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null) return;

                int status = Convert.ToInt32(e.GetValue("status"));

                // Status 0 shows the pending image with the approve and recuse buttons. Statuses 1
                // and 2 show only the approved or not-approved image.
                if (status == 0)
                {
                    rowImagePending.Visible = true;
                    rowButtonApprove.Visible = true;
                    rowButtonRecuse.Visible = true;
                }
                else if (status == 1)
                {
                    rowImageApproved.Visible = true;
                }
                else if (status == 2)
                {
                    rowImageNotApproved.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so the other rows still render.
                Shared.Log.Error($"error in ASPxGridView1_HtmlRowCreated:  {ex.Message}", ex);
            }
        }

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            // A start date after the end date is rejected before filters are saved or any query
            // runs.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }
            GetTable();
        }

        protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
        {
            // The command argument is the change key, and status 1 is written before GetTable
            // runs. The write is therefore saved even if GetTable then stops for lack of a
            // selection.
            String Key = e.CommandArgument.ToString();
            TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChangesStatus(Key, 1);
            GetTable();

        }

        protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
        {
            // Writes status 2, shown with the ImageNotApproved image.
            String Key = e.CommandArgument.ToString();
            TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChangesStatus(Key, 2);
            GetTable();

        }

        protected void ImageButtonDisapprove_Command(object sender, CommandEventArgs e)
        {
            // Writes status 0, back to pending, which brings back the approve and recuse buttons.
            String Key = e.CommandArgument.ToString();
            TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChangesStatus(Key, 0);
            GetTable();

        }
    }
}
