/*
 * Produces an employee change-history report for a date range. The first full load audits the view
 * and defaults both dates to now. For data-only roles it hides the employee tree so the report
 * covers only the user's own employee list. Generating the report queries the history into
 * session, then either shows an info alert when nothing matches or builds an XtraReport and opens
 * it in the web document viewer. Labels are localized on every request.
 */
using System;
using System.Collections.Generic;
using time.track.logic;
using DevExpress.XtraReports.Web;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;
using time.track.logic.Dtos;

public partial class ReportEmployeeChangeHistory : BasePageExtended
{
    #region PROPERTIES

    public List<EmployeeChangeHistory> EmployeeChangeHistoryList
    {
        get { return GetSessionValue<List<EmployeeChangeHistory>>("EmployeeChangeHistoryList"); }
        set { SetSessionValue("EmployeeChangeHistoryList", value); }
    }

    #endregion

    #region PAGE EVENTS

    private void Page_Load(object sender, EventArgs e)
    {
        if (!ValidateUserAccess()) return;

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            AddViewPageAudit("EmployeeChangeHistory");
            InitData();
        }
    }

    #endregion

    #region FOMRAT AND FILL

    private void loadLanguageResources()
    {
        UpdateBreadcrumbText(Resx.Employees, Resx.EmployeeChangeHistory);
        SetActiveMenuItems("ParentEmployees", "EmployeeChangeHistory");

        PageHeaderLabel.Text = Resx.EmployeeChangeHistory;
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabelStartDate.Text = Resx.StartDate + ":";
        ASPxLabelEndDate.Text = Resx.EndDate + ":";

        ASPxButtonReport.Text = Resx.GenerateReport;
    }

    #endregion

    #region CONTROLS

    private void InitData()
    {
        // A data-only role cannot pick employees: the tree, its node dropdown and its label are
        // hidden, and the click handler uses IdEmployeeList instead.
        if (TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool)
        {
            SelectionTree.TreeDeps.Enabled = false;
            SelectionTree.TreeDeps.Visible = false;
            SelectionTree.DdNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        // Both pickers start at the current moment. The start is truncated to midnight when the
        // report is generated.
        ASPxDateEditStartDate.Date = DateTime.Now;
        ASPxDateEditEndDate.Date = DateTime.Now;
    }

    #endregion

    #region BUTTONS

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {
            // The employee source follows the same role test as InitData. The start date loses its
            // time part through .Date, and the end date goes through SharedUtils.GetEndDay.
            EmployeeChangeHistoryList = TimeTrackLogic.Logic.Database.GetEmployeeChangeHistoryDto(
                    TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool
                        ? TimeTrackLogic.Logic.EmployeeDetails.IdEmployeeList
                        : SelectionTree.GetSelectedEmployees(),
                    ASPxDateEditStartDate.Date.Date,
                    SharedUtils.GetEndDay(ASPxDateEditEndDate.Date)
               );

            if (EmployeeChangeHistoryList.Count == 0)
            {
                // Hiding the viewer keeps a report from an earlier click from staying on screen
                // beside the no-data alert.
                ASPxWebDocumentViewer1.Visible = false;

                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            time.track.XtraReportEmployeeChangeHistory report = new time.track.XtraReportEmployeeChangeHistory(TimeTrackLogic.Logic);
            // Built from the raw picker values as "<start> <to> <end>", with the localized "to"
            // lower-cased.
            var period = Utils.DateTimeToStringToShowToUser(ASPxDateEditStartDate.Date) +
                         " " + Resx.To.ToLower() + " " + Utils.DateTimeToStringToShowToUser(ASPxDateEditEndDate.Date);
            report.addReportData(EmployeeChangeHistoryList, period, Resx.EmployeeChangeHistory,
                TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            // The report instance is wrapped in a cached source for the web document viewer to
            // open.
            CachedReportSourceWeb css = new CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(css);
        }
        catch (Exception ex)
        {
            // The error is logged with an empty message, and the user gets no alert.
            Shared.Log.Error("", ex);
        }
    }

    #endregion
}
