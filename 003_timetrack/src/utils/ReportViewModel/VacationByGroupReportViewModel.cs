using System;
using System.Collections.Generic;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee's row for one month of the vacation-by-group report. Days always holds 31 cells
    /// so the columns line up.
    /// </summary>
    public class VacationByGroupReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public int Year { get; set; }
        public int Month { get; set; }
        public string MonthText { get; set; } = string.Empty;
        public List<VacationByGroupDayViewModel> Days { get; set; } = new List<VacationByGroupDayViewModel>();
    }
}
