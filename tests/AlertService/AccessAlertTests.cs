/*
 * Each test opens an AlertPass on a new database, seeds people, devices, movements and one or two
 * alerts, runs one or two passes of the service and then reads back the queued email and SMS rows.
 * AddAlert marks every alert as processed an hour ago. Rows dated minutes ago therefore fall
 * inside the next pass's window, and rows dated hours ago fall outside it. A second Run checks
 * that an event already queued is not queued again. The zone test instead stores a send time on
 * the first email to exercise the resend interval.
 */
using System;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.utils;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// One pass of the alert service over the access alerts: visits to announce (…f10), denied
    /// entries (…f11), silent devices (…f13), temperatures (…f16) and people in a zone (…f32/…f33).
    /// </summary>
    public class AccessAlertTests
    {
        [Fact]
        public void PendingVisitIsMailedToTheHostAndTextedOnceThenMarkedDone()
        {
            // Each test gets its own database, and disposing the pass disposes it.
            using (var pass = new AlertPass())
            {
                var host = pass.AddEmployee(1, "Ana", "ana@example.org");
                // CompanyDecrypt goes through the encrypting property, yet the [Visitor.company]
                // placeholder renders the plain "Acme", as the body assertion expects.
                var visitor = new VisitorDto { Name = "Vera", Number = 7, CompanyDecrypt = "Acme" };
                pass.Logic.Database.AddVisitorDto(visitor);
                // The notification is five minutes old, so it is newer than the alert's last pass
                // an hour ago. It ties the visitor to Ana as host, so Ana's company email becomes
                // the recipient and her name fills [Visitor.employeeName].
                pass.Logic.Database.AddVisitorNotificationDto(new VisitorNotificationDto { IdEmployees = host.IdEmployees, IdVisitors = visitor.IdVisitors, DateNotify = AlertPass.Now.AddMinutes(-5) });
                // The alert sets only a fixed SMS number, yet the email still goes to the host,
                // and the SMS carries the same body as the email.
                pass.AddAlert(Oids.idAlertsTypeVisitorRegister, "Visit of [Visitor.name]", "[Visitor.name] of [Visitor.company] waits for [Visitor.employeeName]", a => a.SendToSpecificSMS = "911111111");

                pass.Run();
                // The second pass must add neither a second email nor a second SMS, so the first
                // pass has to leave the notification handled.
                pass.Run();

                var email = Assert.Single(pass.Emails);
                // The email's recipient, subject and body are compared as one tuple, so any
                // mismatch shows all three values together.
                Assert.Equal(("ana@example.org", "Visit of Vera", "Vera of Acme waits for Ana"), (email.EmailsToSend, email.SubjecToSend, email.BodyToSend));
                var sms = Assert.Single(pass.Sms);
                Assert.Equal(("911111111", "Vera of Acme waits for Ana"), (sms.Phone, sms.Message));
            }
        }

        [Fact]
        public void DeniedEntriesSinceTheLastPassNameThePersonAndTheDoor()
        {
            using (var pass = new AlertPass())
            {
                var ana = pass.AddEmployee(1, "Ana");
                var turnstile = pass.AddDevice("Turnstile");
                // The turnstile's door configuration names door 2. A denial that carries DoorID 2
                // is then expected to render [Device] as "Turnstile - Door 2".
                pass.Sql("INSERT INTO DevicesInbioConfigurations (IdDevicesInbioConfigurations, idDevices, doorID, doorName) VALUES (@id, @device, 2, 'Door 2')",
                    new { id = Guid.NewGuid().ToString(), device = turnstile.IdDevices.ToString() });
                pass.AddMovement(ana, AlertPass.Now.AddMinutes(-10), m => { m.MovimentType = Oids.idMovimentsTypeAccessDenied; m.Device = turnstile.IdDevices; m.DoorID = 2; });
                // This denial is three hours old, older than the last pass an hour ago, so it
                // yields no email.
                pass.AddMovement(ana, AlertPass.Now.AddHours(-3), m => { m.MovimentType = Oids.idMovimentsTypeAccessDenied; m.Device = turnstile.IdDevices; });
                var visitor = new VisitorDto { Name = "Vera", Number = 7 };
                pass.Logic.Database.AddVisitorDto(visitor);
                // The visitor's denial carries no DoorID. Its [Device] comes out empty, and
                // Employee.name is blank for a visitor, which gives "|Vera|".
                pass.Logic.Database.AddMovimentVisitorDto(new MovimentVisitorDto { IdVisitors = visitor.IdVisitors, Date = AlertPass.Now.AddMinutes(-5), Device = turnstile.IdDevices, MovimentType = Oids.idMovimentsTypeAccessDenied });
                // The fixed addresses are separated by commas here. Each queued email lists them
                // separated by semicolons, as the last assertion checks.
                pass.AddAlert(Oids.idAlertsTypeAccessOnUnauthorizedDoors, "Denied", "[Employee.name]|[Visitor.name]|[Device]", a => a.SendToSpecificEmail = "guard@example.org,desk@example.org");

                pass.Run();

                // Placeholders of the other kind of person are left blank.
                Assert.Equal(new[] { "Ana||Turnstile - Door 2", "|Vera|" }, pass.Emails.Select(e => e.BodyToSend).OrderBy(b => b, StringComparer.Ordinal));
                Assert.All(pass.Emails, e => Assert.Equal("guard@example.org;desk@example.org", e.EmailsToSend));
            }
        }

        [Fact]
        public void NewAlertsFirstPassReportsTheDeniedEntriesSinceItWasMade()
        {
            using (var pass = new AlertPass())
            {
                var ana = pass.AddEmployee(1, "Ana");
                // The device is created inline. Its name, "Gate", is all that the body template
                // [Device] renders.
                pass.AddMovement(ana, AlertPass.Now.AddMinutes(-10), m => { m.MovimentType = Oids.idMovimentsTypeAccessDenied; m.Device = pass.AddDevice("Gate").IdDevices; });
                // The alert was made 30 minutes ago and the denial happened 10 minutes ago, so the
                // denial falls after the alert's creation.
                var alert = pass.AddAlert(Oids.idAlertsTypeAccessOnUnauthorizedDoors, "Denied", "[Device]", a => { a.SendToSpecificEmail = "guard@example.org"; a.CreatedAt = AlertPass.Now.AddMinutes(-30); });
                // As the portal saves it: never processed.
                pass.Sql("UPDATE Alerts SET lastProcess = NULL WHERE idAlerts = @id", new { id = alert.IdAlerts.ToString() });

                // lastProcess is null here, so the pass takes the window's start from CreatedAt.
                // The 10-minute-old denial is inside that window and is mailed.
                pass.Run();

                Assert.Equal("Gate", Assert.Single(pass.Emails).BodyToSend);
            }
        }

        [Fact]
        public void SilentDeviceIsReportedOnceWithinTheResendInterval()
        {
            using (var pass = new AlertPass())
            {
                var silent = pass.AddDevice("Reader B");
                var talking = pass.AddDevice("Reader C");
                // Reader B last communicated two hours ago and Reader C five minutes ago. Under
                // this alert's Properties only the two-hour silence is reported.
                pass.Sql("UPDATE Devices SET lastCommunication = @at WHERE idDevices = @id", new { at = AlertPass.Now.AddHours(-2), id = silent.IdDevices.ToString() });
                pass.Sql("UPDATE Devices SET lastCommunication = @at WHERE idDevices = @id", new { at = AlertPass.Now.AddMinutes(-5), id = talking.IdDevices.ToString() });
                // The alert has both a fixed email and a fixed SMS, so one silent device gives one
                // row in each queue.
                pass.AddAlert(Oids.idAlertsTypeNetworkFailure, "Offline: [Device]", "[Device] is silent", a => { a.Properties = "30||60"; a.SendToSpecificEmail = "it@example.org"; a.SendToSpecificSMS = "922222222"; });

                pass.Run();
                // This pass runs straight after the first, inside the resend interval, so Reader B
                // is neither mailed nor texted again.
                pass.Run();

                var email = Assert.Single(pass.Emails);
                Assert.Equal(("it@example.org", "Offline: Reader B"), (email.EmailsToSend, email.SubjecToSend));
                Assert.Equal("Reader B is silent", Assert.Single(pass.Sms).Message);
            }
        }

        [Fact]
        public void OnlyHighTemperaturesSinceTheLastPassAreReported()
        {
            using (var pass = new AlertPass())
            {
                var camera = pass.AddDevice("Camera 1");
                var oven = pass.AddDevice("Camera 2");
                // Every reading has the same temperature, 38.5. Only the elevated flag and the
                // date differ, and those are what the alert filters on.
                void Reading(DeviceDto device, int elevated, DateTime at) => pass.Sql(
                    "INSERT INTO TemperatureRecord (idTemperatureRecord, idDevices, temperature, elevated, date) VALUES (@id, @device, 38.5, @elevated, @at)",
                    new { id = Guid.NewGuid().ToString(), device = device.IdDevices.ToString(), elevated, at });
                Reading(camera, 1, AlertPass.Now.AddMinutes(-10));
                Reading(oven, 0, AlertPass.Now.AddMinutes(-10));
                // Of the three readings only the camera's is reported. The oven's recent reading
                // is not elevated, and its elevated reading is two hours old, before the last
                // pass.
                Reading(oven, 1, AlertPass.Now.AddHours(-2));
                pass.AddAlert(Oids.idAlertsTypeTemperature, "Fever at [Device]", "Check [Device]", a => a.SendToSpecificEmail = "nurse@example.org");

                pass.Run();

                Assert.Equal("Fever at Camera 1", Assert.Single(pass.Emails).SubjecToSend);
            }
        }

        [Fact]
        public void ZoneAboveItsMaximumFiresTheMaximumAlertOnlyAndNotAgainWithinTheInterval()
        {
            using (var pass = new AlertPass())
            {
                var zone = new AccessZoneDto { Name = "Gym" };
                pass.Logic.Database.AddAccessZoneDto(zone);
                var door = pass.AddDevice("Gym door");
                // The door belongs to the zone, so the door's people counts count for the zone.
                pass.Logic.Database.AddAccessZoneDeviceDto(new AccessZoneDeviceDto { IdAccessZones = zone.IdAccessZones, IdDevices = door.IdDevices });
                // The reading has 15 entries and 3 exits and is a minute old. The test expects it
                // to put the zone above its maximum.
                pass.Logic.Database.AddCountPeopleDto(new CountPeopleDto { IdDevices = door.IdDevices, EntryValue = 15, ExitValue = 3, RegisterDate = AlertPass.Now.AddMinutes(-1) });
                pass.AddAlert(Oids.idAlertsTypeCountPeopleMaximunPeople, "Too many", "Zone over 10", a => { a.Properties = "10|60"; a.SendToSpecificEmail = "max@example.org"; });
                // This alert has the same Properties as the maximum alert. It must stay silent
                // while the zone is above the limit.
                pass.AddAlert(Oids.idAlertsTypeCountPeopleMinimunPeople, "Few", "Zone under 10", a => { a.Properties = "10|60"; a.SendToSpecificEmail = "min@example.org"; });

                pass.Run();
                var sent = Assert.Single(pass.Emails);
                Assert.Equal(("max@example.org", "Zone over 10"), (sent.EmailsToSend, sent.BodyToSend));

                // The mailer sent it a minute ago: within the 60 minutes nothing new is queued.
                sent.DateSend = AlertPass.Now.AddMinutes(-1);
                // DateSend is written back so that the next pass sees when this alert's last email
                // left.
                pass.Logic.Database.UpdateAlertsEmailDto(sent);
                // The new reading has more entries, so the zone is still above its maximum on the
                // second pass.
                pass.Logic.Database.AddCountPeopleDto(new CountPeopleDto { IdDevices = door.IdDevices, EntryValue = 30, ExitValue = 3, RegisterDate = AlertPass.Now });
                // The update has no WHERE, so both alerts get a new body. Any email queued now
                // could be told apart from the first one.
                pass.Sql("UPDATE Alerts SET superiorBodyTemplate = 'Zone over 10 again'", null);
                pass.Run();

                // Only the first email exists, so the resend interval held back the second
                // notification.
                Assert.Single(pass.Emails);
            }
        }
    }
}
