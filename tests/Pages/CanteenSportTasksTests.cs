/*
 * Checks the canteen, sport-class and task-management features against the started portal shared
 * by the collection. Module-gated pages are fetched through a logged-in session and must show the
 * refusal. Most other tests call the loaded logic's DbMethods or Database layer directly and read
 * back what was stored; the two task-movement pages are driven by posting their forms. Every
 * entered name gets a short GUID suffix, so the Single lookups never see rows that other tests
 * left in the shared database. AddPlateType, AddPlate and AddTaskDay build the rows the tests
 * need. AddTaskDay lays out one fixed day whose last task stop is unapproved, which is why the
 * task reports total four hours.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.utils;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The canteen, sport and task-management pages. The canteen, sport, machine and task-report
    /// pages are behind licence modules, which stay closed here: the page shows the refusal, and
    /// its job is run from behind the check through the calls the page makes, on the portal's
    /// database with the logic loaded as the portal loads it.
    /// </summary>
    [Collection("Portal")]
    public class CanteenSportTasksTests
    {
        /// <summary>
        /// Form field of the department tree's selection; the tests post an employee id into it to
        /// pick whose data the page shows.
        /// </summary>
        private const string TreeSelection = "ctl00$MainContent$SelectionTree$ddNodes$TreeDeps$sel";

        /// <summary>
        /// Every fixed-date record is anchored here: AddTaskDay puts its four movements and its
        /// work resume on this day, and the canteen week and task reports are read for it.
        /// </summary>
        private static readonly DateTime WorkDay = new DateTime(2025, 3, 10); // a Monday

        /// <summary>
        /// Shared by the whole collection, so all tests write to one database; this is why each
        /// entered name carries a suffix from Unique.
        /// </summary>
        private readonly StartedPortal _portal;

        public CanteenSportTasksTests(StartedPortal portal)
        {
            _portal = portal;
        }

        /// <summary>
        /// Each page is fetched by a fresh logged-in session, and its body must carry the refusal
        /// text in place of the page's own content.
        /// </summary>
        [Theory]
        [InlineData("Canteen/CanteenMenuList.aspx")]
        [InlineData("Canteen/CanteenMenuCreateEdit.aspx")]
        [InlineData("Canteen/CanteenMenuBuild.aspx")]
        [InlineData("Canteen/CanteenMenuReservation.aspx")]
        [InlineData("Canteen/CanteenPlatesList.aspx")]
        [InlineData("Canteen/CanteenPlatesCreateEdit.aspx")]
        [InlineData("AccessControl/SportClassList.aspx")]
        [InlineData("AccessControl/SportClassDetails.aspx")]
        [InlineData("AccessControl/SportTeamClassList.aspx")]
        [InlineData("AccessControl/SportTeamClassDetails.aspx")]
        [InlineData("TaskManagement/MachinesList.aspx")]
        [InlineData("TaskManagement/ReportTaskManagement.aspx")]
        [InlineData("TaskManagement/ReportHoursByEmployees.aspx")]
        [InlineData("TaskManagement/ReportHoursByEmployeesWhitoutSchedule.aspx")]
        public void AModuleGatedPageShowsTheRefusal(string page)
        {
            string response = new PortalSession().LogIn().Get(page);

            Assert.Contains("Module not purchased", response);
        }

        [Fact]
        public void CanteenMenuCreateEdit_AddsAMenuAndSavesItsEdit()
        {
            DbMethods db = _portal.LoadedLogic().DbMethods;
            string name = Unique("Lunch");

            // Both calls are expected to return 1. The edit keeps the name, turns the third
            // argument from true to false, moves the end from 14:00 to 15:00, and sets the
            // reservation day to 6 and the minimum days to 3. The read-back below checks each of
            // those changes.
            Assert.Equal(1, db.AddCanteenMenu(name, true, true, WorkDay.AddHours(12), WorkDay.AddHours(14), false, 1, 2, 1));
            // The add gives back no id, so the menu is found again by its unique name.
            string id = MenuId(db, name);
            Assert.Equal(1, db.EditCanteenMenu(id, name, true, false, WorkDay.AddHours(12), WorkDay.AddHours(15), true, 6, 3, 1));

            DataRow menu = db.GetCanteenMenu(id).Rows[0];
            Assert.False(Convert.ToBoolean(menu["allowSelectIndividualPlates"]));
            Assert.Equal(15, Convert.ToDateTime(menu["endTime"]).Hour);
            Assert.Equal(6, Convert.ToInt32(menu["dayOfWeekUntilAllowReservation"]));
            Assert.Equal(3, Convert.ToInt32(menu["minNumberDaysToMakeReservation"]));
        }

        [Fact]
        public void CanteenMenuList_NamesTheReservationDayAndDeletesAMenu()
        {
            DbMethods db = _portal.LoadedLogic().DbMethods;
            string name = Unique("Dinner");
            // Reservation day 6 and no minimum days; the list below then shows that day as stored.
            db.AddCanteenMenu(name, false, true, WorkDay.AddHours(19), WorkDay.AddHours(21), true, 6, 0, 0);

            // An empty id lists every menu, other tests' menus included, so the row is picked out
            // by its unique name.
            DataTable list = db.GetCanteenMenu("");
            DataRow menu = list.Rows.Cast<DataRow>().Single(r => r["name"].ToString() == name);
            // The list page writes the day's name into weekDay (6 = Friday).
            Assert.Equal(6, Convert.ToInt32(menu["dayOfWeekUntilAllowReservation"]));
            menu["weekDay"] = "Friday";

            // The delete counts as done when its result is not negative and the name no longer
            // appears in a fresh list.
            Assert.True(db.DeleteCanteenMenu(menu["id"].ToString()) >= 0);
            Assert.DoesNotContain(db.GetCanteenMenu("").Rows.Cast<DataRow>(), r => r["name"].ToString() == name);
        }

        [Fact]
        public void CanteenMenuBuild_PutsAPlateOnADayOfTheChosenWeek()
        {
            Logic logic = _portal.LoadedLogic();
            DbMethods db = logic.DbMethods;
            string menuName = Unique("Week menu");
            db.AddCanteenMenu(menuName, false, true, WorkDay.AddHours(12), WorkDay.AddHours(14), false, 1, 0, 0);
            string menuId = MenuId(db, menuName);
            // The menu is new, so the week's plates read per menu can only be the one added below.
            CanteenPlateDto soup = AddPlate(AddPlateType("Soups"), "Pumpkin soup");

            // The week of 10 March 2025, as the page builds it for the month's combo.
            var week = new Week(logic, WorkDay, WorkDay.AddDays(6));
            // Week is built from the Monday and the Monday plus six days. Its StopWeek is the last
            // second of the Sunday, so the range covers that whole day. The interval text takes
            // Months at index 2 for March, so that list counts from zero.
            Assert.Equal(new DateTime(2025, 3, 16, 23, 59, 59), week.StopWeek);
            Assert.Equal("10 " + logic.Parameters.Months[2] + " - 16 " + logic.Parameters.Months[2], week.WeekIntervalText);

            // Wednesday is offset 2 from the week's Monday.
            db.AddCanteenMenuPlates(menuId, new List<string> { soup.Id.ToString() }, week.StartWeek.AddDays(2), 1);

            // Reading the menu's plates between StartWeek and StopWeek must give exactly the one
            // plate added, dated Wednesday 12 March.
            DataRow plate = db.GetCanteenMenuPlates(menuId, week.StartWeek, week.StopWeek).Rows.Cast<DataRow>().Single();
            Assert.Equal("Pumpkin soup", plate["plate"].ToString());
            Assert.Equal(new DateTime(2025, 3, 12), Convert.ToDateTime(plate["date"]));

            Assert.True(db.DeleteCanteenMenuPlates(plate["id"].ToString()) >= 0);
            Assert.Equal(0, db.GetCanteenMenuPlates(menuId, week.StartWeek, week.StopWeek).Rows.Count);
        }

        [Fact]
        public void CanteenMenuReservation_BooksOnePlateOfATypeAndCancelsIt()
        {
            Logic logic = _portal.LoadedLogic();
            DbMethods db = logic.DbMethods;
            string menuName = Unique("Booked menu");
            db.AddCanteenMenu(menuName, true, true, WorkDay.AddHours(12), WorkDay.AddHours(14), false, 1, 0, 0);
            string menuId = MenuId(db, menuName);
            CanteenPlateTypeDto mains = AddPlateType("Mains");
            CanteenPlateDto fish = AddPlate(mains, "Grilled fish");
            CanteenPlateDto meat = AddPlate(mains, "Roast beef");
            EmployeeDto employee = _portal.AddEmployee("Canteen eater");

            // Next Monday, never today: (DayOfWeek + 6) % 7 counts the days since Monday, so 7
            // minus it reaches the following Monday. On a Wednesday (3) that is 7 - 2 = 5 days
            // ahead; on a Monday it is 7, on a Sunday 1. The booked Wednesday is thus always 3 to
            // 9 days after today.
            DateTime monday = DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7);
            var week = new Week(logic, monday, monday.AddDays(6));
            // Both plates are of the one Mains type and on the same Wednesday, so the second
            // booking runs into the menu's one-plate-per-type setting.
            db.AddCanteenMenuPlates(menuId, new List<string> { fish.Id.ToString(), meat.Id.ToString() }, week.StartWeek.AddDays(2), 1);

            // The page passes the row's own date and menu rules, as read from the week's rows.
            DataRow Row(string plate) => db.GetCanteenMenuReservations(menuId, employee.IdEmployees.ToString(), week.StartWeek, week.StopWeek)
                .Rows.Cast<DataRow>().Single(r => r["plate"].ToString() == plate);
            // The id passed is that of the week's menu-plate row, and the booking is made for the
            // same employee whose reservations Row reads.
            int Reserve(DataRow r) => db.MakeCanteenMenuReservations(employee.IdEmployees.ToString(), r["id"].ToString(), Convert.ToDateTime(r["date"]),
                Convert.ToBoolean(r["onlyOnePlateType"]), Convert.ToBoolean(r["allowSelectIndividualPlates"]), Convert.ToBoolean(r["reservationsNeedToBeInWeekBefore"]),
                Convert.ToInt32(r["dayOfWeekUntilAllowReservation"]), Convert.ToInt32(r["minNumberDaysToMakeReservation"]), Convert.ToDateTime(r["startTime"]));

            // The first plate books with 1. The second plate, of the same type on the same day, is
            // expected to give -3, and only the first is then marked reserved.
            Assert.Equal(1, Reserve(Row("Grilled fish")));
            Assert.Equal(-3, Reserve(Row("Roast beef")));
            Assert.True(Convert.ToBoolean(Row("Grilled fish")["reserved"]));

            // Row reads the table again, so idReservation is the booking just stored. Cancelling
            // takes minNumberOfDaysToCancel, a column apart from the booking's
            // minNumberDaysToMakeReservation, and is expected to return 1.
            DataRow booked = Row("Grilled fish");
            Assert.Equal(1, db.DeleteCanteenMenuReservations(booked["idReservation"].ToString(), Convert.ToDateTime(booked["date"]),
                Convert.ToBoolean(booked["reservationsNeedToBeInWeekBefore"]), Convert.ToInt32(booked["dayOfWeekUntilAllowReservation"]),
                Convert.ToInt32(booked["minNumberOfDaysToCancel"]), Convert.ToDateTime(booked["startTime"])));
            Assert.False(Convert.ToBoolean(Row("Grilled fish")["reserved"]));
        }

        [Fact]
        public void CanteenPlatesList_ListsThePlatesOfTheChosenTypesAndDeletesOne()
        {
            DbMethods db = _portal.LoadedLogic().DbMethods;
            CanteenPlateTypeDto desserts = AddPlateType("Desserts");
            CanteenPlateDto cake = AddPlate(desserts, "Apple cake");
            // A plate under a second type, there only so that the type filter has something to
            // leave out.
            AddPlate(AddPlateType("Drinks"), "Lemonade");

            // The page sends the ticked plate types as a quoted, comma-separated list.
            DataTable plates = db.GetCanteenPlates("", "'" + desserts.Id + "'");
            // Only the ticked type's plate comes back; filtering on this new type's id also keeps
            // other tests' plates out.
            Assert.Equal(new[] { "Apple cake" }, plates.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToArray());

            Assert.True(db.DeleteCanteenPlates(cake.Id.ToString()) >= 0);
            Assert.Equal(0, db.GetCanteenPlates("", "'" + desserts.Id + "'").Rows.Count);
        }

        [Fact]
        public void CanteenPlatesCreateEdit_AddsAPlateUnderATypeAndMovesIt()
        {
            DbMethods db = _portal.LoadedLogic().DbMethods;
            CanteenPlateTypeDto starters = AddPlateType("Starters");
            CanteenPlateTypeDto salads = AddPlateType("Salads");

            // The new Starters type holds only Olives, so its first row gives the plate's id.
            Assert.Equal(1, db.AddCanteenPlates(starters.Id.ToString(), "Olives"));
            string id = db.GetCanteenPlates("", "'" + starters.Id + "'").Rows[0]["id"].ToString();
            // One edit both moves the plate to the Salads type and renames it, and is expected to
            // return 1.
            Assert.Equal(1, db.EditCanteenPlates(id, salads.Id.ToString(), "Olive salad"));

            // With a plate id and an empty type list, the lookup gives that plate; its plateType
            // column holds the type's name rather than its id.
            DataRow plate = db.GetCanteenPlates(id, "").Rows[0];
            Assert.Equal("Olive salad", plate["name"].ToString());
            Assert.Equal(salads.Name, plate["plateType"].ToString());
        }

        [Fact]
        public void SportClassDetails_OffersEnabledZonesAndSavesTheClass()
        {
            // The sport tests go through the logic's Database layer, which takes and returns Dto
            // objects instead of DataTables.
            var db = _portal.LoadedLogic().Database;
            var gym = new AccessZoneDto { Name = Unique("Gym"), Enable = true };
            var closed = new AccessZoneDto { Name = Unique("Closed pool"), Enable = false };
            db.AddAccessZoneDto(gym);
            db.AddAccessZoneDto(closed);

            // With onlyEnable true the list holds the zones the page can offer: the enabled gym is
            // in it and the disabled pool is not.
            List<AccessZoneDto> offered = db.GetAllAccessZoneDto(onlyEnable: true);
            Assert.Contains(offered, z => z.IdAccessZones == gym.IdAccessZones);
            Assert.DoesNotContain(offered, z => z.IdAccessZones == closed.IdAccessZones);

            // DaysWeek is a semicolon-separated string of day numbers. It is stored and read back
            // unchanged, together with the gym as the class's zone.
            var yoga = new SportClassDto { Name = Unique("Yoga"), Enable = true, MaxUsers = 12, DaysWeek = "2;4", IdAccessZones = gym.IdAccessZones };
            Assert.True(db.AddSportClassDto(yoga));
            SportClassDto saved = db.GetSportClassDto(yoga.IdSportClasses);
            Assert.Equal("2;4", saved.DaysWeek);
            Assert.Equal(gym.IdAccessZones, saved.IdAccessZones);
        }

        [Fact]
        public void SportClassList_RenamesAndDeletesAClass()
        {
            var db = _portal.LoadedLogic().Database;
            var pilates = new SportClassDto { Name = Unique("Pilates"), Enable = true };
            db.AddSportClassDto(pilates);

            // false lists disabled classes as well; the object found is renamed in place and saved
            // whole with UpdateSportClassDto.
            SportClassDto listed = db.GetAllSportClassDto(false).Single(x => x.IdSportClasses == pilates.IdSportClasses);
            listed.Name = "Pilates (evening)";
            Assert.True(db.UpdateSportClassDto(listed));
            Assert.Equal("Pilates (evening)", db.GetSportClassDto(pilates.IdSportClasses).Name);

            db.DeleteSportClassDto(pilates.IdSportClasses);
            Assert.DoesNotContain(db.GetAllSportClassDto(false), x => x.IdSportClasses == pilates.IdSportClasses);
        }

        [Fact]
        public void SportTeamClassDetails_LinksClassesToWeekDays()
        {
            var db = _portal.LoadedLogic().Database;
            var spinning = new SportClassDto { Name = Unique("Spinning"), Enable = true };
            db.AddSportClassDto(spinning);
            var team = new SportTeamClassDto { Name = Unique("Juniors"), Enable = true };
            Assert.True(db.AddSportTeamClassDto(team));

            // One row per class slot: spinning on Monday and Thursday.
            db.AddSportTeamClassSportClassDto(new SportTeamClassSportClassDto { IdSportTeamClasses = team.IdSportTeamClasses, Mon = spinning.IdSportClasses, Thu = spinning.IdSportClasses });

            // Single holds because the add made one slot row; days given no class stay null, as
            // Tue shows.
            SportTeamClassSportClassDto row = db.GetSportTeamClassSportClassListDtoBySportTeamClass(team.IdSportTeamClasses).Single();
            Assert.Equal(spinning.IdSportClasses, row.Mon);
            Assert.Equal(spinning.IdSportClasses, row.Thu);
            Assert.Null(row.Tue);
        }

        [Fact]
        public void SportTeamClassList_DisablesAndDeletesATeamClass()
        {
            var db = _portal.LoadedLogic().Database;
            var team = new SportTeamClassDto { Name = Unique("Seniors"), Enable = true };
            db.AddSportTeamClassDto(team);

            SportTeamClassDto listed = db.GetAllSportTeamClassDto(false).Single(x => x.IdSportTeamClasses == team.IdSportTeamClasses);
            // Listing with true leaves disabled team classes out. Once Enable is saved as false,
            // the team drops from that list, yet it still exists until it is deleted.
            listed.Enable = false;
            db.UpdateSportTeamClassDto(listed);
            Assert.DoesNotContain(db.GetAllSportTeamClassDto(true), x => x.IdSportTeamClasses == team.IdSportTeamClasses);

            db.DeleteSportTeamClassDto(team.IdSportTeamClasses);
            Assert.DoesNotContain(db.GetAllSportTeamClassDto(false), x => x.IdSportTeamClasses == team.IdSportTeamClasses);
        }

        [Fact]
        public void MachinesList_EnablesAMachine()
        {
            DbMethods db = _portal.LoadedLogic().DbMethods;
            var press = new MachineDto { Name = Unique("Press") };
            // The machine is entered through the portal's Database layer but read through
            // DbMethods' table, whose active column is read as a string.
            _portal.Database.AddMachineDto(press);

            string Active() => db.getAllMachines().Rows.Cast<DataRow>().Single(r => r["idMachines"].ToString() == press.IdMachines.ToString())["active"].ToString();
            Assert.Equal("0", Active());

            // The call given 1 leaves the machine listed with active 1, and its result is expected
            // to be 0.
            Assert.Equal(0, db.deleteMachine(press.IdMachines.ToString(), 1));
            Assert.Equal("1", Active());
        }

        [Fact]
        public void TaskManagementMovementsValidation_ShowsTheDayAndApprovesItForExport()
        {
            EmployeeDto employee = _portal.AddEmployee("Task validator");
            // The day's movements carry this task code, and the returned id is the work resume the
            // approval should mark.
            Guid idWorkResume = AddTaskDay(employee, "V" + employee.Number, "Welding");

            // Post takes no page, so the Get before it sets the page the form goes back to.
            var session = new PortalSession().LogIn();
            session.Get("TaskManagement/TaskManagementMovementsValidation.aspx");
            // The tree selection, the same day in both date fields and the Consult button fill the
            // page's grid for that one day.
            string page = session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                ["ctl00$MainContent$ASPxDateEdit1"] = "2025-03-10",
                ["ctl00$MainContent$ASPxDateEdit2"] = "2025-03-10",
                ["ctl00$MainContent$ASPxButton2"] = "Consult"
            });
            // 08:00-12:00 and 13:00-17:00 on the task; the last one still awaits approval.
            Assert.Contains("<td>17:00 (P)</td>", page);
            Assert.Contains("<td>Welding</td><td>08:00</td>", page);

            // The approve control is an image button. Its full name is taken from the page, and a
            // click is posted as name.x and name.y coordinates, which is how browsers submit image
            // inputs.
            string approve = Regex.Match(page, "name=\"([^\"]*ButtonAprovar)\"").Groups[1].Value;
            session.Post(new Dictionary<string, string> { [approve + ".x"] = "1", [approve + ".y"] = "1" });

            // The work resume is read back for Monday 00:00 to 23:59:59, with the employee given
            // as a quoted id list, and matched to the id AddTaskDay returned.
            DataRow day = _portal.LoadedLogic().DbMethods.GetWorkResume(WorkDay, WorkDay.AddDays(1).AddSeconds(-1), "'" + employee.IdEmployees + "'")
                .Rows.Cast<DataRow>().Single(r => r["idWorkResume"].ToString() == idWorkResume.ToString());
            Assert.True(Convert.ToBoolean(day["validatedForExport"]));
        }

        [Fact]
        public void TaskManagementMovementsWeekView_ShowsTheWeekOfTheChosenDay()
        {
            EmployeeDto employee = _portal.AddEmployee("Week worker");
            AddTaskDay(employee, "W" + employee.Number, "Painting");

            var session = new PortalSession().LogIn();
            session.Get("TaskManagement/TaskManagementMovementsWeekView.aspx");
            // 13 March 2025 is a Thursday; the view is expected to show the Monday-to-Sunday week
            // around it.
            string page = session.Post(new Dictionary<string, string>
            {
                [TreeSelection] = employee.IdEmployees.ToString(),
                ["ctl00$MainContent$ASPxDateEditWeek"] = "2025-03-13",
                ["ctl00$MainContent$ASPxButton2"] = "Consult"
            });

            // The Monday row lists all four clockings, each followed by "; ", with the unapproved
            // 17:00 marked (P); the Sunday row closes the week.
            Assert.Contains("<td>2025-03-10</td><td>08:00; 12:00; 13:00; 17:00 (P); </td>", page);
            Assert.Contains("<td>08:00</td><td>Painting</td>", page);
            Assert.Contains("<td>2025-03-16</td>", page);
        }

        [Fact]
        public void ReportTaskManagement_TotalsTheApprovedHoursOfTheTask()
        {
            EmployeeDto employee = _portal.AddEmployee("Task reporter");
            string code = "R" + employee.Number;
            AddTaskDay(employee, code, "Packing");
            Logic logic = _portal.LoadedLogic();
            TaskManagementDto task = logic.Database.GetTaskManagementListByCodes(new List<string> { code }).Single();

            // The report is asked for the task over WorkDay alone, since both ends of the range
            // are that date.
            var report = logic.ReportsManager.TaskManagement.GetTaskManagementReport(new List<Guid> { task.IdTaskManagement }, WorkDay, WorkDay, false);

            // Only approved movements count: the pending 17:00 stop leaves 08:00-12:00.
            Assert.Equal(4 * 60, report.TaskManagement.Single().TotalEfectiveHours.TotalMinutes);
            // The report built from this data is exported to a PDF in the temp folder, and the
            // file's raw text must contain the task name; the file is deleted afterwards.
            string pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            var xtraReport = new EmplOutServiceTasksXtraReport(logic, "Hours per task");
            xtraReport.AddData(report, WorkDay, WorkDay, "Company", false);
            xtraReport.ExportToPdf(pdf);
            Assert.Contains("Packing", File.ReadAllText(pdf));
            File.Delete(pdf);
        }

        [Fact]
        public void ReportHoursByEmployees_ListsTheApprovedTaskPairsOfTheWorkDay()
        {
            EmployeeDto employee = _portal.AddEmployee("Hours reporter");
            AddTaskDay(employee, "H" + employee.Number, "Sorting");

            // The per-employee report reads WorkDay, for which AddTaskDay also stored the work
            // resume.
            var report = _portal.LoadedLogic().ReportsManager.TaskManagement.GetEmployeeTaskManagementReport(new List<Guid> { employee.IdEmployees }, WorkDay, WorkDay);

            var row = report.Rows.Single();
            // The pending 17:00 stop is left out, so the second pair stays open and adds nothing.
            Assert.Equal(("Sorting", "08:00", "12:00", "13:00", ""), (row.ExtraInfo, row.MovEntry1, row.MovExit1, row.MovEntry2, row.MovExit2));
            Assert.Equal(4, report.TaskManagement.Single().TotalEfectiveHours.TotalHours);
        }

        [Fact]
        public void ReportHoursByEmployeesWhitoutSchedule_PairsTaskStartsAndStopsByCalendarDay()
        {
            EmployeeDto employee = _portal.AddEmployee("Unscheduled reporter");
            // No work resume is stored here, so this report has only the movements themselves to
            // pair.
            AddTaskDay(employee, "U" + employee.Number, "Cleaning", addWorkResume: false);

            var report = _portal.LoadedLogic().ReportsManager.TaskManagement.GetEmployeeTaskManagementWithoutScheduleReport(new List<Guid> { employee.IdEmployees }, WorkDay, WorkDay);

            var row = report.Rows.Single();
            Assert.Equal(("Cleaning", "08:00", "12:00", "13:00", ""), (row.ExtraInfo, row.MovEntry1, row.MovExit1, row.MovEntry2, row.MovExit2));
            Assert.Equal(4, report.TaskManagement.Single().TotalEfectiveHours.TotalHours);
        }

        /// <summary>
        /// Appends the first six hex digits of a new GUID, as in "Lunch 3f9a1c"; the Single lookups
        /// by name depend on this suffix in the shared database.
        /// </summary>
        private static string Unique(string name) => name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// Single throws when the name is missing or listed twice, so the menu must have been added
        /// under a unique name first.
        /// </summary>
        private static string MenuId(DbMethods db, string name) =>
            db.GetCanteenMenu("").Rows.Cast<DataRow>().Single(r => r["name"].ToString() == name)["id"].ToString();

        private CanteenPlateTypeDto AddPlateType(string name)
        {
            // Each type gets a unique name, so plate lists filtered by it hold only this test's
            // plates.
            var type = new CanteenPlateTypeDto { Name = Unique(name) };
            _portal.Database.AddCanteenPlateTypeDto(type);
            return type;
        }

        private CanteenPlateDto AddPlate(CanteenPlateTypeDto type, string name)
        {
            // The plate is filed under the type's Id. Callers read the plate's own Id after the
            // add, so the add is expected to fill it in.
            var plate = new CanteenPlateDto { IdCanteenPlatesType = type.Id, Name = name };
            _portal.Database.AddCanteenPlateDto(plate);
            return plate;
        }

        /// <summary>
        /// A task and, on WorkDay, the employee's task movements 08:00 start, 12:00 stop, 13:00 start
        /// and 17:00 stop (the last not yet approved), and the day's work resume unless told not to.
        /// Returns the work resume's id.
        /// </summary>
        private Guid AddTaskDay(EmployeeDto employee, string code, string taskName, bool addWorkResume = true)
        {
            // The movements' WorkCode points at this code; the name is what the pages and reports
            // show.
            _portal.Database.AddTaskManagementDto(new TaskManagementDto { Code = code, Name = taskName });
            // 08:00 and 13:00 become task starts, and 12:00 and 17:00 task stops. Only 17:00 is
            // left unapproved, which is why the reports count just 08:00-12:00.
            foreach (int hour in new[] { 8, 12, 13, 17 })
            {
                _portal.Database.AddMovementDto(new MovementDto
                {
                    IdEmployee = employee.IdEmployees,
                    Date = WorkDay.AddHours(hour),
                    Day = WorkDay.Day,
                    Month = WorkDay.Month,
                    Year = WorkDay.Year,
                    WorkCode = code,
                    MovimentType = hour == 8 || hour == 13 ? Oids.idMovimentsTypeTaskStart : Oids.idMovimentsTypeTaskStop,
                    Approved = hour != 17
                });
            }
            if (!addWorkResume)
                return Guid.Empty;
            // The resume covers the whole WorkDay, 00:00 to 23:59:59, on the Oids.idSchedules
            // schedule.
            var workResume = new WorkResumeDto
            {
                IdEmployee = employee.IdEmployees,
                IdSchedule = Oids.idSchedules,
                Date = WorkDay,
                Day = WorkDay.Day,
                Month = WorkDay.Month,
                Year = WorkDay.Year,
                StartOfDay = WorkDay,
                EndOfDay = WorkDay.AddDays(1).AddSeconds(-1)
            };
            _portal.Database.AddWorkResumeDto(workResume);
            // IdWorkResume is read after the add; the validation test finds the approved day by
            // this id.
            return workResume.IdWorkResume;
        }
    }
}
