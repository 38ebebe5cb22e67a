/*
 * Drives the report pages under Reports/ through a logged-in PortalSession by posting the employee
 * tree selection, the dates and a button. It then turns the HTML of the report viewer into text
 * lines of " | "-joined cells and checks them for expected rows. AddEmployeeWithSchedule puts a
 * fresh employee on a schedule for the weekdays of March 2024 through a profile and a month
 * schedule. AddClockings writes raw work clockings, which the day summary page recalculates. Most
 * tests call Recalculate first, because the other day reports read the days it stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DataLayer;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.utils;
using time.track.utils.Enums;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The day summary reports and the employee reports beside them (Reports/…): each test enters
    /// its own employee (a name unique to the run) on a 09:00-18:00 schedule with 8 hours to work
    /// and lunch 13:00-14:00, logs in so that the session's employee tree holds it, runs the page's
    /// report for it and reads the lines the report viewer shows.
    /// </summary>
    [Collection("Portal")]
    public class DayReportsTests
    {
        /// <summary>
        /// Prefix of the content page's form field names; each control's own name is appended to
        /// it.
        /// </summary>
        private const string Main = "ctl00$MainContent$";
        private const string TreeSelection = Main + "SelectionTree$ddNodes$TreeDeps$sel";
        /// <summary>
        /// Day and the days after it that the tests use all fall in March 2024, the only month
        /// AddEmployeeWithSchedule gives a schedule to.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 5); // a Tuesday
        /// <summary>
        /// Employee numbers start after 3000 and are taken with Interlocked.Increment, so the first
        /// is 3001 and no two employees of this class share a number even when tests run at once.
        /// The number also names the employee's city, schedule and profile.
        /// </summary>
        private static int _lastNumber = 3000;

        private readonly StartedPortal _portal;

        public DayReportsTests(StartedPortal portal)
        {
            _portal = portal;
        }

        /// <summary>
        /// Shorthand for the portal's Database layer, into which the tests write their rows
        /// directly.
        /// </summary>
        private DataLayerDtos Db => _portal.Database;

        [Fact]
        public void DailySummaryRecalculatesTheDayAndShowsItsHours()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Ana");
            // 09:00-13:00 and 14:00-19:00 make 4 + 5 = 9 hours against 8 expected, so the day
            // should show 08:00 effective and 01:00 extra.
            AddClockings(employee, Day, (9, 0), (13, 0), (14, 0), (19, 0));

            var session = new PortalSession().LogIn();
            // ASPxButton1 is the summary's recalculating button, so this one request both
            // recalculates the day and reports it.
            List<string> lines = Report(session, "EmployeeDayResume.aspx", employee, Day, Day, "ASPxButton1");

            // The report's group line names the employee and its department, Company.
            Assert.Contains(employee.Number + " - " + employee.Name + " | Company", lines);
            Assert.Contains(lines, l => l.StartsWith("2024-03-05 |") && l.Contains("| 09:00 | 13:00 | 14:00 | 19:00 |") && l.Contains("| 08:00 | 08:00 | 01:00 | 00:00 |"));
            // The recalculation stored one work resume for the day, holding the same 8 effective
            // hours and 1 extra hour.
            WorkResumeDto stored = Assert.Single(Db.GetWorkResumeListDto(new List<Guid> { employee.IdEmployees }, Day, Day.AddDays(1).AddSeconds(-1)));
            Assert.Equal(TimeSpan.FromHours(8), stored.EfectiveWorkHoursTimeSpan);
            Assert.Equal(TimeSpan.FromHours(1), stored.ExtraHoursTimeSpan);
        }

        [Fact]
        public void NightWorkVariantSplitsTheNightHoursOff()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Nuno");
            // The night period is 22:00 to 07:00, given to the employee as two parameters written
            // as times on a fixed date.
            Db.UpsertEmployeeParameters(employee.IdEmployees, new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("ExtraHourNightShift", "1800-01-01 22:00:00"),
                new KeyValuePair<string, string>("ExtraHourNightShiftEnd", "1800-01-01 07:00:00")
            });
            // The afternoon stretch, 14:00-23:00, crosses 22:00, the start of the night period.
            AddClockings(employee, Day, (9, 0), (13, 0), (14, 0), (23, 0));

            var session = new PortalSession().LogIn();
            // Recalculated through the plain summary first, since the night variant reads the
            // stored days.
            Recalculate(session, employee, Day, Day);
            List<string> lines = Report(session, "EmployeeDayResume.aspx?nightWork=true", employee, Day, Day);

            // Worked 13 hours, one of them (22:00-23:00) inside the night period.
            Assert.Contains("Day resume with night hours", lines);
            // The row ends with 12:00 outside the night period and 01:00 inside it, then an empty
            // cell.
            Assert.Contains(lines, l => l.StartsWith("2024-03-05 |") && l.EndsWith("| 12:00 | 01:00 | "));
        }

        [Fact]
        public void DailySummaryWithMovementsListsTheDayClockings()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Bia");
            AddClockings(employee, Day, (8, 55), (13, 0), (14, 0), (18, 0));

            var session = new PortalSession().LogIn();
            Recalculate(session, employee, Day, Day);
            List<string> lines = Report(session, "EmployeeDayResumeMovements.aspx", employee, Day, Day);

            // 08:55-13:00 and 14:00-18:00 make 8:05 worked; the row shows the early entry as
            // clocked and still has an 08:00 cell.
            Assert.Contains(lines, l => l.StartsWith("2024-03-05 |") && l.Contains("| 08:55 | 13:00 | 14:00 | 18:00 |") && l.Contains("| 08:00 |"));
        }

        [Fact]
        public void DailySummaryWithZonesNamesTheZoneOfEachClocking()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Rui");
            var north = new ZoneDto { Name = "North " + employee.Name, Active = true };
            var south = new ZoneDto { Name = "South " + employee.Name, Active = true };
            Db.AddZoneDto(north);
            Db.AddZoneDto(south);
            // The morning pair is clocked in the north zone and the afternoon pair in the south,
            // so the row names each clocking's zone in order: north, north, south, south.
            AddClockings(employee, Day, north.IdZones, (9, 0), (13, 0));
            AddClockings(employee, Day, south.IdZones, (14, 0), (18, 0));

            var session = new PortalSession().LogIn();
            Recalculate(session, employee, Day, Day);
            List<string> lines = Report(session, "EmployeeDayResumeWithZones.aspx", employee, Day, Day);

            Assert.Contains(lines, l => l.StartsWith("2024-03-05 |") && l.Contains(north.Name + " | " + north.Name + " | " + south.Name + " | " + south.Name));
        }

        [Fact]
        public void ExtraHoursSummaryListsOnlyTheDaysWithExtraHours()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Eva");
            // The first day works 4 + 6:30 = 10:30, which is 2:30 over the 8 expected. The second
            // works exactly 8, so it has no extra hours to list.
            AddClockings(employee, Day, (9, 0), (13, 0), (14, 0), (20, 30));
            AddClockings(employee, Day.AddDays(1), (9, 0), (13, 0), (14, 0), (18, 0));

            var session = new PortalSession().LogIn();
            Recalculate(session, employee, Day, Day.AddDays(1));
            List<string> lines = Report(session, "EmployeeDayResumeExtraHours.aspx", employee, Day, Day.AddDays(1));

            Assert.Contains(lines, l => l.StartsWith("2024-03-05 |") && l.Contains("| 08:00 | 08:00 | 02:30 |"));
            Assert.DoesNotContain(lines, l => l.StartsWith("2024-03-06 |"));
        }

        [Fact]
        public void FaultsReportListsTheScheduledDayWithoutClockings()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Ivo");
            // Only the Tuesday is clocked. The Wednesday, a scheduled weekday, is the fault, shown
            // with 08:00 expected and 00:00 worked.
            AddClockings(employee, Day, (9, 0), (13, 0), (14, 0), (18, 0));

            var session = new PortalSession().LogIn();
            Recalculate(session, employee, Day, Day.AddDays(1));
            List<string> lines = Report(session, "EmployeeDayResumeFaults.aspx", employee, Day, Day.AddDays(1));

            Assert.Contains(lines, l => l.StartsWith("2024-03-06 |") && l.Contains("| 08:00 | 00:00 |"));
            Assert.DoesNotContain(lines, l => l.StartsWith("2024-03-05 |"));
        }

        [Fact]
        public void LatenessReportShowsTheDelayOfTheLateDay()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Lia");
            // Arriving at 09:40 is 40 minutes late: 3:20 + 4:00 = 7:20 worked against 8. The next
            // day is on time and must not be listed.
            AddClockings(employee, Day, (9, 40), (13, 0), (14, 0), (18, 0));
            AddClockings(employee, Day.AddDays(1), (9, 0), (13, 0), (14, 0), (18, 0));

            var session = new PortalSession().LogIn();
            Recalculate(session, employee, Day, Day.AddDays(1));
            List<string> lines = Report(session, "EmployeeDayResumeLate.aspx", employee, Day, Day.AddDays(1));

            Assert.Contains(lines, l => l.StartsWith("2024-03-05 |") && l.Contains("| 08:00 | 07:20 | 00:00 | 00:40 |"));
            Assert.DoesNotContain(lines, l => l.StartsWith("2024-03-06 |"));
        }

        [Fact]
        public void EffectiveWorkSummaryTotalsThePeriod()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Tiago");
            AddClockings(employee, Day, (9, 0), (13, 0), (14, 0), (19, 0));
            // Day one is 9 hours, 1 of them extra; day two is 4 + 4:30 = 8:30, so 0:30 extra. The
            // period totals 16:00 expected, 16:00 effective and 1:30 extra.
            AddClockings(employee, Day.AddDays(1), (9, 0), (13, 0), (14, 0), (18, 30));

            var session = new PortalSession().LogIn();
            Recalculate(session, employee, Day, Day.AddDays(1));
            // This page's report is asked for with its resume button.
            List<string> lines = Report(session, "EfectiveWork.aspx", employee, Day, Day.AddDays(1), "ASPxButtonSeeResume");

            Assert.Contains(lines, l => l.StartsWith(employee.Number + " | " + employee.Name + " | Company | 16:00 | 16:00 | 01:30 |"));
        }

        [Fact]
        public void TimesheetShowsTheDaysAndTheEmployeeTotals()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Sara");
            AddClockings(employee, Day, (9, 0), (13, 0), (14, 0), (19, 0));
            // The Wednesday entry at 09:15 gives 3:45 + 4:00 = 7:45 worked and 0:15 late. With the
            // Tuesday's 8 hours and 1 extra, that makes 15:45 effective for the period.
            AddClockings(employee, Day.AddDays(1), (9, 15), (13, 0), (14, 0), (18, 0));

            var session = new PortalSession().LogIn();
            Recalculate(session, employee, Day, Day.AddDays(1));
            List<string> lines = Report(session, "ReportTimeSheet.aspx", employee, Day, Day.AddDays(1));

            Assert.Contains(lines, l => l.StartsWith("2024-03-06 |") && l.Contains("| 09:15 | 13:00 | 14:00 | 18:00 | 08:00 | 07:45 | 00:00 | 00:15 |"));
            // The totals are the line right after their header line.
            string totals = lines[lines.IndexOf("Expected hours | Effective hours | Extra hours | Unjustified absences | Delay") + 1];
            // The lateness total counts recorded late absences only, none here.
            Assert.Equal("16:00 | 15:45 | 01:00 | 0 | 0", totals);
        }

        [Fact]
        public void DailySummaryWithHourBankIsRefusedWithoutTheModuleAndComputesBehindIt()
        {
            var session = new PortalSession().LogIn();
            // A logged-in request to the page shows only the refusal.
            Assert.Contains("Module not purchased", session.Get("Reports/ReportEmployeesDayResumeWithPackageHours.aspx"));

            // Behind the licence check: the page's data call and report on a database of its own.
            using (var db = new LogicDatabase())
            {
                // A 09:00-18:00 schedule with 8 expected hours and a one-hour break from 13:00;
                // both employees are on it from Day.
                ScheduleDto schedule = db.AddSchedule(entry: 9, exit: 18, expectedHours: 8, breakStart: 13, breakHours: 1);
                // Numbers 77 and 78 are given here, so the PDF header below can be matched as "77
                // - " followed by the name.
                EmployeeDto employee = db.AddEmployee(77, "Hour bank " + Unique()), other = db.AddEmployee(78, "Other " + Unique());
                db.AssignSchedule(employee, schedule, Day);
                db.AssignSchedule(other, schedule, Day);
                // Load comes after the schedules are assigned and before db.Logic is first used.
                db.Load();
                foreach (var who in new[] { employee, other })
                    foreach (int hour in new[] { 9, 13, 14, 19 })
                    {
                        // Each of the four times goes in through the logic's core as a manual work
                        // entry. Success must hold, and ErrorMessage becomes the failure message
                        // if it does not.
                        var added = db.Logic.Core.AddMovementDto(Day.AddHours(hour), who.IdEmployees, MovementSource.Manually, Oids.idMovimentsTypeEntryWork,
                            null, "", false, false, "", Oids.idUsers, "0", 1, null, "", 0, 0.00, 0.00, 0, true);
                        Assert.True(added.Success, added.ErrorMessage);
                    }
                var both = new ArrayList { employee.IdEmployees.ToString(), other.IdEmployees.ToString() };
                // Recalculates Day for both employees before the data call reads it.
                db.Logic.Core.ReportRecalData(both, Day, Day);
                // Only the first employee has a balance from February and hour-bank minutes this month.
                db.Logic.Database.AddHourPackageDto(new HourPackageDto { IdEmployee = employee.IdEmployees, Date = new DateTime(2024, 2, 1), Month = 2, Year = 2024, Balance = 90 });
                db.Logic.Database.AddHourPackageResumeDto(new HourPackageResumeDto { IdEmployee = employee.IdEmployees, Date = Day, Day = 5, Month = 3, Year = 2024, Total = 60, IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours });

                // ConsultData takes its tables by ref. Only result and employees are read
                // afterwards, and the nine others all start as the same empty table.
                DataTable result = new DataTable(), employees = new DataTable(), unused = new DataTable();
                DataTable a = unused, b = unused, c = unused, d = unused, e = unused, f = unused, g = unused, h = unused, i = unused;
                Reporting.logicReportGeneral.ConsultData(db.Logic, both, Day, Day.AddDays(1).AddSeconds(-1),
                    false, false, false, false, false, false, ref result, ref a, ref b, ref c, ref d, ref employees, ref e, ref f, ref g, ref h, ref i);
                // Row picks the single result row of an employee, matching idEmployee as a string.
                DataRow Row(EmployeeDto who) => Assert.Single(result.Rows.Cast<DataRow>(), r => (string)r["idEmployee"] == who.IdEmployees.ToString());
                // Hour-bank amounts are minutes shown as hh:mm: the balance of 90 before March
                // gives 01:30, and the month's 60 minutes give 01:00, beside the day's 08:00
                // effective.
                Assert.Equal(("08:00", "01:30", "01:00"), (Row(employee)["efectiveHours"], Row(employee)["packageHoursMonthBefore"], Row(employee)["packageHoursBalanceMonth"]));
                // The second employee has no hour-bank rows, so both columns read 00:00.
                Assert.Equal(("00:00", "00:00"), (Row(other)["packageHoursMonthBefore"], Row(other)["packageHoursBalanceMonth"]));

                var report = new EmplDayResumeMovsWithPackageHoursXtraReport(db.Logic);
                // The report gets the employees and result tables that ConsultData filled, for Day
                // alone.
                report.addData(employees, result, Day, Day, "Company", "", false);
                string pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
                report.ExportToPdf(pdf);
                // The PDF's bytes are read as code page 1252 text so that its plain strings can be
                // searched.
                string text = File.ReadAllText(pdf, Encoding.GetEncoding(1252));
                File.Delete(pdf);
                Assert.Contains("77 - " + employee.Name, text);
                // The day row shows the four clockings, two empty cells, then 08:00 and 08:00.
                Assert.Contains("09:00 | 13:00 | 14:00 | 19:00 |  |  | 08:00 | 08:00", text);
            }
        }

        [Fact]
        public void AccumulatedHourBankListsTheMonthlyBalances()
        {
            EmployeeDto employee = AddEmployee("Rosa");
            // Balances for February, March and May; the period below spans February to April, so
            // May must be left out.
            Db.AddHourPackageDto(new HourPackageDto { IdEmployee = employee.IdEmployees, Date = new DateTime(2024, 2, 1), Month = 2, Year = 2024, Balance = 45 });
            Db.AddHourPackageDto(new HourPackageDto { IdEmployee = employee.IdEmployees, Date = new DateTime(2024, 3, 1), Month = 3, Year = 2024, Balance = 90 });
            Db.AddHourPackageDto(new HourPackageDto { IdEmployee = employee.IdEmployees, Date = new DateTime(2024, 5, 1), Month = 5, Year = 2024, Balance = 30 });

            var session = new PortalSession().LogIn();
            session.Get("Reports/EmployeeAccumulatedPackageHours.aspx");
            // Dates inside the months are posted, 20 February to 10 April; the report header shows
            // them as whole months, 02-2024 to 04-2024.
            List<string> lines = ReportLines(session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                [Main + "ASPxDateEditStartDate"] = "2024-02-20",
                [Main + "ASPxDateEditEndDate"] = "2024-04-10",
                [Main + "ASPxButtonReport"] = "Report"
            }));

            Assert.Contains("02-2024 -> 04-2024", string.Join("\n", lines));
            Assert.Contains(employee.Number + " | " + employee.Name + " | 2024 | 2 | 45", lines);
            Assert.Contains(employee.Number + " | " + employee.Name + " | 2024 | 3 | 90", lines);
            Assert.DoesNotContain(lines, l => l.EndsWith("| 2024 | 5 | 30"));
        }

        [Fact]
        public void TreatedMovementsReportListsTheClockingsAsClassified()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Paulo");
            // The clockings point at Oids.idDevices, and the report names that terminal in each
            // line.
            AddTerminal();
            AddClockings(employee, Day, (9, 0), (13, 0), (14, 0), (18, 0));

            var session = new PortalSession().LogIn();
            Recalculate(session, employee, Day, Day);
            List<string> lines = Report(session, "ReportEmployeeMoviments.aspx", employee, Day, Day);

            string terminal = Db.GetDeviceDto(Oids.idDevices).Name;
            string Type(Guid id) => Db.GetMovimentTypeDto(id).Name;
            // AddClockings stores all four as work entries. After recalculation the report lists
            // them as entry, exit for break, entry after break and exit, with an empty cell before
            // the terminal.
            Assert.Contains("05-03-2024 09:00:00 | " + Type(Oids.idMovimentsTypeEntryWork) + " |  | " + terminal, lines);
            Assert.Contains("05-03-2024 13:00:00 | " + Type(Oids.idMovimentsTypeExitForBreak) + " |  | " + terminal, lines);
            Assert.Contains("05-03-2024 14:00:00 | " + Type(Oids.idMovimentsTypeEntryAfterBreak) + " |  | " + terminal, lines);
            Assert.Contains("05-03-2024 18:00:00 | " + Type(Oids.idMovimentsTypeExitWork) + " |  | " + terminal, lines);
        }

        [Fact]
        public void SchedulesReportShowsTheScheduleAndItsDays()
        {
            EmployeeDto employee = AddEmployeeWithSchedule("Marta");

            var session = new PortalSession().LogIn();
            // The line ends with the 09:00-18:00 hours, the one-hour break, the 8 expected hours
            // and the count of scheduled days.
            List<string> lines = Report(session, "ReportEmployeesSchedules.aspx", employee, Day, Day.AddDays(6));

            // Tuesday to Monday: five weekdays on the schedule.
            Assert.Contains(lines, l => l.StartsWith(employee.Number + " | " + employee.Name + " | Company |") && l.EndsWith("| 09:00-18:00 | 01:00 | 08:00 | 5"));
        }

        [Fact]
        public void EmployeeDetailReportShowsTheEmployeeSheet()
        {
            // The birth date is set through the change callback, before the employee is stored.
            EmployeeDto employee = AddEmployee("Pedro", e => e.DateBirthDecrypt = new DateTime(1985, 7, 2));

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportEmployeesDetail.aspx");
            List<string> lines = ReportLines(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxButtonReport"] = "Report" }));

            Assert.Contains("Number: | " + employee.Number + " | Name: | " + employee.Name, lines);
            Assert.Contains(lines, l => l.EndsWith("| Birthdate: | 02-07-1985"));
            // The city line holds the city AddEmployee created for this employee.
            Assert.Contains(lines, l => l.StartsWith("City: | City " + employee.Number));
        }

        [Fact]
        public void BirthdaysReportListsTheBirthdaysOfTheMonth()
        {
            EmployeeDto march = AddEmployee("Joana", e => e.DateBirthDecrypt = new DateTime(1990, 3, 17));
            EmployeeDto april = AddEmployee("Luis", e => e.DateBirthDecrypt = new DateTime(1991, 4, 17));

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportBirthdays.aspx");
            // Any date in March picks that month; the April birthday must stay out.
            List<string> lines = ReportLines(session.Post(new Dictionary<string, string> { [Main + "ASPxDateEdit1"] = "2024-03-01", [Main + "ASPxButtonReport"] = "Report" }));

            Assert.Contains(march.Number + " | " + march.Name + " | Company | 17-03-1990", lines);
            Assert.DoesNotContain(lines, l => l.Contains(april.Name));
        }

        [Fact]
        public void SalaryReportAddsUpTheMonthSalaries()
        {
            EmployeeDto employee = AddEmployee("Ines");
            // Two March amounts, 1200.50 + 99.50 = 1300, and one in April, outside the month of
            // Day.
            Db.AddEmployeeSalaryDto(new EmployeeSalaryDto { IdEmployees = employee.IdEmployees, Value = 1200.50m, Date = new DateTime(2024, 3, 1) });
            Db.AddEmployeeSalaryDto(new EmployeeSalaryDto { IdEmployees = employee.IdEmployees, Value = 99.50m, Date = new DateTime(2024, 3, 20) });
            Db.AddEmployeeSalaryDto(new EmployeeSalaryDto { IdEmployees = employee.IdEmployees, Value = 500m, Date = new DateTime(2024, 4, 1) });

            var session = new PortalSession().LogIn();
            List<string> lines = Report(session, "ReportEmployeeSalary.aspx", employee, Day, Day);

            // The line shows the month as 2024-03 and its total.
            Assert.Contains(employee.Number + " | " + employee.Name + " | Company | 2024-03 | 1300", lines);
        }

        [Fact]
        public void ContractsReportListsTheContractsEndingInThePeriod()
        {
            EmployeeDto employee = AddEmployee("Hugo");
            var contract = new ContractDto { Name = "Fixed term " + employee.Name };
            var later = new ContractDto { Name = "Later " + employee.Name };
            Db.AddContractDto(contract);
            Db.AddContractDto(later);
            // The first contract ends in 40 days and the second in 90; both started a year ago.
            DateTime end = DateTime.Today.AddDays(40);
            Db.AddEmployeeContractDto(new EmployeeContractDto { IdEmployee = employee.IdEmployees, IdContract = contract.IdContract, StartDate = DateTime.Today.AddYears(-1), EndDate = end });
            Db.AddEmployeeContractDto(new EmployeeContractDto { IdEmployee = employee.IdEmployees, IdContract = later.IdContract, StartDate = DateTime.Today.AddYears(-1), EndDate = DateTime.Today.AddDays(90) });

            var session = new PortalSession().LogIn();
            DateTime until = DateTime.Today.AddDays(60);
            // Both date fields get the day 60 days ahead. The contract ending before it is listed
            // with its end date, and the one ending later is not.
            List<string> lines = Report(session, "ReportEmployeesContracts.aspx", employee, until, until);

            Assert.Contains(employee.Number + " | " + employee.Name + " | Company | " + contract.Name + " | " + end.ToString("dd-MM-yyyy"), lines);
            Assert.DoesNotContain(lines, l => l.Contains(later.Name));
        }

        // The report of the page for the employee and dates, asked for with the given button; the
        // lines of the report the viewer shows.
        private static List<string> Report(PortalSession session, string page, EmployeeDto employee, DateTime from, DateTime to, string button = "ASPxButtonReport")
        {
            // Post takes no page, so the Get sets the page that the form is posted back to.
            session.Get("Reports/" + page);
            // Dates go in as yyyy-MM-dd, and the button's field carries the value Report.
            return ReportLines(session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                [Main + "ASPxDateEdit1"] = from.ToString("yyyy-MM-dd"),
                [Main + "ASPxDateEdit2"] = to.ToString("yyyy-MM-dd"),
                [Main + button] = "Report"
            }));
        }

        // The day summary's recalculation of the employee's days, which the other day reports read.
        private static void Recalculate(PortalSession session, EmployeeDto employee, DateTime from, DateTime to)
        {
            // ReportLines gives an empty list when the page holds no report document, so this
            // fails the test if the summary shows nothing.
            Assert.NotEmpty(Report(session, "EmployeeDayResume.aspx", employee, from, to, "ASPxButton1"));
        }

        // Each line of the report document, its cells joined with " | ".
        private static List<string> ReportLines(string page)
        {
            // Only markup after the report-document marker is searched, so tables above the viewer
            // are not read; with no marker the page gives no lines.
            int start = page.IndexOf("report-document", StringComparison.Ordinal);
            if (start < 0)
                return new List<string>();
            // Each bare <tr> row becomes its td cells, decoded from HTML entities and joined with
            // " | ": <tr><td>a</td><td></td><td>b</td></tr> gives "a |  | b", where the double
            // space marks the empty cell.
            return Regex.Matches(page.Substring(start), "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(row => string.Join(" | ", Regex.Matches(row.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(cell => WebUtility.HtmlDecode(cell.Groups[1].Value))))
                .ToList();
        }

        /// <summary>
        /// Six hex digits of a new GUID, which keep names apart among runs that share the database.
        /// </summary>
        private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 6);

        // An employee of the company department, with a city of its own.
        private EmployeeDto AddEmployee(string name, Action<EmployeeDto> change = null)
        {
            int number = System.Threading.Interlocked.Increment(ref _lastNumber);
            // Each employee gets a new city named after its number.
            var city = new CityDto { Name = "City " + number };
            Db.AddCityDto(city);
            // The name carries the Unique suffix, so report lines can be matched to this employee
            // alone.
            var employee = new EmployeeDto { Number = number, Name = name + " " + Unique(), Enable = true, IdDepartment = Oids.idDepartment, City = city.IdCity };
            // change runs before the add, so whatever it sets is stored with the employee.
            change?.Invoke(employee);
            Db.AddEmployeeDto(employee);
            return employee;
        }

        // The employee on the 09:00-18:00 schedule on the weekdays of the test month.
        private EmployeeDto AddEmployeeWithSchedule(string name)
        {
            EmployeeDto employee = AddEmployee(name);
            // Times are stored as offsets from the minimum date (see Hour): entry 09:00, exit
            // 18:00 and 8 hours to work; the three tolerances are 30, 0 and 30 minutes.
            var schedule = new ScheduleDto
            {
                Name = "Day " + employee.Number,
                EntryHour = Hour(9),
                ExitHour = Hour(18),
                MinWorkHours = Hour(8),
                StartEntryHour = Hour(0, 30),
                StartExitHour = Hour(0, 0),
                StopExitHour = Hour(0, 30)
            };
            Db.AddScheduleDto(schedule);
            // The lunch break runs from 13:00 to 14:00 for one hour, with 30-minute tolerances on
            // each edge and CountToRemoveLunchHour set.
            Db.AddBreakDto(new BreakDto
            {
                IdSchedules = schedule.IdSchedules,
                ExitHour = Hour(13),
                EntryHour = Hour(14),
                StartEntryHour = Hour(0, 30),
                StopEntryHour = Hour(0, 30),
                StartExitHour = Hour(0, 30),
                StopExitHour = Hour(0, 30),
                Duration = Hour(1),
                CountToRemoveLunchHour = true
            });

            var monthStart = new DateTime(Day.Year, Day.Month, 1);
            var profile = new ProfileDto { Name = "Profile " + employee.Number, Code = "P" + employee.Number };
            Db.AddProfileDto(profile);
            var month = new MonthScheduleDto();
            // Fills Day1 to Day31 of March 2024 by reflection, setting the schedule on weekdays
            // only, so Saturdays and Sundays stay empty. 1 March 2024 is a Friday, so Day1 is set
            // and Day2 and Day3 are not.
            for (int d = 1; d <= DateTime.DaysInMonth(Day.Year, Day.Month); d++)
            {
                DayOfWeek weekDay = monthStart.AddDays(d - 1).DayOfWeek;
                if (weekDay != DayOfWeek.Saturday && weekDay != DayOfWeek.Sunday)
                    typeof(MonthScheduleDto).GetProperty("Day" + d).SetValue(month, schedule.IdSchedules);
            }
            Db.AddMonthScheduleDto(month);
            // The profile carries the month schedule for March 2024 only.
            Db.AddProfileMonthScheduleDto(new ProfileMonthScheduleDto { IdProfile = profile.IdProfile, Year = Day.Year, Month = Day.Month, IdMonthSchedules = month.IdMonthSchedules });
            // The employee holds the profile from 1 to 31 March.
            Db.AddEmployeeProfileDto(new EmployeeProfileDto { IdEmployee = employee.IdEmployees, IdProfile = profile.IdProfile, DataInit = monthStart, DataEnd = monthStart.AddMonths(1).AddDays(-1) });
            return employee;
        }

        /// <summary>
        /// A time of day stored on the minimum date: Hour(0, 30) is 30 minutes past it.
        /// </summary>
        private static DateTime Hour(int hours, int minutes = 0) => SharedUtils.GetMinimunDate().AddHours(hours).AddMinutes(minutes);

        private void AddClockings(EmployeeDto employee, DateTime day, params (int hours, int minutes)[] times)
        {
            // Clockings without a zone.
            AddClockings(employee, day, null, times);
        }

        // Work clockings at the given times of the day, as a terminal stores them.
        private void AddClockings(EmployeeDto employee, DateTime day, Guid? idZones, params (int hours, int minutes)[] times)
        {
            foreach (var (hours, minutes) in times)
            {
                // Each (hours, minutes) pair is a time on the given day: (8, 55) gives 08:55.
                DateTime date = day.Date.AddHours(hours).AddMinutes(minutes);
                // Every clocking is stored as a work entry on the system terminal, door and user;
                // it is the recalculation that classifies it.
                Db.AddMovementDto(new MovementDto
                {
                    IdEmployee = employee.IdEmployees,
                    Date = date,
                    Day = date.Day,
                    Month = date.Month,
                    Year = date.Year,
                    MovimentType = Oids.idMovimentsTypeEntryWork,
                    Device = Oids.idDevices,
                    IdUser = Oids.idUsers,
                    IdDoor = Oids.idDoors,
                    IdMovimentsDirection = Oids.idMovimentsDirectionEntryExit,
                    IdZones = idZones
                });
            }
        }

        // The system's terminal, entered when the database does not hold it yet.
        private void AddTerminal()
        {
            // Oids.idDevices is a fixed id, so the terminal is added only once to the shared
            // database.
            if (Db.GetDeviceDto(Oids.idDevices) == null)
                Db.AddDeviceDto(new DeviceDto { IdDevices = Oids.idDevices, Name = "Terminal A" });
        }
    }
}
