using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the gate readers table, read and written only through the generic repository.
    /// </summary>
    [TableName("GatesReaders")]
    public class GateReaderDto
    {
        [Key]
        public Guid IdGatesReaders { get; set; } = Guid.NewGuid();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
