/*
 * Serves as the shared base for portal pages: it keeps per-user state in ASP.NET session, picks
 * the thread culture on every load, and offers helpers for access checks, auditing, DevExpress
 * grid setup, exports, tree and list refreshes, login redirects, toast alerts and list-box value
 * handling. Every typed property reads and writes session through GetSessionValue and
 * SetSessionValue, so a missing or mistyped entry comes back as the type's default instead of
 * throwing. LoadTimeTrack builds the TimeTrackLogic object and stores it in session, and several
 * shortcut properties read from that object. Many helpers dereference TimeTrackLogic.Logic without
 * a null check. They therefore rely on LoadTimeTrack having succeeded earlier in the session, and
 * ValidateUserAccess is where pages test for that. The culture set in OnLoad controls every Resx
 * caption and message produced later in the request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Windows.Forms;
using DataLayer;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.Data;
using time.track.framework;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Reporting;
using time.track.logic.Resources.Localization;
using time.track.utils.Enums;
using static time.track.logic.Parameters;
using static time.track.utils.Shared;

public partial class BasePageExtended : BasePage
{
    /// <summary>
    /// Typed read from session, used by every property below, so no page touches Session directly
    /// through these accessors.
    /// </summary>
    protected T GetSessionValue<T>(string key)
    {
        try
        {
            // Session is null when the request has no session state. A missing key yields
            // default(T): null for reference types, 0 for int, false for bool and
            // DateTime.MinValue for DateTime. If the stored object has a different type, the
            // unboxing or cast throws InvalidCastException, which the catch below turns into the
            // same default. A caller cannot tell "never set" from "set to the default value".
            return Session != null && Session[key] != null ? (T)Session[key] : default;
        }
        catch
        {
            // This swallows any failure of the lookup or cast, so a type mismatch between two
            // properties that share a key shows up as a silent default rather than an exception.
            return default;
        }
    }

    /// <summary>
    /// Write counterpart of GetSessionValue. Storing null is allowed and reads back as default(T).
    /// </summary>
    protected void SetSessionValue(string key, object value)
    {
        // Without session state the write is silently dropped, so a later read returns the
        // default.
        if (Session == null) return;
        Session[key] = value;
    }

    /// <summary>
    /// Root of each user's state. LoadTimeTrack replaces it with a new instance, and the shortcut
    /// properties, the audit helpers, the grid setup and the refresh methods all read through it.
    /// </summary>
    public TimeLogic.TimeTrack TimeTrackLogic { get => GetSessionValue<TimeLogic.TimeTrack>("timeTrackLogic"); set => SetSessionValue("timeTrackLogic", value); }

    /// <summary>
    /// Stored as a List&lt;Guid&gt;. Reading it back as any other list type through GetSessionValue
    /// would return null.
    /// </summary>
    public List<Guid> EmployeesDataAssignmentIdsSelected { get => GetSessionValue<List<Guid>>("EmployeesDataAssignmentIdsSelected"); set => SetSessionValue("EmployeesDataAssignmentIdsSelected", value); }

    /// <summary>
    /// These shortcuts walk TimeTrackLogic.Logic with null-conditional access. When the session
    /// holds no logic object, or any link in the chain is null, they return null instead of
    /// throwing.
    /// </summary>
    public ParameterSettings ParametersDto => TimeTrackLogic?.Logic?.Parameters?.ParametersDto ?? null;

    public EmployeeDetailsDto EmployeeDetails => TimeTrackLogic?.Logic?.EmployeeDetails ?? null;

    public Core Core => TimeTrackLogic?.Logic?.Core ?? null;

    public AuxiliarTablesDto AuxiliarTables => TimeTrackLogic?.Logic?.AuxiliarTables ?? null;

    public DataLayerDtos Database => TimeTrackLogic?.Logic?.Database ?? null;

    public ReportsManager ReportsManager => TimeTrackLogic?.Logic?.ReportsManager ?? null;

    /// <summary>
    /// Held as a string. Pages compare or parse it themselves, and nothing here validates its
    /// format.
    /// </summary>
    public string IdProfile { get => GetSessionValue<string>("IdProfile"); set => SetSessionValue("IdProfile", value); }

    // language
    public string languageSession { get => GetSessionValue<string>("languageSession"); set => SetSessionValue("languageSession", value); }

    /// <summary>
    /// Value-type flags like this one read back as false until something stores true, including
    /// after the session expires.
    /// </summary>
    public bool EditTask { get => GetSessionValue<bool>("EditTask"); set => SetSessionValue("EditTask", value); }

    //telework
    public string idMovementTelework { get => GetSessionValue<string>("idMovementTelework"); set => SetSessionValue("idMovementTelework", value); }

    public string idDepartmentFilterSelected { get => GetSessionValue<string>("idDepartmentFilterSelected"); set => SetSessionValue("idDepartmentFilterSelected", value); }

    /// <summary>
    /// Reads as 0 when unset, so 0 cannot mean a chosen option unless the page treats it as the
    /// default.
    /// </summary>
    public int radioButtonTemperatureFilterSelected { get => GetSessionValue<int>("radioButtonTemperatureFilterSelected"); set => SetSessionValue("radioButtonTemperatureFilterSelected", value); }

    public DataTable dtReportTemperature { get => GetSessionValue<DataTable>("dtReportTemperature"); set => SetSessionValue("dtReportTemperature", value); }

    /// <summary>
    /// Uses the session key "dtTasks", the same key as the DtTasks property further down. Writing
    /// either one replaces the table seen by both.
    /// </summary>
    public DataTable dtTasks { get => GetSessionValue<DataTable>("dtTasks"); set => SetSessionValue("dtTasks", value); }

    // canteen plates
    public DataTable dtCanteenPlatesType { get => GetSessionValue<DataTable>("dtCanteenPlatesType"); set => SetSessionValue("dtCanteenPlatesType", value); }

    public DataTable dtCanteenPlates { get => GetSessionValue<DataTable>("dtCanteenPlates"); set => SetSessionValue("dtCanteenPlates", value); }

    // absences and vacations edit
    public string idMovimentsEdit { get => GetSessionValue<string>("idMovimentsEdit"); set => SetSessionValue("idMovimentsEdit", value); }

    public DataTable dtMovimentsEdit { get => GetSessionValue<DataTable>("dtMovimentsEdit"); set => SetSessionValue("dtMovimentsEdit", value); }

    //Task Management Sectors Validation
    public string idTaskManagementSectorsValidationEdit { get => GetSessionValue<string>("idTaskManagementSectorsValidationEdit"); set => SetSessionValue("idTaskManagementSectorsValidationEdit", value); }

    // validate employees
    public string idEmployeeEdit { get => GetSessionValue<string>("idEmployeeEdit"); set => SetSessionValue("idEmployeeEdit", value); }

    /// <summary>
    /// Unset reads as DateTime.MinValue, so pages must test for that value rather than for null.
    /// </summary>
    public DateTime
        dateEmployeeEdit
    {
        get => GetSessionValue<DateTime>("dateEmployeeEdit");
        set => SetSessionValue("dateEmployeeEdit", value);
    }

    // exceptions
    public string idExceptionTrated { get => GetSessionValue<string>("idExceptionTrated"); set => SetSessionValue("idExceptionTrated", value); }

    //Canteen Menu
    public string idsCanteenMenuPlates { get => GetSessionValue<string>("idsCanteenMenuPlates"); set => SetSessionValue("idsCanteenMenuPlates", value); }

    public DataTable dtCanteenMenuBuild { get => GetSessionValue<DataTable>("dtCanteenMenuBuild"); set => SetSessionValue("dtCanteenMenuBuild", value); }

    public ArrayList weeks { get => GetSessionValue<ArrayList>("weeks"); set => SetSessionValue("weeks", value); }

    public DataTable dtWeeks { get => GetSessionValue<DataTable>("dtWeeks"); set => SetSessionValue("dtWeeks", value); }

    public DataTable dtCanteenMenuCreateEdit { get => GetSessionValue<DataTable>("dtCanteenMenuCreateEdit"); set => SetSessionValue("dtCanteenMenuCreateEdit", value); }

    public DataTable dtCanteenMenu { get => GetSessionValue<DataTable>("dtCanteenMenu"); set => SetSessionValue("dtCanteenMenu", value); }

    public DataTable dtCanteenMenuReservation { get => GetSessionValue<DataTable>("dtCanteenMenuReservation"); set => SetSessionValue("dtCanteenMenuReservation", value); }

    public DataTable dtCanteenPlatesCreateEdit { get => GetSessionValue<DataTable>("dtCanteenPlatesCreateEdit"); set => SetSessionValue("dtCanteenPlatesCreateEdit", value); }


    //Canteen Plates Type Details
    public DataTable dtCanteenPlatesTypeDetails { get => GetSessionValue<DataTable>("dtCanteenPlatesTypeDetails"); set => SetSessionValue("dtCanteenPlatesTypeDetails", value); }

    // Canteen List Menu Reservations
    public DataTable dtListCanteenMenuReservation { get => GetSessionValue<DataTable>("dtListCanteenMenuReservation"); set => SetSessionValue("dtListCanteenMenuReservation", value); }

    //REPORTS (CanteenMenuReservation)
    public DataTable dtReportCanteenMenuReservation { get => GetSessionValue<DataTable>("dtReportCanteenMenuReservation"); set => SetSessionValue("dtReportCanteenMenuReservation", value); }

    public DataTable dtReportCanteenMenuReservationCheckIn { get => GetSessionValue<DataTable>("dtReportCanteenMenuReservationCheckIn"); set => SetSessionValue("dtReportCanteenMenuReservationCheckIn", value); }

    public DataTable dtReportCanteenMenuReservationPlates { get => GetSessionValue<DataTable>("dtReportCanteenMenuReservationPlates"); set => SetSessionValue("dtReportCanteenMenuReservationPlates", value); }

    public DataTable dtReportCanteenMenuReservationPlatesCheckIn { get => GetSessionValue<DataTable>("dtReportCanteenMenuReservationPlatesCheckIn"); set => SetSessionValue("dtReportCanteenMenuReservationPlatesCheckIn", value); }

    /// <summary>
    /// Each property maps to one named session slot. The property name and the key string must stay
    /// in step, because renaming only one of them splits the state.
    /// </summary>
    public DataTable sDtMovs { get => GetSessionValue<DataTable>("sDtMovs"); set => SetSessionValue("sDtMovs", value); }

    public string nameEmployees { get => GetSessionValue<string>("nameEmployees"); set => SetSessionValue("nameEmployees", value); }

    public string photoFileName { get => GetSessionValue<string>("photoFileName"); set => SetSessionValue("photoFileName", value); }

    public string sessionPhotoPath { get => GetSessionValue<string>("sessionPhotoPath"); set => SetSessionValue("sessionPhotoPath", value); }


    //Configurations
    public Bitmap companyPhoto { get => GetSessionValue<Bitmap>("companyPhoto"); set => SetSessionValue("companyPhoto", value); }

    //Parameters Employees
    public DataTable dtEmployeesParameters { get => GetSessionValue<DataTable>("dtEmployeesParameters"); set => SetSessionValue("dtEmployeesParameters", value); }

    public bool sessionPhotoChanged { get => GetSessionValue<bool>("sessionPhotoChanged"); set => SetSessionValue("sessionPhotoChanged", value); }

    public string sessionPhotoFileName { get => GetSessionValue<string>("sessionPhotoFileName"); set => SetSessionValue("sessionPhotoFileName", value); }

    public string fileName { get => GetSessionValue<string>("fileName"); set => SetSessionValue("fileName", value); }

    // extra hours
    public DataTable dtEmployeesTypeExtraHours
    {
        get => GetSessionValue<DataTable>("dtEmployeesTypeExtraHours");
        set => SetSessionValue("dtEmployeesTypeExtraHours", value);
    }

    public DataTable dtApproveDriveHour
    {
        get => GetSessionValue<DataTable>("dtApproveDriveHour");
        set => SetSessionValue("dtApproveDriveHour", value);
    }

    public DataTable dtApproveMoviments { get => GetSessionValue<DataTable>("dtApproveMoviments"); set => SetSessionValue("dtApproveMoviments", value); }

    public DataTable dtApproveMovimentsAdmin { get => GetSessionValue<DataTable>("dtApproveMovimentsAdmin"); set => SetSessionValue("dtApproveMovimentsAdmin", value); }

    // date range
    public DataTable dtMovsList { get => GetSessionValue<DataTable>("dtMovsList"); set => SetSessionValue("dtMovsList", value); }

    // employee movements

    public DataTable dtEmployeeMovements { get => GetSessionValue<DataTable>("dtEmployeeMovements"); set => SetSessionValue("dtEmployeeMovements", value); }

    // work resume (old)
    public string idEmpWorkRes { get => GetSessionValue<string>("idEmpWorkRes"); set => SetSessionValue("idEmpWorkRes", value); }

    public string idDepWorkRes { get => GetSessionValue<string>("idDepWorkRes"); set => SetSessionValue("idDepWorkRes", value); }

    public int monthWorkRes { get => GetSessionValue<int>("monthWorkRes"); set => SetSessionValue("monthWorkRes", value); }

    public int yearWorkRes { get => GetSessionValue<int>("yearWorkRes"); set => SetSessionValue("yearWorkRes", value); }

    // work resume (new)
    public string idEmployeeEmployeeMovements { get => GetSessionValue<string>("idEmployeeEmployeeMovements"); set => SetSessionValue("idEmployeeEmployeeMovements", value); }

    public int monthEmployeeMovements { get => GetSessionValue<int>("monthEmployeeMovements"); set => SetSessionValue("monthEmployeeMovements", value); }

    public int yearEmployeeMovements { get => GetSessionValue<int>("yearEmployeeMovements"); set => SetSessionValue("yearEmployeeMovements", value); }

    public DataTable workRes { get => GetSessionValue<DataTable>("workRes"); set => SetSessionValue("workRes", value); }

    public DataTable workResOriginal { get => GetSessionValue<DataTable>("workResOriginal"); set => SetSessionValue("workResOriginal", value); }

    public bool selectAll { get => GetSessionValue<bool>("selectAll"); set => SetSessionValue("selectAll", value); }

    public DataTable workRes2 { get => GetSessionValue<DataTable>("workRes2"); set => SetSessionValue("workRes2", value); }

    public bool selectAll2 { get => GetSessionValue<bool>("selectAll2"); set => SetSessionValue("selectAll2", value); }

    public DataTable movs { get => GetSessionValue<DataTable>("movs"); set => SetSessionValue("movs", value); }

    /// <summary>
    /// The key here is "dtEmployees" without the leading underscore, so code that reads
    /// Session["dtEmployees"] directly shares this table.
    /// </summary>
    public DataTable _dtEmployees { get => GetSessionValue<DataTable>("dtEmployees"); set => SetSessionValue("dtEmployees", value); }

    /// <summary>
    /// Like _dtEmployees, the key drops the underscore and is "dtAllEmployees".
    /// </summary>
    public DataTable _dtAllEmployees { get => GetSessionValue<DataTable>("dtAllEmployees"); set => SetSessionValue("dtAllEmployees", value); }

    // work resume (again)
    public DataTable dtWorkResume { get => GetSessionValue<DataTable>("dtWorkResume"); set => SetSessionValue("dtWorkResume", value); }

    public DataTable
        result
    {
        get => GetSessionValue<DataTable>("result");
        set => SetSessionValue("result", value);
    }

    // messages
    public DataTable
        dtMailBox
    {
        get => GetSessionValue<DataTable>("dtMailBox");
        set => SetSessionValue("dtMailBox", value);
    }

    // calendar
    public DataTable dtMoviments
    {
        get => GetSessionValue<DataTable>("dtMoviments");
        set => SetSessionValue("dtMoviments", value);
    }

    // home anomalias
    public DataTable selectedEmployees { get => GetSessionValue<DataTable>("selectedEmployees"); set => SetSessionValue("selectedEmployees", value); }

    // home anomalias tudo abonado
    public DataTable TotalEmployees { get => GetSessionValue<DataTable>("TotalEmployees"); set => SetSessionValue("TotalEmployees", value); }

    // select
    public List<string> idsValues { get => GetSessionValue<List<string>>("idsValues"); set => SetSessionValue("idsValues", value); }

    // absences
    public string idAbsencesTreatment { get => GetSessionValue<string>("idAbsencesTreatment"); set => SetSessionValue("idAbsencesTreatment", value); }

    public bool CreateAbscence { get => GetSessionValue<bool>("CreateAbscence"); set => SetSessionValue("CreateAbscence", value); }

    public string idEmployeesAux { get => GetSessionValue<string>("idEmployeesAux"); set => SetSessionValue("idEmployeesAux", value); }

    public string
        startDateAbsences
    {
        get => GetSessionValue<string>("startDateAbsences");
        set => SetSessionValue("startDateAbsences", value);
    }

    public string
        endDateAbsences
    {
        get => GetSessionValue<string>("endDateAbsences");
        set => SetSessionValue("endDateAbsences", value);
    }

    public string comments { get => GetSessionValue<string>("comments"); set => SetSessionValue("comments", value); }

    public string reason { get => GetSessionValue<string>("reason"); set => SetSessionValue("reason", value); }

    public string idReasons { get => GetSessionValue<string>("idReasons"); set => SetSessionValue("idReasons", value); }

    public string tempPath { get => GetSessionValue<string>("tempPath"); set => SetSessionValue("tempPath", value); }

    // vacations
    public string
        idVacationsTreatment
    {
        get => GetSessionValue<string>("idVacationsTreatment");
        set => SetSessionValue("idVacationsTreatment", value);
    }

    public string
        startDateVacations
    {
        get => GetSessionValue<string>("startDateVacations");
        set => SetSessionValue("startDateVacations", value);
    }

    public string
        endDateVacations
    {
        get => GetSessionValue<string>("endDateVacations");
        set => SetSessionValue("endDateVacations", value);
    }

    public string
        numberDays
    {
        get => GetSessionValue<string>("numberDays");
        set => SetSessionValue("numberDays", value);
    }

    // result treatment
    public DataTable
        dtResultTreatment
    {
        get => GetSessionValue<DataTable>("dtResultTreatment");
        set => SetSessionValue("dtResultTreatment", value);
    }

    // Profiles
    public DataTable
        sessionDataTableProfilesEdit
    {
        get => GetSessionValue<DataTable>("sessionDataTableProfilesEdit");
        set => SetSessionValue("sessionDataTableProfilesEdit", value);
    }

    public DataTable
        sessionDataTableApprovals
    {
        get => GetSessionValue<DataTable>("sessionDataTableApprovals");
        set => SetSessionValue("sessionDataTableApprovals", value);
    }

    public DataTable
        sessionDataTableAbsences
    {
        get => GetSessionValue<DataTable>("sessionDataTableAbsences");
        set => SetSessionValue("sessionDataTableAbsences", value);
    }

    public DataTable
        sessionDataTableVacations
    {
        get => GetSessionValue<DataTable>("sessionDataTableVacations");
        set => SetSessionValue("sessionDataTableVacations", value);
    }

    public DataTable
        sessionDataTableExtraHours
    {
        get => GetSessionValue<DataTable>("sessionDataTableExtraHours");
        set => SetSessionValue("sessionDataTableExtraHours", value);
    }

    public DataTable
        sessionDataTablePackageHours
    {
        get => GetSessionValue<DataTable>("sessionDataTablePackageHours");
        set => SetSessionValue("sessionDataTablePackageHours", value);
    }

    public DataTable
        _finalresult12
    {
        get => GetSessionValue<DataTable>("_finalresult12");
        set => SetSessionValue("_finalresult12", value);
    }

    public DataTable
        _finalresultForm9
    {
        get => GetSessionValue<DataTable>("_finalresultForm9");
        set => SetSessionValue("_finalresultForm9", value);
    }

    public DataTable
        _finalresultArtsoft
    {
        get => GetSessionValue<DataTable>("_finalresultArtsoft");
        set => SetSessionValue("_finalresultArtsoft", value);
    }

    public DataTable
        _finalresult5
    {
        get => GetSessionValue<DataTable>("_finalresult5");
        set => SetSessionValue("_finalresult5", value);
    }

    public DataTable
        _finalresultForm3
    {
        get => GetSessionValue<DataTable>("_finalresultForm3");
        set => SetSessionValue("_finalresultForm3", value);
    }

    public DataTable
        _finalresult22
    {
        get => GetSessionValue<DataTable>("_finalresult22");
        set => SetSessionValue("_finalresult22", value);
    }

    public string
        listEmployees
    {
        get => GetSessionValue<string>("listEmployees");
        set => SetSessionValue("listEmployees", value);
    }

    public DataTable
        _finalresult23
    {
        get => GetSessionValue<DataTable>("_finalresult23");
        set => SetSessionValue("_finalresult23", value);
    }

    public string
        token
    {
        get => GetSessionValue<string>("token");
        set => SetSessionValue("token", value);
    }

    public DataTable
        _finalresult15
    {
        get => GetSessionValue<DataTable>("_finalresult15");
        set => SetSessionValue("_finalresult15", value);
    }

    public DataTable
        _finalresult3
    {
        get => GetSessionValue<DataTable>("_finalresult3");
        set => SetSessionValue("_finalresult3", value);
    }

    public DataTable
        _finalresult17
    {
        get => GetSessionValue<DataTable>("_finalresult17");
        set => SetSessionValue("_finalresult17", value);
    }

    public DataTable
        _finalresult19
    {
        get => GetSessionValue<DataTable>("_finalresult19");
        set => SetSessionValue("_finalresult19", value);
    }

    public DataTable
        _finalresult33
    {
        get => GetSessionValue<DataTable>("_finalresult33");
        set => SetSessionValue("_finalresult33", value);
    }

    public DataTable
        _finalresult34
    {
        get => GetSessionValue<DataTable>("_finalresult34");
        set => SetSessionValue("_finalresult34", value);
    }

    public DataTable
        _finalresult11
    {
        get => GetSessionValue<DataTable>("_finalresult11");
        set => SetSessionValue("_finalresult11", value);
    }

    public DataTable
        _finalresultForm8
    {
        get => GetSessionValue<DataTable>("_finalresultForm8");
        set => SetSessionValue("_finalresultForm8", value);
    }

    public List<string>
        _emplIds
    {
        get => GetSessionValue<List<string>>("_emplIds");
        set => SetSessionValue("_emplIds", value);
    }

    public DataTable
        _finalresult7
    {
        get => GetSessionValue<DataTable>("_finalresult7");
        set => SetSessionValue("_finalresult7", value);
    }

    public DataTable
        _finalresultForm4
    {
        get => GetSessionValue<DataTable>("_finalresultForm4");
        set => SetSessionValue("_finalresultForm4", value);
    }

    // excel
    public DataTable
        dtExcel
    {
        get => GetSessionValue<DataTable>("dtExcel");
        set => SetSessionValue("dtExcel", value);
    }

    public DataTable
        dtExcel2
    {
        get => GetSessionValue<DataTable>("dtExcel2");
        set => SetSessionValue("dtExcel2", value);
    }

    //toc online
    public DataTable
        dtTOConline
    {
        // The property name differs from its key, which is "dtTOConlineExport". Any direct Session
        // access has to use that key.
        get => GetSessionValue<DataTable>("dtTOConlineExport");
        set => SetSessionValue("dtTOConlineExport", value);
    }

    public string
        fullPathTocExport
    {
        get => GetSessionValue<string>("fullPathTocExport");
        set => SetSessionValue("fullPathTocExport", value);
    }

    public string
        filenameTocExport
    {
        get => GetSessionValue<string>("filenameTocExport");
        set => SetSessionValue("filenameTocExport", value);
    }

    public DataTable
        _finalresult10
    {
        get => GetSessionValue<DataTable>("_finalresult10");
        set => SetSessionValue("_finalresult10", value);
    }

    public DataTable
        _finalresultForm7
    {
        get => GetSessionValue<DataTable>("_finalresultForm7");
        set => SetSessionValue("_finalresultForm7", value);
    }

    public DataTable
        _finalresult9
    {
        get => GetSessionValue<DataTable>("_finalresult9");
        set => SetSessionValue("_finalresult9", value);
    }

    public DataTable
        _finalresultForm6
    {
        get => GetSessionValue<DataTable>("_finalresultForm6");
        set => SetSessionValue("_finalresultForm6", value);
    }

    public DataTable
        dtExcel8
    {
        get => GetSessionValue<DataTable>("dtExcel8");
        set => SetSessionValue("dtExcel8", value);
    }

    public DataTable
        _finalresult2
    {
        get => GetSessionValue<DataTable>("_finalresult2");
        set => SetSessionValue("_finalresult2", value);
    }

    public DataTable
        _finalresult
    {
        get => GetSessionValue<DataTable>("_finalresult");
        set => SetSessionValue("_finalresult", value);
    }

    public DataTable
        _finalresultForm
    {
        get => GetSessionValue<DataTable>("_finalresultForm");
        set => SetSessionValue("_finalresultForm", value);
    }

    public DataTable
        _finalresult16
    {
        get => GetSessionValue<DataTable>("_finalresult16");
        set => SetSessionValue("_finalresult16", value);
    }

    public DataTable
        _finalresult14
    {
        get => GetSessionValue<DataTable>("_finalresult14");
        set => SetSessionValue("_finalresult14", value);
    }

    public DataTable
        _finalresultForm11
    {
        get => GetSessionValue<DataTable>("_finalresultForm11");
        set => SetSessionValue("_finalresultForm11", value);
    }

    public DataTable
        _finalresult21
    {
        get => GetSessionValue<DataTable>("_finalresult21");
        set => SetSessionValue("_finalresult21", value);
    }

    public DataTable
        _finalresultForm13
    {
        get => GetSessionValue<DataTable>("_finalresultForm13");
        set => SetSessionValue("_finalresultForm13", value);
    }

    public DataTable
        _finalresult20
    {
        get => GetSessionValue<DataTable>("_finalresult20");
        set => SetSessionValue("_finalresult20", value);
    }

    public DataTable
        _finalresultForm12
    {
        get => GetSessionValue<DataTable>("_finalresultForm12");
        set => SetSessionValue("_finalresultForm12", value);
    }

    public DataTable
        _finalresult13
    {
        get => GetSessionValue<DataTable>("_finalresult13");
        set => SetSessionValue("_finalresult13", value);
    }

    public DataTable
        _finalresultForm10
    {
        get => GetSessionValue<DataTable>("_finalresultForm10");
        set => SetSessionValue("_finalresultForm10", value);
    }

    public DataTable
        dtExcel7
    {
        get => GetSessionValue<DataTable>("dtExcel7");
        set => SetSessionValue("dtExcel7", value);
    }

    public DataTable
        _finalresult18
    {
        get => GetSessionValue<DataTable>("_finalresult18");
        set => SetSessionValue("_finalresult18", value);
    }

    public DataTable
        _finalresult8
    {
        get => GetSessionValue<DataTable>("_finalresult8");
        set => SetSessionValue("_finalresult8", value);
    }

    public DataTable
        _finalresultForm5
    {
        get => GetSessionValue<DataTable>("_finalresultForm5");
        set => SetSessionValue("_finalresultForm5", value);
    }

    public DataTable
        _finalresult6
    {
        get => GetSessionValue<DataTable>("_finalresult6");
        set => SetSessionValue("_finalresult6", value);
    }

    public DataTable
        dtExcel5
    {
        get => GetSessionValue<DataTable>("dtExcel5");
        set => SetSessionValue("dtExcel5", value);
    }

    public DataTable
        dtExcel6
    {
        get => GetSessionValue<DataTable>("dtExcel6");
        set => SetSessionValue("dtExcel6", value);
    }

    public DataTable
        _finalresult4
    {
        get => GetSessionValue<DataTable>("_finalresult4");
        set => SetSessionValue("_finalresult4", value);
    }

    public DataTable
        _finalresultForm2
    {
        get => GetSessionValue<DataTable>("_finalresultForm2");
        set => SetSessionValue("_finalresultForm2", value);
    }

    // Control Panel
    public DataTable
        dtRoundMinutes
    {
        get => GetSessionValue<DataTable>("dtRoundMinutes");
        set => SetSessionValue("dtRoundMinutes", value);
    }

    public DataTable
        dtProofOfLifeReport
    {
        get => GetSessionValue<DataTable>("dtProofOfLifeReport");
        set => SetSessionValue("dtProofOfLifeReport", value);
    }

    public DataTable
        dtProofOfLifeReportEmployees
    {
        get => GetSessionValue<DataTable>("dtProofOfLifeReportEmployees");
        set => SetSessionValue("dtProofOfLifeReportEmployees", value);
    }

    public DataTable
        dtProofOfLifeReportStatistics
    {
        get => GetSessionValue<DataTable>("dtProofOfLifeReportStatistics");
        set => SetSessionValue("dtProofOfLifeReportStatistics", value);
    }

    public bool
        showExtraHours
    {
        get => GetSessionValue<bool>("showExtraHours");
        set => SetSessionValue("showExtraHours", value);
    }

    public bool
        nightWork
    {
        get => GetSessionValue<bool>("nightWork");
        set => SetSessionValue("nightWork", value);
    }

    public bool
        weekreport
    {
        get => GetSessionValue<bool>("weekreport");
        set => SetSessionValue("weekreport", value);
    }

    // Resume Extra hours & Delay
    public DataTable
        resultResumeExtraHours
    {
        get => GetSessionValue<DataTable>("resultResumeExtraHours");
        set => SetSessionValue("resultResumeExtraHours", value);
    }

    public DataTable
        selectedEmployeesResumeExtraHours
    {
        get => GetSessionValue<DataTable>("selectedEmployeesResumeExtraHours");
        set => SetSessionValue("selectedEmployeesResumeExtraHours", value);
    }

    public DataTable
        resultResumeDelays
    {
        get => GetSessionValue<DataTable>("resultResumeDelays");
        set => SetSessionValue("resultResumeDelays", value);
    }

    public DataTable
        selectedEmployeesResumeDelays
    {
        get => GetSessionValue<DataTable>("selectedEmployeesResumeDelays");
        set => SetSessionValue("selectedEmployeesResumeDelays", value);
    }

    public DataTable
        dtEmployeeDayResumeMovements
    {
        get => GetSessionValue<DataTable>("dtEmployeeDayResumeMovements");
        set => SetSessionValue("dtEmployeeDayResumeMovements", value);
    }

    public string
        idLastEmployee
    {
        get => GetSessionValue<string>("idLastEmployee");
        set => SetSessionValue("idLastEmployee", value);
    }

    /// <summary>
    /// Stored as a double. Because unboxing needs the exact type, a value saved as an int or
    /// decimal under this key would read back as 0.
    /// </summary>
    public double
        totalVacations
    {
        get => GetSessionValue<double>("totalVacations");
        set => SetSessionValue("totalVacations", value);
    }

    /// <summary>
    /// These hour and minute totals are separate int slots, all defaulting to 0. Splitting a
    /// duration between them is left to the pages that set them.
    /// </summary>
    public int
        totalMinHours
    {
        get => GetSessionValue<int>("totalMinHours");
        set => SetSessionValue("totalMinHours", value);
    }

    public int
        totalMinMinutes
    {
        get => GetSessionValue<int>("totalMinMinutes");
        set => SetSessionValue("totalMinMinutes", value);
    }

    public int
        totalWorkHours
    {
        get => GetSessionValue<int>("totalWorkHours");
        set => SetSessionValue("totalWorkHours", value);
    }

    public int
        totalWorkMinutes
    {
        get => GetSessionValue<int>("totalWorkMinutes");
        set => SetSessionValue("totalWorkMinutes", value);
    }

    public int
        totalUnjustifiedHours
    {
        get => GetSessionValue<int>("totalUnjustifiedHours");
        set => SetSessionValue("totalUnjustifiedHours", value);
    }

    public int
        totalUnjustifiedMinutes
    {
        get => GetSessionValue<int>("totalUnjustifiedMinutes");
        set => SetSessionValue("totalUnjustifiedMinutes", value);
    }

    public int
        totalJustifiedHours
    {
        get => GetSessionValue<int>("totalJustifiedHours");
        set => SetSessionValue("totalJustifiedHours", value);
    }

    public int
        totalJustifiedMinutes
    {
        get => GetSessionValue<int>("totalJustifiedMinutes");
        set => SetSessionValue("totalJustifiedMinutes", value);
    }

    // employees scales report
    public DataTable
        dtEmployeesScalesReport
    {
        get => GetSessionValue<DataTable>("dtEmployeesScalesReport");
        set => SetSessionValue("dtEmployeesScalesReport", value);
    }

    // employees scales report
    public Hashtable
        daysDescription
    {
        // Hashtable slots hold untyped entries, so the pages that use them must cast each value
        // themselves.
        get => GetSessionValue<Hashtable>("daysDescription");
        set => SetSessionValue("daysDescription", value);
    }

    public DataTable
        result2
    {
        get => GetSessionValue<DataTable>("result2");
        set => SetSessionValue("result2", value);
    }

    public DataTable
        dtResume2
    {
        get => GetSessionValue<DataTable>("dtResume2");
        set => SetSessionValue("dtResume2", value);
    }

    public DataTable
        schedulesDetails
    {
        get => GetSessionValue<DataTable>("schedulesDetails");
        set => SetSessionValue("schedulesDetails", value);
    }

    public DataTable
        dtReasonsDetails
    {
        get => GetSessionValue<DataTable>("dtReasonsDetails");
        set => SetSessionValue("dtReasonsDetails", value);
    }

    public DataTable
        result3
    {
        get => GetSessionValue<DataTable>("result3");
        set => SetSessionValue("result3", value);
    }

    public int
        firstDayWeek
    {
        get => GetSessionValue<int>("firstDayWeek");
        set => SetSessionValue("firstDayWeek", value);
    }

    public int
        lastDayWeek
    {
        get => GetSessionValue<int>("lastDayWeek");
        set => SetSessionValue("lastDayWeek", value);
    }

    public int
        lastWeekCount
    {
        get => GetSessionValue<int>("lastWeekCount");
        set => SetSessionValue("lastWeekCount", value);
    }

    // all devices report
    public DataTable
        selectedDevices
    {
        get => GetSessionValue<DataTable>("selectedDevices");
        set => SetSessionValue("selectedDevices", value);
    }

    // actualization
    public DataTable
        dtResultMovementsZones
    {
        get => GetSessionValue<DataTable>("dtResultMovementsZones");
        set => SetSessionValue("dtResultMovementsZones", value);
    }

    // dwell time
    public DataTable
        selectedZones
    {
        get => GetSessionValue<DataTable>("selectedZones");
        set => SetSessionValue("selectedZones", value);
    }

    // actualization
    public DataTable
        dtZones
    {
        get => GetSessionValue<DataTable>("dtZones");
        set => SetSessionValue("dtZones", value);
    }

    // moviments
    public DataTable
        dtResultReportDeviceMoviments
    {
        get => GetSessionValue<DataTable>("dtResultReportDeviceMoviments");
        set => SetSessionValue("dtResultReportDeviceMoviments", value);
    }

    public int
        totalFinal
    {
        get => GetSessionValue<int>("totalFinal");
        set => SetSessionValue("totalFinal", value);
    }

    // export
    public DataTable
        export
    {
        get => GetSessionValue<DataTable>("export");
        set => SetSessionValue("export", value);
    }

    public DataTable
        dtResult9
    {
        get => GetSessionValue<DataTable>("dtResult9");
        set => SetSessionValue("dtResult9", value);
    }

    public DataTable
        profileMonthSchedules
    {
        get => GetSessionValue<DataTable>("profileMonthSchedules");
        set => SetSessionValue("profileMonthSchedules", value);
    }

    public string
        selectedProfile
    {
        get => GetSessionValue<string>("selectedProfile");
        set => SetSessionValue("selectedProfile", value);
    }

    public string
        idSelectedMonthSchedule
    {
        get => GetSessionValue<string>("idSelectedMonthSchedule");
        set => SetSessionValue("idSelectedMonthSchedule", value);
    }

    public string
        sessionIdSchedulesChange
    {
        get => GetSessionValue<string>("sessionIdSchedulesChange");
        set => SetSessionValue("sessionIdSchedulesChange", value);
    }

    public string
        sessionIdPrimarySchedule
    {
        get => GetSessionValue<string>("sessionIdPrimarySchedule");
        set => SetSessionValue("sessionIdPrimarySchedule", value);
    }

    public DataTable
        sessionDtNotTrated
    {
        get => GetSessionValue<DataTable>("sessionDtNotTrated");
        set => SetSessionValue("sessionDtNotTrated", value);
    }

    public DataTable
        sessionSchedulesDataTable
    {
        get => GetSessionValue<DataTable>("sessionSchedulesDataTable");
        set => SetSessionValue("sessionSchedulesDataTable", value);
    }

    /// <summary>
    /// Unset reads as DateTime.MinValue, in the same way as dateEmployeeEdit.
    /// </summary>
    public DateTime
        sessionSelDate
    {
        get => GetSessionValue<DateTime>("sessionSelDate");
        set => SetSessionValue("sessionSelDate", value);
    }

    public string
        sessionSelIdSchedule
    {
        get => GetSessionValue<string>("sessionSelIdSchedule");
        set => SetSessionValue("sessionSelIdSchedule", value);
    }

    public DataTable
        sequence
    {
        get => GetSessionValue<DataTable>("sequence");
        set => SetSessionValue("sequence", value);
    }


    public Hashtable
        allSSEId
    {
        get => GetSessionValue<Hashtable>("allSSEId");
        set => SetSessionValue("allSSEId", value);
    }

    public Hashtable
        allSSE
    {
        get => GetSessionValue<Hashtable>("allSSE");
        set => SetSessionValue("allSSE", value);
    }

    public DataTable
        dtSchedule
    {
        get => GetSessionValue<DataTable>("dtSchedule");
        set => SetSessionValue("dtSchedule", value);
    }

    public Hashtable
        allSeqSchedulesAux
    {
        get => GetSessionValue<Hashtable>("allSeqSchedulesAux");
        set => SetSessionValue("allSeqSchedulesAux", value);
    }

    public Hashtable
        allSSE2
    {
        get => GetSessionValue<Hashtable>("allSSE2");
        set => SetSessionValue("allSSE2", value);
    }

    public string
        idSelectedSS
    {
        get => GetSessionValue<string>("idSelectedSS");
        set => SetSessionValue("idSelectedSS", value);
    }

    public DataTable
        sequence2
    {
        get => GetSessionValue<DataTable>("sequence2");
        set => SetSessionValue("sequence2", value);
    }

    public DataTable
        sessionSchedules2
    {
        get => GetSessionValue<DataTable>("sessionSchedules2");
        set => SetSessionValue("sessionSchedules2", value);
    }

    // SYDALOR

    public DataTable
        dtTask
    {
        get => GetSessionValue<DataTable>("dtTask");
        set => SetSessionValue("dtTask", value);
    }

    // machines
    public string iconPath { get => GetSessionValue<string>("iconPathMachines"); set => SetSessionValue("iconPathMachines", value); }

    /// <summary>
    /// Both this property and iconPath above store under keys that carry a "Machines" suffix
    /// ("iconPathMachines", "iconFileNameMachines"), so those are the names to use when reading the
    /// session directly.
    /// </summary>
    public string iconFileName { get => GetSessionValue<string>("iconFileNameMachines"); set => SetSessionValue("iconFileNameMachines", value); }

    /// <summary>
    /// Raw bytes of an uploaded icon, stored under "iconFileBytesMachines". It is null until a page
    /// stores something.
    /// </summary>
    public byte[] iconFileBytes { get => GetSessionValue<byte[]>("iconFileBytesMachines"); set => SetSessionValue("iconFileBytesMachines", value); }

    public DataTable sessionDataTableMachines
    {
        get => GetSessionValue<DataTable>("sessionDataTableMachines");
        set => SetSessionValue("sessionDataTableMachines", value);
    }

    //Task management movements
    public string idSectorsMovements { get => GetSessionValue<string>("idSectorsMovements"); set => SetSessionValue("idSectorsMovements", value); }

    /// <summary>
    /// A DataRow stays attached to the DataTable it came from, so this slot keeps that whole table
    /// reachable through the row.
    /// </summary>
    public DataRow drTaskManagementSectors { get => GetSessionValue<DataRow>("drTaskManagementSectors"); set => SetSessionValue("drTaskManagementSectors", value); }

    public string idTaskManagementSectors { get => GetSessionValue<string>("idTaskManagementSectors"); set => SetSessionValue("idTaskManagementSectors", value); }

    public string idTaskManagementEmployeesOrMachinesMovements { get => GetSessionValue<string>("idTaskManagementEmployeesOrMachinesMovements"); set => SetSessionValue("idTaskManagementEmployeesOrMachinesMovements", value); }

    public DataTable resultReportTaskManagementByDepartment { get => GetSessionValue<DataTable>("resultReportTaskManagementByDepartment"); set => SetSessionValue("resultReportTaskManagementByDepartment", value); }

    public DataTable selectCostCenter { get => GetSessionValue<DataTable>("selectCostCenter"); set => SetSessionValue("selectCostCenter", value); }

    public DataTable resultHoursPerTaskPerSectors { get => GetSessionValue<DataTable>("resultHoursPerTaskPerSectors"); set => SetSessionValue("resultHoursPerTaskPerSectors", value); }

    public DataTable resultEmployeesBySectors { get => GetSessionValue<DataTable>("resultEmployeesBySectors"); set => SetSessionValue("resultEmployeesBySectors", value); }

    public DataTable resultHoursPerSectors { get => GetSessionValue<DataTable>("resultHoursPerSectors"); set => SetSessionValue("resultHoursPerSectors", value); }

    public DataTable _dtSectors { get => GetSessionValue<DataTable>("_dtSectors"); set => SetSessionValue("_dtSectors", value); }

    public DataTable resultMachinesBySectors { get => GetSessionValue<DataTable>("resultMachinesBySectors"); set => SetSessionValue("resultMachinesBySectors", value); }

    public DataTable _dtMachines { get => GetSessionValue<DataTable>("_dtMachines"); set => SetSessionValue("_dtMachines", value); }

    // sectors
    public DataTable
        dtSectors
    {
        get => GetSessionValue<DataTable>("dtSectors");
        set => SetSessionValue("dtSectors", value);
    }

    public int
        lastNumber
    {
        get => GetSessionValue<int>("lastNumber");
        set => SetSessionValue("lastNumber", value);
    }

    public DataTable
        dtSector
    {
        get => GetSessionValue<DataTable>("dtSector");
        set => SetSessionValue("dtSector", value);
    }

    public DataTable
        dtSectorsMovements
    {
        get => GetSessionValue<DataTable>("dtSectorsMovements");
        set => SetSessionValue("dtSectorsMovements", value);
    }

    /// <summary>
    /// Same "dtTasks" key as the dtTasks property. Because the types match, either accessor returns
    /// the same table.
    /// </summary>
    public DataTable
        DtTasks
    {
        get => GetSessionValue<DataTable>("dtTasks");
        set => SetSessionValue("dtTasks", value);
    }

    public DataTable
        sessionDataTableTaskManagement
    {
        get => GetSessionValue<DataTable>("sessionDataTableTaskManagement");
        set => SetSessionValue("sessionDataTableTaskManagement", value);
    }

    public DataTable
        dtTaskManagementMovements
    {
        get => GetSessionValue<DataTable>("dtTaskManagementMovements");
        set => SetSessionValue("dtTaskManagementMovements", value);
    }

    public string
        idEmployeeTaskManagementMovements
    {
        get => GetSessionValue<string>("idEmployeeTaskManagementMovements");
        set => SetSessionValue("idEmployeeTaskManagementMovements", value);
    }

    public int
        monthTaskManagementMovements
    {
        get => GetSessionValue<int>("monthTaskManagementMovements");
        set => SetSessionValue("monthTaskManagementMovements", value);
    }

    public int
        yearTaskManagementMovements
    {
        get => GetSessionValue<int>("yearTaskManagementMovements");
        set => SetSessionValue("yearTaskManagementMovements", value);
    }

    public DataTable
        dtTaskManagementMovementsValidation
    {
        get => GetSessionValue<DataTable>("dtTaskManagementMovementsValidation");
        set => SetSessionValue("dtTaskManagementMovementsValidation", value);
    }

    public DataTable
        dtTaskManagementMovementsWeekView
    {
        get => GetSessionValue<DataTable>("dtTaskManagementMovementsWeekView");
        set => SetSessionValue("dtTaskManagementMovementsWeekView", value);
    }

    // tasks sectors
    public DataTable
        dtTaskManagementSectors
    {
        get => GetSessionValue<DataTable>("dtTaskManagementSectors");
        set => SetSessionValue("dtTaskManagementSectors", value);
    }


    // tasks sectors movements
    public DataTable
        dtTaskManagementSectorsMovements
    {
        get => GetSessionValue<DataTable>("dtTaskManagementSectorsMovements");
        set => SetSessionValue("dtTaskManagementSectorsMovements", value);
    }

    // Tasks Sectors Movements Simple
    public DataTable
        dtTaskManagementSectorsMovementsSimple
    {
        get => GetSessionValue<DataTable>("dtTaskManagementSectorsMovementsSimple");
        set => SetSessionValue("dtTaskManagementSectorsMovementsSimple", value);
    }

    //Tasks Management Sectors Edit
    public DataTable
        dtTaskManagementSectorsValidationEdit
    {
        get => GetSessionValue<DataTable>("dtTaskManagementSectorsValidationEdit");
        set => SetSessionValue("dtTaskManagementSectorsValidationEdit", value);
    }


    // telework
    public DataTable
        dtTeleworkMovements
    {
        get => GetSessionValue<DataTable>("dtTeleworkMovements");
        set => SetSessionValue("dtTeleworkMovements", value);
    }

    public DataTable
        dtTeleworkPictures
    {
        get => GetSessionValue<DataTable>("dtTeleworkPictures");
        set => SetSessionValue("dtTeleworkPictures", value);
    }

    public DataTable
        dtAllAbsencesToApprove
    {
        get => GetSessionValue<DataTable>("dtAllAbsencesToApprove");
        set => SetSessionValue("dtAllAbsencesToApprove", value);
    }

    // vacations approvals
    public DataTable
        dtOlderVacations
    {
        get => GetSessionValue<DataTable>("dtOlderVacations");
        set => SetSessionValue("dtOlderVacations", value);
    }

    public DataTable
        dtVacationsAdmin
    {
        get => GetSessionValue<DataTable>("dtVacationsAdmin");
        set => SetSessionValue("dtVacationsAdmin", value);
    }

    public string
        idEmpVacSel
    {
        get => GetSessionValue<string>("idEmpVacSel");
        set => SetSessionValue("idEmpVacSel", value);
    }

    public int
        yearVacSel
    {
        get => GetSessionValue<int>("yearVacSel");
        set => SetSessionValue("yearVacSel", value);
    }

    public DataTable
        dtTrackingRequest
    {
        get => GetSessionValue<DataTable>("dtTrackingRequest");
        set => SetSessionValue("dtTrackingRequest", value);
    }

    // new validate absences/vacation page
    public DataTable
        dtAllAbsences
    {
        get => GetSessionValue<DataTable>("dtAllAbsences");
        set => SetSessionValue("dtAllAbsences", value);
    }

    public DataTable
        dtJustifications
    {
        get => GetSessionValue<DataTable>("dtJustifications");
        set => SetSessionValue("dtJustifications", value);
    }

    public DataTable
        dtMes
    {
        get => GetSessionValue<DataTable>("dtMes");
        set => SetSessionValue("dtMes", value);
    }

    public DataTable
        dtAbsencesVacations
    {
        get => GetSessionValue<DataTable>("dtAbsencesVacations");
        set => SetSessionValue("dtAbsencesVacations", value);
    }

    public DataTable
        dtDepartmentVacations
    {
        get => GetSessionValue<DataTable>("dtDepartmentVacations");
        set => SetSessionValue("dtDepartmentVacations", value);
    }

    /// <summary>
    /// The dictionary slots below read back as null when unset, so callers must create and store a
    /// new instance before adding entries.
    /// </summary>
    public Dictionary<string, string>
        conflictList
    {
        get => GetSessionValue<Dictionary<string, string>>("conflictList");
        set => SetSessionValue("conflictList", value);
    }

    public Dictionary<string, string>
        dicNameApprovals
    {
        get => GetSessionValue<Dictionary<string, string>>("dicNameApprovals");
        set => SetSessionValue("dicNameApprovals", value);
    }

    public Dictionary<string, DataRow>
        absencesList
    {
        get => GetSessionValue<Dictionary<string, DataRow>>("absencesList");
        set => SetSessionValue("absencesList", value);
    }

    // Processamento de Horas Extraordinárias
    public DataTable dtMes1
    {
        // dtMes1 to dtMes12 are twelve separate slots, distinct from the dtMes slot above.
        // Indexing by a month number means building the key "dtMes" plus the number.
        get => GetSessionValue<DataTable>("dtMes1");
        set => SetSessionValue("dtMes1", value);
    }

    public DataTable dtMes2
    {
        get => GetSessionValue<DataTable>("dtMes2");
        set => SetSessionValue("dtMes2", value);
    }

    public DataTable dtMes3
    {
        get => GetSessionValue<DataTable>("dtMes3");
        set => SetSessionValue("dtMes3", value);
    }

    public DataTable dtMes4
    {
        get => GetSessionValue<DataTable>("dtMes4");
        set => SetSessionValue("dtMes4", value);
    }

    public DataTable dtMes5
    {
        get => GetSessionValue<DataTable>("dtMes5");
        set => SetSessionValue("dtMes5", value);
    }

    public DataTable dtMes6
    {
        get => GetSessionValue<DataTable>("dtMes6");
        set => SetSessionValue("dtMes6", value);
    }

    public DataTable dtMes7
    {
        get => GetSessionValue<DataTable>("dtMes7");
        set => SetSessionValue("dtMes7", value);
    }

    public DataTable dtMes8
    {
        get => GetSessionValue<DataTable>("dtMes8");
        set => SetSessionValue("dtMes8", value);
    }

    public DataTable dtMes9
    {
        get => GetSessionValue<DataTable>("dtMes9");
        set => SetSessionValue("dtMes9", value);
    }

    public DataTable dtMes10
    {
        get => GetSessionValue<DataTable>("dtMes10");
        set => SetSessionValue("dtMes10", value);
    }

    public DataTable dtMes11
    {
        get => GetSessionValue<DataTable>("dtMes11");
        set => SetSessionValue("dtMes11", value);
    }

    public DataTable dtMes12
    {
        get => GetSessionValue<DataTable>("dtMes12");
        set => SetSessionValue("dtMes12", value);
    }

    public DataTable
        dtPolygons
    {
        get => GetSessionValue<DataTable>("dtPolygons");
        set => SetSessionValue("dtPolygons", value);
    }

    public List<string>
        Polignos
    {
        get => GetSessionValue<List<string>>("Polignos");
        set => SetSessionValue("Polignos", value);
    }

    /// <summary>
    /// ASP.NET session keys are compared without regard to case, so "dtIntegrationPowerGest" here
    /// and "DtIntegrationPowerGest" two properties down address the same entry.
    /// </summary>
    public DataTable
        dtIntegrationPowerGest
    {
        get => GetSessionValue<DataTable>("dtIntegrationPowerGest");
        set => SetSessionValue("dtIntegrationPowerGest", value);
    }

    public DataTable
        DtIntegrationCentralGest
    {
        get => GetSessionValue<DataTable>("DtIntegrationCentralGest");
        set => SetSessionValue("DtIntegrationCentralGest", value);
    }

    /// <summary>
    /// This is the same session entry as dtIntegrationPowerGest, because session keys ignore case.
    /// </summary>
    public DataTable
        DtIntegrationPowerGest
    {
        get => GetSessionValue<DataTable>("DtIntegrationPowerGest");
        set => SetSessionValue("DtIntegrationPowerGest", value);
    }

    //SYDALOR
    public DataTable
        DtReportSYDALORCustomExcel
    {
        get => GetSessionValue<DataTable>("DtReportSYDALORCustomExcel");
        set => SetSessionValue("DtReportSYDALORCustomExcel", value);
    }

    public DataTable
        DtToExportReportSYDALORCustomExcel
    {
        get => GetSessionValue<DataTable>("DtToExportReportSYDALORCustomExcel");
        set => SetSessionValue("DtToExportReportSYDALORCustomExcel", value);
    }

    public DataTable
        dtEmployeesChangesReport
    {
        get => GetSessionValue<DataTable>("dtEmployeesChangesReport");
        set => SetSessionValue("dtEmployeesChangesReport", value);
    }

    //Processamento de Alteracoes de Horarios
    public DataTable
        DtSchedulesChangesList
    {
        get => GetSessionValue<DataTable>("DtSchedulesChangesList");
        set => SetSessionValue("DtSchedulesChangesList", value);
    }

    //Processamento de Pedidos de Alteracoes de Horario
    public DataTable DtSchedulesChangesRequestsList { get => GetSessionValue<DataTable>("DtSchedulesChangesRequestsList"); set => SetSessionValue("DtSchedulesChangesRequestsList", value); }

    /// <summary>
    /// Sets the thread culture from languageSession on every page load, before the page's own Load
    /// handlers run.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        try
        {
            // The first match wins. null, a value ending in "PT" or containing "pt-pt" gives
            // pt-PT. EndsWith is case-sensitive, so "en-GB" misses the "EN" suffix but matches
            // Contains("en-gb") after lowering. "ES" and "es-ES" both reach es-ES through the
            // suffix. A value such as lowercase "fr" matches nothing and falls to pt-PT.
            if (languageSession == null || languageSession.EndsWith("PT") || languageSession.ToLower().Contains("pt-pt"))
                SetCulture("pt-PT");
            else if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
                SetCulture("en-GB");
            else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
                SetCulture("fr-FR");
            else if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
                SetCulture("es-ES");
            else
                SetCulture("pt-PT");
        }
        catch
        {
            // Any exception while testing the session value falls back to Portuguese, so the page
            // still loads with a known culture.
            SetCulture("pt-PT");
        }
        // The culture is set before base.OnLoad raises the Load event. That way Load handlers, and
        // the Resx strings they read, use the chosen language.
        base.OnLoad(e);
    }

    /// <summary>
    /// Sets both the formatting culture (numbers and dates) and the UI culture (resource lookups)
    /// to the same name.
    /// </summary>
    private void SetCulture(string culture = "pt-PT")
    {
        Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(culture);
        Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
    }

    /// <summary>
    /// Unload the UpdatePanel so it doesn't register it self for partial update (shiv for ASP.NET 4.0)
    /// </summary>
    /// <param name="sender">Usually Master/Child control</param>
    /// <param name="e">not used</param>
    protected void UpdatePanel_Unload(object sender, EventArgs e)
    {
        // Handler for an UpdatePanel's Unload event. The sender must be an UpdatePanel, otherwise
        // the cast throws.
        RegisterUpdatePanel((UpdatePanel)sender);
    }

    /// <summary>
    /// Explicitly register the updatepanel control for the current post back Request
    /// </summary>
    /// <param name="panel"></param>
    protected void RegisterUpdatePanel(UpdatePanel panel)
    {
        // The page must host a ScriptManager. Without one, sm is null, and invoking the instance
        // method below on a null target throws.
        var sm = ScriptManager.GetCurrent(Page);
        // The method is looked up by its explicit interface name because it is non-public on
        // ScriptManager. If the running framework has no such member, the lookup returns null.
        MethodInfo RegisterUpdatePanelMethod = typeof(ScriptManager).GetMethod("System.Web.UI.IScriptManagerInternal.RegisterUpdatePanel", BindingFlags.NonPublic | BindingFlags.Instance);
        // With a null MethodInfo the null-conditional call does nothing, so the panel stays
        // unregistered and no error is raised.
        RegisterUpdatePanelMethod?.Invoke(sm, new object[] { panel });
    }

    /// <summary>
    /// Writes one info log line with client id, user id, username and the given path. It
    /// dereferences TimeTrackLogic and EmployeeDetails.User directly, so it needs a loaded session.
    /// </summary>
    protected void SaveLog(string urlPath)
    {
        Log.Info(string.Format("{0}: idUser: {1}, username: {2}, URL: {3}", TimeTrackLogic.ClientId, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers, TimeTrackLogic.Logic.EmployeeDetails.User.Username, urlPath));
    }

    /// <summary>
    /// Gate for page entry. The checks run in order: session and login state, then the function
    /// permission, then the module flag. The first failure returns false. Callers must stop
    /// processing on false, because none of the failure paths ends the response.
    /// </summary>
    protected bool ValidateUserAccess(Guid? requiredOid = null, bool? module = null)
    {
        // A new session counts as unauthenticated even when a logic object exists. This check also
        // comes before any property of TimeTrackLogic is used below.
        if (TimeTrackLogic == null || TimeTrackLogic.Logic == null || TimeTrackLogic.Logic.EmployeeDetails == null || Session == null || Session.IsNewSession)
        {
            // RedirectToLoginN does not end the request, so the explicit return false is what
            // stops the caller.
            RedirectToLoginN();
            return false;
        }

        // When requiredOid is passed, the user's function list must contain it. When it is null,
        // function permission is not checked at all.
        if (requiredOid != null && !TimeTrackLogic.Logic.FunctionExists((Guid)requiredOid))
        {
            // On a callback no toast is registered and only false is returned. On a normal
            // postback the alert redirects to the user's home page after its two-second timer,
            // because a location is passed.
            if (!IsCallback)
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
            return false;
        }

        // Only an explicit false blocks access. null skips the module check, and true passes.
        if (module != null && module.HasValue && module.HasValue && (bool)!module)
        {
            if (!IsCallback)
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", TimeTrackLogic.Logic.EmployeeDetails.HomeUrl);
            return false;
        }

        // Reached only when the session is valid and every requested check passed.
        return true;
    }

    /// <summary>
    /// Records a page-view audit in four languages, logs the visit and sets the page title. It
    /// needs a loaded TimeTrackLogic with user details.
    /// </summary>
    protected void AddViewPageAudit(string pageKey)
    {
        // Each language description formats the "ViewPage" template with the page's own translated
        // name, so both resource keys must exist for every language code used.
        string descriptionPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString(pageKey, "PT"));
        string descriptionEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString(pageKey, "EN"));
        string descriptionFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString(pageKey, "FR"));
        string descriptionES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString(pageKey, "ES"));
        // The audit type is a fixed identifier string shared with AddConsultReportAudit. The user
        // id is passed as a string, and "Portal" marks the source.
        TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", descriptionPT, descriptionEN, descriptionFR, descriptionES, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");
        // Absolute path only, so query string values are not written to the log.
        SaveLog(Request.Url.AbsolutePath);
        // Resx.ResourceManager.GetString uses the thread's UI culture, which OnLoad sets from the
        // session language. A key with no resource gives an empty title instead of null.
        this.Page.Title = Resx.ResourceManager.GetString(pageKey) ?? string.Empty;
    }

    /// <summary>
    /// Audits a report query with the selected employees and the date range. Nothing is audited
    /// when the tree selection is empty.
    /// </summary>
    public void AddConsultReportAudit(string pageKey, DateTime startDate, DateTime endDate)
    {
        if (TimeTrackLogic.Logic.EmployeeDetails.TreeEmployeesSelectedList.Count > 0)
        {
            // Only Employee-type tree items contribute, so a selection made only of departments
            // produces an empty employee string yet is still audited. For example, employees
            // numbered 12 and 40 give "12, 40".
            var employeesSeleted = string.Join(", ", TimeTrackLogic.Logic.EmployeeDetails.TreeEmployeesSelectedList.Where(item => item.Type == TreeChildType.Employee).Select(item => item.Number));
            // Only the Portuguese arguments are given, so AddSystemAudit reuses them for the other
            // three languages. Dates are formatted by the DateTimeToStringOnlyDate extension.
            AddSystemAudit(pageKey, "4a6e396f-1d89-4f5d-b315-097aa408b859", TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), new object[] { employeesSeleted, startDate.DateTimeToStringOnlyDate(), endDate.DateTimeToStringOnlyDate() });
        }
    }

    /// <summary>
    /// Builds one description per language from resourceKey and writes a single audit record with
    /// all four. Each language may take its own format arguments.
    /// </summary>
    protected void AddSystemAudit(string resourceKey, string auditType, string userId, object[] argsPT = null, object[] argsEN = null, object[] argsFR = null, object[] argsES = null)
    {
        // Helper para gerar descrição traduzida
        string GenerateDescription(string culture, object[] args) => string.Format(Shared.Rm_GetString(resourceKey, culture), args);
        // Se algum argumento vier nulo, assume args originais
        argsPT = argsPT ?? Array.Empty<object>();
        // A language without its own arguments falls back to the Portuguese ones. When none are
        // passed at all, every language formats with an empty array, which works only for
        // templates without placeholders. A placeholder index beyond the supplied arguments makes
        // string.Format throw.
        argsEN = argsEN ?? argsPT;
        argsFR = argsFR ?? argsPT;
        argsES = argsES ?? argsPT;
        // Gera as 4 descrições
        string descriptionPT = GenerateDescription("PT", argsPT);
        // Each description is formatted from the resource for its own language code, so a
        // translation may order placeholders differently as long as the indexes fit the arguments.
        string descriptionEN = GenerateDescription("EN", argsEN);
        string descriptionFR = GenerateDescription("FR", argsFR);
        string descriptionES = GenerateDescription("ES", argsES);
        // Chama a função central de auditoria
        TimeTrackLogic.Logic.Core.addSystemAudit(auditType, descriptionPT, descriptionEN, descriptionFR, descriptionES, userId, "Portal");
    }

    /// <summary>
    /// Localises a DevExpress grid's fixed texts, then renames and shows or hides its columns
    /// according to the user's permissions. Each nullable oid enables the permission check for the
    /// matching action, and a null oid leaves that control as declared in markup.
    /// </summary>
    protected void ConfigureGridResources(ASPxGridView gridView, Guid? editOid = null, Guid? deleteOid = null, Guid? addOid = null, Guid? approveOid = null)
    {
        // Seção de configuração geral
        gridView.SettingsText.GroupPanel = Resx.GroupColumns;
        // These texts come from Resx under the current UI culture, so this method must run after
        // the culture is set for the grid to show the session language.
        gridView.SettingsText.EmptyDataRow = Resx.NoData;
        gridView.SettingsText.ConfirmDelete = Resx.AreYouSureYouWantToDeleteTheSelectedRecord;
        gridView.SettingsLoadingPanel.Text = Resx.Refresh;
        gridView.SettingsPager.AllButton.Text = Resx.AllF;
        gridView.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        gridView.SettingsPager.NextPageButton.Text = Resx.Next;
        gridView.SettingsPager.PrevPageButton.Text = Resx.Previous;
        gridView.SettingsCommandButton.NewButton.Text = Resx.New;

        // Seção de atualização de colunas
        UpdateGridViewColumnsCaptions(gridView, editOid, deleteOid, addOid, approveOid);
    }

    /// <summary>
    /// Maps column names to translated captions and applies permission and parameter rules to
    /// column visibility and command buttons. It dereferences TimeTrackLogic.Logic for those rules,
    /// so it needs a loaded session.
    /// </summary>
    private void UpdateGridViewColumnsCaptions(ASPxGridView gridView, Guid? editOid = null, Guid? deleteOid = null, Guid? addOid = null, Guid? approveOid = null)
    {
        // Dicionário de captions existentes e novas colunas traduzidas
        var columnMappings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            // Existing captions
            { "edit", Resx.Edit },
            { "editar", Resx.Edit },
            { "delete", Resx.Delete },
            { "apagar", Resx.Delete },
            { "enabledisable", Resx.EnableDisable },
            { "approvereject", Resx.ApproveReject },
            { "number", Resx.Number },
            { "department", Resx.Department },
            { "depname", Resx.Department },
            { "name", Resx.Name },
            { "emplname", Resx.Name },
            { "reason", Resx.Reason },
            { "initials", Resx.Initials },
            { "phone", Resx.Phone },
            { "mobile", Resx.Mobile },
            { "email", Resx.Email },
            { "city", Resx.City },
            { "profilename", Resx.MonthlyPlan },
            { "rhemployeenumber", Resx.ErpCode },
            { "costcenter", Resx.CostCenter },
            { "description", Resx.Description },
            { "code", Resx.Code },
            { "factor", Resx.Factor },
            { "numberhours", Resx.NumberHours },
            { "defaultduration", Resx.Duration },
            { "duration", Resx.Duration },
            { "nameapprovals", Resx.WhoApproved },
            { "nameapprovalsabsences", Resx.WhoApproved },
            { "nameapprovalsvacations", Resx.WhoApproved },
            { "nameapprovalsmovements", Resx.WhoApproved },
            { "typeoftracking", Resx.Type },
            { "approvedrejected", Resx.AprovedRejected },
            { "nameemployeeapprove", Resx.NameApprover },
            { "nameemployeeswhomadetherequest", Resx.NameOfThoseWhoPlacedTheRequest },
            { "deleted", Resx.Deleted },
            { "nameemployeedeleted", Resx.NameEliminator },
            { "notes", Resx.Notes },
            { "approved", Resx.Approved },
            { "comments", Resx.Comments },
            { "approvedbysuperior", Resx.Approve },
            { "namereason", Resx.Reason },
            { "numberdays", Resx.Days },
            { "hours", Resx.Hours },
            { "minutes", Resx.Minutes },
            { "alterarestado", Resx.Approve },
            { "year", Resx.Year },
            { "older", Resx.NumberOfDays },
            { "date", Resx.Date },
            { "mtname",Resx.MovementType },
            { "movementtype", Resx.MovementType },
            { "movementdirection", Resx.MovementDirection },
            { "details", Resx.Details },
            { "expectedhours", Resx.ExpectedHours },
            { "efectivehours", Resx.EffectiveHours },
            { "late", Resx.Delay },
            { "extrahoursoriginalvalue", Resx.ExtraHours },
            { "extrahoursvalue", Resx.ExtraHours },
            { "extrahours", Resx.ExtraHours },
            { "extrahoursapproved", Resx.Approved },
            { "extrahoursmanualvalue", Resx.ExtraHours + " " + Resx.Guide },
            { "packagehoursbalancedayoriginal",Resx.PackageHours },
            { "packagehoursbalancedaymanual",Resx.ManualPackageHours },
            { "absenceinfo", Resx.AbsenceInfo },
            { "absences", Resx.Absences },
            { "vacations", Resx.Vacations },
            { "movements", Resx.Movements },
            { "approvals", Resx.Approvals },
            { "closed", Resx.Validate },
            { "packagehoursapprove", Resx.Approve },
            { "portalhideextrahours", Resx.ExtraHours },
            { "isonvacancies", Resx.OnVacation },
            { "isonabsences", Resx.InAbsence },
            { "changedschedule", Resx.ChangedSchedule },
            { "isento", Resx.Free },
            { "minworkhours", Resx.ExpectedHours },
            { "efectiveworkhours", Resx.EffectiveHours },
            { "latetime", Resx.DelayTime },
            { "fault", Resx.MissedWork },
            { "expectedbreakhours", Resx.ExpectedTimeOfPause },
            { "breakhours", Resx.PauseTime },
            { "nottratedexceptions", Resx.ContainsExceptions },
            { "streetname", Resx.Address },
            { "machine", Resx.Machine },
            { "ndiasmarcados", Resx.MarkedDays },
            { "totaldias", Resx.TotalDays },

            //aprovados/rejeitados page

            { "app", Resx.Approved },
            { "val/app", Resx.ValidateApprove },
            { "verdetalhes", Resx.SeeDetails },

            // justifications
            { "justificationname", Resx.Name },
            { "download", Resx.Download },
            // alerts
            { "emailstosend", Resx.Email },
            { "subjectosend", Resx.Subject },
            { "bodytosend", Resx.Body },
            { "datesend", Resx.AlertsSendDate },
            { "activetext", Resx.Active },
            // day moviments
            { "time", Resx.Hour },
            { "justification", Resx.Justification },
            // see devices
            { "coordinates", Resx.Coordinates },
            { "zone", Resx.Zone },
            { "day", Resx.Day },
            { "month", Resx.Month },
            // halfDaySchedules
            { "fixed", Resx.Fixed },
            { "halfday", Resx.HalfDay},
            // employees scales report
            { "shedulename", Resx.Schedule },
            { "tothoursscales", Resx.ExpectedHours },
            { "nhorasefe", Resx.EffectiveHours},
            { "justfunc", Resx.Info},
            // movements edit
            { "terminal", Resx.Terminal},
            { "closedtoemployees", Resx.ValidatedForEmployeesAbbreviation},
            { "workcode", Resx.Task},
            { "extrahourstodisplay", Resx.ExtraHours},
            // day treatment
            { "compensation", Resx.Compensation},
            { "fundament", Resx.Fundament},
            // mes day treatment
            { "validationobs", Resx.Observations},
            { "hesp", Resx.ExpectedHours},
            { "hrea", Resx.EffectiveHours},
            { "extrastart", Resx.StartDate},
            { "extraend", Resx.EndDate},
            { "saldohoras", Resx.BalanceOfHours},
            { "seedetails", Resx.SeeDetails},
            // an
            { "nameexception", Resx.ExceptionType},
            // foods
            { "enable", Resx.Active},
            { "weekday", Resx.Weekday},
            { "submenunumber", Resx.Submenu},
            { "plates", Resx.Dishes },
            { "starttime", Resx.StartTime },
            { "endtime", Resx.EndTime },
            { "reservationsneedtobeinweekbefore", Resx.ReservationsUpToThePreviousWeek},
            { "onlyoneplatetype", Resx.OnlyAllowsYouToChooseOneDishOfEachType },
            { "allowselectindividualplates", Resx.AllowYouToChooseDishesIndividually},
            { "minnumberdaystomakereservation", Resx.BookingDays},
            { "minnumberofdaystocancel", Resx.CancellationDays},
            { "platestype", Resx.TypesOfDishes},

            // see foods stats
            { "reserved", Resx.Reserved},
            { "reservation", Resx.Reserve},
            { "typename", Resx.Type},
            { "datereservation", Resx.Date},
            { "bookingdate", Resx.BookingDate},
            { "canceled", Resx.Canceled},
            { "datecancel", Resx.CancellationDate},
            { "confirmed", Resx.Confirmed},
            { "confirmationdate", Resx.ConfirmationDate},
            // new year
            { "firstyear", Resx.YearBegin},
            { "lastyear", Resx.YearEnd},
            { "numberdaystoadd", Resx.DaysToAddRemove},
            { "twodayforeachmonthofwork", Resx.TwoDaysPerMonth},
            { "onedayforeachmonthofwork", Resx.OneDayPerMonth},

            // mobile backgrounds
            { "backcolor", Resx.BackColor},
            { "textcolor", Resx.TextColor},

            // mobile backgrounds
            { "preview", Resx.Preview},
            { "repeattext", Resx.Repeat},
            { "daystorepeat", Resx.DaysToRepeat},
            { "numberdaysback", Resx.NumberDaysProcess},
            { "repeattimetext", Resx.RepeatX},
            { "timetorepeat", Resx.RepeatTime},
            { "repeatduration", Resx.RepeatDuration},

            // devices
            { "ipaddress", Resx.IpAddress},
            { "serialnumber", Resx.SerialNumber},
            { "lastcommunication", Resx.LastCommunication},
            { "importemployees", Resx.ImportEmployees},
            { "importmovements", Resx.ImportMovements},
            { "restart", Resx.Restart},
            { "device", Resx.Terminal},
            // requests
            { "requestdate", Resx.RequisitionDate},
            { "namecommandsdevicestype", Resx.OrderType},
            { "hasdone", Resx.Concluded},
            { "conclusiondate", Resx.ConclusionDate},

            // biometric users
            { "privilege", Resx.Privilege},
            { "haspassword", Resx.Password},
            { "hascard", Resx.Card},
            { "hasfingerprint", Resx.Fingerprint},
            { "hasface", Resx.Face},
            { "facevisiblelight", Resx.Face + " V2"},
            { "biophoto", Resx.Photo},
            { "haspalm", Resx.Palm},
            { "startdate", Resx.StartDate},
            { "enddate", Resx.EndDate},

            // audits
            { "level",Resx.Level},
            { "nametype",Resx.Type},
            { "activedirname",Resx.ChangedFields},
            { "employeename",Resx.Employee},
            { "oldvalue",Resx.OldValue},
            { "newValue",Resx.NewValue},

            // validate absences and vacations
            { "total", Resx.Total},
            { "numberofdaystobeusedinthecurrentyeara", Resx.NumberOfDaysToBeUsedInTheCurrentYearA},
            { "numberofdaysnotusedinthepreviousyearb", Resx.NumberOfDaysNotUsedInThePreviousYearB},
            { "numberofdaysusedde", Resx.NumberOfDaysUsedDE},
            { "balancefcde", Resx.BalanceFCDE},
            { "used", Resx.UsedDays},
            { "available", Resx.Balance},
            { "previousapprovedholidays", Resx.PreviousApprovedHolidays},
            { "manualyclassified", Resx.ManuallyClassified},
            { "scale", Resx.Scale},
            { "balance", Resx.Balance},
            { "balancestr", Resx.BalanceHours},
            { "balancehoursformat", Resx.BalanceHours},
            { "contingent", Resx.Contingent},
            { "calcvalues", Resx.CalcType},
            { "fixedvalue", Resx.ValueFix},
            { "period", Resx.Period},
            { "daysorhours", Resx.DaysOrHours},
            { "dynamicbalance", Resx.TotalBalance},
            { "dynamicused", Resx.TotalBalance},
            { "active", Resx.Active},
            { "randomtime", Resx.Tolerance},
            // employees detailts
            { "accordingtoschedule", Resx.AccordingToSchedule},
            { "addentryexitmovements", Resx.EntryExitMovements},
            { "addbreakmovements", Resx.BreakMovements},
            { "onlyaddifhavemovements", Resx.DeviceMovementsRequired},
            { "daysofweek", Resx.DaysOfTheWeek},
            // task management processing movements
            { "movimenttype", Resx.MovementType},
            { "task", Resx.Task},
            // certified companies
            { "area", Resx.Area},
            { "initiative", Resx.Iniciative},
            { "schedule", Resx.Schedule},
            { "certified", Resx.Certificado},

            { "trainentity", Resx.TrainEntity},
            { "entityname", Resx.EntityName},
            { "theme", Resx.Theme},
            { "valuetraining", Resx.Value},
            { "efficiency", Resx.Efficiency},
            { "presence", Resx.Present},
            { "contract", Resx.Contract},
            { "skill", Resx.Competence},
            { "expirationdate", Resx.ExpirationDate},
            { "operationalrequirements", Resx.OperationalSkill},
            { "exam", Resx.Exam},
            { "examedate", Resx.ExamDate},
            { "documentstype", Resx.TypeOfDocuments},
            { "file", Resx.File},
            { "salarytype", Resx.Type},
            { "value", Resx.Value},
            { "documentname", Resx.File},
            { "requestedvalue", Resx.RequestedValue},
            { "approvedvalue", Resx.ApprovedValue},
            { "expectedpaymentdate", Resx.ExpectedPaymentDate},
            { "approvallevel", Resx.ApprovalLevel},
            { "superior", Resx.Leadership},

            { "typeofapproval", Resx.TypeOfApproval},
            { "careerfunction", Resx.ProfessionalCategory},
            { "admissiondate", Resx.AdmissionDate},
            { "NumberOfHours", Resx.NumberOfHoursAbrev},
            { "status", Resx.Status},

            // feedbacks task management
            { "size",Resx.Size},

            // task
            { "quantity",Resx.Quantity},
            { "type", Resx.Type},
            { "approve", Resx.Approve},
            { "photo",Resx.Photo},

            { "activef",Resx.ActiveF},
            { "activem",Resx.ActiveM},

            { "automaticapproval",Resx.AutomaticApproval},
            { "adminapproval",Resx.AdminPermissionsForApproval},
            { "changepasswordnextlogin",Resx.ChangePasswordForNextUse},
            { "need2fa",Resx.NeedTwoFactorAuth},
            { "allreasonsavailable",Resx.AllReasonsAvailable},
            { "allsectorsavailable",Resx.AllSectorsAvailable},
            { "allowclosetasks",Resx.AllowCompletingTasksMobileApplication},
            { "allscalesavailable",Resx.AllAvailableServiceSchedules},
            { "showalltasks",Resx.ViewAllTasksMobileApp},
            { "showallsectoronsectorsaddmovements",Resx.DisplayAllSectorsOnTheAddSectorMovementsPage},
            { "notappearonsectorsaddmovements",Resx.NotAppearingInTheEmployeeListOnTheAddSectorMovementsPage},
            { "starthour",Resx.StartTime},
            { "endhour",Resx.EndTime},
            { "ringingtimes",Resx.RingingTimeS},
        };

        // Atualizar captions de colunas GridViewDataTextColumn
        foreach (var column in gridView.Columns.OfType<GridViewDataTextColumn>())
        {
            // The dictionary ignores case, so "Edit", "EDIT" and "edit" all find the same caption.
            // Columns whose name has no entry keep the caption from markup. Entry keys must stay
            // unique ignoring case, because the collection initializer calls Add and a repeated
            // key throws the first time this method runs.
            if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
                column.Caption = caption;

            // Only the first matching branch applies to each column. edit, delete, enabledisable
            // and approvereject change visibility only when their oid is passed, and enabledisable
            // follows editOid. The approver-name columns need ApprovalByLevels together with a
            // per-kind flag, and nameapprovals reads the vacations flag. The streetname,
            // portalhideextrahours and packagehoursapprove branches can only hide a column, never
            // show it.
            if (column.Name.Equals("edit", StringComparison.OrdinalIgnoreCase) && editOid.HasValue)
                column.Visible = TimeTrackLogic.Logic.FunctionExists((Guid)editOid);
            else if (column.Name.Equals("delete", StringComparison.OrdinalIgnoreCase) && deleteOid.HasValue)
                column.Visible = TimeTrackLogic.Logic.FunctionExists((Guid)deleteOid);
            else if (column.Name.Equals("enabledisable", StringComparison.OrdinalIgnoreCase) && editOid.HasValue)
                column.Visible = TimeTrackLogic.Logic.FunctionExists((Guid)editOid);
            else if (column.Name.Equals("approvereject", StringComparison.OrdinalIgnoreCase) && approveOid.HasValue)
                column.Visible = TimeTrackLogic.Logic.FunctionExists((Guid)approveOid);
            else if (column.Name.Equals("nameapprovals", StringComparison.OrdinalIgnoreCase))
                column.Visible = TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsVacations;
            else if (column.Name.Equals("nameapprovalsabsences", StringComparison.OrdinalIgnoreCase))
                column.Visible = TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsAbsences;
            else if (column.Name.Equals("nameapprovalsvacations", StringComparison.OrdinalIgnoreCase))
                column.Visible = TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsVacations;
            else if (column.Name.Equals("nameapprovalsmovements", StringComparison.OrdinalIgnoreCase))
                column.Visible = TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsMoviments;
            else if (column.Name.Equals("streetname", StringComparison.OrdinalIgnoreCase) && TimeTrackLogic.BrandConfig)
                column.Visible = false;
            else if (column.Name.Equals("portalhideextrahours", StringComparison.OrdinalIgnoreCase) && TimeTrackLogic.Logic.Parameters.ParametersDto.PortalHideExtraHours)
                column.Visible = false;
            else if (column.Name.Equals("packagehoursapprove", StringComparison.OrdinalIgnoreCase) && !TimeTrackLogic.Logic.FunctionExists(Oids.idFunctionstimetrackPortalPackageHoursApprove))
                column.Visible = false;
        }

        // Atualizar captions de colunas GridViewDataDateColumn
        foreach (var column in gridView.Columns.OfType<GridViewDataDateColumn>())
        {
            // Date columns get captions from the same dictionary, but no visibility rules are
            // applied to them.
            if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
                column.Caption = caption;
        }

        // Atualizar captions de colunas GridViewDataColumn
        foreach (var column in gridView.Columns.OfType<GridViewDataColumn>())
        {
            // OfType also returns subclasses, so this pass can reach columns already handled by
            // the typed loops. Looking them up again sets the same caption, so the order of the
            // loops does not change the result.
            if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
                column.Caption = caption;
        }

        // Atualizar captions de colunas GridViewDataTimeEditColumn
        foreach (var column in gridView.Columns.OfType<GridViewDataTimeEditColumn>())
        {
            if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
                column.Caption = caption;
        }

        // Atualizar captions de colunas GridViewDataColorEditColumn
        foreach (var column in gridView.Columns.OfType<GridViewDataColorEditColumn>())
        {
            if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
                column.Caption = caption;
        }

        // Atualizar captions de colunas GridViewDataImageColumn
        foreach (var column in gridView.Columns.OfType<GridViewDataImageColumn>())
        {
            if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
                column.Caption = caption;
        }

        // Atualizar captions de colunas GridViewDataComboBoxColumn
        foreach (var column in gridView.Columns.OfType<GridViewDataComboBoxColumn>())
        {
            if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
                column.Caption = caption;
        }
        // Atualizar captions de colunas GridViewDataSpinEditColumn
        foreach (var column in gridView.Columns.OfType<GridViewDataSpinEditColumn>())
        {
            if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
                column.Caption = caption;
        }
        // Atualizar captions de colunas GridViewDataCheckColumn
        foreach (var column in gridView.Columns.OfType<GridViewDataCheckColumn>())
        {
            if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
                column.Caption = caption;

            // The caption comes from the "closedtoemployees" entry, and the tooltip adds the long
            // form of that text.
            if (column.Name.Equals("closedToEmployees", StringComparison.OrdinalIgnoreCase))
                column.ToolTip = Resx.ValidatedForEmployees;
        }

        // Atualizar captions de colunas GridViewCommandColumn
        foreach (var column in gridView.Columns.OfType<GridViewCommandColumn>())
        {
            // Command columns are dispatched by name. Only names that none of the special cases
            // handle fall through to the dictionary lookup at the end.
            if (column.Name.Equals("buttons", StringComparison.OrdinalIgnoreCase))
            {
                // The built-in edit button and the header New button follow the edit and add
                // permissions, and only when those oids are supplied.
                if (editOid.HasValue)
                    column.ShowEditButton = TimeTrackLogic.Logic.FunctionExists((Guid)editOid);

                if (addOid.HasValue)
                    column.ShowNewButtonInHeader = TimeTrackLogic.Logic.FunctionExists((Guid)addOid);

                // Custom button IDs are matched with a case-sensitive prefix test, so "deleteRow"
                // is governed by deleteOid while "DeleteRow" is not. An allowed button is set to
                // AllDataRows, which replaces any visibility set in markup.
                foreach (GridViewCommandColumnCustomButton button in column.CustomButtons)
                {
                    if (button.ID.StartsWith("delete") && deleteOid.HasValue)
                        button.Visibility = TimeTrackLogic.Logic.FunctionExists((Guid)deleteOid) ? GridViewCustomButtonVisibility.AllDataRows : GridViewCustomButtonVisibility.Invisible;
                }
            }
            else if (column.Name.Equals("buttonscustom", StringComparison.OrdinalIgnoreCase))
            {
                // The caption is a single space, so the header looks empty.
                column.Caption = " ";

                // Prefixes are tested in order: delete, then edit/gridEdit/see, then add.
                // "seeDetails" follows the edit permission. A "deleteX" button with no deleteOid
                // matches no later prefix and keeps its markup visibility.
                foreach (GridViewCommandColumnCustomButton button in column.CustomButtons)
                {
                    if (button.ID.StartsWith("delete") && deleteOid.HasValue)
                        button.Visibility = TimeTrackLogic.Logic.FunctionExists((Guid)deleteOid) ? GridViewCustomButtonVisibility.AllDataRows : GridViewCustomButtonVisibility.Invisible;
                    else if ((button.ID.StartsWith("edit") || button.ID.StartsWith("gridEdit") || button.ID.StartsWith("see")) && editOid.HasValue)
                        button.Visibility = TimeTrackLogic.Logic.FunctionExists((Guid)editOid) ? GridViewCustomButtonVisibility.AllDataRows : GridViewCustomButtonVisibility.Invisible;
                    else if (button.ID.StartsWith("add") && addOid.HasValue)
                        button.Visibility = TimeTrackLogic.Logic.FunctionExists((Guid)addOid) ? GridViewCustomButtonVisibility.AllDataRows : GridViewCustomButtonVisibility.Invisible;
                }
            }
            else if (column.Name.Equals("buttonscustomedit", StringComparison.OrdinalIgnoreCase))
            {
                // These two command columns get fixed captions and no visibility changes.
                column.Caption = Resx.Edit;
            }
            else if (column.Name.Equals("buttonscustomenable", StringComparison.OrdinalIgnoreCase))
            {
                column.Caption = Resx.EnableDisable;
            }
            else if (columnMappings.TryGetValue(column.Name.ToLower(), out var caption))
            {
                // Any other command column can still be captioned through the shared dictionary,
                // for example a column named "approve".
                column.Caption = caption;
            }
        }
    }

    /// <summary>
    /// Shows the button only when the user's function list contains the oid given as a string. The
    /// Guid overload below does the same.
    /// </summary>
    protected void ConfigureButtonVisibility(ASPxButton button, string requiredOid)
    {
        button.Visible = TimeTrackLogic.Logic.FunctionExists(requiredOid);
    }
    protected void ConfigureButtonVisibility(ASPxButton button, Guid requiredOid)
    {
        button.Visible = TimeTrackLogic.Logic.FunctionExists(requiredOid);
    }


    /// <summary>
    /// Writes the table to a timestamped file under the export folder and, when the file exists
    /// afterwards, opens its public URL in a new browser window.
    /// </summary>
    public void DownloadFile(string nameForFile, DataTable export, string fileType)
    {
        // gera o nome limpo e define extensão conforme fileType
        nameForFile = nameForFile.Replace(" ", "_");
        // Only "pdf" (any case) gives a PDF. Any other fileType, including "xls" or "csv",
        // produces an Excel workbook.
        var ext = fileType.Equals("pdf", StringComparison.OrdinalIgnoreCase)
                  ? "pdf"
                  : "xlsx";

        // Example: "Monthly Report" becomes Monthly_Report_ followed by the yyyy-MM-dd_HHmmss
        // timestamp and .xlsx. Two exports of the same name within one second produce the same
        // path.
        var fullPath = Path.Combine(
            TimeTrackLogic.ExcelPath,
            $"{nameForFile}_{DateTime.Now:yyyy-MM-dd_HHmmss}.{ext}"
        );

        Log.Debug("FileName: " + fullPath);

        // The Utils generators receive the logic object, the target path and the table. Whether a
        // file appears is checked afterwards rather than taken from their result.
        if (ext == "xlsx")
        {
            Utils.GenerateExcelFile(TimeTrackLogic.Logic, fullPath, export);
        }
        else if (ext == "pdf")
        {
            Utils.GeneratePdfFile(TimeTrackLogic.Logic, fullPath, export);
        }
        else
        {
            return;
        }

        // If generation left no file, nothing is sent to the browser and the user gets no message
        // from here.
        if (File.Exists(fullPath))
        {
            // ExcelUrl is joined to the bare file name by plain concatenation, so it must end with
            // a path separator for the link to resolve.
            var publicUrl = TimeTrackLogic.ExcelUrl + Path.GetFileName(fullPath);
            // The script key "OpenWindow" is fixed, so only the first download registered in a
            // single request opens a window.
            ScriptManager.RegisterStartupScript(
                this,
                GetType(),
                "OpenWindow",
                $"window.open('{publicUrl}','_blank');",
                true
            );
        }
    }


    /// <summary>
    /// Thin wrappers that fix the output type for callers.
    /// </summary>
    public void DownloadExcelFile(string nameForFile, DataTable export)
    {
        DownloadFile(nameForFile, export, "xlsx");
    }

    public void DownloadPdfFile(string nameForFile, DataTable export)
    {
        DownloadFile(nameForFile, export, "pdf");
    }


    // treelist
    public List<TreeDto> GetSelectedItems(ASPxTreeList treeList, TreeChildType type = TreeChildType.None)
    {
        // Nodes whose DataItem is not a TreeDto are dropped. TreeChildType.None means "any type",
        // so the default returns every selected TreeDto.
        return treeList.GetSelectedNodes()
                       .Select(node => node.DataItem as TreeDto)
                       .Where(dto => dto != null && (type == TreeChildType.None || dto.Type == type))
                       .ToList();
    }

    /// <summary>
    /// Reloads the employee and department lists the user can see, then always rebuilds both trees.
    /// Calling it with both flags false still refreshes the trees from the cached lists.
    /// </summary>
    public void RefreshEmployeesDepartmentsData(bool loadEmployees, bool loadDepartments)
    {
        if (loadEmployees)
        {
            // All three employee sources are reloaded together, so the parameter tables, the
            // user-scoped list and the full list stay in step. The user-scoped list depends on the
            // role's admin flag, its OnlyIsDataBool flag and the user's own employee id.
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), false, false);
            TimeTrackLogic.Logic.EmployeeDetails.EmployeeList = TimeTrackLogic.Logic.Database.GetEmployeeListDtoByUser(TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers, TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin, TimeTrackLogic.Logic.EmployeeDetails.Role.OnlyIsDataBool, TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees);
            TimeTrackLogic.Logic.AuxiliarTables.Employees = TimeTrackLogic.Logic.Database.GetAllEmployeeDto();

            // Photo URLs are reloaded after the employee lists, so they reflect the refreshed
            // employees.
            TimeTrackLogic.LoadPhotosUrls();
        }

        // The user-scoped department list depends on the admin flag, and the full list is reloaded
        // beside it.
        if (loadDepartments)
        {
            TimeTrackLogic.Logic.EmployeeDetails.DepartmentList = TimeTrackLogic.Logic.Database.GetDepartmentListDtoByUser(TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers, TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin);
            TimeTrackLogic.Logic.AuxiliarTables.Departments = TimeTrackLogic.Logic.Database.GetAllDepartmentDto();
        }

        (TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsList, TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentsEmployeesList) = Utils.GetDepartmentsEmployeesTree(TimeTrackLogic.Logic);
    }

    /// <summary>
    /// Same pattern for tasks and cost centers: reload what is requested, then always rebuild the
    /// cost-center and task trees from whatever lists are current.
    /// </summary>
    public void RefreshCostCenterTasksData(bool loadTasks, bool loadCostCenters)
    {
        if (loadTasks)
        {
            // Only the full task list is reloaded. There is no user-scoped task list in this
            // refresh.
            TimeTrackLogic.Logic.AuxiliarTables.TaskManagements = TimeTrackLogic.Logic.Database.GetAllTaskManagementDto();
        }

        if (loadCostCenters)
        {
            // The user-scoped cost-center list depends on the admin flag, and the full list is
            // reloaded beside it.
            TimeTrackLogic.Logic.EmployeeDetails.CostCenterList = TimeTrackLogic.Logic.Database.GetCostCenterListDtoByUser(TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers, TimeTrackLogic.Logic.EmployeeDetails.Role.IsAdmin);
            TimeTrackLogic.Logic.AuxiliarTables.CostCenters = TimeTrackLogic.Logic.Database.GetAllCostCenterDto();
        }

        (TimeTrackLogic.Logic.EmployeeDetails.TreeCostCenterList, TimeTrackLogic.Logic.EmployeeDetails.TreeCostCenterTasksList) = Utils.GetCostCenterTask(TimeTrackLogic.Logic);
    }

    /// <summary>
    /// Gives the session a new working folder: an 8-character random name under TempPath, created
    /// if it is missing. Each call switches tempPath to a new folder, and the previous folder is
    /// not removed here.
    /// </summary>
    public void UpdateTempPath()
    {
        tempPath = Path.Combine(TimeTrackLogic.TempPath, Utils.RandomString(8));
        Utils.EnsureDirectoryExists(tempPath);
    }

    /// <summary>
    /// Binds the logic object's shared grid table only when it has rows. A null table makes the
    /// comparison false, so the grid keeps its current data source.
    /// </summary>
    public void BindGridDataTable(ASPxGridView grid)
    {
        if (TimeTrackLogic.GridDataTable?.Rows.Count > 0)
        {
            grid.DataSource = TimeTrackLogic.GridDataTable;
            grid.DataBind();
        }
    }

    /// <summary>
    /// Sends the browser to the forms login page with a ReturnUrl, unless the request is already on
    /// that page. The request is not ended abruptly, so callers must return on their own.
    /// </summary>
    public static void RedirectToLoginN()
    {
        try
        {
            // It is static and reads HttpContext.Current, so outside a request it returns without
            // doing anything.
            var ctx = HttpContext.Current;
            if (ctx == null)
            {
                return;
            }

            // PathAndQuery keeps the query string. For example, /Pages/Home.aspx?id=5 becomes
            // ReturnUrl=%2fPages%2fHome.aspx%3fid%3d5 after encoding.
            string currentUrl = ctx.Request.Url.PathAndQuery;
            // The prefix test against LoginUrl stops a login page that calls this helper from
            // redirecting to itself in a loop.
            string loginUrl = FormsAuthentication.LoginUrl;

            // Evitar redirect se já está em página de login
            if (!currentUrl.StartsWith(loginUrl, StringComparison.OrdinalIgnoreCase))
            {
                string target = loginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(currentUrl);
                // The access brand is carried into the login URL so the login page resolves the
                // same brand through its query string.
                if (IsAccessBrand())
                    target += "&brand=access";
                // endResponse false avoids the ThreadAbortException that Response.End would raise.
                ctx.Response.Redirect(target, false);
            }
            else
            {
                return;
            }

            // CompleteRequest skips the remaining pipeline events, but the calling page method
            // keeps running, which is why callers return right after this.
            ctx.ApplicationInstance.CompleteRequest();
        }
        catch (System.Threading.ThreadAbortException)
        {
        }
        catch (ApplicationException)
        {
        }
        catch (Exception e)
        {
            // Any other error is logged and swallowed, so a failed redirect leaves the page
            // running with no exception.
            Log.Error("", e);
        }
    }

    /// <summary>
    /// Writes breadcrumb texts only when the page's master is the Site master. Under any other
    /// master, or none, the call does nothing.
    /// </summary>
    protected void UpdateBreadcrumbText(string textParent, string textChild = "")
    {
        Site masterPage = Master as Site;
        if (masterPage != null)
        {
            masterPage.BreadcrumbParent = textParent;
            masterPage.BreadcrumbChild = textChild;
        }
    }

    /// <summary>
    /// Stores the active menu ids for the master page to read later.
    /// </summary>
    public void SetActiveMenuItems(string parentMenuItemId, string childMenuItemId = "")
    {
        // This writes Session directly instead of going through SetSessionValue, so it has no null
        // check on Session.
        Session["ActiveParentMenuItemId"] = parentMenuItemId;
        Session["ActiveChildMenuItemId"] = childMenuItemId;
    }

    /// <summary>
    /// Queues a SweetAlert-style toast through Swal.fire, which the client page must load. When a
    /// location is given, the browser navigates there once the toast closes.
    /// </summary>
    public void ShowAlertBox(string message, string type, string location = "")
    {

        string icon;
        // The type is matched ignoring case. Unknown types, and "info", get the info icon. A null
        // type throws at ToLower.
        switch (type.ToLower())
        {
            case "error":
                icon = "error";
                break;
            case "warning":
                icon = "warning";
                break;
            case "success":
                icon = "success";
                break;
            case "info":
            default:
                icon = "info";
                break;
        }

        // Without a location the toast stays up to 50 seconds. With one it closes after 2 seconds,
        // so the redirect follows quickly.
        int timerDuration = string.IsNullOrEmpty(location) ? 50000 : 2000;
        // Single quotes in the message are backslash-escaped so the title stays inside its
        // JavaScript string. The doubled braces are literal braces in the interpolated string. The
        // then-callback runs whether the timer or the close button ends the toast.
        string script = $@"
        Swal.fire({{
          toast: true,
          position: 'top-end',
          showConfirmButton: false,
          showCloseButton: true,
          timer: {timerDuration},
          timerProgressBar: true,
          icon: '{icon}',
          title: '{message.Replace("'", "\\'")}'
        }}).then((result) => {{
          {(string.IsNullOrEmpty(location) ? "" : "window.location = '" + location + "';")}
        }});";

        // ScriptManager keeps only the first script registered under a given type and key in a
        // request, so a second ShowAlertBox in the same request does not show.
        ScriptManager.RegisterStartupScript(this, GetType(), "SweetAlertToast", script, true);
    }

    /// <summary>
    /// Applies the same language-to-culture mapping as OnLoad, for pages that need it again. Unlike
    /// OnLoad, it has no try/catch around the mapping.
    /// </summary>
    public void SetLanguage()
    {
        // The first match wins: a null value or a "PT" suffix gives pt-PT, "EN" or "en-gb" gives
        // en-GB, and anything unrecognised falls back to pt-PT.
        if (languageSession == null || languageSession.EndsWith("PT") || languageSession.ToLower().Contains("pt-pt"))
            SetCurrentCulture("pt-PT");
        else if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
            SetCurrentCulture("en-GB");
        else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
            SetCurrentCulture("fr-FR");
        else if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
            SetCurrentCulture("es-ES");
        else
            SetCurrentCulture("pt-PT");
    }

    /// <summary>
    /// Identical in effect to SetCulture: both the formatting culture and the UI culture are set.
    /// </summary>
    private void SetCurrentCulture(string culture = "pt-PT")
    {
        System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
    }

    // Validação de campos obrigatórios
    public static void ValidateRequiredFields(ASPxGridView grid, ASPxDataValidationEventArgs e, IEnumerable<string> fieldNames, string requiredMessage = "Campo obrigatório")
    {
        // Validates a DevExpress row edit: every listed field that is null or whitespace is
        // flagged on its column, and the collected messages become the row error.
        var sb = new System.Text.StringBuilder();
        foreach (var fieldName in fieldNames)
        {
            // NewValues holds the edited values by field name. A field that is missing from the
            // edit reads as null and is reported as required.
            var value = e.NewValues[fieldName];
            // Only strings are tested for whitespace. A non-string value such as 0 or false counts
            // as filled.
            bool isNullOrEmpty = value == null || (value is string str && string.IsNullOrWhiteSpace(str));
            if (isNullOrEmpty)
            {
                // Each name must resolve to a grid column, because the column object is the error
                // key and its Caption feeds the message.
                e.Errors[grid.Columns[fieldName]] = requiredMessage;
                // Messages are appended back to back, so any separator between them has to come
                // from the Resx format text itself.
                sb.AppendFormat(Resx.The0FieldIsRequired, grid.Columns[fieldName].Caption);
            }
        }
        // The row error is set only when at least one field failed, which leaves an already clean
        // row untouched.
        if (e.Errors.Count > 0)
            e.RowError = sb.ToString();
    }

    /// <summary>
    /// True when the current request resolves to the "access" brand. With no current request it
    /// resolves to "time".
    /// </summary>
    protected static bool IsAccessBrand()
    {
        var req = HttpContext.Current?.Request;
        return string.Equals(ResolveBrand(req), "access", StringComparison.OrdinalIgnoreCase);
    }

    // Robust brand resolution
    private static string ResolveBrand(HttpRequest req)
    {
        // Precedence: the dedicated dashboard page always means access. Next, any non-empty brand
        // query value decides, with "access" (any case) meaning access and every other value
        // meaning time. Next, a host name containing "access" means access. Otherwise the result
        // is time, which is also returned when anything above throws.
        try
        {
            // 0. Dedicated page => force Access
            if (IsForcedAccessRequest(req))
                return "access";

            // 1. Query string always wins
            string qs = req?.QueryString["brand"];
            // For example, brand=ACCESS gives "access", brand=xyz gives "time" even on an access
            // host, because the query string is checked before the host.
            if (!string.IsNullOrEmpty(qs))
                return qs.Equals("access", StringComparison.OrdinalIgnoreCase) ? "access" : "time";

            // A null request or URL gives an empty host, which cannot contain "access" and so
            // falls through to "time".
            string host = req?.Url?.Host ?? string.Empty;
            if (host.IndexOf("access", StringComparison.OrdinalIgnoreCase) >= 0)
                return "access";
        }
        catch
        {
            // Ignore resolution issues and default to time
        }
        // "time" is the result whenever no earlier rule matched or resolution failed.
        return "time";
    }

    /// <summary>
    /// True only for the /Common/DashboardAccess.aspx path. Any error while reading the URL counts
    /// as false.
    /// </summary>
    private static bool IsForcedAccessRequest(HttpRequest req)
    {
        try
        {
            // With a null request or URL the path is empty and the method returns false at once.
            string path = req?.Url?.AbsolutePath ?? string.Empty;
            if (string.IsNullOrEmpty(path)) return false;
            // Backslashes are turned into slashes so the suffix test also matches paths written
            // with Windows separators.
            path = path.Replace('\\', '/');
            // The match is a case-insensitive suffix, so the page qualifies under any virtual
            // directory prefix.
            if (path.EndsWith("/Common/DashboardAccess.aspx", StringComparison.OrdinalIgnoreCase))
                return true;
        }
        catch
        {
        }
        return false;
    }

    // -----------------------------
    //  Load TimeTrack (MVP + Cloud)
    // -----------------------------
    public bool LoadTimeTrack(bool checkLicence, string clientId)
    {
        // Builds the session's logic object, refreshes the local licence at most once per day,
        // checks cloud account status and brand rights, loads parameters and sets the session
        // language. It returns false on any blocking problem, after queueing an alert or a
        // redirect.
        Log.Debug($"initialize APP");

        // The application root path is both the base for the logic object and the folder for the
        // licence files below.
        string exePath = Server.MapPath($"~");

        // Any previous logic object in the session is replaced here, before the checks. A failing
        // call can therefore leave a partly set up object in session.
        TimeTrackLogic = new TimeLogic.TimeTrack(exePath, Assembly.GetExecutingAssembly().GetName().Version.ToString(), clientId, true);

        // A null Logic means no database configuration. The user is sent to the database setup
        // page.
        if (TimeTrackLogic.Logic == null)
        {
            ShowAlertBox("Base de dados não configurada!", "error");
            // endResponse false lets the request continue, so the return false is what stops the
            // caller. The alert queued just before may never be seen because of the navigation.
            Page.Response.Redirect("FormDatabase.aspx", false);
            return false;
        }

        // checkLicence gates only the on-disk licence refresh. The permission reads further down
        // run either way.
        if (checkLicence)
        {
            // Metodo para Update da licença
            try
            {
                // A trailing backslash is added so the interpolated paths below join correctly.
                if (!exePath.EndsWith(@"\"))
                    exePath += @"\";

                // for cloud update licence only when open login
                if (!TimeTrackLogic.UseCloud)
                {
                    // Update the licence once per day
                    bool updateLicence = true;
                    // The nested if has no braces: the date is parsed only when the marker file
                    // exists. A missing or unparsable file leaves updateLicence true. A file
                    // holding today's date sets it false, and an earlier date keeps it true.
                    if (File.Exists($"{exePath}lastUpdate.txt"))
                        if (DateTime.TryParse(File.ReadAllText($"{exePath}lastUpdate.txt"), out DateTime dateLastUpdate))
                        {
                            if (dateLastUpdate.Date == DateTime.Now.Date)
                                updateLicence = false;
                        }
                    // need to register in last update date
                    if (updateLicence || Licence.NeedToRegister())
                    {
                        // Runs when the daily marker is stale or the licence reports that it needs
                        // registering, so registration can force a refresh on the same day.
                        TimeTrackLogic.fLicence.UpdateLicence($"{exePath}bin\\");
                        // The marker is written only when the licence file exists after the
                        // update, so a failed update is retried on the next load.
                        if (File.Exists($"{exePath}bin\\timetrack.license"))
                            File.WriteAllText($"{exePath}lastUpdate.txt", Utils.DateTimeNowToString());
                    }
                }
            }
            catch (Exception e)
            {
                // Licence errors are logged and ignored, and the load continues with whatever
                // licence is present.
                Log.Error("", e);
            }
        }

        // The brand is resolved from the current request and stored, so later checks and pages
        // read it without resolving again.
        TimeTrackLogic.AccessBrand = IsAccessBrand();
        // Permissions are read from the local licence first. For cloud clients they are replaced
        // further down once the account is known.
        TimeTrackLogic.Logic.Parameters.TimeTrackPermitions = TimeTrackLogic.fLicence.GetLicenceInfo("Portal");

        // A named client whose lookup left the connection string empty is reported as not found.
        // With no clientId this check is skipped.
        if (!string.IsNullOrEmpty(clientId) && TimeTrackLogic.Logic.DbMethods.ConnectionString == string.Empty)
        {
            Log.Debug($"Cloud client not found: {clientId}");
            ShowAlertBox($"Não foi encontrada a conta com o nome {clientId}!", "Warning");
            return false;
        }

        // In cloud mode nothing in this branch runs when clientId is empty, so parameters are not
        // loaded on that path.
        if (TimeTrackLogic.UseCloud)
        {
            // CLOUD
            if (!string.IsNullOrEmpty(clientId))
            {
                // refresh Licence by clientId
                TimeTrackLogic.Logic.Parameters.TimeTrackPermitions = TimeTrackLogic.fLicence.GetLicenceInfoCloud(clientId, TimeTrackLogic.Logic, "Portal");

                // Dates only are compared, so an account expiring today still passes and is
                // blocked from the next day.
                if (TimeTrackLogic.fLicence.UpdateExpiringDate.Date < DateTime.Now.Date)
                {
                    Log.Debug($"Cloud client date expired: {clientId}");
                    ShowAlertBox($"A utilização desta conta expirou!", "Warning");
                    return false;
                }

                // Check access/time app based on current branding
                if (TimeTrackLogic.AccessBrand && !TimeTrackLogic.fLicence.AccessCloud)
                {
                    // Each brand needs its own cloud right: the access brand needs AccessCloud,
                    // and the time brand (checked next) needs TimeCloud.
                    Log.Debug($"Access brand without access control module: {clientId}");
                    ShowAlertBox($"Não tem permissão para utilizar a versão access da Cloud!", "Warning");
                    return false;
                }

                // This is the time-brand counterpart of the access check above. A client may hold
                // either right or both.
                if (!TimeTrackLogic.AccessBrand && !TimeTrackLogic.fLicence.TimeCloud)
                {
                    Log.Debug($"Cloud client, does not have permission to open time: {clientId}");
                    ShowAlertBox($"Não tem permissão para utilizar a versão time da Cloud!", "Warning");
                    return false;
                }

                // parameters for spectific client
                TimeTrackLogic.LoadParameters(false); // force load parameters
            }
        }
        else
        {
            // MVP
            TimeTrackLogic.LoadParameters(false);

            // atualize app version into database
            TimeTrackLogic.Logic.DbMethods.UpdateAppsVersion("Portal", Assembly.GetExecutingAssembly().GetName().Version.ToString(), Licence.GetHardwareID(), TimeTrackLogic.PortalUrl);
        }

        //Line to correct the plugin language that is passed as though it were a language
        languageSession = TimeTrackLogic.Logic.Parameters.GetStringLanguage(TimeTrackLogic?.Logic?.Parameters?.Language ?? 0);
        // The stored culture name is cut to a two-letter code for pt-PT, en-GB and fr-FR. Other
        // values, such as es-ES, are kept as they are. OnLoad and SetLanguage test both the suffix
        // and the full culture name, so both forms map to the right culture.
        switch (languageSession)
        {
            case "pt-PT":
                languageSession = "PT";
                break;
            case "en-GB":
                languageSession = "EN";
                break;
            case "fr-FR":
                languageSession = "FR";
                break;
        }

        // Reached only after every check passed and the language was stored.
        return true;
    }

    /// <summary>
    /// Selects list box items whose value appears in a comma- or semicolon-separated string,
    /// deselects all others, and returns the selected items' texts joined with "; ". A null list
    /// box returns an empty string and changes nothing.
    /// </summary>
    public string SetValuesToDevExpressListBox(ASPxListBox listBox, string valuesSelected)
    {
        // The quote trimming below strips both double and single quotes from each end of every
        // token.
        if (listBox == null)
            return string.Empty;

        // tolerante com ';' e ','
        var selected = new HashSet<string>(
            (valuesSelected ?? string.Empty)
                .Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim().Trim('"', '\'')) // tira aspas se houver
                .Where(x => x.Length > 0)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray(),
            StringComparer.OrdinalIgnoreCase
        );

        // For example, " 'A';b,,c" gives the set {A, b, c}. The set ignores case, so items with
        // values "a" and "B" are selected and an item "d" is cleared. The result is their texts
        // joined as "TextA; TextB".
        var selectedTexts = new List<string>();
        // Every item is visited, so a selection left over from an earlier postback is cleared when
        // its value is not in the input.
        foreach (ListEditItem item in listBox.Items)
        {
            string val = item.Value?.ToString() ?? string.Empty;
            // An item with a null value compares as an empty string, which never matches because
            // empty tokens were removed.
            bool isSel = selected.Contains(val);
            item.Selected = isSel;
            if (isSel) selectedTexts.Add(item.Text);
        }
        // This joined format is the same as SyncDropDownTextFromListBox produces, so both paths
        // show identical dropdown text.
        return string.Join("; ", selectedTexts);
    }

    /// <summary>
    /// Finds the list box inside the dropdown by ID, selects the values and mirrors the selected
    /// texts into the dropdown's Text. A missing list box gives an empty Text.
    /// </summary>
    public void SetValuesToDevExpressListBox(ASPxDropDownEdit dropDownEdit, string listBoxName, string valuesSelected)
    {
        // The cast throws if the control found under that ID is not an ASPxListBox.
        ASPxListBox lb = (ASPxListBox)dropDownEdit.FindControl(listBoxName);
        string selectedItems = SetValuesToDevExpressListBox(lb, valuesSelected);
        // The text is display only. The selected values stay on the list box items.
        dropDownEdit.Text = selectedItems;
    }

    // ----------------- ListBox (por nome) -----------------
    public static string GetDropDownSelectedValues(ASPxDropDownEdit dropDownEdit, string listBoxName, string delimiter = ";")
    {
        // Returns the selected values of the named list box joined with the delimiter, ";" by
        // default and without the space used for display text.
        var lb = (ASPxListBox)dropDownEdit.FindControl(listBoxName);
        return GetListBoxSelectedValues(lb, delimiter);
    }

    // Genérico (Guid/Int/string/enum/bool/datetime)
    public static List<T> GetDropDownSelectedValues<T>(ASPxDropDownEdit dropDownEdit, string listBoxName)
    {
        // Typed variant: each selected value is converted through ConvertValue, so a value that
        // cannot be converted throws.
        var lb = (ASPxListBox)dropDownEdit.FindControl(listBoxName);
        return GetListBoxSelectedValues<T>(lb);
    }

    // ----------------- ListBox direto -----------------
    public static string GetListBoxSelectedValues(ASPxListBox listBox, string delimiter = ";")
    {
        // A missing list box gives an empty string instead of throwing.
        if (listBox == null) return string.Empty;

        // Null values become empty strings, so a null value between "a" and "b" gives "a;;b".
        var values = listBox.SelectedValues
            .Cast<object>()
            .Select(x => x?.ToString() ?? string.Empty)
            .ToList();

        // Values are joined in the order of SelectedValues.
        return string.Join(delimiter, values);
    }

    /// <summary>
    /// Converts each selected value to T. A missing list box gives an empty list.
    /// </summary>
    public static List<T> GetListBoxSelectedValues<T>(ASPxListBox listBox)
    {
        // A new empty list is returned, so callers can add to it.
        if (listBox == null) return new List<T>();

        var raw = listBox.SelectedValues.Cast<object>();
        var results = new List<T>();

        // A null value becomes default(T), such as Guid.Empty or 0, and is still added, so the
        // count matches the selection.
        foreach (var o in raw)
            results.Add(ConvertValue<T>(o));

        return results;
    }

    // Conversão segura (Guid, int, bool, enum, DateTime, string...)
    private static T ConvertValue<T>(object value)
    {
        // Converts one list value to T. Special cases come first, and Convert.ChangeType handles
        // the rest.
        if (value == null) return default;

        // The type is compared exactly, so Nullable<int> or Nullable<Guid> skip the int and Guid
        // branches and reach Convert.ChangeType, which does not convert to nullable types.
        var t = typeof(T);
        if (t == typeof(string))
            return (T)(object)value.ToString();

        // All parsing below works on the value's string form, so a boxed Guid or int round-trips
        // through ToString.
        string text = value.ToString();

        if (t == typeof(Guid))
            return (T)(object)Guid.Parse(text);

        // Enum.Parse ignores case here and also accepts the numeric form, so both "Employee" and
        // "1" are accepted as text.
        if (t.IsEnum)
            return (T)Enum.Parse(t, text, ignoreCase: true);

        // Dates and numbers are parsed with the invariant culture, so the stored values must be in
        // that format and not in the page's current culture.
        if (t == typeof(DateTime))
            return (T)(object)DateTime.Parse(text, CultureInfo.InvariantCulture);

        if (t == typeof(bool))
            return (T)(object)bool.Parse(text);

        if (t == typeof(int))
            return (T)(object)int.Parse(text, CultureInfo.InvariantCulture);

        if (t == typeof(long))
            return (T)(object)long.Parse(text, CultureInfo.InvariantCulture);

        if (t == typeof(decimal))
            return (T)(object)decimal.Parse(text, CultureInfo.InvariantCulture);

        if (t == typeof(double))
            return (T)(object)double.Parse(text, CultureInfo.InvariantCulture);

        if (t == typeof(float))
            return (T)(object)float.Parse(text, CultureInfo.InvariantCulture);

        // fallback – tenta Convert
        return (T)Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
    }

    // Atualiza o Text do DropDown a partir dos itens selecionados do ListBox
    public static void SyncDropDownTextFromListBox(ASPxDropDownEdit dropDownEdit, string listBoxName)
    {
        // Rebuilds the dropdown text from the list box's current selection, for use after the
        // selection changes on the server.
        var lb = (ASPxListBox)dropDownEdit.FindControl(listBoxName);
        // A missing list box clears the text instead of keeping stale text.
        if (lb == null) { dropDownEdit.Text = string.Empty; return; }

        // Item order is kept, so texts appear in list order rather than in the order they were
        // selected.
        var texts = lb.Items
            .Cast<ListEditItem>()
            .Where(x => x.Selected)
            .Select(x => x.Text);

        // Uses the same "; " separator as SetValuesToDevExpressListBox.
        dropDownEdit.Text = string.Join("; ", texts);
    }

}
