/*
 * These tests cover periodic alerts that are linked to employees through Link or to visitors
 * through VisitorsAlerts rows. Every link is given a last process a minute ago, so it is due on
 * the first pass. The reports tests share a builder. It seeds a department and an employee with a
 * schedule, time clockings and an access movement yesterday, then recalculates that day and links
 * a reports alert. The other tests set up schedules or visitor week days directly and check which
 * recipients and texts one pass queues.
 */
using System;
using System.IO;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.logic.utils;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// One pass of the alert service over the periodic alerts linked to employees (…f09: reports
    /// available, schedule information) and to visitors, which run at their time and then wait
    /// for their next day.
    /// </summary>
    public class PeriodicAlertTests
    {
        /// <summary>
        /// The value is fixed when the class is first used, so the builder's movements and the
        /// expected Period refer to the same day.
        /// </summary>
        private static readonly DateTime Yesterday = DateTime.Today.AddDays(-1);

        /// <summary>
        /// Ana on a 09:00-18:00 schedule who clocked in and out yesterday (day recalculated) and
        /// passed the main door at 10:00, linked to a due reports alert asking for the daily summary.
        /// </summary>
        private static AlertPass ReportsAlertOnYesterday(out EmployeeAlertDto link)
        {
            // The caller owns the returned pass and must dispose it; both callers wrap it in
            // using.
            var pass = new AlertPass();
            var sales = new DepartmentDto { Name = "Sales" };
            pass.Logic.Database.AddDepartmentDto(sales);
            var ana = new EmployeeDto { Number = 1, Name = "Ana", Enable = true, IdDepartment = sales.IdDepartment };
            pass.Logic.Database.AddEmployeeDto(ana);
            // The schedule runs from 09:00 to 18:00 with 8 expected hours and a one-hour break at
            // 13:00, and it is assigned to Ana for yesterday.
            pass.Db.AssignSchedule(ana, pass.Db.AddSchedule(entry: 9, exit: 18, expectedHours: 8, breakStart: 13, breakHours: 1), Yesterday);
            // These two movements take AddMovement's default type. They are the 09:00 entry and
            // the 18:00 exit of the recalculated day.
            pass.AddMovement(ana, Yesterday.AddHours(9));
            pass.AddMovement(ana, Yesterday.AddHours(18));

            var door = pass.AddDevice("Main door");
            // This is an access movement, not a time movement, at 10:00 on the main door. It is
            // what the access report shows as "Main door".
            pass.AddMovement(ana, Yesterday.AddHours(10), m => { m.IsAccessMoviment = true; m.IsTimeMoviment = false; m.Device = door.IdDevices; m.MovimentType = Oids.idMovimentsTypeAccessGranted; m.IdMovimentsDirection = Oids.idMovimentsDirectionEntryExit; });

            // The daily summary shows the recalculated day, as the portal's reports do.
            pass.Db.Load();
            // Db.Load runs first, as it does in Run before a pass. RecalcData covers only Ana and
            // only yesterday.
            pass.Logic.Core.RecalcData(null, ana.IdEmployees.ToString(), Yesterday, Yesterday, true, null, null);

            // The Properties string is stored as given. From it the tests expect two emails, one
            // daily summary and one access report, both with the same [Dates] subject.
            var alert = pass.AddAlert(Oids.idAlertsTypeReportsAvailaible, "Report [Dates]", "Attached", a => { a.Properties = "1;"; a.SendToSpecificEmail = "boss@example.org"; });
            // A last process a minute ago makes the link due on the first pass.
            link = pass.Link(alert, ana, AlertPass.Now.AddMinutes(-1));
            return pass;
        }

        /// <summary>
        /// This is the text [Dates] is expected to render: the one-day period from yesterday to
        /// yesterday, each side in yyyy-MM-dd.
        /// </summary>
        private static string Period => Yesterday.ToString("yyyy-MM-dd") + " - " + Yesterday.ToString("yyyy-MM-dd");

        [Fact]
        public void DueReportsAlertMailsYesterdaysDailySummaryAsAPdfOnlyOnce()
        {
            using (var pass = ReportsAlertOnYesterday(out var link))
            {
                pass.Run();
                // The second pass finds the link no longer due, so Assert.Single still finds
                // exactly one summary email.
                pass.Run();

                // Each subject ends with the localized report name, which picks the summary out of
                // this alert's emails.
                var email = Assert.Single(pass.Emails, e => e.SubjecToSend.EndsWith(Resx.DailySummaryByEmployee));
                Assert.Equal(("boss@example.org", "Report " + Period + " - " + Resx.DailySummaryByEmployee, "Attached"), (email.EmailsToSend, email.SubjecToSend, email.BodyToSend));
                // AttachPath names the generated file. It is read as text to check the PDF header
                // and the name and time written in it.
                string pdf = File.ReadAllText(email.AttachPath);
                Assert.StartsWith("%PDF", pdf);
                Assert.Contains("Ana", pdf);
                Assert.Contains("09:00", pdf);
                // The link now waits for the alert's time (00:00) tomorrow.
                Assert.Equal(DateTime.Today.AddDays(1), pass.Logic.Database.GetEmployeeAlertDto(link.IdEmployeesAlerts).LastProcess);
            }
        }

        [Fact]
        public void DueReportsAlertMailsYesterdaysAccessMovementsAsAPdf()
        {
            using (var pass = ReportsAlertOnYesterday(out _))
            {
                pass.Run();

                // The access report is the other email queued by the same pass, matched by its own
                // localized suffix.
                var email = Assert.Single(pass.Emails, e => e.SubjecToSend.EndsWith(Resx.Access));
                Assert.Equal(("boss@example.org", "Report " + Period + " - " + Resx.Access), (email.EmailsToSend, email.SubjecToSend));
                string pdf = File.ReadAllText(email.AttachPath);
                Assert.Contains("Ana", pdf);
                Assert.Contains("Main door", pdf);
            }
        }

        [Fact]
        public void EmployeesWithoutAScheduleTodayAreListedInOneEmail()
        {
            using (var pass = new AlertPass())
            {
                var ana = pass.AddEmployee(1, "Ana");
                var rui = pass.AddEmployee(2, "Rui");
                var eva = pass.AddEmployee(3, "Eva");
                // Only Eva gets a schedule, one covering every day of this month, so Ana and Rui
                // have none today.
                pass.AssignScheduleEnteringAt(eva, DateTime.Today.AddHours(9), TimeSpan.FromMinutes(30), TimeSpan.FromMinutes(15));
                var alert = pass.AddAlert(Oids.idAlertsTypeInfoOfSchedule, "Without schedule", "No schedule today:\n[Details]", a => a.SendToSpecificEmail = "hr@example.org");
                // Every employee is linked with a last process a minute ago, so all three links
                // are due.
                foreach (var employee in new[] { ana, rui, eva })
                    pass.Link(alert, employee, AlertPass.Now.AddMinutes(-1));

                pass.Run();

                var email = Assert.Single(pass.Emails);
                // [Details] expands to one "number - name" line per employee without a schedule,
                // joined by newlines, and all of them go in a single email.
                Assert.Equal(("hr@example.org", "Without schedule", "No schedule today:\n1 - Ana\n2 - Rui"), (email.EmailsToSend, email.SubjecToSend, email.BodyToSend));
            }
        }

        [Fact]
        public void AlertLinkNotDueYetIsNotSent()
        {
            using (var pass = new AlertPass())
            {
                var ana = pass.AddEmployee(1, "Ana");
                var alert = pass.AddAlert(Oids.idAlertsTypeInfoOfSchedule, "Without schedule", "[Details]", a => a.SendToSpecificEmail = "hr@example.org");
                // The last process is tomorrow, so the link is not due and the pass sends nothing.
                pass.Link(alert, ana, DateTime.Today.AddDays(1));

                pass.Run();

                Assert.Empty(pass.Emails);
            }
        }

        [Fact]
        public void VisitorAlertRunsOnItsWeekDaysOnly()
        {
            using (var pass = new AlertPass())
            {
                var vera = new VisitorDto { Name = "Vera", Number = 7, CompanyDecrypt = "Acme", EmailDecrypt = "vera@example.org" };
                var otto = new VisitorDto { Name = "Otto", Number = 8 };
                pass.Logic.Database.AddVisitorDto(vera);
                pass.Logic.Database.AddVisitorDto(otto);
                // .NET numbers DayOfWeek from Sunday as 0, so adding one gives week days 1 to 7.
                // Each alert's DaysToRepeat receives today's number or tomorrow's.
                string today = ((int)DateTime.Today.DayOfWeek + 1).ToString(), tomorrow = ((int)DateTime.Today.AddDays(1).DayOfWeek + 1).ToString();
                // SendToEmployees on a visitor alert adds the visitor's own address after the
                // fixed one, as the expected recipients show.
                var daily = pass.AddAlert(Oids.idAlertsTypeVisitorRegister, "Visitor [Visitor.name]", "[Visitor.name] of [Visitor.company] is expected", a => { a.Repeat = 1; a.DaysToRepeat = today + ";"; a.SendToSpecificEmail = "desk@example.org"; a.SendToEmployees = true; });
                var other = pass.AddAlert(Oids.idAlertsTypeVisitorRegister, "Visitor [Visitor.name]", "[Visitor.name] is expected", a => { a.Repeat = 1; a.DaysToRepeat = tomorrow + ";"; a.SendToSpecificEmail = "desk@example.org"; });
                // Each alert gets a VisitorsAlerts row for its own visitor, last processed a
                // minute ago.
                foreach (var (alert, visitor) in new[] { (daily, vera), (other, otto) })
                    pass.Sql("INSERT INTO VisitorsAlerts (IdVisitorsAlerts, idAlerts, idVisitors, lastProcess) VALUES (@id, @alert, @visitor, @at)",
                        new { id = Guid.NewGuid().ToString(), alert = alert.IdAlerts.ToString(), visitor = visitor.IdVisitors.ToString(), at = AlertPass.Now.AddMinutes(-1) });

                pass.Run();

                // Only the alert whose day is today fires. Otto's alert, set for tomorrow, queues
                // nothing.
                var email = Assert.Single(pass.Emails);
                Assert.Equal(("desk@example.org;vera@example.org", "Visitor Vera", "Vera of Acme is expected"), (email.EmailsToSend, email.SubjecToSend, email.BodyToSend));
            }
        }
    }
}
