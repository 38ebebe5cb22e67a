/*
 * An authentication path record that AuthenticationPathDeviceDto rows refer to through
 * IdAuthenticationPath. Here it holds only its fresh key and timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("AuthenticationPath")]
    public class AuthenticationPathDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAuthenticationPath { get; set; } = Guid.NewGuid();
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
