/*
 * Lists requests for schedule exchanges between employees over a date range and lets the page user
 * change two separate approval states on each row. The Consult button validates the range and
 * calls GetTable, which queries DbMethods for either the user's own employee id or the ids
 * selected in the tree, then binds the resulting DataTable. HtmlRowCreated then shows, per row,
 * the status images and action buttons for the "status" and "statusSuperior" values. Each command
 * handler writes a new status through DbMethods and calls GetTable again, so the grid is refreshed
 * with the same filters.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

namespace time.track
{
    public partial class SchedulesChangesRequestsList : BasePageExtended
    {

        #region Page load functions
        private void Page_Load(object sender, EventArgs e)
        {
            // Users without the schedules-change-requests function stop here, before any control
            // is touched.
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalSchedulesChangesRequests)) return;
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("SchedulesChanges");
                // A fresh visit clears any earlier result, and both date editors are pre-filled
                // from the range GetTable last stored in EmployeeDetails.
                DtSchedulesChangesRequestsList = null;
                ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
                ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
                InitData();
            }
            // Rebinding on every request keeps the grid filled with the last result across
            // postbacks. On a first visit the source is null, so the grid has no rows.
            ASPxGridView1.KeyFieldName = "id";
            ASPxGridView1.DataSource = DtSchedulesChangesRequestsList;
            ASPxGridView1.DataBind();
        }


        #region Aux functions


        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.Schedules, "Consulta de trocas entre funcionários");
            SetActiveMenuItems("ParentSchedules", "SchedulesChangesRequestsList");
            ConfigureGridResources(ASPxGridView1); // Usar sempre as funções do masterpage para esta funcionalidade
            PageHeaderLabel.Text = "Consulta de trocas entre funcionários";
            ASPxLabel3.Text = Resx.Departments + ":";
            ASPxLabel000.Text = Resx.StartDate + ":";
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxButtonConsult.Text = Resx.Consult;
        }

        #endregion

        #endregion

        #region Table methods

        /// <summary>
        /// Reads both date editors, saves them as the user's filters, fetches the rows and binds
        /// them. It is called by the Consult button and after every status change.
        /// </summary>
        private void GetTable()
        {
            // The dates are stored before the query runs, so even a consult that stops early
            // changes the dates offered on the next visit.
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;
            // The field is replaced with an empty table before branching. If the tree check below
            // returns early, this empty table is what the next request's Page_Load binds.
            DtSchedulesChangesRequestsList = new DataTable();
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                // Own-data users get a single id wrapped in single quotes, placed in the same
                // parameter that otherwise receives GetSelectedIdEmployeesList's string. The end
                // date is stretched to the last second of its day, so an end day D becomes D
                // 23:59:59 and requests on that day are included. Convert.ToInt32 turns a null
                // radio value into 0.
                DtSchedulesChangesRequestsList = TimeTrackLogic.Logic.DbMethods.GetSchedulesChangesRequests(
                    String.Format("'{0}'", TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString()), 
                    ASPxDateEdit1.Date.Date,
                    ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), 
                    Convert.ToInt32(ASPxRadioButtonList.Value),
                    0);
            }
            else
            {
                var idEmployees = "";
                // With no tree node selected there is no query: the user is warned and the grid is
                // not rebound here.
                if (this.SelectionTree.TreeDeps.GetSelectedNodes().Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }
                idEmployees = this.SelectionTree.GetSelectedIdEmployeesList();
                DtSchedulesChangesRequestsList = TimeTrackLogic.Logic.DbMethods.GetSchedulesChangesRequests(idEmployees, 
                    ASPxDateEdit1.Date.Date,
                    ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), 
                    Convert.ToInt32(ASPxRadioButtonList.Value),
                    0);
            }
            // An empty result is still bound, which clears old rows, and an info message is shown
            // alongside it.
            if (DtSchedulesChangesRequestsList.Rows.Count == 0) ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval, "Info");
            ASPxGridView1.DataSource = DtSchedulesChangesRequestsList;
            ASPxGridView1.KeyFieldName = "id";
            ASPxGridView1.DataBind();
        }
        #endregion

        #region init data
        private void InitData()
        {
            // Hides the tree, its dropdown and its label for OnlyIsDataBool users, matching
            // GetTable, which ignores the tree for them.
            if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                this.SelectionTree.TreeDeps.Enabled = false;
                this.SelectionTree.TreeDeps.Visible = false;
                ASPxLabel3.Visible = false;
                this.SelectionTree.DdNodes.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// Runs for each grid row as it is rendered and decides which status images and action
        /// buttons that row shows.
        /// </summary>
        protected void ASPxGridView1_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
        {
            try
            {
                // Only data rows carry the template controls, so header, footer and group rows
                // leave here.
                if (e.RowType != DevExpress.Web.GridViewRowType.Data || TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null) return;

                var grid = sender as DevExpress.Web.ASPxGridView;

                // The six images are found in the row's templates without naming a column. The six
                // buttons are looked up in the "aceitar" and "aprovar" columns, one set for each
                // approval state.
                var rowImageNotApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
                var rowImageApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");
                var rowImagePending = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImagePending");

                var rowImageNotApprovedSuperior = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApprovedSuperior");
                var rowImageApprovedSuperior = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApprovedSuperior");
                var rowImagePendingSuperior = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImagePendingSuperior");

                var rowButtonApprove = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["aceitar"], "ButtonAprovar");
                var rowButtonRecuse= (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["aceitar"], "ButtonRecusar");
                var rowButtonDisapprove = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["aceitar"], "ImageButtonDisapprove");

                var rowButtonApproveSuperior = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["aprovar"], "ButtonAprovarSuperior");
                var rowButtonRecuseSuperior = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["aprovar"], "ButtonRecusarSuperior");
                var rowButtonDisapproveSuperior = (System.Web.UI.WebControls.ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["aprovar"], "ImageButtonDisapproveSuperior");

                // All twelve controls start hidden, and below only those for the row's current
                // values are shown. A value other than 0, 1 or 2 leaves everything hidden for that
                // state.
                rowImagePending.Visible = false;
                rowImageNotApproved.Visible = false;
                rowImageApproved.Visible = false;
                rowImagePendingSuperior.Visible = false;
                rowImageNotApprovedSuperior.Visible = false;
                rowImageApprovedSuperior.Visible = false;
                rowButtonApprove.Visible = false;
                rowButtonRecuse.Visible = false;
                rowButtonDisapprove.Visible = false;
                rowButtonApproveSuperior.Visible = false;
                rowButtonRecuseSuperior.Visible = false;
                rowButtonDisapproveSuperior.Visible = false;

                if (e.RowType != DevExpress.Web.GridViewRowType.Data || TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null) return;
                
                // If either value cannot be converted, the exception goes to the catch below, and
                // the row keeps whatever visibility was set so far.
                int status = Convert.ToInt32(e.GetValue("status"));
                int statusSuperior = Convert.ToInt32(e.GetValue("statusSuperior"));
                
                // Status 0 shows the ImagePending image plus the approve and recuse buttons.
                // Statuses 1 and 2 show only their image.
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

                // The superior state is handled the same way with its own controls, independently
                // of the first. For example, status 1 with statusSuperior 0 shows the approved
                // image together with the superior approve and recuse buttons.
                if (statusSuperior == 0)
                {
                    rowImagePendingSuperior.Visible = true;
                    rowButtonApproveSuperior.Visible = true;
                    rowButtonRecuseSuperior.Visible = true;
                }
                else if (statusSuperior == 1)
                {
                    rowImageApprovedSuperior.Visible = true;
                }
                else if (statusSuperior == 2)
                {
                    rowImageNotApprovedSuperior.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so one row cannot stop the rest of the grid
                // from rendering.
                Shared.Log.Error($"error in ASPxGridView1_HtmlRowCreated:  {ex.Message}", ex);
            }
        }

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            // A reversed range is rejected before any query runs or any stored filter changes.
            if(ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }
            GetTable();
        }

        protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
        {
            String Key = e.CommandArgument.ToString();
            // The command argument carries the request key, and 1 is written to the first status.
            // The update happens before GetTable's checks, so it is saved even if GetTable then
            // stops with the no-selection warning.
            TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChangesRequestStatus(Key, 1);
            GetTable();

        }

        /// <summary>
        /// Writes 2 to the first status, the value HtmlRowCreated shows with the ImageNotApproved
        /// image.
        /// </summary>
        protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
        {
            String Key = e.CommandArgument.ToString();
            TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChangesRequestStatus(Key, 2);
            GetTable();

        }

        /// <summary>
        /// Writes 0, returning the first status to pending, which brings back the approve and
        /// recuse buttons.
        /// </summary>
        protected void ImageButtonDisapprove_Command(object sender, CommandEventArgs e)
        {
            String Key = e.CommandArgument.ToString();
            TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChangesRequestStatus(Key, 0);
            GetTable();

        }

        /// <summary>
        /// Works like the first-status handlers but writes through
        /// UpdateSchedulesChangesRequestStatusSuperior, so only statusSuperior changes. Here 0
        /// resets it to pending.
        /// </summary>
        protected void ImageButtonDisapproveSuperior_Command(object sender, CommandEventArgs e)
        {
            String Key = e.CommandArgument.ToString();
            TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChangesRequestStatusSuperior(Key, 0);
            GetTable();

        }

        /// <summary>
        /// Writes 2 to statusSuperior, then reloads with the current filters.
        /// </summary>
        protected void ButtonRecusarSuperior_Command(object sender, CommandEventArgs e)
        {
            String Key = e.CommandArgument.ToString();
            TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChangesRequestStatusSuperior(Key, 2);
            GetTable();

        }

        /// <summary>
        /// Writes 1 to statusSuperior, then reloads with the current filters.
        /// </summary>
        protected void ButtonAprovarSuperior_Command(object sender, CommandEventArgs e)
        {
            String Key = e.CommandArgument.ToString();
            TimeTrackLogic.Logic.DbMethods.UpdateSchedulesChangesRequestStatusSuperior(Key, 1);
            GetTable();

        }
    }
}
