/*
 * Describes a DevicesSynchronizations row that has only its Guid key, new for each instance, and
 * its three timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("DevicesSynchronizations")]
    public class DeviceSynchronizationDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdDevicesSynchronizations { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
