using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    /// <summary>
    /// A file attached to an absence as its justification, kept with its bytes.
    /// </summary>
    [TableName("AbsencesJustification")]
    public class AbsencesJustificationDto {
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        [Key]
        public Guid IdAbsencesJustification { get; set; } = Guid.NewGuid();
        public Guid IdAbsences { get; set; } = Guid.Empty;
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public string JustificationName { get; set; } = string.Empty;
        public byte[] JustificationBytes { get; set; }
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
