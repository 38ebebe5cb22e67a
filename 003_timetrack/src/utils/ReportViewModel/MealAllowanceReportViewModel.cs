using System;
using System.Collections.Generic;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Meal allowance report: one summary line per employee and one detail row per discounted day.
    /// </summary>
    public class MealAllowanceReportViewModel
    {
        public List<MealAllowanceEmployeesReportViewModel> Employees { get; set; }
        public List<MealAllowanceRowsReportViewModel> Rows { get; set; }
    }
}
