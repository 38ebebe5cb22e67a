/*
 * Builds a visitor movements report page. Page_Load picks a permission and a licence flag from the
 * "option" query value, checks access and sets localized labels. On the first request only, it
 * also fills the date filters and the visitor list box. ButtonGenerateReport_Click reads the
 * ticked visitors and the dates, loads their movements and keeps them in session state. It then
 * hands them to an XtraReportAccessVisitorsMovements shown in the web document viewer.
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
	public partial class ReportAccessVisitorsMovements : BasePageExtended
    {
        /// <summary>
        /// Recomputed from the query string on every Page_Load, before loadLanguageResources reads
        /// it, so it never carries over between requests.
        /// </summary>
        private string option;
        /// <summary>
        /// Session-backed under the key "ReportAccessVisitorsMovementsList", so the last generated
        /// result outlives the request that produced it.
        /// </summary>
        public List<ReportAccessVisitorsMovementsDto> ReportAccessVisitorsMovementsList
        {
            get => GetSessionValue<List<ReportAccessVisitorsMovementsDto>>("ReportAccessVisitorsMovementsList");
            set => this.SetSessionValue("ReportAccessVisitorsMovementsList", value);
        }

        #region Events and methods
        private void Page_Load(object sender, EventArgs e)
        {
            // A missing "option" falls back to "1", the visitors variant.
            option = Request.QueryString["option"] != null ? Request.QueryString["option"].ToString() : "1";

            // "1" maps to the visitors function, "2" to the sport function, and any other value,
            // such as "3" or "x", to the schedules function.
            var idFunction = option == "1"
                ? Oids.idFunctionsPortalAccessVisitorsReportsAccess
                : (option == "2"
                    ? Oids.idFunctionsPortalAccessSportReportClientAccess
                    : Oids.idFunctionsPortalAccessAccessControlSchedules);

            // For "1" and "2" the matching licence module decides, and a null logic or licence
            // object counts as disabled through ?? false. Every other option is treated as
            // enabled.
            var isFeatureEnabled = option == "1"
                ? TimeTrackLogic?.fLicence?.ModuleVisitors ?? false
                : (option == "2" ? TimeTrackLogic?.fLicence?.ModuleSport ?? false : true);

            // When access is refused the rest of the load is skipped, so no labels or data are
            // set.
            if (!ValidateUserAccess(idFunction, isFeatureEnabled))
                return;

            loadLanguageResources();

            // Filling the controls only on the first request keeps the visitors the user ticked.
            // Rebinding the list on the postback would clear them before the click handler reads
            // SelectedItems.
            if (!this.IsCallback && !this.IsPostBack)
            {
                AddViewPageAudit("IndividualDetails");
                InitData();
            }
        }

        private void loadLanguageResources()
        {
            this.PageHeaderLabel.Text = Resx.GuestAccess;

            // Options other than "1" and "2" leave the breadcrumb and active menu untouched.
            if (option == "1")
            {
                UpdateBreadcrumbText(Resx.Visitors, this.PageHeaderLabel.Text);
                SetActiveMenuItems("ParentVisitors", "ReportAccessVisitorsMovements");
            }
            else if (option == "2")
            {
                UpdateBreadcrumbText(Resx.Sport, this.PageHeaderLabel.Text);
                SetActiveMenuItems("ParentSport", "ReportAccessClientsMovements");
            }

            ASPxLabelVisitors.Text = Resx.Visitors + ":";
            this.ASPxButtonReport.Text = Resx.SeeReport;
        }

        private void InitData()
        {
            ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;
            // The list box sits inside the drop-down editor, so it is reached with FindControl
            // rather than as a designer field.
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
                // Each item value must be a GUID string. Guid.Parse throws otherwise, and the
                // catch below only logs it.
                List<Guid> selectedVisitors = listBox.SelectedItems
                                                .Cast<ListEditItem>()
                                                .Select(i => Guid.Parse(i.Value.ToString()))
                                                .ToList();

                // The start keeps only the calendar day from midnight on, while the end is passed
                // through GetEndDay.
                var startDate = ASPxDateEditStartDate.Date.Date;
                var endDate = ASPxDateEditEndDate.Date.GetEndDay();

                ReportAccessVisitorsMovementsList = TimeTrackLogic.Logic.Database.GetReportAccessVisitorsMovementsListDto(selectedVisitors, startDate, endDate);


                // An empty result shows a warning and leaves the viewer as it was.
                if (ReportAccessVisitorsMovementsList.Count == 0)
                {
                    this.ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Warning", "");
                    return;
                }

                XtraReportAccessVisitorsMovements reportClientsMovements = new XtraReportAccessVisitorsMovements(TimeTrackLogic.Logic);
                // The period label is built as "yyyy-MM-dd - yyyy-MM-dd" from the two bounds used
                // in the query.
                reportClientsMovements.addReportData(ReportAccessVisitorsMovementsList, startDate.ToString("yyyy-MM-dd") + " - " + endDate.ToString("yyyy-MM-dd"), TimeTrackLogic.BrandConfig);
                this.ASPxWebDocumentViewer1.Visible = true;

                DevExpress.XtraReports.Web.CachedReportSourceWeb cachedReport = new DevExpress.XtraReports.Web.CachedReportSourceWeb(reportClientsMovements);
                this.ASPxWebDocumentViewer1.OpenReport(cachedReport);
            }
            catch (Exception ex)
            {
                // Failures are logged with an empty message, and the user sees no alert.
                SharedUtils.Log.Error("", ex);
            }
        }
        #endregion
    }
}
