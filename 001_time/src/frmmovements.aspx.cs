/*
 * Queries access movements for the chosen employees and date range and shows them in a grid whose
 * combo-box columns display lookup values. The first full load audits the view and restores the
 * saved filter dates, hiding the employee tree for data-only roles. Later requests rebind from the
 * session list. Consult validates the dates and the selection, loads movements, turns them into
 * view models, merges in employee display details and stores the result in session before
 * rebinding.
 */
using DataLayer;
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using time.track.utils.ViewModels;

public partial class AccessMovements : BasePageExtended
{
    #region PROPERTIES

    /// <summary>
    /// Holds the consulted rows in session so callbacks can rebind them; only the Consult handler
    /// writes it.
    /// </summary>
    public List<MovementsViewModel> AccessMovementsList
    {
        get { return GetSessionValue<List<MovementsViewModel>>("AccessMovementsList"); }
        set { SetSessionValue("AccessMovementsList", value); }
    }

    #endregion


    #region PAGE EVENTS

    private void Page_Load(object sender, EventArgs e)
    {
        // Both arguments are null, unlike the other pages, which pass a function id or a licence
        // test.
        if (!ValidateUserAccess(null, null))
            return;

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("AccessMovements");
            InitData();
        }
        else
        {
            BindGridView();
        }
    }

    #endregion

    #region FORMAT AND FILL

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Time, Resx.Movements);
        SetActiveMenuItems("ParentEmployees", "AccessMovements");

        // Permissões do grid
        ConfigureGridResources(ASPxGridView1, null, Oids.idFunctionstimetrackPortalMovimentsDelete);

        // Labels
        PageHeaderLabel.Text = Resx.Movements;
        ASPxLabelEmployees.Text = Resx.Employees + ":";
        ASPxLabelStartDate.Text = Resx.StartDate + ":";
        ASPxLabelEndDate.Text = Resx.EndDate + ":";
        ASPxButtonConsult.Text = Resx.Consult;
    }

    /// <summary>
    /// Each lookup combo column, found by field name, gets its source on every bind so stored ids
    /// show as readable values. A column missing from the grid is skipped rather than failing.
    /// </summary>
    private void BindGridView()
    {
        // ComboBoxes
        var comboDevice = ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>()
            .FirstOrDefault(c => c.FieldName == "Device");
        if (comboDevice != null)
            comboDevice.PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.Devices;

        var comboUser = ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>()
            .FirstOrDefault(c => c.FieldName == "IdUser");
        if (comboUser != null)
            comboUser.PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.Users;

        var comboMovmentType = ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>()
            .FirstOrDefault(c => c.FieldName == "MovimentType");
        if (comboMovmentType != null)
            comboMovmentType.PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.MovimentTypes;

        var comboDirection = ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>()
            .FirstOrDefault(c => c.FieldName == "IdMovimentsDirection");
        if (comboDirection != null)
            comboDirection.PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.MovimentDirections;

        // Before the first Consult this is whatever the session holds under the key.
        ASPxGridView1.DataSource = AccessMovementsList;
        ASPxGridView1.DataBind();
    }

    #endregion

    #region GET-TABLE
    private void GetTable()
    {
    }
    #endregion

    #region CONTROLS
    private void InitData()
    {
        // A data-only role works only with its own employee, so the selection tree, its dropdown
        // and the label are hidden.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;
            ASPxLabelEmployees.Visible = false;
            SelectionTree.DdNodes.Visible = false;
        }

        // Consult reads these pickers but does not write them back into the saved filter dates.
        ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
        ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
    }

   

    #endregion

    #region BUTTONS
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {

        // Only a start date later than the end date is rejected; a single-day range passes.
        if (ASPxDateEditStartDate.Date > ASPxDateEditEndDate.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        // A data-only role has no tree and gets its own employee.
        var EmployesList = SelectionTree.GetSelectedEmployeesByRole();
        // Prevents an empty query, for example when the tree has nothing checked.
        if (EmployesList.Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Error", "");
            return;
        }

        // The start is truncated to midnight, and the end date goes through SharedUtils.GetEndDay.
        var movements = TimeTrackLogic.Logic.Database.GetMovementListDto(EmployesList, ASPxDateEditStartDate.Date.Date,
            SharedUtils.GetEndDay(ASPxDateEditEndDate.Date), true, true);

        AccessMovementsList = ViewModelFactory.CreateMany(movements);


        // Runs on the list read back from the session property, filling employee display fields
        // from the logged-in user's EmployeeList.
        EmployeeInfoMerger.MergeEmployeeDisplayInfo(
                AccessMovementsList,
                TimeTrackLogic.Logic.EmployeeDetails.EmployeeList);

        BindGridView();
        GetTable();
    }

    #endregion
}
