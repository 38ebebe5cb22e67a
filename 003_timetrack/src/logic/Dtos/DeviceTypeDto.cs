using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the device types table, read and written only through the generic repository.
    /// </summary>
    [TableName("DevicesType")]
    public class DeviceTypeDto
    {
        [Key]
        public Guid IdDevicesType { get; set; } = Guid.NewGuid();

        /// <summary>
        /// The generic list is ordered by this column.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
