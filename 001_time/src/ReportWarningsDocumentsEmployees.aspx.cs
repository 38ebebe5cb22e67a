/*
 * Builds a report of warning records per employee. The user picks one or more warnings from a list
 * box inside a drop-down, employees from a selection tree, and a date range. Those values are
 * passed to Database.GetWarningsDocumentsEmployeesByWarnings. The result is kept in session, so
 * every postback or callback rebinds the grid from that stored list rather than querying again.
 * The chosen dates are also written back to the employee details, which the first load reads to
 * prefill the date editors.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;
using static time.track.utils.Shared;

public partial class ReportWarningsDocumentsEmployees : BasePageExtended
{
    #region Properties
    /// <summary>
    /// The list is stored in session under this key, so it survives across postbacks and callbacks
    /// of the page.
    /// </summary>
    public List<WarningDocumentEmployeeReportViewModel> WarningDocumentEmployeeReportViewModelList { get { return GetSessionValue<List<WarningDocumentEmployeeReportViewModel>>("WarningDocumentEmployeeReportViewModelList"); } set { SetSessionValue("WarningDocumentEmployeeReportViewModelList", value); } }
    #endregion

    #region Methods
    private void Page_Load(object sender, EventArgs e)
    {
        // If the access check fails, the method returns at once and no resources, audit or data
        // are loaded.
        if (!ValidateUserAccess(Oids.idFunctionstimetrackPortalWarningsRead)) return;
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("NoticeReadingConfirmation");

            InitData();
        }
        else
        {
            // The grid needs its data source on every request, so later requests rebind from the
            // session list instead of querying again.
            BindGridView();
        }
    }
    private void loadLanguageResources()
    {
        PageHeaderLabel.Text = Resx.NoticeReadingConfirmation;
        UpdateBreadcrumbText(Resx.Messages, PageHeaderLabel.Text);
        SetActiveMenuItems("ParentMessages", "ReportWarningsDocumentsEmployees");

        ASPxLabelDep.Text = Resx.Warning + ":";
        ASPxButtonReport.Text = Resx.Consult;

        ConfigureGridResources(ASPxGridView1);
    }
    private void BindGridView()
    {
        ASPxGridView1.DataSource = WarningDocumentEmployeeReportViewModelList;
        ASPxGridView1.DataBind();
    }

    private void InitData()
    {

        // When this role flag is true, the selection tree, its node drop-down and ASPxLabel1 are
        // hidden and the tree is disabled.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool == true)
        {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;
            SelectionTree.DdNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        // These dates are the ones saved by the last report click, so the range persists between
        // visits.
        ASPxDateEdit1.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
        ASPxDateEdit2.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

        // Starts with an empty session list, so the grid shows no rows until a report is
        // generated.
        WarningDocumentEmployeeReportViewModelList = new List<WarningDocumentEmployeeReportViewModel>();
        BindGridView();

        // Obtenha o ListBox e preencha-o com os dados recebidos
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        List<WarningDto> warningsTypes;
        // Non-admins get only the warnings returned for their own employee id when this parameter
        // is on; admins always get the full list.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.OnlyAppearWarningsCreatedAndSentToEmployee && !TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin)
        {
            warningsTypes = Database.GetWarningListDtoByEmployee(EmployeeDetails.Employee.IdEmployees);
        }
        else
        {
            warningsTypes = Database.GetAllWarningDto();
        }
        listBox.DataSource = warningsTypes;
        listBox.DataBind();

    }
    #endregion

    #region ASPx Events

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {   
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            // With no warning selected, an alert is shown and no query runs.
            if(listBox.SelectedItems.Count == 0)
            {
                ShowAlertBox("Escolha um aviso!", "Warning", "");
                return;
            }            
            TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters = ASPxDateEdit1.Date;
            TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters = ASPxDateEdit2.Date;

            // Each selected item value is parsed as a Guid; for example, two selected items give a
            // list of two ids. A value that is not a Guid throws and ends up in the catch.
            List<Guid> warningIds = listBox.SelectedItems.Cast<ListEditItem>().Select(i => Guid.Parse(i.Value.ToString())).ToList();
            // The start date is cut to midnight by .Date, while the end date goes through
            // SharedUtils.GetEndDay.
            WarningDocumentEmployeeReportViewModelList = Database.GetWarningsDocumentsEmployeesByWarnings(warningIds, SelectionTree.GetSelectedEmployees(), ASPxDateEdit1.Date.Date, SharedUtils.GetEndDay(ASPxDateEdit2.Date));

            BindGridView();
        }
        catch (Exception ex)
        {
            // Exceptions are only logged, and the grid keeps whatever was last bound.
            Log.Error("", ex);
        }
    }
    #endregion
}
