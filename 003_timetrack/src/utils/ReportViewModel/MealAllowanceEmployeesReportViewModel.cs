using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Summary line of one employee in the meal allowance report: the number of discounted and
    /// credited days.
    /// </summary>
    public class MealAllowanceEmployeesReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string DepName { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public int TotalDiscounts { get; set; }
        public int TotalCredit { get; set; }
    }
}
