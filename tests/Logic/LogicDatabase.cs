using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.tests
{
    /// <summary>
    /// The logic as the portal creates it (TimeTrack: new Logic(...), then LoadParameters), over a
    /// new database file of its own in a temp folder, which the schema script creates with the
    /// program's first rows (the system user and its employee). The connection string comes from
    /// App.config ("Data Source={0}"), and the database name given here is the file's full path.
    /// </summary>
    internal sealed class LogicDatabase : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "timetrack-logic-" + Guid.NewGuid().ToString("N"));

        public LogicDatabase()
        {
            UseTheTestConfiguration();
            Directory.CreateDirectory(_folder);
            Logic = new Logic("tests", _folder, Path.Combine(_folder, "timetrack.db"), false, _folder + Path.DirectorySeparatorChar, "", "1.0", false);
        }

        public Logic Logic { get; }

        /// <summary>
        /// A web service client run by an earlier test loads System.Web, which switches the process
        /// to the web configuration system (under Mono it then reads only the machine's web.config,
        /// not App.config); the client configuration is put back so Logic finds "timetrack".
        /// </summary>
        internal static void UseTheTestConfiguration()
        {
            if (ConfigurationManager.ConnectionStrings["timetrack"] != null)
                return;
            Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new[] { Activator.CreateInstance(client, true) });
        }

        /// <summary>
        /// The portal's TimeTrack.LoadParameters: the auxiliary tables, the settings and the user's details.
        /// </summary>
        public void Load() => Load(Logic, _folder);

        internal static void Load(Logic logic, string folder)
        {
            logic.Parameters.AllAuxTab = logic.DbMethods.getAllAuxTables(Oids.idUsers.ToString());
            logic.LoadParameters(folder);
            logic.LoadDetails(true, new Dictionary<string, bool>());
            logic.Parameters.LoadAuxiliarParameters();
        }

        /// <summary>
        /// A company setting, one row of the Parameters table (read by Load).
        /// </summary>
        public void SetParameter(string name, string value)
        {
            Logic.Database.GenericRepository.QueryScalar<object>(
                "INSERT INTO Parameters (idParameters, name, value, defaultValue, createdAt) VALUES (@id, @name, @value, @value, @now)",
                new { id = Guid.NewGuid(), name, value, now = DateTime.Now });
        }

        /// <summary>
        /// A time of day as the schedule tables keep it: the minimum date plus the time.
        /// </summary>
        public static DateTime Hour(int hours, int minutes = 0) => SharedUtils.GetMinimunDate().AddHours(hours).AddMinutes(minutes);

        /// <summary>
        /// A fixed schedule from entry to exit with expectedHours to work and one break of the given
        /// length starting at breakStart; the break counts as lunch time.
        /// </summary>
        public ScheduleDto AddSchedule(int entry, int exit, int expectedHours, int breakStart, int breakHours)
        {
            var schedule = new ScheduleDto
            {
                Name = "Day",
                EntryHour = Hour(entry),
                ExitHour = Hour(exit),
                MinWorkHours = Hour(expectedHours),
                StartEntryHour = Hour(0, 30),
                StartExitHour = Hour(0, 0),
                StopExitHour = Hour(0, 30)
            };
            Logic.Database.AddScheduleDto(schedule);
            // ExitHour is when the employee leaves for the break and EntryHour when they return.
            Logic.Database.AddBreakDto(new BreakDto
            {
                IdSchedules = schedule.IdSchedules,
                ExitHour = Hour(breakStart),
                EntryHour = Hour(breakStart + breakHours),
                StartEntryHour = Hour(0, 30),
                StopEntryHour = Hour(0, 30),
                StartExitHour = Hour(0, 30),
                StopExitHour = Hour(0, 30),
                Duration = Hour(breakHours),
                CountToRemoveLunchHour = true
            });
            return schedule;
        }

        public EmployeeDto AddEmployee(int number, string name)
        {
            var employee = new EmployeeDto { Number = number, Name = name, Enable = true };
            Logic.Database.AddEmployeeDto(employee);
            return employee;
        }

        /// <summary>
        /// Gives the employee the schedule on the weekdays of the month of day (weekends without a
        /// schedule), the way the profile pages store it: a profile with a month plan, and the
        /// employee's profile for that month.
        /// </summary>
        public void AssignSchedule(EmployeeDto employee, ScheduleDto schedule, DateTime day)
        {
            var monthStart = new DateTime(day.Year, day.Month, 1);
            var profile = new ProfileDto { Name = "Profile", Code = "P1" };
            Logic.Database.AddProfileDto(profile);

            var month = new MonthScheduleDto();
            for (int d = 1; d <= DateTime.DaysInMonth(day.Year, day.Month); d++)
            {
                DayOfWeek weekDay = monthStart.AddDays(d - 1).DayOfWeek;
                if (weekDay != DayOfWeek.Saturday && weekDay != DayOfWeek.Sunday)
                    typeof(MonthScheduleDto).GetProperty("Day" + d).SetValue(month, schedule.IdSchedules);
            }
            Logic.Database.AddMonthScheduleDto(month);
            Logic.Database.AddProfileMonthScheduleDto(new ProfileMonthScheduleDto { IdProfile = profile.IdProfile, Year = day.Year, Month = day.Month, IdMonthSchedules = month.IdMonthSchedules });
            Logic.Database.AddEmployeeProfileDto(new EmployeeProfileDto { IdEmployee = employee.IdEmployees, IdProfile = profile.IdProfile, DataInit = monthStart, DataEnd = monthStart.AddMonths(1).AddDays(-1) });
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(_folder, true);
            }
            catch (IOException)
            {
                // A file still held open is left to the system's temp cleanup.
            }
        }
    }
}
