/*
 * Builds the home dashboard page and answers the script calls that feed its panels. On a normal
 * request it checks access, sends one kind of user to another page, fills the localized strings,
 * and renders the news list into newsDiv. That list is loaded from the database and stored in the
 * session only on the first GET, and later postbacks reuse it. The static web methods parse the
 * strings the client sends, falling back to defaults, and hand them to DashboardSource or to the
 * database methods that mark documents, warnings and mail as read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Web;
using time.track_portal.Common;
using time.track.logic.Dtos;

public class Common_DashboardStack : BasePageExtended
{
    /// <summary>
    /// Localized panel titles. They are instance fields, and a new page object serves each request,
    /// so loadLanguageResources must fill them on every request, postbacks included.
    /// </summary>
    protected string titleMoviments,
        titleMonthlyResume,
        titleWeeklySchedule,
        titleVacation,
        titleBithdays,
        titleStatistics,
        titlePerformanceIndicators,
        titleAlerts,
        titleNews,
        titleMail,
        titleComms,
        titleDevices,
        titleExceptions,
        titleOccupationDevice,
        titleAudit,
        titleOccupationZones,
        titleContingents;
    
    /// <summary>
    /// Localized labels, day names and month names, filled together with the titles in
    /// loadLanguageResources.
    /// </summary>
    protected string textMore,
        textNoData,
        textLoading,
        textRelease,
        textPull,
        textRefresh,
        textHours,
        textBirthdate,
        textAge,
        textTitleName,
        textTitleStartDate,
        textTitleEndDate,
        textTitleBalance,
        textTitleBalanceUsed,
        textLastCommunication,
        textDescription,
        textDate,
        textUser,
        textApp,
        textDevice,
        textRequestDate,
        textConclusionDate,
        textIPAddress,
        textSunday,
        textMonday,
        textTuesday,
        textWednesday,
        textThursday,
        textFriday,
        textSaturday,
        textJanuary,
        textFebruary,
        textMarch,
        textApril,
        textMay,
        textJune,
        textJuly,
        textAugust,
        textSeptember,
        textOctober,
        textNovember,
        textDecember,
        textOf,
        textSelectEmployee,
        textRead,
        textForRading,
        textConfirmRestore,
        textYes,
        textNo;

    protected HtmlGenericControl newsDiv;
    protected UpdatePanel UpdatePanel1;


    #region --------------------------   Sessions variables   --------------------------
    /// <summary>
    /// The news list is kept in the user's session under the key "DashboardNewList". It is set only
    /// on the first GET, so postbacks and callbacks render the same list without querying again.
    /// </summary>
    public List<NewDto> DashboardNewList
    {
        get
        {
            return GetSessionValue<List<NewDto>>("DashboardNewList");
        }
        set
        {
            SetSessionValue("DashboardNewList", value);
        }
    }
    #endregion

    #region -------------------------------  Events  ------------------------------
    protected void Page_Load(object sender, EventArgs e)
    {
        // When access is refused, nothing else runs, so no strings are filled and no news is
        // built.
        if (!ValidateUserAccess()) return;

        // Users for whom AccessBrand is true are sent to DashboardAccess.aspx and never see this
        // dashboard.
        if (TimeTrackLogic.AccessBrand)
        {
            Page.Response.Redirect("DashboardAccess.aspx");
            return;
        }

        // This runs before the IsPostBack check, because the fields it fills are lost between
        // requests.
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            // The view audit and the news query run only on the first GET, not on postbacks or
            // callbacks.
            AddViewPageAudit("Home");

            // Only news whose Start..Stop window contains the current time is kept, with both ends
            // inclusive. A null result from GetAllNewDto becomes an empty list, so the session
            // value is never null after the first GET.
            DashboardNewList = Database.GetAllNewDto()?.Where(x => x.Start <= DateTime.Now && DateTime.Now <= x.Stop)?.ToList() ?? new List<NewDto>();
            foreach (var newDto in DashboardNewList)
            {
                // The category name is looked up by IdNewsType. An unknown type gives an empty
                // string instead of throwing.
                newDto.NewTypeName = AuxiliarTables.NewTypes.FirstOrDefault(x => x.IdNewsType == newDto.IdNewsType)?.Name ?? string.Empty;
            }
        }

        // The markup is rebuilt on every request from the session list. It is skipped only if the
        // session never got a list.
        if (DashboardNewList != null)
        {
            // Clearing first means the markup below starts from empty and is not added to anything
            // the control held before.
            newsDiv.InnerHtml = ""; 
            newsDiv.InnerHtml += "<div class=\"news_container\">";
            foreach (var newDto in DashboardNewList)
            {
                newsDiv.InnerHtml += "<div class=\"news_item\">";
                newsDiv.InnerHtml += "<div class=\"news_header\">";

                newsDiv.InnerHtml += "<div class=\"news_header_left\">";
                newsDiv.InnerHtml += "<div class=\"newsDivCategoryTitle\">" + time.track.logic.Resources.Localization.Resx.Category + ":" + "</div>";
                newsDiv.InnerHtml += "<div class=\"newsDivCategory\">" + newDto.NewTypeName + "</div>";
                newsDiv.InnerHtml += "</div>";

                newsDiv.InnerHtml += "<div class=\"news_header_right\">";
                newsDiv.InnerHtml += "<div class=\"newsDivDateTitle\">" + time.track.logic.Resources.Localization.Resx.PublicationDate + ":" + "</div>";
                // The publication date shown is the item's Start, in yyyy-MM-dd form, e.g.
                // 2024-03-05.
                newsDiv.InnerHtml += "<div class=\"newsDivDate\">" + newDto.Start.ToString("yyyy-MM-dd") + "</div>";
                newsDiv.InnerHtml += "</div>";

                newsDiv.InnerHtml += "</div>";

                newsDiv.InnerHtml += "<div class=\"newsDivTitle\">" + newDto.Name + "</div>";
                // Name and Description are concatenated into the markup as they are, so any HTML
                // held in Description is rendered as HTML.
                newsDiv.InnerHtml += "<div class=\"newsDivHTML\">" + newDto.Description + "</div>";
                newsDiv.InnerHtml += "</div>";
            }
            newsDiv.InnerHtml += "</div>";
        }
    }
    #endregion

    #region -------------------------------  Métodos  ------------------------------
    private void loadLanguageResources()
    {
        UpdateBreadcrumbText("", "");
        SetActiveMenuItems("Home", "Home");

        titleMoviments = time.track.logic.Resources.Localization.Resx.Movements;
        titleMonthlyResume = time.track.logic.Resources.Localization.Resx.MonthlySummary;
        titleWeeklySchedule = time.track.logic.Resources.Localization.Resx.WeeklySchedule;
        titleVacation = time.track.logic.Resources.Localization.Resx.Vacations;
        titleBithdays = time.track.logic.Resources.Localization.Resx.Birthdays;
        titleStatistics = time.track.logic.Resources.Localization.Resx.Occupation;
        titlePerformanceIndicators = time.track.logic.Resources.Localization.Resx.PerformanceIndicators;
        titleAlerts = time.track.logic.Resources.Localization.Resx.Alerts;
        titleNews = time.track.logic.Resources.Localization.Resx.News;
        titleMail = time.track.logic.Resources.Localization.Resx.MailBox;
        titleComms = time.track.logic.Resources.Localization.Resx.Comms;
        titleDevices = time.track.logic.Resources.Localization.Resx.Devices;
        titleExceptions = time.track.logic.Resources.Localization.Resx.Exceptions;
        titleOccupationDevice = time.track.logic.Resources.Localization.Resx.DeviceOccupancy;
        titleAudit = time.track.logic.Resources.Localization.Resx.Audit;
        titleOccupationZones = time.track.logic.Resources.Localization.Resx.OccupationZones;
        titleContingents = time.track.logic.Resources.Localization.Resx.Contingents;

        textMore = time.track.logic.Resources.Localization.Resx.More;
        textNoData = time.track.logic.Resources.Localization.Resx.NoData;
        textLoading = time.track.logic.Resources.Localization.Resx.Loading;
        textRelease = time.track.logic.Resources.Localization.Resx.ReleaseToRefresh;
        textPull = time.track.logic.Resources.Localization.Resx.PullToRefresh;
        textRefresh = time.track.logic.Resources.Localization.Resx.Refresh;
        textHours = time.track.logic.Resources.Localization.Resx.Hours;
        textBirthdate = time.track.logic.Resources.Localization.Resx.Birthdate;
        textAge = time.track.logic.Resources.Localization.Resx.Age;
        textTitleName = time.track.logic.Resources.Localization.Resx.Name;
        textTitleStartDate = time.track.logic.Resources.Localization.Resx.StartDate;
        textTitleEndDate = time.track.logic.Resources.Localization.Resx.EndDate;
        textTitleBalance = time.track.logic.Resources.Localization.Resx.Balance;
        textTitleBalanceUsed = time.track.logic.Resources.Localization.Resx.BalanceUsed;
        textLastCommunication = time.track.logic.Resources.Localization.Resx.LastCommunication;
        textDescription = time.track.logic.Resources.Localization.Resx.Description;
        textDate = time.track.logic.Resources.Localization.Resx.Date;
        textUser = time.track.logic.Resources.Localization.Resx.User;
        textApp = time.track.logic.Resources.Localization.Resx.Application;
        textDevice = time.track.logic.Resources.Localization.Resx.Device;
        textRequestDate = time.track.logic.Resources.Localization.Resx.RequisitionDate;
        textConclusionDate = time.track.logic.Resources.Localization.Resx.ConclusionDate;
        textIPAddress = time.track.logic.Resources.Localization.Resx.IpAddress;
        textSunday = time.track.logic.Resources.Localization.Resx.Sunday;
        textMonday = time.track.logic.Resources.Localization.Resx.Monday;
        textTuesday = time.track.logic.Resources.Localization.Resx.Tuesday;
        textWednesday = time.track.logic.Resources.Localization.Resx.Wednesday;
        textThursday = time.track.logic.Resources.Localization.Resx.Thursday;
        textFriday = time.track.logic.Resources.Localization.Resx.Friday;
        textSaturday = time.track.logic.Resources.Localization.Resx.Saturday;
        textJanuary = time.track.logic.Resources.Localization.Resx.January;
        textFebruary = time.track.logic.Resources.Localization.Resx.February;
        textMarch = time.track.logic.Resources.Localization.Resx.March;
        textApril = time.track.logic.Resources.Localization.Resx.April;
        textMay = time.track.logic.Resources.Localization.Resx.May;
        textJune = time.track.logic.Resources.Localization.Resx.June;
        textJuly = time.track.logic.Resources.Localization.Resx.July;
        textAugust = time.track.logic.Resources.Localization.Resx.August;
        textSeptember = time.track.logic.Resources.Localization.Resx.September;
        textOctober = time.track.logic.Resources.Localization.Resx.October;
        textNovember = time.track.logic.Resources.Localization.Resx.November;
        textDecember = time.track.logic.Resources.Localization.Resx.December;
        textOf = time.track.logic.Resources.Localization.Resx.Of;
        textSelectEmployee = time.track.logic.Resources.Localization.Resx.SelectAnEmployee;
        textRead = time.track.logic.Resources.Localization.Resx.Seen;
        textForRading = time.track.logic.Resources.Localization.Resx.ForReading;
        textConfirmRestore = time.track.logic.Resources.Localization.Resx.AreYouSureYouWantToRestoreTheOriginalData;
        textYes = time.track.logic.Resources.Localization.Resx.Yes;
        textNo = time.track.logic.Resources.Localization.Resx.No;
    }
    #endregion

    #region -------------------------- Dashboard  ---------------------------

    /// <summary>
    /// This is a page method called from client script with every panel's selection at once. Each
    /// value is parsed separately. A null or empty year falls back to the current year, and text
    /// that is not a whole number makes TryParse set the value to 0. A null or empty week becomes
    /// 0, and the employee id is passed on unchanged, possibly null.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object GetDashboardData(string selectedDateResumeMonth, string selectedYearVacation, string selectedWeekWeeklyReport, 
                                                string selectedYearWeeklyReport, string selectedDatePerformanceIndicators, string selectedYearPerformanceChart, string selectedEmployeeId = null)
    {
        // This value has no fallback. Convert.ToDateTime gives DateTime.MinValue for null and
        // throws FormatException for text it cannot parse.
        DateTime selectedDateResumeMonthConverted = Convert.ToDateTime(selectedDateResumeMonth);
        int selectedYearVacationConverted = DateTime.Now.Year;
        if (!string.IsNullOrEmpty(selectedYearVacation))
            int.TryParse(selectedYearVacation, out selectedYearVacationConverted);

        int selectedWeekWeeklyReportConverted = 0;
        if (!string.IsNullOrEmpty(selectedWeekWeeklyReport))
            int.TryParse(selectedWeekWeeklyReport, out selectedWeekWeeklyReportConverted);


        int selectedYearWeeklyReportConverted = DateTime.Now.Year;
        if (!string.IsNullOrEmpty(selectedYearWeeklyReport))
            int.TryParse(selectedYearWeeklyReport, out selectedYearWeeklyReportConverted);

        // Unlike the month date, an empty performance date falls back to the current date and
        // time.
        DateTime selectedDatePerformanceIndicatorsConverted = DateTime.Now;
        if (!string.IsNullOrEmpty(selectedDatePerformanceIndicators))
            selectedDatePerformanceIndicatorsConverted = Convert.ToDateTime(selectedDatePerformanceIndicators);

        int selectedYearPerformanceChartConverted = DateTime.Now.Year;
        if (!string.IsNullOrEmpty(selectedYearPerformanceChart))
            int.TryParse(selectedYearPerformanceChart, out selectedYearPerformanceChartConverted);

        // A new DashboardSource is made for each call. Static page methods have no page instance,
        // so no state is shared between calls here.
        DashboardSource dashboardSource = new DashboardSource();

        return dashboardSource.GetData(selectedDateResumeMonthConverted, selectedYearVacationConverted, selectedWeekWeeklyReportConverted,
                                       selectedYearWeeklyReportConverted, selectedDatePerformanceIndicatorsConverted, selectedYearPerformanceChartConverted, selectedEmployeeId);
    }
    [System.Web.Services.WebMethod]
    public static string DocDownloadClicked(string id)
    {
        // A static method cannot reach the instance method, so a bare page object is constructed
        // only to call it. No page lifecycle runs on it, so Page_Load and the session list are not
        // involved.
        Common_DashboardStack page = new Common_DashboardStack();
        // Type 0 selects the download update in UpdateDocumentoRead. The id is returned unchanged
        // so the caller can tell which item was handled.
        page.UpdateDocumentoRead(id, 0);

        return id;
    }

    [System.Web.Services.WebMethod]
    public static string DocReadedClicked(string id)
    {
        Common_DashboardStack page = new Common_DashboardStack();
        // Type 1 selects the document-read update.
        page.UpdateDocumentoRead(id, 1);

        return id;
    }

    [System.Web.Services.WebMethod]
    public static string WarningReadedClicked(string id)
    {
        Common_DashboardStack page = new Common_DashboardStack();
        // Type 2 selects the warning-read update, which works on warnings rather than on warning
        // documents.
        page.UpdateDocumentoRead(id, 2);

        return id;
    }

    /// <summary>
    /// Maps type to one database update: 0 marks a document as downloaded, 1 marks a document as
    /// read, and 2 marks a warning as read. An empty or null id, or any other type, does nothing
    /// and reports nothing.
    /// </summary>
    public void UpdateDocumentoRead(string id, int type)
    {
        if (!string.IsNullOrEmpty(id))
        {
            if (type == 0)
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsDocumentsEmployeesDownload(id);
            else if (type == 1)
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsDocumentsEmployeesReaded(id);
            else if (type == 2)
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsEmployeesReaded(id);
        }
    }

    [System.Web.Services.WebMethod]
    public static string MailApproveClicked(string id)
    {
        Common_DashboardStack page = new Common_DashboardStack();
        page.UpdateMailBoxReaded(id);

        return id;
    }

    /// <summary>
    /// Unlike UpdateDocumentoRead, there is no empty-id check here, so the id goes straight to the
    /// database method.
    /// </summary>
    private void UpdateMailBoxReaded(string idMailBox)
    {
        TimeTrackLogic.Logic.DbMethods.UpdateMailBoxReaded(idMailBox);
    }

    [System.Web.Services.WebMethod]
    public static object GetMonthlyResumeData(string selectedDateResumeMonth)
    {
        // This method has no fallback for an empty date, the same as GetDashboardData's month
        // value.
        DateTime selectedDateResumeMonthConverted = Convert.ToDateTime(selectedDateResumeMonth);

        DashboardSource dashboardSource = new DashboardSource();

        return dashboardSource.GetMonthlyResumeData(selectedDateResumeMonthConverted);
    }

    [System.Web.Services.WebMethod]
    public static object GetPerformanceIndicatorsData(string selectedDatePerformanceIndicators, string selectedYearPerformanceChart)
    {
        // Here an empty date is not defaulted to now as it is in GetDashboardData. It goes to
        // Convert.ToDateTime, so null becomes DateTime.MinValue.
        DateTime selectedDatePerformanceIndicatorsConverted = Convert.ToDateTime(selectedDatePerformanceIndicators);

        int selectedYearPerformanceChartConverted = DateTime.Now.Year;
        if (!string.IsNullOrEmpty(selectedYearPerformanceChart))
            int.TryParse(selectedYearPerformanceChart, out selectedYearPerformanceChartConverted);

        DashboardSource dashboardSource = new DashboardSource();

        return dashboardSource.GetPerformanceIndicatorsData(selectedDatePerformanceIndicatorsConverted, selectedYearPerformanceChartConverted);
    }

    [System.Web.Services.WebMethod]
    public static object GetVacationData(string selectedYearVacation)
    {
        // The year follows the same rule as in GetDashboardData: the current year when empty, and
        // 0 when the text is not a number.
        int selectedYearVacationConverted = DateTime.Now.Year;
        if (!string.IsNullOrEmpty(selectedYearVacation))
            int.TryParse(selectedYearVacation, out selectedYearVacationConverted);

        DashboardSource dashboardSource = new DashboardSource();

        return dashboardSource.GetVacationData(selectedYearVacationConverted);
    }

    [System.Web.Services.WebMethod]
    public static object GetWeeklyReportData(string selectedWeekWeeklyReport, string selectedYearWeeklyReport)
    {
        // Week 0 is what DashboardSource receives when no week, or a non-numeric week, is sent.
        int selectedWeekWeeklyReportConverted = 0;
        if (!string.IsNullOrEmpty(selectedWeekWeeklyReport))
            int.TryParse(selectedWeekWeeklyReport, out selectedWeekWeeklyReportConverted);

        int selectedYearWeeklyReportConverted = DateTime.Now.Year;
        if (!string.IsNullOrEmpty(selectedYearWeeklyReport))
            int.TryParse(selectedYearWeeklyReport, out selectedYearWeeklyReportConverted);

        DashboardSource dashboardSource = new DashboardSource();

        return dashboardSource.GetWeeklyReportData(selectedWeekWeeklyReportConverted, selectedYearWeeklyReportConverted);
    }

    #endregion
}
