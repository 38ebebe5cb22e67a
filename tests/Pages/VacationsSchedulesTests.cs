/*
 * Each test seeds its rows through the shared portal's Database, opens a fresh logged-in
 * PortalSession, fetches a page with Get and then posts form fields to it, and checks either the
 * report text that Report cuts out of the answer or the rows the page left in the database. The
 * form field names are built from the Main prefix, so a posted key reaches the control whose
 * ASP.NET name ends with it. The private helpers at the end build the employees, schedules,
 * vacations, schedule changes and month plans, so each test only states the data it needs. Pages
 * refused by the licence are checked for the refusal text, and their job is then run directly
 * through Database or DbMethods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.utils;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The vacation reports and the schedule pages: each test enters its own rows (names made
    /// unique per run), logs in so that the session's employee tree holds them, runs the page's job
    /// and finds what the logic computed in the page or its effect in the database. The scale pages
    /// are closed by the licence (no module is issued here): those tests see the refusal and run
    /// the page's job through the calls the page makes.
    /// </summary>
    [Collection("Portal")]
    public class VacationsSchedulesTests
    {
        /// <summary>
        /// Prefix of the posted field names for controls inside the content placeholder; every form
        /// key below is built on it.
        /// </summary>
        private const string Main = "ctl00$MainContent$";
        /// <summary>
        /// Form field of the selection tree that carries the chosen node's id, here an employee or
        /// department Guid.
        /// </summary>
        private const string TreeSelection = Main + "SelectionTree$ddNodes$TreeDeps$sel";
        /// <summary>
        /// Text expected in the answer of every page whose module the licence does not include.
        /// </summary>
        private const string ModuleRefusal = "Module not purchased";

        /// <summary>
        /// Shared fixture of the "Portal" collection; its Database seeds and reads rows, and
        /// PortalLogic gives the logic layer's DbMethods.
        /// </summary>
        private readonly StartedPortal _portal;
        /// <summary>
        /// Six hex digits from a new Guid; xUnit builds a new instance for each test, so each test
        /// gets its own tag and its names cannot collide with rows left by other tests or runs.
        /// </summary>
        private readonly string _tag = Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// Year of the vacation rows and balances in the vacation tests, taken from the clock when
        /// the instance is built.
        /// </summary>
        private readonly int _year = DateTime.Now.Year;

        /// <summary>
        /// xUnit injects the collection's StartedPortal here, and every test in the collection uses
        /// that same instance.
        /// </summary>
        public VacationsSchedulesTests(StartedPortal portal)
        {
            _portal = portal;
        }

        /// <summary>
        /// Formats a date the way the date edits are posted, with the invariant culture so the text
        /// does not depend on the thread's culture.
        /// </summary>
        private static string Day(DateTime date) => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        /// <summary>
        /// Seeds a balance, a three-day approved vacation and one absence whose reason takes a day
        /// from next year, then checks that the vacation report shows the days, the totals and the
        /// next-year count.
        /// </summary>
        [Fact]
        public void VacationReportListsTheDaysAndTheBalance()
        {
            EmployeeDto employee = AddEmployee("Vera");
            // Total 22 plus Older 3 gives the 25.0 entitlement; after the three days, 25 - 3
            // leaves 22.0, the same text as the yearly total.
            _portal.Database.AddVacationResumeDto(new VacationResumeDto { IdEmployee = employee.IdEmployees, Year = _year, Total = 22, Older = 3 });
            // Three days from the 3rd end on the 5th, because AddVacation sets EndDate to start
            // plus days - 1.
            AddVacation(employee, new DateTime(_year, 2, 3), 3, approved: true);
            // One absence of a reason taken from next year's vacations.
            var reason = new ReasonDto { Name = "Leave " + _tag, Code = "L" + _tag, DiscountFromVacationsNextYear = 1 };
            // The reason must be stored first so that its IdReasons is set before the absence
            // refers to it.
            _portal.Database.AddReasonDto(reason);
            DateTime absent = new DateTime(_year, 3, 4, 9, 0, 0);
            // One 8-hour absence from 09:00 to 17:00 on a single day.
            _portal.Database.AddAbsenceDto(new AbsenceDto { IdEmployees = employee.IdEmployees, Reason = reason.IdReasons, DateOfProccess = absent.Date, StartDate = absent, EndDate = absent.AddHours(8), Hours = 8 });

            // The session is opened after seeding, so the employee tree loaded at login already
            // holds the new employee.
            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportVacacions.aspx");
            // Posting the button's name with its text is how ASP.NET finds the clicked button; the
            // tree field selects only this employee.
            string report = Report(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxButtonReport"] = "Report" }));

            // February shows the three days; 22 + 3 entitled, 25 - 3 left.
            Assert.Contains(employee.Name, report);
            // The days are listed as day numbers, joined with a comma and a space.
            Assert.Contains("3, 4, 5", report);
            Assert.Contains("25.0", report);
            Assert.Contains("22.0", report);
            // The absence counts once against next year, in the last column.
            Assert.Matches(">1\\.0</td></tr>", report);
        }

        /// <summary>
        /// Checks the balance summary: entitlement, approved days and what is left.
        /// </summary>
        [Fact]
        public void VacationBalanceSummarySubtractsTheApprovedDays()
        {
            EmployeeDto employee = AddEmployee("Nuno");
            _portal.Database.AddVacationResumeDto(new VacationResumeDto { IdEmployee = employee.IdEmployees, Year = _year, Total = 20, Older = 2 });
            // Four approved days, which is the amount subtracted from 22.
            AddVacation(employee, new DateTime(_year, 3, 9), 4, approved: true);

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportVacationsResume.aspx");
            // Same selection and report button as the detailed vacation report, on the summary
            // page.
            string report = Report(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxButtonReport"] = "Report" }));

            // 20 + 2 entitled, 4 approved, 18 left.
            Assert.Contains(employee.Name, report);
            // 20 + 2 = 22.0 entitled; the four approved days show as 4.0, and 22 - 4 leaves 18.0.
            Assert.Contains("22.0", report);
            Assert.Contains("4.0", report);
            Assert.Contains("18.0", report);
        }

        /// <summary>
        /// Three vacations in different months, one of them pending, are checked against the
        /// quarterly overview.
        /// </summary>
        [Fact]
        public void VacationOverviewByQuarterMarksApprovedAndPendingDays()
        {
            EmployeeDto employee = AddEmployee("Olga");
            AddVacation(employee, new DateTime(_year, 2, 3), 3, approved: true);
            // Two days in March left unapproved, so both approval flags are false.
            AddVacation(employee, new DateTime(_year, 3, 16), 2, approved: false);
            // April falls in the second quarter and must not appear in a first-quarter report.
            AddVacation(employee, new DateTime(_year, 4, 6), 1, approved: true);

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportVacationsOverall.aspx");
            // Choosing the quarterly period fills the quarter list (first quarter chosen).
            string page = session.Post(new Dictionary<string, string> { [Main + "ASPxComboBoxPeriod"] = " - Quarterly", ["__EVENTTARGET"] = Main + "ASPxComboBoxPeriod" });
            // The first quarter's option must be the selected one, because the report below relies
            // on that default.
            Assert.Matches("<option value=\"1\" selected=\"selected\">", page);
            // Only the tree selection and the report button are posted; the period and quarter are
            // expected to stay as chosen by the previous postback.
            string report = Report(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxButtonReport"] = "Report" }));

            // January to March: one row per month, three approved days in February, two pending in
            // March; the April day is outside the quarter.
            Assert.Equal(3, Regex.Matches(report, Regex.Escape(employee.Name)).Count);
            // \b keeps a longer token that contains FA from counting; three approved days in
            // February give three matches.
            Assert.Equal(3, Regex.Matches(report, "\\bFA\\b").Count);
            // The two pending March days give two FM marks.
            Assert.Equal(2, Regex.Matches(report, "\\bFM\\b").Count);
        }

        /// <summary>
        /// An absence of three and a half hours must show with its reason's abbreviation and the
        /// time worked out as hours and minutes.
        /// </summary>
        [Fact]
        public void AbsencesReportShowsTheReasonOnItsDayAndTheJustifiedTotal()
        {
            EmployeeDto employee = AddEmployee("Paulo");
            // Only Name and Abbreviation are set; the report is expected to print the
            // abbreviation.
            var reason = new ReasonDto { Name = "Doctor " + _tag, Abbreviation = "DR" + _tag };
            _portal.Database.AddReasonDto(reason);
            DateTime day = new DateTime(2024, 5, 14);
            // Start at 09:00 and end at 12:30 give Hours 3 and Minutes 30, which the report prints
            // as 03:30.
            _portal.Database.AddAbsenceDto(new AbsenceDto { IdEmployees = employee.IdEmployees, Reason = reason.IdReasons, DateOfProccess = day, StartDate = day.AddHours(9), EndDate = day.AddHours(12).AddMinutes(30), Hours = 3, Minutes = 30, NumberDays = 1 });

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportEmployeesAbsences.aspx");
            // The two date edits bound the report to the month that holds the absence's day.
            string report = Report(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxDateEdit1"] = "2024-05-01", [Main + "ASPxDateEdit2"] = "2024-05-31", [Main + "ASPxButtonReport"] = "Report" }));

            Assert.Contains(employee.Name, report);
            // The expected cell text joins the abbreviation and the zero-padded hours:minutes with
            // " - ".
            Assert.Contains("DR" + _tag + " - 03:30", report);
        }

        /// <summary>
        /// A pending schedule change must show both the schedule replaced and the new one in the
        /// changes report.
        /// </summary>
        [Fact]
        public void ScheduleChangesReportShowsTheScheduleBeforeAndAfter()
        {
            EmployeeDto employee = AddEmployee("Rosa");
            // Two schedules with different hours, so the report has two distinct names to show.
            ScheduleDto before = AddSchedule("Early " + _tag, 7, 15);
            ScheduleDto after = AddSchedule("Late " + _tag, 14, 22);
            // AddScheduleChange writes the replaced schedule into its own column after inserting
            // the change.
            AddScheduleChange(employee, new DateTime(2024, 6, 12), before, after);

            var session = new PortalSession().LogIn();
            session.Get("Reports/ReportEmployeesChanges.aspx");
            // The date range covers the change's day in the same month.
            string report = Report(session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxDateEdit1"] = "2024-06-01", [Main + "ASPxDateEdit2"] = "2024-06-30", [Main + "ASPxButtonReport"] = "Report" }));

            Assert.Contains(employee.Name, report);
            Assert.Contains("Early " + _tag, report);
            Assert.Contains("Late " + _tag, report);
        }

        /// <summary>
        /// Saves a monthly plan from the panel, checks it and its department link in the database,
        /// adds a second plan, then edits the first through the plan list.
        /// </summary>
        [Fact]
        public void MonthlyPlanPanelSavesThePlanWithItsDepartment()
        {
            var session = new PortalSession().LogIn();
            session.Get("Schedules/PanelAddMonthScale.aspx");
            // The check box posts "on" when ticked, and the tree field links the plan to the
            // department id from Oids.
            string page = session.Post(new Dictionary<string, string>
            {
                [Main + "ASPxTextBox1"] = "Plan " + _tag,
                [Main + "ASPxTextBox2"] = "Night shifts",
                [Main + "ASPxTextBox3"] = _tag,
                [Main + "ASPxCheckBoxAtive"] = "on",
                [TreeSelection] = Oids.idDepartment.ToString(),
                [Main + "ButtonSave"] = "Save"
            });

            // Success text the panel shows after an insert.
            Assert.Contains("Monthly plan successfully added", page);
            ProfileDto profile = _portal.Database.GetAllProfileDto().Single(p => p.Name == "Plan " + _tag);
            Assert.Equal(_tag, profile.Code);
            Assert.True(profile.Enabled);
            // The department chosen in the tree must be among the plan's department links.
            Assert.Contains(Oids.idDepartment, _portal.Database.GetProfileDepartmentListDtoByProfile(profile.IdProfile).Select(d => d.IdDepartment));

            // A second plan saved from the same panel is a new plan, and the first keeps its name.
            string second = session.Post(new Dictionary<string, string>
            {
                [Main + "ASPxTextBox1"] = "Second plan " + _tag,
                [Main + "ASPxTextBox3"] = "S" + _tag,
                [Main + "ButtonSave"] = "Save"
            });
            Assert.Contains("Monthly plan successfully added", second);
            // A different id means the panel inserted a new row instead of overwriting the first
            // plan.
            Assert.NotEqual(profile.IdProfile, _portal.Database.GetAllProfileDto().Single(p => p.Name == "Second plan " + _tag).IdProfile);
            // Reads the first plan by its id to confirm the second save left its name unchanged.
            Assert.Equal("Plan " + _tag, _portal.Database.GetProfileDto(profile.IdProfile).Name);

            // The list of plans opens the plan again, and saving it answers with the way back to the list.
            string list = session.Get("Schedules/PanelEditMonthPlane.aspx");
            // Link buttons render as __doPostBack calls with HTML-encoded apostrophes (&#39;); the
            // group captures the event target up to the next &, from the link whose text is this
            // plan's name.
            Match edit = Regex.Match(list, "__doPostBack\\(&#39;([^&]*)&#39;[^>]*>Plan " + _tag + "<");
            // Passing the list page as the message shows the HTML when no link matched.
            Assert.True(edit.Success, list);
            // Raises the link's postback with the captured target, which opens the plan's details.
            string details = session.PostBack(edit.Groups[1].Value);
            // The name text box must be filled with the stored name, which shows that the right
            // plan was opened.
            Assert.Contains("value=\"Plan " + _tag + "\"", details);
            // Only the description and the save button are posted; the test expects the other
            // values to come from the opened plan.
            string saved = session.Post(new Dictionary<string, string> { [Main + "ASPxTextBox2"] = "Day shifts", [Main + "ButtonSave"] = "Save" });
            // After an edit the answer points back to the plan list instead of showing the add
            // message.
            Assert.Contains("PanelEditMonthPlane.aspx", saved);
            Assert.Equal("Day shifts", _portal.Database.GetAllProfileDto().Single(p => p.Name == "Plan " + _tag).Description);
        }

        /// <summary>
        /// Two employees with different schedules today must appear in the swap form, and saving
        /// must store a request holding both schedules.
        /// </summary>
        [Fact]
        public void ShiftSwapRequestTakesBothEmployeesSchedulesOfTheDay()
        {
            DateTime today = DateTime.Today;
            EmployeeDto ana = AddEmployee("Ana");
            EmployeeDto rui = AddEmployee("Rui");
            ScheduleDto morning = AddSchedule("Morning " + _tag, 7, 15);
            // A night schedule from 22 to 6, whose exit hour is earlier than its entry hour.
            ScheduleDto night = AddSchedule("Night " + _tag, 22, 6);
            // Each employee gets a profile whose month plan puts the schedule on every day of this
            // month, so today's schedule is found whatever the day.
            AssignSchedule(ana, morning, today);
            AssignSchedule(rui, night, today);

            var session = new PortalSession().LogIn();
            session.Get("Schedules/SchedulesChangesBetweenEmployees.aspx");
            // Each selection tree takes the employee in its focus field, and the date edit takes
            // today in yyyy-MM-dd.
            var choice = new Dictionary<string, string>
            {
                [Main + "SelectionTree1$ddNodes$TreeDeps$focus"] = ana.IdEmployees.ToString(),
                [Main + "SelectionTree2$ddNodes$TreeDeps$focus"] = rui.IdEmployees.ToString(),
                [Main + "ASPxDateEdit"] = Day(today)
            };
            // A copy of the choice plus the consult button; the same choice is posted again with
            // Save below.
            string page = session.Post(new Dictionary<string, string>(choice) { [Main + "ASPxButtonConsult"] = "Consult" });
            // The consulted schedules are shown as the values of the form's text boxes.
            Assert.Contains("value=\"Morning " + _tag + "\"", page);
            Assert.Contains("value=\"Night " + _tag + "\"", page);

            // Saving posts the same employees and date, so the request is built from today's
            // schedules.
            page = session.Post(new Dictionary<string, string>(choice) { [Main + "ButtonSave"] = "Save" });

            Assert.Contains("Change was successful", page);
            // Request finds the single request whose first target is the first employee; the
            // checks below cover the second target and both schedules.
            ScheduleChangeRequestDto request = Request(ana);
            Assert.Equal(rui.IdEmployees, request.IdEmployeesTarget2);
            Assert.Equal(morning.IdSchedules, request.IdSchedulesEmployee1);
            Assert.Equal(night.IdSchedules, request.IdSchedulesEmployee2);
            // Only the date part is compared, since the stored value may carry a time.
            Assert.Equal(today, request.Date.Date);
        }

        /// <summary>
        /// Seeds a swap request between two employees, lists it, approves it with the grid's image
        /// button, and checks the stored status and the new icon.
        /// </summary>
        [Fact]
        public void ShiftSwapRequestsListApprovesARequest()
        {
            EmployeeDto ana = AddEmployee("Ines");
            EmployeeDto rui = AddEmployee("Joao");
            ScheduleDto morning = AddSchedule("Morning " + _tag, 7, 15);
            ScheduleDto night = AddSchedule("Night " + _tag, 22, 6);
            // Status fields are left at their defaults, so the request starts unanswered.
            var request = new ScheduleChangeRequestDto { Date = new DateTime(2024, 7, 2), IdEmployeesTarget1 = ana.IdEmployees, IdSchedulesEmployee1 = morning.IdSchedules, IdEmployeesTarget2 = rui.IdEmployees, IdSchedulesEmployee2 = night.IdSchedules };
            _portal.Database.AddScheduleChangeRequestDto(request);

            var session = new PortalSession().LogIn();
            session.Get("Schedules/SchedulesChangesRequestsList.aspx");
            // The tree selects the first employee and the range covers the request's day.
            string page = session.Post(new Dictionary<string, string> { [TreeSelection] = ana.IdEmployees.ToString(), [Main + "ASPxDateEdit1"] = "2024-07-01", [Main + "ASPxDateEdit2"] = "2024-07-31", [Main + "ASPxButtonConsult"] = "Consult" });
            Assert.Contains(rui.Name, page);
            Assert.Contains("Night " + _tag, page);

            // ClickImage posts the first approve button found in the page that the consult
            // returned.
            page = ClickImage(session, "ButtonAprovar");

            ScheduleChangeRequestDto stored = Request(ana);
            // Approval sets Status to 1 and leaves StatusSuperior at 0.
            Assert.Equal(1, stored.Status);
            Assert.Equal(0, stored.StatusSuperior);
            Assert.Contains("alt=\"Approved\"", page);
        }

        /// <summary>
        /// Lists a pending schedule change and refuses it with the grid's image button.
        /// </summary>
        [Fact]
        public void ScheduleChangeRequestsPageRefusesAChange()
        {
            EmployeeDto employee = AddEmployee("Lara");
            ScheduleDto before = AddSchedule("Early " + _tag, 7, 15);
            ScheduleDto after = AddSchedule("Late " + _tag, 14, 22);
            // The change's id is kept so its status can be read back after the refusal.
            Guid change = AddScheduleChange(employee, new DateTime(2024, 8, 20), before, after);

            var session = new PortalSession().LogIn();
            session.Get("Schedules/WorkingDays.aspx");
            // The new schedule's name in the grid shows that the change was listed.
            string page = session.Post(new Dictionary<string, string> { [TreeSelection] = employee.IdEmployees.ToString(), [Main + "ASPxDateEdit1"] = "2024-08-01", [Main + "ASPxDateEdit2"] = "2024-08-31", [Main + "ASPxButtonConsult"] = "Consult" });
            Assert.Contains("Late " + _tag, page);

            page = ClickImage(session, "ButtonRecusar");

            // Refusal sets the change's Status to 2.
            Assert.Equal(2, _portal.Database.GetScheduleChangeDto(change).Status);
            Assert.Contains("alt=\"Refused\"", page);
        }

        /// <summary>
        /// The sequential scales page is refused by the licence; the test then lists and deletes a
        /// sequence through the same DbMethods calls the grid uses.
        /// </summary>
        [Fact]
        public void SequentialScalesAreClosedByTheLicenceAndTheirListDeletesThroughDbMethods()
        {
            var sequence = new ScheduleSequenceDto();
            _portal.Database.AddScheduleSequenceDto(sequence);
            // The name is set with a direct UPDATE on the inserted row; QueryScalar's result is
            // discarded.
            _portal.Database.GenericRepository.QueryScalar<object>("UPDATE ScheduleSequence SET name = @name WHERE idScheduleSequence = @id", new { name = "Rotation " + _tag, id = sequence.IdScheduleSequence });

            Assert.Contains(ModuleRefusal, new PortalSession().LogIn().Get("SequentialScales/ConsultSequentialScales.aspx"));

            // What the grid binds and what its delete button calls.
            DbMethods dbMethods = _portal.PortalLogic().DbMethods;
            // GetAllScheduleSequence returns a DataTable; its name column must hold the tagged
            // name.
            Assert.Contains("Rotation " + _tag, dbMethods.GetAllScheduleSequence().Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
            // The delete takes the id as text and is expected to return 0.
            Assert.Equal(0, dbMethods.DelScheduleSequence(sequence.IdScheduleSequence.ToString()));
            // After the delete the tagged name is gone from the same listing.
            Assert.DoesNotContain("Rotation " + _tag, dbMethods.GetAllScheduleSequence().Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
        }

        /// <summary>
        /// The automatic schedules page is refused; an entry is then consulted, edited and deleted
        /// through the Database calls the page would use.
        /// </summary>
        [Fact]
        public void AutomaticSchedulesAreClosedByTheLicenceAndTheirEntriesAreEditedThroughTheDatabase()
        {
            EmployeeDto employee = AddEmployee("Mara");
            ScheduleDto day = AddSchedule("Day " + _tag, 9, 17);
            ScheduleDto night = AddSchedule("Night " + _tag, 22, 6);
            // An entry for one day of the month, given the day schedule.
            var entry = new AiScheduleDto { IdEmployee = employee.IdEmployees, Date = new DateTime(2024, 9, 3), IdSchedule = day.IdSchedules };
            _portal.Database.AddAiScheduleDto(entry);

            Assert.Contains(ModuleRefusal, new PortalSession().LogIn().Get("Schedules/AiScheduleList.aspx"));

            // Consult, then a row edit (a user's choice makes the entry manual), then delete.
            var ids = new List<Guid> { employee.IdEmployees };
            // Consults the employee's entries between the first and last day of the month, the end
            // passed through GetEndDay; Single requires exactly one entry.
            AiScheduleDto found = _portal.Database.GetAiSchedulesByEmployee(ids, new DateTime(2024, 9, 1), new DateTime(2024, 9, 30).GetEndDay()).Single();
            found.IdSchedule = night.IdSchedules;
            // IsManual is set along with the new schedule, as a user's row edit would do.
            found.IsManual = true;
            Assert.True(_portal.Database.UpdateAiScheduleDto(found));
            // Read back to check that both the schedule and the manual flag were stored.
            AiScheduleDto updated = _portal.Database.GetAiSchedulesByEmployee(ids, new DateTime(2024, 9, 1), new DateTime(2024, 9, 30).GetEndDay()).Single();
            Assert.Equal(night.IdSchedules, updated.IdSchedule);
            Assert.True(updated.IsManual);
            Assert.True(_portal.Database.DeleteAiScheduleDto(entry.Id));
            // Empty after the delete confirms that the entry was the only one in that month.
            Assert.Empty(_portal.Database.GetAiSchedulesByEmployee(ids, new DateTime(2024, 9, 1), new DateTime(2024, 9, 30).GetEndDay()));
        }

        /// <summary>
        /// The service list is refused; a service is then renamed and deleted through the database.
        /// </summary>
        [Fact]
        public void ServiceScaleListIsClosedByTheLicenceAndItsServicesAreRenamedAndDeletedThroughTheDatabase()
        {
            // Minimum 1 and maximum 3 employees, with 8 hours per working day.
            var service = new ScaleServiceDto { Name = "Ward " + _tag, MinEmpQuant = 1, MaxEmpQuant = 3, NumberOfHoursPerWorkingDay = 8 };
            _portal.Database.AddScaleServiceDto(service);

            Assert.Contains(ModuleRefusal, new PortalSession().LogIn().Get("ServiceScales/ScaleServiceList.aspx"));

            // The same object, keyed by its Id_ScalesServices, is updated with the new name.
            service.Name = "Ward B " + _tag;
            Assert.True(_portal.Database.UpdateScaleServiceDto(service));
            Assert.Equal("Ward B " + _tag, _portal.Database.GetScaleServiceDto(service.Id_ScalesServices).Name);
            Assert.True(_portal.Database.DeleteScaleServiceDto(service.Id_ScalesServices));
            // The deleted id must be absent from the full list of services.
            Assert.DoesNotContain(_portal.Database.GetAllScaleServiceDto(), s => s.Id_ScalesServices == service.Id_ScalesServices);
        }

        /// <summary>
        /// The service details page is refused; a shift and a rule are then saved for the service,
        /// the rule updated, and the shift deleted.
        /// </summary>
        [Fact]
        public void ServiceScaleDetailsIsClosedByTheLicenceAndItsShiftsAndRulesAreSavedThroughTheDatabase()
        {
            ScheduleDto morning = AddSchedule("Morning " + _tag, 7, 15);
            var service = new ScaleServiceDto { Name = "Ward " + _tag };
            _portal.Database.AddScaleServiceDto(service);

            Assert.Contains(ModuleRefusal, new PortalSession().LogIn().Get("ServiceScales/ScaleServiceDetails.aspx?idService=" + service.Id_ScalesServices));

            // Save: the new shift and rule rows take the service's id; the rule is one the seed offers.
            Assert.Contains(_portal.Database.GetAllScaleRuleDto(), r => r.IdScalesRules == Oids.idScalesRulesNumberWeekHours);
            // The shift covers two weekdays (Seg, Ter) with two employees; Dom and the other days
            // keep their default false.
            var shift = new ScaleServiceScheduleDto { Id_ScalesServices = service.Id_ScalesServices, IdSchedules = morning.IdSchedules, Seg = true, Ter = true, NumberOfEmpl = 2 };
            // The rule id must be one the seed offers, which the assertion above checks;
            // Restriction1 starts at 40.
            var rule = new ScaleServiceRuleDto { IdScalesServices = service.Id_ScalesServices, IdScalesRules = Oids.idScalesRulesNumberWeekHours, Restriction1 = "40", BackColorAsColor = System.Drawing.Color.Red };
            Assert.True(_portal.Database.AddScaleServiceScheduleDto(shift));
            Assert.True(_portal.Database.AddScaleServiceRuleDto(rule));
            rule.Restriction1 = "36";
            // The rule is updated to 36, and that value must be the one read back.
            Assert.True(_portal.Database.UpdateScaleServiceRuleDto(rule));

            ScaleServiceScheduleDto storedShift = _portal.Database.GetScaleServiceScheduleListDtoByScaleService(service.Id_ScalesServices).Single();
            Assert.Equal(2, storedShift.NumberOfEmpl);
            Assert.True(storedShift.Seg);
            // A day left unset is read back as false.
            Assert.False(storedShift.Dom);
            ScaleServiceRuleDto storedRule = _portal.Database.GetScaleServiceRuleListDtoByScaleService(service.Id_ScalesServices).Single();
            Assert.Equal("36", storedRule.Restriction1);
            // Colours are compared by ToArgb because Color equality also compares the name, so a
            // stored colour rebuilt from ARGB would not equal Color.Red.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), storedRule.BackColorAsColor.ToArgb());
            Assert.True(_portal.Database.DeleteScaleServiceScheduleDto(shift.IdScalesServicesSchedules));
            // After the delete the service has no shifts left.
            Assert.Empty(_portal.Database.GetScaleServiceScheduleListDtoByScaleService(service.Id_ScalesServices));
        }

        /// <summary>
        /// The planning page is refused; one planning cell is then added, changed and deleted
        /// through the database.
        /// </summary>
        [Fact]
        public void ServiceScalePlanningIsClosedByTheLicenceAndItsCellsAreSavedThroughTheDatabase()
        {
            EmployeeDto employee = AddEmployee("Tiago");
            ScheduleDto morning = AddSchedule("Morning " + _tag, 7, 15);
            ScheduleDto night = AddSchedule("Night " + _tag, 22, 6);
            var service = new ScaleServiceDto { Name = "Ward " + _tag };
            _portal.Database.AddScaleServiceDto(service);

            Assert.Contains(ModuleRefusal, new PortalSession().LogIn().Get("ServiceScales/ScaleServicePlanning.aspx"));

            // A cell given a shift, changed to another, then cleared.
            var ids = new List<Guid> { employee.IdEmployees };
            // A cell is one employee on one date in one service, holding a schedule.
            var cell = new ScaleDto { IdEmployees = employee.IdEmployees, Date = new DateTime(2024, 10, 7), Id_ScalesServices = service.Id_ScalesServices, IdSchedules = morning.IdSchedules };
            Assert.True(_portal.Database.AddScaleDto(cell));
            cell.IdSchedules = night.IdSchedules;
            Assert.True(_portal.Database.UpdateScaleDto(cell));
            // Filtering by employee and service must return the single cell, now holding the night
            // schedule.
            ScaleDto stored = _portal.Database.GetScaleListDtoByEmployeeScaleService(ids, service.Id_ScalesServices).Single();
            Assert.Equal(night.IdSchedules, stored.IdSchedules);
            Assert.Equal(new DateTime(2024, 10, 7), stored.Date.Date);
            // The delete uses the cell's IdScale; no cells then remain for the employee in that
            // service.
            Assert.True(_portal.Database.DeleteScaleDto(cell.IdScale));
            Assert.Empty(_portal.Database.GetScaleListDtoByEmployeeScaleService(ids, service.Id_ScalesServices));
        }

        /// <summary>The printed report in the page (the viewer's part), or fails when there is none.</summary>
        private static string Report(string page)
        {
            // Ordinal search for the viewer's toolbar marker; the returned text starts there, so
            // menu and form text earlier in the page cannot satisfy the checks.
            int start = page.IndexOf("report-toolbar", StringComparison.Ordinal);
            Assert.True(start >= 0, "No report in the page.");
            return page.Substring(start);
        }

        /// <summary>Clicks the first image button of the grid whose id ends with the name.</summary>
        private static string ClickImage(PortalSession session, string name)
        {
            // Searches the last page the session holds for the first input name ending in $ plus
            // the given name, such as a grid row's button.
            string button = Regex.Match(session.Page, "name=\"([^\"]*\\$" + name + ")\"").Groups[1].Value;
            Assert.NotEmpty(button);
            // An image button posts its click as name.x and name.y coordinates; any values mark
            // the button as clicked.
            return session.Post(new Dictionary<string, string> { [button + ".x"] = "1", [button + ".y"] = "1" });
        }

        private ScheduleChangeRequestDto Request(EmployeeDto employee)
        {
            // Single fails the test when the employee is the first target of no request or of more
            // than one.
            return _portal.Database.GetAllScheduleChangeRequestDto().Single(r => r.IdEmployeesTarget1 == employee.IdEmployees);
        }

        private void AddVacation(EmployeeDto employee, DateTime start, int days, bool approved)
        {
            // Both approval flags follow one argument, so a pending vacation is unapproved at both
            // levels; NumberDays equals the days counted from start to end.
            _portal.Database.AddVacationDto(new VacationDto { IdEmployees = employee.IdEmployees, StartDate = start, EndDate = start.AddDays(days - 1), NumberDays = days, Approved = approved, ApprovedBySuperior = approved });
        }

        private ScheduleDto AddSchedule(string name, int entry, int exit)
        {
            // Schedule hours are stored as times on the date this helper returns.
            DateTime midnight = SharedUtils.GetMinimunDate();
            // Entry and exit are whole hours added to that date, and the minimum work time is
            // always 8 hours.
            var schedule = new ScheduleDto { Name = name, EntryHour = midnight.AddHours(entry), ExitHour = midnight.AddHours(exit), MinWorkHours = midnight.AddHours(8) };
            _portal.Database.AddScheduleDto(schedule);
            return schedule;
        }

        /// <summary>A change of the employee's schedule on that day, pending.</summary>
        private Guid AddScheduleChange(EmployeeDto employee, DateTime day, ScheduleDto before, ScheduleDto after)
        {
            // The change is stored with the new schedule only; the replaced one is written by the
            // UPDATE below.
            var change = new ScheduleChangeDto { IdEmployee = employee.IdEmployees, Date = day, IdScheduleAfter = after.IdSchedules };
            _portal.Database.AddScheduleChangeDto(change);
            // The schedule replaced has no DTO property; the pages read it from this column.
            _portal.Database.GenericRepository.QueryScalar<object>("UPDATE SchedulesChanges SET idScheduleBefore = @before WHERE idSchedulesChanges = @id", new { before = before.IdSchedules, id = change.IdSchedulesChanges });
            return change.IdSchedulesChanges;
        }

        /// <summary>
        /// The schedule on every day of the month of day, as the profile pages store it: a profile
        /// with a month plan, and the employee's profile for that month.
        /// </summary>
        private void AssignSchedule(EmployeeDto employee, ScheduleDto schedule, DateTime day)
        {
            // First day of the month; the profile assignment below spans from it to the month's
            // last day.
            var monthStart = new DateTime(day.Year, day.Month, 1);
            var profile = new ProfileDto { Name = "Profile " + _tag, Code = _tag };
            _portal.Database.AddProfileDto(profile);
            var month = new MonthScheduleDto();
            // Sets the properties Day1 to DayN by reflection, N being the month's length, for
            // example Day1 to Day30 for a 30-day month.
            for (int d = 1; d <= DateTime.DaysInMonth(day.Year, day.Month); d++)
                typeof(MonthScheduleDto).GetProperty("Day" + d).SetValue(month, schedule.IdSchedules);
            _portal.Database.AddMonthScheduleDto(month);
            // Links the month plan to the profile for the month and year of the given day.
            _portal.Database.AddProfileMonthScheduleDto(new ProfileMonthScheduleDto { IdProfile = profile.IdProfile, Year = day.Year, Month = day.Month, IdMonthSchedules = month.IdMonthSchedules });
            // The employee holds the profile from the first to the last day of the month; adding
            // one month and subtracting one day gives the 30th for a 30-day month.
            _portal.Database.AddEmployeeProfileDto(new EmployeeProfileDto { IdEmployee = employee.IdEmployees, IdProfile = profile.IdProfile, DataInit = monthStart, DataEnd = monthStart.AddMonths(1).AddDays(-1) });
        }

        /// <summary>
        /// The tag is appended so the employee's name is unique to this test and can be found in
        /// the reports.
        /// </summary>
        private EmployeeDto AddEmployee(string name) => _portal.AddEmployee(name + " " + _tag);
    }
}
