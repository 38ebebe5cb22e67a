using System;

namespace time.track.utils.ViewModels
{
    /// <summary>
    /// A shift offered in the scale service planning: its times as "HH:mm" text, the weekdays (and
    /// holidays) it runs on, the number of employees it needs and its display colours.
    /// </summary>
    public class ScaleServiceScheduleViewModel
    {
        public Guid IdSchedules { get; set; }
        public string ScheduleName { get; set; } = string.Empty;
        public string Abbreviation { get; set; } = string.Empty;
        public string MinWorkHours { get; set; } = string.Empty;
        public string EntryHour { get; set; } = string.Empty;
        public string ExitHour { get; set; } = string.Empty;
        /// <summary>
        /// Working time of the shift in minutes.
        /// </summary>
        public float NumberOfWorkingHours { get; set; }
        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }
        public bool Sunday { get; set; }
        public bool Holiday { get; set; }
        public int NumberOfEmpl { get; set; }
        /// <summary>
        /// Whole hours of compensation, negative when the shift takes hours away.
        /// </summary>
        public int NumberOfHoursCompensation { get; set; }
        public string TextColor { get; set; } = string.Empty;
        public string BackColor { get; set; } = string.Empty;
    }
}
