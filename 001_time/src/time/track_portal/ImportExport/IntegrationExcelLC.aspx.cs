/*
 * Imports employees from an uploaded Excel workbook into the time-tracking database. The user
 * uploads a file, then presses Consult, then ticks rows in the grid and presses Import. The upload
 * handler saves the file and keeps its path in session. The Consult handler reads the first
 * worksheet with ExcelDataReader into a session-held DataTable and builds the grid columns from
 * it. The Import handler checks licence limits, then walks the selected grid rows and either
 * updates an existing employee matched by number or inserts a new one. It also attaches card, QR
 * code and aptitude exam data, then writes a multilingual system audit entry.
 */
using System;
using System.Data;
using System.Threading;
using time.track.logic;
using static time.track.utils.Shared;
using System.IO;
using System.Linq;
using DevExpress.Web;
using ExcelDataReader;
using time.track.logic.Resources.Localization;
using QRCoder;

namespace time.track_portal.ImportExport
{
    public partial class IntegrationExcelLC : BasePageExtended
    {
        /// <summary>
        /// Holds the worksheet read by the Consult handler in session, so the table survives
        /// postbacks and callbacks. Page_Load rebinds the grid from it, and the Import handler
        /// reads its column count to decide which optional columns exist.
        /// </summary>
        public DataTable dtExcelLC
        {
            get { return GetSessionValue<DataTable>("dtExcelLC"); }
            set { SetSessionValue("dtExcelLC", value); }
        }
        /// <summary>
        /// Full server path of the last uploaded workbook, kept in session. The upload handler sets
        /// it and the Consult handler reads it. It is null until a file has been uploaded in this
        /// session.
        /// </summary>
        public string IntegrationExcelLCFileName
        {
            get { return GetSessionValue<string>("IntegrationExcelLCFileName"); }
            set { SetSessionValue("IntegrationExcelLCFileName", value); }
        }

        /// <summary>
        /// Runs before the button handlers on every request, so the grid is already bound to the
        /// session table when ButtonImport_Click reads selection and rows by visible index.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The module flag is true when running in the cloud or when the licence enables the
            // exportation module. Because of the null-conditional operators, a null TimeTrackLogic
            // or licence yields false. When access is refused, nothing else on the page is set up.
            if (!ValidateUserAccess(module: TimeTrackLogic?.IsCloud() == true || TimeTrackLogic?.fLicence?.ModuleExportation == true))
                return;

            loadLanguageResources();

