/*
 * Holds one vacation rule row for the VacationsConfiguration table: a FirstYear to LastYear span,
 * a number of days to add and two per-month-of-work flags, all defaulting to zero or false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos
{
    [Serializable]
    [TableName("VacationsConfiguration")]
    public class VacationConfigurationDto
    {
        [Key]
        public Guid IdVacationsConfiguration { get; set; } = Guid.NewGuid();

        public Int32 FirstYear { get; set; } = 0;

        public Int32 LastYear { get; set; } = 0;

        public Int32 NumberDaysToAdd { get; set; } = 0;

        public Boolean TwoDayForEachMonthOfWork { get; set; } = false;

        public Boolean OneDayForEachMonthOfWork { get; set; } = false;

        /// <summary>
        /// Stamped with local time on construction; the other two stamps stay null.
        /// </summary>
        public DateTime? CreatedAt { get; set; } = DateTime.Now; //created

        public DateTime? UpdatedAt { get; set; }         // updated

        public DateTime? DeletedAt { get; set; }         // deleted
    }
}
