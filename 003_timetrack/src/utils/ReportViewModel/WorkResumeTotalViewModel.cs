using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// Per-employee totals of the attendance statement, all as text: hours in decimal form for the
    /// extra-hour, fault and late totals, and hh:mm for Expected, Efective and Extra.
    /// </summary>
    public class WorkResumeTotalViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Function { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string TotalExtraHours1 { get; set; } = string.Empty;
        public string TotalExtraHours2 { get; set; } = string.Empty;
        public string TotalExtraHoursSunday { get; set; } = string.Empty;
        public string TotalExtraHoursHoliday { get; set; } = string.Empty;
        public string TotalNocturnal { get; set; } = string.Empty;
        public string TotalInjustified { get; set; } = string.Empty;
        public string TotalLate { get; set; } = string.Empty;
        public string Expected { get; set; } = string.Empty;
        public string Efective { get; set; } = string.Empty;
        public string Extra { get; set; } = string.Empty;
    }
}
