/*
 * Link row tagged AccessZonesEmployees that ties one access zone to one employee by their Guids,
 * with its own generated key and audit timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("AccessZonesEmployees")]
    public class AccessZoneEmployeeDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAccessZonesEmployees { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Both link ids stay Guid.Empty until assigned.
        /// </summary>
        public Guid IdAccessZones { get; set; } = Guid.Empty;

        public Guid IdEmployees { get; set; } = Guid.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
