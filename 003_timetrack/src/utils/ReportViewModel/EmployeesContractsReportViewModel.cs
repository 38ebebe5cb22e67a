using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee contract ending in the chosen period, read by column name from the contracts
    /// query.
    /// </summary>
    public class EmployeesContractsReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public Guid IdDepartment { get; set; }
        public string Department { get; set; } = string.Empty;
        public DateTime EndDate { get; set; }
        public string ContractName { get; set; } = string.Empty;
    }
}
