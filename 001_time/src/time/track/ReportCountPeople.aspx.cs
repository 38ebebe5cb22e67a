/*
 * Builds a people-count report for devices the user picks in a dropdown list box, over a date
 * range. Page_Load checks access and localizes the labels. On the first request it also sets
 * default dates and fills the list box from a device list that InitData keeps in session, next to
 * an empty result list. ButtonGenerateReport_Click validates the input, maps the selected items
 * back to session devices and queries the counts. It then appends a Total row and calls
 * GenerateReport, which loads the session result list into an XtraReportCountPeople shown in the
 * web document viewer. Both lists live in session, so they persist from the first load into later
 * postbacks.
 */
using DevExpress.XtraReports.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Dtos;
using Resources = time.track.logic.Resources;

namespace time.track
{
    public partial class ReportCountPeople : BasePageExtended
    {
        /// <summary>
        /// Devices offered in the list box. InitData sets it on first load, and the click handler
        /// reads it on postbacks to turn selected item values back into device objects.
        /// </summary>
        public List<DeviceWithInbioDto> DeviceWithInbioList
        {
            get
            {
                return GetSessionValue<List<DeviceWithInbioDto>>("DeviceWithInbioList");
            }
            set
            {
                SetSessionValue("DeviceWithInbioList", value);
            }
        }

        /// <summary>
        /// Rows for the current report. The click handler replaces it on each generation and
        /// GenerateReport reads it, so it must be assigned before that call.
        /// </summary>
        public List<ReportCountPeopleDto> ReportCountPeopleList
        {
            get
            {
                return GetSessionValue<List<ReportCountPeopleDto>>("ReportCountPeopleList");
            }
            set
            {
                SetSessionValue("ReportCountPeopleList", value);
            }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            //Proteção da página
            if (!ValidateUserAccess(time.track.logic.Oids.idFunctionsPortalAccessCountPeopleReportCountPeople))
            {
                // A failed access check ends the load here, so no labels, dates or data are set.
                return;
            }

            // Runs on every request, postbacks included, before the first-request branch.
            loadLanguageResources();
            // Defaults and data binding happen only on the first plain request, so postbacks keep
            // the dates and the list the user has worked with.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("EmployeesList");
                Session["ReportCountPeople"] = null;
                // The default range runs from midnight on the first day of the current month to
                // the current moment. For example, on the 17th at 10:30 it covers the 1st at 00:00
                // to the 17th at 10:30.
                ASPxDateEditStart.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                ASPxDateEditEnd.Date = DateTime.Now;
                InitData();
            }
        }
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resources.Localization.Resx.PeopleCounting, Resources.Localization.Resx.CountEntriesExits);
            SetActiveMenuItems("ParentCountPeople", "ReportCountPeople");
            Label28.Text = Resources.Localization.Resx.CountEntriesExits;
            ASPxLabel1.Text = Resources.Localization.Resx.Devices + ":";
            ASPxLabelStart.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabelEnd.Text = Resources.Localization.Resx.EndDate + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        }

        private void InitData()
        {
            ReportCountPeopleList = new List<ReportCountPeopleDto>();
            DeviceWithInbioList = TimeTrackLogic.Logic.GetDeviceWithInbioDtos();

            // The list box sits inside the dropdown's template, so it is found by the ID "listBox"
            // rather than through a designer field, and the click handler looks it up the same
            // way.
            var listBox = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            listBox.Items.Clear();
            listBox.DataSource = DeviceWithInbioList;
            listBox.DataBind();
        }

        private void GenerateReport()
        {
            // Guards against a null or empty session list and hides the viewer, so no earlier
            // report stays visible alongside the no-data alert.
            if (ReportCountPeopleList == null || ReportCountPeopleList.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }
            var xtraReport = new time.track.XtraReportCountPeople(TimeTrackLogic.Logic, Resources.Localization.Resx.Device);
            // The subtitle is the two dates formatted without time, joined by " - ".
            xtraReport.addReportData(ReportCountPeopleList, SharedUtils.DateTimeToStringOnlyDate(ASPxDateEditStart.Date) + " - " + SharedUtils.DateTimeToStringOnlyDate(ASPxDateEditEnd.Date), Resources.Localization.Resx.Device, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;

            var reportSourceAccessFiltered = new CachedReportSourceWeb(xtraReport);
            ASPxWebDocumentViewer1.OpenReport(reportSourceAccessFiltered);
        }

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // The comparison uses full DateTime values, times included. An inverted range shows an
            // error and stops before any lookup or query.
            if (ASPxDateEditStart.Date > ASPxDateEditEnd.Date)
            {
                ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            try
            {
                //Satisfazer as exigências ao utilizador no dropdown
                var listBox = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
                // With nothing selected, no query is run.
                if (listBox.SelectedItems.Count == 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectADevice, "Warning");
                    return;
                }

                // Each selected item's value is turned into a string, with null becoming an empty
                // string, and matched by Id against the session device list. Items that match no
                // device are dropped rather than causing a failure.
                var inbioList = SharedUtils.BuildDoorsInbioList(
                                        listBox.SelectedItems
                                        .Cast<DevExpress.Web.ListEditItem>()
                                        .Select(i => i.Value?.ToString() ?? "")
                                        .Select(id => DeviceWithInbioList.FirstOrDefault(x => x.Id == id))
                                        .Where(x => x != null)
                                        .ToList()
                                    );

                // The start is cut to midnight of its day, while the end date goes through
                // SharedUtils.GetEndDay, so the two bounds are derived differently.
                DateTime dateBegin = ASPxDateEditStart.Date.Date;
                var dateFinish = SharedUtils.GetEndDay(ASPxDateEditEnd.Date);

                // The radio list value is converted to int and passed as the last query argument.
                // Convert.ToInt32 turns a null value into 0.
                ReportCountPeopleList = TimeTrackLogic.Logic.Database.GetReportCountPeopleListDto(
                                                inbioList.Select(x => x.IdDevices).ToList(),
                                                dateBegin,
                                                dateFinish,
                                                Convert.ToInt32(ASPxRadioButtonList.Value)
                                              );

                if (ReportCountPeopleList.Count > 0)
                {
                    // The Total row sums each hourly column H0 to H23, plus Total, across all
                    // returned rows. For example, two devices with H8 of 3 and 5 give a Total H8
                    // of 8. The row is appended last, after the device rows.
                    var totalReportCountPeopleDto = new ReportCountPeopleDto
                    {
                        DeviceName = Resources.Localization.Resx.Total
                    };
                    foreach (var reportCountPeopleDto in ReportCountPeopleList)
                    {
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
                    ReportCountPeopleList.Add(totalReportCountPeopleDto);
                }

                // This check is reached with zero rows only when the query returned none, because
                // otherwise the Total row was just added.
                if (ReportCountPeopleList.Count == 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                    return;
                }

                GenerateReport();
            }
            catch (Exception ex)
            {
                // Any exception is logged with an empty message, and no alert is shown to the
                // user.
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }
}
