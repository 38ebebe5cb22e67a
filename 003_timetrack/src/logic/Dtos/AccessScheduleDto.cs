/*
 * A named access schedule that is enabled by default. Each new instance gets a fresh Guid key and
 * the current local time as CreatedAt.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("AccessSchedules")]
    public class AccessScheduleDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAccessSchedules { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public bool Enable { get; set; } = true;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
