/*
 * Builds a visitor time-on-site report page. Page_Load picks the permission and licence flag from
 * the "option" query value, checks access, localizes labels and fills the filters on the first
 * request only. ButtonGenerateReport_Click loads the raw movements for the chosen visitors and
 * dates and groups them per visitor and calendar day. It pairs consecutive movements as entry and
 * exit and computes the time between them. It then stores the rows in session and binds them to an
 * XtraReportVisitorsTime in the document viewer.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using time.track.logic;
using System.Data;
using DevExpress.Web;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using DevExpress.XtraReports.Native;
using time.track.utils.ViewModels;
using static time.track.logic.Dtos.ReportAccessVisitorsMovementsDto;
using DevExpress.XtraReports.UI;
using time.track;

namespace TimeTrackPortal.GuestAccess
{
    public partial class ReportAccessVisitorsTime : BasePageExtended
    {
        /// <summary>
        /// Recomputed from the query string on each Page_Load, and loadLanguageResources depends on
        /// it being set first.
        /// </summary>
        private string option;
        /// <summary>
        /// Session-backed under "ReportAccessVisitorsTimeList". It holds the paired entry/exit
        /// rows, not the raw movements.
        /// </summary>
        public List<ReportAccessVisitorsTimeDto> ReportAccessVisitorsTimeList
        {
            get => GetSessionValue<List<ReportAccessVisitorsTimeDto>>("ReportAccessVisitorsTimeList");
            set => this.SetSessionValue("ReportAccessVisitorsTimeList", value);
        }

        #region Events and methods
        private void Page_Load(object sender, EventArgs e)
        {
            option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "1";

            // "1" selects the visitors time function, "2" the sport time function, and anything
            // else the schedules function.
            var idFunction = option == "1"
                ? Oids.idFunctionsPortalAccessVisitorsReportsAccessTime
                : (option == "2"
                    ? Oids.idFunctionsPortalAccessSportReportAccessTime
                    : Oids.idFunctionsPortalAccessAccessControlSchedules);

            // Same licence rule as the movements page: a null logic or licence gives false, and
            // options beyond "1" and "2" count as enabled.
            var isFeatureEnabled = option == "1"
                ? TimeTrackLogic?.fLicence?.ModuleVisitors ?? false
                : (option == "2" ? TimeTrackLogic?.fLicence?.ModuleSport ?? false : true);

            if (!ValidateUserAccess(idFunction, isFeatureEnabled))
                return;

            loadLanguageResources();

            // Binding only on the first request keeps the ticked visitors intact for the click
            // postback.
            if (!this.IsCallback && !this.IsPostBack)
            {
                AddViewPageAudit("IndividualDetails");
                InitData();
            }
        }

        private void loadLanguageResources()
        {
            this.PageHeaderLabel.Text = Resx.GuestAccess;

            if (option == "1")
            {
                UpdateBreadcrumbText(Resx.Visitors, this.PageHeaderLabel.Text);
                SetActiveMenuItems("ParentVisitors", "ReportAccessVisitorsTime");
            }
            else if (option == "2")
            {
                UpdateBreadcrumbText(Resx.Sport, this.PageHeaderLabel.Text);
                SetActiveMenuItems("ParentSport", "ReportAccessClientsTime");
            }

            ASPxLabelVisitors.Text = Resx.Visitors + ":";
            this.ASPxButtonReport.Text = Resx.SeeReport;
        }

        private void InitData()
        {
            ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
            // The visitor list box sits inside the drop-down editor's template, hence FindControl.
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            listBox.Items.Clear();
            listBox.DataSource = TimeTrackLogic.Logic.Database.GetAllVisitorDto(true);
            listBox.DataBind();
        }
        #endregion
        #region Buttons
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
                if (listBox.SelectedItems.Count == 0)
                {
                    this.ShowAlertBox(Resx.YouMustSelectADevice, "Warning", "");
                    return;
                }
                // Guid.Parse throws on a non-GUID item value, and the outer catch logs it without
                // telling the user.
                List<Guid> selectedVisitors = listBox.SelectedItems
                                                .Cast<ListEditItem>()
                                                .Select(i => Guid.Parse(i.Value.ToString()))
                                                .ToList();

                var startDate = ASPxDateEditStartDate.Date.Date;
                var endDate = ASPxDateEditEndDate.Date.GetEndDay();

                // Uses the same movements query as the movements report, and the pairing into
                // visits happens below on the page.
                var report = TimeTrackLogic.Logic.Database.GetReportAccessVisitorsMovementsListDto(selectedVisitors, startDate, endDate);

                // With no movements at all, a warning is shown and grouping and the viewer are
                // skipped.
                if (report.Count == 0)
                {
                    this.ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Warning", "");
                    return;
                }

                // Agrupar
                var groupedReport = report.GroupBy(x => new
                {
                    x.IdVisitors,
                    x.Number,
                    x.Name,
                    x.Company,
                    Date = x.Date.Date
                });

                // Criar entre e sai
                var formattedReport = groupedReport
                    .SelectMany(group =>
                    {
                        // Sorting by timestamp makes each even index an entry and the next odd
                        // index its exit. With 09:00, 12:00 and 13:00 on one day, the rows become
                        // 09:00–12:00 and 13:00 with no exit.
                        var movementsInDay = group.OrderBy(x => x.Date).ToList();
                        var pairedList = new List<ReportAccessVisitorsTimeDto>();

                        for (int i = 0; i < movementsInDay.Count; i += 2)
                        {
                            var entry = movementsInDay[i];
                            // The exit must exist and fall on the entry's calendar day; otherwise
                            // ExitMovement stays null.
                            var exit = (i + 1 < movementsInDay.Count && movementsInDay[i + 1].Date.Date == entry.Date.Date)
                                        ? movementsInDay[i + 1]
                                        : null;

                            // The device column joins distinct names with " | ". An entry at "Gate
                            // A" and exit at "Gate B" give "Gate A | Gate B", while both at "Gate
                            // A" give just "Gate A".
                            var deviceNames = new List<string> { entry.DeviceName };
                            if (exit != null && exit.DeviceName != entry.DeviceName)
                            {
                                deviceNames.Add(exit.DeviceName);
                            }

                            // TotalTime is exit minus entry as hh:mm:ss, so 08:15:00 to 12:45:30
                            // gives "04:30:30". An unpaired entry gets "00:00:00".
                            pairedList.Add(new ReportAccessVisitorsTimeDto
                            {
                                IdVisitors = entry.IdVisitors,
                                Number = entry.Number,
                                Name = entry.Name,
                                DeviceName = string.Join(" | ", deviceNames.Distinct()),
                                EntryMovement = entry.Date,
                                ExitMovement = exit?.Date,
                                TotalTime = exit != null ? (exit.Date - entry.Date).ToString(@"hh\:mm\:ss") : "00:00:00"
                            });
                        }

                        // Rows from all groups are flattened into one list, then ordered by Number
                        // and then by entry time.
                        return pairedList;
                    })
                    .OrderBy(x => x.Number)
                    .ThenBy(x => x.EntryMovement)
                    .ToList();

                // Usar o resultado
                this.ReportAccessVisitorsTimeList = formattedReport;

                XtraReportVisitorsTime reportVisitorsTime = new XtraReportVisitorsTime(TimeTrackLogic.Logic);
                // The report receives the session list and a "yyyy-MM-dd - yyyy-MM-dd" period
                // label.
                reportVisitorsTime.addReportData(ReportAccessVisitorsTimeList, startDate.ToString("yyyy-MM-dd") + " - " + endDate.ToString("yyyy-MM-dd"), TimeTrackLogic.BrandConfig);
                this.ASPxWebDocumentViewer1.Visible = true;

                DevExpress.XtraReports.Web.CachedReportSourceWeb cachedReport = new DevExpress.XtraReports.Web.CachedReportSourceWeb(reportVisitorsTime);
                this.ASPxWebDocumentViewer1.OpenReport(cachedReport);
            }
            catch (Exception ex)
            {
                // Exceptions are logged with an empty message, and no alert is shown.
                SharedUtils.Log.Error("", ex);
            }
        }
        #endregion
    }
}
