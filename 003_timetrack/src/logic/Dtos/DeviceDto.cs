using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A terminal or other device. Type holds the id of the device type.
    /// </summary>
    [TableName("Devices")]
    public class DeviceDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdDevices { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public Guid Type { get; set; } = Guid.Empty;
        public bool Enable { get; set; } = true;
        public Guid IdCostCenter { get; set; } = Guid.Empty;
        /// <summary>
        /// The cost centre movements of this device count for; Oids.idCostCenter means the device's
        /// own IdCostCenter is used.
        /// </summary>
        public Guid IdCostCenterAffectation { get; set; } = Guid.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
