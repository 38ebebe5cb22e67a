using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the Groups table: an access group of employees and visitors.
    /// </summary>
    [TableName("Groups")]
    public class GroupDto
    {
        [Key]
        public Guid IdGroups { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public bool Enable { get; set; } = true;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
