/*
 * A named canteen plate tied to a plate type through IdCanteenPlatesType, which stays Guid.Empty
 * until set. The Id is generated for each instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("CanteenPlates")]
    public class CanteenPlateDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdCanteenPlatesType { get; set; } = Guid.Empty;
        public string Name { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
