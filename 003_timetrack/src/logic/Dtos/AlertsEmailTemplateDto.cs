using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A placeholder that alert e-mail templates can use, with the text it stands for.
    /// </summary>
    [TableName("AlertsEmailTemplates")]
    public class AlertsEmailTemplateDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAlertsEmailTemplates { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
