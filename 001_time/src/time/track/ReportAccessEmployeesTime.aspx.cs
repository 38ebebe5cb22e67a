/*
 * Builds an access-times report that pairs each employee's movements on the chosen devices into
 * entry and exit rows, and shows it in a web document viewer. Page_Load checks access and, on the
 * first request, seeds the date editors and the device list. The button handler checks the inputs
 * and loads raw movements. For each employee and calendar day it sorts the movements and pairs
 * them in turn. It then keeps the flattened, sorted rows in session and hands them to the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using time.track.logic.Dtos;
using System.Web.UI;
namespace time.track
{
    /// <summary>
    /// Summary description for ReportAccessEmployeesTime
    /// </summary>
    public partial class ReportAccessEmployeesTime : BasePageExtended
    {
        //reportAccessEmployeesTimeList
        public List<ReportAccessEmployeesTimeDto> ReportAccessEmployeesTimeList
        {
            get
            {
                // Holds the paired rows built by the last report run, through the base page's
                // session helpers keyed by the property's name.
                return GetSessionValue<List<ReportAccessEmployeesTimeDto>>(nameof(ReportAccessEmployeesTimeList));
            }
            set
            {
                SetSessionValue(nameof(ReportAccessEmployeesTimeList), value);
            }
        }

        private void Page_Load(object sender, EventArgs e)
        {
            // Access is checked before anything else. Without the function, the page stops loading
            // here.
            if (!ValidateUserAccess(logic.Oids.idFunctionsPortalAccessReportsDevicessAccess))
                return;

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("IndividualDetails");
                // InitData runs only on the first request, so a postback keeps the user's dates
                // and device picks.
                InitData();
            }
        }

        private void loadLanguageResources()
        {
            PageHeaderLabel.Text = logic.Resources.Localization.Resx.AccessTimes;
            UpdateBreadcrumbText(logic.Resources.Localization.Resx.Reports, PageHeaderLabel.Text);
            SetActiveMenuItems("ParentReports", nameof(ReportAccessEmployeesTime));
            ASPxLabelDevices.Text = logic.Resources.Localization.Resx.Devices + ":";
            ASPxLabelEmployee.Text = logic.Resources.Localization.Resx.Employees + ":";
            ASPxButtonReport.Text = logic.Resources.Localization.Resx.SeeReport;
        }

        private void InitData()
        {
            ASPxDateEditStartDate.Date = TimeTrackLogic.Logic.EmployeeDetails.StartDateFilters;
            ASPxDateEditEndDate.Date = TimeTrackLogic.Logic.EmployeeDetails.EndDateFilters;

            // The device list box sits inside the drop-down editor's template, so it is found by
            // its "listBox" id and not by a designer field. It is cleared before binding so items
            // are not added twice.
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
                // At least one device must be picked. Otherwise a warning is shown and no query
                // runs.
                if (listBox.SelectedItems.Count == 0)
                {
                    ShowAlertBox(logic.Resources.Localization.Resx.YouMustSelectADevice, "Warning");
                    return;
                }

                // Each selected item's value must parse as a Guid, or the exception is logged and
                // no report appears.
                List<Guid> idDevicesList = listBox.SelectedItems.Cast<ListEditItem>().Select(i => Guid.Parse(i.Value.ToString())).ToList();
                DateTime StartDate = ASPxDateEditStartDate.Date.Date;
                DateTime EndDate = SharedUtils.GetEndDay(ASPxDateEditEndDate.Date);

                // Users whose role has OnlyIsDataBool set are limited to their own IdEmployeeList,
                // and everyone else uses the tree selection.
                var idEmployeeArray = TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool
                ? TimeTrackLogic.Logic.EmployeeDetails.IdEmployeeList
                : SelectionTree.GetSelectedEmployees();



                List<ReportAccessEmployeeMovementsDto> data = TimeTrackLogic.Logic.Database.GetReportAccessEmployeeMovementsListDto(idEmployeeArray, StartDate, EndDate, idDevicesList);

                // An empty result shows a warning and leaves the viewer as it was.
                if (data.Count == 0)
                {
                    ShowAlertBox(logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Warning");
                    return;
                }

                // Groups by employee and calendar day, so pairs never cross midnight. Rows are
                // then ordered by employee number and entry time.
                ReportAccessEmployeesTimeList = data
                    .GroupBy(x => new { x.IdEmployees, x.Number, x.Name, x.DepartmentName, Date = x.Date.Date })
                    .SelectMany(group =>
                    {
                        var orderedMovements = group.OrderBy(x => x.Date).ToList();
                        List<ReportAccessEmployeesTimeDto> pairedMovements = new List<ReportAccessEmployeesTimeDto>();

                        // Movements are paired in order. For example, 08:00, 12:00, 13:00, 17:30
                        // and 18:00 give 08:00–12:00 at "04:00:00", 13:00–17:30 at "04:30:00", and
                        // 18:00 with no exit at "00:00:00".
                        for (int i = 0; i < orderedMovements.Count; i += 2)
                        {
                            var entry = orderedMovements[i];
                            var exit = (i + 1 < orderedMovements.Count && orderedMovements[i + 1].Date.Date == entry.Date.Date)
                                        ? orderedMovements[i + 1]
                                        : null;

                            List<string> deviceNames = new List<string> { entry.DeviceName };
                            // When entry and exit used different devices, both names are joined
                            // with " | ". When they used the same device, only one name is kept.
                            if (exit != null && exit.DeviceName != entry.DeviceName)
                            {
                                deviceNames.Add(exit.DeviceName);
                            }

                            // TotalTime is built from the hours, minutes and seconds of the exit
                            // minus entry span, which fits within a day because both fall in the
                            // same group.
                            pairedMovements.Add(new ReportAccessEmployeesTimeDto
                            {
                                IdEmployees = entry.IdEmployees,
                                Number = entry.Number,
                                Name = entry.Name,
                                DepartmentName = entry.DepartmentName,
                                DeviceName = string.Join(" | ", deviceNames.Distinct()),
                                EntryMovement = entry.Date,
                                ExitMovement = exit?.Date,
                                TotalTime = exit != null ? (exit.Date - entry.Date).ToString(@"hh\:mm\:ss") : "00:00:00"
                            });
                        }

                        return pairedMovements;
                    })
                    .OrderBy(x => x.Number)
                    .ThenBy(x => x.EntryMovement)
                    .ToList();


                XtraReportAccessEmployeesTime report = new XtraReportAccessEmployeesTime(TimeTrackLogic.Logic);
                // The report subtitle is the range as "yyyy-MM-dd - yyyy-MM-dd", using the
                // midnight start and the adjusted end.
                report.addReportData(ReportAccessEmployeesTimeList, StartDate.ToString("yyyy-MM-dd") + " - " + EndDate.ToString("yyyy-MM-dd"),
                    TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                // The viewer is made visible before the report is opened in it through a cached
                // report source.
                CachedReportSourceWeb source = new CachedReportSourceWeb(report);
                ASPxWebDocumentViewer1.OpenReport(source);
            }
            catch (Exception ex)
            {
                // Any exception is logged with an empty message, and the user sees no alert.
                utils.Shared.Log.Error("", ex);
            }
        }
    }
}
