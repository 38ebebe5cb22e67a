using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the FunctionsRoles table, linking a function to a role.
    /// </summary>
    [TableName("FunctionsRoles")]
    public class FunctionRoleDto
    {
        [Key]
        public Guid IdFunctionsRoles { get; set; } = Guid.NewGuid();
        public Guid IdFunctions { get; set; } = Guid.Empty;
        public Guid IdRoles { get; set; } = Guid.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
