using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A command queued for a device, for example sending or deleting a user. Command holds the
    /// command's arguments as the device side reads them.
    /// </summary>
    [TableName("CommandsDevices")]
    public class CommandsDeviceDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdCommandsDevices { get; set; } = Guid.NewGuid();
        public Guid IdDevices { get; set; } = Guid.Empty;
        public Guid IdCommandsDevicesType { get; set; } = Guid.Empty;
        public Guid IdUsers { get; set; } = Guid.Empty;
        public string Description { get; set; } = string.Empty;
        public string Command { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
