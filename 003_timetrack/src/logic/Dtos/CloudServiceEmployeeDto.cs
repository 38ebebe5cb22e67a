/*
 * Links one CloudService row to one employee through IdCloudService and IdEmployees. Both start as
 * Guid.Empty, and each link gets its own Guid key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("CloudServiceEmployees")]
    public class CloudServiceEmployeeDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdCloudServiceEmployees { get; set; } = Guid.NewGuid();
        public Guid IdCloudService { get; set; } = Guid.Empty;
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