            // The first plain GET records a page-view audit and prepares the temporary folder used
            // by the upload handler. Postbacks and callbacks skip this and rebind the grid
            // instead.
            if (!IsCallback && !IsPostBack)
            {
                AddViewPageAudit("Microsoft Excel LC");
                UpdateTempPath();
            } else
            {
                // The grid keeps no data between requests, so it is rebound from session on each
                // postback. KeyFieldName "id" must match the random key column added by the
                // Consult handler, or row selection could not be tracked across requests.
                if (dtExcelLC != null)
                {
                    ASPxGridView1.KeyFieldName = "id";
                    ASPxGridView1.DataSource = dtExcelLC;
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataBind();
                }
            }
        }
        /// <summary>
        /// Sets breadcrumb, active menu entries and captions; the header text is a fixed "Excel"
        /// while the import button uses the localized resource.
        /// </summary>
        private void loadLanguageResources()
        {
            UpdateBreadcrumbText(Resx.ImportExport, "Excel");
            SetActiveMenuItems("ParentImportExport", "MicrosoftExcelLC");
            PageHeaderLabel.Text = "Excel";
            ButtonImport.Text = Resx.Import;
        }
        /// <summary>
        /// Imports the selected rows. Sheet column 1 is the employee number and column 2 the name;
        /// later columns are optional and read only when the table is wide enough. Existing numbers
        /// are updated only when the update checkbox is ticked and the stored employee is enabled.
        /// Unknown numbers are inserted only when the add checkbox is ticked. Any exception not
        /// caught by an inner handler stops the remaining rows. Rows already written by earlier
        /// iterations are not undone here.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // The read table keeps the sheet's header as its first row. A table with only that
            // row, or none, has nothing to import. For example, a header plus one data row gives
            // Rows.Count 2, which passes this check.
            if (dtExcelLC == null || dtExcelLC.Rows.Count <= 1)
            {
                ShowAlertBox(Resx.NoUsersToImportPlease, type: "Error");
                return;
            }
            try
            {
                // Selection.Count sizes the array. The loop then fills it with the visible row
                // indices of the selected rows, in grid order, stopping once the array is full.
                int[] selectedItemsIndex = new int[ASPxGridView1.Selection.Count];
                int selectedItemCount = 0;
                for (int i = 0; i < ASPxGridView1.VisibleRowCount; i++)
                {
                    if (ASPxGridView1.Selection.IsRowSelected(i) && selectedItemsIndex.Length > selectedItemCount)
                    {
                        selectedItemsIndex[selectedItemCount] = i;
                        selectedItemCount += 1;
                    }
                }
                if (TimeTrackLogic.IsCloud())
                {
                    DataTable dtUsersGlobal = TimeTrackLogic.Logic.DbMethods.GetAllUsersEnable();
                    int countEmployees = dtUsersGlobal.Rows.Count;
                }
                // The licence check runs only when adding is enabled, since updates do not raise
                // the employee count.
                if (ASPxCheckBoxAddEmployee.Checked)
                {
                    int countNewEmployees = 0;
                    if (selectedItemsIndex.Length > 0)
                    {
                        // Loads the employees used to decide which selected rows would be new. In
                        // this pre-count, the number comes from sheet column 0 and a row counts
                        // only when column 1 is non-empty and the number is not already present.
                        DataTable dtEmployees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails("4a4ba34f-3395-4544-843c-db227dd9c1fb", true, false);
                        Log.Debug("Check employees limit");
                        foreach (int i in selectedItemsIndex)
                        {
                            DataRow dr = ASPxGridView1.GetDataRow(i);
                            int number = -1;
                            if (int.TryParse(dr[0].ToString(), out number))
                            {
                                if (dr[1].ToString() != "")
                                { 
                                    // Because number is a parsed int, the filter expression is
                                    // plain digits inside quotes. An empty result means this
                                    // number would create a new employee.
                                    DataRow[] result = dtEmployees.Select(string.Format("number = '{0}'", number));
                                    if (result.Length == 0)
                                    {
                                        countNewEmployees += 1;
                                    }
                                }
                            }
                        }
                    }
                    // Strictly greater-than. With 95 employees and a limit of 100, five new rows
                    // give 100 and pass, while six give 101 and stop the import with a warning
                    // before any row is written.
                    if (TimeTrackLogic.Logic.DbMethods.getEmployeesCount()+ countNewEmployees > TimeTrackLogic.fLicence.UsersLimit)
                    {
                        ShowAlertBox(string.Format(Resx.YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesOrContactTheSupplier, TimeTrackLogic.Logic.Parameters.TimeTrackPermitions.AppVersionName, TimeTrackLogic.fLicence.UsersLimit), type: "Warning", location: "IntegrationExcelLC.aspx");
                        return;
                    }
                    // The cloud check counts users across the whole database and uses
                    // greater-or-equal. With 95 users and a limit of 100, five new rows give 100,
                    // and that is already refused.
                    if (TimeTrackLogic.IsCloud())
                    {
                        int currentUsersCloud = TimeTrackLogic.Logic.DbMethods.GetNumberOfUsersCloud();
                        if (currentUsersCloud + countNewEmployees >= TimeTrackLogic.fLicence.UsersLimitCloud)
                        {
                            Log.Debug(string.Format("Current users in all database: {0}. Licence limit: {1}", currentUsersCloud, TimeTrackLogic.fLicence.UsersLimitCloud));
                            ShowAlertBox(Resx.YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesOrContactTheSupplier, type: "Error", location: "IntegrationExcelLC.aspx");
                            return;
                        }
                    }
                }
                // The audit entry and the success alert are inside this block, so pressing Import
                // with nothing selected shows no message at all.
                if (selectedItemsIndex.Length > 0)
                {
                    Log.Debug("Proccess excel file");
                    foreach (int selectedItemIndex in selectedItemsIndex)
                    {
                        if (selectedItemIndex != -1)
                        {
                            DataRow dr = ASPxGridView1.GetDataRow(selectedItemIndex);
                            int number = -1;
                            // Rows whose column 1 is not an integer, such as the header row if it
                            // is selected, or whose column 2 name is empty are skipped silently.
                            if (int.TryParse(dr[1].ToString(), out number))
                            {
                                if (dr[2].ToString() != "")
                                {
                                    // now is captured once per row. Several defaults below are
                                    // derived from it, and the update path compares against the
                                    // same expressions. For example, dateBirth starts as now minus
                                    // one year, and the comparison with now.AddYears(-1) is
                                    // exactly equal only while the sheet left it unchanged.
                                    DateTime now = DateTime.Now;
                                    Log.Debug("Process number: " + number.ToString());

                                    string name = dr[2].ToString();
                                    // These defaults double as "not supplied" markers. In the
                                    // update path, every field still equal to its default is
                                    // replaced by the stored value. The default literals and the
                                    // comparisons further down must therefore stay identical, or
                                    // stored data would be overwritten with defaults.
                                    DateTime dateBirth = now.AddYears(-1);
                                    DateTime dateJoin = now;
                                    DateTime exitDate = new DateTime(2100, 12, 31);
                                    int gender = 0;
                                    int maritalStatus = 0;
                                    string department = "623e6c22-5f51-469d-851e-818b95d5bf33";
                                    bool isDepartmentClient = false;
                                    string idNumber = "";
                                    DateTime idNumberEmissionDate = now.AddYears(5);
                                    string nif = "";
                                    string socialSecNumber = "";
                                    string passportNumber = "";
                                    string rhnumber = "";
                                    string nib = "";
                                    string address = "";
                                    string town = "34e64f4f-07a3-4723-a660-27a1eef32f0d";
                                    string postal = "";
                                    string nationality = "56a231af-85fe-4511-aca6-8a823a0ee22a";
                                    string homePhone = "";
                                    string mobilePhone = "";
                                    string emailPersonal = "";
                                    string phone = "";
                                    string mobile = "";
                                    string emailCompany = "";
                                    bool status = true;
                                    string deviceUserName = name;
                                    string qrcode = "";
                                    var emergencyName1 = "";
                                    var emergencyContact1 = "";
                                    var workTown = "34e64f4f-07a3-4723-a660-27a1eef32f0d";
                                    DateTime publicFunctionJoinDate = new DateTime(1900, 1, 1);
                                    string professionalSituation = "";
                                    string professionalSituationNumber = "";
                                    string aptitudeExam = "";
                                    DateTime aptitudeExamDateEmission = new DateTime(1900, 1, 1);
                                    DateTime aptitudeExamExpire = new DateTime(1900, 1, 1);
                                    string externalNumber = "";
                                    string extraInfo = "";
                                    DateTime extraDate1 = new DateTime(1900, 1, 1);
                                    DateTime extraDate2 = new DateTime(1900, 1, 1);
                                    DateTime endDate = new DateTime(2100, 12, 31);

                                    // Column 5 may hold a department GUID, taken as is, or a
                                    // department name looked up with trimmed text. A lookup result
                                    // of "-1" means no match and keeps the default. Only a
                                    // successful name match sets isDepartmentClient, which later
                                    // stops the stored department from replacing it.
                                    if (dtExcelLC.Columns.Count > 5 && dr[5].ToString() != "")
                                    {
                                        if (Guid.TryParse(dr[5].ToString(), out Guid guid))
                                        {
                                            department = guid.ToString();
                                        }
                                        else
                                        {
                                            string iddepartment = TimeTrackLogic.Logic.DbMethods.GetDepartmentByName(dr[5].ToString().Trim());
                                            if (iddepartment != "-1")
                                            {
                                                department = iddepartment;
                                                isDepartmentClient = true;
                                            }
                                        }
                                    }
                                    // The same column 5 value is also kept as the external number
                                    // passed to both the update and the insert calls.
                                    if (dtExcelLC.Columns.Count > 5)
                                    {
                                        if (dr[5] != null && dr[5].ToString() != "")
                                        {
                                            externalNumber = dr[5].ToString();
                                        }
                                    }
                                    // Each date column is converted with Convert.ToDateTime using
                                    // the server culture. A value that cannot be converted is
                                    // swallowed and the default stays, so a bad date never stops
                                    // the row. The same pattern repeats for columns 7, 10, 11, 15,
                                    // 21 and 22.
                                    if (dtExcelLC.Columns.Count > 6)
                                    {
                                        if (dr[6].ToString() != "")
                                        {
                                            try
                                            {
                                                dateJoin = Convert.ToDateTime(dr[6]);
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 7)
                                    {
                                        if (dr[7] != null && dr[7].ToString() != "")
                                        {
                                            try
                                            {
                                                exitDate = Convert.ToDateTime(dr[7]);
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 9)
                                    {
                                        if (dr[9] != null && dr[9].ToString() != "")
                                        {
                                            idNumber = dr[9].ToString();
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 10)
                                    {
                                        if (dr[10].ToString() != "")
                                        {
                                            try
                                            {
                                                idNumberEmissionDate = Convert.ToDateTime(dr[10]);
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 11)
                                    {
                                        if (dr[11].ToString() != "")
                                        {
                                            try
                                            {
                                                dateBirth = Convert.ToDateTime(dr[11]);
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                    // Column 13 may hold a nationality GUID or a name. For a name,
                                    // the first matching row's idNationality is used; no match
                                    // leaves the default GUID, which the update path then treats
                                    // as "not supplied".
                                    if (dtExcelLC.Columns.Count > 13)
                                    {
                                        if (dr[13].ToString() != "")
                                        {
                                            //nationality
                                            if (Guid.TryParse(dr[13].ToString(), out Guid guidNationality))
                                            {
                                                nationality = guidNationality.ToString();
                                            }
                                            else
                                            {
                                                DataTable dtNationality = TimeTrackLogic.Logic.DbMethods.getNationalitiesByName(dr[13].ToString());
                                                if (dtNationality != null)
                                                {
                                                    if (dtNationality.Rows.Count > 0)
                                                    {
                                                        nationality = dtNationality.Rows[0]["idNationality"].ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The Columns.Count checks include the "id" key column
                                    // appended after reading. For a sheet with exactly 15 columns,
                                    // index 15 is that random key, whose conversion fails and
                                    // leaves the end-date default in place.
                                    if (dtExcelLC.Columns.Count > 15)
                                    {
                                        if (dr[15].ToString() != "")
                                        {
                                            try
                                            {
                                                endDate = Convert.ToDateTime(dr[15]);
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 16)
                                    {
                                        if (dr[16] != null && dr[16].ToString() != "")
                                        {
                                            socialSecNumber = dr[16].ToString();
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 17)
                                    {
                                        if (dr[17] != null && dr[17].ToString() != "")
                                        {
                                            nif = dr[17].ToString();
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 18)
                                    {
                                        if (dr[18] != null && dr[18].ToString() != "")
                                        {
                                            emergencyName1 = dr[18].ToString();
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 19)
                                    {
                                        if (dr[19] != null && dr[19].ToString() != "")
                                        {
                                            emergencyContact1 = dr[19].ToString();
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 20)
                                    {
                                        if (dr[20] != null && dr[20].ToString() != "")
                                        {
                                            aptitudeExam = dr[20].ToString();
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 21)
                                    {
                                        if (dr[21] != null && dr[21].ToString() != "")
                                        {
                                            try
                                            {
                                                aptitudeExamDateEmission = Convert.ToDateTime(dr[21]);
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                    if (dtExcelLC.Columns.Count > 22)
                                    {
                                        if (dr[22] != null && dr[22].ToString() != "")
                                        {
                                            try
                                            {
                                                aptitudeExamExpire = Convert.ToDateTime(dr[22]);
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }

                                    // Card number from column 25 and QR text from column 26. Both
                                    // are applied after the employee is saved, because they need
                                    // the employee's id.
                                    string cardNumber = "";
                                    if (dtExcelLC.Columns.Count > 25)
                                    {
                                        if (dr[25].ToString() != "")
                                        {
                                            cardNumber = dr[25].ToString();
                                        }
                                    }

                                    if (dtExcelLC.Columns.Count > 26)
                                    {
                                        if (dr[26] != null && dr[26].ToString() != "")
                                        {
                                            qrcode = dr[26].ToString();
                                        }
                                    }
                                    // Looks the employee up by the number from column 1. A
                                    // non-empty result selects the update path; an empty result
                                    // selects the insert path. A null result skips the row
                                    // entirely.
                                    DataTable dtEmployeeNumber = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(number, true, true);
                                    if (dtEmployeeNumber != null)
                                    {
                                        if (dtEmployeeNumber.Rows.Count > 0)
                                        {
                                            if (ASPxCheckBoxUpdateEmployees.Checked)
                                            {
                                                // A disabled stored employee is left untouched even
                                                // when updating is enabled.
                                                if (Convert.ToBoolean(dtEmployeeNumber.Rows[0]["enable"]))
                                                {
                                                    string idEmployee = dtEmployeeNumber.Rows[0]["idEmployees"].ToString();
                                                    Log.Debug("Number exists, Update employee");
                                                    // dependenceNumber and disability fall back to 0
                                                    // when the stored value is empty or cannot be
                                                    // converted, instead of failing the row.
                                                    int dependenceNumber = 0;
                                                    try
                                                    {
                                                        if (dtEmployeeNumber.Rows[0]["dependenceNumber"] != null && dtEmployeeNumber.Rows[0]["dependenceNumber"].ToString() != "")
                                                        {
                                                            dependenceNumber = Convert.ToInt32(dtEmployeeNumber.Rows[0]["dependenceNumber"]);
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    // Each field the sheet did not supply is refilled
                                                    // from the stored row. Date fields are refilled only
                                                    // when the stored text is non-empty, so a missing
                                                    // stored date keeps the default.
                                                    if (dateBirth == now.AddYears(-1) && dtEmployeeNumber.Rows[0]["dateBirth"].ToString() != "")
                                                        dateBirth = Convert.ToDateTime(dtEmployeeNumber.Rows[0]["dateBirth"]);
                                                    if (dateJoin == now && dtEmployeeNumber.Rows[0]["joinDate"].ToString() != "")
                                                        dateJoin = Convert.ToDateTime(dtEmployeeNumber.Rows[0]["joinDate"]);
                                                    // gender starts at 0 and no sheet column sets it, so
                                                    // on update it is always taken from the stored row.
                                                    // Convert.ToInt32 throws on a database null, which
                                                    // would reach the outer catch.
                                                    if (gender == 0)
                                                        gender = Convert.ToInt32(dtEmployeeNumber.Rows[0]["gender"]);
                                                    int disability = 0;
                                                    try
                                                    {
                                                        if (dtEmployeeNumber.Rows[0]["deficiency"] != null && dtEmployeeNumber.Rows[0]["deficiency"].ToString() != "")
                                                        {
                                                            disability = Convert.ToInt32(dtEmployeeNumber.Rows[0]["deficiency"]);
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }

                                                    // For id number and fiscal number, "-1" in the sheet
                                                    // is treated the same as empty and replaced with the
                                                    // stored value.
                                                    if (idNumber == "-1" || idNumber == "")
                                                    {
                                                        idNumber = dtEmployeeNumber.Rows[0]["identityTicket"].ToString();
                                                    }

                                                    if (idNumberEmissionDate == now.AddYears(5) && dtEmployeeNumber.Rows[0]["identityTicketDate"].ToString() != "")
                                                        idNumberEmissionDate = Convert.ToDateTime(dtEmployeeNumber.Rows[0]["identityTicketDate"]);
                                                    if (nif == "-1" || nif == "")
                                                    {
                                                        nif = dtEmployeeNumber.Rows[0]["fiscalNumber"].ToString();
                                                    }
                                                    if (socialSecNumber == "")
                                                        socialSecNumber = dtEmployeeNumber.Rows[0]["socialSecurity"].ToString();
                                                    if (passportNumber == "")
                                                        passportNumber = dtEmployeeNumber.Rows[0]["passportNumber"].ToString();
                                                    if (rhnumber == "")
                                                        rhnumber = dtEmployeeNumber.Rows[0]["rhEmployeeNumber"].ToString();
                                                    if (nib == "")
                                                        nib = dtEmployeeNumber.Rows[0]["nib"].ToString();
                                                    if (address == "")
                                                        address = dtEmployeeNumber.Rows[0]["address"].ToString();
                                                    if (postal == "")
                                                        postal = dtEmployeeNumber.Rows[0]["postalCode"].ToString();

                                                    // Town and nationality are compared with their
                                                    // default GUIDs, not with empty, because those
                                                    // defaults are what the sheet-free path leaves in
                                                    // place.
                                                    if (town == "34e64f4f-07a3-4723-a660-27a1eef32f0d")
                                                        town = dtEmployeeNumber.Rows[0]["idCity"].ToString();
                                                    if (nationality == "56a231af-85fe-4511-aca6-8a823a0ee22a")
                                                        nationality = dtEmployeeNumber.Rows[0]["nationality"].ToString();
                                                    if (homePhone == "")
                                                        homePhone = dtEmployeeNumber.Rows[0]["personalHousePhone"].ToString();
                                                    if (mobilePhone == "")
                                                        mobilePhone = dtEmployeeNumber.Rows[0]["personalMobilePhone"].ToString();
                                                    if (emailPersonal == "")
                                                        emailPersonal = dtEmployeeNumber.Rows[0]["personalEmail"].ToString();
                                                    if (phone == "")
                                                        phone = dtEmployeeNumber.Rows[0]["companyPhone"].ToString();
                                                    if (mobile == "")
                                                        mobile = dtEmployeeNumber.Rows[0]["companyMobilePhone"].ToString();
                                                    if (emailCompany == "")
                                                        emailCompany = dtEmployeeNumber.Rows[0]["companyEmail"].ToString();


                                                    // deviceUserName starts equal to name, so on update
                                                    // it is always replaced by the stored device name.
                                                    // The 10-character cut is applied only in the insert
                                                    // path.
                                                    if (deviceUserName == "" || deviceUserName == name)
                                                        deviceUserName = dtEmployeeNumber.Rows[0]["deviceName"].ToString();
                                                    // The stored nib2, nib3 and nib4 values are passed
                                                    // through unchanged as movementNumbers, employeeRF
                                                    // and badge.
                                                    var movementNumbers = dtEmployeeNumber.Rows[0]["nib2"].ToString();
                                                    var employeeRF = dtEmployeeNumber.Rows[0]["nib3"].ToString();
                                                    if(maritalStatus == -1)
                                                    {
                                                        try
                                                        {
                                                            maritalStatus = Convert.ToInt32(dtEmployeeNumber.Rows[0]["maritalStatus"]);
                                                        }
                                                        catch { }
                                                    }


                                                    var badge = dtEmployeeNumber.Rows[0]["nib4"].ToString();

                                                    // Both holiday and extra-hour flags start from the
                                                    // global parameter and take the stored per-employee
                                                    // value when present. On a conversion error they
                                                    // fall back to the parameter again.
                                                    var ignoreHolidays = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays;
                                                    try
                                                    {
                                                        if (dtEmployeeNumber.Rows[0]["ignoreHolidays"] != null && dtEmployeeNumber.Rows[0]["ignoreHolidays"].ToString() != "")
                                                        {
                                                            ignoreHolidays = Convert.ToBoolean(dtEmployeeNumber.Rows[0]["ignoreHolidays"]);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        ignoreHolidays = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays;
                                                    }

                                                    if (workTown == "34e64f4f-07a3-4723-a660-27a1eef32f0d")
                                                        workTown = dtEmployeeNumber.Rows[0]["workCity"].ToString();

                                                    if (publicFunctionJoinDate == new DateTime(1900, 1, 1) && dtEmployeeNumber.Rows[0]["publicFunctionJoinDate"].ToString() != "")
                                                        publicFunctionJoinDate = Convert.ToDateTime(dtEmployeeNumber.Rows[0]["publicFunctionJoinDate"]);

                                                    if (professionalSituation == "")
                                                        professionalSituation = dtEmployeeNumber.Rows[0]["professionalSituation"].ToString();

                                                    if (professionalSituationNumber == "")
                                                        professionalSituationNumber = dtEmployeeNumber.Rows[0]["numberProfessionalSituation"].ToString();

                                                    bool ignoreExtraHours = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours;
                                                    try
                                                    {
                                                        if (dtEmployeeNumber.Rows[0]["ignoreExtraHours"] != null && dtEmployeeNumber.Rows[0]["ignoreExtraHours"].ToString() != "")
                                                        {
                                                            ignoreExtraHours = Convert.ToBoolean(dtEmployeeNumber.Rows[0]["ignoreExtraHours"]);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        ignoreExtraHours = TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours;
                                                    }

                                                    if (exitDate == new DateTime(2100, 12, 31) && dtEmployeeNumber.Rows[0]["exitDate"].ToString() != "")
                                                        exitDate = Convert.ToDateTime(dtEmployeeNumber.Rows[0]["exitDate"]);

                                                    // The stored department replaces the default only
                                                    // when the sheet gave neither a GUID nor a matched
                                                    // name.
                                                    if (!isDepartmentClient && department == "623e6c22-5f51-469d-851e-818b95d5bf33")
                                                        department = dtEmployeeNumber.Rows[0]["idDepartment"].ToString();

                                                    // Updates the existing employee, identified by the
                                                    // stored idEmployees. Sheet-derived or merged values
                                                    // go in their slots, and every other slot is copied
                                                    // from the stored row, such as password, photo,
                                                    // profile and second emergency contact. Several
                                                    // stored columns go through Convert.ToInt32 or
                                                    // Convert.ToBoolean; a database null in any of them
                                                    // throws and ends the whole import through the outer
                                                    // catch. The trailing literal flags are fixed for
                                                    // every imported row.
                                                    string resultEmployee = TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(number, name, gender, disability, dateBirth, department, nif, idNumber, idNumberEmissionDate, dtEmployeeNumber.Rows[0]["identityTicketCity"].ToString(),
                                                        passportNumber, dtEmployeeNumber.Rows[0]["passportCountry"].ToString(),
                                                        dateJoin, nationality, address, postal, mobile, town, dtEmployeeNumber.Rows[0]["country"].ToString(), homePhone,
                                                        mobilePhone, emailPersonal, phone, emailCompany, dtEmployeeNumber.Rows[0]["password"].ToString(),
                                                        dtEmployeeNumber.Rows[0]["photo"].ToString(), dtEmployeeNumber.Rows[0]["emergencyName1"].ToString(), dtEmployeeNumber.Rows[0]["emergencyPhone1"].ToString(),
                                                        dtEmployeeNumber.Rows[0]["emergencyName2"].ToString(), dtEmployeeNumber.Rows[0]["emergencyPhone2"].ToString(), dtEmployeeNumber.Rows[0]["bloodType"].ToString(),
                                                        status, dtEmployeeNumber.Rows[0]["notes"].ToString(), dtEmployeeNumber.Rows[0]["idEmployees"].ToString(), false,
                                                        dtEmployeeNumber.Rows[0]["idProfile"].ToString(), socialSecNumber, dtEmployeeNumber.Rows[0]["idAcademicDegree"].ToString(),
                                                        dtEmployeeNumber.Rows[0]["workType"].ToString(), deviceUserName, Convert.ToInt32(dtEmployeeNumber.Rows[0]["devicePrivilege"]),
                                                        dtEmployeeNumber.Rows[0]["minWeekHours"].ToString(), rhnumber, dtEmployeeNumber.Rows[0]["activeDirName"].ToString(),
                                                        Convert.ToInt32(dtEmployeeNumber.Rows[0]["hoursPackage"]), maritalStatus, dtEmployeeNumber.Rows[0]["vigilantNumber"].ToString(), nib,
                                                        Convert.ToInt32(dtEmployeeNumber.Rows[0]["typeID1"]), Convert.ToInt32(dtEmployeeNumber.Rows[0]["typeID2"]), dependenceNumber,
                                                        dtEmployeeNumber.Rows[0]["initials"].ToString(), Convert.ToInt32(dtEmployeeNumber.Rows[0]["removeLunchHour"]), dtEmployeeNumber.Rows[0]["price"].ToString(),
                                                        Convert.ToInt32(dtEmployeeNumber.Rows[0]["removeLunchHourWithoutMoviments"]), movementNumbers, employeeRF, badge, workTown, ignoreHolidays,
                                                        publicFunctionJoinDate, professionalSituation, professionalSituationNumber, ignoreExtraHours, false,
                                                        0, 0, 0, false, false, "", true, true, dtEmployeeNumber.Rows[0]["companyNumber"].ToString(),
                                                        "623e6c22-5f51-469d-851e-818b95d5bf32",
                                                        dtEmployeeNumber.Rows[0]["pharmaceuticalAssociationRegistrationNumber"].ToString(),
                                                        dtEmployeeNumber.Rows[0]["pharmaceuticalAssociationProfessionalCard"].ToString(), extraInfo,
                                                        emergencyName1, emergencyContact1, extraDate1, extraDate2, exitDate, endDate,
                                                        different2TypeExtraHours: Convert.ToBoolean(dtEmployeeNumber.Rows[0]["differentTypeExtraHours"]),
                                                        dislocated: Convert.ToBoolean(dtEmployeeNumber.Rows[0]["dislocated"]),
                                                        measure: dtEmployeeNumber.Rows[0]["measure"].ToString(),
                                                        measureDescription: dtEmployeeNumber.Rows[0]["measureDescription"].ToString(),
                                                        humanResourcesArea: dtEmployeeNumber.Rows[0]["humanResourcesArea"].ToString(),
                                                        humanResourcesAreaDescription: dtEmployeeNumber.Rows[0]["humanResourcesAreaDescription"].ToString(),
                                                        humanResourcesSubarea: dtEmployeeNumber.Rows[0]["humanResourcesSubarea"].ToString(),
                                                        humanResourcesSubareaDescription: dtEmployeeNumber.Rows[0]["humanResourcesSubareaDescription"].ToString(),
                                                        employeeGroup: dtEmployeeNumber.Rows[0]["employeeGroup"].ToString(),
                                                        employeeGroupDescription: dtEmployeeNumber.Rows[0]["employeeGroupDescription"].ToString(),
                                                        employeeSubgroup: dtEmployeeNumber.Rows[0]["employeeSubgroup"].ToString(),
                                                        employeeSubgroupDescription: dtEmployeeNumber.Rows[0]["employeeSubgroupDescription"].ToString(),
                                                        processingArea: dtEmployeeNumber.Rows[0]["processingArea"].ToString(),
                                                        processingAreaDescription: dtEmployeeNumber.Rows[0]["processingAreaDescription"].ToString(),
                                                        position: dtEmployeeNumber.Rows[0]["position"].ToString(),
                                                        positionDescription: dtEmployeeNumber.Rows[0]["positionDescription"].ToString(),
                                                        profession: dtEmployeeNumber.Rows[0]["profession"].ToString(),
                                                        professionDescription: dtEmployeeNumber.Rows[0]["professionDescription"].ToString(),
                                                        isPensioner: Convert.ToBoolean(dtEmployeeNumber.Rows[0]["isPensioner"]),
                                                        isDeceased: Convert.ToBoolean(dtEmployeeNumber.Rows[0]["isDeceased"]),
                                                        externalSync: true,
                                                        agtConfig: "",
                                                        compensation: true,
                                                        expatriate: true,
                                                        externalNumberShowInImports: externalNumber
                                                        );

                                                    // Card failures are logged and contained, so one bad
                                                    // card does not stop the remaining rows. A return of
                                                    // -1 from the card methods is treated as failure.
                                                    if (cardNumber != "")
                                                    {
                                                        try
                                                        {
                                                            DataTable dtCards = TimeTrackLogic.Logic.DbMethods.GetEmployeeRfidCards(dtEmployeeNumber.Rows[0]["idEmployees"].ToString(), false);
                                                            if (dtCards != null && dtCards.Rows.Count > 0)
                                                            {
                                                                // When the employee already has cards, only the
                                                                // first returned card gets the new number. Otherwise
                                                                // a new card is added.
                                                                if (TimeTrackLogic.Logic.DbMethods.UpdateRfidCard(dtCards.Rows[0]["idRfidCards"].ToString(), cardNumber, true, "0") == -1)
                                                                {
                                                                    Log.Error("Error updating card to employee");
                                                                }
                                                            }
                                                            else if (TimeTrackLogic.Logic.DbMethods.addRfidCards(dtEmployeeNumber.Rows[0]["idEmployees"].ToString(), cardNumber, true, "") == -1)
                                                            {
                                                                Log.Error("Error adding card to employee");
                                                            }
                                                        }
                                                        catch (Exception exCard)
                                                        {
                                                            Log.Error("Error processing card number", exCard);
                                                        }
                                                    }
                                                    // The QR code text is rendered with QRCoder at
                                                    // error-correction level Q, and GetGraphic(8) draws
                                                    // 8 pixels per module. Text and image bytes are
                                                    // stored together. Unlike the card step, an
                                                    // exception here is not caught locally and ends the
                                                    // import.
                                                    if (qrcode != "")
                                                    {
                                                        QRCodeGenerator qrGenerator = new QRCodeGenerator();
                                                        QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrcode, QRCodeGenerator.ECCLevel.Q);
                                                        QRCode qrCode = new QRCode(qrCodeData);
                                                        TimeTrackLogic.Logic.DbMethods.AddEmployeesQRCode(qrcode, Utils.Bitmap2Bytes(qrCode.GetGraphic(8)), dtEmployeeNumber.Rows[0]["idEmployees"].ToString());
                                                    }
                                                    // The exam name is matched by name and the first
                                                    // result is used. An unknown name adds nothing.
                                                    if (aptitudeExam != "")
                                                    {
                                                        DataTable dtExams = TimeTrackLogic.Logic.DbMethods.getAptitudeExamsByName(aptitudeExam);
                                                        if (dtExams != null && dtExams.Rows.Count > 0)
                                                        {
                                                            bool addExam = true;
                                                            DataTable dtEmployeeExams = TimeTrackLogic.Logic.DbMethods.getAllAptitudeExamsEmployee(dtEmployeeNumber.Rows[0]["idEmployees"].ToString());
                                                            if (dtEmployeeExams != null && dtEmployeeExams.Rows.Count > 0)
                                                            {
                                                                foreach (DataRow drEmployeeExam in dtEmployeeExams.Rows)
                                                                {
                                                                    // An existing exam record on the same calendar day
                                                                    // as the sheet's emission date is updated in place,
                                                                    // keeping its description, and the search stops. If
                                                                    // no record matches that day, a new exam record is
                                                                    // added. With no emission date in the sheet, the
                                                                    // comparison uses the default day.
                                                                    if (Convert.ToDateTime(drEmployeeExam["exameDate"].ToString()).Date == aptitudeExamDateEmission.Date)
                                                                    {

                                                                        addExam = false;
                                                                        TimeTrackLogic.Logic.DbMethods.updateEmployeeExams(drEmployeeExam["idAptitudeExamsEmployee"].ToString(), dtEmployeeNumber.Rows[0]["idEmployees"].ToString(), dtExams.Rows[0]["idAptitudeExams"].ToString(), aptitudeExamExpire, aptitudeExamDateEmission, drEmployeeExam["description"].ToString());
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            if (addExam)
                                                            {
                                                                TimeTrackLogic.Logic.DbMethods.addEmployeeAptitudeExams(dtEmployeeNumber.Rows[0]["idEmployees"].ToString(), dtExams.Rows[0]["idAptitudeExams"].ToString(), aptitudeExamExpire, aptitudeExamDateEmission);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Log.Debug("Employee is not enable, ignore update");
                                                }
                                            }
                                            else
                                            {
                                                Log.Debug("Number exists, ignore update");
                                            }
                                        }
                                        else
                                        {
                                            // Insert path for numbers not found in the database;
                                            // without the add checkbox the row is only logged.
                                            if (ASPxCheckBoxAddEmployee.Checked)
                                            {
                                                // The device user name is cut to its first 10
                                                // characters, so "Maria Santos" becomes "Maria
                                                // Sant".
                                                if (deviceUserName.Length > 10)
                                                    deviceUserName = deviceUserName.Substring(0, 10);
                                                Log.Debug("Number does not exists, insert employee");
                                                // Inserts a new employee. The "-1" id argument and
                                                // the true flag mark this as a new record. Fields
                                                // not read from the sheet get fixed GUIDs, empty
                                                // strings or zeros, and the holiday and extra-hour
                                                // flags come from the global parameters.
                                                string res = TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(number, name, gender, 0, dateBirth, department, nif, idNumber, idNumberEmissionDate, "34e64f4f-07a3-4723-a660-27a1eef32f0d", passportNumber, "45eebe60-f844-40e1-92d5-c1cc1527b450",
                                                    dateJoin, nationality, address, postal, mobile, town, "45eebe60-f844-40e1-92d5-c1cc1527b450", homePhone,
                                                    mobilePhone, emailPersonal, phone, emailCompany, "", "", "", "",
                                                    "", "", "", status, "", "-1", true, "88ef540a-3a00-4187-9cd8-89bd5877e692", socialSecNumber, "b556dbb3-1c92-41e6-a8b6-3b2ae5a4bc5c",
                                                    "", deviceUserName, 0, "", rhnumber, "", 0,
                                                    maritalStatus, "", nib, 0, 0, 0, "", 0, "0",
                                                    0, "", "", "", "34e64f4f-07a3-4723-a660-27a1eef32f0d", TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays, publicFunctionJoinDate, professionalSituation, professionalSituationNumber, TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreExtraHours, false,
                                                    0, 0, 0, false, false, "", true, true, "", "623e6c22-5f51-469d-851e-818b95d5bf32", "", "", extraInfo,
                                                        emergencyName1, emergencyContact1, extraDate1, extraDate2, exitDate, endDate, externalNumberShowInImports: externalNumber);


                                                    // Results "-1", "0", "", "-2", "-3" and "-4" are
                                                    // treated as failures. Any other value is used as
                                                    // the new employee's id for the card, QR code and
                                                    // exam steps, so these steps are skipped when
                                                    // insertion fails.
                                                    if (res != "-1" && res != "0" && res != "" && res != "-2" && res != "-3" && res != "-4")
                                                    {
                                                        if (cardNumber != "")
                                                        {
                                                            try
                                                            {
                                                                if (TimeTrackLogic.Logic.DbMethods.addRfidCards(res, cardNumber, true, "") == -1)
                                                                {
                                                                    Log.Error("Error adding card to employee");
                                                                }
                                                            }
                                                            catch (Exception exCard)
                                                            {
                                                                Log.Error("Error processing card number", exCard);
                                                            }
                                                        }
                                                        if (qrcode != "")
                                                        {
                                                            QRCodeGenerator qrGenerator = new QRCodeGenerator();
                                                            QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrcode, QRCodeGenerator.ECCLevel.Q);
                                                            QRCode qrCode = new QRCode(qrCodeData);
                                                            TimeTrackLogic.Logic.DbMethods.AddEmployeesQRCode(qrcode, Utils.Bitmap2Bytes(qrCode.GetGraphic(8)), res);
                                                        }
                                                        if (aptitudeExam != "")
                                                        {
                                                            DataTable dtExams = TimeTrackLogic.Logic.DbMethods.getAptitudeExamsByName(aptitudeExam);
                                                            if (dtExams != null && dtExams.Rows.Count > 0)
                                                            {
                                                                // A new employee has no earlier exams, so the exam
                                                                // is always added without the same-day check.
                                                                TimeTrackLogic.Logic.DbMethods.addEmployeeAptitudeExams(res, dtExams.Rows[0]["idAptitudeExams"].ToString(), aptitudeExamExpire, aptitudeExamDateEmission);
                                                            }
                                                        }
                                                    }
                                                }
                                            else
                                            {
                                                Log.Debug("Number does no exists, ignore insert");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Runs once after all selected rows, not per row, so cached employee and
                    // department data reflects the whole batch.
                    RefreshEmployeesDepartmentsData(true, false);

                    // The audit text is built in Portuguese, English, French and Spanish from the
                    // same resource key, with the source name filled in. It is recorded against
                    // the current user with the origin "Portal".
                    string auditPT = string.Format(Shared.Rm_GetString("ImportEmployeesIntegration", "PT"), "Microsoft Excel");
                    string auditEN = string.Format(Shared.Rm_GetString("ImportEmployeesIntegration", "EN"), "Microsoft Excel");
                    string auditFR = string.Format(Shared.Rm_GetString("ImportEmployeesIntegration", "FR"), "Microsoft Excel");
                    string auditES = string.Format(Shared.Rm_GetString("ImportEmployeesIntegration", "ES"), "Microsoft Excel");
                    TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", auditPT, auditEN, auditFR, auditES,
                        TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");

                    ShowAlertBox(Resx.ProcessImportCompleted, type: "Success");
                }


            }
            catch (Exception ex)
            {
                // Any uncaught failure, including a null session table reached through the column
                // checks, is logged and reported with one generic alert. Rows processed before the
                // failure remain saved.
                Log.Error("Error import users from excel", ex);
                ShowAlertBox(Resx.AnErrorOccurredImportProcessMakeSure, type: "Error");
            }
        }
        /// <summary>
        /// Saves the upload into the temporary folder prepared on first load. Path.GetFileName
        /// drops any client-side directory part. A later upload with the same name replaces the
        /// session path and writes to the same target path.
        /// </summary>
        protected void UploadControl_FileUploadComplete(object sender, DevExpress.Web.FileUploadCompleteEventArgs e)
        {
            IntegrationExcelLCFileName = tempPath + "\\" + Path.GetFileName(e.UploadedFile.FileName);
            e.UploadedFile.SaveAs(IntegrationExcelLCFileName);
        }

        /// <summary>
        /// Reads the uploaded workbook into the session table and rebuilds the grid. It also
        /// enables the import button, even when reading fails.
        /// </summary>
        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            try
            {
                ButtonImport.Enabled = true;
                Log.Debug("Process file: " + IntegrationExcelLCFileName);
                // A null file name throws here and is caught below. Any name containing ".xls"
                // passes, which already covers ".xlsx".
                if (IntegrationExcelLCFileName.Contains(".xls") || IntegrationExcelLCFileName.Contains(".xlsx"))
                {
                    using (FileStream fsSource = File.Open(IntegrationExcelLCFileName, FileMode.Open, FileAccess.ReadWrite))
                    {
                        using (var reader = ExcelReaderFactory.CreateReader(fsSource))
                        {
                            // Without a configuration, AsDataSet keeps the header as an ordinary
                            // first row and names columns Column0, Column1 and so on. The grid
                            // field names built below depend on that naming. Only the first
                            // worksheet is used.
                            var result = reader.AsDataSet();
                            if (result.Tables.Count > 0)
                            {
                                dtExcelLC = result.Tables[0];
                                // Columns are cleared so a second Consult does not stack columns
                                // from the previous file. The selection column comes first, and
                                // SelectAllCheckboxMode AllPages makes "select all" cover rows on
                                // every page.
                                ASPxGridView1.Columns.Clear();

                                GridViewCommandColumn myCheckBoxColum = new GridViewCommandColumn();
                                myCheckBoxColum.Caption = Resx.Select;
                                myCheckBoxColum.Visible = true;
                                myCheckBoxColum.ShowSelectCheckbox = true;
                                myCheckBoxColum.ShowClearFilterButton = true;
                                myCheckBoxColum.SelectAllCheckboxMode = GridViewSelectAllCheckBoxMode.AllPages;

                                ASPxGridView1.Columns.Add(myCheckBoxColum);

                                // The loop bound is read before "id" is added, so only the sheet's
                                // own columns become visible grid columns, captioned "Coluna" plus
                                // the index.
                                for (int i = 0; i < dtExcelLC.Columns.Count; i++)
                                {
                                    GridViewDataColumn idColumn = new GridViewDataColumn();
                                    idColumn.Caption = "Coluna " + i.ToString();
                                    idColumn.FieldName = "Column" + i.ToString();
                                    idColumn.Visible = true;
                                    ASPxGridView1.Columns.Add(idColumn);
                                }


                                // Adds the grid's key column. Each row gets a 100-character random
                                // string so the grid can keep its selection across requests.
                                dtExcelLC.Columns.Add("id", typeof(string));

                                foreach (DataRow dr in dtExcelLC.Rows)
                                {
                                    dr["id"] = Utils.RandomString(100);
                                    // Sleeps 1 ms per row, so reading a sheet of 2000 rows spends
                                    // at least about 2 seconds here.
                                    Thread.Sleep(1);
                                }

                                // The key column is added to the grid hidden, so it exists for
                                // KeyFieldName without being shown.
                                GridViewDataColumn idNewColumn = new GridViewDataColumn();
                                idNewColumn.Caption = "id";
                                idNewColumn.FieldName = "id";
                                idNewColumn.Visible = false;
                                ASPxGridView1.Columns.Add(idNewColumn);

                                ASPxGridView1.Visible = true;
                                ASPxGridView1.KeyFieldName = "id";
                                ASPxGridView1.DataSource = dtExcelLC;
                                ASPxGridView1.DataBind();
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Read errors, such as a locked or invalid file, are only logged; the user sees
                // the previous grid contents, if any.
                Log.Error("Error open: " + ex.Message, ex);
            }

            // Rebinds even after a failure, so a previous session table stays on screen. When
            // nothing was ever read, the data source is null.
            ASPxGridView1.KeyFieldName = "id";
            ASPxGridView1.DataSource = dtExcelLC;
            ASPxGridView1.DataBind();
        }
    }
}
