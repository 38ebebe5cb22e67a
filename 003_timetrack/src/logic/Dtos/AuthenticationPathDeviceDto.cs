using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A device on an authentication path; OrderPath gives its place along the path.
    /// </summary>
    [TableName("AuthenticationPathDevices")]
    public class AuthenticationPathDeviceDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAuthenticationPathDevices { get; set; } = Guid.NewGuid();
        public Guid IdAuthenticationPath { get; set; } = Guid.Empty;
        public int OrderPath { get; set; } = 0;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
