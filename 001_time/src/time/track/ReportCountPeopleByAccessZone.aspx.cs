/*
 * Builds a people-count report for one access zone chosen in a combo box, over a date range.
 * Page_Load checks access and localizes labels. On the first request it also sets default dates
 * and binds the combo to zones kept in session, using IdAccessZones as the value and Name as the
 * text. The click handler validates the dates and the selection, looks up the zone's devices and
 * queries counts for them. It then relabels every row with the zone's name, appends a Total row
 * and calls GenerateReport, which feeds the session result list into XtraReportCountPeople for the
 * web document viewer.
 */
using DevExpress.XtraReports.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Dtos;
using Resources = time.track.logic.Resources;

namespace time.track
{
    public partial class ReportCountPeopleByAccessZone : BasePageExtended
    {
        /// <summary>
        /// Zones bound to the combo on first load and kept in session across postbacks.
        /// </summary>
        public List<AccessZoneDto> AccessZoneList
        {
            get
            {
                return GetSessionValue<List<AccessZoneDto>>("AccessZoneList");
            }
            set
            {
                SetSessionValue("AccessZoneList", value);
            }
        }

        /// <summary>
        /// Rows for the current report. The click handler assigns it and GenerateReport reads it.
        /// </summary>
        public List<ReportCountPeopleDto> ReportCountPeopleByAccessZoneList
        {
            get
            {
                return GetSessionValue<List<ReportCountPeopleDto>>("ReportCountPeopleByAccessZoneList");
            }
            set
            {
                SetSessionValue("ReportCountPeopleByAccessZoneList", value);
            }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            //Proteção da página
            if (!ValidateUserAccess(time.track.logic.Oids.idFunctionsPortalAccessCountPeopleReportCountPeopleByAccessZone))
            {
                // A failed access check ends the load before any localization or data setup.
                return;
            }

            loadLanguageResources();
            // Only the first plain request sets default dates and binds the combo, so postbacks
            // keep the user's selections.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("EmployeesList");
                // The range defaults to midnight on the first of the current month through the
                // current moment.
                ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ASPxDateEditEnd.Date = DateTime.Now;
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.PeopleCounting, Resources.Localization.Resx.CountByZone);
            SetActiveMenuItems("ParentCountPeople", "ReportCountPeopleByAccessZone");
            Label28.Text = Resources.Localization.Resx.CountByZone;
            ASPxLabelStart.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabelEnd.Text = Resources.Localization.Resx.EndDate + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        }

        private void InitData()
        {
            ReportCountPeopleByAccessZoneList = new List<ReportCountPeopleDto>();
            AccessZoneList = TimeTrackLogic.Logic.Database.GetAllAccessZoneDto(true);
            ASPxComboBoxAccessZones.DataSource = AccessZoneList;
            // Each combo item's Value is the zone's IdAccessZones, which the click handler later
            // parses as a Guid.
            ASPxComboBoxAccessZones.ValueField = "IdAccessZones";
            ASPxComboBoxAccessZones.TextField = "Name";
            ASPxComboBoxAccessZones.DataBind();
        }

