using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One discounted day of an employee in the meal allowance report. Discounts is the running
    /// count of discounted days up to this row.
    /// </summary>
    public class MealAllowanceRowsReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public DateTime Date { get; set; }
        public string M1 { get; set; } = string.Empty;
        public string M2 { get; set; } = string.Empty;
        public string M3 { get; set; } = string.Empty;
        public string M4 { get; set; } = string.Empty;
        public string Schedule { get; set; } = string.Empty;
        public string Effective { get; set; } = string.Empty;
        public string Discounts { get; set; } = string.Empty;
    }
}
