using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils.Enums;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// The day's work summary (WorkResume) of an employee on a 09:00-18:00 schedule with 8 hours to
    /// work and a 13:00-14:00 lunch break: clockings entered the way the treatment grid enters them
    /// (Core.AddMovementDto, all as work entries), then the recalculation the movement panel runs
    /// (Core.RecalcData with the movements reclassified), then the stored summary read back.
    /// </summary>
    public class WorkResumeTests
    {
        private static readonly DateTime Day = new DateTime(2024, 3, 5); // a Tuesday

        private static WorkResumeDto RecalculatedDay(params (int hours, int minutes)[] clockings)
        {
            using (var db = new LogicDatabase())
            {
                ScheduleDto schedule = db.AddSchedule(entry: 9, exit: 18, expectedHours: 8, breakStart: 13, breakHours: 1);
                EmployeeDto employee = db.AddEmployee(10, "Ana");
                db.AssignSchedule(employee, schedule, Day);
                db.Load();

                foreach (var (hours, minutes) in clockings)
                {
                    var added = db.Logic.Core.AddMovementDto(Day.AddHours(hours).AddMinutes(minutes), employee.IdEmployees, MovementSource.Manually,
                        Oids.idMovimentsTypeEntryWork, null, "", false, false, "", Oids.idUsers, "0", 1, null, "", 0, 0.00, 0.00, 0, true);
                    Assert.True(added.Success, added.ErrorMessage);
                }

                db.Logic.Core.RecalcData(null, employee.IdEmployees.ToString(), Day, Day, true, null, null);

                return Assert.Single(db.Logic.Database.GetWorkResumeListDto(new List<Guid> { employee.IdEmployees }, Day, Day.AddDays(1).AddSeconds(-1)));
            }
        }

        [Fact]
        public void WorkPastTheExitIsSplitIntoTheExpectedHoursAndExtraHours()
        {
            WorkResumeDto day = RecalculatedDay((9, 0), (13, 0), (14, 0), (19, 0));

            Assert.Equal(TimeSpan.FromHours(8), day.MinWorkHoursTimeSpan);
            Assert.Equal(TimeSpan.FromHours(1), day.BreakHoursTimeSpan);
            Assert.Equal(TimeSpan.FromHours(8), day.EfectiveWorkHoursTimeSpan);
            Assert.Equal(TimeSpan.FromHours(1), day.ExtraHoursTimeSpan);
            Assert.False(day.Late);
            Assert.False(day.Fault);
        }

        [Fact]
        public void AnEntryAfterTheScheduleIsLateAndLeavesTheDayShort()
        {
            WorkResumeDto day = RecalculatedDay((9, 30), (13, 0), (14, 0), (18, 0));

            Assert.Equal(TimeSpan.FromHours(7.5), day.EfectiveWorkHoursTimeSpan);
            Assert.Equal(TimeSpan.Zero, day.ExtraHoursTimeSpan);
            Assert.True(day.Late);
            Assert.Equal(TimeSpan.FromMinutes(30), day.LateTimeTimeSpan);
        }

        [Fact]
        public void RecalculatingTwoEmployeesAtOnceKeepsEachOnesOwnClockings()
        {
            using (var db = new LogicDatabase())
            {
                ScheduleDto schedule = db.AddSchedule(entry: 9, exit: 18, expectedHours: 8, breakStart: 13, breakHours: 1);
                EmployeeDto ana = db.AddEmployee(10, "Ana"), rui = db.AddEmployee(11, "Rui");
                db.AssignSchedule(ana, schedule, Day);
                db.AssignSchedule(rui, schedule, Day);
                db.Load();
                foreach (var (employee, hours, minutes) in new[] { (ana, 8, 55), (ana, 13, 0), (ana, 14, 0), (ana, 19, 30), (rui, 7, 0), (rui, 12, 0) })
                    Assert.True(db.Logic.Core.AddMovementDto(Day.AddHours(hours).AddMinutes(minutes), employee.IdEmployees, MovementSource.Manually, Oids.idMovimentsTypeEntryWork,
                        null, "", false, false, "", Oids.idUsers, "0", 1, null, "", 0, 0.00, 0.00, 0, true).Success);

                // The treatment page and the day summaries recalculate the ticked employees together.
                db.Logic.Core.ReportRecalData(new System.Collections.ArrayList { ana.IdEmployees.ToString(), rui.IdEmployees.ToString() }, Day, Day);

                WorkResumeDto Stored(EmployeeDto employee) => Assert.Single(db.Logic.Database.GetWorkResumeListDto(new List<Guid> { employee.IdEmployees }, Day, Day.AddDays(1).AddSeconds(-1)));
                Assert.Equal((TimeSpan.FromHours(8), TimeSpan.FromMinutes(95)), (Stored(ana).EfectiveWorkHoursTimeSpan, Stored(ana).ExtraHoursTimeSpan));
                Assert.Equal(TimeSpan.FromHours(5), Stored(rui).EfectiveWorkHoursTimeSpan);
            }
        }

        [Fact]
        public void AnExitKeyedInTheExitWindowAfterEarlierExtraHoursKeepsItsPunchTime()
        {
            using (var db = new LogicDatabase())
            {
                ScheduleDto schedule = db.AddSchedule(entry: 9, exit: 18, expectedHours: 8, breakStart: 13, breakHours: 1);
                EmployeeDto employee = db.AddEmployee(10, "Ana");
                db.AssignSchedule(employee, schedule, Day);
                db.Load();
                Assert.True(db.Logic.Core.AddMovementDto(Day.AddHours(12), employee.IdEmployees, MovementSource.Manually, Oids.idMovimentsTypeExitExtraHours,
                    null, "", false, false, "", Oids.idUsers, "0", 1, null, "", 0, 0.00, 0.00, 0, true).Success);

                // The exit key (attState 1) at 18:20, inside the 18:00-18:30 exit window, with fixed entry and exit hours off.
                Assert.True(db.Logic.Core.NewMoviment(Guid.NewGuid().ToString(), 1, Day.AddHours(18).AddMinutes(20), 10, 0, true, "0", false, -1, employee.IdEmployees.ToString(), "Ana"));

                var last = db.Logic.DbMethods.GetLastMovimentFromDateTime(1, employee.IdEmployees.ToString(), Day.AddDays(1)).Rows[0];
                Assert.Equal((Day.AddHours(18).AddMinutes(20), Oids.idMovimentsTypeExitWork.ToString()), (Convert.ToDateTime(last["date"]), last["movimentType"].ToString()));
            }
        }
    }
}
