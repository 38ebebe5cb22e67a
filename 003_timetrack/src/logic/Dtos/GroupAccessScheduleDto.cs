using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the GroupsAccessSchedules table: a group's access schedule on a time zone for a date.
    /// </summary>
    [TableName("GroupsAccessSchedules")]
    public class GroupAccessScheduleDto
    {
        [Key]
        public Guid IdGroupsAccessSchedules { get; set; } = Guid.NewGuid();
        public Guid IdTimeZones { get; set; } = Guid.Empty;
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
