/*
 * Produces a report of movements on the selected devices between two dates and shows it in the
 * DevExpress web document viewer. Page_Load checks the device-report permission and sets the
 * header, breadcrumb, menu and button texts on every request. Only on the first request that is
 * neither a callback nor a postback does it fill the date pickers from the employee's stored
 * filter dates and bind the enabled devices into the dropdown's list box. The report button
 * requires at least one device, turns the selected values into GUIDs and queries the rows for the
 * range. It stores them in session and, when there is at least one row, builds the report with a
 * period label and brand config.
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
    public class ReportAccessDeviceMovements : BasePageExtended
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
        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

        /// <summary>
        /// Result rows of the last click, kept through GetSessionValue and SetSessionValue under
        /// the key "ReportAccessDeviceMovementsList". They are replaced on every generation attempt
        /// that reaches the query.
        /// </summary>
        public List<ReportAccessDeviceMovementsDto> ReportAccessDeviceMovementsList { get => GetSessionValue<List<ReportAccessDeviceMovementsDto>>("ReportAccessDeviceMovementsList"); set => SetSessionValue("ReportAccessDeviceMovementsList", value); }

        private void Page_Load(object sender, EventArgs e)
        {
            // This page uses the same function id as the hourly device report, so the same users
            // can open both.
            if (!ValidateUserAccess(logic.Oids.idFunctionsPortalAccessReportsDevicessAccess))
            {
                return;
            }

            this.loadLanguageResources();
            // Skipping callbacks keeps the user's date and device choices from being overwritten
            // by the stored filter dates.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("IndividualDetails");

                this.InitData();
            }
        }

        private void loadLanguageResources()
        {
            this.PageHeaderLabel.Text = time.track.logic.Resources.Localization.Resx.DevicesAccesses;
            UpdateBreadcrumbText(time.track.logic.Resources.Localization.Resx.Reports, this.PageHeaderLabel.Text);
            SetActiveMenuItems("ParentReports", "ReportAccessDeviceMovements");
            this.ASPxLabelDevices.Text = time.track.logic.Resources.Localization.Resx.Devices + ":";
            this.ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
        }

        private void InitData()
        {
            this.ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            this.ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

            // The list box is a child of the dropdown's template and is reached by its id
            // "listBox". Clearing first means a rebind never appends to existing items.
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
                // With no device selected the handler stops here, before any GUID parsing or
                // database call.
                if (outsourcedCompanyList.SelectedItems.Count == 0)
                {
                    this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectADevice, "Warning");
                    return;
                }

                // Every selected item's Value is parsed as a Guid from its string. A non-GUID
                // value throws and is handled by the catch below.
                List<Guid> idDevicesList = outsourcedCompanyList.SelectedItems.Cast<DevExpress.Web.ListEditItem>().Select(i => Guid.Parse(i.Value.ToString())).ToList();
                // The start keeps only its date part, so a start of 09:15 becomes midnight of that
                // day. The end date is extended through GetEndDay.
                DateTime startDate = this.ASPxDateEditStartDate.Date.Date;
                DateTime endDate = this.ASPxDateEditEndDate.Date.GetEndDay();

                // Unlike the hourly report, this query takes only the device ids and the two
                // dates.
                ReportAccessDeviceMovementsList = TimeTrackLogic.Logic.Database.GetReportAccessDeviceMovementsListDto(idDevicesList, startDate, endDate);
                // An empty result has already replaced the session rows by this point. The user
                // sees a no-data warning and the viewer stays as it was.
                if (ReportAccessDeviceMovementsList.Count == 0)
                {
                    this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Warning");
                    return;
                }

                XtraReportAccessDeviceMovements xtraReportAccessDeviceMovements = new XtraReportAccessDeviceMovements(TimeTrackLogic.Logic);
                // The period text is start and end formatted as yyyy-MM-dd and joined by " - ".
                xtraReportAccessDeviceMovements.addReportData(ReportAccessDeviceMovementsList, startDate.ToString("yyyy-MM-dd") + " - " + endDate.ToString("yyyy-MM-dd"), TimeTrackLogic.BrandConfig);
                this.ASPxWebDocumentViewer1.Visible = true;
                CachedReportSourceWeb r = new CachedReportSourceWeb(xtraReportAccessDeviceMovements);
                this.ASPxWebDocumentViewer1.OpenReport(r);
            }
            catch (Exception ex)
            {
                // Any failure, including a parse error, is only logged with an empty message.
                Log.Error("", ex);
            }
        }
    }
}
