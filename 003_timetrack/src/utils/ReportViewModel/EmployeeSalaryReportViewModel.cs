using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee's salary total for a month, read by column name from the salary query. Date is
    /// the month as "yyyy-MM" text.
    /// </summary>
    public class EmployeeSalaryReportViewModel
    {
        public Guid IdEmployees { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public Guid IdDepartment { get; set; }
        public string DepName { get; set; } = string.Empty;
        public decimal Total { get; set; }
        public string Date { get; set; } = string.Empty;
    }
}
