/*
 * Runs absences and vacations through the logic layer on a LogicDatabase and checks the records
 * and balances it produces. CompanyWithScheduledEmployee gives each test one employee whose
 * schedule covers only the weekdays of the month of the date passed, so weekend days are days
 * without schedule. Each test enters its reason or settings, then calls Load before any logic
 * call. The absence tests check which days get a record, the hours each takes, and the day's work
 * resume; the vacation test checks the year's balance before and after booking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.utils;
using time.track.utils.Enums;
using Xunit;

namespace time.track.tests
{
    /// <summary>
    /// Absences entered through Core.ProcessAbsencesToDB (the absence panel) and vacations booked
    /// the way the vacation panel books them, for an employee on a 09:00-18:00 weekday schedule
    /// with 8 hours to work and a 13:00-14:00 lunch break.
    /// </summary>
    public class AbsenceAndVacationTests
    {
        private static (LogicDatabase db, EmployeeDto employee) CompanyWithScheduledEmployee(DateTime month)
        {
            var db = new LogicDatabase();
            // A 9:00 to 18:00 day less the one-hour break from 13:00 leaves 8 hours, the same as
            // expectedHours.
            ScheduleDto schedule = db.AddSchedule(entry: 9, exit: 18, expectedHours: 8, breakStart: 13, breakHours: 1);
            EmployeeDto employee = db.AddEmployee(10, "Ana");
            // Only the month of the given date gets a plan, so each test keeps its days within
            // that month.
            db.AssignSchedule(employee, schedule, month);
            return (db, employee);
        }

        private static ReasonDto AddReason(LogicDatabase db, bool discountFromExpectedHours)
        {
            // The flag is stored as 1 or 0; the afternoon-absence test sets it so that the absence
            // lowers the day's expected hours.
            var reason = new ReasonDto { Name = "Medical", Code = "MED", DiscountFromExpectedHours = discountFromExpectedHours ? 1 : 0 };
            db.Logic.Database.AddReasonDto(reason);
            return reason;
        }

        // The absence panel's call for a new absence: approved, inserted, not over consecutive
        // days, approved by the superior and put to approval.
        private static ArrayList AddAbsence(LogicDatabase db, EmployeeDto employee, DateTime start, DateTime end, ReasonDto reason)
        {
            // The out list of ids is discarded; the tests read the returned ArrayList instead.
            return db.Logic.Core.ProcessAbsencesToDB(employee.IdEmployees, start, end, reason.IdReasons, "Doctor", true, true, Guid.Empty, false, "", true, true, out List<Guid> _);
        }

        [Fact]
        public void AnAbsenceOverAWeekendIsCountedOnTheScheduledDaysOnly()
        {
            var friday = new DateTime(2024, 3, 8);
            var monday = new DateTime(2024, 3, 11);
            var (db, employee) = CompanyWithScheduledEmployee(friday);
            using (db)
            {
                ReasonDto reason = AddReason(db, false);
                db.Load();

                // The end, 23:59 on Monday, covers the whole last day.
                ArrayList added = AddAbsence(db, employee, friday, monday.AddHours(23).AddMinutes(59), reason);

                // Each scheduled day takes the schedule's whole day: 09:00-18:00 less the lunch break.
                List<AbsenceDto> absences = added.OfType<AbsenceDto>().ToList();
                // Saturday and Sunday have no schedule and, without consecutive days, get no
                // record at all, so only Friday and Monday remain.
                Assert.Equal(2, added.Count);
                Assert.Equal(new[] { friday.AddHours(9), monday.AddHours(9) }, absences.Select(a => a.StartDate));
                Assert.Equal(new[] { friday.AddHours(18), monday.AddHours(18) }, absences.Select(a => a.EndDate));
                Assert.All(absences, a => Assert.Equal((8, 0), (a.Hours, a.Minutes)));

                // Reading back from Friday to the start of Tuesday shows that both records were
                // stored, not only returned.
                List<AbsenceWithReasonDto> stored = db.Logic.Database.GetAbsencesWithReasonListDto(new List<Guid> { employee.IdEmployees }, friday, monday.AddDays(1), null, 0);
                Assert.Equal(2, stored.Count);
            }
        }

        [Fact]
        public void AnAbsenceOverConsecutiveDaysMarksTheDaysWithoutSchedule()
        {
            var friday = new DateTime(2024, 3, 8);
            var (db, employee) = CompanyWithScheduledEmployee(friday);
            using (db)
            {
                ReasonDto reason = AddReason(db, false);
                db.Load();

                // The absence panel with consecutive days ticked, from Friday 09:00 to Monday 18:00.
                ArrayList added = db.Logic.Core.ProcessAbsencesToDB(employee.IdEmployees, friday.AddHours(9), friday.AddDays(3).AddHours(18), reason.IdReasons, "Doctor", true, true, Guid.Empty, true, "", true, true, out List<Guid> _);

                // The weekend days, without a schedule, get a marker that takes no time.
                List<AbsenceDto> absences = added.OfType<AbsenceDto>().ToList();
                // With consecutive days, every calendar day from Friday to Monday gets one record,
                // in date order.
                Assert.Equal(new[] { friday, friday.AddDays(1), friday.AddDays(2), friday.AddDays(3) }, absences.Select(a => a.StartDate.Date));
                Assert.All(absences.Skip(1).Take(2), a => Assert.Equal(a.StartDate, a.EndDate));
            }
        }

        [Fact]
        public void AnAfternoonAbsenceLowersTheDaysExpectedHours()
        {
            var day = new DateTime(2024, 3, 5);
            var (db, employee) = CompanyWithScheduledEmployee(day);
            using (db)
            {
                ReasonDto reason = AddReason(db, true);
                db.Load();

                // Worked the morning, then the afternoon off.
                foreach (int hour in new[] { 9, 13 })
                {
                    // The two manual movements at 9:00 and 13:00 cover the morning up to the
                    // break, four hours of work.
                    db.Logic.Core.AddMovementDto(day.AddHours(hour), employee.IdEmployees, MovementSource.Manually,
                        Oids.idMovimentsTypeEntryWork, null, "", false, false, "", Oids.idUsers, "0", 1, null, "", 0, 0.00, 0.00, 0, true);
                }
                // The absence from 14:00 to 18:00 follows the break and takes 4 hours.
                ArrayList added = AddAbsence(db, employee, day.AddHours(14), day.AddHours(18), reason);
                // The day is recalculated after both the movements and the absence are in, so the
                // work resume read below includes both.
                db.Logic.Core.RecalcData(null, employee.IdEmployees.ToString(), day, day, true, null, null);

                AbsenceDto absence = Assert.IsType<AbsenceDto>(Assert.Single(added));
                Assert.Equal((4, 0), (absence.Hours, absence.Minutes));

                WorkResumeDto resume = Assert.Single(db.Logic.Database.GetWorkResumeListDto(new List<Guid> { employee.IdEmployees }, day, day.AddDays(1).AddSeconds(-1)));
                Assert.True(resume.IsOnAbsences);
                // With a reason that discounts expected hours, the 8 expected hours less the
                // 4-hour absence leave 4; 4 hours worked against 4 expected gives no extra hours
                // and no fault.
                Assert.Equal(TimeSpan.FromHours(4), resume.MinWorkHoursTimeSpan);
                Assert.Equal(TimeSpan.FromHours(4), resume.EfectiveWorkHoursTimeSpan);
                Assert.Equal(TimeSpan.Zero, resume.ExtraHoursTimeSpan);
                Assert.False(resume.Fault);
            }
        }

        [Fact]
        public void BookedVacationDaysAreTakenFromTheYearsBalance()
        {
            // A Friday to Tuesday in January of this year (the balance is only calculated for the
            // current year).
            int year = DateTime.Now.Year;
            // Starting from the 15th, the loop reaches a Friday within six steps, so Tuesday, four
            // days later, is still in the month AssignSchedule covers.
            DateTime friday = new DateTime(year, 1, 15);
            while (friday.DayOfWeek != DayOfWeek.Friday)
                friday = friday.AddDays(1);
            DateTime tuesday = friday.AddDays(4);
            var (db, employee) = CompanyWithScheduledEmployee(friday);
            using (db)
            {
                // VacationsDays is set before Load, which reads the Parameters table, and gives
                // the year's 25 days.
                db.SetParameter("VacationsDays", "25");
                db.Load();
                Core core = db.Logic.Core;
                DbMethods dbMethods = db.Logic.DbMethods;
                string id = employee.IdEmployees.ToString();

                // The vacation panel: the year's balance, then one vacation record per scheduled day.
                Dictionary<DateTime, ScheduleDto> schedules = core.GetSchedulesDictionary(employee.IdEmployees, friday.AddDays(-1), SharedUtils.GetEndDay(tuesday.AddDays(1)));
                if (dbMethods.GetEmployeeYearVacationsResume(id, year).Rows.Count < 1)
                    core.CalcVacationsResume(id, year);
                DataRow before = dbMethods.GetEmployeeYearVacationsResume(id, year).Rows[0];
                // Available days are total plus older less used, which is 25 before any booking.
                Assert.Equal(25, SharedUtils.GetDouble(before["total"], 0) + SharedUtils.GetDouble(before["older"], 0) - SharedUtils.GetDouble(before["used"], 0));

                for (DateTime day = friday; day <= tuesday; day = day.AddDays(1))
                {
                    // Saturday and Sunday lack a schedule and no holiday is entered, so only
                    // Friday, Monday and Tuesday are booked.
                    if (schedules.ContainsKey(day.Date) && schedules[day.Date].EmployeeHasSchedule && !core.VerifyHolidays(day, id))
                    {
                        string idVacation = "";
                        // Each call books one day from 00:00 to 23:59 and is expected to return 1.
                        Assert.Equal(1, dbMethods.addEmployeeVacations(id, day, day.AddDays(1).AddMinutes(-1), 1, "Summer", true, "146ed7d9-3108-4b71-a3e1-7cef7698e43a", ref idVacation, true));
                    }
                }
                // The resume is refreshed after booking, so used reflects the three booked days.
                core.RefreshVacationsResume(id, year, "-1");

                DataRow after = dbMethods.GetEmployeeYearVacationsResume(id, year).Rows[0];
                Assert.Equal(25, SharedUtils.GetDouble(after["total"], 0));
                Assert.Equal(3, SharedUtils.GetDouble(after["used"], 0));
                Assert.Equal(0, SharedUtils.GetDouble(after["older"], 0));
            }
        }
    }
}
