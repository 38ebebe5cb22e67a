using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// An access zone with its capacity and up to two relays it controls. Guid.Empty or 0 in the
    /// relay fields means no relay is chosen.
    /// </summary>
    [TableName("AccessZones")]
    public class AccessZoneDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAccessZones { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public string Code { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public bool Enable { get; set; } = true;
        public bool IgnoreAutomaticClose { get; set; } = false;
        public Guid IdTimeZones { get; set; } = Guid.Empty;
        public int MaxCapacity { get; set; } = 0;

        public Guid IdDevicesRelayControl { get; set; } = Guid.Empty;
        public int RelayNumber { get; set; } = 0;
        public bool Inverse { get; set; } = false;

        public Guid IdDevicesRelayControl2 { get; set; } = Guid.Empty;
        public int RelayNumber2 { get; set; } = 0;
        public bool Inverse2 { get; set; } = false;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
