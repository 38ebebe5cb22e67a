using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the GroupsVisitors table, placing a visitor in a group.
    /// </summary>
    [TableName("GroupsVisitors")]
    public class GroupVisitorDto
    {
        [Key]
        public Guid IdGroupsVisitors { get; set; } = Guid.NewGuid();
        public Guid IdVisitors { get; set; } = Guid.Empty;
        public Guid IdGroups { get; set; } = Guid.Empty;

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
