using System;
using System.Collections;
using System.Collections.Generic;
using time.track.logic.Dtos;

namespace time.track.logic
{
    /// <summary>
    /// What the statistics run knows of one day: its holidays, the employees on vacations, on
    /// absences or with faults, its schedules and the employees they expect. The lists start
    /// empty and hold employee ids (strings).
    /// </summary>
    public class DaysInformation
    {
        public DaysInformation(DateTime date)
        {
            Date = date;
        }

        public DateTime Date { get; set; }

        public List<HolidayDto> HolidaysList { get; set; } = new List<HolidayDto>();

        public ArrayList EmployeesOnVacations { get; set; } = new ArrayList();

        public ArrayList EmployeesOnAbsences { get; set; } = new ArrayList();

        public ArrayList EmployeesFault { get; set; } = new ArrayList();

        // CoreSchedules of the day.
        public ArrayList CoreSchedules { get; set; } = new ArrayList();

        public ArrayList Employees { get; set; } = new ArrayList();
    }
}
