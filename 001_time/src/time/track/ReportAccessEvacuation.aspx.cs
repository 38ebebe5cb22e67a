/*
 * Builds an evacuation report of access data on the chosen devices over a fixed recent window, and
 * shows it in a web document viewer. Page_Load checks access and, on the first request, fills the
 * device list. The button handler checks the device choice and works out the window from a system
 * parameter. It then queries by employees, devices and the include-visitors flag, keeps the rows
 * in session and opens the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using time.track.logic.Dtos;
namespace time.track
{
    /// <summary>
    /// Summary description for ReportAccessEvacuation
    /// </summary>
    public partial class ReportAccessEvacuation : BasePageExtended
    {
        //reportAccessEvacuationList
        public List<ReportAccessEvacuationDto> ReportAccessEvacuationList
        {
            get
            {
                // Holds the rows from the last report run, through the base page's session helpers
                // keyed by the property's name.
                return GetSessionValue<List<ReportAccessEvacuationDto>>(nameof(ReportAccessEvacuationList));
            }
            set
            {
                SetSessionValue(nameof(ReportAccessEvacuationList), value);
            }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess(logic.Oids.idFunctionsPortalAccessReportsDevicessAccess))
                return;

            loadLanguageResources();
            // The device list is filled only on the first request, so a postback keeps the user's
            // selection.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("IndividualDetails");
                InitData();
            }
        }

        private void loadLanguageResources()
        {
            PageHeaderLabel.Text = logic.Resources.Localization.Resx.Evacuation;
            UpdateBreadcrumbText(logic.Resources.Localization.Resx.Reports, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentReports", nameof(ReportAccessEvacuation));
            ASPxLabelDevices.Text = logic.Resources.Localization.Resx.Devices + ":";
            ASPxLabelEmployee.Text = logic.Resources.Localization.Resx.Employees + ":";
            ASPxButtonReport.Text = logic.Resources.Localization.Resx.SeeReport;
        }

        private void InitData()
        {
            // The list box is found inside the drop-down's template by its "listBox" id, then
            // cleared and bound to the enabled devices.
            var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            listBox.Items.Clear();
            listBox.DataSource = TimeTrackLogic.Logic.EmployeeDetails.DeviceEnabledList;
            listBox.DataBind();
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                //Validação
                var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
                // Without a selected device, a warning is shown and no query runs.
                if (listBox.SelectedItems.Count == 0)
                {
                    ShowAlertBox(logic.Resources.Localization.Resx.YouMustSelectADevice, "Warning");
                    return;
                }

                List<Guid> idDevicesList = listBox.SelectedItems.Cast<ListEditItem>().Select(i => Guid.Parse(i.Value.ToString())).ToList();
                // There are no date editors here. The window starts NumberOfDaysToCalcCapacity
                // days ago at midnight and ends now. For example, a value of 2 at 10:15 covers
                // midnight two days back through 10:15 today.
                DateTime StartDate = DateTime.Now.AddDays(-TimeTrackLogic.Logic.Parameters.ParametersDto.NumberOfDaysToCalcCapacity).Date;
                DateTime EndDate = DateTime.Now;

                var idEmployeeArray = TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool
                ? TimeTrackLogic.Logic.EmployeeDetails.IdEmployeeList
                : SelectionTree.GetSelectedEmployees();

                // The include-visitors checkbox is passed straight to the query. Users whose role
                // has OnlyIsDataBool set use their own IdEmployeeList.
                ReportAccessEvacuationList = TimeTrackLogic.Logic.Database.GetReportAccessEvacuationListDto(idEmployeeArray, StartDate, EndDate, idDevicesList, ASPxCheckBoxIncludeVisitors.Checked);

                // An empty result shows a warning and opens no report.
                if (ReportAccessEvacuationList.Count == 0)
                {
                    ShowAlertBox(logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Warning");
                    return;
                }

                // The report gets the rows and brand settings, without a date subtitle.
                XtraReportEvacuation report = new XtraReportEvacuation(TimeTrackLogic.Logic);
                report.addReportData(ReportAccessEvacuationList, TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                CachedReportSourceWeb source = new CachedReportSourceWeb(report);
                ASPxWebDocumentViewer1.OpenReport(source);
            }
            catch (Exception ex)
            {
                // Errors, including a device value that is not a Guid, are logged without a user
                // message.
                utils.Shared.Log.Error("", ex);
            }
        }
    }
}
