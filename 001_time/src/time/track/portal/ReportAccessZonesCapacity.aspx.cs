/*
 * Builds a capacity report for one access zone over a date range and shows it in a web document
 * viewer. The first load fills the zone list and sets the range to the current month so far. The
 * generate button checks the inputs, stores the query result in session, and GenerateReport turns
 * that stored list into the report or hides the viewer when the list is empty.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using time.track.logic;
using time.track.logic.Dtos;
using static time.track.utils.Shared;
using static time.track.utils.Shared.Enums;
using static time.track.portal.Components;
using time.track.logic.Resources.Localization;

namespace time.track.portal
{
    public partial class ReportAccessZonesCapacity : BasePageExtended
    {
        /// <summary>
        /// Loaded on the first request; its ids and names back the zone combo.
        /// </summary>
        public List<AccessZoneDto> AccessZoneList { get { return GetSessionValue<List<AccessZoneDto>>("AccessZoneList"); } set { SetSessionValue("AccessZoneList", value); } }
        public List<ReportAccessZonesCapacityDto> ReportAccessZonesCapacityList { get { return GetSessionValue<List<ReportAccessZonesCapacityDto>>("ReportAccessZonesCapacityList"); } set { SetSessionValue("ReportAccessZonesCapacityList", value); } }

        private void Page_Load(object sender, EventArgs e)
        {
            if (!ValidateUserAccess(logic.Oids.idFunctionsPortalAccessCountPeopleReportAccessZonesCapacity)) return;
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("EmployeesList");
                Session["ReportAccessZonesCapacity"] = null;
                // Sets the default range from the first day of this month to now, so on the 18th
                // it runs from the 1st to the 18th.
                ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ASPxDateEditEnd.Date = DateTime.Now;
                InitData();
            }

        }


        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.PeopleCounting, Resx.LotationControl);
            SetActiveMenuItems("ParentCountPeople", "ReportAccessZonesCapacity");
            Label28.Text = Resx.LotationControl;
            ASPxLabelStart.Text = Resx.StartDate + ":";
            ASPxLabelEnd.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.GenerateReport;
        }

        private void InitData() 
        {
            AccessZoneList = TimeTrackLogic.Logic.Database.GetAllAccessZoneDto(true);
            ASPxComboBoxAccessZones.DataSource = AccessZoneList;
            ASPxComboBoxAccessZones.ValueField = "IdAccessZones";
            ASPxComboBoxAccessZones.TextField = "Name";
            ASPxComboBoxAccessZones.DataBind();
        }

        /// <summary>
        /// Reads only ReportAccessZonesCapacityList from session, so it must run after that list is
        /// set. A null or empty list hides the viewer and shows an alert instead of rendering an
        /// empty report.
        /// </summary>
        private void GenerateReport()
        {
      
            if (ReportAccessZonesCapacityList == null || ReportAccessZonesCapacityList.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            var report = new XtraReportAccessZonesCapacity(TimeTrackLogic.Logic);
            // The caption uses the picker dates as chosen, not the widened end bound used for the
            // query.
            report.addReportData(ReportAccessZonesCapacityList, SharedUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + SharedUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date), TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;

            // The report is wrapped in a cached report source, which is what the viewer opens.
            DevExpress.XtraReports.Web.CachedReportSourceWeb sourceWeb = new DevExpress.XtraReports.Web.CachedReportSourceWeb(report);
            ASPxWebDocumentViewer1.OpenReport(sourceWeb);
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // A start and end on the same day pass; only a start later than the end is rejected.
            if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            if (ASPxComboBoxAccessZones.SelectedItem == null) 
            {
                ShowAlertBox("Tem de escolher uma zona", "Error", "");
                return;
            }

            try
            {
                DateTime DateFrom = ASPxDateEditStart.Date.Date;
                // The end bound moves to the next midnight so that the whole end day is covered: a
                // start and end both on the 5th query from the 5th at 00:00 to the 6th at 00:00.
                DateTime DateTo = ASPxDateEditEnd.Date.Date.AddDays(1);
                // The combo's value is the zone's IdAccessZones, parsed back to a Guid and sent as
                // a one-element list.
                ReportAccessZonesCapacityList = TimeTrackLogic.Logic.Database.GetReportAccessZonesCapacityListDto(new List<Guid> { Guid.Parse(ASPxComboBoxAccessZones.SelectedItem.Value.ToString()) }, DateFrom, DateTo);

                GenerateReport();
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no alert.
                Log.Error(string.Empty, ex);
            }
            
        }
    }
}
