using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the visible-light faces table, read and written only through the generic repository.
    /// </summary>
    [TableName("FacesVisibleLight")]
    public class FaceVisibleLightDto
    {
        [Key]
        public Guid IdFacesVisibleLight { get; set; } = Guid.NewGuid();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
