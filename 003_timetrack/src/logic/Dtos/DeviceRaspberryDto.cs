/*
 * Describes a DevicesRaspberry row holding only its Guid key, generated for each instance, and the
 * three timestamp columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("DevicesRaspberry")]
    public class DeviceRaspberryDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdDevicesRaspberry { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
