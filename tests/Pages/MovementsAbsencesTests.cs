/*
 * Exercises the attendance, employee assignment, material request and absence/vacation pages
 * through `PortalSession` posts. Results are checked in the HTML and in rows read through `Db`.
 * Helpers at the bottom seed employees, movements, day summaries, hour bank entries and a month
 * schedule. They fill the day, month and year columns from the given date so that period queries
 * find the rows. `Treatment` loads and recalculates the treatment grid, and the tests that open
 * panels from a grid row call it first. The panel GET then shows what that postback left in the
 * session, so a row button postback must come before the panel's GET and save. Regex helpers pull
 * grid rows and select options out of the returned HTML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using DataLayer;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.logic.utils;
using time.track.utils.ViewModels;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The movement, day treatment, hour bank, material request and absence/vacation pages
    /// (Attendance/…, Employees/…, Schedules/…): each test enters its own employee (a name unique to
    /// the run) and the rows the page works on, logs in so that the session's employee tree holds
    /// it, opens the page and runs its action. The hour bank pages are closed by the licence (the
    /// stand-in refuses every module): the refusal is checked and their job is run through the
    /// data layer calls the page makes.
    /// </summary>
    [Collection("Portal")]
    public class MovementsAbsencesTests
    {
        /// <summary>
        /// Prefix of every posted content-control name.
        /// </summary>
        private const string Main = "ctl00$MainContent$";
        /// <summary>
        /// Employee selection tree field. Posting an employee id here ticks that employee.
        /// </summary>
        private const string TreeSelection = Main + "SelectionTree$ddNodes$TreeDeps$sel";
        /// <summary>
        /// The day all movement and summary tests use. It lies in March 2024, the month the
        /// schedule helper fills.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 5); // a Tuesday
        /// <summary>
        /// Shared by every instance and raised atomically in `AddEmployee`, so each employee made
        /// in a run gets a different number. The first is 9101.
        /// </summary>
        private static int _lastNumber = 9100;

        private readonly StartedPortal _portal;

        public MovementsAbsencesTests(StartedPortal portal)
        {
            _portal = portal;
        }

        /// <summary>
        /// Shortcut to the fixture's data layer.
        /// </summary>
        private DataLayerDtos Db => _portal.Database;

        [Fact]
        public void MovementsListShowsTheAccessMovementsOfThePeriod()
        {
            EmployeeDto employee = AddEmployee("Mia");
            // Only this movement is flagged as an access movement. The desk movement on the same
            // day is the control that must stay off the list.
            MovementDto door = AddMovement(employee, Day.AddHours(8).AddMinutes(47), Oids.idMovimentsTypeEntryWork, "Door " + Unique(), access: true);
            MovementDto desk = AddMovement(employee, Day.AddHours(9), Oids.idMovimentsTypeEntryWork, "Desk " + Unique());

            var session = new PortalSession().LogIn();
            session.Get("Attendance/frmmovements.aspx");
            // Posts the tree selection, the March range and the consult button in one form submit.
            string page = session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                [Main + "ASPxDateEditStartDate"] = "2024-03-01",
                [Main + "ASPxDateEditEndDate"] = "2024-03-31",
                [Main + "ASPxButtonConsult"] = "Consult"
            });

            // The page lists the access movements only, with their type's name.
            string row = GridRow(page, door.Justification);
            Assert.Contains(employee.Name, row);
            // The movement type's name is shown in its own cell.
            Assert.Contains(">Entry work<", row);
            Assert.DoesNotContain(desk.Justification, page);

            // A user whose role sees only their own data has no tree, and lists their own movements.
            var role = new RoleDto { Name = "Own " + Unique(), OnlyIsData = 1 };
            Db.AddRoleDto(role);
            // The password is stored as its MD5 hash, and the login below sends the plain text.
            var user = new UserDto { Name = employee.Name, Username = "mia" + Unique(), Password = SharedUtils.GetMd5Hash("Own#2024"), IdEmployees = employee.IdEmployees, Active = true };
            Db.AddUserDto(user);
            // Links the user to the own-data role.
            Db.AddUserRoleDto(new UserRoleDto { IdUsers = user.IdUsers, IdRoles = role.IdRoles });
            var own = new PortalSession().LogIn(user.Username, "Own#2024");
            own.Get("Attendance/frmmovements.aspx");
            // No tree field is posted, as this user's page has no tree. The period still lists the
            // employee's access movement.
            page = own.Post(new Dictionary<string, string> { [Main + "ASPxDateEditStartDate"] = "2024-03-01", [Main + "ASPxDateEditEndDate"] = "2024-03-31", [Main + "ASPxButtonConsult"] = "Consult" });
            Assert.Contains(employee.Name, GridRow(page, door.Justification));
        }

        [Fact]
        public void MovementsPanelOpenedFromTheTreatmentChangesAMovementType()
        {
            EmployeeDto employee = AddEmployee("Rita");
            AddMovement(employee, Day.AddHours(9), Oids.idMovimentsTypeEntryWork, "In");
            // The exit is kept so its stored type can be checked after the panel save.
            MovementDto exit = AddMovement(employee, Day.AddHours(13), Oids.idMovimentsTypeExitWork, "Out");

            var session = new PortalSession().LogIn();
            // The treatment grid must be loaded before its row button can be posted back.
            Treatment(session, employee, Day, Day);
            // The row's movements image button is posted back by its control name. The answer
            // carries the script call that opens the panel.
            string treatment = session.PostBack(Main + "gridExceptionList$r0c28$ImageButtonMoviments");
            Assert.Contains("showPanelMoviments();", treatment);

            // The panel shows the employee and the day's 09:00 and 13:00 movements picked on the
            // treatment page.
            string panel = session.Get("Attendance/PanelEditMoviments.aspx");
            Assert.Contains(employee.Name, panel);
            Assert.Contains("value=\"09:00:00\"", panel);
            Assert.Contains("value=\"13:00:00\"", panel);

            // The second movement of the day becomes a break exit.
            string saved = session.Post(new Dictionary<string, string>
            {
                [Main + "ASPxComboBoxType2"] = Oids.idMovimentsTypeExitForBreak.ToString(),
                [Main + "ButtonSave"] = "Save"
            });

            Assert.Contains(Resx.MovesSavedSuccessfully, saved);
            MovementDto stored = Db.GetMovementDto(exit.IdMoviments);
            Assert.Equal(Oids.idMovimentsTypeExitForBreak, stored.MovimentType);
            // The changed movement still counts as a time movement.
            Assert.True(stored.IsTimeMoviment);
        }

        [Fact]
        public void ClockPanelRecordsTheSignedInEmployeesEntry()
        {
            // The administrator's permission to clock from the portal (the company time zone is seeded).
            Db.UpsertEmployeeParameters(Oids.idEmployee, new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("AllowPortalMovement", "1") });
            var reason = new MovimentReasonDto { Name = "Client visit " + Unique() };
            Db.AddMovimentReasonDto(reason);

            var session = new PortalSession().LogIn();
            string panel = session.Get("Attendance/PanelMakeMovement.aspx");
            Assert.Contains(reason.Name, panel);

            string justification = reason.Name + " - on site";
            // Calls the page's `EntryWork` web method with a JSON body. The justification is
            // spliced in as is, so it must hold no quote or backslash.
            string answer = session.PostJson("Attendance/PanelMakeMovement.aspx/EntryWork",
                "{\"latitude\":\"0\",\"longitude\":\"0\",\"checkedValue\":\"false\",\"workCodeIndex\":\"0\",\"justification\":\"" + justification + "\"}");

            Assert.Contains("SuccessAddMoviment", answer);
            // Raw SQL by justification. `Single` proves exactly one movement was recorded.
            MovementDto stored = Assert.Single(Db.GenericRepository.QueryCustom<MovementDto>(
                "SELECT * FROM Moviments WHERE justification = @justification", new { justification }));
            Assert.Equal(Oids.idEmployee, stored.IdEmployee);
            Assert.Equal(Oids.idMovimentsTypeEntryWork, stored.MovimentType);
        }

        [Fact]
        public void TreatmentShowsTheDayAndSavesTheEditedObservationsAndExtraHours()
        {
            EmployeeDto employee = AddEmployee("Tiago");
            AddMovement(employee, Day.AddHours(9), Oids.idMovimentsTypeEntryWork, "In");
            AddMovement(employee, Day.AddHours(13), Oids.idMovimentsTypeExitWork, "Out");

            var session = new PortalSession().LogIn();
            // Recalculates the single day so its row reflects the two movements.
            string page = Treatment(session, employee, Day, Day);

            // No schedule: the four hours between the two clockings are effective work.
            string row = GridRow(page, employee.Name);
            // Example: 13:00 − 09:00 gives the 04:00 asserted as effective time.
            Assert.Contains(">2024-03-05<", row);
            Assert.Contains(">09:00<", row);
            Assert.Contains(">13:00<", row);
            Assert.Contains(">04:00<", row);

            // "edit|0" opens the first row, which is the only day in the range.
            session.PostBack(Main + "gridExceptionList", "edit|0");
            string observations = "Checked " + Unique();
            session.Post(new Dictionary<string, string>
            {
                [Main + "gridExceptionList$ed20"] = "01:30",
                [Main + "gridExceptionList$ed27"] = observations,
                ["__EVENTTARGET"] = Main + "gridExceptionList",
                ["__EVENTARGUMENT"] = "update"
            });

            // The range runs from the day's midnight to its last second, so only this day's
            // summary is returned.
            WorkResumeDto stored = Assert.Single(Db.GetWorkResumeListDto(new List<Guid> { employee.IdEmployees }, Day, Day.AddDays(1).AddSeconds(-1)));
            Assert.Equal(observations, stored.Observations);
            Assert.True(stored.ExtraHoursManual);
            // The posted 01:30 is stored as 90 minutes.
            Assert.Equal(TimeSpan.FromMinutes(90), stored.ExtraHoursManualValueTimeSpan);

            // Once the day is closed, an edit that leaves the closed flag alone is refused.
            stored.Closed = true;
            // Closes the day directly in the database, not through the page.
            Db.UpdateWorkResumeDto(stored);
            // The grid is reloaded so it holds the now-closed row before editing.
            Treatment(session, employee, Day, Day);
            session.PostBack(Main + "gridExceptionList", "edit|0");
            string refused = session.Post(new Dictionary<string, string>
            {
                [Main + "gridExceptionList$ed27"] = "Changed " + Unique(),
                ["__EVENTTARGET"] = Main + "gridExceptionList",
                ["__EVENTARGUMENT"] = "update"
            });
            Assert.Contains(Resx.ValidatedDayItIsNotPossibleToMakeChanges, refused);
            // The refused edit left the earlier observations unchanged.
            Assert.Equal(observations, Db.GetWorkResumeDto(stored.IdWorkResume).Observations);
        }

        [Fact]
        public void MonthSummaryAddsUpTheEmployeesDays()
        {
            EmployeeDto employee = AddEmployee("Sara");
            // Day one: 8 hours expected, 7.5 effective, no extra.
            AddWorkResume(employee, Day, TimeSpan.FromHours(8), TimeSpan.FromHours(7.5), TimeSpan.Zero);
            // Day two: 8 expected, 9 effective, 1 extra. Totals: 8+8=16:00 expected, 7.5+9=16:30
            // effective, and 16:30−16:00 gives the 0:30 balance.
            AddWorkResume(employee, Day.AddDays(1), TimeSpan.FromHours(8), TimeSpan.FromHours(9), TimeSpan.FromHours(1));

            var session = new PortalSession().LogIn();
            string page = session.Get("Attendance/EmployeeWorkResume.aspx");
            // The month value is read from the options of the GET page by position. Index 2 relies
            // on the list starting with January.
            page = session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                [Main + "ASPxComboBoxYear"] = "2024",
                [Main + "ASPxComboBoxMonth"] = OptionValues(page, Main + "ASPxComboBoxMonth")[2], // March
                [Main + "ASPxButtonConsult"] = "Consult"
            });

            // Expected 16:00, effective 16:30, extra 1:00 and a balance of 0:30.
            string row = GridRow(page, employee.Name);
            // `Singleline` lets `.*` cross cells, so the four values must appear in this order
            // within the row.
            Assert.True(Regex.IsMatch(row, ">16:00<.*>16:30<.*>1:00<.*>0:30<", RegexOptions.Singleline), row);

            // The row's details list the employee's movements of that month only.
            AddMovement(employee, Day.AddHours(9), Oids.idMovimentsTypeEntryWork, "March in " + Unique());
            // The last day of March at 17:00 is still inside the month.
            AddMovement(employee, new DateTime(2024, 3, 31, 17, 0, 0), Oids.idMovimentsTypeExitWork, "March out " + Unique());
            MovementDto april = AddMovement(employee, new DateTime(2024, 4, 1, 9, 0, 0), Oids.idMovimentsTypeEntryWork, "April in " + Unique());
            // The first summary row's details button navigates to the employee's movements page.
            string details = session.PostBack(Main + "ASPxGridView1$r0c6$ImageButtonDetails");
            Assert.EndsWith("/Attendance/EmployeeMovements.aspx", session.Address.AbsolutePath);
            Assert.Contains("March in ", details);
            Assert.Contains("March out ", details);
            Assert.DoesNotContain(april.Justification, details);

            // Back restores the month and year on the summary.
            string summary = session.Post(new Dictionary<string, string> { [Main + "ButtonBack"] = "Return" });
            Assert.EndsWith("/Attendance/EmployeeWorkResume.aspx", session.Address.AbsolutePath);
            // The month and year chosen before are selected again on the returned summary.
            Assert.Contains("value=\"" + OptionValues(summary, Main + "ASPxComboBoxMonth")[2] + "\" selected", summary);
            Assert.Contains("value=\"2024\" selected", summary);
        }

        [Fact]
        public void HourBankToJustifyIsClosedByTheLicenceAndJustifyingTakesTheEntryOffTheList()
        {
            EmployeeDto employee = AddEmployee("Vasco");
            // A 90-minute entry with no flags set, so it is waiting for justification.
            HourPackageResumeDto entry = AddHourBankEntry(employee, Day, 90, e => { });

            var session = new PortalSession().LogIn();
            // The page itself answers with the not-purchased message.
            Assert.Contains(Resx.ModuleNotPurchased, session.Get("Attendance/PackageHoursToJustificationByEmployee.aspx"));

            // Behind the check: the page's list, then its "justify" of one entry.
            var ids = new List<Guid> { employee.IdEmployees };
            // `CreateMany` wraps each DTO in a view model. `Single` proves exactly this employee's
            // entry is listed.
            PackageHoursViewModel item = Assert.Single(ViewModelFactory.CreateMany(Db.GetHourPackageResumeListDtoToJustificationByEmployee(ids)));
            Assert.Equal(entry.IdHoursPackageResume, item.IdHoursPackageResume);
            item.HourPackageResume.JustificationByEmployee = true;
            // The update reports success with `true`.
            Assert.True(Db.UpdateHourPackageResumeDto(item.HourPackageResume));

            // Once justified, the entry leaves the to-justify list and appears in the approval
            // list.
            Assert.Empty(Db.GetHourPackageResumeListDtoToJustificationByEmployee(ids));
            Assert.Single(Db.GetHourPackageResumeListDtoToApproveByEmployees(ids, false));
        }

        [Fact]
        public void HourBankApprovalIsClosedByTheLicenceAndApprovingMovesTheEntryIntoTheBank()
        {
            EmployeeDto employee = AddEmployee("Luis");
            // Seeded as already justified, so it starts in the approval list.
            AddHourBankEntry(employee, Day, 45, e => e.JustificationByEmployee = true);

            var session = new PortalSession().LogIn();
            Assert.Contains(Resx.ModuleNotPurchased, session.Get("Attendance/PackageHoursApprove.aspx"));

            var ids = new List<Guid> { employee.IdEmployees };
            PackageHoursViewModel item = Assert.Single(ViewModelFactory.CreateMany(Db.GetHourPackageResumeListDtoToApproveByEmployees(ids, false)));
            item.HourPackageResume.Approved = true;
            // Approval also sets the real type to the hour bank type.
            item.HourPackageResume.IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours;
            Db.UpdateHourPackageResumeDto(item.HourPackageResume);

            Assert.Empty(Db.GetHourPackageResumeListDtoToApproveByEmployees(ids, false));
            // The entry is now returned for its day, approved, with its 45 minutes.
            HourPackageResumeDto banked = Assert.Single(Db.GetHourPackageResumeListDto(ids, Day, Day));
            Assert.True(banked.Approved);
            Assert.Equal(45, banked.Total);
        }

        [Fact]
        public void HourBankBalanceIsClosedByTheLicenceAndShowsTheMonthsStoredBalance()
        {
            EmployeeDto employee = AddEmployee("Ines");
            DateTime now = DateTime.Now;
            // A −150 minute balance on the current month. The page looks up the package by month
            // and year.
            Db.AddHourPackageDto(new HourPackageDto { IdEmployee = employee.IdEmployees, Date = now, Month = now.Month, Year = now.Year, Balance = -150 });

            var session = new PortalSession().LogIn();
            Assert.Contains(Resx.ModuleNotPurchased, session.Get("Attendance/PackageHoursAvailable.aspx"));

            // The page takes the stored package of the current month and shows its balance.
            HourPackageDto month = Db.GetHourPackageListDto(new List<Guid> { employee.IdEmployees })
                .FirstOrDefault(x => x.IdEmployee == employee.IdEmployees && x.Month == now.Month && x.Year == now.Year);
            PackageHourAvailableViewModel shown = Assert.Single(ViewModelFactory.CreateMany(new List<HourPackageDto> { month }));
            // −150 minutes is −2 h 30, formatted as "-02:30".
            Assert.Equal("-02:30", shown.BalanceHoursFormat);
        }

        [Fact]
        public void HourBankSummaryIsClosedByTheLicenceAndDisapprovingKeepsTheEntryUnapproved()
        {
            EmployeeDto employee = AddEmployee("Joana");
            // The entry starts approved and already banked.
            AddHourBankEntry(employee, Day, 30, e =>
            {
                e.Approved = true;
                e.IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours;
            });

            var session = new PortalSession().LogIn();
            Assert.Contains(Resx.ModuleNotPurchased, session.Get("Attendance/PackageHoursResume.aspx"));

            var ids = new List<Guid> { employee.IdEmployees };
            // The range spans the day before to the day after.
            PackageHoursViewModel item = Assert.Single(ViewModelFactory.CreateMany(Db.GetHourPackageResumeListDto(ids, Day.AddDays(-1), Day.AddDays(1))));
            Assert.True(item.Approved);
            item.HourPackageResume.Approved = false;
            Db.UpdateHourPackageResumeDto(item.HourPackageResume);

            // Read back by id: the unapproved flag was stored.
            Assert.False(Db.GetHourPackageResumeDto(item.IdHoursPackageResume).Approved);
        }

        [Fact]
        public void WorkCityPanelListsTheCitiesAndTheSaveSetsTheEmployeesWorkCity()
        {
            var city = new CityDto { Name = "Work city " + Unique() };
            Db.AddCityDto(city);
            EmployeeDto first = AddEmployee("Rui"), second = AddEmployee("Eva");

            // The assignment page keeps the two ticked employees for the panel and opens it.
            var session = new PortalSession().LogIn();
            session.Get("Employees/EmployeesDataAssignment.aspx");
            // The extra arguments post the tree field twice, once per employee, so both are
            // ticked. The answer opens the work city panel.
            Assert.Contains("showPanelWorkCity();", session.Post(new Dictionary<string, string> { [Main + "ButtonWorkCity"] = "City of work" },
                TreeSelection, first.IdEmployees.ToString(), second.IdEmployees.ToString()));

            // The panel's city list holds the new city.
            Assert.Contains(city.Name, OptionTexts(session.Get("Employees/PanelWorkCity.aspx"), Main + "ASPxComboBoxWorkCity"));
            Assert.Contains(Resx.ChangedWithASuccess, session.Post(new Dictionary<string, string>
            {
                [Main + "ASPxComboBoxWorkCity"] = city.IdCity.ToString(),
                [Main + "ButtonSave"] = "Confirm"
            }));

            List<EmployeeWorkCityDto> stored = Db.GetEmployeeWorkCityListDto(new List<Guid> { first.IdEmployees, second.IdEmployees });
            // Both id lists are sorted before comparing, so row order does not matter. The
            // sequence check also proves exactly two rows.
            Assert.Equal(new[] { first.IdEmployees, second.IdEmployees }.OrderBy(id => id), stored.Select(row => row.IdEmployees).OrderBy(id => id));
            Assert.All(stored, row => Assert.Equal(city.IdCity, row.IdCity));
        }

        [Fact]
        public void ZonesPanelListsTheZonesAndTheSaveAssignsTheChosenZone()
        {
            var zone = new ZoneDto { Name = "Yard " + Unique(), Active = true };
            Db.AddZoneDto(zone);
            EmployeeDto first = AddEmployee("Hugo"), second = AddEmployee("Lia");

            var session = new PortalSession().LogIn();
            session.Get("Employees/EmployeesDataAssignment.aspx");
            // With no employee ticked, the page warns and opens no panel.
            string warned = session.Post(new Dictionary<string, string> { [Main + "ButtonZones"] = "Zones" });
            Assert.Contains(Resx.YouMustSelectAtLeastOneEmployee, warned);
            Assert.DoesNotContain("showPanelZones();", warned);
            Assert.Contains("showPanelZones();", session.Post(new Dictionary<string, string> { [Main + "ButtonZones"] = "Zones" },
                TreeSelection, first.IdEmployees.ToString(), second.IdEmployees.ToString()));

            // The zone list box lists the new zone.
            Assert.Contains(zone.Name, OptionTexts(session.Get("Employees/PanelZones.aspx"), Main + "ASPxDropDownEditZones$listBoxZones"));
            Assert.Contains(Resx.ZonesSuccess, session.Post(new Dictionary<string, string>
            {
                [Main + "ASPxDropDownEditZones$listBoxZones"] = zone.IdZones.ToString(),
                [Main + "ButtonSave"] = "Confirm"
            }));

            foreach (EmployeeDto employee in new[] { first, second })
            {
                // `Single` with the predicate proves each employee got exactly one zone row,
                // holding the chosen zone.
                Assert.Equal(zone.IdZones, Assert.Single(Db.GetAllEmployeeZoneDto(), row => row.IdEmployees == employee.IdEmployees).IdZones);
                // Assigning a zone clears the employee's all-zones flag.
                Assert.Equal(0, Db.GetEmployeeDto(employee.IdEmployees).AllowAllZones);
            }
        }

        [Fact]
        public void MaterialRequestsListsTheRequestAndApprovesIt()
        {
            EmployeeDto employee = AddEmployee("Hugo");
            var option = new MaterialRequestOptionDto { Name = "Gloves " + Unique(), Enable = true };
            Db.AddMaterialRequestOptionDto(option);
            // Status 0 is the pending state shown below as "Pending".
            var request = new MaterialRequestDto { IdEmployees = employee.IdEmployees, IdMaterialRequestOptions = option.Id, Status = 0 };
            Db.AddMaterialRequestDto(request);

            var session = new PortalSession().LogIn();
            session.Get("Attendance/MaterialRequestList.aspx");
            string page = session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                [Main + "ASPxDateEdit1"] = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"),
                [Main + "ASPxDateEdit2"] = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"),
                [Main + "ASPxButtonConsult"] = "Consult"
            });
            string row = GridRow(page, option.Name);
            Assert.Contains(employee.Name, row);
            Assert.Contains("alt=\"Pending\"", row);

            // Takes the full control name of the row's approve image button from its `name`
            // attribute.
            string approve = Regex.Match(row, "name=\"([^\"]*ButtonAprovar)\"").Groups[1].Value;
            // An image input submits its name with ".x" and ".y" click coordinates. Posting them
            // is what fires the button.
            page = session.Post(new Dictionary<string, string> { [approve + ".x"] = "1", [approve + ".y"] = "1" });

            // Status 1 is the approved state.
            Assert.Equal(1, Db.GetMaterialRequestDto(request.IdMaterialRequest).Status);
            Assert.Contains("alt=\"Approved\"", GridRow(page, option.Name));
        }

        [Fact]
        public void AbsencePanelRefusesMoreDaysThanTheReasonAllows()
        {
            EmployeeDto employee = AddEmployee("Nuno");
            // The code is made unique with the employee number. `MaxDuration = 1` allows one day
            // at most.
            var reason = new ReasonDto { Name = "Short leave " + Unique(), Code = "S" + employee.Number, MaxDuration = 1 };
            Db.AddReasonDto(reason);

            var session = new PortalSession().LogIn();
            Assert.Contains(reason.Name, OptionTexts(session.Get("Schedules/PanelAddAbsences.aspx"), Main + "ASPxComboBoxMotivo"));

            // Two following days for a reason of one day at most.
            string page = session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                [Main + "ASPxComboBoxMotivo"] = reason.IdReasons.ToString(),
                [Main + "ASPxCheckBoxDaysFollow"] = "on",
                [Main + "ASPxDateEdit1"] = "2024-03-05",
                [Main + "ASPxDateEdit2"] = "2024-03-06",
                [Main + "ButtonSave"] = "Save"
            });

            // The message ends with the employee's number and "!".
            Assert.Contains(Resx.HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason + " " + employee.Number + "!", page);
        }

        [Fact]
        public void VacationPanelRefusesDaysThatAreAlreadyBooked()
        {
            EmployeeDto employee = AddEmployee("Olga");
            DateTime booked = new DateTime(2024, 3, 12);
            // One day booked on 12 March, ending one minute before midnight.
            Db.AddVacationDto(new VacationDto { IdEmployees = employee.IdEmployees, Date = booked, DateOfProccess = booked, StartDate = booked, EndDate = booked.AddDays(1).AddMinutes(-1), NumberDays = 1 });

            var session = new PortalSession().LogIn();
            session.Get("Schedules/PanelAddVacations.aspx");
            // Asks for 12–13 March, which overlaps the booked day.
            string page = session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                [Main + "ASPxDateEdit1"] = "2024-03-12",
                [Main + "ASPxDateEdit2"] = "2024-03-13",
                [Main + "ButtonSave"] = "Save"
            });

            Assert.Contains(Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + employee.Number + "!", page);

            // The booked day alone is refused too, and no second booking is stored.
            session.Get("Schedules/PanelAddVacations.aspx");
            page = session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxDateEdit1"] = "2024-03-12", [Main + "ASPxDateEdit2"] = "2024-03-12", [Main + "ButtonSave"] = "Save" });
            Assert.Contains(Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + employee.Number + "!", page);
            // Still exactly one vacation on the booked day, so the refused requests stored
            // nothing.
            Assert.Single(Db.GetVacationListDto(new List<Guid> { employee.IdEmployees }, booked, booked.AddDays(1).AddSeconds(-1), true));
        }

        [Fact]
        public void AbsenceAndVacationPanelsOpenedFromTheTreatmentAddToTheDaysEmployee()
        {
            EmployeeDto employee = AddEmployee("Vera");
            // A schedule for the month, so each day row has expected hours.
            AddSchedule(employee);
            // 22 vacation days for the year, so the vacation save has days to use.
            Db.AddVacationResumeDto(new VacationResumeDto { IdEmployee = employee.IdEmployees, Year = Day.Year, Total = 22 });
            // Both days get a full 09:00–18:00 attendance.
            foreach (DateTime day in new[] { Day, Day.AddDays(1) })
            {
                AddMovement(employee, day.AddHours(9), Oids.idMovimentsTypeEntryWork, "In");
                AddMovement(employee, day.AddHours(18), Oids.idMovimentsTypeExitWork, "Out");
            }
            // No `MaxDuration` is set on this reason.
            var reason = new ReasonDto { Name = "Errand " + Unique(), Code = "E" + employee.Number };
            Db.AddReasonDto(reason);
            var session = new PortalSession().LogIn();

            // The panel opens with the row's employee and day, and its save adds the absence.
            Treatment(session, employee, Day, Day);
            // The first row's absence button opens the absence panel.
            Assert.Contains("showPanel();", session.PostBack(Main + "gridExceptionList$r0c28$ImageButtonAbsences"));
            // The panel opens with the row's employee ticked.
            Assert.Contains("value=\"" + employee.IdEmployees + "\" checked", session.Get("Schedules/PanelAddAbsences.aspx"));
            // No employee or date is posted. They come from the row, and only the reason and hours
            // are sent.
            string saved = session.Post(new Dictionary<string, string>
            {
                [Main + "ASPxComboBoxMotivo"] = reason.IdReasons.ToString(),
                [Main + "ASPxTimeEditStartHour"] = "09:00",
                [Main + "ASPxTimeEditEndHour"] = "13:00",
                [Main + "ButtonSave"] = "Save"
            });
            // Success message naming the employee number.
            Assert.Contains(Resx.TheAbsenceOfTheEmployeeWithTheNumber + " " + employee.Number, saved);
            AbsenceDto absence = Assert.Single(Db.GetAbsenceListDto(new List<Guid> { employee.IdEmployees }, Day, Day.AddDays(1).AddSeconds(-1)));
            Assert.Equal(reason.IdReasons, absence.Reason);

            // The next day has no absence, so a vacation can be booked on it.
            DateTime free = Day.AddDays(1);
            Treatment(session, employee, free, free);
            Assert.Contains("showPanelVacations();", session.PostBack(Main + "gridExceptionList$r0c28$ImageButtonVacations"));
            Assert.Contains("value=\"" + employee.IdEmployees + "\" checked", session.Get("Schedules/PanelAddVacations.aspx"));
            // Only the save is posted. The employee and day come from the treatment row.
            session.Post(new Dictionary<string, string> { [Main + "ButtonSave"] = "Save" });
            // Exactly one vacation on that free day.
            Assert.Single(Db.GetVacationListDto(new List<Guid> { employee.IdEmployees }, free, free.AddDays(1).AddSeconds(-1), true));
        }

        // The treatment page's day rows for the employee and dates, recalculated first.
        private static string Treatment(PortalSession session, EmployeeDto employee, DateTime from, DateTime to)
        {
            // The GET loads the form that the recalculate post submits. The session must already
            // be logged in.
            session.Get("Attendance/EmployeesTreatment.aspx");
            return session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                [Main + "ASPxDateEdit1"] = from.ToString("yyyy-MM-dd"),
                [Main + "ASPxDateEdit2"] = to.ToString("yyyy-MM-dd"),
                [Main + "ASPxButtonRecalc"] = "Recalc"
            });
        }

        // The grid row (its HTML) holding the text.
        private static string GridRow(string page, string text)
        {
            // Lazily matches each `<tr>…</tr>` across line breaks. It compares against the
            // HTML-encoded text, so a name with '&' is found as "&amp;".
            Match row = Regex.Matches(page, "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .FirstOrDefault(r => r.Groups[1].Value.Contains(WebUtility.HtmlEncode(text)));
            // Fails with the searched text when no row holds it.
            Assert.True(row != null, "No grid row holds " + text);
            return row.Groups[1].Value;
        }

        private static List<string> OptionValues(string page, string name)
        {
            return Options(page, name).Select(o => o.Groups[1].Value).ToList();
        }

        private static List<string> OptionTexts(string page, string name)
        {
            // Option labels are HTML-decoded and trimmed before comparing.
            return Options(page, name).Select(o => WebUtility.HtmlDecode(o.Groups[2].Value).Trim()).ToList();
        }

        private static IEnumerable<Match> Options(string page, string name)
        {
            // `Regex.Escape` is needed because control names hold '$'. When the select is missing,
            // the group is empty and no options are returned.
            string select = Regex.Match(page, "<select[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
            // Each option must carry a `value` attribute. Group 1 is the value and group 2 the
            // label.
            return Regex.Matches(select, "<option[^>]*value=\"([^\"]*)\"[^>]*>(.*?)</option>", RegexOptions.Singleline).Cast<Match>();
        }

        /// <summary>
        /// Six hex characters of a new GUID, used to make names unique.
        /// </summary>
        private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 6);

        // An employee of the company department, with a city of its own.
        private EmployeeDto AddEmployee(string name)
        {
            // Atomic increment of the shared counter, so each employee gets a distinct number.
            int number = System.Threading.Interlocked.Increment(ref _lastNumber);
            // The city's name uses the same number.
            var city = new CityDto { Name = "City " + number };
            Db.AddCityDto(city);
            // The name gets a unique suffix, so the same first name can be used in several tests.
            var employee = new EmployeeDto { Number = number, Name = name + " " + Unique(), Enable = true, IdDepartment = Oids.idDepartment, City = city.IdCity };
            Db.AddEmployeeDto(employee);
            return employee;
        }

        // A 09:00-18:00 schedule on every day of the test month.
        private void AddSchedule(EmployeeDto employee)
        {
            // Schedule hours are offsets from the data layer's minimum date, which serves as the
            // zero hour.
            DateTime hour0 = SharedUtils.GetMinimunDate(), monthStart = new DateTime(Day.Year, Day.Month, 1);
            var schedule = new ScheduleDto { Name = "Day " + employee.Number, EntryHour = hour0.AddHours(9), ExitHour = hour0.AddHours(18), MinWorkHours = hour0.AddHours(8) };
            Db.AddScheduleDto(schedule);
            var profile = new ProfileDto { Name = "Profile " + employee.Number, Code = "P" + employee.Number };
            Db.AddProfileDto(profile);
            var month = new MonthScheduleDto();
            // Sets the properties `Day1` to `Day31` by reflection, so every day of the month uses
            // the schedule.
            for (int d = 1; d <= 31; d++)
                typeof(MonthScheduleDto).GetProperty("Day" + d).SetValue(month, schedule.IdSchedules);
            Db.AddMonthScheduleDto(month);
            Db.AddProfileMonthScheduleDto(new ProfileMonthScheduleDto { IdProfile = profile.IdProfile, Year = Day.Year, Month = Day.Month, IdMonthSchedules = month.IdMonthSchedules });
            // The profile runs from 1 March to 1 April minus one day, that is 2024-03-31.
            Db.AddEmployeeProfileDto(new EmployeeProfileDto { IdEmployee = employee.IdEmployees, IdProfile = profile.IdProfile, DataInit = monthStart, DataEnd = monthStart.AddMonths(1).AddDays(-1) });
        }

        private MovementDto AddMovement(EmployeeDto employee, DateTime date, Guid type, string justification, bool access = false)
        {
            // Day, month and year are copied from the date so period queries find the movement.
            var movement = new MovementDto
            {
                IdEmployee = employee.IdEmployees,
                Date = date,
                Day = date.Day,
                Month = date.Month,
                Year = date.Year,
                MovimentType = type,
                Justification = justification,
                IsAccessMoviment = access
            };
            Db.AddMovementDto(movement);
            return movement;
        }

        private void AddWorkResume(EmployeeDto employee, DateTime day, TimeSpan expected, TimeSpan effective, TimeSpan extra)
        {
            // The three spans are stored as the day's expected, effective and extra hours.
            Db.AddWorkResumeDto(new WorkResumeDto
            {
                IdEmployee = employee.IdEmployees,
                Date = day,
                Day = day.Day,
                Month = day.Month,
                Year = day.Year,
                MinWorkHoursTimeSpan = expected,
                EfectiveWorkHoursTimeSpan = effective,
                ExtraHoursTimeSpan = extra
            });
        }

        private HourPackageResumeDto AddHourBankEntry(EmployeeDto employee, DateTime day, float minutes, Action<HourPackageResumeDto> change)
        {
            // `Total` is in minutes, and the row carries the date and its day, month and year.
            var entry = new HourPackageResumeDto { IdEmployee = employee.IdEmployees, Date = day, Day = day.Day, Month = day.Month, Year = day.Year, Total = minutes };
            // The caller's changes are applied before the add, so the stored row already carries
            // them.
            change(entry);
            Db.AddHourPackageResumeDto(entry);
            return entry;
        }
    }
}
