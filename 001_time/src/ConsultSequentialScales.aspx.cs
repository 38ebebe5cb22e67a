/*
 * Lists schedule sequences in a DevExpress grid, deletes them and links to the page that adds
 * them. Page_Load checks read access and sets localized texts. On the first request it loads the
 * table through GetTable, which also stores it in sessionSchedules2. Later postbacks and callbacks
 * rebind that stored table. A delete calls DelScheduleSequence and reports the outcome through
 * grid JSProperties for client script. On success it reloads the table.
 */
using DevExpress.XtraPrinting;
using System;
using System.Data;
using DevExpress.Web;
using time.track.utils;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Web.ASPxTreeList;
using time.track.logic.Resources.Localization;
using time.track.logic;
using Shared = time.track.logic.Shared;

public partial class ConsultSequentialScales : BasePageExtended
{

    DataTable sched = new DataTable();

    private void Page_Load(object sender, EventArgs e)
    {

        // Without read access the method returns before any texts are set or the grid is bound.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalSchedulesRead, TimeTrackLogic?.IsCloud() ?? TimeTrackLogic?.fLicence?.ModuleScales ?? false))
            return;
        loadLanguageResources();


        // Only the first plain request queries the database; a user without the create right also
        // loses the New button here.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("ConsultPlanDaily");


            if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalSchedulesCreate))
                ButtonNew.Visible = false;

            ASPxGridView1.KeyFieldName = "idScheduleSequence";
            ASPxGridView1.DataSource = GetTable();
            ASPxGridView1.DataBind();
        }
        else
        {


            // Rebinding from the stored table lets the grid find row keys for deletes and paging
            // without a new query.
            ASPxGridView1.DataSource = sessionSchedules2;
            ASPxGridView1.DataBind();


        }

        // Client script appends the row key to this URL to open the edit page.
        ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "AddSequentialScales.aspx?idScheduleSequence=";


    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Schedules, Resx.SequentialScales);
        SetActiveMenuItems("ParentSchedules", "ConsultSequentialScales");

        ConfigureGridResources(ASPxGridView1, Oids.idFunctionstimetrackPortalSchedulesUpdate, Oids.idFunctionstimetrackPortalSchedulesDelete);

        ////Header Section
        PageHeaderLabel.Text = Resx.SequentialScales;
        ButtonNew.Text = Resx.New;
    }

    private DataTable GetTable()
    {
        sched = TimeTrackLogic.Logic.DbMethods.GetAllScheduleSequence();

        if (sched.Rows.Count > 0)
        {
            // The primary key is set only when rows exist, which enables key lookups on the table.
            sched.PrimaryKey = new DataColumn[1] { sched.Columns["idScheduleSequence"] };
        }
        sessionSchedules2 = sched;

        return sched;
    }


    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType == GridViewRowType.Data && TimeTrackLogic != null && TimeTrackLogic.Logic != null)
        {
            var dtEmpregados = TimeTrackLogic.Logic.EmployeeDetails;
        }
    }

    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // Cancelling stops the grid from deleting from its DataTable source itself; the row is
        // removed through DbMethods instead.
        e.Cancel = true;
        string sched = e.Keys["idScheduleSequence"].ToString();
        try
        {

            int result = TimeTrackLogic.Logic.DbMethods.DelScheduleSequence(sched);

            // Any nonzero result counts as a failure; "e" and "s" are the icon codes sent to the
            // client.
            if (result != 0)
            {
                ASPxGridView1.JSProperties["cpAlertIcon"] = "e";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ErrorDeletingScaleSequential;
            }
            else
            {

                foreach (DataRow dr in this.sched.Rows)
                {

                    if (dr["idScheduleSequence"].ToString() == sched)
                    {
                        dr["name"].ToString();
                        break;
                    }
                }

                ASPxGridView1.JSProperties["cpAlertIcon"] = "s";
                ASPxGridView1.JSProperties["cpAlertMessage"] = Resx.ScaleSequentialSuccessfullyDeleted;

                ASPxGridView1.KeyFieldName = "idScheduleSequence";
                // Rebinding to a fresh table drops the deleted row and replaces the stored copy.
                ASPxGridView1.DataSource = GetTable();
                ASPxGridView1.DataBind();
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged with the key and shown in an alert box rather than through
            // grid properties.
            Shared.Log.Error("Error delete scale: " + sched, ex);
            ShowAlertBox(Resx.ErrorDeleting, "Error", "");
        }


    }

    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        // Every exported cell starts white in Arial 7, and header cells then get light grey.
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);

        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/SequentialScales/AddSequentialScales.aspx");

    }

}
