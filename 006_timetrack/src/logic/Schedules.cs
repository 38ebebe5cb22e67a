using System;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.logic
{
    /// <summary>
    /// The schedule of an employee on a day, or a schedule by its id, as a ScheduleDto
    /// (SchedulesDto).
    /// </summary>
    public class Schedules
    {
        private readonly Logic _logic;

        public Schedules(Logic logic)
        {
            _logic = logic;
        }

        /// <summary>
        /// The schedule row of idSchedule (a copy); an unknown id gives the default schedule.
        /// </summary>
        public Schedules(Logic logic, string idSchedule)
        {
            _logic = logic;
            Guid id = SharedUtils.GetGuid(idSchedule);
            ScheduleDto schedule = logic.AuxiliarTables.Schedules.FirstOrDefault(x => x.IdSchedules == id)
                ?? logic.AuxiliarTables.Schedules.FirstOrDefault(x => x.IdSchedules == Oids.idSchedules);
            SchedulesDto = SharedUtils.DeepClone(schedule);
        }

        /// <summary>
        /// The employee's schedule on the date's day, built whole by Core.GetScheduleFromDate
        /// (changes, rosters, swaps and breaks applied). The flags, isAbsence among them, are
        /// the older callers' options; the day's schedule is the same whatever they are.
        /// </summary>
        public Schedules(Logic logic, string idEmployee, DateTime date, bool option1 = false, bool option2 = false, bool option3 = false, bool option4 = false, bool isAbsence = false)
        {
            _logic = logic;
            SchedulesDto = logic.Core.GetScheduleFromDate(idEmployee, date);
        }

        public ScheduleDto SchedulesDto { get; private set; }

        /// <summary>
        /// Sets SchedulesDto.BreaksList to the schedule's breaks placed inside the working day
        /// from startDay to endDay, with their windows, as the day calculation places them.
        /// </summary>
        public void LoadScheduleBreaks(DateTime startDay, DateTime endDay)
        {
            SchedulesDto.BreaksList = _logic.AuxiliarTables.Breaks
                .Where(x => x.IdSchedules == SchedulesDto.IdSchedules)
                .Select(SharedUtils.DeepClone)
                .ToList();
            foreach (BreakDto breakTime in SchedulesDto.BreaksList)
            {
                breakTime.EntryHourDate = SharedUtils.CorrectDate(breakTime.ExitHour, startDay, endDay);
                breakTime.ExitHourDate = SharedUtils.CorrectDate(breakTime.EntryHour, startDay, endDay);
                breakTime.StartEntryHourDate = breakTime.EntryHourDate.Add(-breakTime.StartEntryHour.TimeOfDay);
                breakTime.StopEntryHourDate = breakTime.EntryHourDate.Add(breakTime.StopEntryHour.TimeOfDay);
                breakTime.StartExitHourDate = breakTime.ExitHourDate.Add(-breakTime.StartExitHour.TimeOfDay);
                breakTime.StopExitHourDate = breakTime.ExitHourDate.Add(breakTime.StopExitHour.TimeOfDay);
                breakTime.TsInterval = breakTime.ExitHourDate - breakTime.EntryHourDate;
                breakTime.TsDuration = breakTime.Duration.TimeOfDay;
            }
        }

        /// <summary>
        /// Whether the employee has a schedule on the date's day. dtSchedule gets the schedule's
        /// row (null without a schedule); changedSchedule and schoolSchedule tell whether the
        /// day's schedule comes from a change and whether it is a school schedule.
        /// </summary>
        public bool HasEmployeeSchedule(string idEmployee, DateTime date, out DataTable dtSchedule, out bool changedSchedule, out bool schoolSchedule)
        {
            ScheduleDto schedule = _logic.Core.GetScheduleFromDate(idEmployee, date);
            changedSchedule = schedule.ChangedSchedule;
            schoolSchedule = schedule.SchoolSchedule;
            dtSchedule = schedule.EmployeeHasSchedule ? _logic.DbMethods.GetSchedule(schedule.IdSchedules.ToString()) : null;
            return schedule.EmployeeHasSchedule;
        }
    }
}
