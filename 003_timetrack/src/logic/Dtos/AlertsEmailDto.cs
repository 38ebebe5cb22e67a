/*
 * Stores the finished recipients, subject, body and attachment path of one alert e-mail.
 * IdEmployeesAlerts ties it to its employee alert, and Guid.Empty marks a row where that link is
 * not yet set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// An alert e-mail waiting to be sent; DateSend stays null until it is sent.
    /// </summary>
    [TableName("AlertsEmail")]
    public class AlertsEmailDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAlertsEmail { get; set; } = Guid.NewGuid();
        public Guid IdEmployeesAlerts { get; set; } = Guid.Empty;
        public string EmailsToSend { get; set; } = string.Empty;
        public string SubjecToSend { get; set; } = string.Empty;
        public string BodyToSend { get; set; } = string.Empty;
        public string AttachPath { get; set; } = string.Empty;
        public DateTime? DateSend { get; set; }
        /// <summary>
        /// Set at construction, so it records when the object was made, not when it was sent.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
