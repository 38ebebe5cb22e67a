using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using time.track.utils.ViewModels;

public partial class EmployeeMovements : BasePageExtended
{
    /// <summary>
    /// The details of one row of EmployeeWorkResume: the movements of the employee and month that
    /// ImageButtonDetails_Command stored. The stored values are only read here, so the summary
    /// restores its month and year when the user goes back.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalMonthResume))
                return;

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
                AddViewPageAudit("MonthSummary");

            BindGridView();
        }
        catch (Exception exception)
        {
            // Without a stored month (the page opened by hand) the grid stays empty.
            time.track.logic.Shared.Log.Error(exception.Message, exception);
        }
    }

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Time, Resx.MonthSummary);
        SetActiveMenuItems("ParentTime", "MonthSummary");

        ConfigureGridResources(ASPxGridView1);

        PageHeaderLabel.Text = Resx.Movements;
        ButtonBack.Text = Resx.Return;
    }

    /// <summary>
    /// Lists the employee's movements from the first to the last day of the month, with the
    /// lookup sources frmmovements sets for the same columns.
    /// </summary>
    private void BindGridView()
    {
        var idEmployees = new List<Guid>();
        if (Guid.TryParse(idEmpWorkRes, out Guid idEmployee))
            idEmployees.Add(idEmployee);

        var monthStart = new DateTime(yearWorkRes, monthWorkRes, 1);
        var employee = TimeTrackLogic.Logic.EmployeeDetails.EmployeeList.Find(x => x.IdEmployees == idEmployee);
        ASPxLabelEmployee.Text = employee?.Name + " - " + TimeTrackLogic.Logic.Parameters.Months[monthWorkRes - 1] + " " + yearWorkRes;

        var movements = ViewModelFactory.CreateMany(TimeTrackLogic.Logic.Database.GetMovementListDto(idEmployees, monthStart,
            SharedUtils.GetEndDay(monthStart.AddMonths(1).AddDays(-1))));
        EmployeeInfoMerger.MergeEmployeeDisplayInfo(movements, TimeTrackLogic.Logic.EmployeeDetails.EmployeeList);

        ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>().First(c => c.FieldName == "Device")
            .PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.Devices;
        ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>().First(c => c.FieldName == "IdUser")
            .PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.Users;
        ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>().First(c => c.FieldName == "MovimentType")
            .PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.MovimentTypes;
        ASPxGridView1.Columns.OfType<GridViewDataComboBoxColumn>().First(c => c.FieldName == "IdMovimentsDirection")
            .PropertiesComboBox.DataSource = TimeTrackLogic.Logic.AuxiliarTables.MovimentDirections;

        ASPxGridView1.DataSource = movements;
        ASPxGridView1.DataBind();
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Attendance/EmployeeWorkResume.aspx");
    }
}
