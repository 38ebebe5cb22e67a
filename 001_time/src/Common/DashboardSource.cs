using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using time.track.logic;
using time.track.logic.Dtos;

namespace time.track_portal.Common
{
    /// <summary>
    /// The home dashboards' figures, for the page methods of Common_DashboardStack and
    /// Common_DashboardAccess: computed through the logic of the caller's session, for the signed-in
    /// employee or, in GetData, for another employee the user may see. Every method returns null
    /// while nobody is signed in.
    /// </summary>
    public class DashboardSource
    {
        private readonly Logic logic;
        private Guid idEmployee;

        public DashboardSource()
        {
            var timeTrack = HttpContext.Current?.Session?["timeTrackLogic"] as TimeLogic.TimeTrack;
            if (timeTrack?.Logic?.EmployeeDetails?.Employee != null)
            {
                logic = timeTrack.Logic;
                idEmployee = logic.EmployeeDetails.Employee.IdEmployees;
            }
        }

        /// <summary>
        /// The four widgets at once. selectedEmployeeId names the employee to show; it is taken only
        /// when that employee is in the user's employee list, else the signed-in employee is shown.
        /// </summary>
        public object GetData(DateTime resumeMonth, int vacationYear, int week, int weekYear, DateTime performanceMonth, int performanceYear, string selectedEmployeeId)
        {
            if (logic == null)
                return null;

            if (Guid.TryParse(selectedEmployeeId, out Guid id) && (logic.EmployeeDetails.EmployeeList?.Any(x => x.Employee?.IdEmployees == id) ?? false))
                idEmployee = id;

            return new
            {
                MonthlyResume = GetMonthlyResumeData(resumeMonth),
                Vacation = GetVacationData(vacationYear),
                WeeklyReport = GetWeeklyReportData(week, weekYear),
                PerformanceIndicators = GetPerformanceIndicatorsData(performanceMonth, performanceYear)
            };
        }

        /// <summary>
        /// The month's work resume days (hours as "hh:mm") and their totals.
        /// </summary>
        public object GetMonthlyResumeData(DateTime month)
        {
            if (logic == null)
                return null;

            DateTime start = new DateTime(month.Year, month.Month, 1);
            List<WorkResumeDto> days = WorkResume(start, start.AddMonths(1).AddDays(-1));

            return new
            {
                Month = start.ToString("yyyy-MM"),
                Days = days.Select(d => new
                {
                    Date = d.Date.ToString("yyyy-MM-dd"),
                    Worked = Hours(d.EfectiveWorkHoursTimeSpan),
                    Extra = Hours(d.ExtraHoursTimeSpan),
                    Late = Hours(d.LateTimeTimeSpan),
                    d.Fault,
                    d.IsHoliday,
                    Absence = d.IsOnAbsences,
                    Vacation = d.IsOnVacancies
                }).ToList(),
                Worked = Hours(Sum(days, d => d.EfectiveWorkHoursTimeSpan)),
                Extra = Hours(Sum(days, d => d.ExtraHoursTimeSpan)),
                Late = Hours(Sum(days, d => d.LateTimeTimeSpan))
            };
        }

        /// <summary>
        /// The year's vacation days: entitled, carried over, used and still available.
        /// </summary>
        public object GetVacationData(int year)
        {
            if (logic == null)
                return null;

            VacationResumeDto vacation = logic.Core.CalcVacationsResume(idEmployee, year);
            return new
            {
                Year = year,
                Total = vacation?.Total ?? 0,
                Older = vacation?.Older ?? 0,
                Used = vacation?.Used ?? 0,
                Available = vacation?.Available ?? 0
            };
        }

        /// <summary>
        /// The schedule of each day of an ISO week (Monday first); week 0 is the current week.
        /// </summary>
        public object GetWeeklyReportData(int week, int year)
        {
            if (logic == null)
                return null;

            DateTime monday;
            if (week > 0)
            {
                DateTime fourthOfJanuary = new DateTime(year, 1, 4);
                monday = fourthOfJanuary.AddDays(-DaysFromMonday(fourthOfJanuary) + (week - 1) * 7);
            }
            else
            {
                monday = DateTime.Today.AddDays(-DaysFromMonday(DateTime.Today));
                // The ISO week and year are those of the week's Thursday.
                DateTime thursday = monday.AddDays(3);
                week = (thursday.DayOfYear - 1) / 7 + 1;
                year = thursday.Year;
            }

            var days = Enumerable.Range(0, 7).Select(i => monday.AddDays(i)).Select(day =>
            {
                DataTable schedule = logic.DbMethods.GetEmployeeScheduleFromDate(idEmployee.ToString(), day);
                DataRow row = schedule != null && schedule.Rows.Count > 0 ? schedule.Rows[0] : null;
                return new
                {
                    Date = day.ToString("yyyy-MM-dd"),
                    Schedule = row?["name"]?.ToString() ?? string.Empty,
                    Entry = TimeOfDay(row?["entryHour"]),
                    Exit = TimeOfDay(row?["exitHour"])
                };
            }).ToList();

            return new { Week = week, Year = year, Days = days };
        }

        /// <summary>
        /// Counts of the month's days (worked, late, faults, absences, vacations, extra hours) and
        /// the hours worked in each month of the year.
        /// </summary>
        public object GetPerformanceIndicatorsData(DateTime month, int year)
        {
            if (logic == null)
                return null;

            DateTime start = new DateTime(month.Year, month.Month, 1);
            List<WorkResumeDto> days = WorkResume(start, start.AddMonths(1).AddDays(-1));
            List<WorkResumeDto> yearDays = WorkResume(new DateTime(year, 1, 1), new DateTime(year, 12, 31));

            return new
            {
                Month = start.ToString("yyyy-MM"),
                WorkedDays = days.Count(d => d.EfectiveWorkHoursTimeSpan > TimeSpan.Zero),
                LateDays = days.Count(d => d.Late),
                FaultDays = days.Count(d => d.Fault),
                AbsenceDays = days.Count(d => d.IsOnAbsences),
                VacationDays = days.Count(d => d.IsOnVacancies),
                ExtraHours = Hours(Sum(days, d => d.ExtraHoursTimeSpan)),
                Year = year,
                WorkedHoursByMonth = Enumerable.Range(1, 12).Select(m => new
                {
                    Month = m,
                    Hours = Math.Round(Sum(yearDays.Where(d => d.Date.Month == m), d => d.EfectiveWorkHoursTimeSpan).TotalHours, 2)
                }).ToList()
            };
        }

        private List<WorkResumeDto> WorkResume(DateTime start, DateTime end)
        {
            return logic.Database.GetWorkResumeListDto(new List<Guid> { idEmployee }, start, end) ?? new List<WorkResumeDto>();
        }

        private static TimeSpan Sum(IEnumerable<WorkResumeDto> days, Func<WorkResumeDto, TimeSpan> value)
        {
            return days.Aggregate(TimeSpan.Zero, (total, d) => total + value(d));
        }

        // Hours as "hh:mm", e.g. 42:30 for 42.5 hours.
        private static string Hours(TimeSpan time)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", (int)time.TotalHours, Math.Abs(time.Minutes));
        }

        // The "HH:mm" of a schedule hour, "" when there is none.
        private static string TimeOfDay(object value)
        {
            return value is DateTime time ? time.ToString("HH:mm") :
                DateTime.TryParse(value?.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsed) ? parsed.ToString("HH:mm") : string.Empty;
        }

        private static int DaysFromMonday(DateTime day)
        {
            return ((int)day.DayOfWeek + 6) % 7;
        }
    }
}
