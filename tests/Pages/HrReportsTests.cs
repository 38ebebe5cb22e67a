/*
 * Integration tests that drive the portal's HR report pages over HTTP and check the values those
 * reports compute. Each test inserts its own rows through the shared portal fixture, with a
 * per-instance tag added to the names so that only its own rows can match. It then logs in a fresh
 * PortalSession, GETs the report page and POSTs that page's form fields, keyed by the control's
 * full name under Main. Cells flattens the returned HTML into one line per table row with cells
 * joined by " | ", and the asserts match substrings or regexes against that text. The two
 * proof-of-life tests only check the licence refusal over HTTP, then call the query methods and
 * reports directly on a LogicDatabase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.utils;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The HR report pages: each test enters its own rows (names made unique per run), logs in so
    /// that the session's employee tree holds them, runs the page's report for them and finds the
    /// values the logic computed in the report viewer or the grid.
    /// </summary>
    [Collection("Portal")]
    public class HrReportsTests
    {
        /// <summary>
        /// Naming-container prefix of the page's controls in WebForms unique ids; every form key
        /// the tests post is built by appending a control's id to it.
        /// </summary>
        private const string Main = "ctl00$MainContent$";
        /// <summary>
        /// Form key of the employee tree's selection; each report test sets it to one employee's id
        /// so the report covers only that employee.
        /// </summary>
        private const string TreeSelection = Main + "SelectionTree$ddNodes$TreeDeps$sel";

        /// <summary>
        /// Fixture shared by every test in the "Portal" collection; its Database is where the tests
        /// insert their rows before logging in.
        /// </summary>
        private readonly StartedPortal _portal;
        /// <summary>
        /// Six hex characters of a new Guid. xUnit builds a new instance for each test method, so
        /// each test gets its own tag, and rows left by earlier runs or other tests never match the
        /// expected strings.
        /// </summary>
        private readonly string _tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        public HrReportsTests(StartedPortal portal)
        {
            _portal = portal;
        }

        /// <summary>
        /// Invariant ISO date typed into the date edits, so the result does not depend on the
        /// machine's culture; for example, 4 March 2024 gives "2024-03-04".
        /// </summary>
        private static string Day(DateTime date) => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        [Fact]
        public void CareerFunctionReportShowsTheFunctionActiveOnTheDate()
        {
            EmployeeDto employee = AddEmployee("Rita");
            var welder = new CareerFunctionDto { Name = "Welder " + _tag };
            var painter = new CareerFunctionDto { Name = "Painter " + _tag };
            _portal.Database.AddCareerFunctionDto(welder);
            _portal.Database.AddCareerFunctionDto(painter);
            // Painter covers only 2020, and Welder runs from 2021 to 2030. The report date
            // 2024-06-01 falls only inside Welder's range, so the expected row shows Welder with
            // its own dates in dd-MM-yyyy form.
            _portal.Database.AddEmployeeCareerFunctionDto(new EmployeeCareerFunctionDto { IdEmployee = employee.IdEmployees, IdCareerFunction = painter.IdCareerFunction, StartDate = new DateTime(2020, 1, 1), EndDate = new DateTime(2020, 12, 31) });
            _portal.Database.AddEmployeeCareerFunctionDto(new EmployeeCareerFunctionDto { IdEmployee = employee.IdEmployees, IdCareerFunction = welder.IdCareerFunction, StartDate = new DateTime(2021, 1, 1), EndDate = new DateTime(2030, 12, 31) });

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportCareerFunction.aspx");
            string page = Cells(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxDateEdit1"] = "2024-06-01", [Main + "ASPxButtonReport"] = "Report" }));

            Assert.Contains(employee.Name + " | Company | Welder " + _tag + " | 01-01-2021 | 31-12-2030", page);
            Assert.DoesNotContain("Painter " + _tag, page);
        }

        [Fact]
        public void MealAllowanceReportCountsTheDaysWithoutMeal()
        {
            EmployeeDto employee = AddEmployee("Hugo");
            DateTime monday = new DateTime(2024, 3, 4);
            // The days are Monday 4 March to Wednesday 6 March 2024.
            for (int day = 0; day < 3; day++)
            {
                // Two days without the meal (discounts) and one with it (credit).
                DateTime date = monday.AddDays(day);
                // Meal is 1 only for index 1, which is 5 March. M1 and M2 put marks at 09:00 and
                // 13:00, and these appear as the first two time cells of each listed day.
                _portal.Database.AddWorkResumeDto(new WorkResumeDto { IdEmployee = employee.IdEmployees, Date = date, Day = date.Day, Month = date.Month, Year = date.Year, Meal = day == 1 ? 1 : 0, M1 = date.AddHours(9), M2 = date.AddHours(13) });
            }

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportMealAllowance.aspx");
            // The range runs from the Monday to the following Sunday, which covers all three rows.
            string page = Cells(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxDateEditStartDate"] = Day(monday), [Main + "ASPxDateEditEndDate"] = Day(monday.AddDays(6)), [Main + "ASPxButtonReport"] = "Report" }));

            // One credit and two discounts, each discount day listed with its running count.
            Assert.Contains(employee.Name + " Company | 1 / 2", page);
            // The last cell is the running discount count: 4 March is the first discount and 6
            // March the second, while 5 March (with meal) must not appear at all.
            Assert.Contains("| 04-03-2024 | 09:00 | 13:00 | | | | 00:00 | 1", page);
            Assert.Contains("| 06-03-2024 | 09:00 | 13:00 | | | | 00:00 | 2", page);
            Assert.DoesNotContain("05-03-2024", page);
        }

        [Fact]
        public void RegisterEmployeesReportMarksTheCredentialsTheEmployeeHas()
        {
            // Setting a password makes the first credential column read 1.
            EmployeeDto employee = AddEmployee("Vera", e => e.Password = "1234");
            // The card number starts with "99" followed by the tag, so it is distinct per test.
            var card = new RfidCardDto { Number = "99" + _tag };
            _portal.Database.AddRfidCardDto(card);
            // Linking the card to the employee makes the second credential column read 1.
            _portal.Database.AddEmployeeRfidCardDto(new EmployeeRfidCardDto { IdEmployees = employee.IdEmployees, IdRfidCards = card.IdRfidCards });

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportRegisterEmployees.aspx");
            string page = Cells(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxButtonReport"] = "Report" }));

            // Password and card yes; fingerprint, face, visible-light face, photo and palm no.
            Assert.Contains(employee.Name + " | Company | 1 | 1 | 0 | 0 | 0 | 0 | 0", page);
        }

        [Fact]
        public void TrainingReportSumsTheYearsTrainingTime()
        {
            EmployeeDto employee = AddEmployee("Ines");
            AddTraining(employee, new DateTime(2024, 2, 10), 135);
            AddTraining(employee, new DateTime(2024, 9, 3), 30);
            // If this 2023 course of 600 minutes were counted, the total would be 765 minutes,
            // shown as 12:45 instead of 02:45.
            AddTraining(employee, new DateTime(2023, 9, 3), 600);

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportTraining.aspx");
            // The date only picks the year; any day in 2024 selects both 2024 courses.
            string page = Cells(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxDateEdit1"] = "2024-05-01", [Main + "ASPxButtonReport"] = "Report" }));

            // 135 + 30 minutes in 2024; the 2023 course is left out.
            Assert.Contains(employee.Name + " | Company | 02:45", page);
        }

        [Fact]
        public void CustomExportGridComputesAgeAndYearsOfService()
        {
            var profile = new ProfileDto { Name = "Profile " + _tag };
            var country = new CountryDto { Name = "Country " + _tag };
            var nationality = new NationalityDto { Name = "Nationality " + _tag };
            var degree = new AcademicDegreeDto { Name = "Degree " + _tag };
            _portal.Database.AddProfileDto(profile);
            _portal.Database.AddCountryDto(country);
            _portal.Database.AddNationalityDto(nationality);
            _portal.Database.AddAcademicDegreeDto(degree);
            // Today is read once so that both dates and the expected age and service are derived
            // from the same day.
            DateTime today = DateTime.Today;
            EmployeeDto employee = AddEmployee("Luis", e =>
            {
                e.IdProfile = profile.IdProfile;
                e.Country = e.PassportCountry = country.IdCountry;
                e.Nationality = nationality.IdNationality;
                // The added degree's id is read as a non-null value; if it were still null, .Value
                // would throw InvalidOperationException.
                e.IdAcademicDegree = degree.IdAcademicDegree.Value;
                e.IdentityTicketCity = e.City;
                // The birthday fell three days ago, so the age is exactly 41 and not 40.
                e.DateBirthDecrypt = today.AddYears(-41).AddDays(-3);
                e.JoinDateDecrypt = today.AddYears(-7).AddDays(5);
            });

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportEmployeesCustomExport.aspx");
            // Cells puts each table row on its own line, so the [^\n]* gaps in the pattern below
            // keep the name, the age and the years of service within one row.
            string page = Cells(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxButton2"] = "Consult" }));

            // Age 41; six full years of service (the seventh anniversary is five days away).
            Assert.Matches(employee.Name + @" \|[^\n]* \| 41 \|[^\n]* \| 6 \|", page);
            Assert.Contains("Degree " + _tag, page);
        }

        [Fact]
        public void DataChangeHistoryShowsTheDepartmentNamesOfAnApprovedChange()
        {
            var logistics = new DepartmentDto { Name = "Logistics " + _tag };
            var sales = new DepartmentDto { Name = "Sales " + _tag };
            _portal.Database.AddDepartmentDto(logistics);
            _portal.Database.AddDepartmentDto(sales);
            EmployeeDto employee = AddEmployee("Joao", e => e.IdDepartment = sales.IdDepartment);
            // The change stores department ids as strings (from Logistics to Sales) and is already
            // approved; the assertion expects the page to show both department names instead of
            // the ids.
            _portal.Database.AddEmployeeDataChangedDto(new EmployeeDataChangedDto { IdEmployees = employee.IdEmployees, IdUsers = Oids.idUsers, Name = "idDepartment", OldValue = logistics.IdDepartment.ToString(), Value = sales.IdDepartment.ToString(), Approved = true });

            // The page lists the approved changes as it opens.
            string page = Cells(new PortalSession().LogIn().Get("Reports/ReportEmployeesDataChangedHistoric.aspx"));

            // The row reads: name, current department, one cell of any content, the changed field,
            // then the old and the new department names.
            Assert.Matches(employee.Name + " \\| Sales " + _tag + " \\| [^|]+ \\| idDepartment \\| Logistics " + _tag + " \\| Sales " + _tag + " \\|", page);
        }

        [Fact]
        public void DaysClosedReportCanListOnlyTheValidatedDays()
        {
            EmployeeDto employee = AddEmployee("Rui");
            DateTime first = new DateTime(2024, 4, 8);
            // Two consecutive days: 8 April is closed and 9 April is not.
            _portal.Database.AddWorkResumeDto(new WorkResumeDto { IdEmployee = employee.IdEmployees, Date = first, Closed = true });
            _portal.Database.AddWorkResumeDto(new WorkResumeDto { IdEmployee = employee.IdEmployees, Date = first.AddDays(1), Closed = false });

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportEmployeesDaysClosed.aspx");
            var values = new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxDateEditStartDate"] = Day(first), [Main + "ASPxDateEditEndDate"] = Day(first.AddDays(6)), [Main + "ASPxButton2"] = "Consult" };
            string all = Cells(session.Post(values));
            // The same values are posted again with the checkbox added; "on" is what a browser
            // sends for a checked checkbox.
            values[Main + "ASPxCheckBoxOnlyDaysClosed"] = "on";
            string onlyClosed = Cells(session.Post(values));

            // Every listed day of this employee starts with this prefix, so its count is the
            // number of day rows: two without the filter and one with it.
            string row = employee.Name + " | | Company | ";
            Assert.Equal(2, CountOf(row, all));
            Assert.Equal(1, CountOf(row, onlyClosed));
            // The remaining row is 8 April, shown as dd/MM/yyyy and flagged True.
            Assert.Contains(employee.Name + " | | Company | 08/04/2024 | True", onlyClosed);
        }

        [Fact]
        public void LeadershipReportShowsTheSuperiorOrOnlyThoseWithout()
        {
            EmployeeDto boss = AddEmployee("Boss");
            EmployeeDto worker = AddEmployee("Worker");
            EmployeeDto loner = AddEmployee("Loner");
            // A level-1 link from Worker to Boss; Loner gets no superior row.
            _portal.Database.AddEmployeeSuperiorDto(new EmployeeSuperiorDto { IdEmployees = worker.IdEmployees, IdEmployeesSuperior = boss.IdEmployees, Level = 1 });

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportEmployeesSuperior.aspx");
            string withSuperior = Cells(session.Post(new Dictionary<string, string> { [TreeSelection] = worker.IdEmployees.ToString(), [Main + "ASPxButton2"] = "Consult" }));
            session.Get("Reports/ReportEmployeesSuperior.aspx");
            // This second query selects Loner and ticks the box that limits the list to employees
            // without a superior.
            string without = Cells(session.Post(new Dictionary<string, string> { [TreeSelection] = loner.IdEmployees.ToString(), [Main + "ASPxCheckBoxShowEmployeesWithoutSuperior"] = "on", [Main + "ASPxButton2"] = "Consult" }));

            Assert.Contains(worker.Name + " | | Company | " + boss.Number + " | " + boss.Name, withSuperior);
            // For an employee without a superior, the cell where the superior's number would be
            // shows 0.
            Assert.Contains(loner.Name + " | | Company | 0 |", without);
        }

        [Fact]
        public void ChangeHistoryReportShowsTheNewSuperior()
        {
            EmployeeDto boss = AddEmployee("Chief");
            EmployeeDto worker = AddEmployee("Clerk");
            // The link is inserted today, so a one-day range ending today covers the change.
            _portal.Database.AddEmployeeSuperiorDto(new EmployeeSuperiorDto { IdEmployees = worker.IdEmployees, IdEmployeesSuperior = boss.IdEmployees, Level = 1 });

            var session = new PortalSession().LogIn();
            session.Get("Reports/EmployeesChangeHistory.aspx");
            string page = Cells(session.Post(new Dictionary<string, string> { [TreeSelection] = worker.IdEmployees.ToString(), [Main + "ASPxDateEditStartDate"] = Day(DateTime.Today), [Main + "ASPxDateEditEndDate"] = Day(DateTime.Today), [Main + "ASPxButtonReport"] = "Report" }));

            // The change-type cell holds "Chefia", followed by the new superior's number, name and
            // today's date as dd-MM-yyyy.
            Assert.Contains(worker.Name + " | Company | Chefia | " + boss.Number + " | " + boss.Name + " | " + DateTime.Today.ToString("dd-MM-yyyy"), page);
        }

        [Fact]
        public void SystemAuditReportListsTheAuditOfTheConsultItself()
        {
            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportSystemAudit.aspx");
            // Start and end are both today, so the range covers this session's own actions.
            string today = Day(DateTime.Today);
            string page = Cells(session.Post(new Dictionary<string, string> { [Main + "ASPxDateEdit1"] = today, [Main + "ASPxDateEdit2"] = today, [Main + "ASPxButtonReport"] = "Report" }));

            // The click records the consult before the query, and opening the page recorded the view.
            Assert.Matches("Consult report Report system audit " + today + " " + today + " \\| Administrator \\| Portal", page);
            // This row comes from the GET of the page in the same session, before the report was
            // requested.
            Assert.Matches("View page Report system audit \\| Administrator \\| Portal", page);
        }

        [Fact]
        public void CustomExcelPairsTheDaysMovementsAndDownloadsThem()
        {
            EmployeeDto employee = AddEmployee("Ana");
            DateTime day = new DateTime(2024, 5, 6);
            // hour0 is the base for time-only values: the schedule runs 09:00–18:00, the minimum
            // work time is 8 hours and the expected break is 1 hour. These appear as 09:00 | 18:00
            // | 01:00 | 08:00 at the end of each expected row.
            DateTime hour0 = SharedUtils.GetMinimunDate();
            var schedule = new ScheduleDto { Name = "Shift " + _tag, EntryHour = hour0.AddHours(9), ExitHour = hour0.AddHours(18) };
            _portal.Database.AddScheduleDto(schedule);
            // StartOfDay and EndOfDay span the whole day, up to one second before midnight.
            _portal.Database.AddWorkResumeDto(new WorkResumeDto { IdEmployee = employee.IdEmployees, IdSchedule = schedule.IdSchedules, Date = day, StartOfDay = day, EndOfDay = day.AddDays(1).AddSeconds(-1), MinWorkHours = hour0.AddHours(8), ExpectedBreakHours = hour0.AddHours(1) });
            // Three movements at 08:00, 12:00 and 13:00, an odd count, so the last pair has no
            // exit.
            foreach (int hour in new[] { 8, 12, 13 })
            {
                _portal.Database.AddMovementDto(new MovementDto { IdEmployee = employee.IdEmployees, Date = day.AddHours(hour) });
            }

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportSYDALORCustomExcel.aspx");
            string page = Cells(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxDateEdit1"] = Day(day), [Main + "ASPxDateEdit2"] = Day(day), [Main + "ASPxButtonGenerate"] = "Consult" }));

            // 08:00, 12:00 and 13:00 give the pairs (08:00, 12:00) and (13:00, none).
            string row = " | | " + employee.Name + " | Company | | 06/05/2024 | ";
            // The cells after the pair's times are common to both rows: three cells reading N,
            // then the schedule's name and the four times.
            string schedulePart = " | | N | N | N | Shift " + _tag + " | 09:00 | 18:00 | 01:00 | 08:00";
            Assert.Contains(row + "08:00:00 | 12:00:00" + schedulePart, page);
            // The second pair has an entry and an empty exit cell, so "13:00:00" is followed
            // directly by the shared tail.
            Assert.Contains(row + "13:00:00 |" + schedulePart, page);

            // The export writes the workbook to the public downloads and opens it in a new window.
            string exported = session.Post(new Dictionary<string, string> { [Main + "ImageButtonXLS.x"] = "1", [Main + "ImageButtonXLS.y"] = "1" });
            // Takes the .xlsx path from the window.open call in the response; if there is no
            // match, Groups[1].Value is empty.
            string url = Regex.Match(exported, @"window\.open\('([^']+\.xlsx)'").Groups[1].Value;
            // An .xlsx file is a zip archive, and zip data begins with the bytes "PK".
            Assert.StartsWith("PK", session.Get(url));
        }

        [Fact]
        public void ProofOfLifeReportIsClosedWithoutTheModuleAndListsTheProofsOfThePeriod()
        {
            // Without the module's licence, the page answers with a refusal instead of the report.
            string refusal = new PortalSession().LogIn().Get("Reports/ProofOfLifeReportEmployees.aspx");
            Assert.Contains("Module not purchased", refusal);

            // Behind the licence check: the page's query and report over rows entered here.
            using (var db = new LogicDatabase())
            {
                // The LogicDatabase is disposed at the end of the using block.
                db.Load();
                var department = new DepartmentDto { Name = "Pensions" };
                db.Logic.Database.AddDepartmentDto(department);
                // Stored statuses are 0 for Alda, 1 for Bento and 1 for Celso; Alda's row is kept
                // as the employee expected in the status-1 query.
                EmployeeDto suspended = AddProofOfLife(db, department, "Alda", new DateTime(2024, 2, 1), 0);
                AddProofOfLife(db, department, "Bento", new DateTime(2024, 2, 2), 1);
                // Celso's last proof is from the year before, so in this period he has none (pending).
                AddProofOfLife(db, department, "Celso", new DateTime(2023, 2, 2), 1);
                // The department filter is a list of quoted ids in a string, here just one.
                string departments = "'" + department.IdDepartment + "'";
                // 2024 is a leap year, and 23:59:59 makes the last day of February fall entirely
                // inside the period.
                DateTime start = new DateTime(2024, 2, 1), end = new DateTime(2024, 2, 29, 23, 59, 59);

                DataTable onlySuspended = db.Logic.DbMethods.GetProofOfLifeReportEmployees(start, end, 1, departments, false);
                // Per the assertions, the first call returns only Alda, whose stored status is 0.
                // The second call returns all three, with Celso reported as status 2 because his
                // only proof lies outside the period.
                DataTable withNotDone = db.Logic.DbMethods.GetProofOfLifeReportEmployees(start, end, 0, departments, true);

                Assert.Equal(new[] { suspended.Name }, onlySuspended.Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
                Assert.Equal(new[] { "Alda:0", "Bento:1", "Celso:2" }, withNotDone.Rows.Cast<DataRow>().Select(r => r["name"] + ":" + r["status"]));
                var report = new XtraReportProofOfLifeReportEmployees(db.Logic);
                // The table and period are handed to the report, which is then exported to a
                // temporary PDF; a non-empty file is taken as a successful render, and the file is
                // deleted afterwards.
                report.addData(withNotDone, start, end, false);
                string pdf = Path.Combine(Path.GetTempPath(), "proof-of-life-" + _tag + ".pdf");
                report.ExportToPdf(pdf);
                Assert.True(new FileInfo(pdf).Length > 0);
                File.Delete(pdf);
            }
        }

        [Fact]
        public void ProofOfLifeStatisticsAreClosedWithoutTheModuleAndCountTheProofsByStatus()
        {
            string refusal = new PortalSession().LogIn().Get("Reports/ProofOfLifeReportStatistics.aspx");
            Assert.Contains("Module not purchased", refusal);

            using (var db = new LogicDatabase())
            {
                db.Load();
                var department = new DepartmentDto { Name = "Pensions" };
                db.Logic.Database.AddDepartmentDto(department);
                // Two proofs on 1 February (status 0 and status 1) and one on 3 February (status
                // 1).
                AddProofOfLife(db, department, "Alda", new DateTime(2024, 2, 1), 0);
                AddProofOfLife(db, department, "Bento", new DateTime(2024, 2, 1), 1);
                AddProofOfLife(db, department, "Celso", new DateTime(2024, 2, 3), 1);

                DataTable perDay = db.Logic.DbMethods.GetProofOfLifeReportStatistics(new DateTime(2024, 2, 1), new DateTime(2024, 2, 29, 23, 59, 59), "'" + department.IdDepartment + "'", true);

                // One row per day with proofs: 1 February gives 1 success (Bento), 1 suspended
                // (Alda), 0 pending and a total of 2; 3 February gives 1/0/0/1 for Celso.
                Assert.Equal(new[] { "1/1/0/2", "1/0/0/1" }, perDay.Rows.Cast<DataRow>().Select(r => r["totalSuccess"] + "/" + r["totalSuspended"] + "/" + r["totalPendent"] + "/" + r["total"]));
                var report = new XtraReportProofOfLifeReportStatistics(db.Logic);
                report.addData(perDay, new DateTime(2024, 2, 1), new DateTime(2024, 2, 29), false);
                string pdf = Path.Combine(Path.GetTempPath(), "proof-of-life-statistics-" + _tag + ".pdf");
                report.ExportToPdf(pdf);
                Assert.True(new FileInfo(pdf).Length > 0);
                File.Delete(pdf);
            }
        }

        [Fact]
        public void StatisticsRecalculationListsTheEmployeeOnVacationToday()
        {
            var department = new DepartmentDto { Name = "Holidays " + _tag };
            _portal.Database.AddDepartmentDto(department);
            // Links the new department to the Oids.idUsers user row.
            _portal.Database.AddUserDepartmentDto(new UserDepartmentDto { IdUsers = Oids.idUsers, IdDepartment = department.IdDepartment });
            EmployeeDto employee = AddEmployee("Sara", e => e.IdDepartment = department.IdDepartment);
            // The vacation covers today from midnight to 23:00 and counts as one day.
            _portal.Database.AddVacationDto(new VacationDto { IdEmployees = employee.IdEmployees, Date = DateTime.Today, StartDate = DateTime.Today, EndDate = DateTime.Today.AddHours(23), NumberDays = 1 });

            var session = new PortalSession().LogIn();
            session.Get("Attendance/StatisticsList.aspx");
            string page = Cells(session.Post(new Dictionary<string, string> { [Main + "ASPxRadioButtonList"] = "4", [Main + "ASPxButtonRecalc"] = "Recalculate" }));

            Assert.Contains(employee.Number + " | " + employee.Name + " | " + department.Name, page);
            // Besides the page, the statistics list stored for now must include the employee's id
            // in EmployeesVacation.
            Assert.Contains(employee.IdEmployees.ToString(), _portal.Database.GetStatisticListDtoByDate(DateTime.Now).EmployeesVacation);
        }

        [Fact]
        public void NoticeReadingReportShowsWhoReadTheDocument()
        {
            EmployeeDto reader = AddEmployee("Olga");
            // The notice is published today and its IdEmployees is set to Oids.idEmployee.
            var notice = new WarningDto { Title = "Notice " + _tag, IdEmployees = Oids.idEmployee, PublishDate = DateTime.Today };
            _portal.Database.AddWarningDto(notice);
            var document = new WarningDocumentDto { IdWarnings = notice.IdWarnings, DocumentName = "rules-" + _tag + ".pdf" };
            _portal.Database.AddWarningDocumentDto(document);
            DateTime readAt = DateTime.Today.AddHours(10);
            // Marks Olga as having read the document at 10:00 today.
            _portal.Database.AddWarningDocumentEmployeeDto(new WarningDocumentEmployeeDto { IdWarningsDocuments = document.IdWarningsDocuments, IdEmployees = reader.IdEmployees, Readed = true, DateReaded = readAt });

            var session = new PortalSession().LogIn();
            // The notice's title must already appear on the page when it opens, before any
            // posting.
            Assert.Contains("Notice " + _tag, session.Get("Warnings/ReportWarningsDocumentsEmployees.aspx"));
            // The document list is filtered by the notice's id, together with the reader and
            // today's date.
            string page = Cells(session.Post(new Dictionary<string, string>
            {
                [Main + "ASPxDropDownEdit1$listBox"] = notice.IdWarnings.ToString(),
                [TreeSelection] = reader.IdEmployees.ToString(),
                [Main + "ASPxDateEdit1"] = Day(DateTime.Today),
                [Main + "ASPxDateEdit2"] = Day(DateTime.Today),
                [Main + "ASPxButtonReport"] = "Consult"
            }));

            Assert.Contains("Notice " + _tag + " | rules-" + _tag + ".pdf | " + reader.Number + " | " + reader.Name + " | Company | True |", page);
        }

        /// <summary>The page's text with each table row on a line of its own and its cells joined by " | ".</summary>
        private static string Cells(string page)
        {
            // Lazy and Singleline matching remove each script block separately, even when it spans
            // lines. Each tr then starts a new line and each td or th becomes " | ". The remaining
            // tags are dropped and entities are decoded. Runs of spaces, tabs and CRs collapse to
            // one space while \n is kept. For example, "<tr><td>A</td><td></td><td>B</td></tr>"
            // becomes "\n | A | | B", which is why the expected rows show empty cells as "| |".
            string text = Regex.Replace(page, "<script.*?</script>", "", RegexOptions.Singleline);
            text = Regex.Replace(text, "<tr[^>]*>", "\n");
            text = Regex.Replace(text, "<t[dh][^>]*>", " | ");
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", ""));
            return Regex.Replace(text, "[ \t\r]+", " ");
        }

        /// <summary>
        /// Counts non-overlapping occurrences by the length removed: a 10-character text found
        /// twice shortens the page by 20, giving 2. The text must be non-empty, or the division by
        /// zero throws.
        /// </summary>
        private static int CountOf(string text, string page) => (page.Length - page.Replace(text, "").Length) / text.Length;

        /// <summary>
        /// Adds the tag to the name, and set may adjust the employee before the fixture stores it.
        /// </summary>
        private EmployeeDto AddEmployee(string name, Action<EmployeeDto> set = null) => _portal.AddEmployee(name + " " + _tag, set);

        private void AddTraining(EmployeeDto employee, DateTime date, int minutes)
        {
            var training = new TrainingDto { IdEmployee = employee.IdEmployees, Name = "Course", DateTraining = date };
            // The UPDATE below uses the id that training carries once it has been added.
            _portal.Database.AddTrainingDto(training);
            // The training's length has no DTO property; the report reads it from this column.
            _portal.Database.GenericRepository.QueryScalar<object>("UPDATE Training SET numberOfHours = @minutes WHERE idTraining = @id", new { minutes, id = training.IdTraining });
        }

        private static EmployeeDto AddProofOfLife(LogicDatabase db, DepartmentDto department, string name, DateTime date, int status)
        {
            // Number takes the first letter's character code, for example 65 for 'A' in Alda.
            // These names carry no tag.
            var employee = new EmployeeDto { Name = name, Number = name[0], IdDepartment = department.IdDepartment, Enable = true };
            db.Logic.Database.AddEmployeeDto(employee);
            var proof = new EmployeeProofOfLifeDto();
            db.Logic.Database.AddEmployeeProofOfLifeDto(proof);
            // The proof's employee, date and status have no DTO properties; the queries read these columns.
            db.Logic.Database.GenericRepository.QueryScalar<object>(
                "UPDATE EmployeesProofOfLife SET idEmployees = @idEmployees, dateProofOfLife = @date, status = @status WHERE idEmployeesProofOfLife = @id",
                new { idEmployees = employee.IdEmployees, date, status, id = proof.IdEmployeesProofOfLife });
            // The employee is returned so that callers can compare report rows with its Name.
            return employee;
        }
    }
}
