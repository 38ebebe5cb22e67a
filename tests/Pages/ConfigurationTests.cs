/*
 * Runs the portal's configuration pages end to end through a logged-in PortalSession against the
 * shared StartedPortal fixture, then checks the result both in the returned HTML and in the rows
 * read back through the fixture's Database. Rows are seeded through the helpers at the bottom,
 * which append the per-instance _tag so that lookups by name find only this test's rows in a
 * database shared with other tests. Grid pages follow a fixed order: a postback with "edit|index"
 * or "new" opens the grid's editor, and a later post with "update" plus the editor fields saves
 * it. Other pages are driven by posting a button's name, which the page treats as that button's
 * click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.logic.utils;
using Xunit;
using static time.track.tests.PortalSession;

namespace time.track.tests
{
    /// <summary>
    /// The configuration pages (users, profiles, password, departments, alerts, buzzer alarms,
    /// absence reasons, overtime types, scheduled services, geo zones and the auxiliary tables):
    /// each test enters its own rows (names made unique per run), logs in so that the session
    /// holds them, opens the page and runs its action. The scheduled-service pages are behind the
    /// service licence module, which is closed here: they show the refusal, and their job runs
    /// through the database calls the pages make.
    /// </summary>
    [Collection("Portal")]
    public class ConfigurationTests
    {
        /// <summary>
        /// Prefix that every server control's posted name carries on these pages because they sit
        /// in the master page's MainContent placeholder; a control's field name is this plus its
        /// ID.
        /// </summary>
        private const string Main = "ctl00$MainContent$";
        /// <summary>
        /// Posted name of the grid on each list page; the event arguments "edit|n", "delete|n",
        /// "new" and "update" target it, and its editor fields are named Grid plus "$ed" and a
        /// number.
        /// </summary>
        private const string Grid = Main + "ASPxGridView1";
        /// <summary>
        /// Field of the employee selection tree; the alert tests post a single employee ID here as
        /// text to choose that employee.
        /// </summary>
        private const string Employees = Main + "SelectionTree$ddNodes$TreeDeps$sel";

        /// <summary>
        /// Fixture shared by the "Portal" collection, giving the running site and its Database for
        /// seeding rows and checking what the pages stored.
        /// </summary>
        private readonly StartedPortal _portal;
        /// <summary>
        /// Six hex characters of a new GUID, drawn afresh for each test because xUnit builds a new
        /// instance per test; appended to names so that Single and Contains checks do not pick up
        /// rows from other tests in the same database.
        /// </summary>
        private readonly string _tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        public ConfigurationTests(StartedPortal portal)
        {
            _portal = portal;
        }

        [Fact]
        public void UserListChangesAUsersNameAndProfile()
        {
            // Two roles are needed so the update can move the user from one profile to the other;
            // the user starts on the first.
            RoleDto clerk = AddRole("Clerk");
            RoleDto manager = AddRole("Manager");
            UserDto user = AddUser(AddEmployee("Rita"), clerk, "start");

            var session = new PortalSession().LogIn();
            string page = session.Get("Users/UserList.aspx");
            Assert.Contains(user.Username, page);
            // The editor opens for the row whose visible index RowIndex reads from the edit link
            // beside the username; the update below posts into this open editor.
            session.PostBack(Grid, "edit|" + RowIndex(page, user.Username, "edit"));
            // The editor fields ed4 and ed6 carry the new username and the new role's ID as text;
            // the "update" argument saves them.
            page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed4"] = "rita." + _tag, [Grid + "$ed6"] = manager.IdRoles.ToString() });

            Assert.Contains("rita." + _tag, page);
            // The name and the profile live in separate rows, so both the user row and its
            // user-role link are read back.
            Assert.Equal("rita." + _tag, _portal.Database.GetUserDto(user.IdUsers).Username);
            Assert.Equal(manager.IdRoles, _portal.Database.GetUserRoleByUserDto(user.IdUsers).IdRoles);
        }

        [Fact]
        public void ProfileListRenamesAProfileAndDeletesIt()
        {
            RoleDto role = AddRole("Desk");

            var session = new PortalSession().LogIn();
            string page = session.Get("Users/ProfileList.aspx");
            session.PostBack(Grid, "edit|" + RowIndex(page, role.Name, "edit"));
            // In this grid ed2 holds the profile name and ed3 its description.
            page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed2"] = "Front desk " + _tag, [Grid + "$ed3"] = "Visitors" });

            Assert.Contains("Front desk " + _tag, page);
            RoleDto stored = _portal.Database.GetRoleDto(role.IdRoles);
            Assert.Equal("Front desk " + _tag, stored.Name);
            Assert.Equal("Visitors", stored.Description);

            // The deleted profile leaves the list.
            page = session.PostBack(Grid, "delete|" + RowIndex(page, "Front desk " + _tag, "delete"));
            // The delete index is read from the page returned by the update, where the row already
            // shows its new name; the role must be gone from the database as well as from the
            // page.
            Assert.Null(_portal.Database.GetRoleDto(role.IdRoles));
            Assert.DoesNotContain("Front desk " + _tag, page);
        }

        [Fact]
        public void ProfileDetailsCreatesAProfileWithTheTickedFunction()
        {
            var session = new PortalSession().LogIn();
            session.Get("Users/ProfileDetails.aspx");
            // Posting ButtonAdd submits the form as a click on that button; the tree field carries
            // "0", and the check below expects exactly one function stored for the new role.
            string page = session.Post(new Dictionary<string, string> { [Main + "TextBoxName"] = "Auditor " + _tag, [Main + "ASPxTreeView1$n"] = "0", [Main + "ButtonAdd"] = "Save" });

            Assert.Contains(Resx.PermissionsAddedWithSuccess, page);
            // Single both finds the new role by its tagged name and fails if the save created it
            // twice.
            RoleDto role = _portal.Database.GetAllRoleDto().Single(r => r.Name == "Auditor " + _tag);
            Assert.Single(_portal.Database.GetFunctionListDto(role.IdRoles));
        }

        [Fact]
        public void EditAcountChangesTheUsersOwnPassword()
        {
            // AddUser stores only the MD5 hash of the given password, so the login below uses the
            // clear text.
            UserDto user = AddUser(AddEmployee("Rui"), AddRole("Staff"), "Start#2024a");

            // Logs in as this user rather than the default account, because the page changes the
            // password of whoever is logged in.
            var session = new PortalSession().LogIn(user.Username, "Start#2024a");
            session.Get("Common/EditAcount.aspx");
            // The old password must match the stored one and both new-password fields carry the
            // same value.
            string page = session.Post(new Dictionary<string, string> { [Main + "txtOldPass"] = "Start#2024a", [Main + "txtNewPassword1"] = "Later#2024b", [Main + "txtNewPassword2"] = "Later#2024b", [Main + "ASPxButtonSave"] = "Save" });

            Assert.Contains(Resx.PasswordChangedSuccessfully, page);
            // The stored value is compared with the MD5 hash of the new password, the same hashing
            // AddUser applies.
            Assert.Equal(SharedUtils.GetMd5Hash("Later#2024b"), _portal.Database.GetUserDto(user.IdUsers).Password);
        }

        [Fact]
        public void DepartmentDetailsCreatesADepartmentUnderTheChosenParent()
        {
            // The parent hangs under the root department; its IdDepartment, read after the add, is
            // posted below as the tree's focused node.
            var parent = new DepartmentDto { Name = "Works " + _tag, IdFather = Oids.idDepartment };
            _portal.Database.AddDepartmentDto(parent);

            var session = new PortalSession().LogIn();
            session.Get("Configurations/DepartmentDetails.aspx");
            // The focus field of the selection tree chooses the parent; name and code are saved
            // with it.
            string page = session.Post(new Dictionary<string, string> { [Main + "ASPxTextBoxName"] = "Welding " + _tag, [Main + "ASPxTextBoxCode"] = "W1", [Main + "SelectionTree$ddNodes$TreeDeps$focus"] = parent.IdDepartment.ToString(), [Main + "ButtonSave"] = "Save" });

            Assert.Contains(Resx.DataSavedSuccessfully, page);
            DepartmentDto child = _portal.Database.GetAllDepartmentDto().Single(d => d.Name == "Welding " + _tag);
            Assert.Equal(parent.IdDepartment, child.IdFather);
            Assert.Equal("W1", child.Code);

            // The list shows it and links to its details, which save back to the list.
            page = session.Post(new Dictionary<string, string> { [Main + "ButtonBack"] = "Return" });
            // The back button ends on the department list, and Address holds the URL the session
            // last landed on.
            Assert.EndsWith("Configurations/DepartmentList.aspx", session.Address.AbsolutePath);
            Assert.Contains("DepartmentDetails.aspx?idDepartment=" + child.IdDepartment, page);
            // The idDepartment query opens the saved department for editing, so the name box must
            // come back filled with its name.
            page = session.Get("Configurations/DepartmentDetails.aspx?idDepartment=" + child.IdDepartment);
            Assert.Contains("value=\"Welding " + _tag + "\"", page);
            // After an edit the page answers with a script that sends the browser to the list
            // instead of a redirect, so the list is fetched by hand below.
            page = session.Post(new Dictionary<string, string> { [Main + "ASPxTextBoxDescription"] = "Steel " + _tag, [Main + "ButtonSave"] = "Save" });
            Assert.Contains("window.location = 'DepartmentList.aspx'", page);
            // The relative name resolves against the details page's folder, giving
            // Configurations/DepartmentList.aspx.
            page = session.Get(new Uri(session.Address, "DepartmentList.aspx").ToString());
            Assert.Contains("Steel " + _tag, page);
        }

        [Fact]
        public void AlertListDeletesAnAlert()
        {
            // AddAlert makes a monthly-faults alert with empty properties and no employee linked.
            AlertDto alert = AddAlert("Late");

            var session = new PortalSession().LogIn();
            string page = session.Get("Alerts/AlertList.aspx");
            Assert.Contains(alert.Name, page);
            // Deleted by the row's visible index, read from the delete link beside the alert's
            // name.
            page = session.PostBack(Grid, "delete|" + RowIndex(page, alert.Name, "delete"));

            Assert.DoesNotContain(alert.Name, page);
            Assert.Null(_portal.Database.GetAlertDto(alert.IdAlerts));
        }

        [Fact]
        public void AlertDetailsCreatesAnAlertForTheChosenEmployee()
        {
            EmployeeDto employee = AddEmployee("Ines");

            var session = new PortalSession().LogIn();
            session.Get("Alerts/AlertDetails.aspx");
            // Choosing the type lays out its properties (the number of faults) and its templates.
            string page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Main + "ASPxComboBoxType", [Main + "ASPxComboBoxType"] = Oids.idAlertsTypeMonthFaults.ToString() });
            // The spin editor for the number must be on the page before the save below posts a
            // value into it.
            Assert.Contains(Main + "ASPxSpinProperties", page);
            // The number and the time go in as text and are stored as text, as the checks below
            // show.
            page = session.Post(new Dictionary<string, string> { [Main + "ASPxTextBoxName"] = "Faults " + _tag, [Employees] = employee.IdEmployees.ToString(), [Main + "ASPxSpinProperties"] = "3", [Main + "ASPxTimeEditTime"] = "09:30:00", [Main + "ButtonSave"] = "Save" });

            Assert.Contains(Resx.AlertAddedSuccessfully, page);
            AlertDto alert = _portal.Database.GetAllAlertDto().Single(a => a.Name == "Faults " + _tag);
            Assert.Equal(Oids.idAlertsTypeMonthFaults, alert.IdAlertType);
            Assert.Equal("3", alert.Properties);
            Assert.Equal("09:30:00", alert.Time);
            // Single means exactly one employee ended up linked to the new alert.
            Assert.Equal(employee.IdEmployees, _portal.Database.GetEmployeeAlertListDtoByAlert(alert.IdAlerts).Single().IdEmployees);

            // A monthly lates alert keeps its number of delays too.
            session.Get("Alerts/AlertDetails.aspx");
            // The type postback comes first again, now for monthly lates, so the spin editor is
            // there for the save that follows.
            session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Main + "ASPxComboBoxType", [Main + "ASPxComboBoxType"] = Oids.idAlertsTypeMonthLate.ToString() });
            session.Post(new Dictionary<string, string> { [Main + "ASPxTextBoxName"] = "Lates " + _tag, [Employees] = employee.IdEmployees.ToString(), [Main + "ASPxSpinProperties"] = "4", [Main + "ASPxTimeEditTime"] = "09:30:00", [Main + "ButtonSave"] = "Save" });
            Assert.Equal("4", _portal.Database.GetAllAlertDto().Single(a => a.Name == "Lates " + _tag).Properties);
        }

        [Fact]
        public void AlertDetailsSavesTheAlertItOpenedBesideAnother()
        {
            EmployeeDto reader = AddEmployee("Ana");
            EmployeeDto other = AddEmployee("Rui");
            // Properties hold a semicolon-terminated list of document kinds; this alert names a
            // single one.
            var documents = new AlertDto { Name = "Documents " + _tag, IdAlertType = Oids.idAlertsTypeDocumentsNotFilled, Time = "08:00:00", Date = new DateTime(2024, 5, 1), Active = 1, DaysToRepeat = "", Properties = "10;" };
            _portal.Database.AddAlertDto(documents);
            AlertDto faults = AddAlert("Faults");
            // Each alert is linked to a different employee, so a save that mixed the two pages'
            // state would show as a wrong employee on either alert.
            _portal.Database.AddEmployeeAlertDto(new EmployeeAlertDto { IdAlerts = documents.IdAlerts, IdEmployees = reader.IdEmployees, LastProcess = new DateTime(2024, 5, 1) });
            _portal.Database.AddEmployeeAlertDto(new EmployeeAlertDto { IdAlerts = faults.IdAlerts, IdEmployees = other.IdEmployees, LastProcess = new DateTime(2024, 5, 1) });

            var session = new PortalSession().LogIn();
            string page = session.Get("Alerts/AlertDetails.aspx?idAlerts=" + documents.IdAlerts);
            // The other alert opens in a second tab, then the first one is saved as it was shown.
            session.Get("Alerts/AlertDetails.aspx?idAlerts=" + faults.IdAlerts);
            // Setting Page back to the first response makes the next post come from that form, as
            // a browser tab still showing it would.
            session.Page = page;
            // Saving without changing anything must still report the first alert as updated.
            Assert.Contains(Resx.AlertUpdatedSuccessfully, session.Post(new Dictionary<string, string> { [Main + "ButtonSave"] = "Save" }));

            // The personal email (10) stays the only document, not NIF (1) with it, and each alert keeps its own employee.
            Assert.Equal("10;", _portal.Database.GetAlertDto(documents.IdAlerts).Properties);
            Assert.Equal(reader.IdEmployees, _portal.Database.GetEmployeeAlertListDtoByAlert(documents.IdAlerts).Single().IdEmployees);
            Assert.Equal(other.IdEmployees, _portal.Database.GetEmployeeAlertListDtoByAlert(faults.IdAlerts).Single().IdEmployees);
        }

        [Fact]
        public void AlertExportEmailsListsTheEmailsSentToTheEmployeeInThePeriod()
        {
            EmployeeDto employee = AddEmployee("Luis");
            AlertDto alert = AddAlert("Absent");
            // The link's IdEmployeesAlerts, read after the add, is what ties the emails below to
            // this employee and alert.
            var link = new EmployeeAlertDto { IdAlerts = alert.IdAlerts, IdEmployees = employee.IdEmployees, LastProcess = new DateTime(2024, 5, 1) };
            _portal.Database.AddEmployeeAlertDto(link);
            // One email falls inside the period queried below and the next one after it; only this
            // one may be listed.
            _portal.Database.AddAlertsEmailDto(new AlertsEmailDto { IdEmployeesAlerts = link.IdEmployeesAlerts, EmailsToSend = "luis@example.com", SubjecToSend = "Absent " + _tag, BodyToSend = "Please justify", DateSend = new DateTime(2024, 5, 6, 10, 0, 0) });
            _portal.Database.AddAlertsEmailDto(new AlertsEmailDto { IdEmployeesAlerts = link.IdEmployeesAlerts, EmailsToSend = "luis@example.com", SubjecToSend = "Later " + _tag, BodyToSend = "Please justify", DateSend = new DateTime(2024, 7, 1, 10, 0, 0) });

            var session = new PortalSession().LogIn();
            session.Get("Alerts/AlertExportEmails.aspx");
            // The period's bounds are posted as yyyy-MM-dd and the Consult button runs the search
            // for the chosen employee.
            string page = session.Post(new Dictionary<string, string> { [Employees] = employee.IdEmployees.ToString(), [Main + "ASPxDateEditStartDate"] = "2024-05-01", [Main + "ASPxDateEditEndDate"] = "2024-05-31", [Main + "ASPxButtonConsult"] = "Consult" });

            Assert.Contains("Absent " + _tag, page);
            Assert.DoesNotContain("Later " + _tag, page);
        }

        [Fact]
        public void AlarmListChangesAnAlarm()
        {
            // The time-of-day of TimeDateTime is the ring time; the alarm starts active with 5
            // seconds of play.
            var alarm = new AlarmDto { Name = "Bell " + _tag, Date = new DateTime(2024, 5, 6), TimeDateTime = new DateTime(2024, 5, 6, 12, 30, 0), Active = 1, SecondsToPlay = 5, DaysToRepeat = "", DevicesIds = "" };
            _portal.Database.AddAlarmDto(alarm);

            var session = new PortalSession().LogIn();
            string page = session.Get("Configurations/AlarmList.aspx");
            session.PostBack(Grid, "edit|" + RowIndex(page, alarm.Name, "edit"));
            // ed2, ed3 and ed7 carry the new name, time and seconds; no active field is posted.
            session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed2"] = "Lunch bell " + _tag, [Grid + "$ed3"] = "13:00:00", [Grid + "$ed7"] = "9" });

            AlarmDto stored = _portal.Database.GetAlarmDto(alarm.IdAlarm);
            Assert.Equal("Lunch bell " + _tag, stored.Name);
            // Only the time-of-day is compared, as that is what the editor's time field sets.
            Assert.Equal(new TimeSpan(13, 0, 0), stored.TimeDateTime.TimeOfDay);
            Assert.Equal(9, stored.SecondsToPlay);
            // Active stays 1 although the update posted no value for it.
            Assert.Equal(1, stored.Active);
        }

        [Fact]
        public void AlarmDetailsCreatesAnAlarm()
        {
            var session = new PortalSession().LogIn();
            session.Get("Configurations/AlarmDetails.aspx");
            // Seconds and relay come from spin editors, posted as text.
            string page = session.Post(new Dictionary<string, string> { [Main + "ASPxTextBoxName"] = "Shift bell " + _tag, [Main + "ASPxTimeEditTime"] = "07:45:00", [Main + "ASPxSpinEditSecondsToPlay"] = "4", [Main + "ASPxSpinEditRelay"] = "2", [Main + "ButtonSave"] = "Save" });

            Assert.Contains(Resx.BuzzerAddedSuccessfully, page);
            AlarmDto alarm = _portal.Database.GetAllAlarmDto().Single(a => a.Name == "Shift bell " + _tag);
            Assert.Equal(new TimeSpan(7, 45, 0), alarm.TimeDateTime.TimeOfDay);
            Assert.Equal(4, alarm.SecondsToPlay);
            Assert.Equal(2, alarm.Relay);
            // Active comes out 1 although the form posted no value for it.
            Assert.Equal(1, alarm.Active);
        }

        [Fact]
        public void ReasonListChangesAReasonAndKeepsOneKindOfDays()
        {
            // The reason counts work days (WorkDays 1) and no calendar days.
            var reason = new ReasonDto { Name = "Doctor " + _tag, Abbreviation = "DR", Code = "D" + _tag, WorkDays = 1, BackColor = "#FF0000", TextColor = "#FFFFFF" };
            _portal.Database.AddReasonDto(reason);

            var session = new PortalSession().LogIn();
            string page = session.Get("Configurations/ReasonList.aspx");
            // The list shows the abbreviation and the name joined by " - ".
            Assert.Contains("DR - Doctor " + _tag, page);
            // The row is found by its code, which carries the tag.
            session.PostBack(Grid, "edit|" + RowIndex(page, reason.Code, "edit"));
            // Work days stay ticked, so ticking calendar days too is not kept.
            session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed4"] = "Doctor visit " + _tag, [Grid + "$ed7"] = "on" });

            ReasonDto stored = _portal.Database.GetReasonDto(reason.IdReasons);
            Assert.Equal("Doctor visit " + _tag, stored.Name);
            Assert.Equal(1, stored.WorkDays);
            // Both kinds of days were ticked in the post, yet only WorkDays 1 is stored and
            // CalendarDays stays 0.
            Assert.Equal(0, stored.CalendarDays);
        }

        [Fact]
        public void TypeExtraHourDetailsSavesACountrysOvertimeValues()
        {
            var country = new CountryDto { Name = "Spain " + _tag };
            _portal.Database.AddCountryDto(country);
            // The overtime type's own factor and hours, checked unchanged at the end.
            var type = new TypeExtraHourDto { Code = "HE" + _tag, Factor = 1.5m, NumberHours = 2 };
            _portal.Database.AddTypeExtraHourDto(type);

            var session = new PortalSession().LogIn();
            session.Get("Configurations/TypeExtraHourDetails.aspx");
            // Choosing the country posts back and lists the overtime types for it; the edit index
            // is read from this response.
            string page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Main + "ASPxComboBoxCountry", [Main + "ASPxComboBoxCountry"] = country.IdCountry.ToString() });
            session.PostBack(Grid, "edit|" + RowIndex(page, type.Code, "edit"));
            // ed2 and ed3 carry factor 2 and 4 hours for the country; the page's Save button is
            // then posted and its success message checked.
            session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed2"] = "2", [Grid + "$ed3"] = "4" });
            page = session.Post(new Dictionary<string, string> { [Main + "ASPxButtonSave"] = "Save" });

            Assert.Contains(Resx.DataSavedSuccessfully, page);
            // The country's row for this overtime type, picked out of the country's list by the
            // type's ID.
            TypeExtraHourByCountryDto value = _portal.Database.GetTypeExtraHourByCountryListDto(country.IdCountry).Single(t => t.IdTypeExtraHours == type.IdTypeExtraHours);
            Assert.Equal(2m, value.Factor);
            Assert.Equal(4, value.NumberHours);
            // The country's values leave the overtime type itself as it was.
            Assert.Equal(1.5m, _portal.Database.GetTypeExtraHourDto(type.IdTypeExtraHours).Factor);
        }

        [Fact]
        public void ServiceListIsClosedByTheLicenceAndItsServicesAreStoredThroughTheDatabase()
        {
            // The licence check answers with the not-purchased message, so the page's actions
            // cannot be posted; the rest drives the database calls the page would make.
            Assert.Contains(Resx.ModuleNotPurchased, new PortalSession().LogIn().Get("Configurations/ServiceList.aspx"));

            // Insert: a one-off service of a seeded type runs next on its date at its time.
            var service = new CloudServiceDto { IdCloudServiceType = _portal.Database.GetAllCloudServiceTypeDto().First().IdCloudServiceType, Name = "Export " + _tag, Date = new DateTime(2024, 6, 3), TimeDateTime = new DateTime(1900, 1, 1, 10, 0, 0), Active = 1, DaysToRepeat = "1;2;3;4;5;6;7;", NumberDaysBack = 1 };
            // The check below expects Date's day at the 10:00 of TimeDateTime, so the date part of
            // TimeDateTime plays no part in the result.
            service.NextRun = service.GetNextRunDate();
            // AddCloudServiceDto, UpdateCloudServiceDto and DeleteCloudServiceDto each report
            // success as true.
            Assert.True(_portal.Database.AddCloudServiceDto(service));
            // Reading the row back checks the NextRun that was stored, not the value held on the
            // DTO.
            Assert.Equal(new DateTime(2024, 6, 3, 10, 0, 0), _portal.Database.GetAllCloudServiceDto().Single(s => s.IdCloudService == service.IdCloudService).NextRun);

            service.Name = "Nightly export " + _tag;
            Assert.True(_portal.Database.UpdateCloudServiceDto(service));
            Assert.Equal("Nightly export " + _tag, _portal.Database.GetCloudServiceDto(service.IdCloudService).Name);
            Assert.True(_portal.Database.DeleteCloudServiceDto(service.IdCloudService));
            // After the delete, GetCloudServiceDto gives null for the removed ID.
            Assert.Null(_portal.Database.GetCloudServiceDto(service.IdCloudService));
        }

        [Fact]
        public void ServiceDetailsIsClosedByTheLicenceAndItsEmployeesAreLinkedThroughTheDatabase()
        {
            // Only the service's ID is needed here, so no type or repeat days are set.
            var service = new CloudServiceDto { Name = "Payroll " + _tag, Date = new DateTime(2024, 6, 3), TimeDateTime = new DateTime(1900, 1, 1, 22, 0, 0), Active = 1, DaysToRepeat = "" };
            _portal.Database.AddCloudServiceDto(service);
            EmployeeDto employee = AddEmployee("Vera");

            // The idService query names the service, yet the licence check still refuses the page.
            Assert.Contains(Resx.ModuleNotPurchased, new PortalSession().LogIn().Get("Configurations/ServiceDetails.aspx?idService=" + service.IdCloudService));

            // Save: employees newly chosen are linked, and those no longer chosen are unlinked.
            Assert.True(_portal.Database.AddCloudServiceEmployeeDto(new CloudServiceEmployeeDto { IdCloudService = service.IdCloudService, IdEmployees = employee.IdEmployees }));
            CloudServiceEmployeeDto link = _portal.Database.GetCloudServiceEmployeeListDtoByCloudService(service.IdCloudService).Single();
            Assert.Equal(employee.IdEmployees, link.IdEmployees);
            // The link is removed by its own ID, leaving the service with no employees.
            Assert.True(_portal.Database.DeleteCloudServiceEmployeeDto(link.IdCloudServiceEmployees));
            Assert.Empty(_portal.Database.GetCloudServiceEmployeeListDtoByCloudService(service.IdCloudService));
        }

        [Fact]
        public void ZoneListAddsAZone()
        {
            var session = new PortalSession().LogIn();
            session.Get("Zones/ZoneList.aspx");
            // "new" opens a blank editor row, so no row index is needed.
            session.PostBack(Grid, "new");
            // ed1, ed2 and ed3 carry the zone's name, start hour and end hour.
            string page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed1"] = "Yard " + _tag, [Grid + "$ed2"] = "08:00:00", [Grid + "$ed3"] = "18:00:00" });

            Assert.Contains("Yard " + _tag, page);
            ZoneDto zone = _portal.Database.GetAllZoneDto().Single(z => z.Name == "Yard " + _tag);
            Assert.Equal(8, zone.StartHour.Hour);
            Assert.Equal(18, zone.EndHour.Hour);
            // The zone comes out active although the post set no active field.
            Assert.True(zone.Active);
        }

        [Fact]
        public void CitiesDeletesTheSelectedCity()
        {
            var city = new CityDto { Name = "Braga " + _tag };
            _portal.Database.AddCityDto(city);

            var session = new PortalSession().LogIn();
            Assert.Contains(city.Name, session.Get("AuxiliaryTables/Cities.aspx"));
            // Grid$sel carries the city's ID as the selected row; the delete button removes the
            // rows selected there.
            string page = session.Post(new Dictionary<string, string> { [Grid + "$sel"] = city.IdCity.ToString(), [Main + "ASPxButtonDelete"] = "Delete selected" });

            Assert.DoesNotContain(city.Name, page);
            Assert.Null(_portal.Database.GetCityDto(city.IdCity));
        }

        [Fact]
        public void CountriesAddsACountry()
        {
            var session = new PortalSession().LogIn();
            session.Get("AuxiliaryTables/Countries.aspx");
            session.PostBack(Grid, "new");
            string page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed1"] = "Andorra " + _tag });

            Assert.Contains("Andorra " + _tag, page);
            // Single with a predicate requires exactly one country with the tagged name.
            Assert.Single(_portal.Database.GetAllCountryDto(), c => c.Name == "Andorra " + _tag);
        }

        [Fact]
        public void CostCenterListRenamesACostCentre()
        {
            var costCenter = new CostCenterDto { Name = "Workshop " + _tag, Description = "Repairs" };
            _portal.Database.AddCostCenterDto(costCenter);

            var session = new PortalSession().LogIn();
            string page = session.Get("AuxiliaryTables/CostCenterList.aspx");
            session.PostBack(Grid, "edit|" + RowIndex(page, costCenter.Name, "edit"));
            page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed1"] = "Garage " + _tag, [Grid + "$ed2"] = "Vehicles" });

            Assert.Contains("Garage " + _tag, page);
            CostCenterDto stored = _portal.Database.GetCostCenterDto(costCenter.IdCostCenter);
            Assert.Equal("Garage " + _tag, stored.Name);
            Assert.Equal("Vehicles", stored.Description);
        }

        [Fact]
        public void CostCenterListDeletesACostCentreAndShowsItsMessage()
        {
            var costCenter = new CostCenterDto { Name = "Store " + _tag, Description = "Stock" };
            _portal.Database.AddCostCenterDto(costCenter);

            var session = new PortalSession().LogIn();
            string page = session.Get("AuxiliaryTables/CostCenterList.aspx");
            // Posted through the page's UpdatePanel, as the browser's script sends the delete link.
            page = session.Post(new Dictionary<string, string> { ["ctl00$ScriptManager1"] = Main + "UpdatePanel1|" + Grid, ["__ASYNCPOST"] = "true", ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "delete|" + RowIndex(page, costCenter.Name, "delete") });

            // The partial answer's startup scripts, which the browser runs.
            string scripts = page.Substring(page.IndexOf("|scriptStartupBlock|", StringComparison.Ordinal));
            // If the delta lacks that marker, IndexOf gives -1 and the Substring above throws,
            // failing the test; otherwise the SweetAlert2 toast must be among the startup scripts.
            Assert.Contains("Swal.fire({ toast: true", scripts);
            // The toast carries the success icon and the localised message.
            Assert.Contains("icon: 'success', title: \"" + Resx.CostCentersSuccessfullyChanged + "\"", scripts);
            // The delete must reach the database as well as showing the message.
            Assert.Null(_portal.Database.GetCostCenterDto(costCenter.IdCostCenter));
        }

        [Fact]
        public void DocumentsTypeListDeletesADocumentType()
        {
            var documentType = new DocumentTypeDto { Name = "Licence " + _tag };
            _portal.Database.AddDocumentTypeDto(documentType);

            var session = new PortalSession().LogIn();
            string page = session.Get("AuxiliaryTables/DocumentsTypeList.aspx");
            page = session.PostBack(Grid, "delete|" + RowIndex(page, documentType.Name, "delete"));

            Assert.DoesNotContain(documentType.Name, page);
            // Document types carry their key in Id, read after the add.
            Assert.Null(_portal.Database.GetDocumentTypeDto(documentType.Id));
        }

        [Fact]
        public void AptitudeExamsRenamesAnExam()
        {
            var exam = new AptitudeExamDto { Name = "Hearing " + _tag };
            _portal.Database.AddAptitudeExamDto(exam);

            var session = new PortalSession().LogIn();
            string page = session.Get("AuxiliaryTables/AptitudeExams.aspx");
            session.PostBack(Grid, "edit|" + RowIndex(page, exam.Name, "edit"));
            page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed1"] = "Audiometry " + _tag });

            Assert.Contains("Audiometry " + _tag, page);
            Assert.Equal("Audiometry " + _tag, _portal.Database.GetAptitudeExamDto(exam.IdAptitudeExams).Name);
        }

        [Fact]
        public void MaterialRequestOptionsListAddsAnEnabledOption()
        {
            var session = new PortalSession().LogIn();
            session.Get("AuxiliaryTables/MaterialRequestOptionsList.aspx");
            session.PostBack(Grid, "new");
            string page = session.Post(new Dictionary<string, string> { ["__EVENTTARGET"] = Grid, ["__EVENTARGUMENT"] = "update", [Grid + "$ed1"] = "Gloves " + _tag, [Grid + "$ed2"] = "on" });

            Assert.Contains("Gloves " + _tag, page);
            // The "on" posted for ed2 is stored as Enable true.
            Assert.True(_portal.Database.GetAllMaterialRequestOptionDto().Single(o => o.Name == "Gloves " + _tag).Enable);
        }

        /// <summary>The visible index the grid gives the row holding the text, read from its command link.</summary>
        private RoleDto AddRole(string name)
        {
            // The tagged name keeps name lookups unique; callers use the returned DTO's IdRoles,
            // read after the add, for links and checks.
            var role = new RoleDto { Name = name + " " + _tag };
            _portal.Database.AddRoleDto(role);
            return role;
        }

        /// <summary>
        /// Employees are made through the fixture, with the tag appended to the name.
        /// </summary>
        private EmployeeDto AddEmployee(string name) => _portal.AddEmployee(name + " " + _tag);

        private UserDto AddUser(EmployeeDto employee, RoleDto role, string password)
        {
            // The username is the employee name's first word lower-cased plus the tag: "Rita" with
            // tag abc123 gives "rita abc123", split to "rita", then "ritaabc123"; the password is
            // stored as its MD5 hash.
            var user = new UserDto { Name = employee.Name, Username = employee.Name.Split(' ')[0].ToLowerInvariant() + _tag, Password = SharedUtils.GetMd5Hash(password), IdEmployees = employee.IdEmployees, Active = true };
            _portal.Database.AddUserDto(user);
            // The profile is linked in a separate user-role row, the one the user list's edit
            // changes.
            _portal.Database.AddUserRoleDto(new UserRoleDto { IdUsers = user.IdUsers, IdRoles = role.IdRoles });
            return user;
        }

        private AlertDto AddAlert(string name)
        {
            // A monthly-faults alert with empty properties and repeat days; callers link employees
            // to it themselves.
            var alert = new AlertDto { Name = name + " " + _tag, IdAlertType = Oids.idAlertsTypeMonthFaults, Time = "08:00:00", Date = new DateTime(2024, 5, 1), Active = 1, DaysToRepeat = "", Properties = "" };
            _portal.Database.AddAlertDto(alert);
            return alert;
        }
    }
}
