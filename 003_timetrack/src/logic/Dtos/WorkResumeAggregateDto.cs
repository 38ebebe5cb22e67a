/*
 * Gathers everything needed for one work summary: the summary and work information, the employee,
 * department and schedule, an hour-package summary, and lists of movements, absences, vacations
 * and extra hours.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos {
    public class WorkResumeAggregateDto {
        /// <summary>
        /// Every member starts as a new empty object or list, so a fresh instance has no null
        /// member to check.
        /// </summary>
        public WorkResumeDto WorkResume { get; set; } = new();
        public WorkInformationDto WorkInformation { get; set; } = new();
        public EmployeeDto Employee { get; set; } = new();
        public DepartmentDto Department { get; set; } = new();
        public ScheduleDto Schedule { get; set; } = new();
        public HourPackageResumeDto HoursPackageResume { get; set; } = new();

        public List<MovementDto> Moviments { get; set; } = new();
        public List<AbsenceWithReasonDto> Absences { get; set; } = new();
        public List<VacationDto> Vacations { get; set; } = new();
        public List<WorkResumeExtraHourDto> WorkResumeExtraHours { get; set; } = new();
    }
}
