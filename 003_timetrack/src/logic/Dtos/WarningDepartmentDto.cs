/*
 * Links one warning to one department as a row of WarningsDepartments, keyed by its own Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [Serializable]
    [TableName("WarningsDepartments")]
    public class WarningDepartmentDto
    {
        [Key]
        public Guid IdWarningDepartment { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Both link ids start as fresh random Guids and point at no real record until they are
        /// assigned.
        /// </summary>
        public Guid IdDepartment { get; set; } = Guid.NewGuid();

        public Guid IdWarnings { get; set; } = Guid.NewGuid();

        public DateTime? CreatedAt { get; set; } = DateTime.Now; //created

        public DateTime? UpdatedAt { get; set; }         // updated

        public DateTime? DeletedAt { get; set; }         // deleted
    }
}
