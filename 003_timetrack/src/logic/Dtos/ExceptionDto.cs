/*
 * Describes one exception row for an employee on one date, with an Ignored flag and the usual
 * creation, update and deletion timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Row of the Exceptions table. Soft-deleted rows are also marked Ignored.
    /// </summary>
    [TableName("Exceptions")]
    public class ExceptionDto
    {
        /// <summary>
        /// Each new instance gets a fresh key from Guid.NewGuid.
        /// </summary>
        [Key]
        public Guid IdExceptions { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Guid.Empty;
        /// <summary>
        /// Date starts at the minimum date from SharedUtils, so an unset date is that minimum
        /// rather than null.
        /// </summary>
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        /// <summary>
        /// Ignored starts false for a new row.
        /// </summary>
        public bool Ignored { get; set; } = false;

        /// <summary>
        /// CreatedAt takes local time at construction; UpdatedAt and DeletedAt stay null until set.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
