using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A capacity reading of an access zone. Status 0 means there is free capacity, any other value
    /// that the maximum was reached.
    /// </summary>
    [TableName("AccessZonesCapacityLog")]
    public class AccessZoneCapacityLogDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAccessZonesCapacityLog { get; set; } = Guid.NewGuid();
        public Guid IdAccessZones { get; set; } = Guid.Empty;
        public int Status { get; set; } = 0;
        public int ActualCapacity { get; set; } = 0;
        public int ActualMaxCapacity { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
