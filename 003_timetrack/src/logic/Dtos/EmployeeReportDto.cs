/*
 * Flat employee row for reports: ids, number, name, RhEmployeeNumber and department name, held as
 * plain values rather than read through nested records.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos {
    public class EmployeeReportDto {
        public Guid IdEmployees { get; set; }
        public Guid IdDepartment { get; set; }
        public int Number { get; set; }
        public string Name { get; set; }
        public string RhEmployeeNumber { get; set; }
        public string DepartmentName { get; set; }
    }
}
