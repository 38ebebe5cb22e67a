/*
 * Gathers an employee, their department, parameter settings and schedules in one object; unlike
 * EmployeeAggregateDto, none of its members has a default.
 */
using System.Collections.Generic;

namespace time.track.logic.Dtos {
    public class EmployeeRecalcDto {
        public EmployeeDto Employee { get; set; }
        public DepartmentDto Department { get; set; }
        public EmployeeParameterSettings EmployeeParameters { get; set; }
        public List<ScheduleDto> ScheduleList { get; set; }
    }
}
