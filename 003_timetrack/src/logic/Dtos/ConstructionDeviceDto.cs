/*
 * Describes a ConstructionsDevices row holding just a fresh Guid key, CreatedAt set on
 * construction, and nullable UpdatedAt and DeletedAt.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("ConstructionsDevices")]
    public class ConstructionDeviceDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdConstructionsDevices { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
