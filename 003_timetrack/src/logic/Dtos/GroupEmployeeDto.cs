using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the GroupsEmployees table, placing an employee in a group.
    /// </summary>
    [TableName("GroupsEmployees")]
    public class GroupEmployeeDto
    {
        [Key]
        public Guid IdGroupsEmployees { get; set; } = Guid.NewGuid();
        public Guid IdEmployees { get; set; } = Guid.Empty;
        public Guid IdGroups { get; set; } = Guid.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
