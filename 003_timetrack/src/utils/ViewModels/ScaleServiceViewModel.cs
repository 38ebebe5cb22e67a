using System;

namespace time.track.utils.ViewModels
{
    /// <summary>
    /// A row of the scale service planning grid. Employee rows carry the employee, the shift
    /// abbreviation of each day and the period figures as text; shift count rows have an empty
    /// IdEmployee, the shift in IdSchedules and the number of employees on it in each day.
    /// </summary>
    public class ScaleServiceViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public Guid IdSchedules { get; set; }
        /// <summary>
        /// Shift time assigned in the period; NHoras shows the same as text.
        /// </summary>
        public TimeSpan MonthHours { get; set; }
        public string NTurnos { get; set; } = string.Empty;
        public string NHoras { get; set; } = string.Empty;
        public string Tipo { get; set; } = string.Empty;
        public string ExpectedHours { get; set; } = string.Empty;
        public string NumberVacations { get; set; } = string.Empty;
        public string Balance { get; set; } = string.Empty;
        public string PositiveHours { get; set; } = string.Empty;
        public string NegativeHours { get; set; } = string.Empty;
        public string NumberOfHoursCompensation { get; set; } = string.Empty;
        public string SundayDayOff { get; set; } = string.Empty;
        /// <summary>
        /// Day1 is the first day of the planning period. The page sets these by name through
        /// reflection, so a day past Day31 is not shown.
        /// </summary>
        public string Day1 { get; set; } = string.Empty;
        public string Day2 { get; set; } = string.Empty;
        public string Day3 { get; set; } = string.Empty;
        public string Day4 { get; set; } = string.Empty;
        public string Day5 { get; set; } = string.Empty;
        public string Day6 { get; set; } = string.Empty;
        public string Day7 { get; set; } = string.Empty;
        public string Day8 { get; set; } = string.Empty;
        public string Day9 { get; set; } = string.Empty;
        public string Day10 { get; set; } = string.Empty;
        public string Day11 { get; set; } = string.Empty;
        public string Day12 { get; set; } = string.Empty;
        public string Day13 { get; set; } = string.Empty;
        public string Day14 { get; set; } = string.Empty;
        public string Day15 { get; set; } = string.Empty;
        public string Day16 { get; set; } = string.Empty;
        public string Day17 { get; set; } = string.Empty;
        public string Day18 { get; set; } = string.Empty;
        public string Day19 { get; set; } = string.Empty;
        public string Day20 { get; set; } = string.Empty;
        public string Day21 { get; set; } = string.Empty;
        public string Day22 { get; set; } = string.Empty;
        public string Day23 { get; set; } = string.Empty;
        public string Day24 { get; set; } = string.Empty;
        public string Day25 { get; set; } = string.Empty;
        public string Day26 { get; set; } = string.Empty;
        public string Day27 { get; set; } = string.Empty;
        public string Day28 { get; set; } = string.Empty;
        public string Day29 { get; set; } = string.Empty;
        public string Day30 { get; set; } = string.Empty;
        public string Day31 { get; set; } = string.Empty;
    }
}
