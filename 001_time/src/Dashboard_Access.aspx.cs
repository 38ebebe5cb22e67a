/*
 * Backs the dashboard page and its client calls. On the first GET it records an audit entry and
 * stores the news items active at that moment in session; on every request that passes the access
 * check it refills the localized label fields and rebuilds the news HTML from that stored list.
 * Static page methods parse the date and number strings sent by script and pass them to
 * DashboardSource for each panel. Other static methods mark documents, warnings or mail as
 * downloaded or read through a newly constructed page instance, which reaches only the shared
 * logic layer and no per-request page state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Dtos;
using time.track_portal.Common;
using Resources = time.track.logic.Resources;

public partial class Common_DashboardAccess : BasePageExtended
{
    #region --> Språkoversættelse

    //Moviments
    protected string titleMoviments;

    //Resume mensual
    protected string titleMonthlyResume;

    //Resumen semanal
    protected string titleWeeklySchedule;

    //Vacationes
    protected string titleVacation;

    //Cumpleaños
    protected string titleBithdays;

    //Estadística
    protected string titleStatistics;

    //Alertas
    protected string titleAlerts;

    //Noticias
    protected string titleNews;

    //Correo
    protected string titleMail;

    //Comms
    protected string titleComms;

    //Devices
    protected string titleDevices;

    //Excepciones
    protected string titleExceptions;

    //Ocupación device
    protected string titleOccupationDevice;

    //Trazas
    protected string titleAudit;

    //Ocupación de zonas
    protected string titleOccupationZones;

    //Contingentes
    protected string titleContingents;

    //Indicadores de desempeño
    protected string titlePerformanceIndicators;

    //Más
    protected string textMore;

    //Sin datos
    protected string textNoData;

    //Cargando
    protected string textLoading;

    //Libera atualizar
    protected string textRelease;

    //Puxar atualizar
    protected string textPull;

    //Refrescar
    protected string textRefresh;

    //Horas
    protected string textHours;

    //BirthdateTitle
    protected string textBirthdate;

    //Age
    protected string textAge;

    //NTitle
    protected string textTitleName;

    //DateFromTitle
    protected string textTitleStartDate;

    //DateToTitle
    protected string textTitleEndDate;

    //BalanceTitle
    protected string textTitleBalance;

    //BalanceUseTitle
    protected string textTitleBalanceUsed;

    //LastComm
    protected string textLastCommunication;

    //Description
    protected string textDescription;

    //Date
    protected string textDate;

    //UserReson
    protected string textUser;

    //Appreson
    protected string textApp;

    //Device
    protected string textDevice;

    //Data de requisição
    protected string textRequestDate;

    //Data de conlusão
    protected string textConclusionDate;

    //EndereçoIP
    protected string textIPAddress;

    //Domingo
    protected string textSunday;

    //Segunda
    protected string textMonday;

    //Terça
    protected string textTuesday;

    //Quarta
    protected string textWednesday;

    //Quinta
    protected string textThursday;

    //Sexta
    protected string textFriday;

    //Sábado
    protected string textSaturday;

    //Janeiro
    protected string textJanuary;

    //Fevereiro
    protected string textFebruary;

    //Março
    protected string textMarch;

    //Abril
    protected string textApril;

    //Maio
    protected string textMay;

    //Junho
    protected string textJune;

    //Julho
    protected string textJuly;

    //Agosto
    protected string textAugust;

    //Setembro
    protected string textSeptember;

    //Outubro
    protected string textOctober;

    //Novembro
    protected string textNovember;

    //Dezembro
    protected string textDecember;

    //De
    protected string textOf;

    //SelectAnEmplyeeTitle
    protected string textSelectEmployee;

    //Lido
    protected string textRead;

    //Para ler
    protected string textForRading;

    // ---------------------------
    // Texto de confirmação
    // ---------------------------
    //Are you sure you want to restore the original data?
    protected string textConfirmRestore;

    //Sim
    protected string textYes;

    //Não
    protected string textNo;

    #endregion

    #region --> Propriedades

    /// <summary>
    /// Backed by session through GetSessionValue/SetSessionValue, so the list set on the first GET
    /// is reused on postbacks and callbacks. It can be null when nothing was stored yet, which the
    /// render guard in Page_Load checks for.
    /// </summary>
    public List<NewDto> DashboardNewList
    {
        get { return GetSessionValue<List<NewDto>>(nameof(DashboardNewList)); }
        set { SetSessionValue(nameof(DashboardNewList), value); }
    }
    #endregion



    protected void Page_Load(object sender, EventArgs e)
    {
        // Returning here skips both label loading and news rendering, so a page that fails the
        // check has unset labels and an empty news area.
        if (!ValidateUserAccess())
            return;

        // Runs on every request, postbacks included, because these are plain instance fields and a
        // new page instance starts with them all null.
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            // The audit entry and the news query run only on the initial GET. Postbacks and
            // callbacks reuse the session list and log nothing.
            AddViewPageAudit("Home");
            // Keeps items whose window includes the current time, inclusive at both ends. Start
            // 09:00 and Stop 17:00 with the current time at 17:00 is kept; one second later it is
            // dropped. A null result from GetAllNewDto becomes an empty list, so the loops below
            // run zero times.
            DashboardNewList = Database.GetAllNewDto()?.Where(x => x.Start <= DateTime.Now && DateTime.Now <= x.Stop).ToList() ?? new List<NewDto>();

            foreach (NewDto newDto in DashboardNewList)
            {
                // Fills the display-only category name from the lookup table by IdNewsType. A type
                // id missing from NewTypes yields an empty category rather than an exception.
                newDto.NewTypeName = AuxiliarTables.NewTypes.FirstOrDefault(x => x.IdNewsType == newDto.IdNewsType)?.Name ?? string.Empty;
            }
        }

        // The list is null only when session holds nothing. On the first GET it was just set, and
        // it is at worst empty.
        if (DashboardNewList != null)
        {
            // Clears the control before appending, so the markup is built from scratch for each
            // request instead of adding to earlier content.
            newsDiv.InnerHtml = "";

            newsDiv.InnerHtml += "<div class=\"news_container\">";
            // One news_item per entry in list order: a header with the category on the left and
            // the publication date on the right, then the title and the description.
            foreach (NewDto noticia in DashboardNewList)
            {
                newsDiv.InnerHtml += "<div class=\"news_item\">";

                newsDiv.InnerHtml += "<div class=\"news_header\">";
                newsDiv.InnerHtml += "<div class=\"news_header_left\">";
                newsDiv.InnerHtml += "<div class=\"newsDivCategoryTitle\">" + Resources.Localization.Resx.Category + ":</div>";
                // NewTypeName comes from the first-load lookup; items with an unknown type show an
                // empty category div.
                newsDiv.InnerHtml += "<div class=\"newsDivCategory\">" + noticia.NewTypeName + "</div>";
                newsDiv.InnerHtml += "</div>";

                newsDiv.InnerHtml += "<div class=\"news_header_right\">";
                newsDiv.InnerHtml += "<div class=\"newsDivDateTitle\">" + Resources.Localization.Resx.PublicationDate + ":</div>";
                // The publication date is the item's Start. In a custom format the hyphen is a
                // literal, so the output always has a four-digit year, then month and day as two
                // digits, joined by hyphens, whatever the culture.
                newsDiv.InnerHtml += "<div class=\"newsDivDate\">" + noticia.Start.ToString("yyyy-MM-dd") + "</div>";
                newsDiv.InnerHtml += "</div>";
                newsDiv.InnerHtml += "</div>";

                newsDiv.InnerHtml += "<div class=\"newsDivTitle\">" + noticia.Name + "</div>";
                // Description is concatenated into the div unchanged, so any markup it holds
                // becomes part of the page.
                newsDiv.InnerHtml += "<div class=\"newsDivHTML\">" + noticia.Description + "</div>";

                newsDiv.InnerHtml += "</div>";
            }
            newsDiv.InnerHtml += "</div>";
        }

    }


    /// <summary>
    /// Clears the breadcrumb root text, marks Home active in the menu, then copies each resource
    /// string into the field the page reads. The resource lookups run on each request, so they
    /// follow whatever culture is in effect then.
    /// </summary>
    private void loadLanguageResources()
    {
        //Drop breadcrumb root text (Home)
        UpdateBreadcrumbText("", "");

        SetActiveMenuItems("Home", "Home");
        titleMoviments = Resources.Localization.Resx.Movements;
        titleMonthlyResume = Resources.Localization.Resx.MonthlySummary;
        titleWeeklySchedule = Resources.Localization.Resx.WeeklySchedule;
        titleVacation = Resources.Localization.Resx.Vacations;
        titleBithdays = Resources.Localization.Resx.Birthdays;
        // The statistics title is filled from the Occupation resource, not from a statistics
        // entry.
        titleStatistics = Resources.Localization.Resx.Occupation;
        titlePerformanceIndicators = Resources.Localization.Resx.PerformanceIndicators;
        titleAlerts = Resources.Localization.Resx.Alerts;
        titleNews = Resources.Localization.Resx.News;
        titleMail = Resources.Localization.Resx.MailBox;
        titleComms = Resources.Localization.Resx.Comms;
        titleDevices = Resources.Localization.Resx.Devices;
        titleExceptions = Resources.Localization.Resx.Exceptions;
        titleOccupationDevice = Resources.Localization.Resx.DeviceOccupancy;
        titleAudit = Resources.Localization.Resx.Audit;
        titleOccupationZones = Resources.Localization.Resx.OccupationZones;
        titleContingents = Resources.Localization.Resx.Contingents;
        textMore = Resources.Localization.Resx.More;
        textNoData = Resources.Localization.Resx.NoData;
        textLoading = Resources.Localization.Resx.Loading;
        textRelease = Resources.Localization.Resx.ReleaseToRefresh;
        textPull = Resources.Localization.Resx.PullToRefresh;
        textRefresh = Resources.Localization.Resx.Refresh;
        textHours = Resources.Localization.Resx.Hours;
        textBirthdate = Resources.Localization.Resx.Birthdate;
        textAge = Resources.Localization.Resx.Age;
        textTitleName = Resources.Localization.Resx.Name;
        textTitleStartDate = Resources.Localization.Resx.StartDate;
        textTitleEndDate = Resources.Localization.Resx.EndDate;
        textTitleBalance = Resources.Localization.Resx.Balance;
        textTitleBalanceUsed = Resources.Localization.Resx.BalanceUsed;
        textLastCommunication = Resources.Localization.Resx.LastCommunication;
        textDescription = Resources.Localization.Resx.Description;
        textDate = Resources.Localization.Resx.Date;
        textUser = Resources.Localization.Resx.User;
        textApp = Resources.Localization.Resx.Application;
        textDevice = Resources.Localization.Resx.Device;
        textRequestDate = Resources.Localization.Resx.RequisitionDate; 
        textConclusionDate = Resources.Localization.Resx.ConclusionDate;
        textIPAddress = Resources.Localization.Resx.IpAddress;
        textSunday = Resources.Localization.Resx.Sunday;
        textMonday = Resources.Localization.Resx.Monday;
        textTuesday = Resources.Localization.Resx.Tuesday;
        textWednesday = Resources.Localization.Resx.Wednesday;
        textThursday = Resources.Localization.Resx.Thursday;
        textFriday = Resources.Localization.Resx.Friday;
        textSaturday = Resources.Localization.Resx.Saturday;
        textJanuary = Resources.Localization.Resx.January;
        textFebruary = Resources.Localization.Resx.February;
        textMarch = Resources.Localization.Resx.March;
        textApril = Resources.Localization.Resx.April;
        textMay = Resources.Localization.Resx.May;
        textJune = Resources.Localization.Resx.June;
        textJuly = Resources.Localization.Resx.July;
        textAugust = Resources.Localization.Resx.August;
        textSeptember = Resources.Localization.Resx.September;
        textOctober = Resources.Localization.Resx.October;
        textNovember = Resources.Localization.Resx.November;
        textDecember = Resources.Localization.Resx.December;
        textOf = Resources.Localization.Resx.Of;
        textSelectEmployee = Resources.Localization.Resx.SelectAnEmployee;
        // The "read" label uses the Seen resource string.
        textRead = Resources.Localization.Resx.Seen;
        textForRading = Resources.Localization.Resx.ForReading;

        textConfirmRestore = Resources.Localization.Resx.AreYouSureYouWantToRestoreTheOriginalData;
        textYes = Resources.Localization.Resx.Yes;
        textNo = Resources.Localization.Resx.No;
    }



    /// <summary>
    /// Loads every panel in one call. Each optional string is parsed on its own with its own
    /// default, then all are handed to a new DashboardSource; selectedEmployeeId is passed through
    /// unchanged and defaults to null.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object GetDashboardData(string selectedDateResumeMonth, string selectedYearVacation, string selectedWeekWeeklyReport, string selectedYearWeeklyReport, string selectedDatePerformanceIndicators, string selectedYearPerformanceChart, string selectedEmployeeId = null)
    {
        // There is no fallback here. A null string yields DateTime.MinValue, and text that cannot
        // be parsed as a date in the current culture throws a FormatException.
        DateTime resumeMonh = Convert.ToDateTime(selectedDateResumeMonth);

        int year = DateTime.Now.Year;
        if (!String.IsNullOrEmpty(selectedYearVacation))
        {
            // A blank value keeps the current year, but non-blank text that fails to parse sets
            // year to 0, because TryParse writes 0 on failure. For example "abc" gives 0, not the
            // current year.
            Int32.TryParse(selectedYearVacation, out year);
        }

        // Zero is the default week when no week is sent. Unparseable text also ends at 0.
        int week = 0;
        if (!String.IsNullOrEmpty(selectedWeekWeeklyReport))
        {
            Int32.TryParse(selectedWeekWeeklyReport, out week);
        }

        int weeklyReportYear = DateTime.Now.Year;
        if (!String.IsNullOrEmpty(selectedYearWeeklyReport))
        {
            // Same rule as the vacation year: empty keeps the current year, and invalid text gives
            // 0.
            Int32.TryParse(selectedYearWeeklyReport, out weeklyReportYear);
        }

        DateTime performanceIndicatorsMonth = DateTime.Now;
        if (!String.IsNullOrEmpty(selectedDatePerformanceIndicators))
        {
            // An empty value defaults to the current date and time. Non-empty text that is not a
            // date throws instead of falling back.
            performanceIndicatorsMonth = Convert.ToDateTime(selectedDatePerformanceIndicators);
        }

        int performanceChartYear = DateTime.Now.Year;
        if (!String.IsNullOrEmpty(selectedYearPerformanceChart))
        {
            Int32.TryParse(selectedYearPerformanceChart, out performanceChartYear);
        }

        DashboardSource dashboardData = new DashboardSource();
        return dashboardData.GetData(resumeMonh, year, week, weeklyReportYear, performanceIndicatorsMonth, performanceChartYear, selectedEmployeeId);
    }


    /// <summary>
    /// The static method builds a bare page instance only to reach UpdateDocumentoRead. Code 0
    /// marks the document as downloaded. The id is returned unchanged to the caller.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string DocDownloadClicked(string id)
    {
        var x = new Common_DashboardAccess();
        x.UpdateDocumentoRead(id, 0);
        return id;
    }

    /// <summary>
    /// Code 1 marks the employee's document as read.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string DocReadedClicked(string id)
    {
        var x = new Common_DashboardAccess();
        x.UpdateDocumentoRead(id, 1);
        return id;
    }

    /// <summary>
    /// Code 2 marks a warning, not a document, as read.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string WarningReadedClicked(string id)
    {
        var x = new Common_DashboardAccess();
        x.UpdateDocumentoRead(id, 2);
        return id;
    }

    /// <summary>
    /// Chooses one of three logic-layer updates by type: 0 for document download, 1 for document
    /// read, 2 for warning read.
    /// </summary>
    public void UpdateDocumentoRead(String id, int type)
    {
        // A null or empty id does nothing, and any type outside 0 to 2 also falls through with no
        // update.
        if (!String.IsNullOrEmpty(id))
        {
            if (type == 0)
            {
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsDocumentsEmployeesDownload(id);
            }
            else if (type == 1)
            {
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsDocumentsEmployeesReaded(id);
            }
            else if (type == 2)
            {
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsEmployeesReaded(id);
            }
        }
    }


    /// <summary>
    /// Builds a bare page instance to reach the private mail update and returns the id unchanged.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string MailApproveClicked(string id)
    {
        var x = new Common_DashboardAccess();
        x.UpdateMailBoxReaded(id);
        return id;
    }

    /// <summary>
    /// Unlike UpdateDocumentoRead, this passes the id on without checking it for null or empty.
    /// </summary>
    private void UpdateMailBoxReaded(String idMailBox)
    {
        TimeTrackLogic.Logic.DbMethods.UpdateMailBoxReaded(idMailBox);
    }

    [System.Web.Services.WebMethod]
    public static object GetMonthlyResumeData(string selectedDateResumeMonth)
    {
        // Refreshes only the monthly summary panel. The parsing is the same as in
        // GetDashboardData: null gives DateTime.MinValue and invalid text throws.
        DateTime resumeMonh = Convert.ToDateTime(selectedDateResumeMonth);

        DashboardSource dashboardData = new DashboardSource();
        return dashboardData.GetMonthlyResumeData(resumeMonh);
    }

    [System.Web.Services.WebMethod]
    public static object GetPerformanceIndicatorsData(string selectedDatePerformanceIndicators, string selectedYearPerformanceChart)
    {
        // Unlike GetDashboardData, an empty month string gets no default of the current date here.
        // It reaches Convert.ToDateTime directly and throws a FormatException.
        DateTime performanceIndicatorsMonth = Convert.ToDateTime(selectedDatePerformanceIndicators);

        int performanceChartYear = DateTime.Now.Year;
        if (!String.IsNullOrEmpty(selectedYearPerformanceChart))
        {
            // An empty chart year keeps the current year; text that fails to parse gives 0.
            Int32.TryParse(selectedYearPerformanceChart, out performanceChartYear);
        }

        DashboardSource dashboardData = new DashboardSource();
        return dashboardData.GetPerformanceIndicatorsData(performanceIndicatorsMonth, performanceChartYear);
    }

    [System.Web.Services.WebMethod]
    public static object GetVacationData(string selectedYearVacation)
    {
        int year = DateTime.Now.Year;
        if (!String.IsNullOrEmpty(selectedYearVacation))
        {
            // An empty vacation year keeps the current year; text that fails to parse gives 0.
            Int32.TryParse(selectedYearVacation, out year);
        }

        DashboardSource dashboardData = new DashboardSource();
        return dashboardData.GetVacationData(year);
    }

    [System.Web.Services.WebMethod]
    public static object GetWeeklyReportData(string selectedWeekWeeklyReport, string selectedYearWeeklyReport)
    {
        // Week and year follow the same rules as in GetDashboardData: week defaults to 0, and the
        // year defaults to the current year when empty and becomes 0 when unparseable.
        int week = 0;
        if (!String.IsNullOrEmpty(selectedWeekWeeklyReport))
        {
            Int32.TryParse(selectedWeekWeeklyReport, out week);
        }

        int year = DateTime.Now.Year;
        if (!String.IsNullOrEmpty(selectedYearWeeklyReport))
        {
            Int32.TryParse(selectedYearWeeklyReport, out year);
        }

        DashboardSource dashboardData = new DashboardSource();
        return dashboardData.GetWeeklyReportData(week, year);
    }
}
