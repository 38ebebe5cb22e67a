/*
 * These tests cover alerts about employees' clockings, checked against their schedules and
 * superiors. Each test builds a few employees and often gives them a schedule through
 * AssignScheduleEnteringAt, with the entry set seconds or minutes before now. It then links them
 * all to one alert and runs a single pass, expecting only the employees who break the alert's rule
 * to be reported. Because entry times and window ends are set from the current clock, the pass has
 * to run right after setup.
 */
using System;
using System.Linq;
using System.Threading;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.utils;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// One pass of the alert service over the alerts about employees' clockings: off-schedule
    /// movements (…f18), missing punches at the end of the entry window (…f19, …f24), lateness
    /// (…f34) and entries/exits told to the superiors (…f36).
    /// </summary>
    public class ScheduleAlertTests
    {
        /// <summary>
        /// Every schedule below opens its entry window half an hour before the entry.
        /// </summary>
        private static readonly TimeSpan HalfHour = TimeSpan.FromMinutes(30);

        [Fact]
        public void MovementOnADayWithoutScheduleGoesToTheEmployeeAndTheSuperior()
        {
            using (var pass = new AlertPass())
            {
                var ana = pass.AddEmployee(1, "Ana", "ana@example.org");
                var rui = pass.AddEmployee(2, "Rui", "rui@example.org");
                var boss = pass.AddEmployee(3, "Bea", "bea@example.org");
                // Bea is Ana's level-1 superior. Rui has no superior, so no superior email can
                // come from his clocking.
                pass.Logic.Database.AddEmployeeSuperiorDto(new EmployeeSuperiorDto { IdEmployees = ana.IdEmployees, IdEmployeesSuperior = boss.IdEmployees, Level = 1 });
                pass.AddMovement(ana, AlertPass.Now.AddMinutes(-10));
                pass.AddMovement(rui, AlertPass.Now.AddHours(-2)); // before the last pass
                var alert = pass.AddAlert(Oids.idAlertsTypeImmediateWhenMovementsOutsideSchedule, "Off schedule: [Employee.name]", "[Employee.name] clocked off schedule", a =>
                {
                    a.SendToSuperior = true;
                    // With both flags set, the employee receives the employee templates and the
                    // superior receives the superior templates.
                    a.SendToEmployees = true;
                    a.EmployeesSubjectTemplate = "Your clocking";
                    a.EmployeesBodyTemplate = "[Employee.name], you clocked off schedule";
                });
                // Link without a date sets LastProcess to SharedUtils.GetMinimunDate, so the link
                // is always due.
                pass.Link(alert, ana);
                pass.Link(alert, rui);

                pass.Run();

                // The superior's address comes with a trailing semicolon, while the employee's own
                // address has none.
                Assert.Equal(new[] { ("ana@example.org", "Your clocking", "Ana, you clocked off schedule"), ("bea@example.org;", "Off schedule: Ana", "Ana clocked off schedule") },
                    pass.Emails.Select(e => (e.EmailsToSend, e.SubjecToSend, e.BodyToSend)).OrderBy(e => e.EmailsToSend));
            }
        }

        [Fact]
        public void NoPunchInTheEntryWindowJustClosedIsReported()
        {
            using (var pass = new AlertPass())
            {
                var ana = pass.AddEmployee(1, "Ana");
                var rui = pass.AddEmployee(2, "Rui");
                // The entry was 20 seconds ago, and a zero stopEntry closes the window at the
                // entry itself, so the window has just closed when the pass runs.
                var entry = AlertPass.Now.AddSeconds(-20);
                pass.AssignScheduleEnteringAt(ana, entry, HalfHour, TimeSpan.Zero);
                pass.AssignScheduleEnteringAt(rui, entry, HalfHour, TimeSpan.Zero);
                // Rui's clocking ten minutes ago lies inside the half-hour window, so only Ana
                // lacks a punch.
                pass.AddMovement(rui, AlertPass.Now.AddMinutes(-10));
                var alert = pass.AddAlert(Oids.idAlertsTypeImmediateWhenMissingMovementsOnSchedule, "Missing punch: [Employee.name]", "No entry", a => a.SendToSpecificEmail = "chief@example.org");
                pass.Link(alert, ana);
                pass.Link(alert, rui);

                pass.Run();

                Assert.Equal("Missing punch: Ana", Assert.Single(pass.Emails).SubjecToSend);
            }
        }

        [Fact]
        public void NoPunchAtTheExactHourIsReportedOnlyForEmployeesWithAFingerprint()
        {
            using (var pass = new AlertPass())
            {
                var ana = pass.AddEmployee(1, "Ana");
                var rui = pass.AddEmployee(2, "Rui");
                var eva = pass.AddEmployee(3, "Eva");
                var entry = AlertPass.Now.AddSeconds(-20);
                foreach (var employee in new[] { ana, rui, eva })
                    pass.AssignScheduleEnteringAt(employee, entry, HalfHour, TimeSpan.Zero);
                pass.AddMovement(eva, AlertPass.Now.AddMinutes(-10));
                pass.Logic.Database.AddEmployeeFingerPrintDto(new EmployeeFingerPrintDto { IdEmployees = ana.IdEmployees });
                pass.Logic.Database.AddEmployeeFingerPrintDto(new EmployeeFingerPrintDto { IdEmployees = eva.IdEmployees });
                // Ana and Eva have fingerprints and Eva clocked in.
                // OnlySendIfEmployeeHasFingerPrint drops Rui, who has no fingerprint, so only Ana
                // is reported.
                var alert = pass.AddAlert(Oids.idAlertsTypeImmediateMovimentFailure, "No punch: [Employee.name]", "Check", a => { a.SendToSpecificEmail = "chief@example.org"; a.OnlySendIfEmployeeHasFingerPrint = true; });
                foreach (var employee in new[] { ana, rui, eva })
                    pass.Link(alert, employee);

                pass.Run();

                Assert.Equal("No punch: Ana", Assert.Single(pass.Emails).SubjecToSend);
            }
        }

        [Fact]
        public void LateEmployeeIsReportedWithTheEntryTolerance()
        {
            using (var pass = new AlertPass())
            {
                // The alert fires in the minute the entry window closes: keep setup and pass in one minute.
                if (AlertPass.Now.Second >= 45)
                    Thread.Sleep(TimeSpan.FromSeconds(61 - AlertPass.Now.Second));
                var ana = pass.AddEmployee(1, "Ana");
                var rui = pass.AddEmployee(2, "Rui");
                // The entry was 15 minutes ago and the tolerance after it is 15 minutes, so the
                // window closes in the current minute.
                var entry = AlertPass.Now.AddMinutes(-15);
                pass.AssignScheduleEnteringAt(ana, entry, HalfHour, TimeSpan.FromMinutes(15));
                pass.AssignScheduleEnteringAt(rui, entry, HalfHour, TimeSpan.FromMinutes(15));
                // This movement is 16 minutes old, a minute before the entry and inside the
                // half-hour window, so Rui is on time.
                pass.AddMovement(rui, AlertPass.Now.AddMinutes(-16));
                // [Details] renders the 15-minute tolerance as "00:15", and the fixed SMS number
                // receives the text.
                var alert = pass.AddAlert(Oids.idAlertsTypeNoMovementsUntilEntryTolerance, "Late", "[Employee.name] is late (tolerance [Details])", a => a.SendToSpecificSMS = "933333333");
                pass.Link(alert, ana);
                pass.Link(alert, rui);

                pass.Run();

                Assert.Equal("Ana is late (tolerance 00:15)", Assert.Single(pass.Sms).Message);
            }
        }

        [Fact]
        public void EntriesAndExitsSinceTheLastPassAreMailedToTheSuperiors()
        {
            using (var pass = new AlertPass())
            {
                var ana = pass.AddEmployee(1, "Ana");
                var boss = pass.AddEmployee(2, "Bea", "bea@example.org");
                // An EmployeesDependencies row makes Bea Ana's superior for this alert.
                pass.Sql("INSERT INTO EmployeesDependencies (IdEmployeesDependencies, idEmployees, idEmployeesSuperior) VALUES (@id, @employee, @superior)",
                    new { id = Guid.NewGuid().ToString(), employee = ana.IdEmployees.ToString(), superior = boss.IdEmployees.ToString() });
                pass.AddMovement(ana, AlertPass.Now.AddMinutes(-10), m => { m.IsAccessMoviment = true; m.DoorID = 1; });
                pass.AddMovement(ana, AlertPass.Now.AddMinutes(-5), m => { m.IsAccessMoviment = true; m.DoorID = 2; });
                // The two recent access movements each give one email. This third one, two hours
                // old, falls before the last pass.
                pass.AddMovement(ana, AlertPass.Now.AddHours(-2), m => { m.IsAccessMoviment = true; m.DoorID = 1; });
                var alert = pass.AddAlert(Oids.idAlertsTypeEntryExitDependencies, "[Employee.name] passed", "[Employee.name]: [Details]", a => a.SendToSuperior = true);
                pass.Link(alert, ana);

                pass.Run();

                // [Details] names the direction of each passage, one entry and one exit, in the
                // wording the service produces.
                Assert.Equal(new[] { "Ana: Entrada", "Ana: Saída" }, pass.Emails.Select(e => e.BodyToSend).OrderBy(b => b));
                Assert.All(pass.Emails, e => Assert.Equal("bea@example.org;", e.EmailsToSend));
            }
        }
    }
}
