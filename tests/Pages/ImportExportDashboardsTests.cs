/*
 * Exercises the import and export jobs and the dashboards of a running portal against the shared
 * database from the "Portal" collection fixture. The import/export pages are only checked for the
 * not-purchased message. Their jobs are then driven directly through the logic and builder
 * objects, fed by files the test writes to the temp folder: SAP text files, .xlsx sheets and a
 * JSON store served by a local HTTP listener. Dashboards and data feeds are fetched through a
 * logged-in PortalSession, and their HTML or JSON-like text is matched with regular expressions.
 * Each record gets the per-instance tag in its name or code, so rows from other runs can be told
 * apart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using ExcelDataReader;
using Newtonsoft.Json;
using OfficeOpenXml;
using QRCoder;
using time.track.framework.Helpers;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Models;
using time.track.logic.Resources.Localization;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The import/export section and the dashboards. The import/export pages are behind the
    /// exportation licence module, which is closed here: they show the refusal, and their jobs run
    /// from behind the check through the calls the pages make (SAP files, the HR web API, Excel files
    /// the test makes from rows it enters). The dashboards and data feeds are opened as the user does.
    /// </summary>
    [Collection("Portal")]
    public class ImportExportDashboardsTests
    {
        /// <summary>
        /// Naming-container prefix of the WebForms controls; it is joined with a control id to
        /// build the form field names used in posts.
        /// </summary>
        private const string Main = "ctl00$MainContent$";
        /// <summary>
        /// Fixed day for movements and work resumes; the SAP files write it as yyyyMMdd.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 6);

        /// <summary>
        /// Shared fixture giving logic objects (PortalLogic, LoadedLogic), the Database repository
        /// and the site Root folder.
        /// </summary>
        private readonly StartedPortal _portal;
        /// <summary>
        /// Six hex characters from a new Guid; xUnit builds a new instance for each test, so each
        /// test gets its own tag for codes, names and temp file names.
        /// </summary>
        private readonly string _tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// xUnit injects the collection fixture here.
        /// </summary>
        public ImportExportDashboardsTests(StartedPortal portal)
        {
            _portal = portal;
        }

        [Fact]
        public void TheImportExportLandingPageListsTheSection()
        {
            string page = new PortalSession().LogIn().Get("ImportExport/DashboardImportExport.aspx");

            // The breadcrumb text comes from the localized resource, so the check holds in any
            // portal language.
            Assert.Contains("<div class=\"breadcrumb\">Home / " + Resx.ImportExport + "</div>", page);
            Assert.Contains("href=\"SAPExportMoviments.aspx\"", page);
            Assert.Contains("href=\"TalentiaApiImportEmployees.aspx\"", page);
        }

        [Fact]
        public void TheImportExportPagesNeedTheExportationModule()
        {
            var session = new PortalSession().LogIn();
            // One logged-in session is reused for all eleven pages, so the login happens only
            // once.
            foreach (string name in new[] { "ExportMovementsCSV", "IntegrationExcelLC", "IntegrationExcelReasons", "IntegrationMovementsExcel", "IntegrationTOConlineExport",
                "SAPExport3_Ids", "SAPExportMoviments", "SAPExportNightWork", "SAPExportPresences", "SAPImportDepartments", "TalentiaApiImportEmployees" })
            {
                // Each page must answer with the module-not-purchased text instead of its form.
                Assert.Contains(Resx.ModuleNotPurchased, session.Get("ImportExport/" + name + ".aspx"));
            }
        }

        [Fact]
        public void ExportMovementsCsvReadsTheEmployeesMovementsOfThePeriod()
        {
            EmployeeDto employee = AddEmployee("Rui");
            // The second movement falls two days later, outside the queried interval, so it must
            // not be returned.
            AddMovement(employee, Day.AddHours(8), Oids.idMovimentsTypeEntryWork);
            AddMovement(employee, Day.AddDays(2).AddHours(8), Oids.idMovimentsTypeEntryWork);

            // The id list is passed as a quoted text fragment; the interval ends one second before
            // the next midnight, at 23:59:59 of the day.
            DataTable rows = _portal.PortalLogic().DbMethods.GetEmployeesMovimentsFromInterval("'" + employee.IdEmployees + "'", Day, Day.AddDays(1).AddSeconds(-1));

            // Assert.Single fails on zero or several rows and returns the only row.
            DataRow row = Assert.Single(rows.Rows.Cast<DataRow>());
            Assert.Equal(employee.Number.ToString(), row["number"].ToString());
            Assert.Equal(Day.AddHours(8), Convert.ToDateTime(row["date"]));
        }

        [Fact]
        public void SapIdsFileGivesThePersonnelNumberAndTheCard()
        {
            // The HR number is "7" plus five characters taken after the first character of the
            // tag's hash text, so a negative hash's minus sign is not copied.
            EmployeeDto employee = AddEmployee("Vera", "7" + _tag.GetHashCode().ToString().Substring(1, 5));
            Logic logic = _portal.PortalLogic();
            logic.DbMethods.addRfidCards(employee.IdEmployees.ToString(), "C" + _tag, true, "");
            // The SAP object both queries the data (get methods) and writes the files (generate
            // methods).
            var sap = new SAP(logic);

            // One line per card, written as HR number, then a semicolon, then the card number.
            Assert.Equal(new[] { employee.RhEmployeeNumber + ";C" + _tag }, SapFile(sap.generateFileIDs, sap.getIDs(employee.IdEmployees.ToString())));
        }

        [Fact]
        public void SapMovementsFileGivesTheTimeEvents()
        {
            EmployeeDto employee = AddEmployee("Ivo");
            // Four movements in one day, each of a different type, so each type's event code
            // appears once in the file.
            AddMovement(employee, Day.AddHours(8), Oids.idMovimentsTypeEntryWork);
            AddMovement(employee, Day.AddHours(12), Oids.idMovimentsTypeExitForBreak);
            AddMovement(employee, Day.AddHours(13), Oids.idMovimentsTypeEntryAfterBreak);
            AddMovement(employee, Day.AddHours(17).AddMinutes(30), Oids.idMovimentsTypeExitWork);
            var sap = new SAP(_portal.PortalLogic());

            // The interval covers the whole test day, so all four movements are included.
            string[] lines = SapFile(sap.generateFileMoviments, sap.getMoviments(employee.IdEmployees.ToString(), Day, Day.AddDays(1).AddSeconds(-1)));

            // Without an HR number the employee number is the personnel number.
            string n = employee.Number + ";20240506;";
            // Lines are in time order; the time is written as HHmmss, so 17:30 becomes 173000.
            Assert.Equal(new[] { n + "080000;P10", n + "120000;P15", n + "130000;P25", n + "173000;P20" }, lines);
        }

        [Fact]
        public void SapPresencesFileGivesTheWorkedDays()
        {
            EmployeeDto employee = AddEmployee("Noa");
            // A full day: the first mark (M1) and the last mark (M4) become start and end, and
            // 8h15 of effective work becomes 8.25 decimal hours (15/60 = 0.25).
            AddWorkResume(employee, Day, w => { w.M1 = Day.AddHours(8); w.M2 = Day.AddHours(12); w.M3 = Day.AddHours(13); w.M4 = Day.AddHours(17).AddMinutes(15); w.EfectiveWorkHoursTimeSpan = new TimeSpan(8, 15, 0); });
            // A second day with nothing set; it must not produce a line.
            AddWorkResume(employee, Day.AddDays(1), w => { });
            var sap = new SAP(_portal.PortalLogic());

            string[] lines = SapFile(sap.generateFilePresences, sap.getPresences(employee.IdEmployees.ToString(), Day, Day.AddDays(2).AddSeconds(-1)));

            Assert.Equal(new[] { employee.Number + ";20240506;080000;171500;8.25" }, lines);
        }

        [Fact]
        public void SapNightWorkFileGivesTheNightHours()
        {
            EmployeeDto employee = AddEmployee("Teo");
            // 2h30 of night work should be written as 2.50 hours with two decimals.
            AddWorkResume(employee, Day, w => w.NightWorkTimeSpan = new TimeSpan(2, 30, 0));
            // A day with work but no night time, which must be left out of the file.
            AddWorkResume(employee, Day.AddDays(1), w => w.EfectiveWorkHoursTimeSpan = new TimeSpan(8, 0, 0));
            var sap = new SAP(_portal.PortalLogic());

            // Here the interval ends exactly at midnight after the second day, not one second
            // before.
            string[] lines = SapFile(sap.generateFileNightWork, sap.getNightWork(employee.IdEmployees.ToString(), Day, Day.AddDays(2)));

            Assert.Equal(new[] { employee.Number + ";20240506;2.50" }, lines);
        }

        [Fact]
        public void SapDepartmentsFileAddsTheUnitsUnderTheirParents()
        {
            // Each line is code;name;parent code. The first unit has an empty parent, a blank line
            // sits in between, and the second unit names the first as its parent.
            string file = Path.Combine(Path.GetTempPath(), "units-" + _tag + ".txt");
            File.WriteAllLines(file, new[] { "S" + _tag + ";Sales " + _tag + ";", "", "N" + _tag + ";North " + _tag + ";S" + _tag });
            var sap = new SAP(_portal.PortalLogic());

            // The blank line yields no row, so two units are read.
            DataTable units = sap.importFileDepartments(file);
            Assert.Equal(2, units.Rows.Count);
            // importDataTableDepartments returns how many units it added: 2 on the first import.
            Assert.Equal(2, sap.importDataTableDepartments(units));

            List<DepartmentDto> departments = _portal.Database.GetAllDepartmentDto();
            DepartmentDto sales = departments.Single(d => d.Code == "S" + _tag);
            DepartmentDto north = departments.Single(d => d.Code == "N" + _tag);
            Assert.Equal("North " + _tag, north.Name);
            // The parent code is resolved to the department id of the unit added just before it.
            Assert.Equal(sales.IdDepartment, north.IdFather);
            // An empty parent code places the unit under the root department Oids.idDepartment.
            Assert.Equal(Oids.idDepartment, sales.IdFather);
            // The same file again changes nothing.
            Assert.Equal(0, sap.importDataTableDepartments(sap.importFileDepartments(file)));
        }

        [Fact]
        public void TalentiaEmployeesComeFromTheWebApiAndAreCreated()
        {
            // JSON store read by the local HTTP listener: accepted logins and the PERSON records
            // it can answer with.
            string store = Path.Combine(Path.GetTempPath(), "hr-store-" + _tag + ".json");
            // Random.Next's upper bound is exclusive, so the number has six digits.
            int number = new Random().Next(100000, 999999);
            File.WriteAllText(store, JsonConvert.SerializeObject(new
            {
                users = new[] { new { login = "portal", password = "secret" } },
                PERSON = new[]
                {
                    new
                    {
                        // Two company relationships: an ended one and a current one whose
                        // inactivation is far in the future. Salary is present in the store but is
                        // not a queried field.
                        PERSON_ID = "T" + _tag, NumeroDeFuncionario = number, NomeDeColaborador = "Rita " + _tag, Genero = "F", DataDeNascimento = "1990-04-02", Salary = 1000,
                        _COMPANYRELATIONSHIP = new[] { new { DataDeAdimissao = "2015-03-01", DataDeInativacao = "2016-01-01" }, new { DataDeAdimissao = "2019-06-10", DataDeInativacao = "2099-12-31" } }
                    }
                }
            }));
            // An unused loopback port, so the listener does not clash with other servers.
            int port = FreePort();
            // Serve starts an HttpListener on that prefix and answers from the store file.
            HttpListener api = TalentiaApiStandIn.Program.Serve("http://127.0.0.1:" + port + "/", store);
            // The finally block stops the listener even when an assertion fails, which releases
            // the port.
            try
            {
                Logic logic = _portal.PortalLogic();
                // Token starts empty. The wrong-password case below fails on this same path, so
                // the credentials are checked here.
                var talentiaApi = new TalentiaApi(logic, "http://127.0.0.1:" + port, "portal", "secret") { Token = "" };
                // .Result blocks on the task; a failure inside surfaces as an AggregateException.
                string json = talentiaApi.GetEmployees().Result;
                TalentiaApi.Root data = JsonConvert.DeserializeObject<TalentiaApi.Root>(json);

                // The answer holds only the fields the query asks for.
                Assert.DoesNotContain("Salary", json);

                TalentiaApi.Person person = Assert.Single(data.data.PERSON);
                Assert.Equal(number, person.NumeroDeFuncionario);
                // Max over the relationships picks the latest inactivation date, here that of the
                // current relationship.
                Assert.Equal(new DateTime(2099, 12, 31), person._COMPANYRELATIONSHIP.Max(r => r.DataDeInativacao));

                // The page's consult lists the person in the session table it creates, and its
                // create reads the row by name, for a person with no employee of that HR number.
                var list = new DataTable { Columns = { "id", { "number", typeof(int) }, "name", "gender",
                    { "birthdate", typeof(DateTime) }, { "admissionDate", typeof(DateTime) }, { "lastDate", typeof(DateTime) } } };
                // The row mirrors the page's session table: admission and last date are each the
                // maximum over all relationships, taken separately.
                DataRow listed = list.Rows.Add(person.PERSON_ID, person.NumeroDeFuncionario, person.NomeDeColaborador, person.Genero, person.DataDeNascimento,
                    person._COMPANYRELATIONSHIP.Max(r => r.DataDeAdimissao), person._COMPANYRELATIONSHIP.Max(r => r.DataDeInativacao));
                // A last date in the future marks a person who is still active, the case the page
                // creates.
                Assert.True(Convert.ToDateTime(listed["lastDate"]) > DateTime.Now);
                // Positional call, as the page makes it: number, name and birthdate from the row,
                // admission date from the row, and the row's id passed where the HR number goes;
                // the return value is the new employee's id as text.
                string id = logic.DbMethods.AddOrUpdateEmployee(Convert.ToInt32(listed["number"]), listed["name"].ToString(), 1, 0, Convert.ToDateTime(listed["birthdate"]), "623e6c22-5f51-469d-851e-818b95d5bf33", "", "", DateTime.Now, "34e64f4f-07a3-4723-a660-27a1eef32f0d", "0", "45eebe60-f844-40e1-92d5-c1cc1527b450", Convert.ToDateTime(listed["admissionDate"]), "56a231af-85fe-4511-aca6-8a823a0ee22a", "", "", string.Empty, "34e64f4f-07a3-4723-a660-27a1eef32f0d", "45eebe60-f844-40e1-92d5-c1cc1527b450", "", "", "", string.Empty, string.Empty, "0", "defaultWomen.gif", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, string.Empty, "0", true, "88ef540a-3a00-4187-9cd8-89bd5877e692", "", "b556dbb3-1c92-41e6-a8b6-3b2ae5a4bc5c", "Full-Time", listed["name"].ToString(), 1, string.Empty, listed["id"].ToString(), string.Empty, 0, 0, "0", "", 0, 4, 0, string.Empty, 0, "1", 0, "", "", "", "34e64f4f-07a3-4723-a660-27a1eef32f0d", false, new DateTime(1900, 01, 01), "", "", false, false, 0, 0, 0, false, false, "", true, true, "", "623e6c22-5f51-469d-851e-818b95d5bf32", "", "", "", "", "", new DateTime(1900, 01, 01), new DateTime(1900, 01, 01), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31), false, false, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", false, false, true, "", true, true, "");

                EmployeeDto employee = _portal.Database.GetEmployeeDto(Guid.Parse(id));
                Assert.Equal("Rita " + _tag, employee.Name);
                // The person's id is stored as the employee's HR number.
                Assert.Equal("T" + _tag, employee.RhEmployeeNumber);
                // Gender is the literal 1 passed in the call above.
                Assert.Equal(1, employee.Gender);

                // A wrong password gets no token.
                Assert.ThrowsAny<Exception>(() => new TalentiaApi(logic, "http://127.0.0.1:" + port, "portal", "wrong") { Token = "" }.GetEmployees().Result);
            }
            finally
            {
                // Frees the port for later tests.
                api.Stop();
            }
        }

        [Fact]
        public void ExcelReasonsAreAddedOrUpdatedByCode()
        {
            var old = new ReasonDto { Code = "R2" + _tag, Name = "Old name" };
            // This reason exists before the import, so its row takes the update branch while the
            // other row takes the add branch.
            _portal.Database.AddReasonDto(old);
            // The page's template: a header row, then one reason a row.
            string file = ExcelFile(new object[] { "Código", "Nome", "Descrição", "Abreviatura" }, new object[] { "R1" + _tag, "Doctor " + _tag, "Medical visit", "DR" }, new object[] { "R2" + _tag, "Court " + _tag, "Court summons", "CT" });
            Logic logic = _portal.PortalLogic();

            // The page's import: every row after the header is a reason, keyed by the code in column 0.
            DataTable sheet = ReadExcel(file);
            // ExcelDataReader's AsDataSet keeps the header as the first data row, so Skip(1) drops
            // it.
            foreach (DataRow row in sheet.Rows.Cast<DataRow>().Skip(1))
            {
                // Looks the code up among all reasons for each row; null means a new reason.
                ReasonDto reason = logic.Database.GetAllReasonDto().FirstOrDefault(x => x.Code == row[0].ToString());
                if (reason == null)
                    logic.Database.AddReasonDto(new ReasonDto { Code = row[0].ToString(), Name = row[1].ToString(), Description = row[2].ToString(), Abbreviation = row[3].ToString() });
                else
                {
                    // An update keeps the code and overwrites the name, description and
                    // abbreviation from columns 1 to 3.
                    reason.Name = row[1].ToString(); reason.Description = row[2].ToString(); reason.Abbreviation = row[3].ToString();
                    logic.Database.UpdateReasonDto(reason);
                }
            }

            List<ReasonDto> reasons = _portal.Database.GetAllReasonDto();
            Assert.Equal("DR", reasons.Single(r => r.Code == "R1" + _tag).Abbreviation);
            Assert.Equal("Court " + _tag, reasons.Single(r => r.Code == "R2" + _tag).Name);
            // Proves the header row was not imported as a reason.
            Assert.DoesNotContain(reasons, r => r.Code == "Código");
        }

        [Fact]
        public void ExcelMovementsAreAddedToTheEmployees()
        {
            EmployeeDto employee = AddEmployee("Eva");
            // Columns: task code, employee number, date-time text and entry/exit flag. Each value
            // is a string, so the reader returns text.
            string file = ExcelFile(new object[] { "Código da tarefa", "Nº Funcionário", "Data - Hora", "Entrada/Saída" }, new object[] { "0", employee.Number.ToString(), "2024-05-06 08:05:00", "0" }, new object[] { "0", employee.Number.ToString(), "2024-05-06 17:10:00", "1" });
            // LoadedLogic has EmployeeDetails.User set; its id is passed as the author of each
            // movement.
            Logic logic = _portal.LoadedLogic();

            // The page's import of a row with a clock task code (0 to 10): entry state 0 is an entry, 1 an exit.
            foreach (DataRow row in ReadExcel(file).Rows.Cast<DataRow>().Skip(1))
            {
                // Looks the employee up by number and takes the id from the first row.
                DataTable found = logic.DbMethods.GetEmployeeFromNumber(int.Parse(row[1].ToString()));
                Guid idEmployee = Guid.Parse(found.Rows[0]["idEmployees"].ToString());
                // The yyyy-MM-dd HH:mm:ss text parses the same in any culture.
                DateTime date = DateTime.Parse(row[2].ToString());
                Assert.False(logic.Database.CheckIfDayIsLocked(idEmployee, date));
                // "0" gives an entry; any other flag gives an exit.
                Guid type = row[3].ToString() == "0" ? Oids.idMovimentsTypeEntryWork : Oids.idMovimentsTypeExitWork;
                // The task code from column 0 is passed last, after the note text and the user id.
                var result = logic.Core.AddMovementDto(date, idEmployee, time.track.utils.Enums.MovementSource.EmployeeManual, type, null,
                    "", false, true, "Importação de movimento através do excel de tarefas", logic.EmployeeDetails.User.IdUsers, row[0].ToString());
                Assert.True(result.Success);
            }

            List<MovementDto> movements = _portal.Database.GetAllMovementDto().Where(m => m.IdEmployee == employee.IdEmployees).OrderBy(m => m.Date).ToList();
            // Sorted by date, the imported 08:05 and 17:10 come out as entry then exit.
            Assert.Equal(new[] { Day.AddHours(8).AddMinutes(5), Day.AddHours(17).AddMinutes(10) }, movements.Select(m => m.Date));
            Assert.Equal(new[] { Oids.idMovimentsTypeEntryWork, Oids.idMovimentsTypeExitWork }, movements.Select(m => m.MovimentType));
        }

        [Fact]
        public void ExcelEmployeesAreCreatedWithTheirCardAndQrCode()
        {
            // The import finds the department by its name, so the name carries the tag to be
            // unique.
            var department = new DepartmentDto { Name = "Stores " + _tag, Code = "ST" + _tag, IdFather = Oids.idDepartment };
            _portal.Database.AddDepartmentDto(department);
            int number = new Random().Next(100000, 999999);
            // A 27-column row with only these columns set: 1 number, 2 name, 5 department name, 6
            // admission date, 25 card, 26 QR text. The rest stay empty.
            var row = new object[27];
            row[1] = number; row[2] = "Luis " + _tag; row[5] = department.Name; row[6] = "2023-09-01"; row[25] = "K" + _tag; row[26] = "QR-" + _tag;
            // Header cells are text, so the header's number column does not parse as a number.
            var header = Enumerable.Range(0, 27).Select(i => (object)("Column " + i)).ToArray();
            string file = ExcelFile(header, row);
            Logic logic = _portal.PortalLogic();

            // The page's insert of a new number (row 0 is the header, whose number does not parse).
            DataRow dr = ReadExcel(file).Rows[1];
            // No employee has this number yet, which selects the insert path.
            Assert.Equal(0, logic.DbMethods.GetEmployeeFromNumber(number, true, true).Rows.Count);
            // The department cell is trimmed before the lookup by name.
            string idDepartment = logic.DbMethods.GetDepartmentByName(dr[5].ToString().Trim());
            string name = dr[2].ToString();
            DateTime now = DateTime.Now;
            // The short name is name.Substring(0, 10): the name is five letters plus the
            // six-character tag, 11 characters, so the first 10 are kept. The department name also
            // goes in as externalNumberShowInImports.
            string res = logic.DbMethods.AddOrUpdateEmployee(int.Parse(dr[1].ToString()), name, 0, 0, now.AddYears(-1), idDepartment, "", "", now.AddYears(5), "34e64f4f-07a3-4723-a660-27a1eef32f0d", "", "45eebe60-f844-40e1-92d5-c1cc1527b450",
                Convert.ToDateTime(dr[6]), "56a231af-85fe-4511-aca6-8a823a0ee22a", "", "", "", "34e64f4f-07a3-4723-a660-27a1eef32f0d", "45eebe60-f844-40e1-92d5-c1cc1527b450", "",
                "", "", "", "", "", "", "", "", "", "", "", true, "", "-1", true, "88ef540a-3a00-4187-9cd8-89bd5877e692", "", "b556dbb3-1c92-41e6-a8b6-3b2ae5a4bc5c",
                "", name.Substring(0, 10), 0, "", "", "", 0, 0, "", "", 0, 0, 0, "", 0, "0", 0, "", "", "", "34e64f4f-07a3-4723-a660-27a1eef32f0d", false, new DateTime(1900, 1, 1), "", "", false, false,
                0, 0, 0, false, false, "", true, true, "", "623e6c22-5f51-469d-851e-818b95d5bf32", "", "", "", "", "", new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), new DateTime(2100, 12, 31), new DateTime(2100, 12, 31),
                externalNumberShowInImports: dr[5].ToString());
            // addRfidCards returns 1 for the single card added to the new employee.
            Assert.Equal(1, logic.DbMethods.addRfidCards(res, dr[25].ToString(), true, ""));
            // Encodes column 26 at error-correction level Q. GetGraphic(8) draws 8 pixels per
            // module; the stored bytes are linked to the QR text and the employee id.
            QRCodeData qrCodeData = new QRCodeGenerator().CreateQrCode(dr[26].ToString(), QRCodeGenerator.ECCLevel.Q);
            logic.DbMethods.AddEmployeesQRCode(dr[26].ToString(), Utils.Bitmap2Bytes(new QRCode(qrCodeData).GetGraphic(8)), res);

            EmployeeDto employee = _portal.Database.GetEmployeeDto(Guid.Parse(res));
            Assert.Equal(number, employee.Number);
            Assert.Equal(department.IdDepartment, employee.IdDepartment);
            Assert.Equal("K" + _tag, logic.DbMethods.GetEmployeeRfidCards(res, true).Rows[0]["number"].ToString());
            // Reads the stored image back by its QR text.
            byte[] png = _portal.Database.GenericRepository.QueryScalar<byte[]>("SELECT imageBytes FROM EmployeesQRCode WHERE qrCode = @qr", new { qr = "QR-" + _tag });
            // Decoding the bytes as a Bitmap proves they form an image. The smallest QR code is 21
            // modules, so at 8 pixels each it is at least 168 pixels wide, over 100.
            using (var picture = new Bitmap(new MemoryStream(png)))
                Assert.True(picture.Width > 100);
        }

        [Fact]
        public void TOConlineTemplateItemsBecomeReasonsAndTheExtraHoursAreFound()
        {
            string file = Path.Combine(Path.GetTempPath(), "toc-" + _tag + ".xlsx");
            // Template workbook: an "Export" sheet and an "items" sheet, with "code - name" in
            // column 1 and a type letter (h, d or v) in column 2.
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                package.Workbook.Worksheets.Add("Export");
                ExcelWorksheet items = package.Workbook.Worksheets.Add("items");
                items.Cells[1, 1].Value = "H" + _tag + " - Overtime"; items.Cells[1, 2].Value = "h";
                items.Cells[2, 1].Value = "D" + _tag + " - Sick leave - paid"; items.Cells[2, 2].Value = "d";
                items.Cells[3, 1].Value = "W" + _tag + " - Wage"; items.Cells[3, 2].Value = "v";
                package.Save();
            }
            Logic logic = _portal.PortalLogic();

            // The page's import of the template's codes: "h" and "d" items, "code - name".
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet ws = package.Workbook.Worksheets["items"];
                // EPPlus cells are 1-based; the loop ends at the first empty cell in column 1.
                for (int i = 1; ws.Cells[i, 1].Value != null; i++)
                {
                    string type = ws.Cells[i, 2].Value.ToString();
                    // Splits on every dash, so "code - Sick leave - paid" gives three parts. Only
                    // parts 0 and 1 are used, and the name becomes "Sick leave".
                    string[] codeReason = ws.Cells[i, 1].Value.ToString().Split('-');
                    // Only "h" and "d" items are imported, and only when the text has at least one
                    // dash; the "v" item is skipped.
                    if ((type == "h" || type == "d") && codeReason.Length > 1)
                        logic.Database.AddReasonDto(new ReasonDto { Code = codeReason[0].Trim(), Name = codeReason[1].Trim(), ExportedInDays = type == "d" });
                }
            }
            List<ReasonDto> reasons = _portal.Database.GetAllReasonDto();
            Assert.True(reasons.Single(r => r.Code == "D" + _tag).ExportedInDays);
            Assert.Equal("Overtime", reasons.Single(r => r.Code == "H" + _tag).Name);
            Assert.DoesNotContain(reasons, r => r.Code == "W" + _tag);

            // The consult reads the extra hours with their type's code.
            EmployeeDto employee = AddEmployee("Ugo");
            // The extra hour's type carries the code the consult reads back.
            var type1 = new TypeExtraHourDto { Code = "H" + _tag };
            _portal.Database.AddTypeExtraHourDto(type1);
            _portal.Database.AddExtraHourDto(new ExtraHourDto { IdEmployees = employee.IdEmployees, Date = Day, Quantity = 2.5m, IdTypeExtraHours = type1.IdTypeExtraHours });
            // The last argument is passed empty; the interval covers the whole test day, so
            // exactly one row is expected.
            DataRow extra = Assert.Single(logic.DbMethods.GetEmployeeDatePeriodExtraHours(employee.IdEmployees.ToString(), Day, Day.AddDays(1).AddSeconds(-1), "").Rows.Cast<DataRow>());
            Assert.Equal("H" + _tag, extra["code"].ToString());
            // Converted to double because the column's numeric type is not fixed by the query.
            Assert.Equal(2.5, Convert.ToDouble(extra["quantity"]));
        }

        [Fact]
        public void TheAccessDashboardShowsTheNewsAndMarksAWarningRead()
        {
            // Active from yesterday to tomorrow, so the news item is current when the page loads.
            _portal.Database.AddNewDto(new NewDto { Name = "Fire drill " + _tag, Description = "At noon", Start = DateTime.Now.AddDays(-1), Stop = DateTime.Now.AddDays(1) });
            // Warning for a fixed employee id; the read handler below is called with the warning's
            // own id.
            var warning = new EmployeeWarningDto { IdEmployees = Guid.Parse("b891125d-01f6-49ce-a0e7-1e15a67f51ab") };
            _portal.Database.AddEmployeeWarningDto(warning);

            var session = new PortalSession().LogIn();
            string page = session.Get("Common/DashboardAccess.aspx");
            Assert.Contains("<div class=\"newsDivTitle\">Fire drill " + _tag + "</div>", page);

            // Calls the page method with a JSON body; the answer must echo the warning id.
            string answer = session.PostJson("Common/DashboardAccess.aspx/WarningReadedClicked", "{\"id\":\"" + warning.IdEmployeeWarnings + "\"}");
            Assert.Contains(warning.IdEmployeeWarnings.ToString(), answer);
            // The handler sets the readed column to 1.
            Assert.Equal(1L, _portal.Database.GenericRepository.QueryScalar<long>("SELECT readed FROM EmployeeWarnings WHERE idEmployeeWarnings = @id", new { id = warning.IdEmployeeWarnings }));
        }

        [Fact]
        public void ThePeopleCountDashboardCountsTheZoneAndTakesManualValues()
        {
            // MaxCapacity 50 is what the lotation label must show.
            var zone = new AccessZoneDto { Name = "Hall " + _tag, MaxCapacity = 50, Enable = true };
            _portal.Database.AddAccessZoneDto(zone);
            var device = new DeviceDto { Name = "Counter " + _tag, Enable = true };
            _portal.Database.AddDeviceDto(device);
            // Linking the device to the zone puts its counts into the zone's figures.
            _portal.Database.AddAccessZoneDeviceDto(new AccessZoneDeviceDto { IdAccessZones = zone.IdAccessZones, IdDevices = device.IdDevices });
            // Two counts today, one second apart: 10/4, then 15/6.
            _portal.Database.AddCountPeopleDto(new CountPeopleDto { IdDevices = device.IdDevices, EntryValue = 10, ExitValue = 4, RegisterDate = DateTime.Today.AddSeconds(1) });
            _portal.Database.AddCountPeopleDto(new CountPeopleDto { IdDevices = device.IdDevices, EntryValue = 15, ExitValue = 6, RegisterDate = DateTime.Today.AddSeconds(2) });

            var session = new PortalSession().LogIn();
            Assert.Contains(zone.Name, session.Get("AccessControl/DashboardCountPeople.aspx"));
            // The consult posts the zone id as the list box value together with the Consult
            // button's text.
            string page = session.Post(new Dictionary<string, string> { [Main + "ASPxDropDownEdit1$listBox"] = zone.IdAccessZones.ToString(), [Main + "ButtonImport"] = Resx.Consult });

            Assert.Equal("50", Label(page, "ASPxLabelLotationValue"));
            // Entries 15 and exits 6 come from the latest count, not the sum (25 and 10).
            Assert.Equal("15", Label(page, "ASPxLabelEntriesValue"));
            Assert.Equal("6", Label(page, "ASPxLabelExitsValue"));
            // The total is entries minus exits, 15 - 6 = 9, zero-padded to six digits.
            Assert.Equal("000009", Label(page, "ASPxLabelTotal"));

            // Manual values for the device: 3 entries and 1 exit, sent with the manual-values
            // button.
            page = session.Post(new Dictionary<string, string> { [Main + "ASPxComboBoxDevice"] = device.IdDevices.ToString(), [Main + "ASPxSpinEditnumberEntries"] = "3", [Main + "ASPxSpinEditnumberExits"] = "1", [Main + "ASPxButtonManualValues"] = "Add" });
            Assert.Contains(Resx.SuccessfullyAdded, page);
            // The stored manual entries must equal the 3 posted.
            Assert.Equal(3L, _portal.Database.GenericRepository.QueryScalar<long>("SELECT numberEntries FROM CountPeopleManualValues WHERE idDevices = @id", new { id = device.IdDevices }));
        }

        [Fact]
        public void TheTeleworkFeedListsTheLatestTeleworkMovement()
        {
            // A three-word name plus the tag. The feed shows only the first word and the last
            // word, the tag.
            EmployeeDto employee = AddEmployee("Maria Luisa Costa");
            // Adds the user-to-root-department link only when no row matches both ids, which
            // avoids a duplicate link.
            if (_portal.Database.GetAllUserDepartmentDto().All(u => u.IdUsers != Oids.idUsers || u.IdDepartment != Oids.idDepartment))
                _portal.Database.AddUserDepartmentDto(new UserDepartmentDto { IdUsers = Oids.idUsers, IdDepartment = Oids.idDepartment });
            DateTime now = DateTime.Now;
            // The time is cut to whole seconds, one hour back, so the stored date matches the
            // yyyyMMddHHmmss picture name.
            var movement = new MovementDto { IdEmployee = employee.IdEmployees, Date = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second).AddHours(-1), MovimentType = Oids.idMovimentsTypeExitWork, Latitude = 38.72, Longitude = -9.14 };
            _portal.Database.AddMovementDto(movement);
            // The picture row is inserted with plain SQL, named 'desk', with the movement's date
            // as both date and creation time.
            _portal.Database.GenericRepository.QueryScalar<object>(
                "INSERT INTO TeleworkPictures (idTeleworkPictures, idMoviments, date, imageName, imageBytes, createdAt) VALUES (@id, @idMoviments, @date, 'desk', @bytes, @date)",
                new { id = Guid.NewGuid(), idMoviments = movement.IdMoviments, date = movement.Date, bytes = Jpeg() });

            string feed = new PortalSession().LogIn().Get("Telework/DashTeleworkSource.aspx");

            // The page writes the last picture to the telework folder and links it.
            string pictureName = movement.Date.ToString("yyyyMMddHHmmss") + "_" + employee.Number + "_desk.jpg";
            string picture = Path.Combine(_portal.Root, "001_time", "Content", "Public", "Images", "Telework", pictureName);
            Assert.True(File.Exists(picture));
            // Deletes the written file so runs leave no pictures in the site folder.
            File.Delete(picture);

            // Matches from the movement's ID to the first closing brace; [^}]* assumes the item
            // has no nested braces.
            Match item = Regex.Match(feed, "\\{\"ID\": \"" + movement.IdMoviments + "\"[^}]*\\}");
            // The feed text is the failure message, so a miss shows what the page sent.
            Assert.True(item.Success, feed);
            Assert.Contains("\"Name\": \"Maria " + _tag + "\"", item.Value);
            Assert.Contains("\"Coordinates\": \"38.72, -9.14\"", item.Value);
            Assert.Contains("\"EmployeeClass\": \"red\"", item.Value);
            Assert.Contains("\"TotalImages\": \"1\"", item.Value);
            // Only the ?r= prefix of the query suffix is checked, not its value.
            Assert.Contains("\"LastPhoto\": \"../Content/Public/Images/Telework/" + pictureName + "?r=", item.Value);
        }

        [Fact]
        public void TheTemperatureFeedListsTodaysReadings()
        {
            var device = new DeviceDto { Name = "Thermo " + _tag, Enable = true };
            _portal.Database.AddDeviceDto(device);
            Guid id = Guid.NewGuid();
            // A reading of 38.4 flagged as elevated, dated one second after today's midnight so it
            // counts as today.
            _portal.Database.GenericRepository.QueryScalar<object>(
                "INSERT INTO TemperatureRecord (idTemperatureRecord, idDevices, temperature, elevated, date, createdAt) VALUES (@id, @idDevices, 38.4, 1, @date, @date)",
                new { id, idDevices = device.IdDevices, date = DateTime.Today.AddSeconds(1) });

            string feed = new PortalSession().LogIn().Get("Temperature/DashTemperatureSource.aspx");

            Match item = Regex.Match(feed, "\\{\"ID\": \"" + id + "\"[^}]*\\}");
            Assert.True(item.Success, feed);
            // The portal writes the number in its own culture.
            Assert.Matches("\"Temperature\": \"38[.,]4", item.Value);
            Assert.Contains("\"EmployeeClass\": \"red\"", item.Value);
            Assert.Contains("\"Device\": \"Thermo " + _tag + "\"", item.Value);
        }

        [Fact]
        public void TheProofOfLifeFeedCountsThePeriod()
        {
            // The HR number is what the feed shows as Number.
            EmployeeDto employee = AddEmployee("Rosa", "P" + _tag);
            var day = new DateTime(2021, 7, 13);
            var proof = new EmployeeProofOfLifeDto();
            // Inserted with defaults, then filled by the SQL update below using its generated id.
            _portal.Database.AddEmployeeProofOfLifeDto(proof);
            // Status 0 and a next proof one year later, which the feed prints as yyyy-MM-dd.
            _portal.Database.GenericRepository.QueryScalar<object>(
                "UPDATE EmployeesProofOfLife SET idEmployees = @idEmployees, dateProofOfLife = @day, dateNextProofOfLife = @next, status = 0, notes = 'Away' WHERE idEmployeesProofOfLife = @id",
                new { idEmployees = employee.IdEmployees, day, next = day.AddYears(1), id = proof.IdEmployeesProofOfLife });

            // Start and end are the same day; optionSelected=1 picks the listing the assertions
            // read.
            string feed = new PortalSession().LogIn().Get("Temperature/ProofOfLifeDashboardSource.aspx?startDate=2021-07-13&endDate=2021-07-13&optionSelected=1");

            // "Company" is the name the feed shows for the root department that AddEmployee uses.
            Assert.Contains("{\"Number\": \"P" + _tag + "\",\"Name\": \"Rosa " + _tag + "\",\"Department\": \"Company\",\"DateProofOfLife\": \"2021-07-13\",\"DateNextProofOfLife\": \"2022-07-13\",\"Notes\": \"Away\"", feed);
            // Status 0 is counted under the Suspended text with a nonzero percent.
            Assert.Matches("\"language\": \"" + Resx.Suspended + "\", \"percent\": [1-9]", feed);
            // The day's total must be at least 1.
            Assert.Matches("\\{date: \"2021-07-13\", total: [1-9]\\d*\\}", feed);
        }

        private EmployeeDto AddEmployee(string name, string rhEmployeeNumber = "")
        {
            // The name gets the tag. The number is random and six digits; the HR number is empty
            // unless given.
            var employee = new EmployeeDto { Name = name + " " + _tag, Number = new Random().Next(100000, 999999), RhEmployeeNumber = rhEmployeeNumber, IdDepartment = Oids.idDepartment, Enable = true };
            _portal.Database.AddEmployeeDto(employee);
            return employee;
        }

        private void AddMovement(EmployeeDto employee, DateTime date, Guid type)
        {
            // Day, Month and Year are stored next to Date, so the helper fills them from the same
            // value.
            _portal.Database.AddMovementDto(new MovementDto { IdEmployee = employee.IdEmployees, Date = date, Day = date.Day, Month = date.Month, Year = date.Year, MovimentType = type });
        }

        private void AddWorkResume(EmployeeDto employee, DateTime day, Action<WorkResumeDto> set)
        {
            // The callback fills the day's fields before the insert; an empty callback leaves a
            // day with no marks.
            var workResume = new WorkResumeDto { IdEmployee = employee.IdEmployees, Date = day, Day = day.Day, Month = day.Month, Year = day.Year };
            set(workResume);
            _portal.Database.AddWorkResumeDto(workResume);
        }

        /// <summary>Writes the table with the SAP file builder and reads the file's lines back.</summary>
        private string[] SapFile(Action<string, DataTable> generate, DataTable table)
        {
            // One temp file per test, overwritten by each call.
            string file = Path.Combine(Path.GetTempPath(), "sap-" + _tag + ".txt");
            generate(file, table);
            return File.ReadAllLines(file);
        }

        /// <summary>An .xlsx file whose first sheet holds the rows.</summary>
        private string ExcelFile(params object[][] rows)
        {
            // Deleted first because ExcelPackage opens an existing file and would keep its old
            // cells; File.Delete does nothing when the file is missing.
            string file = Path.Combine(Path.GetTempPath(), "import-" + _tag + ".xlsx");
            File.Delete(file);
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet1");
                // Rows and columns are 0-based in the arrays and 1-based in EPPlus, hence r + 1
                // and c + 1.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cells[r + 1, c + 1].Value = rows[r][c];
                package.Save();
            }
            return file;
        }

        /// <summary>The first sheet as the import pages read it.</summary>
        private static DataTable ReadExcel(string file)
        {
            // CreateReader detects the workbook format; Tables[0] is the first sheet, with the
            // header as row 0.
            using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                return reader.AsDataSet().Tables[0];
        }

        private static string Label(string page, string id)
        {
            // Captures the text of the first element whose id ends with the control id; on no
            // match Groups[1].Value is an empty string.
            return Regex.Match(page, "id=\"[^\"]*" + id + "\"[^>]*>([^<]*)<").Groups[1].Value;
        }

        private static byte[] Jpeg()
        {
            // A blank 4x4 bitmap encoded as JPEG gives valid picture bytes for the telework row.
            using (var picture = new Bitmap(4, 4))
            using (var stream = new MemoryStream())
            {
                picture.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the system choose a free loopback port; stopping the listener
            // releases it for the HTTP listener.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
