using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Classifies again the attendance movements of one day from the day's schedule and saves
        /// the changes through UpdateMovementsDto (approval, access and day list rules included).
        /// Task movements, ignored ones and access-only ones are left alone, and manually
        /// classified movements keep their type. On a day without schedule, a holiday or a
        /// vacation day, movements alternate between extra-hours entry and exit. On a working day
        /// the first movement is the entry; after an entry comes an exit (for a break inside a
        /// break's start window, out of extra hours after an extra-hours entry, otherwise the
        /// work exit); after an exit comes an entry (back from the break after a break exit, into
        /// extra hours after the exit window, otherwise the work entry).
        /// </summary>
        public void RecalcMovements(List<MovementDto> dayMovements, ScheduleDto schedule, DateTime day, EmployeeParameterSettings employeeParameters,
            List<AbsenceWithReasonDto> employeeAbsences, List<VacationDto> employeeVacations)
        {
            List<MovementDto> attendance = dayMovements
                .Where(m => m.IsTimeMoviment && !m.Ignored && !SharedUtils.IsWorkCodeMovement(m.WorkCode))
                .OrderBy(m => m.Date)
                .ToList();
            if (attendance.Count == 0)
                return;

            Guid idEmployee = attendance[0].IdEmployee;
            bool onVacations = employeeVacations != null && employeeVacations.Any(v => v.IdEmployees == idEmployee
                && ((v.StartDate >= day.Date && v.StartDate <= SharedUtils.GetEndDay(day.Date)) || v.DateOfProccess == day.Date));
            bool dayOff = !schedule.EmployeeHasSchedule || onVacations || VerifyHolidays(day, idEmployee);

            if (schedule.EmployeeHasSchedule && (schedule.BreaksList == null || schedule.BreaksList.Count == 0))
                schedule.BreaksList = GetScheduleBreaks(schedule);

            Guid? previousType = null;
            foreach (MovementDto movement in attendance)
            {
                Guid type = movement.ManualyClassified ? movement.MovimentType : ClassifyMovement(previousType, movement.Date, schedule, dayOff);
                UpdateMovementsDto(dayMovements, movement, type, schedule, employeeParameters, null, employeeAbsences);

                // A movement turned into an access one no longer takes part in the sequence.
                if (movement.IsTimeMoviment && dayMovements.Contains(movement))
                    previousType = movement.MovimentType;
            }
        }

        private static Guid ClassifyMovement(Guid? previousType, DateTime date, ScheduleDto schedule, bool dayOff)
        {
            Guid extraHoursEntry = Guid.Parse(Util.constMovementTypeExtraHoursIN);
            bool afterEntry = previousType.HasValue && SharedUtils.IsEntryMovement(previousType.Value, false);

            if (dayOff)
                return afterEntry ? Oids.idMovimentsTypeExitExtraHours : extraHoursEntry;

            if (!previousType.HasValue)
                return Oids.idMovimentsTypeEntryWork;

            if (afterEntry)
            {
                if (previousType.Value == extraHoursEntry)
                    return Oids.idMovimentsTypeExitExtraHours;
                bool inBreakStart = schedule.BreaksList != null
                    && schedule.BreaksList.Any(b => date >= b.StartEntryHourDate && date <= b.StopEntryHourDate);
                return inBreakStart && date < schedule.StartExitHourDate ? Oids.idMovimentsTypeExitForBreak : Oids.idMovimentsTypeExitWork;
            }

            if (previousType.Value == Oids.idMovimentsTypeExitForBreak)
                return Oids.idMovimentsTypeEntryAfterBreak;
            return date > schedule.StopExitHourDate ? extraHoursEntry : Oids.idMovimentsTypeEntryWork;
        }
    }
}
