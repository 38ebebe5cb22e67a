/*
 * Yearly vacation row in which the twelve months are fixed properties rather than a collection, so
 * a grid can bind each column by name. Every figure is already formatted text, so sorting or
 * summing these columns means parsing them back first. Unset columns are string.Empty.
 */
using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee row of the yearly vacation report: one text column per month
    /// (GridColumnEmployee1 is January) and the year's figures in days, as text.
    /// </summary>
    public class VacationReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        /// <summary>
        /// Months map by suffix: the value for month m goes in the property ending in m, so June is
        /// GridColumnEmployee6 and December is GridColumnEmployee12.
        /// </summary>
        public string GridColumnEmployee1 { get; set; } = string.Empty;
        public string GridColumnEmployee2 { get; set; } = string.Empty;
        public string GridColumnEmployee3 { get; set; } = string.Empty;
        public string GridColumnEmployee4 { get; set; } = string.Empty;
        public string GridColumnEmployee5 { get; set; } = string.Empty;
        public string GridColumnEmployee6 { get; set; } = string.Empty;
        public string GridColumnEmployee7 { get; set; } = string.Empty;
        public string GridColumnEmployee8 { get; set; } = string.Empty;
        public string GridColumnEmployee9 { get; set; } = string.Empty;
        public string GridColumnEmployee10 { get; set; } = string.Empty;
        public string GridColumnEmployee11 { get; set; } = string.Empty;
        public string GridColumnEmployee12 { get; set; } = string.Empty;
        /// <summary>
        /// Vacancies, TotVacancies, Saldo, Enjoyed, NotApproved, Older and AbsencesNextYear are
        /// independent strings. Nothing here computes one from another, so the builder must keep
        /// them consistent.
        /// </summary>
        public string Vacancies { get; set; } = string.Empty;
        public string TotVacancies { get; set; } = string.Empty;
        public string Saldo { get; set; } = string.Empty;
        public string Enjoyed { get; set; } = string.Empty;
        public string NotApproved { get; set; } = string.Empty;
        public string Older { get; set; } = string.Empty;
        public string AbsencesNextYear { get; set; } = string.Empty;
    }
}
