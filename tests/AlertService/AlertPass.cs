using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.tests
{
    /// <summary>
    /// The alert service over a new database: the test enters employees, alerts and movements,
    /// then Run makes one pass of the service's own CheckAlerts, and Emails and Sms read the
    /// queues back.
    /// </summary>
    internal sealed class AlertPass : IDisposable
    {
        private readonly timetrackService _service = new timetrackService();

        public AlertPass()
        {
            typeof(timetrackService).GetField("Logic", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_service, Logic);
        }

        public LogicDatabase Db { get; } = new LogicDatabase();

        public Logic Logic => Db.Logic;

        public static DateTime Now => DateTime.Now;

        /// <summary>
        /// One pass, with the settings and tables loaded as the service loads them at its start.
        /// </summary>
        public void Run()
        {
            Db.Load();
            typeof(timetrackService).GetMethod("CheckAlerts", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_service, null);
        }

        public List<AlertsEmailDto> Emails => Logic.Database.GetAllAlertsEmailDto().OrderBy(e => e.CreatedAt).ToList();

        public List<SmsRow> Sms => Logic.Database.GenericRepository.QueryCustom<SmsRow>("SELECT phone, message FROM AlertsSMS").ToList();

        public void Sql(string sql, object parameters) => Logic.Database.GenericRepository.UpdateDeleteCustom(sql, parameters: parameters);

        /// <summary>
        /// An active alert of the type, last processed an hour ago, with the superior texts given
        /// (they go to the superiors and to the fixed recipients).
        /// </summary>
        public AlertDto AddAlert(Guid type, string subject, string body, Action<AlertDto> set = null)
        {
            var alert = new AlertDto { IdAlertType = type, Name = "Alert", Active = 1, Time = "00:00", Date = Now.Date.AddDays(-7), SuperiorSubjectTemplate = subject, SuperiorBodyTemplate = body };
            set?.Invoke(alert);
            Logic.Database.AddAlertDto(alert);
            Sql("UPDATE Alerts SET lastProcess = @at WHERE idAlerts = @id", new { at = Now.AddHours(-1), id = alert.IdAlerts.ToString() });
            return alert;
        }

        public EmployeeAlertDto Link(AlertDto alert, EmployeeDto employee, DateTime? lastProcess = null)
        {
            var link = new EmployeeAlertDto { IdAlerts = alert.IdAlerts, IdEmployees = employee.IdEmployees, LastProcess = lastProcess ?? SharedUtils.GetMinimunDate() };
            Logic.Database.AddEmployeeAlertDto(link);
            return link;
        }

        public EmployeeDto AddEmployee(int number, string name, string email = "")
        {
            var employee = new EmployeeDto { Number = number, Name = name, Enable = true, CompanyEmailDecrypt = email };
            Logic.Database.AddEmployeeDto(employee);
            return employee;
        }

        public DeviceDto AddDevice(string name)
        {
            var device = new DeviceDto { Name = name, Enable = true };
            Logic.Database.AddDeviceDto(device);
            return device;
        }

        public MovementDto AddMovement(EmployeeDto employee, DateTime at, Action<MovementDto> set = null)
        {
            var movement = new MovementDto { IdEmployee = employee.IdEmployees, Date = at, MovimentType = Oids.idMovimentsTypeEntryWork };
            set?.Invoke(movement);
            Logic.Database.AddMovementDto(movement);
            return movement;
        }

        /// <summary>
        /// A schedule for every day of this month whose entry is at the time of day of entry (to
        /// the second), with the entry window from startEntry before to stopEntry after it, and
        /// no breaks; the exit is eight hours after the entry.
        /// </summary>
        public void AssignScheduleEnteringAt(EmployeeDto employee, DateTime entry, TimeSpan startEntry, TimeSpan stopEntry)
        {
            DateTime min = SharedUtils.GetMinimunDate();
            var schedule = new ScheduleDto
            {
                Name = "Shift",
                EntryHour = min + entry.TimeOfDay,
                ExitHour = min + entry.TimeOfDay + TimeSpan.FromHours(8),
                MinWorkHours = min.AddHours(8),
                StartEntryHour = min + startEntry,
                StopEntryHour = min + stopEntry,
                StartExitHour = min.AddMinutes(30),
                StopExitHour = min.AddMinutes(30)
            };
            Logic.Database.AddScheduleDto(schedule);
            Db.AssignSchedule(employee, schedule, entry);
        }

        public void Dispose() => Db.Dispose();

        internal class SmsRow
        {
            public string Phone { get; set; }
            public string Message { get; set; }
        }
    }
}
