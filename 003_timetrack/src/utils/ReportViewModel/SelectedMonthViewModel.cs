using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// A month shown by the vacation-by-group report; the report's master rows.
    /// </summary>
    public class SelectedMonthViewModel
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public string MonthText { get; set; } = string.Empty;
    }
}
