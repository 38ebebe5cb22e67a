using System;

namespace time.track.logic.Dtos {
    /// <summary>
    /// One row of the access schedule consultation: an employee, visitor or group with the device
    /// and time zone that give it access. Rows without access leave Device and Schedule blank and
    /// the dates null.
    /// </summary>
    public class AccessScheduleConsultDto {
        public Guid Id { get; set; }
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Device { get; set; } = string.Empty;
        public string Schedule { get; set; } = string.Empty;
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
