using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the Functions table: one permission that roles are granted through FunctionsRoles.
    /// The id doubles as the resource key for the translated name.
    /// </summary>
    [TableName("Functions")]
    public class FunctionDto
    {
        [Key]
        public Guid IdFunctions { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
