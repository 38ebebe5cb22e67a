using System;
using System.Collections;
using System.Data;

namespace time.track.logic
{
    /// <summary>
    /// One schedule of a day with the employees who work it, for the statistics run: the
    /// schedule and break rows and its timed steps (CoreOperations).
    /// </summary>
    public class CoreSchedules
    {
        public CoreSchedules(int id, DateTime date, string idSchedule, ArrayList employees)
        {
            Id = id;
            Date = date;
            IdSchedule = idSchedule;
            Employees = employees;
        }

        public int Id { get; set; }

        public DateTime Date { get; set; }

        public string IdSchedule { get; set; }

        // Employee ids (strings).
        public ArrayList Employees { get; set; }

        public DataTable Schedule { get; set; }

        public DataTable Breaks { get; set; }

        public ArrayList Operations { get; set; }
    }
}
