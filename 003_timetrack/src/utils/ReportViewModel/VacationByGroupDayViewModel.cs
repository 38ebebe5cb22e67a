using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One day cell of the vacation-by-group report. Colours are HTML colour strings.
    /// </summary>
    public class VacationByGroupDayViewModel
    {
        public int Day { get; set; }
        public string Value { get; set; } = string.Empty;
        public string TextColor { get; set; } = string.Empty;
        public string BackColor { get; set; } = string.Empty;
    }
}
