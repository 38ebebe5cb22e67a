/*
 * Checks four list queries of DataLayerDtos, each against a fresh TestDatabase: the next visitor
 * by number, vacations covering a period, the employee list with today's profile, and a page of
 * conversation messages. Each test enters its rows through the Dtos add methods, which fill in the
 * generated ids the assertions compare. It then runs one query and checks the rows it returns and
 * their order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// List queries of DataLayerDtos whose given T-SQL uses TOP, OUTER APPLY and OFFSET/FETCH,
    /// run on rows the test enters.
    /// </summary>
    public class ListQueryTests
    {
        [Fact]
        public void NextVisitorIsTheOneWithTheSmallestHigherNumber()
        {
            using (var db = new TestDatabase())
            {
                // The visitors are entered in the order 5, 9, 7, so the query must pick 7 as the
                // smallest number above 5, not the row entered first or the first higher number it
                // meets.
                var visitor5 = new VisitorDto { Name = "Rui", Number = 5 };
                var visitor9 = new VisitorDto { Name = "Eva", Number = 9 };
                var visitor7 = new VisitorDto { Name = "Joana", Number = 7 };
                db.Dtos.AddVisitorDto(visitor5);
                db.Dtos.AddVisitorDto(visitor9);
                db.Dtos.AddVisitorDto(visitor7);

                Assert.Equal(visitor7.IdVisitors, db.Dtos.GetNextVisitorId(5));
            }
        }

        [Fact]
        public void AVacationIsListedForAPeriodLyingInsideIt()
        {
            using (var db = new TestDatabase())
            {
                var ana = new EmployeeDto { Name = "Ana", Number = 1 };
                db.Dtos.AddEmployeeDto(ana);
                var start = new DateTime(2024, 3, 4);
                // The vacation runs five days from start and ends one minute before the sixth day
                // begins.
                db.Dtos.AddVacationDto(new VacationDto { IdEmployees = ana.IdEmployees, Date = start, DateOfProccess = start, StartDate = start, EndDate = start.AddDays(5).AddMinutes(-1), NumberDays = 5 });

                // The queried period is the second and third days, so neither the vacation's start
                // nor its end falls inside it; the single row shows that a vacation enclosing the
                // whole period is listed.
                Assert.Single(db.Dtos.GetVacationListDto(new List<Guid> { ana.IdEmployees }, start.AddDays(1), start.AddDays(3).AddSeconds(-1), true));
            }
        }

        [Fact]
        public void EmployeeListCarriesTheProfileCurrentToday()
        {
            using (var db = new TestDatabase())
            {
                var department = new DepartmentDto { Name = "Finance" };
                var city = new CityDto { Name = "Porto" };
                db.Dtos.AddDepartmentDto(department);
                db.Dtos.AddCityDto(city);
                var ana = new EmployeeDto { Name = "Ana", Number = 1, IdDepartment = department.IdDepartment, City = city.IdCity };
                var bruno = new EmployeeDto { Name = "Bruno", Number = 2, IdDepartment = department.IdDepartment, City = city.IdCity };
                db.Dtos.AddEmployeeDto(ana);
                db.Dtos.AddEmployeeDto(bruno);
                var night = new ProfileDto { Name = "Night" };
                var day = new ProfileDto { Name = "Day" };
                db.Dtos.AddProfileDto(night);
                db.Dtos.AddProfileDto(day);
                // The first profile lies wholly in a past year and the second runs from yesterday
                // to tomorrow, so only the second is current today.
                db.Dtos.AddEmployeeProfileDto(new EmployeeProfileDto { IdEmployee = ana.IdEmployees, IdProfile = night.IdProfile, DataInit = new DateTime(2020, 1, 1), DataEnd = new DateTime(2020, 12, 31) });
                db.Dtos.AddEmployeeProfileDto(new EmployeeProfileDto { IdEmployee = ana.IdEmployees, IdProfile = day.IdProfile, DataInit = DateTime.Today.AddDays(-1), DataEnd = DateTime.Today.AddDays(1) });

                // The user id is a new Guid that matches no row entered here; with isAdmin set,
                // the test still expects every employee to be listed.
                var list = db.Dtos.GetEmployeeListDtoByUser(Guid.NewGuid(), isAdmin: true, onlyIsData: false, Guid.NewGuid());

                Assert.Equal(new[] { "Ana", "Bruno" }, list.Select(e => e.Employee.Name));
                Assert.Equal("Day", list[0].Profile.Name);
                // The second employee has no profile, and the test expects a Profile with an empty
                // name rather than a null Profile.
                Assert.Equal("", list[1].Profile.Name);
                Assert.Equal("Finance", list[0].Department.Name);
                Assert.Equal("Porto", list[0].City.Name);
            }
        }

        [Fact]
        public void ConversationMessagesArePagedNewestFirst()
        {
            using (var db = new TestDatabase())
            {
                var sender = new EmployeeDto { Name = "Ana", Number = 1 };
                db.Dtos.AddEmployeeDto(sender);
                var conversation = Guid.NewGuid();
                var sent = new DateTime(2026, 3, 2, 10, 0, 0);
                foreach (var (content, minutes) in new[] { ("first", 0), ("second", 1), ("third", 2), ("fourth", 3) })
                {
                    // Four messages are sent one minute apart, so newest first they read fourth,
                    // third, second, first.
                    db.Dtos.GenericRepository.Insert(new ChatMessageDto { IdChatConversations = conversation, IdEmployeeWhoSent = sender.IdEmployees, Content = content, SendDate = sent.AddMinutes(minutes) });
                }

                // Skipping one message of the newest-first order and taking two leaves third, then
                // second.
                var page = db.Dtos.GetChatConversationMessages(conversation, skip: 1, take: 2, sender.IdEmployees);

                Assert.Equal(new[] { "third", "second" }, page.Select(m => m.Content));
            }
        }
    }
}
