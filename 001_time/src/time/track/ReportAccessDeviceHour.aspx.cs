/*
 * Produces a report of accesses on chosen devices over a date range, with an option from the radio
 * list passed to the query, and shows it in the DevExpress web document viewer. Page_Load checks
 * the function permission and sets labels on every request. On the first request that is neither a
 * callback nor a postback, it also fills the date pickers from the employee's stored filter dates
 * and binds the enabled devices into the list box inside the dropdown. The report button validates
 * the selection, parses device GUIDs, queries the database and stores the rows in session. It then
 * passes the rows, a period label and the brand config to the report opened in the viewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.Web;
using DevExpress.XtraReports.Web;

using static time.track.utils.Shared;
using time.track.logic.utils;
using time.track.logic.Dtos;

using TimeLogic;

namespace time.track
{
    public class ReportAccessDeviceHour : BasePageExtended
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected ASPxImage PageHeaderImage;
        protected ASPxLabel PageHeaderLabel;
        protected ASPxButton ASPxButtonReport;
        protected ASPxLabel ASPxLabelDevices;
        protected ASPxDropDownEdit ASPxDropDownEdit1;
        protected ASPxLabel ASPxLabelStartDate;
        protected ASPxDateEdit ASPxDateEditStartDate;
        protected ASPxLabel ASPxLabelEndDate;
        protected ASPxDateEdit ASPxDateEditEndDate;
        protected ASPxLabel ASPxLabelFilter;
        protected ASPxRadioButtonList ASPxRadioButtonList;
        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

        /// <summary>
        /// Rows of the last generated report, read and written through GetSessionValue and
        /// SetSessionValue under the key "ReportAccessDeviceHourList". Each click overwrites them.
        /// </summary>
        public List<ReportAccessDeviceHourDto> ReportAccessDeviceHourList { get => GetSessionValue<List<ReportAccessDeviceHourDto>>("ReportAccessDeviceHourList"); set => SetSessionValue("ReportAccessDeviceHourList", value); }

        private void Page_Load(object sender, EventArgs e)
        {
            // A failed permission check returns before any label or data is loaded. What the user
            // then sees is decided by ValidateUserAccess.
            if (!ValidateUserAccess(logic.Oids.idFunctionsPortalAccessReportsDevicessAccess))
            {
                return;
            }

            // Header, breadcrumb, active menu and button texts are rebuilt on every request,
            // including callbacks and postbacks.
            this.loadLanguageResources();
            // Callbacks are excluded as well as postbacks, so a callback does not reset the dates
            // and device choices the user already changed.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("IndividualDetails");

                this.InitData();
            }
        }

        private void loadLanguageResources()
        {
            this.PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.DailyAccesses;
            UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Reports, this.PageHeaderLabel.Text);
            SetActiveMenuItems("ParentReports", "ReportAccessDeviceHour");
            this.ASPxLabelDevices.Text = time.track.logic.Resources.Localization.Resx.Devices + ":";
            this.ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
        }

        private void InitData()
        {
            this.ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            this.ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

            // The list box lives inside the dropdown's template, so it is looked up by the id
            // "listBox". Clearing Items before binding keeps the list from holding the devices
            // twice if this runs again.
            ASPxListBox dropDown = (ASPxListBox)this.ASPxDropDownEdit1.FindControl("listBox");
            dropDown.Items.Clear();
            dropDown.DataSource = TimeTrackLogic.Logic.EmployeeDetails.DeviceEnabledList;
            dropDown.DataBind();
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                ASPxListBox outsourcedCompanyList = (ASPxListBox)this.ASPxDropDownEdit1.FindControl("listBox");
                if (outsourcedCompanyList.SelectedItems.Count == 0)
                {
                    this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectADevice, "Warning");
                    return;
                }

                // Each selected item's Value goes through its string form into Guid.Parse. A value
                // that is not a GUID throws and ends in the catch below.
                List<Guid> idDevicesList = outsourcedCompanyList.SelectedItems.Cast<DevExpress.Web.ListEditItem>().Select(i => Guid.Parse(i.Value.ToString())).ToList();
                // The .Date property drops the time of day, so a start of 14:30 becomes 00:00 of
                // the same day. The end date goes through GetEndDay instead.
                DateTime startDate = this.ASPxDateEditStartDate.Date.Date;
                DateTime endDate = this.ASPxDateEditEndDate.Date.GetEndDay();

                // The selected radio value is converted with GetInt and passed as the last query
                // argument. The result is stored before the empty check, so an empty result still
                // replaces the previous rows.
                ReportAccessDeviceHourList = TimeTrackLogic.Logic.Database.GetReportAccessDeviceHourListDto(idDevicesList, startDate, endDate, this.ASPxRadioButtonList.SelectedItem.Value.GetInt());
                if (ReportAccessDeviceHourList.Count == 0)
                {
                    this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Warning");
                    return;
                }

                XtraReportAccessDeviceHour xtraReportAccessDeviceHour = new XtraReportAccessDeviceHour(TimeTrackLogic.Logic);
                // The period label joins both dates as yyyy-MM-dd with " - " between them. A
                // one-day range shows the same date twice.
                xtraReportAccessDeviceHour.addReportData(ReportAccessDeviceHourList, 
                    startDate.ToString("yyyy-MM-dd") + " - " + endDate.ToString("yyyy-MM-dd"),
                    TimeTrackLogic.BrandConfig);
                this.ASPxWebDocumentViewer1.Visible = true;
                // The viewer is made visible only once rows exist. The report is then wrapped in a
                // CachedReportSourceWeb for OpenReport.
                CachedReportSourceWeb r = new CachedReportSourceWeb(xtraReportAccessDeviceHour);
                this.ASPxWebDocumentViewer1.OpenReport(r);
            }
            catch (Exception ex)
            {
                // Failures are logged with an empty message, and the user gets no alert.
                Log.Error("", ex);
            }
        }
    }
}
