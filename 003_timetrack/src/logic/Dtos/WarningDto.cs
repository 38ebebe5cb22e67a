/*
 * Holds one warning, with its title, description, publish date and entry date, for the Warnings
 * table, tied to an employee through IdEmployees.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [Serializable]
    [TableName("Warnings")]
    public class WarningDto
    {
        [Key]
        public Guid IdWarnings { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Defaults to a fresh random Guid rather than Guid.Empty, so an unassigned warning still
        /// carries a non-empty employee id.
        /// </summary>
        public Guid IdEmployees { get; set; } = Guid.NewGuid(); 

        public String Title { get; set; } = string.Empty;

        public String Description { get; set; } = string.Empty;

        public DateTime PublishDate { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime EntryDate { get; set; } = SharedUtils.GetMinimunDate();

        public DateTime? CreatedAt { get; set; } = DateTime.Now; //created

        public DateTime? UpdatedAt { get; set; }         // updated

        public DateTime? DeletedAt { get; set; }         // deleted
    }
}
