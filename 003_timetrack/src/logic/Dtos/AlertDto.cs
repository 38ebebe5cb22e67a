/*
 * Carries one alert definition as a flat record: a group of scheduling fields, a group of
 * recipient and template fields, and a group of option flags, with Properties as free text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// An alert definition: its type, when it runs and whom it notifies. Active and Repeat are
    /// stored as 1 or 0, Time as the time-of-day text and DaysToRepeat as values ending in ';'.
    /// </summary>
    [TableName("Alerts")]
    public class AlertDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// Each new alert gets its own Guid key at construction, so an insert needs no key set by
        /// the caller.
        /// </summary>
        [Key]
        public Guid IdAlerts { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Left as Guid.Empty on a new instance until an alert type is assigned.
        /// </summary>
        public Guid IdAlertType { get; set; } = Guid.Empty;
        public string Name { get; set; } = string.Empty;
        public string Time { get; set; } = string.Empty;
        /// <summary>
        /// A new instance holds SharedUtils.GetMinimunDate() here until a date is given.
        /// </summary>
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public int Active { get; set; } = 0;
        public int Repeat { get; set; } = 0;
        public string DaysToRepeat { get; set; } = string.Empty;
        public bool OneTimePerMonth { get; set; } = false;
        /// <summary>
        /// Starts at 0, which names no calendar day, until a day of the month is set.
        /// </summary>
        public int DayOfMonth { get; set; } = 0;

        public bool SendToEmployees { get; set; } = false;
        public string EmployeesSubjectTemplate { get; set; } = string.Empty;
        public string EmployeesBodyTemplate { get; set; } = string.Empty;
        public bool SendToSuperior { get; set; } = false;
        public string SuperiorSubjectTemplate { get; set; } = string.Empty;
        public string SuperiorBodyTemplate { get; set; } = string.Empty;
        public string SendToSpecificEmail { get; set; } = string.Empty;
        public string SendToSpecificSMS { get; set; } = string.Empty;
        public bool SendToEmployeesSMS { get; set; } = false;
        public bool SendToSuperiorSMS { get; set; } = false;

        public bool AssociateWithNewEmployees { get; set; } = false;
        public bool OnlySendIfEmployeeHasFingerPrint { get; set; } = false;
        public bool OnlySendOnScheduledTime { get; set; } = false;
        public bool MergeEmailsIntoOne { get; set; } = false;
        public string Properties { get; set; } = string.Empty;
        /// <summary>
        /// Stamped with local time when the object is built, not when it is saved.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
