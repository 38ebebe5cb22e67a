/*
 * Holds an employee's identity and a map from date to schedule Guid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos {
    public class EmployeeProfileSchedulesDto {
        public Guid IdEmployees { get; set; }
        public int Number { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Keys compare on the full DateTime, time of day included, and each key holds one
        /// schedule.
        /// </summary>
        public Dictionary<DateTime, Guid> Schedule { get; set; } = new();
    }
}
