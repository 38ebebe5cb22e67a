/*
 * Holds one alert email row as plain auto-properties: the employee display fields required by
 * IHasEmployeeDisplayInfo, alert and link identifiers, send date, and recipient, subject, body and
 * attachment text.
 */
using System;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    public class AlertEmailViewModel : IHasEmployeeDisplayInfo
    {
        
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        /// <summary>
        /// String members start as empty strings, so a row that is never populated renders blanks
        /// rather than nulls.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
        public Guid IdAlertsEmail { get; set; }
        public Guid IdEmployeesAlerts { get; set; }
        public Guid IdAlerts { get; set; }
        public DateTime DateSend { get; set; }
        public string EmailsToSend { get; set; } = string.Empty;
        public string SubjecToSend { get; set; } = string.Empty;
        public string BodyToSend { get; set; } = string.Empty;
        public string AttachPath { get; set; } = string.Empty;
    }
}
