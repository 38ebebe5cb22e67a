using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the factory plate pairs table, read and written only through the generic repository.
    /// </summary>
    [TableName("FactoryPlatesPairs")]
    public class FactoryPlatePairDto
    {
        [Key]
        public Guid IdFactoryPlatesPairs { get; set; } = Guid.NewGuid();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
