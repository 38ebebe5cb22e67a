/*
 * Shows a grid of material requests filtered by employees, a date range and a status, and lets the
 * user approve, reject or return each request to pending. On the first request InitData copies the
 * date filters saved on the employee details into the date editors, and it hides department
 * selection for data-only roles. Later postbacks and callbacks rebind the grid from the list kept
 * in session. The Consult button runs GetTable, which checks the filters, queries the requests,
 * merges employee display info and stores the result in session. Each row's buttons call
 * UpdateMaterialRequest, which saves the new status and runs GetTable again.
 */
using System;
using System.Linq;
using DevExpress.Web;
using System.Web.UI.WebControls;
using time.track.logic.Dtos;
using static time.track.utils.Shared;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.ViewModels;
using System.Collections.Generic;

using Image = System.Web.UI.WebControls.Image;

public partial class MaterialRequestList : BasePageExtended
{
    /// <summary>
    /// Kept in session so the grid can be rebound on later requests without querying again; only
    /// GetTable assigns it.
    /// </summary>
    public List<MaterialRequestViewModel> MaterialRequestViewModel
    {
        get { return GetSessionValue<List<MaterialRequestViewModel>>("MaterialRequestViewModel"); }
        set { SetSessionValue("MaterialRequestViewModel", value); }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // When the access check fails, the method returns before any resources, auditing or
        // binding happen.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalMaterialRequisition)) return;

        loadLanguageResources();
        // The first request audits the view and seeds the filters; every other request, including
        // grid callbacks, rebinds the grid from the session list.
        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("MaterialRequest");
            InitData();
        }
        else
        {
            BindGridView();
        }
    }

    private void loadLanguageResources()
    {
        // The value ends with the idMaterialRequest= query key, so a request id has to be appended
        // to it to form the details link.
        ASPxGridView1.JSProperties["cpEditRedirectUrl"] = "MaterialRequestDetails.aspx?idMaterialRequest=";
        UpdateBreadcrumbText(Resx.Employees, Resx.MaterialRequest);
        SetActiveMenuItems("ParentEmployees", "MaterialRequest");
        ConfigureGridResources(ASPxGridView1, Oids.idFunctionstimetrackPortalMaterialRequisitionUpdate, null, null, Oids.idFunctionstimetrackPortalMaterialRequisitionApprove);
        PageHeaderLabel.Text = Resx.MaterialRequest;
        ASPxLabel3.Text = Resx.Departments + ":";
        ASPxLabel000.Text = Resx.StartDate + ":";
        ASPxLabel1.Text = Resx.EndDate + ":";
        ASPxButtonConsult.Text = Resx.Consult;
        ASPxButtonNew.Text = Resx.New;
        ASPxLabelFilter.Text = Resx.Filter;
        // The four items are addressed by position, so they must stay in the order All, Pending,
        // Approved, Rejected; the selected Value becomes the status filter in GetTable.
        ASPxRadioButtonList.Items[0].Text = Resx.All;
        ASPxRadioButtonList.Items[1].Text = Resx.Pending;
        ASPxRadioButtonList.Items[2].Text = Resx.Approved;
        ASPxRadioButtonList.Items[3].Text = Resx.Rejected;
    }

    private void BindGridView()
    {
        // The options column gets its data source on every bind; if no combo column has that field
        // name, this step is skipped.
        var editSessionColumn = ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>()
            .FirstOrDefault(c => c.FieldName == "IdMaterialRequestOptions");
        if (editSessionColumn != null)
        {
            editSessionColumn.PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.MaterialRequestOptions;
        }

        ASPxGridView1.DataSource = MaterialRequestViewModel;
        ASPxGridView1.DataBind();
    }

    private void GetTable()
    {
        // The comparison uses full DateTime values, time of day included.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        // Data-only roles skip the tree check because their own IdEmployeeList is queried instead
        // of the tree selection.
        if (!TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            if (SelectionTree.TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
        }
        // The chosen dates are written back to the employee details, so InitData restores them on
        // the next first load.
        TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
        TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;
        var dataLayer = TimeTrackLogic.Logic.Database;
        // The end bound is the selected day plus one day minus one second, so an end date picked
        // at 15:30 becomes 23:59:59 of that same day and the whole day is included.
        MaterialRequestViewModel = ViewModelFactory.CreateMany(
             dataLayer.GetMaterialRequestListDtoByEmployees(
                 TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool ? TimeTrackLogic.Logic.EmployeeDetails.IdEmployeeList : SelectionTree.GetSelectedEmployees(),
                 ASPxDateEdit1.Date.Date,
                 ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1),
                 Convert.ToInt32(ASPxRadioButtonList.Value)
             )
         );

        // Display info is merged into the session list in place, before the empty check and the
        // bind.
        EmployeeInfoMerger.MergeEmployeeDisplayInfo(
            MaterialRequestViewModel,
            TimeTrackLogic.Logic.EmployeeDetails.EmployeeList
        );

        // An empty result is still bound below, so the grid clears instead of keeping the old
        // rows.
        if (MaterialRequestViewModel.Count == 0)
        {
            ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }

        BindGridView();
    }

    private void InitData()
    {
        ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
        ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;
            ASPxLabel3.Visible = false;
            SelectionTree.DdNodes.Visible = false;
        }

        if (!TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalMaterialRequisitionCreate))
            ASPxButtonNew.Visible = false;
    }

    /// <summary>
    /// Every status image and button in the row is hidden first, then some are shown by Status: 0
    /// shows the pending image with approve and refuse, 1 shows the approved image with disapprove,
    /// and 2 shows the not-approved image with disapprove. Any other value leaves them all hidden.
    /// Any exception is logged and does not propagate.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (e.RowType != GridViewRowType.Data || TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null) return;
            ASPxGridView grid = sender as ASPxGridView;

            Image imageNotApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
            Image imageApproved = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");
            Image imagePending = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImagePending");

            ImageButton buttonApprove = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"], "ButtonAprovar");
            ImageButton buttonRefuse = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"], "ButtonRecusar");
            ImageButton buttonDisapprove = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["alterarEstado"], "ImageButtonDisapprove");

            imagePending.Visible = false;
            imageNotApproved.Visible = false;
            imageApproved.Visible = false;

            buttonApprove.Visible = false;
            buttonRefuse.Visible = false;
            buttonDisapprove.Visible = false;

            if (e.RowType != GridViewRowType.Data || TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null) return;

            int value = Convert.ToInt32(e.GetValue("Status"));
            if (value == 0)
            {
                imagePending.Visible = true;

                buttonApprove.Visible = true;
                buttonRefuse.Visible = true;
            }
            else if (value == 1)
            {
                imageApproved.Visible = true;

                buttonDisapprove.Visible = true;
            }
            else if (value == 2)
            {
                imageNotApproved.Visible = true;

                buttonDisapprove.Visible = true;
            }
        }
        catch (Exception ex)
        {
            Log.Error("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
        }

    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        GetTable();
    }

    protected void ASPxButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("MaterialRequestDetails.aspx");
    }

    /// <summary>
    /// Approve sends status 1, refuse sends 2, and disapprove sends 0, which returns the request to
    /// pending. Guid.Parse throws a FormatException if the command argument is not a GUID.
    /// </summary>
    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        UpdateMaterialRequest(Guid.Parse(e.CommandArgument.ToString()), 1);
    }

    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        UpdateMaterialRequest(Guid.Parse(e.CommandArgument.ToString()), 2);
    }

    /// <summary>
    /// The item is found in the session list, not in the database, so an id that is not in the
    /// current list does nothing. After saving, GetTable re-runs its filter checks; if one of them
    /// fails, the save has already happened but the grid is not refreshed.
    /// </summary>
    private void UpdateMaterialRequest(Guid id, int status)
    {
        var item = MaterialRequestViewModel.FirstOrDefault(x => x.IdMaterialRequest == id);
        if (item != null)
        {
            item.Status = status;

            TimeTrackLogic.Logic.Database.UpdateMaterialRequestDto(item.MaterialRequest);

            GetTable();
        }
    }

    protected void ImageButtonDisapprove_Command(object sender, CommandEventArgs e)
    {
        UpdateMaterialRequest(Guid.Parse(e.CommandArgument.ToString()), 0);
    }
}
