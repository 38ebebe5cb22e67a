using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The hour-package balance the available-hours page shows (Core.GetTotalPackageHours), from
    /// day entries made the way the treatment grid makes them (a manual balance for the day) and
    /// approved or discarded on the approval page.
    /// </summary>
    public class HourPackageTests
    {
        // The treatment grid: a new entry for the day, not yet approved, with a manual balance.
        private static Guid AddDayEntry(Logic logic, EmployeeDto employee, DateTime day, int minutes)
        {
            string id = logic.DbMethods.InsertHoursPackageResume(employee.IdEmployees.ToString(), 0, day, false, Oids.idTypeHoursPackageRealPackageHours.ToString(), true);
            logic.DbMethods.UpdateHoursPackageResumeManual(id, true, minutes);
            logic.DbMethods.UpdateHoursPackageResumeLocked(id, true);
            return Guid.Parse(id);
        }

        // The approval page: approve keeps the entry as package hours, discard marks it ignored.
        private static void Approve(Logic logic, EmployeeDto employee, Guid idEntry, bool discard)
        {
            HourPackageResumeDto entry = logic.Database.GetHourPackageResumeListDto(new List<Guid> { employee.IdEmployees }, DateTime.Now.AddYears(-1), DateTime.Now.AddYears(1))
                .Single(x => x.IdHoursPackageResume == idEntry);
            entry.Approved = true;
            entry.IdTypeHourPackageReal = discard ? Oids.idTypeHoursPackageRealIgnore : Oids.idTypeHoursPackageRealPackageHours;
            logic.Database.UpdateHourPackageResumeDto(entry);
        }

        [Fact]
        public void TheBalanceIsLastMonthsBalancePlusThisMonthsApprovedEntries()
        {
            using (var db = new LogicDatabase())
            {
                EmployeeDto employee = db.AddEmployee(10, "Ana");
                db.Load();
                Logic logic = db.Logic;
                DateTime thisMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                DateTime lastMonth = thisMonth.AddMonths(-1);

                Approve(logic, employee, AddDayEntry(logic, employee, lastMonth.AddDays(3), 120), discard: false);
                Assert.Equal(120, logic.Core.GetTotalPackageHours(employee.IdEmployees, lastMonth.AddDays(3)));

                Approve(logic, employee, AddDayEntry(logic, employee, thisMonth, 90), discard: false);
                Approve(logic, employee, AddDayEntry(logic, employee, thisMonth.AddDays(1), 60), discard: true);
                AddDayEntry(logic, employee, thisMonth.AddDays(2), 30); // still waiting for approval

                Assert.Equal(210, logic.Core.GetTotalPackageHours(employee.IdEmployees, DateTime.Now));

                // The month's balance is stored, and the page reads it from then on.
                HourPackageDto stored = Assert.Single(logic.Database.GetHourPackageListDto(new List<Guid> { employee.IdEmployees }), x => x.Date == thisMonth);
                Assert.Equal(210, stored.Balance);
            }
        }

        [Fact]
        public void APastMonthCarriesTheBalanceOfTheMonthBeforeIt()
        {
            using (var db = new LogicDatabase())
            {
                EmployeeDto employee = db.AddEmployee(10, "Ana");
                db.Load();
                Logic logic = db.Logic;
                DateTime lastMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
                DateTime monthBefore = lastMonth.AddMonths(-1);
                logic.Database.AddHourPackageDto(new HourPackageDto { IdEmployee = employee.IdEmployees, Date = monthBefore, Month = monthBefore.Month, Year = monthBefore.Year, Balance = 100 });

                Assert.Equal(100, logic.Core.GetTotalPackageHours(employee.IdEmployees, lastMonth.AddDays(3)));
            }
        }
    }
}