        private void GenerateReport()
        {
            // This guard also catches an empty query result, because the click handler calls this
            // method without its own count check after the query.
            if (ReportCountPeopleByAccessZoneList == null || ReportCountPeopleByAccessZoneList.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }
            // Uses the same report class as device counting, but is given the localized Zone label
            // instead of Device.
            var xtraReport = new time.track.XtraReportCountPeople(TimeTrackLogic.Logic, Resources.Localization.Resx.Zone);
            xtraReport.addReportData(ReportCountPeopleByAccessZoneList, SharedUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + SharedUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date), Resources.Localization.Resx.Zone, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;

            var reportSourceAccessFiltered = new CachedReportSourceWeb(xtraReport);
            ASPxWebDocumentViewer1.OpenReport(reportSourceAccessFiltered);
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Times are part of this comparison, and an inverted range stops before any query.
            if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
            {
                ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            // With no zone chosen, the hard-coded message is shown and nothing is queried.
            if (ASPxComboBoxAccessZones.SelectedItem == null)
            {
                ShowAlertBox("Tem de escolher uma zona", "Error");
                return;
            }
            try
            {
                DateTime dateBegin = ASPxDateEditStart.Date.Date;
                var dateFinish = SharedUtils.GetEndDay(ASPxDateEditEnd.Date);

                // Guid.Parse throws on a value that is not a GUID, and that exception lands in the
                // catch below.
                var accessZoneDeviceList = TimeTrackLogic.Logic.Database.GetAccessZoneDeviceListDtoByAccessZone(Guid.Parse(ASPxComboBoxAccessZones.SelectedItem.Value.ToString()));
                // A zone with no devices ends here with the no-data alert, before the count query
                // runs.
                if (accessZoneDeviceList == null || accessZoneDeviceList.Count == 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                    return;
                }
                // Passes the zone's device ids with the same date bounds and radio-list mode as
                // the device report, but calls GetReportCountPeopleByDayListDto instead.
                ReportCountPeopleByAccessZoneList = TimeTrackLogic.Logic.Database.GetReportCountPeopleByDayListDto(
                                                accessZoneDeviceList.Select(x => x.IdDevices).ToList(),
                                                dateBegin,
                                                dateFinish,
                                                Convert.ToInt32(ASPxRadioButtonList.Value));

                if (ReportCountPeopleByAccessZoneList.Count > 0)
                {
                    var totalReportCountPeopleDto = new ReportCountPeopleDto
                    {
                        DeviceName = Resources.Localization.Resx.Total
                    };
                    foreach (var reportCountPeopleDto in ReportCountPeopleByAccessZoneList)
                    {
                        // Every data row is renamed to the combo's display text, so rows are
                        // labelled by zone. The Total row keeps its own label because it is added
                        // after this loop.
                        reportCountPeopleDto.DeviceName = ASPxComboBoxAccessZones.Text;
                        totalReportCountPeopleDto.H0 += reportCountPeopleDto.H0;
                        totalReportCountPeopleDto.H1 += reportCountPeopleDto.H1;
                        totalReportCountPeopleDto.H2 += reportCountPeopleDto.H2;
                        totalReportCountPeopleDto.H3 += reportCountPeopleDto.H3;
                        totalReportCountPeopleDto.H4 += reportCountPeopleDto.H4;
                        totalReportCountPeopleDto.H5 += reportCountPeopleDto.H5;
                        totalReportCountPeopleDto.H6 += reportCountPeopleDto.H6;
                        totalReportCountPeopleDto.H7 += reportCountPeopleDto.H7;
                        totalReportCountPeopleDto.H8 += reportCountPeopleDto.H8;
                        totalReportCountPeopleDto.H9 += reportCountPeopleDto.H9;
                        totalReportCountPeopleDto.H10 += reportCountPeopleDto.H10;
                        totalReportCountPeopleDto.H11 += reportCountPeopleDto.H11;
                        totalReportCountPeopleDto.H12 += reportCountPeopleDto.H12;
                        totalReportCountPeopleDto.H13 += reportCountPeopleDto.H13;
                        totalReportCountPeopleDto.H14 += reportCountPeopleDto.H14;
                        totalReportCountPeopleDto.H15 += reportCountPeopleDto.H15;
                        totalReportCountPeopleDto.H16 += reportCountPeopleDto.H16;
                        totalReportCountPeopleDto.H17 += reportCountPeopleDto.H17;
                        totalReportCountPeopleDto.H18 += reportCountPeopleDto.H18;
                        totalReportCountPeopleDto.H19 += reportCountPeopleDto.H19;
                        totalReportCountPeopleDto.H20 += reportCountPeopleDto.H20;
                        totalReportCountPeopleDto.H21 += reportCountPeopleDto.H21;
                        totalReportCountPeopleDto.H22 += reportCountPeopleDto.H22;
                        totalReportCountPeopleDto.H23 += reportCountPeopleDto.H23;
                        totalReportCountPeopleDto.Total += reportCountPeopleDto.Total;
                    }
                    // Appended after the data rows. For example, rows with Total values of 10 and
                    // 7 give a Total of 17.
                    ReportCountPeopleByAccessZoneList.Add(totalReportCountPeopleDto);
                }

                GenerateReport();
            }
            catch (Exception ex)
            {
                // Exceptions, including a bad zone value or a failed query, are logged with an
                // empty message, and the user sees no alert.
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }
}
