using System;

namespace time.track.logic
{
    /// <summary>
    /// One week of a month picker (the canteen pages): its first and last day and the text the
    /// week combo shows, with the month names of the user's language (Parameters.Months).
    /// </summary>
    public class Week
    {
        public Week(Logic logic, DateTime start, DateTime stop)
        {
            StartWeek = start.Date;
            // The whole last day belongs to the week.
            StopWeek = stop.Date.AddDays(1).AddSeconds(-1);
            WeekIntervalText = string.Format("{0:dd} {1} - {2:dd} {3}", StartWeek, logic.Parameters.Months[StartWeek.Month - 1], StopWeek, logic.Parameters.Months[StopWeek.Month - 1]);
        }

        public DateTime StartWeek { get; }

        public DateTime StopWeek { get; }

        public string WeekIntervalText { get; }
    }
}
