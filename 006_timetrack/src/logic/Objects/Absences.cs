using System;

namespace time.track.logic.Objects
{
    /// <summary>
    /// One absence of an employee-day cell of the calendar, with its reason's settings and
    /// colours.
    /// </summary>
    public class Absences
    {
        /// <summary>
        /// Every value is kept exactly as passed, with no check for null strings, negative counts
        /// or an end date before the start date.
        /// </summary>
        public Absences(Logic logic, string idAbsences, DateTime startDate, DateTime endDate, string idReasons,
            int numberDays, int hours, int minutes, bool discountFromExpectedHours, bool countToEffectiveHours,
            bool discountFromCompensatoryBreak, string textColor, string backColor, string name, string abbreviation,
            bool countAsDayOff)
        {
            IdAbsences = idAbsences;
            StartDate = startDate;
            EndDate = endDate;
            IdReasons = idReasons;
            NumberDays = numberDays;
            Hours = hours;
            Minutes = minutes;
            DiscountFromExpectedHours = discountFromExpectedHours;
            CountToEffectiveHours = countToEffectiveHours;
            DiscountFromCompensatoryBreak = discountFromCompensatoryBreak;
            TextColor = textColor;
            BackColor = backColor;
            Name = name;
            Abbreviation = abbreviation;
            CountAsDayOff = countAsDayOff;
        }

        /// <summary>
        /// All properties are get-only and set only in the constructor, so an absence cannot change
        /// once built; a different reason or span needs a new instance.
        /// </summary>
        public string IdAbsences { get; }
        public DateTime StartDate { get; }
        public DateTime EndDate { get; }
        public string IdReasons { get; }
        public int NumberDays { get; }
        public int Hours { get; }
        public int Minutes { get; }
        public bool DiscountFromExpectedHours { get; }
        public bool CountToEffectiveHours { get; }
        public bool DiscountFromCompensatoryBreak { get; }
        public string TextColor { get; }
        public string BackColor { get; }
        public string Name { get; }
        public string Abbreviation { get; }
        public bool CountAsDayOff { get; }
    }
}
