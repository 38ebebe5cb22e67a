/*
 * Describes a DevicesInbioTriggerEvents row that carries only a Guid key, new for each instance,
 * and its CreatedAt, UpdatedAt and DeletedAt values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("DevicesInbioTriggerEvents")]
    public class DeviceInbioTriggerEventDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdDevicesInbioTriggerEvents { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
