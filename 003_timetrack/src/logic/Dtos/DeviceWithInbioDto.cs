using System;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// One selectable door of an access device, as listed in the device pickers. Id is the list
    /// item value the pages match the selection against; it is text, not a Guid.
    /// </summary>
    public class DeviceWithInbioDto
    {
        public string Id { get; set; } = string.Empty;
        public Guid IdDevices { get; set; } = Guid.Empty;
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Door number on the device; the door masks sent to the devices are built from it.
        /// </summary>
        public int Door { get; set; }
    }
}
