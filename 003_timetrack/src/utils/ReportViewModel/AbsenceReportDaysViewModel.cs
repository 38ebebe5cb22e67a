using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One day cell of the absence report. Colours are HTML colour strings.
    /// </summary>
    public class AbsenceReportDaysViewModel
    {
        public int Day { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        public string Value { get; set; } = string.Empty;
        public string BackgroundColor { get; set; } = string.Empty;
        public string ForegroundColor { get; set; } = string.Empty;
    }
}
